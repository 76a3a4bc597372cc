using System;
using System.Diagnostics;
using Tests.PrivoVan;
using Xunit;
using Xunit.Abstractions;
namespace Tests.Interpreter
{
    [Collection("DiagnosticMode")]
    public class ProbeTmp
    {
        private readonly ITestOutputHelper output;
        public ProbeTmp(ITestOutputHelper output) { this.output = output; }
        [Fact]
        public void Probe()
        {
            for (int i = 0; i < 3; i++)
            {
                var sw = Stopwatch.StartNew();
                var ui = new UiThread();
                long a = sw.ElapsedMilliseconds;
                ui.Run(() => { var f = new System.Windows.Forms.Form(); f.Show(); f.Dispose(); });
                long b = sw.ElapsedMilliseconds;
                ui.Dispose();
                output.WriteLine($"create {a} show {b} dispose {sw.ElapsedMilliseconds}");
            }
        }
    }
}
