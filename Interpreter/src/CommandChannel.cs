using System;
using SolriVia;
namespace Interpreter
{
	public partial class CommandChannel : Channel
	{
		protected PrivoVan32_ResponseHandler CommandResponseHandler;
		protected delegate void PrivoVan32_ResponseHandler(PrivoVan32.PTC_Return ret);

		public CommandChannel(string name, string wire) : base(name, wire)
		{
			CommandResponseHandler = new PrivoVan32_ResponseHandler(CommandResponse);
		}

		/// <summary>
		/// Sends a screen control's value, in user units, to the channel's wire with the channel's scaling. A
		/// value beyond the limit, or one the link can't send, is refused at once like a failed reply.
		/// </summary>
		public void SetValue(PTCData data)
		{
			data.SetScaling(_scaleA, _scaleB, _scaleC);
			data.SetScaling(_scaleLog, _scaleAbs);
			if (Math.Abs(data.Double) > _limit || ptcHardwareLink == null || !ptcHardwareLink.SetValue(this, data))
			{
				PrivoVan32.PTC_Return refused = new PrivoVan32.PTC_Return();
				refused.error = 13;		// DataOutOfRange
				CommandResponseHandler(refused);
			}
		}

		/// <summary>
		/// The reply to a command: the screen controls keep the value they sent on success and go back to
		/// their last value on failure.
		/// </summary>
		public void CommandResponse(PrivoVan32.PTC_Return ret)
		{
			for(int i = 0; i < PTCScreenControlCollection.Count; i++)
			{
				PTCScreenControlCollection[i].CommandReply(ret.error == 0);
			}
		}
		/// <summary>
		/// Scaling is set on the shared data object before any control sees it, so every control
		/// and every event subscriber gets the same scaled object.
		/// </summary>
		public override void UpdateScreenControls(PTCData data)
		{
			data.SetScaling(_scaleA, _scaleB, _scaleC);
			data.SetScaling(_scaleLog, _scaleAbs);
			Int32 i = 0;
			for(i = 0; i < PTCScreenControlCollection.Count; i++)
			{
				PTCScreenControlCollection[i].UpdateCommand(data);
			}
			raise_DataUpdateEvent(data);
		}
	}
}
