/*
 * Holds one sample of four channel values, together with its time, its trigger count, per-channel
 * overrange flags decoded from a bit mask, its feed flags, and X and Y ratios computed once in the
 * constructor.
 */
namespace PrivoVan
{
	using System;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.AutoDual), Guid("375facb0-b079-11db-abbd-0800200c9a66")]
	public class DataStreamPacket
	{
		private float[] _data;
		public uint triggerCount;
		public float time;
		public bool[] overranges;
		private bool[] _Feed;
		private double _XVal;
		private double _YVal;

		public DataStreamPacket(float time, float[] vals, uint triggerCount, byte overFlags,
			bool[] Feed)
		{
			this.triggerCount = triggerCount;
			this.time = time;
			this._Feed = Feed;

			this.data = new float[4];
			overranges = new bool[4];
			for (int i = 0; i < 4; i++)
			{
				this.data[i] = vals[i];
			}

			// X is (ch0 + ch2 - ch1 - ch3) divided by the sum of all four. For values 1, 2, 3, 4
			// that is (4 - 6) / 10 = -0.2, and Y is (3 - 7) / 10 = -0.4.
			_XVal = (data[0] + data[2] - (data[1] + data[3])) / (data[0] + data[1] + data[2] + data[3]);
			_YVal = (data[0] + data[1] - (data[2] + data[3])) / (data[0] + data[1] + data[2] + data[3]);

			byte overFlag = 1;
			for (int i = 0; i < 4; i++)
			{
				// Bit i of overFlags sets channel i, so a mask of 5 flags channels 0 and 2.
				overranges[i] = ((overFlags & overFlag) == overFlag);
				overFlag *= 2;
			}
		}

		[ComVisible(false)]
		public double XVal
		{
			get
			{
				return _XVal;
			}
		}
		[ComVisible(false)]
		public double YVal
		{
			get
			{
				return _YVal;
			}
		}
		[ComVisible(false)]
		public bool[] Feed
		{
			get
			{
				return _Feed;
			}
		}

		public float[] GetData()
		{
			return _data;
		}

		public float[] data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
	}
}
