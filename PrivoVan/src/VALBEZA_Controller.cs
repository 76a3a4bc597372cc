/*
 * Shared enums, a message struct, callback delegates and COM interfaces for the controller layer.
 * Enum members without an explicit value count up by one from the previous member, or from 0. The
 * interfaces carry fixed GUIDs so COM clients bind to a stable identity, while types marked
 * ComVisible(false) stay out of COM.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NationalInstruments.Analysis.Dsp.Filters;

namespace PrivoVan
{
    public enum Keithley_States
    {
        idle,
        expecting_reading
    };

    public enum Keithley_Ranges
    {
        /// <summary>
        /// range10mA to range3A follow as 1 to 4 and clear is 5.
        /// </summary>
        rangeAuto = 0,
        range10mA,
        range100mA,
        range1A,
        range3A,
        clear
    }; 

    public enum ImageState
    {
        On,
        Off,
        TryOn,
        TryOff
    };

    public enum BoardTypes
    {
        I400 = 0,
        M400
    }

    public enum USBDataBits
    {
        /// <summary>
        /// Each value equals its bit count, so a member casts straight to 8 or 7.
        /// </summary>
        FT_BITS_8 = 8,
        FT_BITS_7 = 7
    };

    public enum USBStopBits
    {
        /// <summary>
        /// These are codes, not counts: STOP_BITS_1_5 is 1 and STOP_BITS_2 is 2.
        /// </summary>
        STOP_BITS_1 = 0,
        STOP_BITS_1_5 = 1,
        STOP_BITS_2 = 2
    };

    public enum USBParity
    {
        NONE = 0,
        ODD = 1,
        EVEN = 2,
        MARK = 3,
        SPACE = 4
    };
    public enum USBFlowControl
    {
        NONE = 0,
        /// <summary>
        /// Each mode is a distinct single bit, 256, 512 and 1024, and NONE is 0.
        /// </summary>
        RTS_CTS = 256,
        DTR_DSR = 512,
        XON_XOFF = 1024
    };

    public enum LoopTypes
    {
        RS232,
        USB
    };

    public enum Terminators
    {
        none,
        CR
    };

    public enum PSIMessagePriority
    {
        UTMOST,
        HIGH,
        MEDIUM,
        LOW
    };

    internal enum FT_STATUS
    {
        /// <summary>
        /// FT_OK is 0 and the rest count up by one to FT_OTHER_ERROR at 17; internal keeps the enum
        /// inside this assembly.
        /// </summary>
        FT_OK = 0,
        FT_INVALID_HANDLE,
        FT_DEVICE_NOT_FOUND,
        FT_DEVICE_NOT_OPENED,
        FT_IO_ERROR,
        FT_INSUFFICIENT_RESOURCES,
        FT_INVALID_PARAMETER,
        FT_INVALID_BAUD_RATE,
        FT_DEVICE_NOT_OPENED_FOR_ERASE,
        FT_DEVICE_NOT_OPENED_FOR_WRITE,
        FT_FAILED_TO_WRITE_DEVICE,
        FT_EEPROM_READ_FAILED,
        FT_EEPROM_WRITE_FAILED,
        FT_EEPROM_ERASE_FAILED,
        FT_EEPROM_NOT_PRESENT,
        FT_EEPROM_NOT_PROGRAMMED,
        FT_INVALID_ARGS,
        FT_OTHER_ERROR
    }
    public enum ChannelsLinked
    {
        none=0,
        onlyCommand=1,
        onlyReadback=2,
        /// <summary>
        /// both is 3, the bitwise OR of onlyCommand (1) and onlyReadback (2), so each link can be
        /// tested as its own bit.
        /// </summary>
        both=3
    }

    public struct ControllerMessage
    {
        /// <summary>
        /// A value type of five ints; assigning or passing it copies all of them.
        /// </summary>
        public int header;
        public int lengthSend;
        public int tag;
        public int command;
        public int flags;
    }

    #region delegates
    /// <summary>
    /// Callback signatures for data, activity and range updates, kept out of COM by
    /// ComVisible(false).
    /// </summary>
    [ComVisible(false)]
    public delegate void controlUpdate(DataType data);

    [ComVisible(false)]
    public delegate void Active();

    [ComVisible(false)]
    public delegate void rangeUpdate(Keithley_Ranges range);
    #endregion
    #region Ifaces
    /// <summary>
    /// InterfaceIsDual exposes the interface both through IDispatch for late-bound clients and
    /// through a vtable for early binding.
    /// </summary>
    [GuidAttribute("ea5a6b80-b078-11db-abbd-0800200c9a66"),
     InterfaceType (System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface _DataStream
    {
        int AvailableData();
        void ClearData();
        DataStreamPacket[] ReadRange(int range, int increment);

        DataStreamPacket[] TestSafeArray();
        DataStreamPacket GetFirst();
        string[] GetStrings();
    };
    /*************************************************** 
     * New .NET Interfaces *
     * ************************************************/
    [GuidAttribute("0cb41c40-ac90-11db-abbd-0800200c9a66")]
    public interface _PSISystem 
    {
        /// <summary>
        /// Hands back the container through ref and reports whether the lookup succeeded with the
        /// bool result.
        /// </summary>
        bool GetLoop(string loopName, ref PSIContainer container);

        bool LoadXMLSystem(string filepath);
        bool Start();
        bool Stop();
    }

    [GuidAttribute("91e120c0-ac90-11db-abbd-0800200c9a66")]
    public interface _PSIContainer
    {
        /// <summary>
        /// Get Loop functions return a reference to that class in the PSIContainer.  If the container isn't the
        /// correct type, it'll just return null.  Use in conjunction with PSIContainer::type()
        /// </summary>
        /// <returns></returns>
        VALBEZALoop GetLoop();
        VALBEZALoop8Bit GetLoop8Bit();
        VALBEZABoard GetBoard();
        VALBEZA_I400Board GetI400();
    }

    [GuidAttribute("daddcdc0-ad5b-11db-abbd-0800200c9a66")]
    public interface _VALBEZALoop
    {
        string Getit();

        bool GetBoard(string boardName, ref PSIContainer container);
    }

    [GuidAttribute("0bacf250-ad89-11db-abbd-0800200c9a66")]
    public interface _VALBEZABoard
    {
        bool StartBoard();
        bool StopBoard();

        /// <summary>
        /// These return short status codes, whereas StartBoard and StopBoard return bool.
        /// </summary>
        short InitiateBoard();
        short AbortBoard();
        short ResetBoard();
    };

    [GuidAttribute("ffa4da60-abf6-11db-abbd-0800200c9a66")]
    public interface _VALBEZA_I400Board
    {
        DataStream GetDataStream();
        short CalibrateI400();
        /// <summary>
        /// Readings come back through the ref parameters, and the short return carries the status.
        /// </summary>
        short GetExternalBiasI400(ref float bias);
        short GetSignalBiasI400(ref float bias);
        short GetTemperatureI400(ref float temperature);
        short GetMonitorVoltageI400(ref float voltage);
        short GetPressureI400(ref float pressure);
    };
    #endregion
}
