/*
 * Panel for an I404 board that turns the board's capacitor setting into selectable ranges and
 * periods, hands UI changes to the UI thread through small updater objects, and forwards button
 * and bias edits to the board. If capacitor data is missing, GenerateSelectableRanges only
 * requests value and output from the board and builds no ranges on that call.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PrivoVan
{
	/// <summary>
	/// An I404 board's UI
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class VALBEZA_I404BoardUI : VALBEZABoardUI
	{
		/// <summary>
		/// Finds the entries whose Value lies closest to min and to max and returns the run between
		/// them, inclusive; this relies on List being in ascending order so MinIndex does not
		/// exceed MaxIndex. Strict &lt; keeps the earliest entry on ties. Example: values 1, 2, 5,
		/// 10 with min 1.8 and max 6 give indices 1 and 2, returning {2, 5}.
		/// </summary>
		private AddValue[] GetRangeTimeList(ArrayList List, double min, double max)
		{
			int MinIndex = 0;
			int MaxIndex = 0;
			double MinDiff = double.MaxValue;
			double MaxDiff = double.MaxValue;
			for(int i = 0; i < List.Count; i++)
			{
				if(Math.Abs(((AddValue)(List[i])).Value - min) < MinDiff)
				{
					MinDiff = Math.Abs(((AddValue)(List[i])).Value - min);
					MinIndex = i;
				}
				if(Math.Abs(((AddValue)(List[i])).Value - max) < MaxDiff)
				{
					MaxDiff = Math.Abs(((AddValue)(List[i])).Value - max);
					MaxIndex = i;
				}
			}
			AddValue[] AllTimes = (AddValue[])List.ToArray(new AddValue("",0).GetType());
			AddValue[] TheseTimes = new AddValue[MaxIndex - MinIndex + 1];
			Array.Copy(AllTimes, MinIndex, TheseTimes, 0, TheseTimes.Length);
			return TheseTimes;
		}

		private void GenerateSelectableRanges()
		{
			if(I404.value.capacitor == null)
			{
				I404.GetValue(true, PSIMessagePriority.MEDIUM);
				I404.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
			else
			{
				// Integer division truncates; a capacitor value of 1000 gives 100, so ranges run
				// from 1E-10 to 1E-5 and periods from 0.001 to 100.
				int capacitor = I404.value.capacitor[(int)I404.output.capacitor] / 10;
				double minRange = capacitor * 1E-12;
				double maxRange = capacitor * 1E-7;
				double minPeriod = capacitor * 0.00001;
				double maxPeriod = capacitor;
				AddValue[] Periods = GetRangeTimeList(CurrentTimes, minPeriod, maxPeriod);
				RangeListUpdater lists = new RangeListUpdater { ui = this, minRange = minRange, maxRange = maxRange, Periods = Periods };
				// Invoke blocks until each update finishes on the UI thread, so ranges are applied
				// before periods.
				this.Invoke(new MethodInvoker(lists.UpdateRanges));
				this.Invoke(new MethodInvoker(lists.UpdatePeriods));
			}
		}

		public override void ConnectIn(VALBEZABoard.PSI_CONNECT connection)
		{
			base.ConnectIn (connection);
		}

		public void UpdateExternalBias(VALBEZABoard.ErrorCodes errorCode, float bias)
		{
			this.Invoke(new MethodInvoker(new BiasUpdater { ui = this, bias = bias }.UpdateBias));
		}
		
		private void IOButton_Click(object sender, System.EventArgs e)
		{
			I404.sendIO = !I404.sendIO;
		}

		private void CalibrateButton_Click(object sender, System.EventArgs e)
		{
			I404.Calibrate(true, false, PSIMessagePriority.HIGH);
			// Records that this calibration was requested from the panel.
			userCalibration = true;
		}

		private void ExternalBias_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			// Skips sending while om is set, so changes made by the panel itself are not sent back
			// to the board.
			if(!om)
				I404.SetBias(VALBEZA_I404Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, (short)this.ExternalBias.Value, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
