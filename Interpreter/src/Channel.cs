/*
 * Holds what every interpreter channel shares: a name, the wire it binds to, scaling (A, B, C, log
 * and abs), a limit, a capacity and the screen controls attached to it. CreateChannel builds a
 * ReadbackChannel or a CommandChannel from an XML node's attributes. It returns null when name or
 * wire is missing or when any numeric attribute fails to convert. Subclasses push data to their
 * controls through UpdateScreenControls and tell listeners through raise_DataUpdateEvent, while
 * GetData reads the value back from the first attached control.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using SolriVia;
namespace Interpreter
{
	public abstract class Channel
	{
		protected string _name;
		protected string _wire;
		protected PTCHardwareLink ptcHardwareLink;
		protected List<PTCScreenControl> PTCScreenControlCollection;
		protected Enum _dataType;
		protected Double _scaleA;
		protected Double _scaleB;
		protected Double _scaleC;
		protected Boolean _scaleLog;
		protected Boolean _scaleAbs;
		protected Double _limit;
		protected Capacity _capacity;
		public delegate void DataUpdateDelegate(PTCData data);
		public Capacity capacity
		{
			get
			{
				Capacity temp = _capacity;
				return temp;
			}
			set { _capacity = value; }
		}
		
		public double limit
		{
			get
			{
				Double temp = _limit;
				return temp;
			}
			set { _limit = value; }
		}
		
		public Boolean scaleAbs
		{
			get
			{
				Boolean temp = _scaleAbs;
				return temp;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { _scaleAbs = value; }
		}


		public Boolean scaleLog
		{
			get
			{
				Boolean temp = _scaleLog;
				return temp;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { _scaleLog = value; }
		}


		public double scaleA
		{
			get
			{
				Double temp = _scaleA;
				return temp;
			}
			set { _scaleA = value; }
		}


		public double scaleB
		{
			get
			{
				Double temp = _scaleB;
				return temp;
			}
			set { _scaleB = value; }
		}


		public double scaleC
		{
			get
			{
				Double temp = _scaleC;
				return temp;
			}
			set { _scaleC = value; }
		}
		
		public Enum dataType
		{
			get
			{
				Enum temp = _dataType;
				return temp;
			}
			set { _dataType = value; }
		}
		
		public String name
		{
			get
			{
				String temp = _name;
				return temp;
			}
		}
		
		public String wire
		{
			get
			{
				String temp = _wire;
				return temp;
			}
		}
		
		public static Channel CreateChannel(XmlNode channelNode, Type channelType)
		{
			Channel temp = null;
			Channel return_ = null;
			XmlAttribute name = null;
			XmlAttribute wire = null;
			XmlAttribute log = null;
			XmlAttribute abs = null;
			XmlAttribute scaleA = null;
			XmlAttribute scaleB = null;
			XmlAttribute scaleC = null;
			XmlAttribute limit = null;
			temp = null;
			name = channelNode.Attributes["name"];
			wire = channelNode.Attributes["wire"];
			// Without both name and wire, temp stays null and the method returns null.
			if(name != null && wire != null)
			{
				if(channelType == typeof(ReadbackChannel))
				{
					temp = new ReadbackChannel(name.Value, wire.Value);
				}
				else
				{
					if(channelType == typeof(CommandChannel))
					{
						temp = new CommandChannel(name.Value, wire.Value);
					}
				}
				log = channelNode.Attributes["log"];
				if(log != null)
				{
					try
					{
						temp.scaleLog = true;
					}
					catch(Exception)
					{
						return null;
					}
				}
				abs = channelNode.Attributes["abs"];
				if(abs != null)
				{
					try
					{
						temp.scaleAbs = true;
					}
					catch(Exception)
					{
						return null;
					}
				}
				scaleA = channelNode.Attributes["scaleA"];
				if(scaleA != null)
				{
					try
					{
						Double d = Convert.ToDouble(scaleA.Value);
						temp.scaleA = d;
					}
					catch(Exception)
					{
						return null;
					}
				}
				scaleB = channelNode.Attributes["scaleB"];
				if(scaleB != null)
				{
					try
					{
						Double d = Convert.ToDouble(scaleB.Value);
						temp.scaleB = d;
					}
					catch(Exception)
					{
						return null;
					}
				}
				scaleC = channelNode.Attributes["scaleC"];
				if(scaleC != null)
				{
					try
					{
						Double d = Convert.ToDouble(scaleC.Value);
						temp.scaleC = d;
					}
					catch(Exception)
					{
						return null;
					}
				}
				limit = channelNode.Attributes["limit"];
				if(limit != null)
				{
					try
					{
						Double d = Convert.ToDouble(limit.Value);
						temp.limit = d;
					}
					catch(Exception)
					{
						return null;
					}
				}
			}
			return_ = temp;
			return return_;
		}
		
		public Channel(String name, String wire)
		{
			_name = name;
			_wire = wire;
			PTCScreenControlCollection = new List<PTCScreenControl>();
			// Defaults A=0, B=1, C=0 with log and abs off; these are the values any attribute left
			// out of the XML keeps.
			_scaleA = 0;
			_scaleB = 1;
			_scaleC = 0;
			_scaleLog = false;
			_scaleAbs = false;
			_capacity = Capacity.Multiple;
			// An infinite limit means CommandChannel.SetValue never refuses a value on size. With
			// limit 10, a value of -12 is refused because Math.Abs(-12) > 10.
			_limit = double.PositiveInfinity;
			return;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public Boolean Empty()
		{
			Boolean ret;
			{
				Int32 isEmpty = 0;
				// Empty is true only when no screen control is attached.
				if(PTCScreenControlCollection.Count == 0)
				{
					isEmpty = 1;
				}
				ret = isEmpty != 0;
			}
			return ret;
		}
		
		public virtual PTCData GetData()
		{
			PTCData temp;
			if(!(Empty()))
			{
				// Only the first attached control is read, even when a Multiple channel holds
				// several; with none attached the result is null.
				temp = PTCScreenControlCollection[0].GetData();
			}
			else
			{
				temp = null;
			}
			return temp;
		}
		
		public virtual void SetPTCHardwareLink(PTCHardwareLink ptcHardwareLink)
		{
			this.ptcHardwareLink = ptcHardwareLink;
			return;
		}
		
		public virtual void AddScreenControl(PTCScreenControl ptcScreenControl)
		{
			// A Single channel accepts exactly one control, and a second AddScreenControl throws.
			// Multiple has no bound.
			if(_capacity == Capacity.Single && PTCScreenControlCollection.Count > 0)
			{
				throw new Exception("Error. Cannot add more than one screen control to '" + _name + "' channel.");
			}
			PTCScreenControlCollection.Add(ptcScreenControl);
		}
		
		public event DataUpdateDelegate DataUpdateEvent;
		protected void raise_DataUpdateEvent(PTCData value0)
		{
			DataUpdateDelegate handler = null;
			// The delegate is copied to a local so the null check and the call see the same
			// subscriber list.
			handler = this.DataUpdateEvent;
			if(handler != null)
			{
				handler(value0);
			}
		}
		public abstract void UpdateScreenControls(PTCData data);
	}
}
