// Stand-in for National Instruments Measurement Studio (NationalInstruments.UI): the value types, enums,
// event arguments and delegates that the project's windows use. Written from the callers; only what they call.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace NationalInstruments.UI
{
    /// <summary>A closed interval [Minimum, Maximum]; ends given the wrong way round are swapped.</summary>
    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = Math.Min(minimum, maximum);
            Maximum = Math.Max(minimum, maximum);
        }

        public double Minimum { get; }
        public double Maximum { get; }
        internal double Interval => Maximum - Minimum;

        internal double Coerce(double value) => value < Minimum ? Minimum : value > Maximum ? Maximum : value;
    }

    /// <summary>How a numeric value is turned into text, and read back from it.</summary>
    public class NumericFormatMode
    {
        private const string Prefixes = "yzafpnum kMGTPEZY";
        private readonly Func<double, string> format;
        private readonly bool hexadecimal;

        private NumericFormatMode(Func<double, string> format, bool hexadecimal = false)
        {
            this.format = format;
            this.hexadecimal = hexadecimal;
        }

        public static NumericFormatMode CreateSimpleDoubleMode(int digitsOfPrecision) =>
            new NumericFormatMode(v => v.ToString("F" + digitsOfPrecision, CultureInfo.CurrentCulture));

        public static NumericFormatMode CreateScientificMode(int digitsOfPrecision) =>
            new NumericFormatMode(v => v.ToString("0." + new string('#', digitsOfPrecision) + "E+0", CultureInfo.CurrentCulture));

        /// <summary>A value with an SI prefix (1.5k, 20m): S stands for the number, quoted text is written as is
        /// ("S'A'" gives 1.5mA); showInsignificantZeros keeps two decimals.</summary>
        public static NumericFormatMode CreateEngineeringMode(string format, bool showInsignificantZeros) =>
            new NumericFormatMode(v => string.Join("", format.Split('\'').Select((part, i) =>
                i % 2 == 1 ? part : part.Replace("S", Engineering(v, showInsignificantZeros ? "0.00" : "0.##")))));

        public static NumericFormatMode CreateGenericMode(string format) =>
            new NumericFormatMode(v => v.ToString(format, CultureInfo.CurrentCulture));

        /// <summary>Hexadecimal, padded with zeros to digits when padWithZeros is set.</summary>
        public static NumericFormatMode CreateHexadecimalMode(int digits, bool padWithZeros) =>
            new NumericFormatMode(v => ((long)Math.Round(v)).ToString(padWithZeros ? "X" + digits : "X", CultureInfo.InvariantCulture), true);

        internal string FormatDouble(double value) => format(value);

        /// <summary>Reads text a user typed: hexadecimal in that mode, else a number with an optional SI prefix.</summary>
        internal bool TryParse(string text, out double value)
        {
            text = (text ?? "").Trim();
            value = 0;
            if (text.Length == 0)
                return false;
            if (hexadecimal)
            {
                long hex;
                bool ok = long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hex);
                value = hex;
                return ok;
            }
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return true;
            int prefix = Prefixes.IndexOf(text[text.Length - 1]);
            if (prefix < 0 || !double.TryParse(text.Substring(0, text.Length - 1), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return false;
            value *= Math.Pow(10, 3 * (prefix - 8));
            return true;
        }

        private static string Engineering(double v, string mantissaFormat)
        {
            if (v == 0 || double.IsNaN(v) || double.IsInfinity(v))
                return v.ToString(mantissaFormat, CultureInfo.CurrentCulture);
            int exp = Math.Max(-8, Math.Min(8, (int)Math.Floor(Math.Log10(Math.Abs(v)) / 3)));
            string text = (v / Math.Pow(10, 3 * exp)).ToString(mantissaFormat, CultureInfo.CurrentCulture);
            return exp == 0 ? text : text + Prefixes[exp + 8];
        }
    }

    /// <summary>How many items a control array holds.</summary>
    public class ControlArrayScaleMode
    {
        private ControlArrayScaleMode(int count)
        {
            Count = count;
        }

        public int Count { get; }

        public static ControlArrayScaleMode CreateFixedMode(int count) => new ControlArrayScaleMode(count);
    }

    [Flags]
    public enum NumericEditInteractionModes
    {
        None = 0,
        Indicator = 0,
        Disabled = 0,
        Buttons = 1,
        IncrementAndDecrement = 1,
        TextInput = 2,
        Text = 2,
        EditOnSingleClick = 2,
        UseMouseWheel = 4,
        AutoIncrementMouseDown = Buttons | TextInput | 8,
        CommitOnValueChanged = 16,
        AdjustNumericValueOnly = TextInput | 32,
        Automatic = Buttons | TextInput | UseMouseWheel,
    }

    public enum NumericOutOfRangeMode
    {
        Ignore = 0,
        CoerceToRange = 1,
        CoerceValue = 1,
        CoerceValueToRange = 1,
        CoerceAndSend = 1,
    }

    public enum LedStyle { Round3D }

    public enum SwitchStyle { PushButton3D, VerticalToggle3D }

    public enum AxisMode { Fixed, AutoScaleExact, AutoScaleLoose }

    public enum LineStyle { None, Solid, Dot }

    public enum Border { None, Solid, Etched }

    public enum ColorPrecedence { UserSetColor, UserDefined = UserSetColor, UserDefinedColor = UserSetColor }

    public enum PointStyle { None, Plus, SolidDiamond, SolidSquare, SolidTriangleUp }

    /// <summary>Lines from each point down to a base: the bottom of the plot area, or y = 0 with ZeroBaseLine.</summary>
    [Flags]
    public enum PlotFillMode { None = 0, Lines = 1, ZeroBaseLine = 4 }

    [Flags]
    public enum GraphInteractionModes { None = 0, ZoomX = 1, ZoomY = 2 }

    public enum ScaleInteractionMode { None }

    public enum ImageAlignment { TopLeft }

    public class ActionEventArgs : EventArgs
    {
    }

    public class AfterChangeNumericValueEventArgs : ActionEventArgs
    {
        public AfterChangeNumericValueEventArgs(double oldValue, double newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double OldValue { get; }
        public double NewValue { get; }
    }

    /// <summary>The graphics and the bounds of the plot area being drawn.</summary>
    public class DrawEventArgs : EventArgs
    {
        public DrawEventArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }

    public class BeforeDrawEventArgs : DrawEventArgs
    {
        public BeforeDrawEventArgs(Graphics graphics, Rectangle bounds) : base(graphics, bounds) { }
    }

    public class AfterDrawEventArgs : DrawEventArgs
    {
        public AfterDrawEventArgs(Graphics graphics, Rectangle bounds) : base(graphics, bounds) { }
    }

    public class XYPlotDataChangedEventArgs : EventArgs
    {
        public XYPlotDataChangedEventArgs(XYPlot plot)
        {
            Plot = plot;
        }

        public XYPlot Plot { get; }
    }

    public delegate void ActionEventHandler(object sender, ActionEventArgs e);
    public delegate void AfterChangeNumericValueEventHandler(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void BeforeDrawEventHandler(object sender, BeforeDrawEventArgs e);
    public delegate void AfterDrawEventHandler(object sender, AfterDrawEventArgs e);
    public delegate void XYPlotDataChangedEventHandler(object sender, XYPlotDataChangedEventArgs e);
}
