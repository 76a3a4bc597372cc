using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The board testers as the hardware diagnostic runs them in factory mode, each on its board's
    /// window against the simulated board, jig boards and Keithley of a Bench.
    /// </summary>
    [Collection("DiagnosticMode")]
    public class TestersTests
    {
        [Fact]
        public void F100IoTestReadsTheLinesTheJigDrivesAndFailsOnAnOpenLine()
        {
            using (TesterBench bench = new TesterBench("F100:1", "M10:2"))
            {
                bench.Select("F100", "AvailableM10Combo", 1);
                VALBEZA_F100BoardTester tester = bench.Tester<VALBEZA_F100BoardTester>("F100", "valbeZa_F100BoardTester1");
                Assert.Equal(Color.Lime, bench.Run(tester, 1, 20000, "RunIndividualTest", 1));

                bench.Bench.Open.Add("F100 actuator A");
                Assert.Equal(Color.Red, bench.Run(tester, 1, 20000, "RunIndividualTest", 1));
            }
        }

        [Fact]
        public void I3200ActuatorTestReadsTheRelayAndSwitchesAndFailsOnAnOpenLine()
        {
            using (TesterBench bench = new TesterBench("I3200:1", "M10:2", "B10:3"))
            {
                VALBEZA_I3200BoardTester tester = bench.Tester<VALBEZA_I3200BoardTester>("I3200", "valbeZa_I3200BoardTester1");
                Assert.Equal(Color.Lime, bench.Run(tester, 2, 20000, "RunIndividualTest", 2));

                bench.Bench.Open.Add("I3200 relay");
                Assert.Equal(Color.Red, bench.Run(tester, 2, 20000, "RunIndividualTest", 2));
            }
        }

        [Fact]
        public void I404HighVoltageTestReadsTheBiasOnTheJigAndFailsWhenItIsOpen()
        {
            using (TesterBench bench = new TesterBench("I404:1", "M10:2", "B10:3"))
            {
                VALBEZA_I404BoardTester tester = bench.Tester<VALBEZA_I404BoardTester>("I404", "valbeZa_I404BoardTester1");
                bench.Ui.Run(() => UiThread.Field<CheckBox>(tester, "EnableHVCheck").Checked = true);
                Assert.Equal(Color.Lime, bench.Run(tester, 6, 60000, "RunIndividualTest", 6));

                bench.Bench.Open.Add("I404 bias");
                Assert.Equal(Color.Red, bench.Run(tester, 6, 60000, "RunIndividualTest", 6));
            }
        }
    

        [Fact]
        public void I400TemperatureTestReadsTheJigsSensorAndFailsWhenItIsOpen()
        {
            using (TesterBench bench = new TesterBench("I400:1", "M400:2"))
            {
                bench.Select("I400", "AvailableM400Combo", 0);
                VALBEZA_I400BoardTester tester = bench.Tester<VALBEZA_I400BoardTester>("I400", "valbeZa_I400BoardTester1");
                Assert.Equal(Color.Lime, bench.Run(tester, 7, 30000, "RunTemperatureButton_Click", null, System.EventArgs.Empty));

                bench.Bench.Open.Add("I400 temperature");
                Assert.Equal(Color.Red, bench.Run(tester, 7, 30000, "RunTemperatureButton_Click", null, System.EventArgs.Empty));
            }
        }
    }
}
