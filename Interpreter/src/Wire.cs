/*
 * Connects a device's named signal to the channels that read or command it. Readback and command
 * channels are kept in separate lists, data or errors are pushed to all of them, and reads come
 * from the first channel of the wire's own channel type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Interpreter
{
	public class Wire
	{
		string _name;
		Type _channelType;
		List<ReadbackChannel> _ReadbackChannelCollection;
		List<CommandChannel> _CommandChannelCollection;
		Enum _dataType;
		Capacity _capacity;

		public Capacity capacity
		{
			get { return _capacity; }
		}

		public Enum dataType
		{
			get { return _dataType; }
		}

		public List<ReadbackChannel> ReadbackChannelCollection
		{
			get { return _ReadbackChannelCollection; }
		}

		public List<CommandChannel> CommandChannelCollection
		{
			get { return _CommandChannelCollection; }
		}

		public Type channelType
		{
			get { return _channelType; }
		}

		public string name
		{
			get { return _name; }
		}
		
		public Wire(string name, Type channelType, Capacity capacity, PTCData.DataType dataType)
		{
			_name = name;
			_channelType = channelType;
			_capacity = capacity;
			_dataType = dataType;
			_ReadbackChannelCollection = new List<ReadbackChannel>();
			_CommandChannelCollection = new List<CommandChannel>();
		}

		public void AddChannel(Channel channel)
		{
			// A Single wire holds one channel in total across both lists, so a second channel of
			// either kind throws.
			if(capacity == Capacity.Single)
			{
				if(_ReadbackChannelCollection.Count > 0 || _CommandChannelCollection.Count > 0)
				{
					throw new Exception("Error. Cannot add more than one channel to '" + _name + "' wire.");
				}
			}

			// Only the exact class or a direct subclass is recognized; a class two levels down
			// throws as unknown.
			if(channel.GetType() == typeof(ReadbackChannel) || channel.GetType().BaseType == typeof(ReadbackChannel))
			{
				_ReadbackChannelCollection.Add(channel as ReadbackChannel);
			}
			else if(channel.GetType() == typeof(CommandChannel) || channel.GetType().BaseType == typeof(CommandChannel))
			{
				_CommandChannelCollection.Add(channel as CommandChannel);
			}
			else
			{
				throw new Exception("Error. Unknown channel type.");
			}
		}

		[return : MarshalAs(UnmanagedType.U1)]
		public bool Empty()
		{
			// Only the first channel of the wire's own type decides. A wire with no channels, or
			// whose channel type is neither class, counts as empty.
			if(_channelType == typeof(ReadbackChannel))
			{
				if(_ReadbackChannelCollection.Count > 0 && !_ReadbackChannelCollection[0].Empty())
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			else if(_channelType == typeof(CommandChannel))
			{
				if(_CommandChannelCollection.Count > 0  && !_CommandChannelCollection[0].Empty())
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				return true;
			}
		}

		public PTCData GetData()
		{
			// Null when empty, so callers must check before using the result.
			if(!Empty())
			{
				if(_channelType == typeof(ReadbackChannel))
				{
					return _ReadbackChannelCollection[0].GetData();
				}
				else if(_channelType == typeof(CommandChannel))
				{
					return _CommandChannelCollection[0].GetData();
				}	
			}				
			
			return null;
		}

		public void UpdateReadbackChannels(PTCData data)
		{
			for(int i = 0; i < ReadbackChannelCollection.Count; i++)
			{
				ReadbackChannelCollection[i].UpdateScreenControls(data);
			}
		}

		public void UpdateCommandChannels(PTCData data)
		{
			for(int i = 0; i < CommandChannelCollection.Count; i++)
			{
				CommandChannelCollection[i].UpdateScreenControls(data);
			}		
		}

		/// <summary>
		/// Errors go to both lists, whatever the wire's channel type.
		/// </summary>
		public void UpdateError(PTCData data)
		{
			UpdateReadbackChannels(data);
			UpdateCommandChannels(data);		
		}
	}
}
