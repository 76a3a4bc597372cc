// Bench stand-in (testers' jig): the wiring between the jig boards (M10, B10, M400), the
// Keithley 238 source on the GPIB bus and the board under test, as the testers drive them. The
// jig boards call Update before they answer IO and after each command, and the Keithley after
// each command, so the board under test's inputs follow the jig's outputs and the source, and
// the jig's inputs follow the board's outputs. Each connection has a name; a test opens one
// (Open) to make the jig wrong, and what it carried then reads zero.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    public partial class Bench : IDisposable
    {
        public const byte KeithleyAddress = 16;

        public readonly Keithley238 Keithley = new Keithley238();
        public readonly Gpib Gpib;
        public M10 M10;
        public B10 B10;
        public M400 M400;
        /// <summary>The board under test: the first board that is not a jig board.</summary>
        public SimBoard Board;
        public readonly HashSet<string> Open = new HashSet<string>();
        private readonly object wiring = new object();

        /// <summary>
        /// Wires the jig boards among these boards to the board under test, and puts the Keithley
        /// on GPIB board 0 (gpibPort 0: a free port, see Gpib.Port; -1: no GPIB server).
        /// </summary>
        public Bench(IEnumerable<SimBoard> boards, int gpibPort)
        {
            foreach (SimBoard board in boards)
            {
                if (board is M10 && M10 == null) (M10 = (M10)board).Bench = this;
                else if (board is B10 && B10 == null) (B10 = (B10)board).Bench = this;
                else if (board is M400 && M400 == null) (M400 = (M400)board).Bench = this;
                else if (!(board is M10 || board is B10 || board is M400) && Board == null) Board = board;
            }
            if (gpibPort >= 0)
            {
                Gpib = new Gpib(gpibPort);
                Gpib.Instruments[KeithleyAddress] = command =>
                {
                    lock (wiring) Keithley.Write(command);
                    Update();
                };
            }
        }

        /// <summary>A connection's value, or zero when the test opened it.</summary>
        private double Wire(string name, double value) { return Open.Contains(name) ? 0 : value; }

        private bool Wire(string name, bool value) { return !Open.Contains(name) && value; }

        /// <summary>The source's current while it sources current, else 0.</summary>
        private double SourceCurrent
        {
            get { return Keithley.AppliedMode == Keithley238.SourceCurrent ? Wire("Keithley", Keithley.Output) : 0; }
        }

        public void Update()
        {
            lock (wiring)
            {
                if (Board is F100) WireF100((F100)Board);
                else if (Board is I400) WireI400((I400)Board);
                else if (Board is I3200) WireI3200((I3200)Board);
                else if (Board is I404) WireI404((I404)Board);
            }
        }

        public void Dispose()
        {
            if (Gpib != null) Gpib.Dispose();
        }
    }
}
