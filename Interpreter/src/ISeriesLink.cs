using System.Runtime.InteropServices;

namespace Interpreter
{
	public abstract class ISeriesLink : PTCBoardLink
	{
		unsafe PrivoVan32.ISeries *iseries;
		
		public override void InitializeDeviceSpecificWires()
		{					
		}

		unsafe public override void SetHardware(PrivoVan32.PTCHardware *device)
		{
			iseries = (PrivoVan32.ISeries *) device;			
			
			base.SetHardware(device);
		}

		/// <summary>
		/// Always reports false, whatever wires are attached.
		/// </summary>
		[return : MarshalAs(UnmanagedType.U1)]
		public override bool WiresSatisfied()
		{
			bool isSatisfied = false;

			return isSatisfied;
		}

		/// <summary>
		/// Sets only the name; wires are created later through InitializeWires.
		/// </summary>
		/// <summary>
		/// An I-series record is a sample count followed by that many samples.
		/// </summary>
		protected static T[] ReadSamples<T>(PrivoVan32.PTC_Return ret)
		{
			T[] samples = new T[Marshal.ReadInt32(ret.data)];
			for (int i = 0; i < samples.Length; i++)
			{
				samples[i] = Marshal.PtrToStructure<T>(ret.data + sizeof(int) + i * Marshal.SizeOf<T>());
			}
			return samples;
		}

		public ISeriesLink(string name)
		{
			_name = name;
		}
	}
}
