using System;
using SolriVia;
namespace Interpreter
{
	public partial class CommandChannel : Channel
	{
		protected PrivoVan32_ResponseHandler CommandResponseHandler;
		protected delegate void PrivoVan32_ResponseHandler(PrivoVan32.PTC_Return ret);
		/// <summary>
		/// Scaling is set on the shared data object before any control sees it, so every control
		/// and every event subscriber gets the same scaled object.
		/// </summary>
		public override void UpdateScreenControls(PTCData data)
		{
			data.SetScaling(_scaleA, _scaleB, _scaleC);
			Int32 i = 0;
			for(i = 0; i < PTCScreenControlCollection.Count; i++)
			{
				PTCScreenControlCollection[i].UpdateCommand(data);
			}
			raise_DataUpdateEvent(data);
		}
	}
}
