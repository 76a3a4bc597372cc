/*
 * Fixed-size ring buffer of packets, read and written through two wrapping indices. AddRange
 * writes packets and, when the write index catches the read index, pushes the read index on so the
 * oldest packet is lost. ReadRange copies a window from the read index and then advances it by a
 * step that may be smaller than the window, so successive reads can overlap. ClearData only resets
 * the indices.
 */
namespace PrivoVan
{
	using System;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None), Guid("0bb2a4f0-b079-11db-abbd-0800200c9a66")]
	public class DataStream : _DataStream
	{
		private DataStreamPacket[] packets;
		private int bufferSize;
		private int numChannels;
		private int readPointer;
		private int writePointer;

		public DataStream(int bufferSize)
		{
			this.packets = new DataStreamPacket[bufferSize];
			this.bufferSize = bufferSize;
		}

		public int AvailableData()
		{
			// Example: bufferSize 8, readPointer 6 and writePointer 2 give 8 - 6 + 2 = 4 packets.
			if (this.writePointer >= this.readPointer)
			{
				return (this.writePointer - this.readPointer);
			}
			return ((this.bufferSize - this.readPointer) + this.writePointer);
		}

		public void ClearData()
		{
			this.readPointer = 0;
			this.writePointer = 0;
		}

		public DataStreamPacket GetFirst()
		{
			if (this.packets[this.readPointer] != null)
			{
				return this.packets[this.readPointer];
			}
			DataStreamPacket packet = new DataStreamPacket(6f, new float[] { 6f, 6f, 6f, 6f }, 6, 6, new bool[] { true, true, true, true });
			return packet;
		}

		public string[] GetStrings()
		{
			return new string[] { "1", "2", "3", "4", "5" };
		}

		/// <summary>
		/// Marshals the returned array to COM as a SAFEARRAY of user-defined records.
		/// </summary>
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_USERDEFINED)]
		public DataStreamPacket[] TestSafeArray()
		{
			DataStreamPacket[] packetArray = new DataStreamPacket[2];
			packetArray[0] = new DataStreamPacket(1f, new float[] { 1f, 2f, 3f, 4f }, 3, 3, new bool[] { true, true, true, true });
			packetArray[1] = new DataStreamPacket(1f, new float[] { 1f, 2f, 3f, 4f }, 3, 3, new bool[] { true, true, true, true });
			DataStreamPacket[] packetArray2 = packetArray;
			return packetArray2;
		}

		public DataStreamPacket[] ReadRange(int range, int increment)
		{
			// Takes at most range packets; with none held, or a range of 0, the method returns
			// null rather than an empty array.
			int count = Math.Min(range, this.AvailableData());
			if (count == 0)
			{
				return null;
			}
			DataStreamPacket[] packetArray = new DataStreamPacket[count];
			int readPointer = this.readPointer;
			for (int i = 0; i < count; i++)
			{
				if (readPointer > (this.bufferSize - 1))
				{
					readPointer = 0;
				}
				packetArray[i] = this.packets[readPointer];
				readPointer++;
			}
			increment = Math.Min(increment, count);
			// The read index moves only when a full window of range packets was there, so a short
			// read leaves it in place for a later call.
			if (count >= range)
			{
				// Wraps the index: bufferSize 8, readPointer 6 and increment 3 give 3 - (8 - 6) =
				// 1, the slot three past 6.
				if ((this.readPointer + increment) > (this.bufferSize - 1))
				{
					this.readPointer = increment - (this.bufferSize - this.readPointer);
				}
				else
				{
					this.readPointer += increment;
				}
			}
			return packetArray;
		}

		/// <summary>
		/// Adds one sample as a packet whose first channel holds it; GetData and GetPeak read the
		/// samples held.
		/// </summary>
		public void DataIn(float value)
		{
			this.AddRange(new DataStreamPacket[] { new DataStreamPacket(0f, new float[] { value, 0f, 0f, 0f }, 0, 0, null) });
		}

		/// <summary>
		/// The mean of each of the four channels over the packets held (zeros when empty).
		/// </summary>
		public double[] GetData()
		{
			double[] means = new double[4];
			int count = this.AvailableData();
			for (int i = 0; i < count; i++)
			{
				float[] data = this.packets[(this.readPointer + i) % this.bufferSize].data;
				for (int j = 0; j < 4; j++)
				{
					means[j] += data[j] / count;
				}
			}
			return means;
		}

		/// <summary>
		/// The largest first-channel value of the packets held (0 when empty).
		/// </summary>
		public double GetPeak()
		{
			int count = this.AvailableData();
			double peak = count > 0 ? double.MinValue : 0;
			for (int i = 0; i < count; i++)
			{
				peak = Math.Max(peak, this.packets[(this.readPointer + i) % this.bufferSize].data[0]);
			}
			return peak;
		}

		public void AddRange(DataStreamPacket[] packets)
		{
			int length = packets.Length;
			for (int i = 0; i < length; i++)
			{
				if (this.writePointer > (this.bufferSize - 1))
				{
					this.writePointer = 0;
				}
				this.packets[this.writePointer] = packets[i];
				this.writePointer++;
				if (this.writePointer > (this.bufferSize - 1))
				{
					this.writePointer = 0;
				}
				// If the write index met the read index the buffer would read as empty, so the
				// oldest packet is dropped instead. From empty, four adds to a buffer of 4 leave
				// read 1, write 0 and 3 packets available.
				if ((this.writePointer == (this.readPointer - 1)) || (this.writePointer == this.readPointer))
				{
					this.readPointer++;
					if (this.readPointer > (this.bufferSize - 1))
					{
						this.readPointer = 0;
					}
				}
			}
		}
	}
}
