using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BoardSimulator;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// Program and FPGA uploads, which report their progress to the board's window, so they run
    /// in diagnostic mode with the window on a thread of its own.
    /// </summary>
    [Collection("DiagnosticMode")]
    public class CoreUploadTests
    {
        private static readonly byte[] image = Enumerable.Range(0, 16).Select(i => (byte)(0x30 + i)).ToArray();

        /// <summary>A firmware file: its header lines, then the image as one Intel hex record at address.</summary>
        private static string HexFile(string version, int address)
        {
            byte[] record = new byte[] { (byte)image.Length, (byte)(address >> 8), (byte)address, 0 }.Concat(image).ToArray();
            byte checksum = (byte)(0x100 - record.Sum(b => b) & 0xFF);
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "deviceType=2", "version=" + version, ":020000040000FA",
                ":" + BitConverter.ToString(record).Replace("-", "") + checksum.ToString("X2"), ":00000001FF" });
            return path;
        }

        private static void Upload(Func<VALBEZABoard, bool> upload, Func<VALBEZABoard, SimBoard, bool> done)
        {
            // The boards and uploads are checked against M400 devices 1.0 and 1.1, FPGA 1.0.
            UiThread.VersionTable(2);
            using (UiThread ui = new UiThread())
            using (CoreBench bench = ui.Run(() => new CoreBench(new byte[] { 1 }, new byte[] { 1 }, CoreBench.Transport.Ethernet, "M400")))
            {
                VALBEZABoard board = bench.Board(1);
                ui.Run(() =>
                {
                    // As the program shows a board: its window inside the main window.
                    Form main = new Form { IsMdiContainer = true };
                    main.Show();
                    ((VALBEZABoardUI)board.UI).SetMdiParent(main);
                    board.UI.Show();
                });
                bench.Start(1);
                Assert.True(upload(board));
                Assert.True(CoreBench.WaitFor(() => done(board, bench.Server.Loop.Board(1)), 15000));
            }
        }

        [Fact]
        public void ProgramUploadIsWrittenAndTheBoardRestartsWithItsVersion()
        {
            string hex = HexFile("1.1", 0x1000);
            Upload(board => board.UploadProgram(hex), (board, simulated) => simulated.VersionMinor == 1
                && simulated.Program.Skip(0x1000).Take(16).SequenceEqual(image) && board.DeviceVersion == "1.1.a");
            File.Delete(hex);
        }

        [Fact]
        public void ProgramUploadSendsTheBlockHoldingOnlyTheLastByte()
        {
            // The image's last byte is the first one of the 64-byte block at 0x1040.
            string hex = HexFile("1.1", 0x1031);
            Upload(board => board.UploadProgram(hex), (board, simulated) => board.DeviceVersion == "1.1.a"
                && simulated.Program.Skip(0x1031).Take(16).SequenceEqual(image));
            File.Delete(hex);
        }

        [Fact]
        public void FpgaImageIsErasedWrittenAndVerified()
        {
            string hex = HexFile("1.0", 0x0100);
            Upload(board => board.UploadFpga(hex), (board, simulated) =>
            {
                // The upload ends by telling the user to repower the board.
                Form told = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Info");
                if (told != null)
                    told.BeginInvoke((MethodInvoker)told.Close);
                return told != null && simulated.Fpga.Skip(0x100).Take(16).SequenceEqual(image) && simulated.Fpga[0] == 0xFF;
            });
            File.Delete(hex);
        }

        [Fact]
        public void FpgaUploadSendsTheBlockHoldingOnlyTheLastByte()
        {
            // The image's last byte is the first one of the 128-byte block at 0x180.
            string hex = HexFile("1.0", 0x0171);
            Upload(board => board.UploadFpga(hex), (board, simulated) =>
            {
                Form told = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Info");
                if (told != null)
                    told.BeginInvoke((MethodInvoker)told.Close);
                return told != null && simulated.Fpga.Skip(0x171).Take(16).SequenceEqual(image);
            });
            File.Delete(hex);
        }
    }
}
