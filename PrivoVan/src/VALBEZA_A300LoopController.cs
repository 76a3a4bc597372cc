/*
 * Drives an A300 loop controller over the shared IOStream. Request methods build 9-bit
 * LOOPSTANDARD messages for address 0 and loop 0 and put them on the base class's explicit queue.
 * Replies with the GetProgramCounters code are added into running totals in ProcessLoopMessage and
 * passed to subscribers. FilterLoopControllerErrors turns each decoded reply into UI indications,
 * tracks the controller state and yields the final status. UploadCode hands a hex-text image to a
 * background thread that locks out normal traffic and writes DownloadStart, 120 DownloadData
 * blocks and DownloadStop straight to the stream, waiting for each reply before going on.
 */
using NationalInstruments.Analysis.Math;
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO.Ports;
using System.Runtime.InteropServices;

#region Class VALBEZA_A300LoopController
namespace PrivoVan
{
    public class VALBEZA_A300LoopController : VALBEZALoopController
    {
        #region Delegates
        [ComVisible(false)]
        public delegate void GetProgramCountersDelegate(VALBEZABoard.ErrorCodes error, ProgramCountersData data);
        /// <summary>
        /// Raised from ProcessLoopMessage with the accumulated counters, not with the values of the
        /// last reply alone.
        /// </summary>
        public event GetProgramCountersDelegate GetProgramCountersIn;

        public enum StandardWaveformTypes
        {
            Square = 0,
            Triangle,
            Sine,
        }

        [ComVisible(false)]
        public delegate void GetLoopErrorDelegate(VALBEZABoard.ErrorCodes error, LoopErrorData data);
        public event GetLoopErrorDelegate GetLoopErrorIn;
        #endregion

        #region Properties
        public const byte MaxWaveforms = 5;

        private VALBEZABoard.PSIDeviceTypes type;
        private byte[] programBytes;
        /// <summary>
        /// Starts as ErrorState and changes only when a reply passed to FilterLoopControllerErrors
        /// reports a different state byte.
        /// </summary>
        private A300States _LoopState = A300States.ErrorState;
        /// <summary>
        /// Running totals since the last ResetProgramErrors; each accepted GetProgramCounters reply
        /// adds to them.
        /// </summary>
        private ProgramCountersData _programCounters = default(ProgramCountersData);
        private LoopErrorData _loopErrorData = default(LoopErrorData);

        public VALBEZABoard.PSIDeviceTypes Type { get { return type; } }
        public A300States State { get { return _LoopState; } }
        #endregion

        #region Structures
        /// <summary>
        /// GetUpdateBytes sends programNumber as the first byte followed by program; ULCode also
        /// reuses the program array directly as the 260-byte DownloadData payload.
        /// </summary>
        public struct UpdateInfo
        {
            public byte programNumber;
            public byte[] program;
        };

        /// <summary>
        /// Each value is cast to byte as the command field of outgoing messages and compared with
        /// the Command of incoming ones, so every code must stay within 0 to 255.
        /// </summary>
        public enum StandardMessageCodes : int
        {
            CreateDevice = 224,
            Boot = 225,
            DownloadStart = 226,
            DownloadData = 227,
            DownloadStop = 228,
            SetPoll = 229,
            GetOutput = 230,
            GetStatus = 231,
            GetLoopBreaks = 232,
            GetProgramCounters = 233,
            GetLoopError = 234,
        };

        /// <summary>
        /// Compared as a byte with the LoopState reported in each reply; a value outside this list
        /// is cast into the enum without any check.
        /// </summary>
        public enum A300States : int
        {
            ResetState = 0,
            BootState = 1,
            IdleState = 2,
            RunState = 3,
            ErrorState = 4,
            FatalState = 5
        };

        public struct LoopErrorData
        {
            public byte errorType;
            public byte loop;
            public byte loopConsecutiveFast;
            public byte lastCommand;
            public byte status;
            public byte count;
            public byte[] data;
        };

        /// <summary>
        /// Field order matches the reply payload read in ProcessLoopMessage: three 4-byte Ethernet
        /// counters, ten per-loop poll counts, ten per-loop poll errors, then optionally ten
        /// last-error bytes.
        /// </summary>
        public struct ProgramCountersData
        {
            public UInt32 ethernetMessages;
            public UInt32 ethernetSyncErrors;
            public UInt32 ethernetTagErrors;
            public UInt32[] loopPollMessages;
            public UInt32[] loopPollErrors;
            public byte[] lastError;
        };
        #endregion

        #region Constructors
        public VALBEZA_A300LoopController(IOStream Comms)
            : base()
        {
            // The counter arrays are allocated before anything else, so ProcessLoopMessage always
            // finds its ten-element arrays in place.
            ResetProgramErrors();
            type = VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A300;
            if (Comms != null)
                this.Comms = Comms;
            else
                throw new Exception("IOStream object is null");

            // The UI is built last and holds this controller; ULCode and
            // FilterLoopControllerErrors cast it back to the A300 and loop UI types.
            UI = new VALBEZA_A300LoopControllerUI(this);

        }
        public VALBEZA_A300LoopController(IOStream Comms, VALBEZABoard.PSIDeviceTypes type)
            : base()
        {
            ResetProgramErrors();
            if (Comms != null)
                this.Comms = Comms;
            else
                throw new Exception("IOStream object is null");
            UI = new VALBEZA_A300LoopControllerUI(this);
        }
        #endregion

        #region Message Functions
        /// <summary>
        /// ExplicitMessageEnqueue only queues the request with two zero data bytes; background
        /// marks it so that FilterLoopControllerErrors shows no exception dialog if its reply
        /// reports an error.
        /// </summary>
        public void GetOutput(bool background, PSIMessagePriority priority)
        {
            VALBEZALoopOutMessage9Bit message;

            const byte address = 0;
            StandardMessageCodes command = StandardMessageCodes.GetOutput;
            byte[] data = { 0, 0 };

            message = new VALBEZALoopOutMessage9Bit(
                           address,
                           priority,
                           VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                           (byte)command, data,
                           StandardMessageCodes.GetOutput.ToString());
            message.LoopNumber = 0;
            message.BackgroundMessage = background;
            ExplicitMessageEnqueue(message);
        }

        /// <summary>
        /// Same request layout as GetOutput but with the GetProgramCounters code; a reply carrying
        /// that code is parsed in ProcessLoopMessage and raises GetProgramCountersIn.
        /// </summary>
        public void GetProgramCounters(bool background, PSIMessagePriority priority)
        {
            VALBEZALoopOutMessage9Bit message;

            const byte address = 0;
            StandardMessageCodes command = StandardMessageCodes.GetProgramCounters;
            byte[] data = { 0, 0 };

            message = new VALBEZALoopOutMessage9Bit(
                           address,
                           priority,
                           VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                           (byte)command, data,
                           StandardMessageCodes.GetOutput.ToString());
            message.LoopNumber = 0;
            message.BackgroundMessage = background;
            ExplicitMessageEnqueue(message);
        }

        public void GetLoopError(bool background, PSIMessagePriority priority)
        {
            VALBEZALoopOutMessage9Bit message;
            const byte address = 0;
            StandardMessageCodes command = StandardMessageCodes.GetLoopError;
            byte[] data = { 0, 0 };

            message = new VALBEZALoopOutMessage9Bit(
                           address,
                           priority,
                           VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                           (byte)command, data,
                           StandardMessageCodes.GetOutput.ToString());
            message.LoopNumber = 0;
            message.BackgroundMessage = background;
            ExplicitMessageEnqueue(message);
        }

        /// <summary>
        /// Creates new ten-element arrays and zeroes the Ethernet totals, so later replies
        /// accumulate from zero; arrays handed earlier to GetProgramCountersIn handlers are no
        /// longer updated.
        /// </summary>
        public void ResetProgramErrors()
        {
            _programCounters.loopPollMessages = new UInt32[10];
            _programCounters.loopPollErrors = new UInt32[10];
            _programCounters.lastError = new byte[10];
            _programCounters.ethernetMessages = 0;
            _programCounters.ethernetSyncErrors = 0;
            _programCounters.ethernetTagErrors = 0;
            for (int count = 0; count < 10; count++)
            {
                _programCounters.loopPollMessages[count] = 0;
                _programCounters.loopPollErrors[count] = 0;
                _programCounters.lastError[count] = 0;
            }
        }
        #endregion

        /// <summary>
        /// The base class processes the message first; only GetProgramCounters replies are handled
        /// further, and only when a handler is attached, the error code is 0 and there are at least
        /// 92 (0x5C) data bytes.
        /// </summary>
        protected override void ProcessLoopMessage(VALBEZALoopInMessage message)
        {
            base.ProcessLoopMessage(message);

            switch ((StandardMessageCodes)message.Command)
            {
                case StandardMessageCodes.GetProgramCounters:
                    {
                        //Program Counters
                        if (GetProgramCountersIn != null)
                        {
                            ProgramCountersData returnData = new ProgramCountersData();
                            if (message.ErrorCode == 0 && message.Data.Length >= 0x5C) 
                            {
                                int index = 0;
                                if (message.Data.Length >= 0x5C)
                                {
                                    // Each 4-byte value is read with BitConverter and added to the
                                    // running total, so repeated polls sum up; 92 bytes = 3
                                    // Ethernet counters × 4 + 10 poll counts × 4 + 10 poll errors
                                    // × 4.
                                    _programCounters.ethernetMessages += BitConverter.ToUInt32(message.Data, index);
                                    index += 4;
                                    _programCounters.ethernetSyncErrors += BitConverter.ToUInt32(message.Data, index);
                                    index += 4;
                                    _programCounters.ethernetTagErrors += BitConverter.ToUInt32(message.Data, index);
                                    index += 4;
                                    for (int count = 0; count < 10; count++)
                                    {
                                        _programCounters.loopPollMessages[count] += BitConverter.ToUInt32(message.Data, index);
                                        index += 4;
                                    }
                                    for (int count = 0; count < 10; count++)
                                    {
                                        _programCounters.loopPollErrors[count] += BitConverter.ToUInt32(message.Data, index);
                                        index += 4;
                                    }
                                }
                                // A reply of exactly 102 bytes carries one more byte per loop; a
                                // zero byte leaves that loop's earlier lastError in place, so each
                                // entry keeps the latest non-zero value.
                                if (message.Data.Length == (0x5C + 10))
                                {
                                    for (int count = 0; count < 10; count++)
                                    {
                                        byte to = message.Data[index++];
                                        if (to > 0)
                                            _programCounters.lastError[count] = to;
                                    }
                                }
                                // The struct is copied into the handler, but its arrays are the
                                // controller's own, so later replies change what a handler still
                                // holds.
                                GetProgramCountersIn((VALBEZABoard.ErrorCodes)message.ErrorCode, _programCounters);
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The one-byte payload is the application number passed in; the message goes onto the
        /// explicit queue like the status requests.
        /// </summary>
        public void BootApplication(byte number, bool background, PSIMessagePriority priority)
        {
            VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit(
                0,
                priority,
                VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                (byte)StandardMessageCodes.Boot,
                new byte[1] { number },
                StandardMessageCodes.Boot.ToString());
            message.LoopNumber = 0;
            message.BackgroundMessage = background;
            ExplicitMessageEnqueue(message);
        }

        /// <summary>
        /// Returns programNumber followed by a copy of the program bytes; an empty program gives a
        /// one-byte array, which is the DownloadStart payload.
        /// </summary>
        private byte[] GetUpdateBytes(UpdateInfo update)
        {
            byte[] bytesToSend = new byte[1 + update.program.Length];

            bytesToSend[0] = update.programNumber;

            Array.Copy(update.program, 0,
                                bytesToSend, 1,
                                update.program.Length);
            return bytesToSend;
        }

        #region Code Upload
        /// <summary>
        /// Returns at once; the upload runs on a new thread that reads programBytes throughout and
        /// reports progress and errors only through the UI in diagnostic mode.
        /// </summary>
        public void UploadCode(byte[] codeBytes)
        {
            programBytes = codeBytes;
            System.Threading.Thread ulThread = new System.Threading.Thread(ULCode);
            ulThread.Start();
        }

        private void ULCode()
        {
            if (VALBEZABoard.DiagnosticMode)
            {
                ((VALBEZA_A300LoopControllerUI)UI).SetFileUploadMessage("Getting Ready...");
                ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(true);
            }

            // LockedOut stays set for the whole upload, and every return below clears it together
            // with the explicit queue. The wait of twice Timeout_ms and the buffer clear drop
            // input received earlier, so the next read belongs to the DownloadStart reply.
            LockedOut = true;
            System.Threading.Thread.Sleep(Timeout_ms * 2);
            Comms.ClearInBuffer();

            UpdateInfo updateInfo;
            updateInfo.programNumber = 0;
            updateInfo.program = new byte[0];
            
            VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit(
                 0,
                 PSIMessagePriority.HIGH,
                 VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                 (byte)StandardMessageCodes.DownloadStart,
                 GetUpdateBytes(updateInfo),
                 StandardMessageCodes.DownloadStart.ToString());
            message.LoopNumber = 0;
            // Upload messages bypass the queue and are written straight to the stream; the reply
            // is read once after a fixed 500 ms wait.
            Comms.Write(message.GetByteArray());

            System.Threading.Thread.Sleep((int)500);
            byte[] serialMessage = Comms.Read();

            VALBEZALoopInMessage9Bit inMessage = new VALBEZALoopInMessage9Bit();
            inMessage.OutMessage = message;
            VALBEZALoop.ResponseMessageError filterError;
            // No reply at all shows a timeout dialog in diagnostic mode; a reply that decodes with
            // any other status than NO_ERROR, or reports an error, ends the upload without one.
            if (serialMessage != null)
            {
                filterError = inMessage.DecodeMessage(serialMessage);
                FilterLoopControllerErrors(filterError, inMessage);
            }
            else
            {
                ExplicitMessageQueueClear();
                LockedOut = false;
                if (VALBEZABoard.DiagnosticMode)
                {
                    ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
                    ((VALBEZA_A300LoopControllerUI)UI).ErrorDialog("Timeout Error on DownloadStart");
                }
                return;
            }

            if (filterError != VALBEZALoop.ResponseMessageError.NO_ERROR || inMessage.Error)
            {
                ExplicitMessageQueueClear();
                LockedOut = false;
                if(VALBEZABoard.DiagnosticMode)
                ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
                return;
            }
            if (VALBEZABoard.DiagnosticMode)
                ((VALBEZA_A300LoopControllerUI)UI).SetFileUploadMessage("Sending Data...");

            byte[] program = new byte[programBytes.Length];
            // Each DownloadData payload is 260 bytes: a 4-byte block address, low byte first,
            // followed by 256 data bytes.
            UInt32 length = 260;
            updateInfo.programNumber = 0;
            updateInfo.program = new byte[length];
            bool dataValid = true;
            // 1 marks the first block, which starts with 32 bytes of 0xFF and so takes only seven
            // data lines: 4 + 32 + 7 × 32 = 260. Later blocks take eight lines: 4 + 8 × 32 = 260.
            int dataValidLine = 1;

            // The first call skips the file's first line and returns where the second begins; from
            // then on updateIndex is the start of the next line to read, or -1.
            int updateIndex = GetNextDataLine(programBytes, 0);

            UInt32 crcCalc = 0;
            // The address steps by 256 up to 0x7800 (30720), giving 120 blocks; it is advanced
            // before the data is filled, so inside the loop it already names the following block.
            for(UInt32 address = 0; address < 0x00007800; )
            {
                int index = 0;
                updateInfo.program[index++] = (byte)((address >> 0) & 0x000000FF);
                updateInfo.program[index++] = (byte)((address >> 8) & 0x000000FF);
                updateInfo.program[index++] = (byte)((address >> 16) & 0x000000FF);
                updateInfo.program[index++] = (byte)((address >> 24) & 0x000000FF);
                address += 256;

                // A missing line (-1) stops reading at once; a line with fewer than 32 data bytes
                // stops it from the next block on. After that, blocks hold only their address and
                // padding.
                if(dataValid)
                {
                    if (dataValidLine == 1)
                    {
                        for (int z = 0; z < 32; z++)
                            updateInfo.program[index++] = 0xFF;
                    }
                    for (int dataIndex = dataValidLine; dataIndex < 8; dataIndex++)
                    {
                        int nextUpdateIndex = updateIndex;
                        updateIndex = GetNextDataLine(programBytes, updateIndex);
                        if (updateIndex < 0)
                        {
                            dataValid = false;
                            break;
                        }
                        // The offset 12 and the 14 subtracted here skip the fixed characters
                        // before and after the data field of each hex line, two text characters
                        // per data byte. A line of 78 characters before its line ending gives
                        // (78 - 14) / 2 = 32 bytes.
                        int t = 12 + nextUpdateIndex;
                        int lineEnd = nextUpdateIndex;
                        // lineEnd stops at the first CR or LF, so the length below counts only the
                        // line's own text.
                        while (lineEnd < updateIndex && programBytes[lineEnd] != '\n' && programBytes[lineEnd] != '\r')
                            lineEnd++;
                        int len = (lineEnd - nextUpdateIndex - 14) / 2;
                        for (int count = 0; count < len; count++,t+=2)
                        {
                            updateInfo.program[index++] = DataToHex16(
                                programBytes[t],
                                programBytes[t + 1]);
                        }
                        if (len < 32)
                            dataValid = false;
                    }
                    dataValidLine = 0;
                }
                // Unfilled bytes become 0xFF, except in the last block, where address already
                // equals 0x7800 and the padding is zero.
                while ((index < length))
                {
                    updateInfo.program[index++] = (byte)(address == 0x00007800 ? 0 : 255);
                }
                // Every 4-byte word after the address, low byte first, is added to one sum that
                // runs across all blocks.
                for (int crcInd = 4; crcInd < length; crcInd += 4)
                {
                    crcCalc += (UInt32)(updateInfo.program[crcInd] + (updateInfo.program[crcInd + 1] * 256) + (updateInfo.program[crcInd + 2] * 65536) + (updateInfo.program[crcInd + 3] * 16777216));
                }
                // In the last block, bytes 4 to 7 are overwritten with 0x12345678 minus the sum so
                // far; if those bytes were zero when summed, all summed words plus this value come
                // to 0x12345678 modulo 2^32.
                if (address == 0x00007800)
                {
                    UInt32 nCrc = (0x12345678 - crcCalc);
                    index = 4;
                    updateInfo.program[index++] = (byte)((nCrc >> 0) & 0x000000FF);
                    updateInfo.program[index++] = (byte)((nCrc >> 8) & 0x000000FF);
                    updateInfo.program[index++] = (byte)((nCrc >> 16) & 0x000000FF);
                    updateInfo.program[index++] = (byte)((nCrc >> 24) & 0x000000FF);
                }

                // The payload is the 260-byte block itself, without the program-number byte that
                // GetUpdateBytes would put in front.
                message = new VALBEZALoopOutMessage9Bit(
                    0,
                    PSIMessagePriority.HIGH,
                    VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                    (byte)StandardMessageCodes.DownloadData,
                    updateInfo.program,
                    StandardMessageCodes.DownloadData.ToString());
                message.LoopNumber = 0;
                inMessage.OutMessage = message;
                byte[] testUp = GetUpdateBytes(updateInfo);
                Comms.Write(message.GetByteArray());
                
                // Polls for the reply up to about 1000 times with 1 ms sleeps; giving up shows a
                // timeout dialog in diagnostic mode.
                int waitCount = 0;
                while (((serialMessage = Comms.Read()) == null))
                {
                    if (waitCount++ > 1000)
                    {
                        ExplicitMessageQueueClear();
                        LockedOut = false;
                        if (VALBEZABoard.DiagnosticMode)
                        {
                            ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
                            ((VALBEZA_A300LoopControllerUI)UI).ErrorDialog("Timeout Error on DownloadData");
                        }
                        return;
                    }
                    System.Threading.Thread.Sleep(1);
                }
                if (serialMessage != null)
                {
                    filterError = inMessage.DecodeMessage(serialMessage);
                    FilterLoopControllerErrors(filterError, inMessage);
                }
                else
                {
                    ExplicitMessageQueueClear();
                    LockedOut = false;
                    if (VALBEZABoard.DiagnosticMode)
                    {
                        ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
                    }
                    return;
                }
                if (filterError != VALBEZALoop.ResponseMessageError.NO_ERROR || inMessage.Error)
                {
                    ExplicitMessageQueueClear();
                    LockedOut = false;
                    if (VALBEZABoard.DiagnosticMode)
                    {
                        ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
                    }
                    return;
                }
                if (VALBEZABoard.DiagnosticMode)
                {
                    // Progress is the next block's address over 0x7800: after the first block 256
                    // / 30720 gives under 1 %, after 60 blocks 15360 / 30720 gives 50 %.
                    double progress = ((double)address / 30720.0) * 100.0;
                    ((VALBEZA_A300LoopControllerUI)UI).SetFileUploadProgress((int)progress);
                }
            }

            updateInfo.programNumber = 0;
            updateInfo.program = new byte[0];
            // DownloadStop carries no data; its reply is read once after a 1000 ms wait.
            message = new VALBEZALoopOutMessage9Bit(
                0,
                PSIMessagePriority.HIGH,
                VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                (byte)StandardMessageCodes.DownloadStop,
                new byte[0],
                StandardMessageCodes.DownloadStop.ToString());
            message.LoopNumber = 0;
            Comms.Write(message.GetByteArray());

            System.Threading.Thread.Sleep((int)1000);
            serialMessage = Comms.Read();

            // A fresh in-message is tied to the DownloadStop message before its reply is decoded.
            inMessage = new VALBEZALoopInMessage9Bit();
            inMessage.OutMessage = message;
            if (serialMessage != null)
            {
                filterError = inMessage.DecodeMessage(serialMessage);
                FilterLoopControllerErrors(filterError, inMessage);
            }
            else
            {
                ExplicitMessageQueueClear();
                LockedOut = false;
                if (VALBEZABoard.DiagnosticMode)
                {
                    ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
                    ((VALBEZA_A300LoopControllerUI)UI).ErrorDialog("Timeout Error on DownloadStop");
                }
                return;
            }
            if (filterError != VALBEZALoop.ResponseMessageError.NO_ERROR || inMessage.Error)
            {
                ExplicitMessageQueueClear();
                LockedOut = false;
                if (VALBEZABoard.DiagnosticMode)
                {
                    ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
                }
            }
            else
            {
                // On success the input buffer is cleared and normal traffic resumes before the
                // flash wait; the progress bar then counts 0 to 99 over about 20 seconds (100 ×
                // 200 ms).
                Comms.ClearInBuffer();
                ExplicitMessageQueueClear();
                LockedOut = false;

                if (VALBEZABoard.DiagnosticMode)
                    ((VALBEZA_A300LoopControllerUI)UI).SetFileUploadMessage("Writing to Flash...");

                for (int pr = 0; pr < 100; pr++)
                {
                    ((VALBEZA_A300LoopControllerUI)UI).SetFileUploadProgress(pr);
                    System.Threading.Thread.Sleep(200);
                }
                if (VALBEZABoard.DiagnosticMode)
                    ((VALBEZA_A300LoopControllerUI)UI).FileUploadActive(false);
            }
        }

        /// <summary>
        /// Turns two ASCII hex characters into one byte, high character first: '0'–'9' map to 0–9
        /// and any other character is counted from 'A' as 10. For example '3' and 'F' give 3 × 16 +
        /// 15 = 63 (0x3F).
        /// </summary>
        byte DataToHex16(byte h1, byte h0)
        {
            byte b1 = (byte)((h1 >= 48 && h1 <= 57) ? h1 - 48 : 10 + h1 - 65);
            byte b0 = (byte)((h0 >= 48 && h0 <= 57) ? h0 - 48 : 10 + h0 - 65);
            return (byte)(b0 + (b1 * 16));
        }

        /// <summary>
        /// Skips the line starting at index and the CR/LF run after it, returning the start of the
        /// next line, or -1 when the skipped line has fewer than 12 characters, which includes
        /// index already being at the end of programBytes.
        /// </summary>
        int GetNextDataLine(byte[] inputData, int index)
        {
            int length = 0;
            int start = index;
            for (; index < programBytes.Length && (programBytes[index] != '\n' && programBytes[index] != '\r') ; index++)
            {
                length++;
            }
            for (; index < programBytes.Length && (programBytes[index] == '\n' || programBytes[index] == '\r'); index++)
            { }
            if (length < 12)
                return -1;
            else
                return index;
        }
        #endregion

        public override VALBEZALoop.ResponseMessageError FilterLoopControllerErrors(VALBEZALoop.ResponseMessageError status, VALBEZALoopInMessage message)
        {
            /* Filter to be executed as soon as a message is decoded: a decoding error is passed into
             * filterError.  Also, any errors that lead from the loop controller itself are returned as
             * LOOP_CONTROLLER_ERRORs.
             * 
             * The return of this function is the final result for any errors discoved in processing.
             */
            if (status == VALBEZALoop.ResponseMessageError.TIMEOUT_ERROR || status == VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR)
            {
                // Timeouts and format errors show the controller as disconnected; checksum and tag
                // errors each set their own indicator, and the status is returned unchanged in
                // these cases.
                if (VALBEZABoard.DiagnosticMode)
                {
                    ((VALBEZALoopUI)UI).Connected(false);
                    ((VALBEZALoopUI)UI).TimeoutError(true);
                }
            }
            else if (status == VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR)
            {
                if (VALBEZABoard.DiagnosticMode)
                    ((VALBEZALoopUI)UI).ChecksumError(true);
            }
			else if (status == VALBEZALoop.ResponseMessageError.TAG_ERROR)
            {
                if (VALBEZABoard.DiagnosticMode)
                    ((VALBEZALoopUI)UI).TagError(true);
            }
            else if (status == VALBEZALoop.ResponseMessageError.NO_ERROR && message.Error && message.ErrorCode == -902)  //This is an error, but do not indicate it!
            {
                // Error code -902 with a clean decode is shown as a successful exchange but
                // returned as TIMEOUT_ERROR, so callers that act on the returned status treat it
                // as a timeout.
                if (VALBEZABoard.DiagnosticMode)
                {
                    ((VALBEZALoopUI)UI).Connected(true);
                    ((VALBEZALoopUI)UI).MessageSuccess();
                    ((VALBEZALoopUI)UI).TimeoutError(false);
                }
                status = VALBEZALoop.ResponseMessageError.TIMEOUT_ERROR;  //Simulate a timeout to avoid further action
            }
            else
            {
                // All remaining statuses reach here, and the casts need a
                // VALBEZALoopInMessage9Bit. The state is copied from the reply only when its byte
                // differs, so the UI hears only of changes.
                if ((byte)(((VALBEZALoopInMessage9Bit)message).LoopState) != (byte)_LoopState)
                {
                    _LoopState = (A300States)((VALBEZALoopInMessage9Bit)message).LoopState;
                    if (VALBEZABoard.DiagnosticMode)
                        ((VALBEZALoopUI)UI).UpdateState((byte)_LoopState);
                }

                if (VALBEZABoard.DiagnosticMode)
                {
                    ((VALBEZALoopUI)UI).Connected(message.Connected);
                    ((VALBEZALoopUI)UI).MessageSuccess();
                    ((VALBEZALoopUI)UI).TimeoutError(false);
                }
                // Only errors reported for loop 0 become LOOP_CONTROLLER_ERROR; an error for any
                // other loop returns the incoming status.
                if (message.Error && ((VALBEZALoopInMessage9Bit)message).LoopNumber == 0)
                {
                    if (VALBEZABoard.DiagnosticMode)
                    {
                        String timeString = DateTime.Now.ToLongTimeString();
                        ((VALBEZALoopUI)UI).SetErrorLabel("Last Error (" + timeString + ") :  " + message.CommandString + " " + message.ErrorCode + " " + message.ErrorMessage);
                        // Foreground messages also raise an exception dialog; background ones only
                        // update the error label.
                        if (message.BackgroundMessage == false)
                            valbezaForm.processException(UI, new BririMexException("Error:  " + message.CommandString + " " + message.ErrorCode + " " + message.ErrorMessage), false);
                    }
                    return VALBEZALoop.ResponseMessageError.LOOP_CONTROLLER_ERROR;
                }
            }
            return status;
        }

        #region Virtual Functions
        public override void startAcquisition()
        {
            base.startAcquisition();
        }

        /// <summary>
        /// This controller saves and loads no settings: SaveXML returns null and LoadXML ignores
        /// the node.
        /// </summary>
        public override string SaveXML()
        {
            String returnString = null;
            return returnString;
        }

        public override void LoadXML(XmlNode loopNode)
        {
        }

        #endregion
    }
#endregion


}
