using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Instruments
{
    /// <summary>
    /// Stand-in for an RS232 instrument: it holds the master side of a pseudo-terminal, whose
    /// other side (PortName) the program opens as its serial port, and answers from its own
    /// thread each character that arrives. Opening the port with Mono's SerialPort needs the
    /// modem-line stand-in (stubs/native/ptymodem.c) preloaded.
    /// </summary>
    public abstract class PtyInstrument : IDisposable
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);

        private readonly int master;
        private readonly Thread reader;
        private volatile bool running = true;

        /// <summary>
        /// The device path the program opens as its COM port.
        /// </summary>
        public string PortName { get; }

        protected PtyInstrument()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new InvalidOperationException("no pseudo-terminal: error " + Marshal.GetLastWin32Error());
            PortName = Marshal.PtrToStringAnsi(ptsname(master));
            byte[] termios = new byte[256];          // struct termios, left opaque
            tcgetattr(master, termios);
            cfmakeraw(termios);
            tcsetattr(master, 0, termios);
            reader = new Thread(Read) { IsBackground = true, Name = GetType().Name };
            reader.Start();
        }

        /// <summary>
        /// Called on the instrument's thread for every character the program sends.
        /// </summary>
        protected abstract void Received(char c);

        protected void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            write(master, bytes, (IntPtr)bytes.Length);
        }

        private void Read()
        {
            byte[] buffer = new byte[256];
            while (running)
            {
                // Nothing to read, or the program has the port closed: wait a moment.
                int count = (int)read(master, buffer, (IntPtr)buffer.Length);
                if (count <= 0)
                    Thread.Sleep(1);
                for (int i = 0; i < count; i++)
                    Received((char)buffer[i]);
            }
        }

        public void Dispose()
        {
            running = false;
            reader.Join();
            close(master);
        }
    }
}
