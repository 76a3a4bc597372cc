using NationalInstruments.UI;

namespace Interpreter
{
    /// <summary>
    /// Class defining a specific type of channel.  These channels have parameters
    /// to provide user access to data scaling.
    /// </summary>
	public class ReadbackChannel: Channel
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name of the channel</param>
		/// <param name="wire">Name of the wire for connectec to the channel</param>
		public ReadbackChannel (string name, string wire):base(name, wire)
		{
		}


		public override void UpdateScreenControls(PTCData data)
		{
			int ptrUpdateScreenControls = 0;

            // Scaling is set before any screen control or listener receives the data, so all see
            // the same settings.
            data.SetScaling(_scaleA, _scaleB, _scaleC);
            data.SetScaling(_scaleLog, _scaleAbs);

            for (ptrUpdateScreenControls = 0; ptrUpdateScreenControls < (int)base.PTCScreenControlCollection.Count; ptrUpdateScreenControls++)
			{
				base.PTCScreenControlCollection[ptrUpdateScreenControls].UpdateReadback((PTCData) data);
			}
            // Listeners are notified only after every attached screen control has been updated.
            raise_DataUpdateEvent(data);
		}
	}
}
