using System;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities;

namespace PrivoVan
{
    public partial class VALBEZA_F3200BoardUI : VALBEZABoardUI
    {
        #region Zero
        private void ClearZeroes()
        {
            // All 32 offsets are reset, although zeroing only fills the first 4.
            for (int i = 0; i < 32; i++)
            {
                this.Zeroes[i] = 0.0;
            }
            // The LED is a UI control, so it is updated through Invoke on the UI thread.
            this.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
            {
                ZeroedLED.Value = false;
            });
        }
        /// <summary>
        /// Sums channels 0-3 over incoming packets until numZeroSamples packets are counted, then
        /// on the next call divides to get the averages and ends zeroing.
        /// </summary>
        private void CalculateZero(DataStreamPacket[] data)
        {
            if (numZeroSamplesTaken < numZeroSamples)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        this.Zeroes[j] += data[i].data[j];
                    }
                    // The count is per packet, not per channel, so each channel's sum is divided
                    // by the number of packets.
                    numZeroSamplesTaken++;
                }
                return;
            }

            for (int i = 0; i < 4; i++)
            {
                // Runs on the first call after the target is reached, so that call's packets are
                // not included in the average.
                this.Zeroes[i] = Zeroes[i] / numZeroSamplesTaken;
            }
            Zeroing = false;
            numZeroSamplesTaken = 0;
        }
        #endregion

        #region Update
        void UpdateLoop()
        {
            F3200.GetValue(true, PSIMessagePriority.MEDIUM);
            F3200.GetConfiguration(true, PSIMessagePriority.MEDIUM);
            F3200.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
            while (update)
            {
                Thread.Sleep(1000);
                // The bias is polled only while streaming, connected and with no request pending,
                // at most once per second.
                if (F3200.sendIO && F3200.Connected && !F3200.Pending)
                {
                    F3200.GetExternalBias(true, PSIMessagePriority.LOW);
                }
            }
        }
        private void ExternalBiasIn(VALBEZABoard.ErrorCodes error, float bias)
        {
            Invoke((System.Windows.Forms.MethodInvoker)delegate
            {
                // The om flag marks this as a programmatic update, so
                // ExternalBias_AfterChangeValue does not send the polled value back to the board
                // as a new bias.
                om = true;
                ExternalBias.Value = bias;
                om = false;
            });
        }
        #endregion

        #region UIEvents
        private void IOButton_Click(object sender, EventArgs e)
        {
            //if we are currently sending disable sending
            if (F3200.sendIO)
            {
                F3200.sendIO = false;
            }
            //if we are not currently sending enable sending
            else
            {
                F3200.sendIO = true;
            }
        }
        private void CalibrateButton_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Calibration can take up to 3 minutes and will overwrite the old calibration.\nMake sure that signals are not connected before starting.\n\nContinue?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                // The first flag selects run (true) or erase (false).
                F3200.Calibrate(true, false, PSIMessagePriority.HIGH);
            }
        }
        private void CalibrationClearButton_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Erasing the calibration will set all gains and offsets to nominal values and overwrite the old calibration.\n\nContinue?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                F3200.Calibrate(false, false, PSIMessagePriority.HIGH);
            }
        }
        private void ExternalBias_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // The value is truncated to a short before sending.
                F3200.SetBias(VALBEZA_F3200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, (short)ExternalBias.Value, false, PSIMessagePriority.HIGH);
            }
        }
        #endregion

        #region Generated
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}
		#endregion
    }
}
