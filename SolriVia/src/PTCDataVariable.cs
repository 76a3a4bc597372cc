using Interpreter;

namespace SolriVia
{
    public delegate void PTCDataVariableUpdateHandler(object sender, PTCData data);

    /// <summary>
    /// A screen control without a face (PTCDouble, PTCBool, PTCByte): a program reads its updates from
    /// DataUpdate and sends its value with Invoke.
    /// </summary>
    public abstract class PTCDataVariable : PTCScreenControl
    {
        public abstract event PTCDataVariableUpdateHandler DataUpdate;

        /// <summary>
        /// Sends the value through the command channel; false when nothing was sent.
        /// </summary>
        public abstract bool Invoke();
    }
}
