/*
 * Finds loop controllers on a UDP network, builds the matching controller object for each reply,
 * and then drives all traffic to its sub loops from one background thread. DiscoverLoopController
 * is called first and fills in the properties. DiscoverSubLoops then uses the loop count from
 * those properties to build the loops array, which startAcquisition, stopAcquisition,
 * InitializeHardware, shutdownHardware and MessagingLoop all walk. MessagingLoop polls each
 * board's IO between calls to ProcessExplicitMessages, which sends one queued explicit message at
 * a time. Both paths read replies through ProcessInBuffer and FilterLoopControllerErrors, and
 * LockedOut pauses both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using PrivoVan;

namespace PrivoVan
{
    public abstract class VALBEZALoopController : VALBEZALoop
    {
        /// <summary>
        /// Filled once from the 8 data bytes of a discovery reply; loops sets the size of the
        /// sub-loop array built by DiscoverSubLoops.
        /// </summary>
        public struct LoopControllerProperties
        {
            public byte boardType;
            public String versionPSI;
            public String versionFPGA;
            public String versionHardware;
            public String versionComm;
            public byte loops;
        }

        /// <summary>
        /// Command codes sent with MessageType.LOOPSTANDARD; ProcessLoopMessage matches replies
        /// against the same values to raise the controller events.
        /// </summary>
        public enum StandardMessageCodes : int
        {
            HeartBeat = 0xF0,
            Connect = 0xF1,
            Reset = 0xF2,
            POST = 0xF3,
            GetConfiguration = 0xF4,
            SetIpAddress = 0xF5,
            SetSerialNumber = 0xF6
        }

        [ComVisible(false)]
        public delegate void ConfigurationInDelegate(VALBEZABoard.ErrorCodes error, DeviceConfiguration configuration);
        /// <summary>
        /// Filled from a GetConfiguration reply: ip holds 4 bytes and serialNumber holds 10, taken
        /// in that order from a 14-byte payload.
        /// </summary>
        public struct DeviceConfiguration
        {
            public byte[] ip;
            public byte[] serialNumber;
        }
        public event ConfigurationInDelegate ConfigurationIn;
        public event PSIElement.CommandReceived SetIpAddressIn;
        public event PSIElement.CommandReceived SetSerialNumberIn;
        
        /// <summary>
        /// While true, MessagingLoop skips board IO and ProcessExplicitMessages leaves the queue
        /// untouched, so queued explicit messages wait rather than being dropped.
        /// </summary>
        protected bool LockedOut = false;

        public LoopControllerProperties properties
        {
            get { return _properties; }
            // In DiagnosticMode every assignment, including the self-assignment in
            // DiscoverSubLoops, also pushes the new values to the UI.
            set
            {
                _properties = value;
                if (VALBEZABoard.DiagnosticMode)
                {
                    ((VALBEZALoopUI)UI).UpdateProperties(value);
                }
            }
        }

        public VALBEZALoop9Bit[] loops { get { return _loops; } }

        protected LoopControllerProperties _properties;
        protected VALBEZALoop9Bit[] _loops = null;
        /// <summary>
        /// Overwritten by each valid configuration reply, with fresh arrays each time, and then
        /// handed to ConfigurationIn handlers.
        /// </summary>
        protected DeviceConfiguration configuration;

        /// <summary>
        /// Returns one controller per recognised discovery reply, an empty array when nothing
        /// recognisable answers, or null as soon as a 22-byte reply decodes without exactly 8 data
        /// bytes.
        /// </summary>
        public static VALBEZALoopController[] DiscoverLoopController(String ip, int port)
        {
            List<VALBEZALoopController> boards = new List<VALBEZALoopController>();

            UDPSocket comm = new UDPSocket();
            comm.IP = ip;
            comm.Port = port;
            comm.InitializeHardware();
            comm.assignChannels();
            comm.startAcquisition();

            byte[] readBuffer = new Byte[1000];

            // The Connect request goes out once to the given ip and port with a two-byte zero
            // payload, and every controller that answers is collected from the buffered replies.
            VALBEZALoopOutMessage discovery = new VALBEZALoopOutMessage9Bit((byte)0x1F, PSIMessagePriority.MEDIUM, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte)VALBEZALoopController.StandardMessageCodes.Connect, new byte[2], ((VALBEZALoopController.StandardMessageCodes)VALBEZALoopController.StandardMessageCodes.Connect).ToString());
            discovery.LoopNumber = 0;

            UInt32 tag = 0;
            int inBytes = 0;
            comm.WriteTo(discovery.GetByteArray());
            // Replies are only collected after this fixed 500 ms wait, so a device answering later
            // than that is missed.
            Thread.Sleep(500);
            // The buffer is drained until a read returns 0 bytes, and replies of any length other
            // than 22 bytes are skipped.
            while ((inBytes = comm.ReadInBuffer(ref readBuffer, ref tag)) != 0)
            {
                if (inBytes == 22)
                {
                    // The decoder gets an array trimmed to the bytes actually received rather than
                    // the 1000-byte read buffer.
                    byte[] readBufferCopy = new Byte[inBytes];
                    Array.Copy(readBuffer, 0, readBufferCopy, 0, inBytes);

                    VALBEZALoopInMessage9Bit discoveryResponse = new VALBEZALoopInMessage9Bit();
                    discoveryResponse.OutMessage = discovery;
                    discoveryResponse.DecodeMessage(readBufferCopy);

                    if (discoveryResponse.Data == null || discoveryResponse.Data.Length != 8)
                    {
                        return null;
                    }

                    byte boardType = discoveryResponse.Data[0];
                    VALBEZALoopController newBoard = null;
                    UDPSocket newConnection = new UDPSocket();
                    // Each controller gets its own connected socket to the address and port the
                    // reply came from, so later traffic bypasses the discovery socket.
                    newConnection.IP = comm.SenderIP.Address.ToString();
                    newConnection.Port = comm.SenderIP.Port;
                    newConnection.Connect();

                    // Board types not listed here leave newBoard null, and that reply adds nothing
                    // to the result.
                    switch ((VALBEZABoard.PSIDeviceTypes)boardType)
                    {
                        case VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A300:
                            newBoard = new VALBEZA_A300LoopController(newConnection, VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A300);
                            newBoard.Name = "A300 " + newConnection.IP + ":" + newConnection.Port;
                            break;
                        case VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500:
                            newBoard = new VALBEZA_A500LoopController(newConnection, VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500);
                            newBoard.Name = "A500 " + newConnection.IP + ":" + newConnection.Port;
                            break;
                        case VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_R5T5:
                            newBoard = new VALBEZA_A500LoopController(newConnection, VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_R5T5);
                            newBoard.Name = "A500R5T5 " + newConnection.IP + ":" + newConnection.Port;
                            break;
                        case VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_T10:
                            newBoard = new VALBEZA_A500LoopController(newConnection, VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_T10);
                            newBoard.Name = "A500 " + newConnection.IP + ":" + newConnection.Port;
                            break;
                        case VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_GC:
                            newBoard = new VALBEZA_A500LoopController(newConnection, VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_GC);
                            newBoard.Name = "A500 " + newConnection.IP + ":" + newConnection.Port;
                            break;
                        default:
                            break;
                    }

                    if (newBoard != null)
                    {
                        LoopControllerProperties properties = new LoopControllerProperties();

                        properties.boardType = discoveryResponse.Data[0];
                        // Data[2] is the major part and Data[1] the two-digit minor part, so bytes
                        // 1 and 5 give "1.05".
                        properties.versionPSI = String.Format("{0:d}.{1:d2}", discoveryResponse.Data[2], discoveryResponse.Data[1]);
                        // Data[4], Data[3] and Data[6] are joined in that order, so bytes 2, 3 and
                        // 7 give "2.3.7".
                        properties.versionFPGA = discoveryResponse.Data[4].ToString() + "." + discoveryResponse.Data[3].ToString() + "." + discoveryResponse.Data[6].ToString();
                        properties.versionHardware = discoveryResponse.Data[5].ToString();
                        // The high nibble of Data[7] is the major part and the low nibble the
                        // minor part, so 0x21 gives "2.1".
                        properties.versionComm = ((discoveryResponse.Data[7] & 0xF0) >> 4).ToString() + "." + (discoveryResponse.Data[7] & 0x0F).ToString();
                        // Board type byte 0xF2 gets 10 sub loops and every other type gets 5;
                        // DiscoverSubLoops sizes its array from this count.
                        properties.loops = ((byte)((properties.boardType == 0xF2) ? 10 : 5));
                        // Assigning through the property, not the field, lets the diagnostic UI
                        // receive the values.
                        newBoard.properties = properties;
                        boards.Add(newBoard);
                    }
                }
            }
            comm.stopAcquisition();
            comm.shutdownHardware();

            return boards.ToArray();
        }

        /// <summary>
        /// Must run after properties are set and before startAcquisition, since every later method
        /// walks the loops array this builds.
        /// </summary>
        public void DiscoverSubLoops()
        {
            properties = properties;
            // Slots stay null for loop numbers that report no devices, and every loop over _loops
            // skips null entries.
            _loops = new VALBEZALoop9Bit[properties.loops];

            for (int i = 0; i < _loops.Length; i++)
            {
                // Each loop number is tried at most twice; a nonzero device block ends the retries
                // early.
                for (int j = 0; j < 2; j++)
                {
                    // Sub loops are numbered from 1, so loop number 0 stays free for messages
                    // addressed to the controller itself.
                    byte n = (byte)(i + 1);
                    _loops[i] = new VALBEZALoop9Bit();
                    _loops[i].LoopController = this;
                    _loops[i].Name = "[Loop " + n + "]";
                    _loops[i].LoopNumber = n;
                    _loops[i].Comms = this.Comms;
                    if (_loops[i].GetDeviceIDsBlock() == 0)
                    {
                        // A zero result discards the loop; if the second try also returns 0, the
                        // slot stays null.
                        _loops[i] = null;
                    }
                    else
                    {
                        // The boards found on the loop are also added to the controller's own
                        // collection, so the controller can reach them directly.
                        this.VALBEZABoardCollection.AddRange(_loops[i].VALBEZABoardCollection.GetValues());
                        break;
                    }
                }
                System.Threading.Thread.Sleep(1);
            }
        }

        /// /// LOOP MANAGEMENT METHODS /// // 

        public void GetConfiguration(bool background, PSIMessagePriority priority)
        {
            // Goes onto the explicit queue; the reply is routed through ProcessLoopMessage and
            // raises ConfigurationIn only when it carries exactly 14 error-free data bytes.
            VALBEZALoopOutMessage getConfig = new VALBEZALoopOutMessage9Bit((byte)0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte)StandardMessageCodes.GetConfiguration, new byte[2], ((StandardMessageCodes)StandardMessageCodes.GetConfiguration).ToString());
            getConfig.LoopNumber = 0;
            getConfig.BackgroundMessage = background;
            ExplicitMessageEnqueue(getConfig);
        }

        public void SetIpAddress(byte[] ip, bool background, PSIMessagePriority priority)
        {
            // Any other length throws before anything is queued; the 4 bytes themselves are the
            // payload.
            if (ip.Length != 4)
            {
                throw (new System.Exception("Ip address must have a length of 4."));
            }

            VALBEZALoopOutMessage setIp = new VALBEZALoopOutMessage9Bit((byte)0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte)StandardMessageCodes.SetIpAddress, ip, ((StandardMessageCodes)StandardMessageCodes.SetIpAddress).ToString());
            setIp.LoopNumber = 0;
            setIp.BackgroundMessage = background;
            ExplicitMessageEnqueue(setIp);
        }

        public void SetSerialNumber(byte[] serial, bool background, PSIMessagePriority priority)
        {
            // Any other length throws before anything is queued; the 10 bytes are sent as the
            // payload.
            if (serial.Length != 10)
            {
                throw (new System.Exception("Serial number must have a length of 10."));
            }

            VALBEZALoopOutMessage setSerial = new VALBEZALoopOutMessage9Bit((byte)0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte)StandardMessageCodes.SetSerialNumber, serial, ((StandardMessageCodes)StandardMessageCodes.SetSerialNumber).ToString());
            setSerial.LoopNumber = 0;
            setSerial.BackgroundMessage = background;
            ExplicitMessageEnqueue(setSerial);
        }

        public void LoopHeartbeat()
        {
            // Queued at UTMOST priority as a background message with a two-byte zero payload.
            VALBEZALoopOutMessage heartbeat = new VALBEZALoopOutMessage9Bit((byte)0, PSIMessagePriority.UTMOST, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte)StandardMessageCodes.HeartBeat, new byte[2], ((StandardMessageCodes)StandardMessageCodes.HeartBeat).ToString());
            heartbeat.BackgroundMessage = true;
            heartbeat.LoopNumber = 0;
            ExplicitMessageEnqueue(heartbeat);
        }

        /// <summary>
        /// Subclasses override this to keep or remap read statuses. This base version turns every
        /// status, timeouts and checksum errors included, into SUCCESS, so callers see SUCCESS
        /// unless a subclass changes it.
        /// </summary>
        public virtual VALBEZALoop.ResponseMessageError FilterLoopControllerErrors(ResponseMessageError status, VALBEZALoopInMessage message)
        {
            return ResponseMessageError.SUCCESS;
        }

        protected override void ProcessLoopMessage(VALBEZALoopInMessage message)
        {
            // Base handling runs first for every reply; the switch below only adds the controller
            // events for its own command codes.
            base.ProcessLoopMessage(message);
            switch (message.Command)
            {
                case (int)StandardMessageCodes.GetConfiguration:
                    ProcessLoopControllerConfiguration(message);
                    break;

                case (int)StandardMessageCodes.SetIpAddress:
                    if (SetIpAddressIn != null)
                    {
                        // The reply's error code is passed to handlers, so they are told of
                        // failures as well as successes.
                        SetIpAddressIn((VALBEZABoard.ErrorCodes)message.ErrorCode);
                    }
                    break;

                case (int)StandardMessageCodes.SetSerialNumber:
                    if (SetSerialNumberIn != null)
                    {
                        SetSerialNumberIn((VALBEZABoard.ErrorCodes)message.ErrorCode);
                    }
                    break;
            }
        }

        private void ProcessLoopControllerConfiguration(VALBEZALoopInMessage message)
        {
            // An error reply or a payload of any length other than 14 updates nothing and raises
            // no event.
            if (!message.Error && message.Data.Length == 14)
            {
                configuration.ip = new byte[4];
                Array.Copy(message.Data, 0, configuration.ip, 0, 4);
                configuration.serialNumber = new byte[10];
                Array.Copy(message.Data, 4, configuration.serialNumber, 0, 10);
                if (ConfigurationIn != null)
                {
                    ConfigurationIn((VALBEZABoard.ErrorCodes)message.ErrorCode, configuration);
                }
            }
        }

        /// <summary>
        /// Runs on the Monitor thread until monitorActive is cleared. Explicit messages are given a
        /// turn after each sub loop and once more after a full pass, so they interleave with IO
        /// polling.
        /// </summary>
        protected override void MessagingLoop()
        {
            UInt32 currentTag;

            while (monitorActive)
            {
                for (int i = 0; i < loops.Length; i++)
                {
                    if (loops[i] == null)
                    {
                        continue;
                    }

                    // When auto IO is off or the mode is not Normal, the loop only sleeps 1 ms
                    // before its explicit-message turn.
                    if (AutoIOUpdate && operatingMode == OperatingMode.Normal)
                    {
                        VALBEZABoardCollection boards = loops[i].VALBEZABoardCollection;
                        for (int j = 0; j < boards.Count; j++)
                        {
                            VALBEZABoard board = boards[j];
                            if (!LockedOut && board.sendIO)
                            {
                                VALBEZALoopOutMessage messageOut;
                                bool sending = true;
                                byte timeoutCount = 0;
                                // One board is handled until a reply succeeds, fails for good, or
                                // nothing is left to send; a false sending with a true
                                // procInBuffer still allows further reads.
                                while (sending)
                                {
                                    // A board that is disconnected or flagged for reset gets a
                                    // Connect instead of IO. Both flags are cleared, so a
                                    // successful reply goes to ConnectIn below.
                                    if (!board.Connected || board.Reset)
                                    {
                                        if ((messageOut = loops[i].Connect(board.Address, PSIMessagePriority.MEDIUM)) != null)
                                        {
                                            board.Connected = false;
                                            board.Reset = false;
                                            Comms.Write(messageOut.GetByteArray());
                                        }
                                    }
                                    else
                                    {
                                        if ((messageOut = loops[i].SendIO(board)) != null)
                                        {
                                            Comms.Write(messageOut.GetByteArray());
                                        }
                                    }

                                    // A null message means the loop had nothing to send for this
                                    // board, so the board is finished without reading.
                                    if (messageOut == null)
                                    {
                                        sending = false;
                                        continue;
                                    }

                                    VALBEZALoopInMessage9Bit messageIn = new VALBEZALoopInMessage9Bit();
                                    messageIn.BackgroundMessage = true;
                                    messageIn.Command = messageOut.Command;
                                    messageIn.CommandString = messageOut.CommandString;
                                    messageIn.OutMessage = messageOut;

                                    bool procInBuffer = true;
                                    while (procInBuffer)
                                    {
                                        // Each read waits at most Timeout_ms for one chunk of
                                        // input, and the filter may remap the result before the
                                        // switch.
                                        VALBEZALoop.ResponseMessageError status = ProcessInBuffer(messageOut.GetByteArray(), messageIn);
                                        status = FilterLoopControllerErrors(status, messageIn);
                                        byte[] bytesOut = messageOut.GetByteArray();

                                        switch (status)
                                        {
                                            case ResponseMessageError.SUCCESS:
                                                currentTag = messageIn.Tag;
                                                board.MessageSuccessNotify();
                                                if (!board.Connected)
                                                {
                                                    board.ConnectIn(messageIn);
                                                }
                                                else
                                                {
                                                    board.QueueIOMessage(messageIn);
                                                }
                                                procInBuffer = false;
                                                sending = false;
                                                break;

                                            case ResponseMessageError.TIMEOUT_ERROR:
                                                // The first two timeouts resend the same request and
                                                // the third gives up, so a board gets at most three
                                                // attempts. A reply already flagged as an error
                                                // gives up on the first timeout.
                                                if (timeoutCount++ < 2 && !messageIn.Error)
                                                {
                                                    procInBuffer = false;
                                                }
                                                else
                                                {
                                                    board.TimeoutErrorNotify();
                                                    procInBuffer = false;
                                                    sending = false;
                                                }
                                                break;

                                            case ResponseMessageError.CHECKSUM_ERROR:
                                                board.ChecksumErrorNotify();
                                                procInBuffer = false;
                                                sending = false;
                                                break;

                                            // No resend happens, but procInBuffer stays true, so
                                            // the next chunk is read for the same request.
                                            case ResponseMessageError.TAG_ERROR:
                                                sending = false;
                                                break;

                                            // The request is kept and the buffer is read again,
                                            // with no resend and no change in state.
                                            case ResponseMessageError.ECHO_ERROR:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1);
                    }

                    ProcessExplicitMessages();
                }
                ProcessExplicitMessages();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Handles at most one queued message per call. When the head is blocked by LockedOut or by
        /// a pending, non-critical source board, it is only peeked, and no later message is tried.
        /// </summary>
        private void ProcessExplicitMessages()
        {
            VALBEZALoopOutMessage9Bit explicitMessage = (VALBEZALoopOutMessage9Bit)ExplicitMessagePeek();
            if (explicitMessage != null)
            {
                // A Critical message bypasses a pending source board, but not LockedOut.
                if (!LockedOut && (explicitMessage.SourceBoard == null || !explicitMessage.SourceBoard.Pending || explicitMessage.Critical))
                {
                    explicitMessage = (VALBEZALoopOutMessage9Bit)ExplicitMessageDequeue();
                    VALBEZALoopInMessage9Bit messageIn = new VALBEZALoopInMessage9Bit();
                    messageIn.Command = explicitMessage.Command;
                    messageIn.CommandString = explicitMessage.CommandString;
                    messageIn.BackgroundMessage = (bool)explicitMessage.BackgroundMessage;
                    messageIn.MasterMode = explicitMessage.MasterMode;
                    messageIn.NoReply = explicitMessage.NoReply;
                    messageIn.OutMessage = explicitMessage;

                    bool processMessages = true;
                    byte timeoutCount = 0;

                    // processMessages resends the message, and retry rereads input for the same
                    // send. An outcome that clears only processMessages leads to more reads but no
                    // resend.
                    while (processMessages)
                    {
                        byte[] echo = SendExplicitMessage(explicitMessage);
                        bool retry = true;
                        while (retry)
                        {
                            VALBEZALoop.ResponseMessageError status = ProcessInBuffer(echo, messageIn);
                            status = FilterLoopControllerErrors(status, messageIn);

                            // This error code is treated as a busy device whatever status the read
                            // returned.
                            if (messageIn.ErrorCode == -311)
                            {
                                status = ResponseMessageError.DEVICE_BUSY;
                            }

                            switch (status)
                            {
                                case ResponseMessageError.SUCCESS:

                                    // The success counter is only bumped for board-directed
                                    // messages that expect a reply; loop-standard messages never
                                    // count.
                                    if (!(explicitMessage.NoReply) && (explicitMessage.messageType != VALBEZALoopOutMessage.MessageType.LOOPSTANDARD) && (explicitMessage.SourceBoard != null))
                                    {
                                        explicitMessage.SourceBoard.MessageSuccessNotify();
                                    }
                                    retry = false;
                                    processMessages = false;
                                    break;

                                case ResponseMessageError.TIMEOUT_ERROR:
                                    messageIn.Error = true;
                                    messageIn.ErrorCode = -902;
                                    messageIn.ErrorMessage = SystemError.Error.Timeout.ToString();

                                    if (explicitMessage.SourceBoard != null)
                                    {
                                        explicitMessage.SourceBoard.explicitTimeout = true;
                                        explicitMessage.SourceBoard.TimeoutErrorNotify();
                                    }
                                    retry = false;
                                    processMessages = false;
                                    break;

                                case ResponseMessageError.CHECKSUM_ERROR:
                                    messageIn.Error = true;
                                    messageIn.ErrorCode = -906;
                                    messageIn.ErrorMessage = SystemError.Error.Checksum.ToString();

                                    if (explicitMessage.SourceBoard != null)
                                    {
                                        explicitMessage.SourceBoard.ChecksumErrorNotify();
                                    }
                                    retry = false;
                                    processMessages = false;
                                    break;

                                // retry stays true, so the reply is not routed yet and input is
                                // read again until a later status ends the retries.
                                case ResponseMessageError.TAG_ERROR:
                                    messageIn.Error = true;
                                    messageIn.ErrorCode = -915;
                                    messageIn.ErrorMessage = SystemError.Error.TagError.ToString();
                                    processMessages = false;
                                    break;

                                case ResponseMessageError.DEVICE_BUSY:
                                    // The message goes back onto the queue and the method returns
                                    // without routing any reply, so callers hear nothing until a
                                    // later attempt finishes.
                                    ExplicitMessageEnqueue(explicitMessage);
                                    return;

                                case ResponseMessageError.LOOP_CONTROLLER_ERROR:
                                    retry = false;
                                    processMessages = false;
                                    break;
                            }

                            // The reply is routed once, when no further read is due, errors
                            // included, so callers see timeout and checksum results too.
                            // Board-level and board-specific replies go to the source board;
                            // everything else is handled here.
                            if (retry)
                            {
                                continue;
                            }
                            // Board-level and board-specific messages assume SourceBoard is set,
                            // unlike the error branches above, which check it for null.
                            if (explicitMessage.messageType == VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL)
                            {
                                explicitMessage.SourceBoard.QueueExplicitBLMessage(messageIn);
                            }
                            else if (explicitMessage.messageType == VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC)
                            {
                                explicitMessage.SourceBoard.QueueExplicitBSMessage(messageIn);
                            }
                            else
                            {
                                this.ProcessLoopMessage(messageIn);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Polls Comms every 1 ms until data arrives or Timeout_ms passes. Only the first non-null
        /// chunk is decoded, so a reply split across two reads is decoded from its first part
        /// alone.
        /// </summary>
        protected override VALBEZALoop.ResponseMessageError ProcessInBuffer(byte[] echo, VALBEZALoopInMessage response)
        {
            System.Collections.ArrayList inBytes = new System.Collections.ArrayList();
            long start = HighResClock.TicksToMs(HighResClock.NowTicks);
            byte[] data;
            while (true)
            {
                data = Comms.Read();
                if (data != null)
                {
                    inBytes.AddRange(data);
                    break;
                }
                else if ((HighResClock.TicksToMs(HighResClock.NowTicks) - start) > this.Timeout_ms)
                {
                    return VALBEZALoop.ResponseMessageError.TIMEOUT_ERROR;
                }
                else
                {
                    System.Threading.Thread.Sleep(1);
                }
            }
            // The ArrayList holds boxed bytes, so it is turned back into a byte[] of the byte type
            // before decoding.
            byte[] inBuffer = (byte[])inBytes.ToArray(default(byte).GetType());

            return response.DecodeMessage(inBuffer);
        }

        public override void startAcquisition()
        {
            Monitor = new Thread(new ThreadStart(MessagingLoop));

            // monitorActive must be true before the thread starts, or MessagingLoop would see
            // false and exit at once.
            monitorActive = true;

            Monitor.Start();

            // Throws if DiscoverSubLoops has not built the loops array yet; null slots are
            // skipped.
            for (int i = 0; i < loops.Length; i++)
            {
                if (loops[i] != null)
                {
                    loops[i].startAcquisition();
                }
            }
            if (VALBEZABoard.DiagnosticMode)
            {
                ((VALBEZALoopUI)UI).Initialize();
            }
            monitorActive = true;
        }

        public override void stopAcquisition()
        {
            for (int i = 0; i < loops.Length; i++)
            {
                if (loops[i] != null)
                {
                    loops[i].stopAcquisition();
                }
            }
            if (VALBEZABoard.DiagnosticMode)
            {
                ((VALBEZALoopUI)UI).Shutdown();
            }
            // Only clears the flag without waiting for the thread, so MessagingLoop ends after its
            // current pass.
            monitorActive = false;
        }

        public override void shutdownHardware()
        {
            for (int i = 0; i < loops.Length; i++)
            {
                if (loops[i] != null)
                {
                    loops[i].shutdownHardware();
                }
            }
        }

        public override void InitializeHardware()
        {
            for (int i = 0; i < loops.Length; i++)
            {
                if (loops[i] != null)
                {
                    loops[i].InitializeHardware();
                }
            }
        }
    }
}
