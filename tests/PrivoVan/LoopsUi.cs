using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// Tests that run the loops and windows in diagnostic mode, as the hardware diagnostic does;
    /// they change that static mode, so they run alone.
    /// </summary>
    [CollectionDefinition("DiagnosticMode", DisableParallelization = true)]
    public class DiagnosticModeCollection { }

    /// <summary>
    /// A window thread with a message loop, as the program has: the windows are made on it, and
    /// the loops' threads Invoke onto it while the test waits on its own thread.
    /// </summary>
    internal sealed class UiThread : IDisposable
    {
        private readonly Thread thread;
        private Form marshal;

        public UiThread()
        {
            VALBEZABoard.DiagnosticMode = true;
            ManualResetEvent ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                marshal = new HiddenForm();
                IntPtr handle = marshal.Handle;
                ready.Set();
                // With a main form the thread's quit message goes to its own queue (without one,
                // Mono posts it to the queue of the process's first window thread).
                Application.Run(new ApplicationContext(marshal));
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        public T Run<T>(Func<T> work)
        {
            return (T)marshal.Invoke(work);
        }

        public void Run(Action work)
        {
            marshal.Invoke(work);
        }

        /// <summary>Starts work on the window thread without waiting for it (a modal dialog, say).</summary>
        public void Post(Action work)
        {
            marshal.BeginInvoke(work);
        }

        /// <summary>
        /// Stops the system's loops as its window does when it closes, then waits until the
        /// loops' and boards' threads have ended: they end after their current pass, which may
        /// still report to the windows.
        /// </summary>
        public void Stop(VALBEZASystem system)
        {
            VALBEZALoop[] loops = system.Loops.ToArray();
            Run(() => system.ClearLoops());
            Join(loops);
        }

        /// <summary>Waits until the threads of stopped loops and of their boards have ended.</summary>
        public static void Join(params VALBEZALoop[] loops)
        {
            foreach (VALBEZALoop loop in loops)
            {
                VALBEZALoop[] boardLoops = loop is VALBEZALoopController ? ((VALBEZALoopController)loop).loops : new[] { loop };
                Join(Field<Thread>(loop, "Monitor"), loop.Name);
                foreach (VALBEZALoop boardLoop in boardLoops.Where(boardLoop => boardLoop != null))
                    for (int i = 0; i < boardLoop.VALBEZABoardCollection.Count; i++)
                        Join(Field<Thread>(boardLoop.VALBEZABoardCollection[i], "monitorThread"), boardLoop.VALBEZABoardCollection[i].Name);
            }
        }

        private static void Join(Thread thread, string name)
        {
            Assert.True(thread == null || thread.Join(20000), "the thread of " + name + " did not end");
        }

        /// <summary>Closes the windows made on the thread and ends it.</summary>
        public void Dispose()
        {
            Run(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != marshal && !form.InvokeRequired).ToArray())
                    form.Dispose();
                Application.ExitThread();
            });
            Assert.True(thread.Join(10000), "the window thread did not end");
            VALBEZASystem.Shutdown = false;
            VALBEZABoard.DiagnosticMode = false;
        }

        /// <summary>The thread's main form, which marshals calls to it and is never shown.</summary>
        private sealed class HiddenForm : Form
        {
            protected override void SetVisibleCore(bool value)
            {
                base.SetVisibleCore(false);
            }
        }

        /// <summary>
        /// Adds to the process-wide version table, as version.xml does for the program, the board
        /// types no test has added yet: devices 1.0 and 1.1 with FPGA 1.0, as the simulator's boards.
        /// </summary>
        public static void VersionTable(params int[] types)
        {
            PSILib.DiagnosticVersion = "1.0";
            string boards = string.Concat(types.Where(type => VersionCompatibility.GetValidVersions(type) == null).Select(type => "<board boardType=\"" + type
                + "\"><version><device>1.0</device><fpga>1.0</fpga></version><version><device>1.1</device><fpga>1.0</fpga></version></board>"));
            if (boards == "")
                return;
            string directory = Environment.CurrentDirectory, temporary = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temporary);
            File.WriteAllText(Path.Combine(temporary, "version.xml"), "<versions><diagnostic host=\"1.0\">" + boards + "</diagnostic></versions>");
            Environment.CurrentDirectory = temporary;
            VersionCompatibility.LoadDocument();
            Environment.CurrentDirectory = directory;
            Directory.Delete(temporary, true);
        }

        /// <summary>Waits up to timeoutMs for the condition, checking every 20 ms.</summary>
        public static void Until(Func<bool> condition, int timeoutMs, string what)
        {
            for (int waited = 0; !condition(); waited += 20)
            {
                Assert.True(waited < timeoutMs, what + " not within " + timeoutMs + " ms");
                Thread.Sleep(20);
            }
        }

        /// <summary>A field of a window, read through the classes it derives from.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        /// <summary>Raises a button's Click as a user's click does (PerformClick needs it on screen).</summary>
        public static void Click(Control button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Calls a private method of a window, as its control's event would.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }
    }
}
