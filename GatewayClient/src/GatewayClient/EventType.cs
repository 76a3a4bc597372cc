namespace GatewayClient
{
    /**
     * \brief	Possible event types during layer delivery.
     *
     * \note	Do not change the order of the values, the numeric values are expected to correspond to the order.
     */
    public enum EventType {
        /// <summary>
        /// The values run in lifecycle order: preparation, then irradiation, then finalization,
        /// with cancel and element events after them.
        /// </summary>
        LAYER_PREPARATION_REQUESTED=0,
        LAYER_PREPARATION_STARTED=1,
        LAYER_PREPARATION_COMPLETED=2,

        LAYER_IRRADIATION_REQUESTED=3,
        LAYER_IRRADIATION_STARTED=4,
        LAYER_IRRADIATION_COMPLETED=5,

        LAYER_FINALIZATION_STARTED=6,
        LAYER_FINALIZATION_COMPLETED=7,  

        LAYER_CANCEL_REQUESTED=8,

        ELEMENT_STARTED=9,
        ELEMENT_COMPLETED=10,

		/// <summary>
		/// This is the last value. Any new event must take the next number rather than be inserted
		/// earlier, since inserting it would renumber the values that follow.
		/// </summary>
		FAILURE=11
    };
}
