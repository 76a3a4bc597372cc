/*
 * Base for every device link: it holds the native hardware pointer, the named wires that channels
 * attach to, and status flags that subclasses set, and a static table maps device error codes to
 * names. CreatePTCHardwareLink picks the concrete link from a type string. AddChannel needs the
 * wire dictionary that InitializeWires creates, so wires must be built before channels are added
 * from XML.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

namespace Interpreter
{
	public abstract class PTCHardwareLink
	{
		unsafe protected PrivoVan32_MessageHandler     IncomingMessageHandler;

		protected PrivoVan32_ResponseHandler    VoidReturnHandler;
		protected PrivoVan32_ResponseHandler    RoutableCallbackHandler;

		unsafe PrivoVan32.PTCHardware *ptcHardware;

		unsafe protected PrivoVan32.PTCLoopInMessage *incomingMessage;

		static Dictionary<short, string> ErrorList;

		protected bool disabled;

		protected string _name;

		protected List<Channel> ChannelCollection;
		/// <summary>
		/// Null until InitializeWires runs; keyed by the name that channels give in their wire
		/// attribute.
		/// </summary>
		protected Dictionary<string, Wire> wires;

		protected bool _ProcessIO;
		protected bool _MessageIn;
		/// <summary>
		/// Set by board links: _MessageIn after an IO record is processed, and _ErrorState from
		/// each checked reply's error code; only _MessageIn has a public getter here.
		/// </summary>
		protected bool _ErrorState;

		public abstract void InitializeWires();
		public abstract void InitializeDeviceSpecificWires();
		[return : MarshalAs(UnmanagedType.U1)]
		public abstract bool WiresSatisfied();
		[return : MarshalAs(UnmanagedType.U1)]
		public abstract bool GoToSafeState();
		[return : MarshalAs(UnmanagedType.U1)]
		public abstract bool GetConnectedState();
		public abstract void BlindConnect();
		public abstract void SetDeviceError(PrivoVan32.PTC_Return ret);

		protected PTCHardwareLink()
		{
		}

		protected PTCHardwareLink(string name)
		{
			_name = name;
		}

		/// <summary>
		/// Sends a command channel's value to the device through the channel's wire. False when the wire
		/// takes no commands here; the device's reply comes back through RouteCallback.
		/// </summary>
		[return : MarshalAs(UnmanagedType.U1)]
		public virtual bool SetValue(CommandChannel channel, PTCData data)
		{
			return false;
		}
		
		public bool Disabled
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get { return disabled; }
		}

		public bool MessageIn
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get { return _MessageIn; }
		}

		public bool ProcessIO
		{
			[return : MarshalAs(UnmanagedType.U1)]
			get { return _ProcessIO; }
			[param : MarshalAs(UnmanagedType.U1)]
			set { _ProcessIO = value; }
		}

		public string name
		{
			get 
			{ 
				return _name;
			}
			set 
			{
				_name = value;
			}
		}

		public virtual void RouteCallback(PrivoVan32.PTC_Return ret)
		{
			
		}
		unsafe public virtual void IncomingMessage(PrivoVan32.PTCLoopInMessage *incomingMessage)
		{
			
		}

		static public PTCHardwareLink CreatePTCHardwareLink(string type, string name)
		{
			PTCHardwareLink link = null;

			link = null;

			// Comparison is exact and case-sensitive; "A500" and "A500_R5T5" both give an
			// A500Link, and any other string gives null.
			if(type == "M10")
			{
				link = new M10Link(name);
			}
			else if(type == "I3200")
			{
				link = new I3200Link(name);
			}
			else if(type == "I200")
			{
				link = new I200Link(name);
			}
			else if(type == "A500")
			{
				link = new A500Link(name);
			}
			else if(type == "A500_R5T5")
			{
				link = new A500Link(name);
			}
			else if(type == "F100")
			{
				link = new F100Link(name);
			}
			
			return link;
		}

		unsafe protected delegate void PrivoVan32_MessageHandler(PrivoVan32.PTCLoopInMessage *incomingMessage);
		protected delegate void PrivoVan32_ResponseHandler(PrivoVan32.PTC_Return ret);

     	/// <summary>
     	/// Runs once before the type is first used. Dictionary.Add would throw on a repeated code,
     	/// so each code appears once, though two codes can share a name.
     	/// </summary>
     	static PTCHardwareLink()
		{
			ErrorList = new Dictionary<short, string>();

			ErrorList.Add(14, "DeviceDisabled");
			ErrorList.Add(13, "DataOutOfRange");
			ErrorList.Add(10, "A500LoopBreakError");
			ErrorList.Add(9, "MotionControllerError");
			ErrorList.Add(8, "MotionControllerCommsError");
			ErrorList.Add(7, "InvalidDevice");
			ErrorList.Add(6, "InvalidVersion");
			ErrorList.Add(5, "FileError");
			ErrorList.Add(4, "Timeout");
			ErrorList.Add(3, "BadEcho");
			ErrorList.Add(2, "BadTag");			
			ErrorList.Add(1, "BadChecksum");
			ErrorList.Add(0, "None");
			ErrorList.Add(-113, "UndefinedHeader");
			ErrorList.Add(-115, "UnexpectedNumberOfParameters");
			ErrorList.Add(-120, "NumericDataError");
			ErrorList.Add(-121, "InvalidcharacterInNumber");
			ErrorList.Add(-200, "NotConnected");
			ErrorList.Add(-203, "CommandProtected");
			ErrorList.Add(-221, "SettingConflict");
			ErrorList.Add(-222, "DataOutOfRange");
			ErrorList.Add(-224, "IllegalParameterValue");
			ErrorList.Add(-230, "DataCorruptOrStale");
			ErrorList.Add(-240, "HardwareError");
			ErrorList.Add(-241, "HardwareMissing");
			ErrorList.Add(-253, "CorruptMedia");
			ErrorList.Add(-291, "OutOfMemory");
			ErrorList.Add(-311, "DeviceBusy");
			ErrorList.Add(-335, "ProgramNotLoaded");
			ErrorList.Add(-350, "QueueOverflow");
			ErrorList.Add(-401, "DataNotAvailable");
			ErrorList.Add(-901, "Overflow");
			ErrorList.Add(-903, "_Timeout");
			ErrorList.Add(-904, "MsgLength");
			ErrorList.Add(-905, "DeviceTypeConflict");
			ErrorList.Add(-906, "Checksum");
			ErrorList.Add(-907, "ProgramNotFound");
			ErrorList.Add(-908, "FlashError");
			ErrorList.Add(-909, "StateConflict");
			ErrorList.Add(-910, "InvalidLoop");
			ErrorList.Add(-911, "LocalMode");
			ErrorList.Add(-912, "_InvalidDevice");
			ErrorList.Add(-913, "NotYetSupported");
			ErrorList.Add(-914, "DeviceNotReady");
		}

		static public string GetErrorString(short error)
		{
			// Returns null for a code not in the table rather than throwing.
			if(ErrorList.ContainsKey(error))
			{
				return ErrorList[error];
			}
			else
			{
				return null;
			}
		}

		[return : MarshalAs(UnmanagedType.U1)]
		public bool SetDisabled(
			[MarshalAs(UnmanagedType.U1)] bool disabled)
		{
			bool rc = true;
			
			// Disabling first asks the device for its safe state and returns that result, but the
			// flag is set even when that fails; enabling always returns true.
			if(disabled == true)
			{
				rc = GoToSafeState();			
			}

			this.disabled = disabled;

			return rc;
		}

		virtual public Channel AddChannel( XmlNode channelNode )
		{
			Channel channel = null;
			string wireName = null;
		
			XmlAttribute attr = null;		

			// A node without a wire attribute, or naming an unknown wire, yields null. For a known
			// wire, the channel is built as the wire's channel type, takes the wire's data type
			// and capacity, and is registered, where Wire.AddChannel can throw if the wire is
			// full.
			attr = channelNode.Attributes["wire"];

			if(attr != null)
			{			
				wireName = attr.Value;

				if(wires.ContainsKey(wireName))
				{
					channel = Channel.CreateChannel(channelNode, wires[wireName].channelType);

					if(channel != null)
					{
						channel.dataType = wires[wireName].dataType;
						channel.capacity = wires[wireName].capacity;		
						wires[wireName].AddChannel(channel);
					}

					return channel;
				}
			}

			return null;
		}

		unsafe virtual public void SetHardware(PrivoVan32.PTCHardware *device)
		{
			ptcHardware = device;
		}

		virtual public void SendIO()
		{
			
		}

		virtual public void SetBufferedMode(
			[param : MarshalAs(UnmanagedType.U1)] bool mode)
		{
			
		}
	
	}
}
