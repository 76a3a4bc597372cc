/*
 * Binds an M10 board to its wires: two analog inputs and two analog outputs, four digital inputs
 * and four digital outputs, and a temperature input. SetHardware stores the board pointer and
 * registers OutputCallback for command responses. SendIO clears _MessageIn and asks for I/O with
 * Immediate priority, handing IOCallback the reply. ProcessIO and ProcessOutput marshal the
 * board's latest data or output block into M10DataLink or M10OutputLink and push the values onto
 * readback or command wires. SetWire and GoToSafeState drive the outputs with ramp and digital
 * calls, and the bit fields map low bit first to index 0.
 */
using System;
using System.Runtime.InteropServices;
namespace Interpreter
{
	public partial class M10Link : PTCBoardLink
	{ 
		private PTCHardwareLink.PrivoVan32_ResponseHandler IOHandler;
		private PTCHardwareLink.PrivoVan32_ResponseHandler OutputHandler;
		public class M10OutputLink : PTC_ReturnLink
		{
			/// <summary>
			/// Packed layout of one byte, two floats, a float and a uint32 (17 bytes), which must
			/// match the native output block for PtrToStructure.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct Output
			{
				[MarshalAs(UnmanagedType.U1)]
				public byte digOut;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
				public float[] dac;
				[MarshalAs(UnmanagedType.R4)]
				public float period;
				[MarshalAs(UnmanagedType.U4)]
				public UInt32 triggerPoints;
			}
			public Output output;
			/// <summary>
			/// Bit i of digOut becomes digitals[i], and only the low four bits are read. digOut 5
			/// (binary 0101) gives [true, false, true, false].
			/// </summary>
			public Boolean[] GetDigitals()
			{
				Int32 i = 0;
				Byte x = 1;
				Boolean[] digitals = null;
				digitals = new Boolean[4];
				for(i = 0; i < 4; i++)
				{
					if((output.digOut & x) == x)
					{
						digitals[i] = true;
					}
					else
					{
						digitals[i] = false;
					}
					// The mask steps through 1, 2, 4, 8.
					x *= 2;
				}
				return digitals;
			}
			public Single[] GetAnalogs()
			{
				// Returns the marshaled array itself rather than a copy.
				return output.dac;
			}
			public Single GetPeriod()
			{
				return output.period;
			}
			public UInt32 GetTriggerPoints()
			{
				return output.triggerPoints;
			}
		}
		public class M10DataLink : PTC_ReturnLink
		{
			/// <summary>
			/// Declared as a sequential class, so PtrToStructure&lt;Data&gt; allocates a new
			/// object. The header comes first in the layout.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public class Data
			{
				public PTCBoardLink.DeviceDataHeader header;
				[MarshalAs(UnmanagedType.U4)]
				public UInt32 triggerCount;
				[MarshalAs(UnmanagedType.U1)]
				public Byte digital;
				[MarshalAs(UnmanagedType.U1)]
				public Byte digIn;
				[MarshalAs(UnmanagedType.U1)]
				public Byte pulsing;
				[MarshalAs(UnmanagedType.U1)]
				public Byte overrange;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
				public Single[] data;
			}
			public Data data;
			private void ReleaseData()
			{
			}
			public UInt32 GetA500Time()
			{
				return data.header.a500Time;
			}
			public UInt32 GetTriggerCount()
			{
				return data.triggerCount;
			}
			/// <summary>
			/// Two bits for the two analog inputs, low bit first: overrange 2 gives [false, true].
			/// </summary>
			public Boolean[] GetOverranges()
			{
				Int32 i = 0;
				Byte x = 1;
				Boolean[] overranges = null;
				overranges = new Boolean[2];
				for(i = 0; i < 2; i++)
				{
					if((data.overrange & x) == x)
					{
						overranges[i] = true;
					}
					else
					{
						overranges[i] = false;
					}
					x *= 2;
				}
				return overranges;
			}
			/// <summary>
			/// Same bit mapping as M10OutputLink.GetDigitals, but reads digIn instead of digOut.
			/// </summary>
			public Boolean[] GetDigitals()
			{
				Int32 i = 0;
				Byte x = 1;
				Boolean[] digitals = null;
				digitals = new Boolean[4];
				for(i = 0; i < 4; i++)
				{
					if((data.digIn & x) == x)
					{
						digitals[i] = true;
					}
					else
					{
						digitals[i] = false;
					}
					x *= 2;
				}
				return digitals;
			}
			public Single[] GetAnalogs()
			{
				return data.data;
			}
			/// <summary>
			/// With disposing true, the finally block makes sure base.Dispose still runs if
			/// ReleaseData throws.
			/// </summary>
			protected  override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
			{
				if (disposing) {
					try {
						ReleaseData();
					} finally {
						base.Dispose(true);
					}
				} else {
					base.Dispose(false);
				}
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe Boolean GetRamping(Byte channel)
		{
			return PrivoVan32.NET2C.NET_M10_GetRamping((PrivoVan32.M10*)m10, channel);
		}
		public unsafe Single GetRampTarget(Byte channel)
		{
			return PrivoVan32.NET2C.NET_M10_GetRampTarget((PrivoVan32.M10*)m10, channel);
		}
		/// <summary>
		/// Returns the link stored by the last GetOutput call, and null before the first one.
		/// </summary>
		public PTC_ReturnLink output
		{
			get
			{
				PTC_ReturnLink temp = outputLink;
				return temp;
			}
		}
		private M10Link.M10OutputLink outputLink;

		/// <summary>
		/// DeleteOutput runs only when disposing is false, which is the value the finalizer passes.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (!(disposing)){
				DeleteOutput();
			}
		}

		~M10Link()
		{
			Dispose(false);
		}
		
		public override void InitializeDeviceSpecificWires()
		{
			wires.Add("analog_in_1", new Wire("analog_in_1", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Double));
			wires.Add("analog_in_2", new Wire("analog_in_2", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Double));
			wires.Add("analog_out_1", new Wire("analog_out_1", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.Double));
			wires.Add("analog_out_2", new Wire("analog_out_2", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.Double));
			wires.Add("digital_in_1", new Wire("digital_in_1", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("digital_in_2", new Wire("digital_in_2", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("digital_in_3", new Wire("digital_in_3", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("digital_in_4", new Wire("digital_in_4", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("digital_out_1", new Wire("digital_out_1", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("digital_out_2", new Wire("digital_out_2", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("digital_out_3", new Wire("digital_out_3", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("digital_out_4", new Wire("digital_out_4", typeof(CommandChannel), Capacity.Multiple, PTCData.DataType.Boolean));
			wires.Add("temperature_in", new Wire("temperature_in", typeof(ReadbackChannel), Capacity.Multiple, PTCData.DataType.Double));
			_ErrorState = true;
			return;
		}
		
		public unsafe override void SetHardware(PrivoVan32.PTCHardware* device)
		{
			this.m10 = (PrivoVan32.M10*)device;
			// The board pointer has to be stored before it is cast for the handler registration
			// and handed to base.
			PrivoVan32.NET2C.NET_PTCBoard_SetCommandResponseHandler((PrivoVan32.PTCBoard*)this.m10, OutputCallback);
			base.SetHardware( device);
		}
		
		public unsafe override void SendIO()
		{
			// The flag is cleared before the request is queued.
			_MessageIn = false;
			PrivoVan32.NET2C.NET_PTCBoard_SendIO((PrivoVan32.PTCBoard*)this.m10, PrivoVan32.PTCMessagePriority.Immediate, IOCallback);
		}
		
		/// <summary>
		/// For each analog output that has at least one command channel, reads the board's current
		/// command. If it is nonzero, it is scaled with the first channel's A, B and C, and the
		/// output ramps to its device-unit value; a zero command leaves that output alone. The
		/// result is always true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean WiresSatisfied()
		{
			PTCData data_2 = null;
			PTCData data_1;
			data_1 = null;
			Single param_2;
			Single param_1 = PrivoVan32.NET2C.NET_M10_GetCurrentCommand(this.m10, 0);
			Boolean ret;
			SByte* i_str = PrivoVan32.NET2C.NET_PTCHardware_SendMessage((PrivoVan32.PTCHardware*)this.m10);
			if (wires["analog_out_1"].CommandChannelCollection.Count > 0)
			{
				if (param_1 != 0)
				{
					data_2 = new PTCData(param_1);
					data_2.SetScaling(wires["analog_out_1"].CommandChannelCollection[0].scaleA, wires["analog_out_1"].CommandChannelCollection[0].scaleB, wires["analog_out_1"].CommandChannelCollection[0].scaleC);
					PrivoVan32.NET2C.NET_M10_SetRamp(this.m10, 0, (Single)data_2.DoubleDeviceUnits);
				}
			}
			param_2 = PrivoVan32.NET2C.NET_M10_GetCurrentCommand(this.m10, 1);
			if (wires["analog_out_2"].CommandChannelCollection.Count > 0)
			{
				if (param_2 != 0)
				{
					data_1 = new PTCData(param_2);
					data_1.SetScaling(wires["analog_out_2"].CommandChannelCollection[0].scaleA, wires["analog_out_2"].CommandChannelCollection[0].scaleB, wires["analog_out_2"].CommandChannelCollection[0].scaleC);
					PrivoVan32.NET2C.NET_M10_SetRamp(this.m10, 1, (Single)data_1.DoubleDeviceUnits);
				}
			}
			ret = true;
			return ret;
		}
		
		public M10Link(String name)
		{
			_name = name;
		}

		public override unsafe PTC_ReturnLink GetData()
		{
			PrivoVan32.PTC_Return ret = PrivoVan32.NET2C.NET_PTCBoard_GetData((PrivoVan32.PTCBoard*)this.m10);
			M10DataLink dataLink = new M10DataLink();
			// PtrToStructure copies the native block into a new managed Data, so later changes in
			// native memory are not seen here.
			dataLink.data = Marshal.PtrToStructure<M10DataLink.Data>(ret.data);
			return dataLink;
		}

		public override unsafe PTC_ReturnLink GetOutput()
		{
			PrivoVan32.PTC_Return ret = PrivoVan32.NET2C.NET_PTCBoard_GetOutput((PrivoVan32.PTCBoard*)this.m10);
			M10OutputLink newOutput = new M10OutputLink();
			newOutput.output = Marshal.PtrToStructure<M10OutputLink.Output>(ret.data);
			// Kept so the output property returns the most recent snapshot.
			outputLink = newOutput;
			return newOutput;
		}

		/// <summary>
		/// The analog and digital inputs go to their readback wires.
		/// </summary>
		public override void ProcessIO(PrivoVan32.PTC_Return ret)
		{
			// When UpdateError reports true, nothing is pushed and the wires keep their previous
			// values.
			if (UpdateError(ret))
			{
				return;
			}
			M10DataLink dataLink = (M10DataLink)GetData();
			for (Int32 i = 0; i < 2; i++)
			{
				// Wire keys are built as "analog_in_1" and "analog_in_2" from index 0 and 1, and
				// each Single is widened to Double.
				wires["analog_in_" + (i + 1)].UpdateReadbackChannels(new PTCData((Double)dataLink.GetAnalogs()[i]));
			}
			for (Int32 i = 0; i < 4; i++)
			{
				// Bit i of digIn feeds "digital_in_" + (i + 1).
				wires["digital_in_" + (i + 1)].UpdateReadbackChannels(new PTCData(dataLink.GetDigitals()[i]));
			}
		}

		/// <summary>
		/// The outputs the board now holds go to their command wires.
		/// </summary>
		public override void ProcessOutput(PrivoVan32.PTC_Return ret)
		{
			// A failed reply leaves the command wires unchanged and raises no OutputEvent.
			if (ret.error != 0)
			{
				return;
			}
			M10OutputLink newOutput = (M10OutputLink)GetOutput();
			for (Int32 i = 0; i < 2; i++)
			{
				wires["analog_out_" + (i + 1)].UpdateCommandChannels(new PTCData((Double)newOutput.GetAnalogs()[i]));
			}
			for (Int32 i = 0; i < 4; i++)
			{
				wires["digital_out_" + (i + 1)].UpdateCommandChannels(new PTCData(newOutput.GetDigitals()[i]));
			}
			// Raised only after every command wire holds the new values.
			raise_OutputEvent(newOutput);
		}

		/// <summary>
		/// Analog outputs ramp to the device value of the command, digital outputs switch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe Boolean SetWire(String wire, PTCData data)
		{
			// The first matching name returns true, and an unknown wire returns false.
			// "analog_out_2" matches at i=1 and ramps channel 1; "digital_out_3" matches at i=2
			// and sets digital 2. The analog value sent is DoubleDeviceUnits, so it depends on the
			// scaling already set on data.
			for (Byte i = 0; i < 4; i++)
			{
				if (i < 2 && wire == "analog_out_" + (i + 1))
				{
					PrivoVan32.NET2C.NET_M10_SetRamp(this.m10, i, (Single)data.DoubleDeviceUnits);
					return true;
				}
				if (wire == "digital_out_" + (i + 1))
				{
					PrivoVan32.NET2C.NET_M10_SetDigital(this.m10, i, data.Bool);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Ramps both analog outputs to zero and switches the digital outputs off.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean GoToSafeState()
		{
			// Channels 0 and 1 ramp to 0, and digitals 0 to 3 are set false. The result is true
			// without waiting for any reply.
			for (Byte i = 0; i < 4; i++)
			{
				if (i < 2)
				{
					PrivoVan32.NET2C.NET_M10_SetRamp(this.m10, i, 0);
				}
				PrivoVan32.NET2C.NET_M10_SetDigital(this.m10, i, false);
			}
			return true;
		}

		/// <summary>
		/// Null until SetHardware assigns it; every NET2C call here dereferences it.
		/// </summary>
		private unsafe PrivoVan32.M10* m10;
		private unsafe PrivoVan32.M10.PTC_OutputM10* m10Output;
		/// <summary>
		/// Hands the m10Output pointer to the native m10_delete.
		/// </summary>
		private unsafe void DeleteOutput()
		{
			PrivoVan32.NET2C.m10_delete((void*)this.m10Output);
		}
	}
}
