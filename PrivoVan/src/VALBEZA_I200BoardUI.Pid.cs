/*
 * Event handlers for an I200 board panel that turn control changes into board commands and keep
 * the current/DAC plot in step. The zero and averaging controls only set shared fields (Zeroes,
 * Zeroing, numZeroSamples, ResetAverage), which other code reads. The PID and profile buttons read
 * the board's current enable flag to decide whether to switch on or off. When switching on, they
 * reset plot data and axes, then send the toggled state. Parameter edits are forwarded only while
 * om is false, and every board command here is sent with HIGH priority.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities;

namespace PrivoVan
{
    public partial class VALBEZA_I200BoardUI : VALBEZABoardUI
    {
        #region UI Helper Functions

        private void ZeroButton_Click(object sender, EventArgs e)
        {
            ClearZeroes();

            // Zeroing starts only when there are samples to collect. With no samples, the offsets
            // just cleared stand as the result.
            if (numZeroSamples > 0)
            {
                Zeroing = true;
            }
            else  //< Clear already done.
            {
                Zeroing = false;
            }
        }

        private void ClearZeroButton_Click(object sender, EventArgs e)
        {
            ClearZeroes();
        }
        
        private void ClearZeroes()
        {
            for (int x = 0; x < VALBEZA_I200Board.CHANNEL_COUNT; x++)
            {
                Zeroes[x] = 0;
            }
            // The LED goes off because every channel offset is now zero.
            ZeroedLED.Value = false;
        }

        private void ResetAverageButton_Click(object sender, EventArgs e)
        {
            ResetAverage = true;
        }

        private void AveragingSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each choice pairs a PCTVal value with a zero-sample count. For example, index 1
            // gives 0.9 and 10 samples, and index 2 uses PidMaxPlot samples. Any other index
            // leaves both unchanged.
            switch (AveragingSelectCombo.SelectedIndex)
            {
                case 0:
                    PCTVal.Value = 0.0;
                    numZeroSamples = 1;
                    break;
                case 1:
                    PCTVal.Value = 0.9;
                    numZeroSamples = 10;
                    break;
                case 2:
                    PCTVal.Value = 0.99;
                    numZeroSamples = PidMaxPlot;
                    break;
                case 3:
                    PCTVal.Value = 0.999;
                    numZeroSamples = 1000;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Get Methods

        protected override void SelectText(object sender, MouseEventArgs e)
        {
            base.SelectText(sender, e);
        }

        #endregion

        private void DacAux_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                I200.SetOutputVoltage((float)((NumericEdit)sender).Value, false,PSIMessagePriority.HIGH);
            }
        }

        private void DisplayChannelCheckBox_CheckStateChanged(object sender, System.EventArgs e) {
            CheckBox cb = (CheckBox) sender;
            // The channel number comes from the checkbox's AccessibleDescription, so each checkbox
            // must carry an integer there. A non-numeric text makes Convert.ToInt32 throw.
            int chanNum = Convert.ToInt32(cb.AccessibleDescription);
            Scope.SetChannel(chanNum, cb.Checked);
            Scope.SetChannelHistogram(chanNum, cb.Checked);
        }


        private void Connector_CheckedChanged(object sender, EventArgs e)
        {
            // BNC is sent as 1 and optical as 2. If neither is checked, 1 is sent.
            byte newConnector = 1; // BNC
            if (ConnectorBNC.Checked) newConnector = 1;
            else if (ConnectorOptical.Checked) newConnector = 2;
            I200.SetTriggerConnector(newConnector, false, PSIMessagePriority.HIGH);
        }

        private void PIDSetup_ValueChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // Every PID parameter is resent together whenever any one control changes. PIDRate
                // is cast to byte and PIDPoints to ushort.
                I200.SetPidSetup(
                    (byte) PIDMode.SelectedIndex,
                    (byte) PIDRate.Value,
                    (float) PIDLowDacLimit.Value,
                    (float) PIDHighDacLimit.Value,
                    (float) PIDkProp.Value,
                    (float) PIDkIntegral.Value,
                    (float) PIDI1I2LowLimit.Value,
                    (ushort) PIDPoints.Value,
                    (float) PIDStartDAC.Value,
                    (float) PIDStopDAC.Value, false,
                    PSIMessagePriority.HIGH
                    );
            }
        }

        private void PIDServo_Click(object sender, EventArgs e)
        {
            // A pidEnable of 0 means the servo is off, so this click turns it on. The board's
            // state, not a local flag, decides the toggle.
            bool enable = I200.output.pidEnable == 0;

            if (enable) // Reset and Setup the Plot
            {
                // Need normalization factors for plot scaling
                int mode = I200.pidSetup.dataMode;
                // Data modes below 3 scale the plot by range times period, so range 2 and period 5
                // give 10. Other modes, or a zero product, use 1, so the scale is never zero.
                if (mode < 3)
                {
                    _pidScale = (I200.output.range * I200.output.period);
                }
                else
                {
                    _pidScale = 1;
                }

                if (_pidScale == 0)
                    _pidScale = 1;

                _pidDataError.Clear();
                _pidOutput.Clear();
                // Both buffers restart at PidMaxPlot zeros, so the plot begins at full length.
                for (int ii = 0; ii < PidMaxPlot; ii++)
                {
                    _pidDataError.Add(0.0);
                    _pidOutput.Add(0.0);
                }

                xAxis1.Caption = "Time";
                CurrentAxis.Caption = String.Format("Current - Green");
                MonitorAxis.Caption = "DAC (V) - Blue";

                //Reset the plot data
                ProfilePlot.Plots[0].ClearData();
                ProfilePlot.Plots[1].ClearData();
            }

            // Any exception while setting the axes is swallowed, so the SetPid command below is
            // still sent.
            try
            {
                xAxis1.Range = new Range(0, 100);
                MonitorAxis.Mode = AxisMode.Fixed;
                MonitorAxis.Range = new Range(I200.pidSetup.dacLowLimit, I200.pidSetup.dacHighLimit);
                SetPidScale(_pidZoom);
            }
            catch
            {
            }

            I200.SetPid(enable, false, PSIMessagePriority.HIGH);
        }

        private void PIDProfile_Click(object sender, EventArgs e)
        {
            bool enable = I200.output.profileEnable == 0;
            int mode = I200.pidSetup.dataMode;

            if (enable) // Clear Data If on First Start
            {
                MonitorAxis.Caption = "Monitor (V) - Blue";
                ((YAxis)ProfilePlot.YAxes[0]).Mode = AxisMode.AutoScaleLoose;

                ProfilePlot.Plots[0].ClearData();
                ProfilePlot.Plots[1].ClearData();
            }

            try
            {
                xAxis1.Caption = "DAC (V)";
                CurrentAxis.Caption = String.Format("Current - Green");
                MonitorAxis.Mode = AxisMode.AutoScaleLoose;

                // The x axis spans the start to stop DAC values. As with the PID button, any
                // exception here is ignored and SetProfile still runs.
                xAxis1.Range = new Range(PIDStartDAC.Value, PIDStopDAC.Value);
            }
            catch
            {
            }

            I200.SetProfile(enable, false, PSIMessagePriority.HIGH);
        }

        private void ZoomButton_Click(object sender, EventArgs e)
        {
            // Repeated clicks cycle the zoom 0, 1, 2, 0 because SetPidScale wraps values above 2.
            SetPidScale(_pidZoom + 1);
        }

        private void SetPidScale(int zoom)
        {
            // Zoom 0 gives ±1, zoom 1 gives ±0.1 and zoom 2 gives ±10. A negative zoom matches no
            // case, so the range stays 1.0 but the value is still stored.
            if (zoom > 2) zoom = 0;

            _pidZoom = zoom;
            double range = 1.0;
            switch (zoom)
            {
                case 0:
                    range = 1.0;
                    break;
                case 1:
                    range = .1;
                    break;
                case 2:
                    range = 10.0;
                    break;
            }

            CurrentAxis.Mode = AxisMode.Fixed;
            CurrentAxis.Range = new Range(-range, range);
        }

        private void MessageTrigger_Click(object sender, EventArgs e)
        {
            I200.Loop.TriggerMessage(PSIMessagePriority.HIGH);
        }
    }
}
