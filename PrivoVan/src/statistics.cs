using System;

namespace PrivoVan
{
    /// <summary>
    /// Mean, root mean square, minimum and maximum of a set of samples, as the testers judge
    /// their readings. An empty set gives NaN.
    /// </summary>
    public class statistics
    {
        private readonly double[] data;

        public statistics(double[] data)
        {
            this.data = data;
        }

        public int Count
        {
            get { return data.Length; }
        }

        public double mean()
        {
            double sum = 0;
            foreach (double x in data)
                sum += x;
            return sum / data.Length;
        }

        public double rms()
        {
            double sum = 0;
            foreach (double x in data)
                sum += x * x;
            return Math.Sqrt(sum / data.Length);
        }

        public double min()
        {
            double min = double.NaN;
            foreach (double x in data)
                if (!(x >= min))
                    min = x;
            return min;
        }

        public double max()
        {
            double max = double.NaN;
            foreach (double x in data)
                if (!(x <= max))
                    max = x;
            return max;
        }
    }
}
