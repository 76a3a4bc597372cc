/*
 * Connects an I3200 board, which reports 32 analog channels per sample, to the board-link
 * framework. SetHardware stores the board pointer and registers OutputCallback, SendIO queues an
 * immediate IO message, and GetData and GetOutput copy native blocks into managed links.
 * ProcessIO, ProcessOutput, InitializeDeviceSpecificWires and SetDeviceError have empty bodies, so
 * this link registers no wires and publishes nothing when replies arrive. GetData boxes each Data
 * struct into a ValueType array, and the I3200DataLink accessors unbox each element back to Data
 * before reading it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Interpreter
{
    public partial class I3200Link : ISeriesLink
    {
        private VALBEZAHardwareLink.PrivoVan32_ResponseHandler IOHandler;
        private VALBEZAHardwareLink.PrivoVan32_ResponseHandler OutputHandler;
        /// <summary>
        /// Native board pointer set by SetHardware and cast to PTCBoard by GetData, GetOutput and
        /// SendIO.
        /// </summary>
        private unsafe PrivoVan32.I3200* i3200;

        public I3200Link(string name) : base(name)
        {
        }

        unsafe public override VALBEZA_ReturnLink GetData()
        {
            I3200DataLink dataLink = new I3200DataLink();
            dataLink.data = new I3200DataLink.DataArray();
            // DataArray.data is typed ValueType[], so Array.ConvertAll boxes each Data struct. The
            // accessors cast each element back with (Data), which throws InvalidCastException for
            // any element that is not a Data.
            dataLink.data.data = Array.ConvertAll(ReadSamples<I3200DataLink.Data>(PrivoVan32.NET2C.NET_PTCBoard_GetData((PrivoVan32.PTCBoard*)i3200)), sample => (ValueType)sample);
            // numSamples comes from the array length, and every accessor loops up to it.
            dataLink.data.numSamples = (UInt32)dataLink.data.data.Length;
            return dataLink;
        }

        unsafe public override VALBEZA_ReturnLink GetOutput()
        {
            I3200OutputLink outputLink = new I3200OutputLink();
            // PtrToStructure copies the native output block into a new Output struct.
            outputLink.output = Marshal.PtrToStructure<I3200OutputLink.Output>(PrivoVan32.NET2C.NET_PTCBoard_GetOutput((PrivoVan32.PTCBoard*)i3200).data);
            return outputLink;
        }

        #region IPTCDevice Members
        /// <summary>
        /// Empty override: an IO reply does nothing in this class.
        /// </summary>
        public override void ProcessIO(PrivoVan32.PTC_Return ret)
        { }
        public override void ProcessOutput(PrivoVan32.PTC_Return ret)
        { }
        public override void InitializeDeviceSpecificWires()
        { }
        /// <summary>
        /// Empty override: the reply passed in is ignored.
        /// </summary>
        public override void SetDeviceError(PrivoVan32.PTC_Return ret)
        {   }

        unsafe public override void SetHardware(PrivoVan32.PTCHardware* device)
        {
            i3200 = (PrivoVan32.I3200*)device;
            // The response handler is attached to the board before base.SetHardware runs.
            PrivoVan32.NET2C.NET_PTCBoard_SetCommandResponseHandler((PrivoVan32.PTCBoard*)i3200, OutputCallback);
            base.SetHardware(device);
        }

        unsafe public override void SendIO()
        {
            // _MessageIn is cleared before the IO message is queued.
            _MessageIn = false;
            PrivoVan32.NET2C.NET_PTCBoard_SendIO((PrivoVan32.PTCBoard*)i3200, PrivoVan32.PTCMessagePriority.Immediate, IOCallback);			// Send the IO message to the board
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public override bool WiresSatisfied()
        {
            // No wires are registered for the I3200, so its wires are always satisfied.
            bool satisfied = true;
            return satisfied;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public override bool GoToSafeState()
        {
            // Returns true without taking any action.
            bool anSatisfied = true;
            return anSatisfied;
        }

        #endregion IPTDevice Members

        #region Output
        public class I3200OutputLink : VALBEZA_ReturnLink
        {
            public Output output;

            /// <summary>
            /// Pack = 1 with sequential layout keeps the native byte order. Unlike the I200 layout,
            /// this one has holdDuringMux, continuity and gain.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct Output
            {
                [MarshalAs(UnmanagedType.I1)]
                public byte capacitor;
                [MarshalAs(UnmanagedType.I1)]
                public byte accumulation;
                [MarshalAs(UnmanagedType.I1)]
                public byte calibrationSource;
                [MarshalAs(UnmanagedType.R4)]
                public float period;
                [MarshalAs(UnmanagedType.R4)]
                public float range;
                [MarshalAs(UnmanagedType.I1)]
                public byte subSamples;
                [MarshalAs(UnmanagedType.I1)]
                public byte holdDuringMux;
                [MarshalAs(UnmanagedType.I1)]
                public byte triggerConnector;
                [MarshalAs(UnmanagedType.R4)]
                public float triggerDelay;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 triggerPoints;
                [MarshalAs(UnmanagedType.I1)]
                public byte triggerPolarity;
                [MarshalAs(UnmanagedType.I1)]
                public byte triggerSource;

                /// <summary>
                /// externalBias is unsigned 16-bit here, while the I200 uses signed.
                /// </summary>
                [MarshalAs(UnmanagedType.U2)]
                public UInt16 externalBias;
                [MarshalAs(UnmanagedType.I1)]
                public byte relayActuated;
                [MarshalAs(UnmanagedType.I1)]
                public byte continuity;

                /// <summary>
                /// Two UInt16 values stored inline, and settleTime below uses the same layout.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 2)]
                public UInt16[] resetTime;
                [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 2)]
                public UInt16[] settleTime;
                [MarshalAs(UnmanagedType.U2)]
                public UInt16 setupTime;
                /// <summary>
                /// Two single-byte entries stored inline.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
                public byte[] sw1Time;

                [MarshalAs(UnmanagedType.I1)]
                public byte gain;
            }
        }
        #endregion Output

        #region Datalink

        public class I3200DataLink : VALBEZA_ReturnLink
        {
            public DataArray data;

            /// <summary>
            /// A value-type sample, which is why DataArray stores samples boxed. The 32-float array
            /// must stay last to match the native layout.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct Data
            {
                public VALBEZABoardLink.DeviceDataHeader header;

                [MarshalAs(UnmanagedType.U4)]
                public UInt32 triggerCount;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 digital;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 overrange;
                [MarshalAs(UnmanagedType.R4)]
                public float time;
                /// <summary>
                /// One float per channel, stored inline; GetCurrent reads all 32.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 32)]
                public float[] data;
            }

            public class DataArray
            {
                public UInt32 numSamples;
                /// <summary>
                /// Holds boxed Data structs produced by GetData.
                /// </summary>
                public ValueType[] data;
            }

            /// <summary>
            /// Has no body, but Dispose(true) still calls it before the base dispose.
            /// </summary>
            void Cleanup()
            {

            }

            /// <summary>
            /// Demand driven access to number of available data points.
            /// </summary>
            /// <returns>Number of available data points.</returns>
            unsafe public UInt32 GetNumberSamples()
            {
                UInt32 numValues = data.numSamples;                
                return numValues;
            }
            /// <summary>
            /// Demand driven acces to a500 time of each element.
            /// </summary>
            /// <returns>A500 time of each element.</returns>
            unsafe public UInt32[] GetA500Time()
            {
                int i;
                UInt32[] a500Time = null;

                // Allocates one slot per sample, so zero samples give an empty array.
                a500Time = new UInt32[data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    // Unboxing yields a copy of the sample, and its fields are then read from that
                    // copy.
                    Data temp = (Data)data.data[i];
                    a500Time[i] = temp.header.a500Time;
                }
                return a500Time;
            }
            /// <summary>
            /// Demand driven access to integration time of each element.
            /// </summary>
            /// <returns>Integration time of each element.</returns>
            unsafe public float[] GetIntegrationTime()
            {
                int i;
                float[] time = null;

                // Copies each sample's integration time, in sample order.
                time = new float[data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    Data temp = (Data)data.data[i];
                    time[i] = temp.time;
                }
                return time;
            }
            /// <summary>
            /// Demand driven access to ovverrange.
            /// </summary>
            /// <returns></returns>
            public UInt32[] GetOverranges()
            {
                int i;
                UInt32[] overrange = null;

                // Gives one 32-bit overrange word per sample.
                overrange = new UInt32[data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    Data temp = (Data)data.data[i];
                    overrange[i] = temp.overrange;
                }
                return overrange;
            }
            /// <summary>
            /// Demand driven access to trigger count.
            /// </summary>
            /// <returns>Trigger count.</returns>
            unsafe public UInt32[] GetTriggerCount()
            {
                int i;
                UInt32[] triggerCount = null;

                // Gives one trigger count per sample.
                triggerCount = new UInt32[data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    Data temp = (Data)data.data[i];
                    triggerCount[i] = temp.triggerCount;
                }
                return triggerCount;
            }
            unsafe public float[,] GetCurrent()
            {
                int i, j;
                float[,] current = null;
				unsafe{
                // Indexed as current[channel, sample]. With 4 samples the matrix is 32 by 4, and
                // current[31, 3] is channel 31 of the fourth sample.
                current = new float[ 32, data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    Data temp = (Data)data.data[i];
                    // The inner bound of 32 matches SizeConst on Data.data.
                    for (j = 0; j < 32; j++)
                    {
                        current[j, i] = temp.data[j];
                    }
                }
				}
                return current;
            }

            protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
            {
                // When disposing is true, the finally block makes base.Dispose(true) run even if
                // Cleanup throws. When it is false, only base.Dispose(false) runs.
                if (disposing)
                {
                    try
                    {
                        Cleanup();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }

                }
                else
                {
                    base.Dispose(false);
                }
            }

        }
        #endregion Datalink
    }
}
