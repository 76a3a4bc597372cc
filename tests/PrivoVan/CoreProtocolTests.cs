/*
 * Checks the 8-bit loop protocol on its own and through a CoreBench of simulated boards. It covers
 * how an outgoing frame is built, how a reply's checksum, count, status bits and error code are
 * decoded, and how explicit messages queue by priority. It also checks how a protected command is
 * refused and what a board that never answers does. The first four tests use the message and loop
 * classes directly, with no transport. The last three start a bench and wait on a board event or a
 * blocking call through CoreBench.Await and CoreBench.Within.
 */
using System.Threading.Tasks;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The rules the 8-bit loop jobs rest on: message framing and checksum, status bits, error
    /// replies, the explicit message queue and timeouts.
    /// </summary>
    public class CoreProtocolTests
    {
        /// <summary>
        /// Every test command has the fixed first argument 3, an explicit board-level type and an
        /// empty final string; only the priority, the command byte and the data vary.
        /// </summary>
        private static VALBEZALoopOutMessage8Bit Command(PSIMessagePriority priority, byte command, params byte[] data)
        {
            return new VALBEZALoopOutMessage8Bit(3, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, command, data, "");
        }

        [Fact]
        public void CommandIsFramedAsNibblesWithANegatedChecksum()
        {
            // 0x12 + count 1 + 0xAB = 0xBE, negated 0xFF42.
            Assert.Equal(new byte[] { 0xC3, 0x2, 0x1, 0x1, 0x0, 0xB, 0xA, 0x2, 0x4, 0xF, 0xF, 0x83 },
                Command(PSIMessagePriority.HIGH, 0x12, 0xAB).GetByteArray());
            // A trigger message goes out as the frame's first byte alone; its command and data are
            // not sent.
            VALBEZALoopOutMessage8Bit trigger = Command(PSIMessagePriority.HIGH, 0);
            trigger.TriggerMessage = true;
            Assert.Equal(new byte[] { 0xC3 }, trigger.GetByteArray());
        }

        [Fact]
        public void ReplyIsDecodedOnlyWhenItsChecksumAndCountHold()
        {
            VALBEZALoopInMessage8Bit reply = new VALBEZALoopInMessage8Bit();
            // A reply whose checksum and count hold decodes as SUCCESS, with only the connected
            // bit set and the address 3.
            Assert.Equal(VALBEZALoop.ResponseMessageError.SUCCESS, reply.DecodeMessage(new byte[] { 0xE3, 0x1, 0x0, 0x0, 0x0, 0xF, 0xF, 0xF, 0xF, 0xA3 }));
            Assert.True(reply.Connected);
            Assert.False(reply.Pending || reply.Error || reply.SetupChanged);
            Assert.Equal(3, reply.Address);

            // One nibble changed is enough to break the checksum.
            Assert.Equal(VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR,
                new VALBEZALoopInMessage8Bit().DecodeMessage(new byte[] { 0xE3, 0x1, 0x0, 0x0, 0x0, 0xE, 0xF, 0xF, 0xF, 0xA3 }));
            // A frame cut short is reported as a checksum error, not a format error.
            Assert.Equal(VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR,
                new VALBEZALoopInMessage8Bit().DecodeMessage(new byte[] { 0xE3, 0x1, 0x0, 0xF, 0xA3 }));
            // A count of 5 with two data bytes: the checksum holds but the data runs out.
            Assert.Equal(VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR,
                new VALBEZALoopInMessage8Bit().DecodeMessage(new byte[] { 0xE3, 0x1, 0x0, 0x5, 0x0, 0x1, 0x0, 0x2, 0x0, 0x7, 0xF, 0xF, 0xF, 0xA3 }));
        }

        [Fact]
        public void ErrorReplyCarriesItsCodeAndTheStatusBits()
        {
            // Status 0x17 (connected, pending, error, setup changed), data -203 little-endian.
            VALBEZALoopInMessage8Bit reply = new VALBEZALoopInMessage8Bit();
            Assert.Equal(VALBEZALoop.ResponseMessageError.SUCCESS,
                reply.DecodeMessage(new byte[] { 0xE3, 0x7, 0x1, 0x2, 0x0, 0x5, 0x3, 0xF, 0xF, 0x3, 0xB, 0xE, 0xF, 0xA3 }));
            Assert.True(reply.Error && reply.Pending && reply.SetupChanged && reply.Connected);
            Assert.Equal(-203, reply.ErrorCode);
            // The name given for -203 matches ErrorCodes.CommandProtected, which the password test
            // receives.
            Assert.Equal("CommandProtected", reply.ErrorMessage);
        }

        [Fact]
        public void ExplicitQueueServesTheHighestPriorityFirstWithinItsLimits()
        {
            VALBEZALoop8Bit loop = new VALBEZALoop8Bit();
            VALBEZALoopOutMessage8Bit low = Command(PSIMessagePriority.LOW, 1), high = Command(PSIMessagePriority.HIGH, 2), utmost = Command(PSIMessagePriority.UTMOST, 3);
            // A limit of 1 on HIGH refuses a second HIGH message but leaves the LOW and UTMOST
            // queues open.
            loop.SetQueueSizeLimit(PSIMessagePriority.HIGH, 1);
            Assert.True(loop.ExplicitMessageEnqueue(low));
            Assert.True(loop.ExplicitMessageEnqueue(high));
            Assert.False(loop.ExplicitMessageEnqueue(Command(PSIMessagePriority.HIGH, 4)));
            Assert.True(loop.ExplicitMessageEnqueue(utmost));
            // UTMOST comes out first although it was queued last.
            Assert.Same(utmost, loop.ExplicitMessageDequeue());

            // In HighPriority mode, MEDIUM is refused on enqueue and LOW is held back, so after
            // high the queue looks empty.
            loop.operatingMode = VALBEZALoop.OperatingMode.HighPriority;
            Assert.False(loop.ExplicitMessageEnqueue(Command(PSIMessagePriority.MEDIUM, 5)));
            Assert.Same(high, loop.ExplicitMessageDequeue());
            Assert.Null(loop.ExplicitMessageDequeue());
            loop.operatingMode = VALBEZALoop.OperatingMode.Normal;
            // Back in Normal mode, the LOW message that was held back comes out.
            Assert.Same(low, loop.ExplicitMessageDequeue());
        }

        [Fact]
        public void ProtectedCommandIsRefusedUntilThePasswordIsGiven()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 1 }, new byte[] { 1 }))
            {
                bench.Start(1);
                VALBEZA_I400Board board = bench.I400(1);
                TaskCompletionSource<VALBEZABoard.ErrorCodes> refused = new TaskCompletionSource<VALBEZABoard.ErrorCodes>();
                board.SetSerialNumberIn += code => refused.TrySetResult(code);
                // Without the password the board answers CommandProtected, and the simulated
                // serial number stays at ten zero bytes.
                board.SetSerialNumber(new byte[] { 9 }, false, PSIMessagePriority.MEDIUM);
                Assert.Equal(VALBEZABoard.ErrorCodes.CommandProtected, CoreBench.Await(refused));
                Assert.Equal(new byte[10], bench.Simulated(1).SerialNumber);

                TaskCompletionSource<VALBEZABoard.ErrorCodes> accepted = new TaskCompletionSource<VALBEZABoard.ErrorCodes>();
                // A second handler is added; the first one's source has already completed, so its
                // TrySetResult is ignored.
                board.SetSerialNumberIn += code => accepted.TrySetResult(code);
                // The password goes out before the serial number on the same priority, so the
                // serial number is accepted.
                board.SetPassword(12345, false, PSIMessagePriority.MEDIUM);
                board.SetSerialNumber(new byte[] { 9 }, false, PSIMessagePriority.MEDIUM);
                Assert.Equal(VALBEZABoard.ErrorCodes.None, CoreBench.Await(accepted));
                Assert.Equal(9, bench.Simulated(1).SerialNumber[0]);
            }
        }

        [Fact]
        public void BoardThatDoesNotAnswerRaisesItsTimeoutError()
        {
            // Board 9 is configured but not simulated, so it never answers.
            using (CoreBench bench = new CoreBench(new byte[] { 1 }, new byte[] { 1, 9 }))
            {
                // A 200 ms timeout lets the missing board time out quickly.
                bench.Loop.Timeout_ms = 200;
                ReadbackChannel timeout = new ReadbackChannel();
                TaskCompletionSource<object> raised = new TaskCompletionSource<object>();
                // Only a true update, a raised timeout error, completes the wait.
                timeout.updateControls += data => { if ((bool)data.data) raised.TrySetResult(null); };
                bench.Board(9).TimeoutError = timeout;

                bench.Start(1);
                CoreBench.Await(raised);
                Assert.False(bench.Board(9).Connected);
            }
        }

        [Fact]
        public void BlockingFetchFromABoardThatDoesNotAnswerReturnsTheTimeoutCode()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 1 }, new byte[] { 9 }))
            {
                bench.Loop.Timeout_ms = 200;
                bench.Start();
                float bias = 0;
                // The blocking fetch must come back with -902 within ten seconds instead of
                // hanging.
                Assert.Equal(-902, CoreBench.Within(() => bench.I400(9).GetSignalBiasI400(ref bias), 10000));
            }
        }
    }
}
