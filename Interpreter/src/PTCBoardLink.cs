/*
 * Drives a board-type device through native calls, keeps a typed pointer to it, defines the
 * command wires shared by every board before the subclass adds its own, and pairs each device
 * reply with the command that caused it. The board pointer is empty until SetHardware runs, so the
 * native calls depend on that order. SetValue queues the sending channel's response handler and
 * then sends. RouteCallback and OutputCallback take handlers off oldest first, and IOCallback and
 * OutputCallback hand each record to the subclass's ProcessIO or ProcessOutput.
 */
using System;
using System.Runtime.InteropServices;

namespace Interpreter
{
	public abstract class PTCBoardLink : PTCHardwareLink
	{
		unsafe PrivoVan32.PTCBoard *board;

		PrivoVan32_ResponseHandler ConnectHandler;

		PTC_ConnectLink connectLink;

		public delegate void OutputHandler( PTC_ReturnLink retLink );

		private OutputHandler	outputHandlers;

		public event OutputHandler OutputEvent
		{
			// Synchronized locks on this instance, so concurrent subscribes and unsubscribes can't
			// lose each other's handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				outputHandlers = (OutputHandler) Delegate.Combine(outputHandlers, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				outputHandlers = (OutputHandler) Delegate.Remove(outputHandlers, value);
			}
		}

		protected void raise_OutputEvent( PTC_ReturnLink value0 )
		{
			OutputHandler			tempDelegate_ = null;
			// Reading the field once into a local means a removal on another thread can't null it
			// between the check and the call.
			tempDelegate_ = outputHandlers;
			if (tempDelegate_ != null)
			{
				tempDelegate_(value0);
			}
		}

		public override void InitializeWires()
		{
			// Each call replaces the dictionary, dropping channels attached earlier;
			// Dictionary.Add throws if the subclass reuses one of these three keys.
			wires = new System.Collections.Generic.Dictionary<string, Wire>();

			wires.Add("initiate", new Wire("initiate", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.None));
			wires.Add("abort", new Wire("initiate", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.None));
			wires.Add("connect", new Wire("initiate", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.None));
			
			InitializeDeviceSpecificWires();
		}

		public override void SetDeviceError(PrivoVan32.PTC_Return ret)
		{
			
		}

		
		unsafe public override void SetHardware(PrivoVan32.PTCHardware *device)
		{
			board = (PrivoVan32.PTCBoard *) device;
			
			base.SetHardware(device);
		}

		public unsafe override void SetBufferedMode(
			[param : MarshalAs(UnmanagedType.U1)] bool mode)
		{
			NativeMethods.SetBoardBufferedMode(board, mode);
			
		}

		unsafe public override void BlindConnect()
		{
			NativeMethods.ConnectBoard(board, PrivoVan32.PTCMessagePriority.Normal, 0);
		}

		virtual public PTC_ReturnLink GetSingleData()
		{
			PTC_ReturnLink retLink = null; 

			return retLink;
		}

		private readonly System.Collections.Generic.List<PrivoVan32_ResponseHandler> routes = new System.Collections.Generic.List<PrivoVan32_ResponseHandler>();

		/// <summary>
		/// The board answers its commands in order, on its command response handler; each reply goes to the
		/// channel that sent the command. "connect" connects the board; the other wires are the device's.
		/// </summary>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool SetValue(CommandChannel channel, PTCData data)
		{
			// The handler is queued before sending, under the lock that RouteCallback also takes,
			// so no reply can be routed before its sender is queued and queue order follows send
			// order.
			lock (routes)
			{
				routes.Add(channel.CommandResponse);
				bool sent = true;
				if (channel.wire == "connect")
					BlindConnect();
				else
					sent = SetWire(channel.wire, data);
				// With the lock still held, the last entry is the one just added, so a refused
				// command leaves the queue unchanged; "connect" always counts as sent.
				if (!sent)
					routes.RemoveAt(routes.Count - 1);
				return sent;
			}
		}

		/// <summary>
		/// Sends a value to one of the device's command wires; false, with nothing sent, for a wire it has no
		/// command for.
		/// </summary>
		[return : MarshalAs(UnmanagedType.U1)]
		protected virtual bool SetWire(string wire, PTCData data)
		{
			return false;
		}

		public override void RouteCallback(PrivoVan32.PTC_Return ret)
		{
			PrivoVan32_ResponseHandler route = null;
			lock (routes)
			{
				// A reply with nothing queued is dropped.
				if (routes.Count > 0)
				{
					route = routes[0];
					routes.RemoveAt(0);
				}
			}
			// The handler runs outside the lock, so a slow handler doesn't hold up new commands.
			if (route != null)
			{
				route(ret);
			}
		}

		protected void IOCallback(PrivoVan32.PTC_Return ret)
		{
			ProcessIO(ret);
			_MessageIn = true;
		}

		/// <summary>
		/// A command's reply: the sending channel commits or reverts first, then the output record updates
		/// the command channels.
		/// </summary>
		protected void OutputCallback(PrivoVan32.PTC_Return ret)
		{
			RouteCallback(ret);
			ProcessOutput(ret);
		}

		/// <summary>
		/// A failed reply reaches every wire's channels as an error carrying its code; a good one clears the
		/// error state. Gives whether the reply failed.
		/// </summary>
		[return : MarshalAs(UnmanagedType.U1)]
		protected bool UpdateError(PrivoVan32.PTC_Return ret)
		{
			// Any nonzero code is a failure. The error record is an untyped PTCData, so only its
			// error fields mean anything, and a good reply sends nothing to the channels.
			_ErrorState = ret.error != 0;
			if (_ErrorState)
			{
				PTCData error = new PTCData();
				error.Error = true;
				error.ErrorCode = ret.error;
				foreach (Wire wire in wires.Values)
				{
					wire.UpdateError(error);
				}
			}
			return _ErrorState;
		}

		unsafe public abstract void ProcessIO(PrivoVan32.PTC_Return ret);
		unsafe public abstract void ProcessOutput(PrivoVan32.PTC_Return ret);
		public abstract PTC_ReturnLink GetOutput();
		public abstract PTC_ReturnLink GetData();

		[return : MarshalAs(UnmanagedType.U1)]
		unsafe public override bool GetConnectedState()
		{
			return NativeMethods.GetHardwareConnected((PrivoVan32.PTCHardware *) board);
		}		

		public class PTC_ConnectLink : PTC_ReturnLink
		{
			/// <summary>
			/// Pack=1 keeps the eleven one-byte fields back to back in declaration order, so the
			/// struct marshals as exactly eleven bytes.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack=1)]
			unsafe public struct Connect
			{
				[MarshalAs(UnmanagedType.U1)]
				public byte passwordLevel;
				[MarshalAs(UnmanagedType.U1)]
				public byte deviceType;
				[MarshalAs(UnmanagedType.U1)]
				public byte versionDeviceMinor;
				[MarshalAs(UnmanagedType.U1)]
				public byte versionDeviceMajor;
				[MarshalAs(UnmanagedType.U1)]
				public byte versionDeviceDebug;
				[MarshalAs(UnmanagedType.U1)]
				public byte versionFpgaMinor;
				[MarshalAs(UnmanagedType.U1)]
				public byte versionFpgaMajor;
				[MarshalAs(UnmanagedType.U1)]
				public byte versionHardware;
				[MarshalAs(UnmanagedType.U1)]
				public byte ioInputLength;
				[MarshalAs(UnmanagedType.U1)]
				public byte ioOutputLength;
				[MarshalAs(UnmanagedType.U1)]
				public byte versionFpgaDebug;
			}

			public Connect connect;

			public PTC_ConnectLink()
			{
			}
		}

		/// <summary>
		/// Three 32-bit unsigned fields, unpadded: twelve bytes in declaration order.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		unsafe public struct DeviceDataHeader
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint a500Time;
			[MarshalAs(UnmanagedType.U4)]
			public uint a500SampleCount;
			[MarshalAs(UnmanagedType.U4)]
			public uint deviceSampleCount;	
		}

	}
}
