using System.Runtime.InteropServices;
using System.Xml;
using PrivoVan.Properties;

namespace PrivoVan
{
    /// <summary>
    /// parent class for PTCLoop8Bit
    /// </summary>
    [ComVisible(false)]
    public abstract partial class PTCLoop
    {
        #region " Corresponds to PTCLoop.M.vb "

        /// <summary>
        /// return true if this board is not a Host, false otherwise
        /// </summary>
        /// <param name="DeviceID">PTC Device ID</param>
        /// <returns></returns>
        public bool IsMyBoard(byte DeviceID)
        {
            //M32 has device ID 32 but EMDD reports 0x1C and it must match for proper loop operation.
            if (DeviceID == 0x1C)
                DeviceID = 0x20;
            // Device ID 0x1C is remapped to 0x20 before the host check, so a board reporting 0x1C
            // is judged the same way as one reporting 0x20.
            if (!IsHostDevice(DeviceID))
                return true;
            else
                return false;
        }

        /// <summary>
        /// implementation supplied by child class, i.e. PTCLoop8Bit.
        /// </summary>
        /// <returns></returns>
        public abstract byte[] GetDeviceIDs();

        /// <summary>
        /// Sends a trigger over the loop
        /// </summary>
        public abstract void TriggerMessage(PSIMessagePriority priority);

        /// <summary>
        /// Sets up echo on the loop
        /// </summary>
        /// <param name="echo"></param>
        public abstract void EchoState(bool echo, PSIMessagePriority priority);

        #endregion "Corresponds to PTCLoop.M.vb"

        #region " Corresponds to PTCLoopMessaging.vb."

        /// <summary>
        /// Runs on the monitoring thread until monitorActive goes false, alternating background IO
        /// polling with at most one queued explicit message per pass.
        /// </summary>
        protected abstract void MessagingLoop();

        /// <summary>
        /// Handles a decoded response whose message type is neither explicit board-level nor
        /// explicit board-specific.
        /// </summary>
        protected abstract void ProcessLoopMessage(PTCLoopInMessage inMessage);

        /// <summary>
        /// Reads the echo of the bytes just sent and then the reply, and returns how the exchange
        /// ended; negative values are treated by callers as a lost connection.
        /// </summary>
        protected abstract ResponseMessageError ProcessInBuffer(byte[] echo, PTCLoopInMessage response);

        #endregion " Corresponds to PTCLoopMessaging.vb."

        #region " Corresponds to PTCLoopXML.vb"

        /// <summary>
        /// Loads board config from an XML node
        /// </summary>
        /// <param name="loopNode"></param>
        public abstract void LoadXML(XmlNode loopNode);

        /// <summary>
        /// Returns the loop configuration as an XML fragment that the enclosing document is
        /// expected to wrap.
        /// </summary>
        public abstract string SaveXML();

        #endregion " Corresponds to PTCLoopXML.vb"
    }
}
