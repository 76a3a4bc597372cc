/*
 * Talks to a chain of boards over a serial link, one 8-bit framed message at a time. GetDeviceIDs
 * drains the line, sends an echo command and then an identity request, and GetDeviceIDsBlock turns
 * the returned records into board objects. MessagingLoop runs until monitorActive goes false. Each
 * pass it may poll every board with a connect or IO message, then sends at most one queued
 * explicit message. Both paths read replies through ProcessInBuffer, which first waits for the
 * loop to echo the sent bytes, checks for a loop-break report, then waits for a framed reply and
 * decodes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace PrivoVan
{
    /// <summary>
    /// contains implementation of VALBEZALoop for Console 8 Bit.
    /// </summary>
    [ComVisible(false)]
    public class VALBEZALoop8Bit : VALBEZALoop
    {
        private byte[] DeviceID;
        /// <summary>
        /// One dialog instance is reused; FilterLoopBreakMessage rewrites its label before each
        /// ShowDialog.
        /// </summary>
        private LoopBrokenUI loopBroken = new LoopBrokenUI();
        /// <summary>
        /// The echo state last asked for through EchoState; it is copied into VerifyEcho only when
        /// an echo command (0xc1) later succeeds in MessagingLoop.
        /// </summary>
        private bool EchoStateRequest = true;
        /// <summary>
        /// Collects incoming bytes for ProcessInBuffer and is cleared at the start of each call, so
        /// bytes left over from an earlier reply are discarded.
        /// </summary>
        private List<byte> messageBuffer = new List<byte>();

        /// <summary>
        /// Constructor.
        /// </summary>
        public VALBEZALoop8Bit()
        {
        }

        /// <summary>
        /// send identity message to loop
        /// </summary>
        /// <returns></returns>
        public override byte[] GetDeviceIDs()
        {
            // Scratch buffer passed by ref to Comms.ReadInBuffer, whose return value is the count
            // of bytes actually read.
            byte[] inBuffer = new byte[1000];

            // Both setup messages go to address 0x1f; the reassignment further down leaves the
            // value unchanged.
            byte addr = 0x1f;

            // Command 0xc1 is the same echo command EchoState sends, where the first data byte is
            // the echo flag, so data {0,0} here matches echo == false.
            VALBEZALoopOutMessage echoMessage = new VALBEZALoopOutMessage8Bit(addr, PSIMessagePriority.LOW, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                0xc1, new byte[] { 0x00, 0x00 },
                VALBEZABoard.StandardBLMessageCodes.SYSTEMCOMMECHO.ToString());

            addr = 0x1f;

            // Identity request, command 0xc2; its decoded Data is what this method returns.
            VALBEZALoopOutMessage idMessage = new VALBEZALoopOutMessage8Bit(addr, PSIMessagePriority.LOW, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                0xc2, new byte[] { 0x80, 0x00 },
                VALBEZABoard.StandardBLMessageCodes.SYSTEMCOMMIDENTITY.ToString());

            // Make sure the loop is synchronized.
            uint bytesRead = 0;
            // This first read only drains whatever is already pending; its count is overwritten by
            // the later read.
            int bytes = Comms.ReadInBuffer(ref inBuffer, ref bytesRead);

            //First empty the loop buffer
            this.outStream.setValue(new ByteArrayData(echoMessage.GetByteArray()));
            // The 50 ms pause gives the loop time to return the echo command's traffic, which the
            // next read throws away.
            Thread.Sleep(50);
            Comms.ReadInBuffer(ref inBuffer, ref bytesRead);

            // Send the command
            bytesRead = 0;
            this.outStream.setValue(new ByteArrayData(idMessage.GetByteArray()));
            // Same 50 ms wait before reading, so the identity reply is expected to have fully
            // arrived by the time of the single read.
            Thread.Sleep(50);
            bytes = Comms.ReadInBuffer(ref inBuffer, ref bytesRead);
            // Fewer than 4 bytes counts as no reply; GetDeviceIDsBlock turns the null into 0.
            if (bytes < 4) return null;

            // Only the bytes actually received are copied, so DecodeMessage sees the exact reply
            // length instead of the 1000-byte buffer.
            byte[] messageBytes = new byte[bytes];
            Array.Copy(inBuffer, 0, messageBytes, 0, bytes);
            VALBEZALoopInMessage8Bit message = new VALBEZALoopInMessage8Bit();
            message.DecodeMessage(messageBytes);
            // Both serial buffers are cleared so leftover identity traffic cannot reach the
            // messaging loop's later reads.
            Comms.ClearOutBuffer();
            Thread.Sleep(10);
            Comms.ClearInBuffer();
            return message.Data;
        }

        /// <summary>
        /// Query the loop for the installed boards
        /// </summary>
        /// <returns>returns 0 if at least one board is not found, otherwise returns the number of boards.</returns>
        public int GetDeviceIDsBlock()
        {
            // The ID array is read as a count byte at index 0 followed by 5-byte records from
            // index 1; a length under 6 means not even one full record.
            byte[] boardsIDs = GetDeviceIDs();

            //The VIs expects a zero term array from the host layer
            if (boardsIDs == null || boardsIDs.Length < 6 || boardsIDs[0] == 0)
                return 0;

            //Parse the ID byte string into PTC Board type and address fields.
            //Note this assumes the IDs are all board level and do not contain channel type info.
            try
            {
                // Walks one record per pass. If the last record is cut short so that its type byte
                // lies past the end, the index access throws and the catch below reports an ID
                // format error.
                for (int BIndex = 1; BIndex < boardsIDs.Length;)
                {
                    byte addr = boardsIDs[BIndex];

                    // The high nibble of a record's second byte is the board type and the low
                    // nibble the options; e.g. 0x52 gives type 5 (I3200) and options 2.
                    byte id = (byte)(boardsIDs[BIndex + 1] >> 4);
                    byte options = (byte)(boardsIDs[BIndex + 1] & 0x0f);

                    VALBEZABoard newBoard = null;
                    // Maps the type code to a board class; an unknown code still creates an I400
                    // board, named "Error Unknown Device", so the address is still registered.
                    switch (id)
                    {
                        case 1:
                            newBoard = new VALBEZA_I400Board();
                            newBoard.Name = "I400";
                            break;
                        case 14:
                            newBoard = new VALBEZA_I404Board();
                            newBoard.Name = "I404";
                            break;
                        case 2:
                            newBoard = new VALBEZA_M400Board();
                            newBoard.Name = "M400";
                            break;
                        case 3:
                            newBoard = new VALBEZA_D100Board();
                            newBoard.Name = "D100";
                            break;
                        case 4:
                            newBoard = new VALBEZA_S100Board();
                            newBoard.Name = "S100";
                            break;
                        case 5:
                            newBoard = new VALBEZA_I3200Board();
                            newBoard.Name = "I3200";
                            break;
                        case 6:
                            newBoard = new VALBEZA_F100Board();
                            newBoard.Name = "F100";
                            break;
                        case 12:
                            newBoard = new VALBEZA_F3200Board();
                            newBoard.Name = "F3200";
                            break;
                        case 7:
                            newBoard = new VALBEZA_E1223Board();
                            newBoard.Name = "E1223";
                            break;
                        case 8:
                            newBoard = new VALBEZA_M10Board();
                            newBoard.Name = "M10";
                            break;
                        case 10:
                            newBoard = new VALBEZA_B10Board();
                            newBoard.Name = "B10";
                            break;
                        case 9:
                            newBoard = new VALBEZA_I200Board();
                            newBoard.Name = "I200";
                            break;
                        case 11:
                            newBoard = new VALBEZA_N2400Board();
                            newBoard.Name = "N2400";
                            break;
                        case 13:
                            newBoard = new VALBEZA_H10Board();
                            newBoard.Name = "H10";
                            break;
                        default:
                            newBoard = new VALBEZA_I400Board();
                            newBoard.Name = "Error Unknown Device";
                            break;
                    }

                    // The address is appended to the name, so a type 2 board at address 3 becomes
                    // "M400(3)".
                    newBoard.Name = newBoard.Name + "(" + addr.ToString() + ")";
                    newBoard.Address = addr;
                    // A false result is reported as a duplicate address, and discovery stops at
                    // once with 0.
                    if (AddNewBoard(newBoard) == false)
                    {
                        valbezaForm.processException(new BririMexException("Duplicate address " + addr + " on " + Name), false);
                        return 0;
                    }
                    // Skips the whole 5-byte record; only its first two bytes are read.
                    BIndex = BIndex + 5;
                }
            }
            catch (Exception)
            {
                // Any exception while parsing the records is reported on this loop's Name and
                // gives 0.
                valbezaForm.processException(new BririMexException("ID format error on " + Name), false);
                return 0;
            }
            // Returns the count byte the device sent, not the number of records parsed.
            return boardsIDs[0];
        }

        /// <summary>
        /// Sends a trigger over the loop
        /// </summary>
        public override void TriggerMessage(PSIMessagePriority priority)
        {
            // The trigger goes to address 0x1e on a template board with command 0 and empty data;
            // it is only queued, and MessagingLoop sends it through its explicit message path.
            VALBEZALoopOutMessage8Bit triggerMessage = new VALBEZALoopOutMessage8Bit(new VALBEZA_TemplateBoard()
                {
                    Address = 0x1e
                }, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                0, new byte[] { 0, 0 }, "");

            // With NoReply set, ProcessInBuffer returns right after the echo check instead of
            // waiting for a reply.
            triggerMessage.NoReply = true;
            triggerMessage.TriggerMessage = true;
            ExplicitMessageEnqueue(triggerMessage);
        }

        /// <summary>
        /// Sets up echo on the loop
        /// </summary>
        /// <param name="echo"></param>
        public override void EchoState(bool echo, PSIMessagePriority priority)
        {
            // Echo command 0xc1 to address 0x0f; the first data byte is 1 to turn echo on and 0 to
            // turn it off.
            VALBEZALoopOutMessage echoMessage = new VALBEZALoopOutMessage8Bit(new VALBEZA_I400Board()
                {
                    Address = 0x0f
                }, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
                0xc1, new byte[] { System.Convert.ToByte(echo), 0 },
                VALBEZABoard.StandardBLMessageCodes.SYSTEMCOMMECHO.ToString());

            // Recorded now, but VerifyEcho only follows it once this message succeeds, so echo
            // checking changes only after the loop has taken the command.
            EchoStateRequest = echo;

            echoMessage.NoReply = true;
            // Critical lets MessagingLoop dequeue this message even while its source board is
            // Pending.
            echoMessage.Critical = true;
            ExplicitMessageEnqueue(echoMessage);
        }

        /// <summary>
        /// main loop with new messages
        /// </summary>
        protected override void MessagingLoop()
        {
            // Each pass has a polling phase over all boards, when AutoIOUpdate is on, followed by
            // at most one explicit message.
            while (monitorActive)
            {
                // This loop polls all boards for a single response.

                if (AutoIOUpdate)
                {
                    //Send IO to all boards in the collection
                    for (int bInd = 0; bInd < this.VALBEZABoardCollection.Count; ++bInd)
                    {
                        // Count is re-read on every iteration, so boards added while a pass is in
                        // progress are still reached in that pass.
                        VALBEZABoard board = this.VALBEZABoardCollection[bInd];

                        //If the board is not included in the IO polling, don't send.
                        if (board.sendIO == false)
                        {
                            // Boards left out of polling still cost one Sleep_ms, which keeps the
                            // pacing between messages the same.
                            Thread.Sleep(Sleep_ms);  //inter-message sleep
                            continue;
                        }

                        VALBEZALoopOutMessage message;

                        //Unless connected or being connected, try to connect
                        if (board.Connected == false || board.Reset == true)
                        {
                            // Boards that are not connected, or are marked Reset, get a Connect
                            // message. Both flags are cleared first, so a successful reply is
                            // routed to ConnectIn below.
                            if ((message = Connect(board.Address, PSIMessagePriority.MEDIUM)) != null)
                            {
                                board.Connected = false;
                                board.Reset = false;
                                //Send the connect and otherwise ignore responses
                                Comms.Write(message.GetByteArray());
                            }
                        }
                        else
                        {
                            // SendIO may return null. A null message in either branch skips reply
                            // handling and the inter-message sleep.
                            if ((message = SendIO(board)) != null)
                            {
                                Comms.Write(message.GetByteArray());
                            }
                        }

                        if (message == null) continue;

                        //Process the reply
                        VALBEZALoopInMessage response = new VALBEZALoopInMessage8Bit();
                        response.BackgroundMessage = true;
                        response.Command = message.Command;
                        response.CommandString = message.CommandString;
                        response.OutMessage = message;


                        // The bytes just written are passed as the expected echo.
                        ResponseMessageError error = ProcessInBuffer(message.GetByteArray(), response);
                        // Any error value below zero marks the board disconnected, so the next
                        // pass sends it a Connect again.
                        if (error < 0)
                        {
                            board.Connected = false;
                            continue;
                        }

                        if (monitorActive) //no need to process if not monitoring
                        {
                            // Only these four outcomes notify the board; any other value passes
                            // through silently.
                            switch (error)
                            {
                                case ResponseMessageError.SUCCESS:
                                    try
                                    {
                                        board.MessageSuccessNotify();
                                        if (board.Connected == false)
                                        {
                                            // While Connected is still false, a successful reply
                                            // is treated as the answer to the Connect message;
                                            // otherwise it is queued as IO data.
                                            board.ConnectIn(response);
                                        }
                                        else
                                        {
                                            board.QueueIOMessage(response);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        //pass
                                    }
                                    // Exceptions from the board handlers are swallowed so one
                                    // board cannot stop polling of the rest.
                                    break;
                                case ResponseMessageError.TIMEOUT_ERROR:
                                    board.TimeoutErrorNotify();
                                    break;
                                case ResponseMessageError.ECHO_ERROR:
                                    board.EchoErrorNotify();
                                    break;
                                case ResponseMessageError.CHECKSUM_ERROR:
                                    board.ChecksumErrorNotify();
                                    break;
                            }
                        }

                        Thread.Sleep(Sleep_ms);  //inter-message sleep
                    }
                }
                else
                {
                    // With polling off, a 1 ms sleep keeps the loop from spinning while it waits
                    // for explicit messages.
                    Thread.Sleep(1);
                }

                //Check for an Explicit message
                VALBEZALoopOutMessage8Bit message8Bit = (VALBEZALoopOutMessage8Bit)ExplicitMessagePeek();

                // The head of the queue is only peeked. If its board is Pending and the message is
                // not Critical, it stays at the head and every message behind it waits too.
                if (message8Bit != null && (!message8Bit.SourceBoard.Pending || message8Bit.Critical))
                {
                    message8Bit = (VALBEZALoopOutMessage8Bit)ExplicitMessageDequeue();

                    //Process the reply
                    VALBEZALoopInMessage response = new VALBEZALoopInMessage8Bit();
                    response.Command = message8Bit.Command;
                    response.CommandString = message8Bit.CommandString;
                    // These flags steer ProcessInBuffer: NoReply stops it after the echo check,
                    // and MasterMode picks the framing masks.
                    response.BackgroundMessage = message8Bit.BackgroundMessage;
                    response.MasterMode = message8Bit.MasterMode;
                    response.NoReply = message8Bit.NoReply;
                    response.OutMessage = message8Bit;

                    // SendExplicitMessage returns the bytes the loop is expected to echo back.
                    byte[] echo = SendExplicitMessage(message8Bit);

                    ResponseMessageError error = ProcessInBuffer(echo, response);

                    if (monitorActive) //no need to process if not monitoring
                    {
                        switch (error)
                        {
                            case ResponseMessageError.SUCCESS:

                                //This is a special case for line echo.
                                if (message8Bit.Command == 0xc1)
                                {
                                    // e.g. after EchoState(false), the echo command succeeds and
                                    // VerifyEcho turns false, so later calls skip the echo phase.
                                    VerifyEcho = EchoStateRequest;
                                }

                                // Success is reported to the board only for messages that expect a
                                // reply and are not LOOPSTANDARD.
                                if (message8Bit.NoReply == false)
                                {
                                    if (message8Bit.messageType != VALBEZALoopOutMessage.MessageType.LOOPSTANDARD)
                                    {
                                        message8Bit.SourceBoard.MessageSuccessNotify();
                                    }
                                }
                                break;
                            case ResponseMessageError.TIMEOUT_ERROR:
                                response.Error = true;
                                response.ErrorCode = -902;
                                response.ErrorMessage = SystemError.Error.Timeout.ToString();
                                // The board's explicitTimeout flag is set as well as the timeout
                                // notification.
                                message8Bit.SourceBoard.explicitTimeout = true;
                                message8Bit.SourceBoard.TimeoutErrorNotify();
                                break;
                            case ResponseMessageError.ECHO_ERROR:
                                response.Error = true;
                                response.ErrorCode = -914;
                                response.ErrorMessage = SystemError.Error.EchoError.ToString();
                                message8Bit.SourceBoard.EchoErrorNotify();
                                break;
                            case ResponseMessageError.CHECKSUM_ERROR:
                                response.Error = true;
                                response.ErrorCode = -906;
                                response.ErrorMessage = SystemError.Error.Checksum.ToString();
                                message8Bit.SourceBoard.ChecksumErrorNotify();
                                break;
                            case ResponseMessageError.LOOP_BROKEN_ERROR:
                                // These two cases set a code and message but leave response.Error
                                // false, so they reach the routing below only if the response
                                // already holds Data.
                                response.ErrorCode = -916;
                                response.ErrorMessage = SystemError.Error.LoopBreakError.ToString();
                                break;
                            case ResponseMessageError.MESSAGE_FORMAT_ERROR:
                                response.ErrorCode = -917;
                                response.ErrorMessage = SystemError.Error.MessageFormatError.ToString();
                                break;
                        }

                        //Only message with data or an error for now
                        if (response.Data != null || response.Error)
                        {
                            // Board-level and board-specific replies go to the source board's
                            // queues; all other replies are handled by ProcessLoopMessage.
                            if (message8Bit.messageType == VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL)
                            {
                                message8Bit.SourceBoard.QueueExplicitBLMessage(response);
                            }
                            else if (message8Bit.messageType == VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC)
                            {
                                message8Bit.SourceBoard.QueueExplicitBSMessage(response);
                            }
                            else
                            {
                                ProcessLoopMessage(response);
                            }
                        }
                    }
                }

                // One millisecond pause at the end of every pass.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// check for a loop-break message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        bool FilterLoopBreakMessage(List<byte> message)
        {
            //The loop-break message should look like a normal PTC message
            List<byte> localMessage = new List<byte>();
            // Only a buffer whose first byte has all the BOM bits set is parsed. Bytes are
            // collected up to and including the first later byte with all EOM bits set.
            bool found = false;
            if ((message[0] & VALBEZALoopInMessage8Bit.BOM) == VALBEZALoopInMessage8Bit.BOM)
            {
                for (int i = 0; i < message.Count; i++)
                {
                    localMessage.Add(message[i]);
                    if (i > 0 && (message[i] & VALBEZALoopInMessage8Bit.EOM) == VALBEZALoopInMessage8Bit.EOM)
                    {
                        found = true;
                        break;
                    }
                }
            }
            else
            {
                return false;
            }

            //if we found something to parse
            if (found)
            {
                VALBEZALoopInMessage8Bit newLoopMessage = new VALBEZALoopInMessage8Bit();
                byte[] messageBytes = localMessage.ToArray();
                // The code treats a decoded message with Error set and ErrorCode -365 as a
                // loop-broken report carrying the address of the board that reported it.
                newLoopMessage.DecodeMessage(messageBytes);

                if (newLoopMessage.Error && newLoopMessage.ErrorCode == -365)  // check for loop broken event
                {
                    //find out where
                    int indexOf = 0;
                    // Finds the reporting board's position in the collection; if no board matches,
                    // indexOf ends at Count.
                    for (; indexOf < this.VALBEZABoardCollection.Count; indexOf++)
                    {
                        if (this.VALBEZABoardCollection[indexOf].Address == newLoopMessage.Address)
                            break;
                    }

                    String errorDetails = "Loop broken between ";
                    // The break is placed just before the reporting board in collection order.
                    // With addresses [1,2,3] and a report from 3, the text reads "between BOARD
                    // ADD 2 and BOARD ADD 3"; a report from the first board gives "HOST and".
                    if (indexOf == 0)
                    {
                        errorDetails += "HOST and ";
                    }
                    else
                    {
                        errorDetails += "BOARD ADD " + this.VALBEZABoardCollection[indexOf - 1].Address.ToString() + " and ";
                    }

                    errorDetails += "BOARD ADD " + newLoopMessage.Address.ToString();

                    loopBroken.label1.Text = errorDetails;
                    // ShowDialog is modal, so the calling messaging thread stops here until the
                    // dialog is closed.
                    loopBroken.ShowDialog();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// do the read
        /// </summary>
        /// <param name="echo"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        protected override ResponseMessageError ProcessInBuffer(byte[] echo, VALBEZALoopInMessage response)
        {
            bool messageComplete = false;

            // loopCounter holds the time of the last activity in ms, so both waits below time out
            // only after Timeout_ms with no new bytes, not Timeout_ms in total.
            long loopCounter = HighResClock.TicksToMs(HighResClock.NowTicks);

            //Copy the count of echo bytes to a easily readable variable for debug
            Comms.EchoBytes = echo.Length;

            // Cleared here so every call starts with an empty buffer.
            messageBuffer.Clear();

            //Wait for the entire message to come in. Add the bytes
            //to a temporary buffer from the internal serial buffer.
            byte[] serialBuffer;

            //Check echo
            if (VerifyEcho)
            {
                // Echo phase: reads until at least as many bytes as were sent have come in; any
                // surplus stays in the buffer for the reply phase.
                while (!messageComplete)
                {
                    serialBuffer = Comms.Read();

                    if (serialBuffer != null)
                    {
                        messageBuffer.AddRange(serialBuffer);
                        loopCounter = HighResClock.TicksToMs(HighResClock.NowTicks);  //Reset the timer since bytes came in.
                    }

                    if (HighResClock.TicksToMs(HighResClock.NowTicks) - loopCounter > Timeout_ms)
                    {
                        return ResponseMessageError.TIMEOUT_ERROR;
                    }

                    if (messageBuffer.Count >= echo.Length)
                    {
                        messageComplete = true;
                    }

                    Thread.Sleep(1);
                }

                // The loop-break check runs before the echo comparison, since a break report in
                // place of the echo would otherwise only show up as an echo error.
                if (FilterLoopBreakMessage(messageBuffer))
                {
                    return ResponseMessageError.LOOP_BROKEN_ERROR;
                }

                // Compares the first echo.Length bytes one by one; the first mismatch gives
                // ECHO_ERROR.
                for (int i = 0; i < echo.Length; i++)
                {
                    if (echo[i] != messageBuffer[i])
                    {
                        return ResponseMessageError.ECHO_ERROR;
                    }
                }

                //Remove the echo bytes from the buffer
                messageBuffer.RemoveRange(0, echo.Length);
            }

            // With VerifyEcho off, a NoReply message succeeds without reading anything at all.
            if (response.NoReply)  //Just check for error echoes on triggers and such
            {
                return ResponseMessageError.SUCCESS;
            }

            //locals
            byte firstByteMask = VALBEZALoopInMessage8Bit.BOM;
            byte lastByteTarget = VALBEZALoopInMessage8Bit.EOM;

            // Outside master mode, framing uses the fixed masks 0xc0 for the first byte and 0x80
            // for the end byte instead of BOM and EOM.
            if (response.MasterMode == false)
            {
                firstByteMask = 0xc0;
                lastByteTarget = 0x80;
            }

            //start counter
            loopCounter = HighResClock.TicksToMs(HighResClock.NowTicks);

            //Wait for the entire *response* to come in. Add the bytes
            //to a temporary buffer from the internal serial buffer.
            while (true)
            {
                if (messageBuffer.Count > 0)
                {
                    // A first byte without the mask bits gives a format error, and VerifyEcho is
                    // turned back on for later calls.
                    if ((messageBuffer[0] & firstByteMask) != firstByteMask)
                    {
                        VerifyEcho = true;
                        return ResponseMessageError.MESSAGE_FORMAT_ERROR;
                    }

                    // The low nibble of the first byte is combined with the end target to give the
                    // end byte to search for. Outside master mode, a first byte of 0xC3 gives
                    // length 3, so the reply is complete once 0x83 appears anywhere in the buffer.
                    byte message_length = (byte)(messageBuffer[0] & 0x0f);
                    byte lastByteTest = (byte)(lastByteTarget | message_length);
                    int indexOf = messageBuffer.IndexOf(lastByteTest);
                    if (indexOf >= 0)
                        break;
                }

                // More bytes are read only while the end byte has not been found.
                serialBuffer = Comms.Read();

                if (serialBuffer != null)
                {
                    messageBuffer.AddRange(serialBuffer);
                    loopCounter = HighResClock.TicksToMs(HighResClock.NowTicks);  //Reset the timer since bytes came in.
                }

                // Inactivity timeout for the reply phase, measured from the last time bytes
                // arrived.
                if (HighResClock.TicksToMs(HighResClock.NowTicks) - loopCounter > Timeout_ms)
                {
                    return ResponseMessageError.TIMEOUT_ERROR;
                }

                Thread.Sleep(1);
            }

            //construct message from bytes
            byte[] response_bytes = messageBuffer.ToArray();
            // The whole buffer is decoded, including any bytes after the end byte, and
            // DecodeMessage's result becomes this method's result.
            return response.DecodeMessage(response_bytes);
        }

        /// <summary>
        /// Loading is a no-op here, so this loop's settings are not restored from the node.
        /// </summary>
        public override void LoadXML(XmlNode loopNode)
        {
        }

        /// <summary>
        /// Builds a tab-indented loop element holding a fixed type, the name, the Comms settings
        /// and each board's own XML in collection order.
        /// </summary>
        public override String SaveXML()
        {
            // Built by plain concatenation; the Name is XML-escaped.
            String xml = "\t<loop>\n";
            // The type is always written as 8.
            xml += "\t<type>8</type>\n";
            xml += "\t<name>" + System.Security.SecurityElement.Escape(Name) + "</name>\n";

            // Whatever Comms.SaveXML returns is inserted as-is.
            xml += Comms.SaveXML();

            xml += "\t<boards>\n";
            for (int ib = 0; ib < this.VALBEZABoardCollection.Count; ib++)
            {
                xml += this.VALBEZABoardCollection[ib].SaveXML();
            }
            xml += "\t</boards>\n";

            xml += "\t</loop>\n";

            return xml;
        }
    }
}
