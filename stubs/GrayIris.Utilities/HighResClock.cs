// Stand-in for the GrayIris.Utilities high-resolution clock: a monotonic tick count and its conversion to
// milliseconds. The project names it PrivoVan.HighResClock.
using System.Diagnostics;

namespace PrivoVan
{
    public static class HighResClock
    {
        /// <summary>Ticks of a monotonic clock (Stopwatch.Frequency ticks per second).</summary>
        public static long NowTicks => Stopwatch.GetTimestamp();

        public static long TicksToMs(long ticks) => (long)(ticks * 1000.0 / Stopwatch.Frequency);
    }
}
