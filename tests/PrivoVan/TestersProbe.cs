using System.Drawing; using System.Windows.Forms; using PrivoVan; using Xunit; using System.IO;
namespace Tests.PrivoVan { [Collection("DiagnosticMode")] public class TestersProbe { [Fact] public void Probe() {
 using (TesterBench bench = new TesterBench("F100:1", "M10:2")) {
   try {
   bench.Select("F100", "AvailableM10Combo");
   var tester = bench.Tester<VALBEZA_F100BoardTester>("F100", "valbeZa_F100BoardTester1");
   var colors = UiThread.Field<Color[]>(tester, "TabColors");
   bench.Ui.Run(() => UiThread.Field<CheckBox>(tester, "EnableHVCheck").Checked = true);
   var sw = System.Diagnostics.Stopwatch.StartNew();
   bench.Ui.Run(() => UiThread.Call(tester, "Start"));
   UiThread.Until(() => UiThread.Field<Button>(tester, "FileButton").Enabled || sw.ElapsedMilliseconds > 200000, 210000, "done");
   string info = "t=" + sw.ElapsedMilliseconds + " colors=" + string.Join(",", System.Array.ConvertAll(colors, c => c.Name));
   info += " file=" + bench.File(tester);
   foreach (string f in Directory.GetFiles(bench.Folder, "*", SearchOption.AllDirectories)) info += "\n" + f.Substring(bench.Folder.Length);
   foreach (string f in Directory.GetFiles(bench.Folder, "*.csv")) info += "\nCSV:\n" + File.ReadAllText(f);
   foreach (string f in Directory.GetFiles(Path.Combine(bench.Folder, "Reports"), "*.html")) info += "\nHTML:\n" + File.ReadAllText(f);
   File.WriteAllText("/tmp/probe.txt", info); } catch (System.Exception e) { File.WriteAllText("/tmp/probe.txt", e.ToString()); } throw new System.Exception("PROBE");
 } } } }
