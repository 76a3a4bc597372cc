/*
 * Runs one communication loop whose outgoing messages carry a loop number: it finds the boards at
 * startup, then polls them while monitorActive stays true. GetDeviceIDsBlock calls the blocking
 * GetDeviceIDs handshake and turns each board record in the reply into a board object on this
 * loop. Each pass of MessagingLoop first sends connect or I/O requests to the boards in turn when
 * AutoIOUpdate is on, then sends at most one queued explicit message. Both halves read replies
 * through ProcessInBuffer and use the same retry rules. Each path that sends a message sets
 * LoopNumber on it first.
 */
using System;
using System.Collections;
using NationalInstruments.UI.WindowsForms;
using System.Resources;
using System.Threading;
using System.Xml;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace PrivoVan
{
    [ComVisible(false)]
    public class VALBEZALoop9Bit : VALBEZALoop
    {
        /// <summary>
        /// Set by the owner; ExplicitMessageEnqueue forwards to it without a null check, so it must
        /// be assigned before explicit messages are queued.
        /// </summary>
        private VALBEZALoopController _LoopController;
        /// <summary>
        /// Written onto every outgoing 9-bit message (discovery, connect, I/O and explicit), so all
        /// traffic from this loop carries the same number.
        /// </summary>
        private byte _LoopNumber;

        private int KeyAvailable;

        [Browsable(false)]
        public VALBEZALoopController LoopController
        {
            get { return _LoopController; }
            set { _LoopController = value; }
        }

        [Category("Connection Parameters")]
        public byte LoopNumber
        {
            get { return _LoopNumber; }
            set { _LoopNumber = value; }
        }

        public VALBEZALoop9Bit()
        {
        }

        //---------------------------------------------------------------
        // Start the message processing thread and allow continuous I/O.
        //---------------------------------------------------------------
        public override void startAcquisition()
        {
            // Set before the boards are started, so MessagingLoop, which runs only while this flag
            // is true, keeps going once acquisition begins.
            monitorActive = true;
            for (int x = 0; x < _VALBEZABoardCollection.Count; x++)
            {
                _VALBEZABoardCollection[x].startAcquisition();
            }
        }

        //-------------------------------------------------------------
        // Force this loop's number onto the message and hand it to
        // the loop controller's explicit message queue.
        //-------------------------------------------------------------
        public override bool ExplicitMessageEnqueue(VALBEZALoopOutMessage message)
        {
            ((VALBEZALoopOutMessage9Bit)message).LoopNumber = _LoopNumber;
            // The cast above throws InvalidCastException for a message that is not a
            // VALBEZALoopOutMessage9Bit; the controller always receives the message with this
            // loop's number already set.
            return _LoopController.ExplicitMessageEnqueue(message);
        }

        //-------------------------------------------------------------
        // GetDeviceIDs
        //
        // Used to tell what devices are on this Communications lines.
        // Note:  This is a blocking call and most be done at the
        // startup of the application.
        //-------------------------------------------------------------
        public override byte[] GetDeviceIDs()
        {

            //---------------------------------------------------------------------
            // The first byte returned will tell how many boards there are on loop.
            // For each board there are five bytes describing the board type,
            // timeout seded and the interrupt mask.  So for three boards on loop
            // and array of sixteen bytes would look like this:
            //
            // [3][Type 0][Timeout 0][Interrupt Mask 0][Configuration 0][Type 1][Timeout 1][Interrupt Mask 1][Configuration 1]
            // [Type 2][Timeout 2][Interrupt Mask 2][Configuration 2]
            //
            // 15 bytes plus one for count = 16
            //---------------------------------------------------------------------
            byte[] bufferArray = new byte[1000];

            VALBEZALoopOutMessage9Bit WriteOut_Status, WriteOut_Identity;

            // The same tag is used for both discovery requests, and the identity reply is decoded
            // against WriteOut_Identity.
            byte tag = 31;

            WriteOut_Status = new VALBEZALoopOutMessage9Bit(
                tag,
                PSIMessagePriority.HIGH,
                VALBEZALoopOutMessage.MessageType.SYSTEMBROADCASTLEVEL,
                0xC1,
                new byte[2],
                VALBEZABoard.StandardBLMessageCodes.SYSTEMCOMMECHO.ToString());

            // Both broadcast requests use the public LoopNumber, which reads the same field that
            // every other send path uses.
            WriteOut_Status.LoopNumber = LoopNumber;

            WriteOut_Identity = new VALBEZALoopOutMessage9Bit(
                tag,
                PSIMessagePriority.HIGH,
                VALBEZALoopOutMessage.MessageType.SYSTEMBROADCASTLEVEL,
                0xC2,
                new byte[2],
                VALBEZABoard.StandardBLMessageCodes.SYSTEMCOMMIDENTITY.ToString());

            WriteOut_Identity.LoopNumber = LoopNumber;

            uint BytesRead = 0;

            // The echo request goes first, and its reply is read and dropped; only the identity
            // reply that follows is decoded.
            Comms.Write(WriteOut_Status.GetByteArray());

            // A fixed 50 ms wait lets the reply arrive before the single read that follows;
            // nothing here polls or retries.
            System.Threading.Thread.Sleep(50);

            Comms.ReadInBuffer(ref bufferArray, ref BytesRead);

            // The count from the echo read is reset so that the identity read starts from zero.
            BytesRead = 0;

            Comms.Write(WriteOut_Identity.GetByteArray());

            System.Threading.Thread.Sleep(50);

            // The number of bytes returned decides how much of the 1000-byte buffer is treated as
            // the reply.
            int numBytes = Comms.ReadInBuffer(ref bufferArray, ref BytesRead);

            // A reply shorter than 4 bytes counts as no answer, and the caller sees null.
            if (numBytes < 4 )
            {
                return null;
            }

            byte[] tempBufferArray = new byte[numBytes];

            // Only the bytes actually read are copied, so DecodeMessage never sees leftover bytes
            // from the echo read or unused zero bytes.
            System.Array.Copy(bufferArray, 0, tempBufferArray, 0, numBytes);

            VALBEZALoopInMessage9Bit ReadIn = new VALBEZALoopInMessage9Bit();
            // The decoder is given the identity request so it can match the reply against what was
            // sent.
            ReadIn.OutMessage = WriteOut_Identity;
            ReadIn.DecodeMessage(tempBufferArray);

            if (ReadIn.Error)
            {
                return null;
            }
            //----------------------------------------------------------------
            //clear the communications buffer of any unessesary return echos
            //----------------------------------------------------------------
            Comms.ClearOutBuffer();
            // A short pause between clearing the output and input buffers lets late echo bytes
            // arrive so the input clear removes them.
            System.Threading.Thread.Sleep(10);
            Comms.ClearInBuffer();
            //-------------------------
            //return a good board type
            //-------------------------
            return ReadIn.Data;


        }

        /// <summary>
        /// Returns the board count reported in the first reply byte, or 0 when discovery fails, the
        /// reply is rejected, a record cannot be parsed, or a board is refused as a duplicate.
        /// </summary>
        public int GetDeviceIDsBlock()
        {
            byte[] devices = GetDeviceIDs();
            // Rejects a missing reply, one too short for even one record (count byte plus five), a
            // zero count, or a count above 15.
            if (devices == null || devices.Length < 6 || devices[0] == 0 || devices[0] > 15)
            {
                return 0;
            }
            try
            {
                // Records start after the count byte; each one begins with the address byte, and
                // its next byte holds the board type in its upper four bits.
                int loc = 1;

                while (loc < devices.Length)
                {
                    byte address = (byte)devices[loc];
                    // Worked example: a second record byte of 0x2A shifts right by 4 to 2, which
                    // selects an M400.
                    byte type = (byte)(((byte)devices[loc + 1]) >> 4);
                    VALBEZABoard board = null;
                    switch (type)
                    {
                        case 1:
                            board = new VALBEZA_I400Board();
                            board.Name = "I400";
                            break;
                        case 14:
                            board = new VALBEZA_I404Board();
                            board.Name = "I404";
                            break;
                        case 2:
                            board = new VALBEZA_M400Board();
                            board.Name = "M400";
                            break;
                        case 3:
                            board = new VALBEZA_D100Board();
                            board.Name = "D100";
                            break;
                        case 4:
                            board = new VALBEZA_S100Board();
                            board.Name = "S100";
                            break;
                        case 5:
                            board = new VALBEZA_I3200Board();
                            board.Name = "I3200";
                            break;
                        case 6:
                            board = new VALBEZA_F100Board();
                            board.Name = "F100";
                            break;
                        case 12:
                            board = new VALBEZA_F3200Board();
                            board.Name = "F3200";
                            break;
                        case 7:
                            board = new VALBEZA_E1223Board();
                            board.Name = "E1223";
                            break;
                        case 8:
                            board = new VALBEZA_M10Board();
                            board.Name = "M10";
                            break;
                        case 10:
                            board = new VALBEZA_B10Board();
                            board.Name = "B10";
                            break;
                        case 9:
                            board = new VALBEZA_I200Board();
                            board.Name = "I200";
                            break;
                        case 11:
                            board = new VALBEZA_N2400Board();
                            board.Name = "N2400";
                            break;
                        case 13:
                            board = new VALBEZA_H10Board();
                            board.Name = "H10";
                            break;
                        // An unknown type code still makes a board, of the I400 type, named "Error
                        // Unknown Device", so discovery carries on instead of stopping.
                        default:
                            board = new VALBEZA_I400Board();
                            board.Name = "Error Unknown Device";
                            break;
                    }
                    // The address is added to the name, so address 5 of type 2 gives "M400(5)".
                    board.Name = board.Name + "(" + address.ToString() + ")";
                    board.Address = address;                  
                    // When AddNewBoard refuses the board, the exception is reported as a duplicate
                    // address and discovery stops with 0.
                    if (!AddNewBoard(board))
                    {
                        valbezaForm.processException(new BririMexException("Duplicate address " + address + " on " + this.Name), false);
                        return 0;
                    }

                    // Moves to the next five-byte record. If the reply ends partway through a
                    // record, reading devices[loc + 1] throws, and the catch below reports an ID
                    // format error.
                    loc += 5;
                }
            }
            catch (Exception e)
            {
                // Any exception while parsing records, including an index past the end of the
                // reply, is reported without rethrowing and gives 0.
                valbezaForm.processException(new BririMexException("ID format error on " + this.Name + " " + e.Message), false);
                return 0;
            }
            // The first reply byte, not the number of boards actually added, is returned.
            return devices[0];
        }


       
        //-------------------------------------
        // Connect to a specific address 
        // returning the status message to
        // that address.  
        //
        // This is a second level function,
        // one must cast the return to the 
        // proper loop type.
        //-------------------------------------
        public override VALBEZALoopOutMessage Connect(byte address, PSIMessagePriority priority)
        {
            // Connect works on true addresses and does not care about
            // faking automatic addressing for the station below the master.
            VALBEZABoard board = (VALBEZABoard)this.Boards[address];
            // An address with no board gives null; MessagingLoop treats null as nothing to send
            // and moves on to the next board.
            if (board == null)
            {
                return null;
            }

            // Connect requests are marked as background messages and carry this loop's number; the
            // caller resets Connected and Reset before sending one.
            return new VALBEZALoopOutMessage9Bit(
                board,
                priority,
                VALBEZALoopOutMessage.MessageType.SYSTEMBROADCASTLEVEL,
                0xF2,
                new byte[2],
                VALBEZABoard.StandardBLMessageCodes.CONNECT.ToString()) { LoopNumber = this._LoopNumber, BackgroundMessage=true};
        }

        //-------------------------------------
        //-------------------------------------
        public override VALBEZALoopOutMessage SendIO(VALBEZABoard board)
        {
            // The board builds its own request; the cast assumes every board on this loop returns
            // a 9-bit message or null.
            VALBEZALoopOutMessage9Bit OutToLoop = (VALBEZALoopOutMessage9Bit)board.GetIORequest();
            // Null means the board has nothing to send, so the number is set only on a real
            // message.
            if (OutToLoop != null)
            {
                OutToLoop.LoopNumber = this._LoopNumber;
            }
            return OutToLoop;
        }

        //-------------------------
        // Message processing loop
        //-------------------------
        protected override void MessagingLoop()
        {

            // LOOPMSG
            // -- Check for a complete message.
            // -- Check for a returned message, do the message/echo compare.
            // -- Check if this is part of a acknowledge/reply sequence, start the reply button timer, and if necessary, send a reply to the module. 	
            // -- Decode the returned messages, format incoming data on a per board basic, assemble the general message.
            // -- Handle all of the time and space critical responses to IO messages.  Pass to the console the rest of the messages.

            while (monitorActive)
            {

                //----------------------
                // AutoIOUpdate is ON
                //----------------------
                if (AutoIOUpdate)
                {
                    //---------------------------------
                    // Round Robin section, some boards 
                    // do not want to be Auto IO Updated
                    //---------------------------------
                    for (int Address = 0; Address < _VALBEZABoardCollection.Count; Address++)
                    {
                        // Boards are visited in collection order, one request and reply at a time
                        // per board, before the explicit queue is checked.
                        VALBEZABoard board = _VALBEZABoardCollection[Address];
                        if (board.sendIO == false)
                        {
                            continue;
                        }
                        VALBEZALoopOutMessage OutToLoop;
                        bool RunLoop = true;
                        // Counts timeouts for this board within this pass; the board gets three
                        // sends in total before TimeoutErrorNotify is called.
                        byte timeoutCounter = 0;
                        while (RunLoop)
                        {
                            // A board that is not connected, or that is flagged for reset, gets a
                            // connect request instead of an I/O request; on a timeout retry,
                            // Connected is still false, so the connect is sent again.
                            if ((!board.Connected) || board.Reset)
                            {
                                //--------------------------------
                                // Send the connect string to loop
                                //--------------------------------
                                OutToLoop = Connect(board.Address, PSIMessagePriority.MEDIUM);
                                if (OutToLoop != null)
                                {
                                    // Both flags are cleared before the connect is written, so a
                                    // successful reply later goes to ConnectIn and a new Reset
                                    // must be set again to force another connect.
                                    board.Connected = false;
                                    board.Reset = false;
                                    Comms.Write(OutToLoop.GetByteArray());
                                }
                            }
                            else
                            {
                                //---------------------------
                                // Send the I/O messaage
                                //---------------------------
                                OutToLoop = SendIO(board);
                                if (OutToLoop != null)
                                {
                                    Comms.Write(OutToLoop.GetByteArray());
                                }
                            }

                            // Null from Connect or SendIO ends this board's turn without reading
                            // anything.
                            if (OutToLoop == null)
                            {
                                RunLoop = false;
                            }
                            else
                            {

                                VALBEZALoopInMessage9Bit IncomingMessage;
                                IncomingMessage = new VALBEZALoopInMessage9Bit();
                                IncomingMessage.BackgroundMessage = true;
                                IncomingMessage.Command = OutToLoop.Command;
                                IncomingMessage.CommandString = OutToLoop.CommandString;
                                IncomingMessage.OutMessage = OutToLoop;
                                // The inner loop keeps reading replies without resending; only a
                                // timeout below the limit leaves it while RunLoop stays true,
                                // which makes the outer loop send the request again.
                                bool messageLoop = true;
                                while (messageLoop)
                                {

                                    switch (ProcessInBuffer(OutToLoop.GetByteArray(), IncomingMessage))
                                    {
                                        case VALBEZALoop.ResponseMessageError.SUCCESS:
                                            {

                                                uint rtime = IncomingMessage.Tag;

                                                board.MessageSuccessNotify();

                                                // The first good reply after a connect request goes
                                                // to ConnectIn; later replies are queued to the
                                                // board as I/O data.
                                                if (board.Connected == false)
                                                {
                                                    // Connect to Board
                                                    board.ConnectIn(IncomingMessage);
                                                }
                                                else
                                                {
                                                    board.QueueIOMessage(IncomingMessage);
                                                }

                                                messageLoop = false;
                                                RunLoop = false; //This set of IO messages for board is complete.
                                                break;
                                            }

                                        case VALBEZALoop.ResponseMessageError.TIMEOUT_ERROR:
                                            {
                                                // Trace: the first timeout raises the counter to 1,
                                                // the second raises it to 2, and the third reaches
                                                // this limit, notifies the board and gives up.
                                                if (timeoutCounter >= 2)
                                                {
                                                    board.TimeoutErrorNotify();
                                                    messageLoop = false;
                                                    RunLoop = false;
                                                    break;
                                                }
                                                // Leaving only the inner loop while RunLoop stays
                                                // true makes the outer loop send the same kind of
                                                // request again.
                                                timeoutCounter++;
                                                messageLoop = false;
                                                break;
                                            }

                                        case VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR:
                                            {
                                                board.ChecksumErrorNotify();
                                                messageLoop = false;
                                                RunLoop = false;
                                                break;
                                            }

                                        case VALBEZALoop.ResponseMessageError.TAG_ERROR:
                                            {

                                                // A tag mismatch stops further sends, but
                                                // messageLoop stays true, so the next reply is read
                                                // and checked in its place.
                                                RunLoop = false;
                                                break;
                                            }

                                        // An echo mismatch changes neither flag, so the next reply
                                        // is read and checked without resending.
                                        case VALBEZALoop.ResponseMessageError.ECHO_ERROR:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With automatic updates off, this short sleep stops the loop from spinning;
                    // the explicit queue is still serviced below.
                    System.Threading.Thread.Sleep(1);
                }

                //--------------------------------
                // Explicit Message Thread Section
                //--------------------------------
                VALBEZALoopOutMessage9Bit ExplicitMsg;
                // Peeking first lets a message wait in the queue while its board is busy, without
                // losing its place.
                ExplicitMsg = (VALBEZALoopOutMessage9Bit)ExplicitMessagePeek();
                if (ExplicitMsg != null)
                {
                    // A message is sent only when its source board is not pending, unless the
                    // message is marked Critical; otherwise it stays queued and is checked again
                    // on the next pass.
                    if (!ExplicitMsg.SourceBoard.Pending || ExplicitMsg.Critical)
                    {
                        // Dequeued only after the pending check passes, so the message sent is the
                        // one just peeked, assuming nothing else removes queue entries meanwhile.
                        ExplicitMsg = (VALBEZALoopOutMessage9Bit)ExplicitMessageDequeue();

                        // Force the correct loop number onto this message
                        ExplicitMsg.LoopNumber = _LoopNumber;

                        VALBEZALoopInMessage9Bit IncomingMessage;
                        IncomingMessage = new VALBEZALoopInMessage9Bit();
                        IncomingMessage.Command = ExplicitMsg.Command;
                        IncomingMessage.CommandString = ExplicitMsg.CommandString;
                        IncomingMessage.BackgroundMessage = ExplicitMsg.BackgroundMessage;
                        IncomingMessage.MasterMode = ExplicitMsg.MasterMode;
                        IncomingMessage.NoReply = ExplicitMsg.NoReply;
                        IncomingMessage.OutMessage = ExplicitMsg;

                        bool RunLoop = true;
                        // The same three-send timeout limit as the automatic section, counted
                        // separately for each explicit message.
                        byte timeoutCounter = 0;
                        while (RunLoop)
                        {
                            // Each pass of the retry loop sends the message again and keeps the
                            // returned bytes to compare against the reply.
                            byte[] tempArray = SendExplicitMessage(ExplicitMsg);
                            bool messageLoop = true;
                            while (messageLoop)
                            {
                                switch (ProcessInBuffer(tempArray, IncomingMessage))
                                {
                                    case VALBEZALoop.ResponseMessageError.SUCCESS:
                                        {
                                            if (!ExplicitMsg.NoReply)
                                            {
                                                if (ExplicitMsg.messageType != VALBEZALoopOutMessage.MessageType.LOOPSTANDARD)
                                                {
                                                    ExplicitMsg.SourceBoard.MessageSuccessNotify();
                                                }
                                                else
                                                {
                                                    ProcessLoopMessage(IncomingMessage);
                                                }
                                            }
                                            messageLoop = false;
                                            RunLoop = false;
                                            break;
                                        }

                                    case VALBEZALoop.ResponseMessageError.TIMEOUT_ERROR:
                                        {
                                            // After the third timeout the reply is marked with a
                                            // timeout error, and the board's explicitTimeout flag
                                            // is set before it is notified.
                                            if (timeoutCounter >= 2)
                                            {
                                                IncomingMessage.Error = true;
                                                IncomingMessage.ErrorCode = -902;
                                                IncomingMessage.ErrorMessage = SystemError.Error.Timeout.ToString();
                                                ExplicitMsg.SourceBoard.explicitTimeout = true;
                                                ExplicitMsg.SourceBoard.TimeoutErrorNotify();
                                                messageLoop = false;
                                                RunLoop = false;
                                                break;
                                            }
                                            timeoutCounter++;
                                            messageLoop = false;
                                            break;
                                        }

                                    case VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR:
                                        {
                                            IncomingMessage.Error = true;
                                            IncomingMessage.ErrorCode = -906;
                                            IncomingMessage.ErrorMessage = SystemError.Error.Checksum.ToString();
                                            ExplicitMsg.SourceBoard.ChecksumErrorNotify();
                                            messageLoop = false;
                                            RunLoop = false;
                                            break;
                                        }

                                    case VALBEZALoop.ResponseMessageError.TAG_ERROR:
                                        {
                                            IncomingMessage.Error = true;
                                            IncomingMessage.ErrorCode = -915;
                                            IncomingMessage.ErrorMessage = SystemError.Error.TagError.ToString();
                                            // Like the automatic section, a tag mismatch stops
                                            // resends but goes on reading; the error fields set
                                            // here stay on the reply object while later replies
                                            // are checked.
                                            RunLoop = false;
                                            break;
                                        }

                                    // An echo mismatch leaves both flags set, so the check below
                                    // continues the read loop.
                                    case VALBEZALoop.ResponseMessageError.ECHO_ERROR:
                                        break;
                                }

                                // The reply, or its error state, is routed once, after the
                                // request has finished and no further read or retry is due.
                                if (messageLoop || RunLoop)
                                {
                                    // Skips routing while another read (tag or echo mismatch) or a
                                    // resend (timeout under the limit) is still due.
                                    continue;
                                }
                                // The finished reply goes to the board's board-level or
                                // board-specific queue by message type; any other type goes to
                                // ProcessLoopMessage. Success, the final timeout and a checksum
                                // error all reach this point.
                                if (ExplicitMsg.messageType == VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL)
                                {
                                    ExplicitMsg.SourceBoard.QueueExplicitBLMessage(IncomingMessage);
                                }
                                else if (ExplicitMsg.messageType == VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC)
                                {
                                    ExplicitMsg.SourceBoard.QueueExplicitBSMessage(IncomingMessage);
                                }
                                else
                                {
                                    ProcessLoopMessage(IncomingMessage);
                                }
                            }
                        }
                    }
                }

                // Gives each pass of the messaging loop at least 1 ms of sleep, whether or not
                // anything was sent.
                System.Threading.Thread.Sleep(1);
                //--End of Explicit Message Thread Section----------------------------------

            }
            //---------------------------------------------------------------------------------
            // When monitorActive is set false by CloseLoop, this thread will exit and die out.
            //---------------------------------------------------------------------------------
        }

        /// <summary>
        /// Polls Comms.Read about every millisecond until a non-null chunk arrives or more than
        /// Timeout_ms milliseconds have passed since the call began.
        /// </summary>
        protected override ResponseMessageError ProcessInBuffer(byte[] echo, VALBEZALoopInMessage response)
        {
            ArrayList arrList = new ArrayList();
            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);

            byte[] buffer;
            while (true)
            {
                // Only the first non-null chunk is used; bytes that arrive later are left for the
                // next call.
                buffer = Comms.Read();
                if (buffer != null)
                {
                    arrList.AddRange(buffer);
                    break;
                }
                // Uses a strict greater-than, so with Timeout_ms of 100 a reply arriving at
                // exactly 100 ms is still accepted.
                if (HighResClock.TicksToMs(HighResClock.NowTicks) - startTime > this.Timeout_ms)
                {
                    return ResponseMessageError.TIMEOUT_ERROR;
                }

                System.Threading.Thread.Sleep(1);
            }
            // Converts the collected bytes to a byte array, and the response object's decode
            // result decides success or the kind of error.
            byte[] result = (byte[])arrList.ToArray(typeof(byte));

            return response.DecodeMessage(result);
        }

        public override void LoadXML(XmlNode loopNode)
        {
            //No Loop Attributes to Load currently
        }

        public override string SaveXML()
        {
            // Writes the loop element with a fixed type value of 9, which identifies this loop
            // kind in the saved file; the name is escaped so XML special characters stay
            // well-formed.
            string fileText = "\t<loop>\n" +
            "\t<type>9</type>\n";
            fileText += "\t<name>" + System.Security.SecurityElement.Escape(this.Name) + "</name>\n"+
            "\t<loopnumber>" + this.LoopNumber + "</loopnumber>\n";

            // The connection settings are nested inside the loop element, before the boards.
            fileText += Comms.SaveXML();

            fileText += "\t<boards>\n";
            // Boards are written in collection order. LoadXML above reads nothing back, so the
            // loop number is not restored there.
            for (int j = 0; j < this.VALBEZABoardCollection.Count; j++)
            {
                fileText += this.VALBEZABoardCollection[j].SaveXML();
            }
            fileText += "\t</boards>\n";

            fileText += "\t</loop>\n";

            return fileText;
        }
    }
}
