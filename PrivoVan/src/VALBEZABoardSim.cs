using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Threading;

namespace PrivoVan
{
	/// <summary>
	/// VALBEZABoardSim Class formally known as DAQRead
	/// Simulates the communications that occur with M20 boards.  Responds to messages sent to its address.
	/// </summary>
	[ComVisible(false)]
	public class VALBEZABoardSim : IOStream
	{
		/// <summary>
		/// Backing variable for DeviceReceiveChannel
		/// </summary>
		private Channel _DeviceReceiveChannel;
		/// <summary>
		/// Backing variable for DeviceTransmitChannel
		/// </summary>
		private Channel _DeviceTransmitChannel;
		/// <summary>
		/// DAQRead Thread
		/// </summary>
		private Thread FormMessageThread;
		/// <summary>
		/// Boolean flag for the DAQRead Messaging Thread
		/// </summary>
		private bool form;
		/// <summary>
		/// Queue of received messages
		/// </summary>
		private System.Collections.Queue InBuffer = System.Collections.Queue.Synchronized(new System.Collections.Queue());
		/// <summary>
		/// Raw bytes from the bus accumulate here and are only ever appended to; the forming loop
		/// rescans the whole list each pass.
		/// </summary>
		private System.Collections.ArrayList buildMessage = new System.Collections.ArrayList();
		/// <summary>
		/// Backing variable for Address property
		/// </summary>
		private byte _Address = 0;
		/// <summary>
		/// Message number counter
		/// </summary>
		private byte counter = 0;

		#region [Initializers]

		public VALBEZABoardSim()
		{
		}

		#endregion

		#region [Process Incoming Message Thread]
		/// <summary>
		/// Method that is called by the DAQRead's Message Thread
		/// </summary>
		private void FormMessages()
		{
			while (form)
			{
				

				// Every pass restarts at index zero, so a message already enqueued is decoded and
				// enqueued again on the next pass.
				lock (this)
				for (int x = 0; x < buildMessage.Count; x++)
				{
					// A byte whose high nibble is 0x8 or 0x9 marks a candidate start of message.
					if(((byte)buildMessage[x] & 0xF0) == 0x80 ||
						((byte)buildMessage[x] & 0xF0) == 0x90)
					{
						// Bytes are taken from just after the start byte; failed decodes are
						// dropped silently.
						byte[] temp = GetByteArrayFromArrayList(buildMessage, x + 1, true);
						VALBEZALoopInMessage8Bit msg = new VALBEZALoopInMessage8Bit();
						if (msg.DecodeMessage(temp) == VALBEZALoop.ResponseMessageError.SUCCESS)
						{
							InBuffer.Enqueue(msg);
						}
					}
				}

				// The one-millisecond sleep keeps this polling loop from spinning a core.
				Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Processes incoming messages to the DAQRead
		/// </summary>
		/// <param name="data">Event arguments containing the parameters of the thread event.</param>
		private void ProcessIncomingMessage(DataType data)
		{
			// Locks the append; the forming thread scans the list under the same lock.
			lock (this)
			{			
				byte[] msg = (byte[])data.data;				

				buildMessage.AddRange(msg);
			}
		}
		#endregion

		protected override void InBufferMonitor()
		{
			while (monitor)
			{
				// Queue is synchronized, since the forming thread enqueues while this thread
				// dequeues.
				if (InBuffer.Count > 0)
				{					
					VALBEZALoopInMessage8Bit msg = (VALBEZALoopInMessage8Bit)InBuffer.Dequeue();
					// Every decoded message is echoed back on the bus before any address check.
					if (ReceiveChannel != null)
					{
						DeviceTransmitChannel.updateChannel(new ByteArrayData(msg.RawMessage));
					}
					else
					{
						DeviceTransmitChannel.setValue(new ByteArrayData(msg.RawMessage));
					}

					//Board specifics
					if(msg.Address == Address)
					{
						VALBEZA_I400Board testBoard = new VALBEZA_I400Board() { Address = Address };
						// The payload holds the counter twice; the post-increment makes the second
						// byte equal the first, and the byte counter wraps from 255 to 0.
						VALBEZALoopOutMessage8Bit response = new VALBEZALoopOutMessage8Bit(testBoard, default(PSIMessagePriority), default(VALBEZALoopOutMessage.MessageType), (byte)0, new byte[] { counter, counter++ }, "NULL");
						if (ReceiveChannel != null)
						{
							DeviceTransmitChannel.updateChannel(new ByteArrayData(response.GetByteArray()));
						}
						else
						{
							DeviceTransmitChannel.setValue(new ByteArrayData(response.GetByteArray()));
						}
					}
				}
				Thread.Sleep(1);
			}
		}


		/// <summary>
		/// Verifies the incoming and outgoing channels are correctly assigned.
		/// </summary>
		public override void assignChannels()
		{
			// Transmit and receive are swapped so the device listens on the tester's transmit
			// channel and talks on its receive channel.
			if (TransmitChannel != null)
			{
				DeviceReceiveChannel = TransmitChannel;
			}

			if (ReceiveChannel != null)
			{
				DeviceTransmitChannel = ReceiveChannel;
			}

			// Throws if neither a prior DeviceReceiveChannel nor TransmitChannel was set.
			DeviceReceiveChannel.controlHardware = this;
		}

		/// <summary>
		/// Called when the IOStream's incoming Channel's value is updated
		/// </summary>
		/// <param name="wire">Integer defining an individual wire within the Channel or cluster of Channels.</param>
		/// <param name="data">Parameters of the thread event.</param>
		/// <returns>Returns True.</returns>
		public override bool setValue(int wire, DataType data)
		{
			// Process incoming message
			ProcessIncomingMessage(data);

			return true;
		}

		/// <summary>
		/// Starts the DAQRead's Messaging Thread.
		/// </summary>
		public override void InitializeHardware()
		{
			// instantiate the thread and start it
			FormMessageThread = new Thread(new ThreadStart(FormMessages));
			form = true;
			FormMessageThread.Start();
		}

		/// <summary>
		/// Stops the DAQRead's Messaging Thread.
		/// </summary>
		public override void shutdownHardware()
		{
			// Only clears the flag; the thread exits after its current pass and is not joined.
			form = false;
		}

		/// <summary>
		/// Not Defined for VALBEZABoardSim
		/// </summary>
		public override void ResetPort()
		{
		}

		/// <summary>
		/// Not Defined for VALBEZABoardSim
		/// </summary>
		public override void LoadXML(XmlNode loopNode)
		{
		}

		/// <summary>
		/// Not Defined for VALBEZABoardSim
		/// </summary>
		/// <returns></returns>
		public override string SaveXML()
		{
			return null;
		}

        #region [Channels]
        /// <summary>
        /// Sets/Gets Channel that the DAQRead Vi uses for receiving messages.
        /// </summary>
        [Category("Channels")]
		public Channel DeviceReceiveChannel
		{
			get { return _DeviceReceiveChannel; }
			set
			{
				_DeviceReceiveChannel = value;
			}
		}
		/// <summary>
		/// Sets/Gets Channel that the DAQRead Vi uses for sending messages.
		/// </summary>
		[Category("Channels")]
		public Channel DeviceTransmitChannel
		{
			get { return _DeviceTransmitChannel; }
			set
			{
				_DeviceTransmitChannel = value;
			}
		}
		#endregion

		#region [General DAQRead Parameters]
		/// <summary>
		/// Sets/Gets the device's address on the bus.
		/// </summary>
		[Category("Board Parameters")]
		public byte Address
		{
			get { return _Address; }
			set
			{
				_Address = value;
			}
		}
		#endregion
	}
}
