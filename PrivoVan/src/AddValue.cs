using System;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    /// <summary>
    /// A combo box entry: the text shown and the number it stands for.
    /// </summary>
    [ComVisible(false)]
    public class AddValue
    {
        private readonly string _name;
        private readonly double _value;

        public AddValue(string name, double value)
        {
            _name = name;
            _value = value;
        }

        public double Value
        {
            get { return _value; }
        }

        public object Data
        {
            get { return _value; }
        }

        public static double GetValue(object data)
        {
            return Convert.ToDouble(data);
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
