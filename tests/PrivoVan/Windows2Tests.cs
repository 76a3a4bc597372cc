using System;
using System.Windows.Forms;
using BoardSimulator;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    [Collection("DiagnosticMode")]
    public class Windows2Tests
    {
        [Theory]
        [InlineData("F3200")]
        [InlineData("I200")]
        [InlineData("I3200")]
        [InlineData("I400")]
        [InlineData("I404")]
        public void Smoke(string type)
        {
            using (Windows1Bench bench = new Windows1Bench(type))
            {
                System.Threading.Thread.Sleep(3000);
            }
        }
    }
}
