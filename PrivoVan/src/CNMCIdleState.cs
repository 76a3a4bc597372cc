namespace PrivoVan
{
    /// <summary>
    /// 
    /// This state provides no functionality, just contains the CNMCState part of an idle state
    /// where nothing else will happen with the CNMC.  Made so the class could be replaced with
    /// nothing to shorten refernces.
    /// 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCIdleState : CNMCState
    {

        /// <summary>
        /// 
        /// Inits the state with the CNMC in question
        /// 
        /// </summary>
        /// <param name="cnmc">CNMCReference</param>
        public CNMCIdleState(CNMC_PWS cnmc)
            : base(cnmc)
        {

        }

    }
}
