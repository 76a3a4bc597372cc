using System.Runtime.InteropServices;

namespace PrivoVan
{
    /// <summary>
    /// A combo box entry that carries an object, such as a board, under the text shown.
    /// </summary>
    [ComVisible(false)]
    public class ComboObject
    {
        private readonly string _name;
        private readonly object _value;

        public ComboObject(string name, object value)
        {
            _name = name;
            _value = value;
        }

        public object Value
        {
            get { return _value; }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
