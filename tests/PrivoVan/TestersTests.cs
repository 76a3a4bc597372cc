using System.Drawing;
using System.IO;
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
                bench.Select("F100", "AvailableM10Combo");
                VALBEZA_F100BoardTester tester = bench.Tester<VALBEZA_F100BoardTester>("F100", "valbeZa_F100BoardTester1");
                Assert.Equal(Color.Lime, bench.Run(tester, 1, 20000));

                bench.Bench.Open.Add("F100 actuator A");
                Assert.Equal(Color.Red, bench.Run(tester, 1, 20000));
            }
        }
    }
}
