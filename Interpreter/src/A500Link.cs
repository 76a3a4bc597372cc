/*
 * Connects the interpreter to an A500 loop controller through the PrivoVan32 native layer.
 * SetHardware keeps the device pointer, sets status polling to 10 iterations and registers
 * statusCallback. From then on each status report becomes a Boolean on the "status" readback wire,
 * true only when its error is 0. The remaining methods forward to NET2C calls on the same pointer,
 * so SetHardware has to run before any of them.
 */
using System;
using System.Runtime.InteropServices;
namespace Interpreter
{
	public partial class A500Link : PTCLoopControllerLink
	{
		/// <summary>
		/// Packed to 1-byte alignment with four bytes held inline, so the managed layout matches
		/// the native one byte for byte.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct GateConfigurationSet
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
			public Byte[] configurations;
		}
		public struct Gate_Configuration
		{
			public Boolean counter;
			public Boolean fiber1;
			public Boolean fiber2;
			public Boolean fiber3;
			public Boolean fiber4;
			public Boolean fiber5;
		}
		private delegate void StatusUpdateDelegate(PrivoVan32.PTC_Error status);
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean GoToSafeState()
		{
			Boolean ret;
			ret = true;
			return ret;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean GetConnectedState()
		{
			// The native call takes the generic hardware type, so the A500 pointer is cast up to
			// it.
			Boolean ret = PrivoVan32.NET2C.NET_A500_GetConnectedState((PrivoVan32.PTCHardware*)this.a500);
			return ret;
		}
		
		public unsafe void ProcessQueueOnly([MarshalAs(UnmanagedType.U1)] Boolean state)
		{
			PrivoVan32.NET2C.NET_A500_ProcessQueueOnly((PrivoVan32.A500*)this.a500, state);
		}
		
		public unsafe void SetStatusIterations(UInt32 iterations)
		{
			PrivoVan32.NET2C.NET_A500_SetStatusIterations(a500, iterations);
		}
		
		public override void InitializeDeviceSpecificWires()
		{
			wires.Add("connect", new Wire("connect", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.None));
			wires.Add("status", new Wire("status", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Boolean));
		}
		
		public unsafe override void SetHardware(PrivoVan32.PTCHardware* device)
		{
			// The pointer is stored first because both NET2C calls below dereference it.
			this.a500 = (PrivoVan32.A500*)device;
			// Default polling iterations; SetStatusIterations can change this later.
			PrivoVan32.NET2C.NET_A500_SetStatusIterations(a500, 10);
			PrivoVan32.NET2C.NET_A500_SetStatusCallback(a500, statusCallback);
			base.SetHardware( device);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override Boolean WiresSatisfied()
		{
			Boolean ret = true;
			return ret;
		}
		public A500Link(String name)
			: base(name)
		{
		}

		/// <summary>
		/// The loop's status report goes to the status readback wire: true while the loop answers without error.
		/// </summary>
		private void statusCallback(PrivoVan32.PTC_Error status)
		{
			// A nonzero error gives false. The "status" key must match the wire added in
			// InitializeDeviceSpecificWires, or the dictionary lookup throws.
			wires["status"].UpdateReadbackChannels(new PTCData(status.error == 0));
		}

		private A500Link.StatusUpdateDelegate statusUpdateHandler;
		/// <summary>
		/// Native device pointer; it is null until SetHardware assigns it.
		/// </summary>
		private unsafe PrivoVan32.A500* a500;
	}
}
