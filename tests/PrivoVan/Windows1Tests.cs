using System;
using System.Windows.Forms;
using BoardSimulator;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    [Collection("DiagnosticMode")]
    public class Windows1Tests
    {
        [Fact]
        public void M400AnalogOutputSetFromWindowIsReadBack()
        {
            using (Windows1Bench bench = new Windows1Bench("M400"))
            {
                M400 simulated = (M400)bench.Simulated;
                VALBEZA_M400Board board = (VALBEZA_M400Board)bench.Board;
                NumericEdit output = bench.Field<NumericEdit>("AnalogOut1Edit");
                bench.Ui.Run(() => output.Value = 2.5);
                UiThread.Until(() => simulated.AnalogOut[1] == 2.5f, 3000, "analog output sent");
                UiThread.Until(() => board.output.dac != null && board.output.dac[1] == 2.5f, 3000, "analog output read back");

                simulated.AnalogIn[6] = 3.25f;
                NumericEdit input = bench.Field<NumericEdit>("AnalogInDisplay6");
                UiThread.Until(() => input.Value == 3.25, 3000, "analog input shown");
            }
        }
    }
}
