using System.Threading;

namespace PrivoVan
{
	/// <summary>
	/// 
	/// CNMC communication state and comm error checking
	/// 
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public abstract class CNMCCommState
	{

		//Static variables shared between states for sending and recieving
		protected static string currentOutMessage;
		/// <summary>
		/// These are static, so they are shared by every comm state of every CNMC_PWS in the
		/// process, and only one exchange can be in progress at a time.
		/// </summary>
		protected static string currentInMessage;
		protected static bool sendNext;
		/// <summary>
		/// Every sending comm state runs its own send thread on the shared flag, so a thread
		/// takes the turn to send under this lock; otherwise two could send the same character.
		/// </summary>
		protected static readonly object sendTurn = new object();
		protected static int outPtr;
		protected static readonly int maxTimeouts = 3;
		protected static int timeoutCount;
        
		protected CNMC_PWS cnmc;

		protected CNMCState cnmcState;

		/// <summary>
		/// 
		/// The different ways you may approach communiation with
		/// a CNMC
		/// 
		/// </summary>
		/// <param name="cnmcState">
		/// The higher level state currently present, will be 
		/// the state to which messages should be relayed when
		/// the communication is complete
		/// </param>
		/// <param name="cnmc">
		/// The CNMC device we are talking to
		/// </param>
		public CNMCCommState(CNMCState cnmcState, CNMC_PWS cnmc)
		{
			this.cnmcState = cnmcState;

			this.cnmc = cnmc;
		}

		/// <summary>
		/// 
		/// Flushes any present out messages of the comm state, done for things like errors and other protocol steps
		/// 
		/// </summary>
		public static void resetBuffers()
		{
			// Leaves the line ready for a fresh message. The states call this between the commands
			// of a batch.
			currentOutMessage = null;
			currentInMessage = null;
			sendNext = true;
			outPtr = 0;
			timeoutCount = 0;
		}

		/// <summary>
		/// 
		/// Sends the newly received incoming data to onlookers 
		/// at CNMC hardware level
		/// 
		/// </summary>
		public abstract void send();

		/// <summary>
		/// 
		/// Queues Messages for sending to CNMC, lets higher level know
		/// what to send and highest level interaction doesn't need to know
		/// about the communication.  Like in the UDP interface.
		/// 
		/// </summary>
		/// <param name="message">The message we would like to send</param>
		public void loadOutBuffer(string message)
		{
			// Only sets the message. The send thread starts sending once it sees a non-null
			// message.
			currentOutMessage = message;
		}

		/// <summary>
		/// 
		/// Gets a socket character to single high level nonblocking receive
		/// 
		/// </summary>
		/// <param name="inChar"></param>
		public abstract void receive(string inChar);
	}

	/// <summary>
	/// 
	/// Process to send that was taken from the master VALBEZABoard
	/// 
	/// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCCommSending : CNMCCommState
	{
		private bool error = false;
		private bool errorEchoed = false;

		private Thread sendThread;
		private bool sending;

		/// <summary>
		/// 
		/// The different ways you may approach communiation with
		/// a CNMC
		/// 
		/// </summary>
		/// <param name="cnmcState">
		/// The higher level state currently present, will be 
		/// the state to which messages should be relayed when
		/// the communication is complete
		/// </param>
		/// <param name="cnmc">
		/// The CNMC device we are talking to
		/// </param>
		public CNMCCommSending(CNMCState cnmcState, CNMC_PWS cnmc) : base(cnmcState, cnmc)
		{
			// The thread starts immediately, and the shared sendNext flag lets the first character
			// go out as soon as a message is loaded.
			sendNext = true;
			sendThread = new Thread(new ThreadStart(send));
            sendThread.Priority = ThreadPriority.AboveNormal;
			sending = true;
			sendThread.Start();
		}

		/// <summary>
		/// 
		/// Sends outgoing communication with the CNMC, the sending thread
		/// 
		/// </summary>
		public override void send()
		{
			// Sends one character at a time. receive raises sendNext only when that character's
			// echo matches, so the next one waits for the echo.
			while (sending)
			{
				if (currentOutMessage != null)
				{
					if (error)//Send out error then go back to send mode to complete the protocol
					{
						if (!errorEchoed)
						{
							// On a mismatched echo, a single backslash is sent. outPtr is not
							// advanced, so the same character is sent again after the backslash
							// echo clears the error.
							cnmc.sendRaw("\\");
							errorEchoed = true;
						}
					}
					else
					{
						bool turn;
						lock (sendTurn)
						{
							// Only a thread that takes the turn clears the flag: the echo raises it
							// outside this lock, and a clear on every pass could undo that raise.
							turn = sendNext;
							if (turn)
								sendNext = false;
						}
						if (turn)
						{
							// The character is read once: its echo may move outPtr on before the
							// check below.
							string outChar = currentOutMessage[outPtr].ToString();
							cnmc.sendRaw(outChar);

							// The carriage return is sent without waiting for its echo. By this
							// point the comm state has already switched to receiving.
							if (outChar == "\r")
							{
								resetOutBuffers();
								sending = false;
								sendThread.Abort();
								//Done Sending
							}
						}
					}
				}
				Thread.Sleep(1);
			}
		}

		private void resetOutBuffers()
		{
			outPtr = 0;
			currentOutMessage = null;
		}

		/// <summary>
		/// 
		/// Receives an incoming character to check against a sent one.
		/// 
		/// </summary>
		/// <param name="inChar">The newly received character</param>
		public override void receive(string inChar)
		{

            // Serializes receive calls on this instance. The send thread does not take this lock.
            lock (this)
            {

                if (currentOutMessage != null)
                {
                    if (error)
                    {
                        if (inChar == "\\")
                        {
                            error = false;
                            sendNext = true;
                        }
                    }
                    else
                    {
                        if (inChar == currentOutMessage[outPtr].ToString())
                        {
                            // Example: for "{1}B1\r" (length 6), the echo of index 4 triggers the
                            // switch, and outPtr becomes 5 so the send thread sends the carriage
                            // return next.
                            if (outPtr++ == currentOutMessage.Length - 2)//Check to see if the last character was reflected and transition to receive
                                cnmcState.changeCommState(new CNMCCommReceiving(cnmcState, cnmc));
                            sendNext = true;
                        }
                        else//Not the expected return character exit to send error mode of communication
                        {
                            error = true;
                            errorEchoed = false;
                        }
                    }
                }

            }

		}
	}

	/// <summary>
	/// 
	/// Receiving process for the CNMC
	/// 
	/// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CNMCCommReceiving : CNMCCommState
	{


		/// <summary>
		/// 
		/// The different ways you may approach communiation with
		/// a CNMC
		/// 
		/// </summary>
		/// <param name="cnmcState">
		/// The higher level state currently present, will be 
		/// the state to which messages should be relayed when
		/// the communication is complete
		/// </param>
		/// <param name="cnmc">
		/// The CNMC device we are talking to
		/// </param>
		public CNMCCommReceiving(CNMCState cnmcState, CNMC_PWS cnmc)
			: base(cnmcState, cnmc)
		{
			// Shared static field, emptied at the start of each reply.
			currentInMessage = "";
		}

		/// <summary>
		/// 
		/// Not needed, inheritited from virtual class
		/// 
		/// </summary>
		public override void send()
		{

		}

		/// <summary>
		/// 
		/// Receives an incoming character to check against a sent one.
		/// 
		/// </summary>
		/// <param name="inChar">The newly received character</param>
		public override void receive(string inChar)
		{
			//Build up read message	
			if (inChar == "\r")
			{
				// Every received character is echoed back to the electrometer, the final carriage
				// return included. The carriage return is not added to the message passed up.
				cnmc.sendRaw(inChar.ToString());
				// The new sending comm state starts its own send thread, ready for the next
				// command the state's sendMessages loads. It comes before the reply is passed up:
				// a last reply makes the next state start sending, and the line is not freed again
				// after that.
				cnmcState.changeCommState(new CNMCCommSending(cnmcState, cnmc));
				cnmcState.messageBack(currentInMessage);
			}
			else
			{
				currentInMessage += inChar;
				cnmc.sendRaw(inChar.ToString());
			}
		}
	}
}
