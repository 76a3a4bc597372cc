/*
 * Connects an I200 board, which has two analog channels, to the interpreter's wire model. It
 * follows the same pattern as the F100 link: SetHardware stores the board pointer and registers
 * OutputCallback, SendIO queues an immediate IO message, and ProcessOutput raises an output event
 * only on a zero error code. GetData differs because it uses ReadSamples to turn the board's data
 * return into an array of samples and records how many there are. ProcessIO publishes only the
 * last sample of each channel, to "analog_in_1" and "analog_in_2". I200DataLink's accessors turn
 * the sample array into one array per field, or into a channel-by-sample matrix for the currents.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Interpreter
{
    public partial class I200Link : ISeriesLink
    {
        private VALBEZAHardwareLink.PrivoVan32_ResponseHandler IOHandler;
        private VALBEZAHardwareLink.PrivoVan32_ResponseHandler OutputHandler;
        /// <summary>
        /// Native board pointer set by SetHardware and cast to PTCBoard by GetData, GetOutput and
        /// SendIO.
        /// </summary>
        private unsafe PrivoVan32.I200* i200;
        /// <summary>
        /// Native output block that Cleanup releases through m10_delete.
        /// </summary>
        private unsafe PrivoVan32.I200.VALBEZA_OutputI200* i200Output;
        /// <summary>
        /// Holds whether the most recent output reply came back with error code zero.
        /// </summary>
        private bool outputIn;

        public I200Link(string name) : base(name)
        {
        }

        unsafe public override VALBEZA_ReturnLink GetData()
        {
            I200DataLink dataLink = new I200DataLink();
            dataLink.data = new I200DataLink.DataArray();
            // ReadSamples converts the board's data return into a managed Data array, one element
            // per sample.
            dataLink.data.data = ReadSamples<I200DataLink.Data>(PrivoVan32.NET2C.NET_PTCBoard_GetData((PrivoVan32.PTCBoard*)i200));
            // numSamples is taken from the array length, and every accessor loops to numSamples,
            // so the two must stay equal.
            dataLink.data.numSamples = (UInt32)dataLink.data.data.Length;
            return dataLink;
        }

        unsafe public override VALBEZA_ReturnLink GetOutput()
        {
            I200OutputLink outputLink = new I200OutputLink();
            // PtrToStructure copies the native output block into a new Output struct.
            outputLink.output = Marshal.PtrToStructure<I200OutputLink.Output>(PrivoVan32.NET2C.NET_PTCBoard_GetOutput((PrivoVan32.PTCBoard*)i200).data);
            return outputLink;
        }

        /// <summary>
        /// The last sample of each channel goes to its analog input's readback wire.
        /// </summary>
        public override void ProcessIO(PrivoVan32.PTC_Return ret)
        {
            if (!UpdateError(ret))
            {
                I200DataLink dataLink = (I200DataLink)GetData();
                // With 5 samples, last is 4, and both channels publish current[..,4]. With no
                // samples, last is -1, so the guard below skips publishing and the wires keep
                // their previous readbacks.
                int last = (int)dataLink.GetNumberSamples() - 1;
                if (last >= 0)
                {
                    // Row 0 of the matrix is channel 1 and row 1 is channel 2, matching the two
                    // wires below.
                    float[,] current = dataLink.GetCurrent();
                    wires["analog_in_1"].UpdateReadbackChannels(new VALBEZAData((double)current[0, last]));
                    wires["analog_in_2"].UpdateReadbackChannels(new VALBEZAData((double)current[1, last]));
                }
            }
        }

        public override void ProcessOutput(PrivoVan32.PTC_Return ret)
        {
            // Set before the test, so any nonzero error leaves it false and raises no event.
            outputIn = ret.error == 0;
            if (outputIn)
            {
                raise_OutputEvent(GetOutput());
            }
        }

        #region IPTCDevice Members
        public override void InitializeDeviceSpecificWires()
        {
            // ProcessIO looks up both of these wire names, so renaming one here means renaming it
            // there too.
            wires.Add("analog_in_1", new Wire("analog_in_1", typeof(ReadbackChannel), Capacity.Multiple, VALBEZAData.DataType.Double));
            wires.Add("analog_in_2", new Wire("analog_in_2", typeof(ReadbackChannel), Capacity.Multiple, VALBEZAData.DataType.Double));
            // The link starts with its error state set to true.
            this._ErrorState = true;
        }

        unsafe public override void SetHardware(PrivoVan32.PTCHardware* device)
        {
            i200 = (PrivoVan32.I200*)device;
            // The response handler is attached to the board before base.SetHardware runs.
            PrivoVan32.NET2C.NET_PTCBoard_SetCommandResponseHandler((PrivoVan32.PTCBoard*)i200, OutputCallback);
            base.SetHardware(device);
        }

        unsafe public override void SendIO()
        {
            // _MessageIn is cleared before the IO message is queued.
            _MessageIn = false;
            PrivoVan32.NET2C.NET_PTCBoard_SendIO((PrivoVan32.PTCBoard*)i200, PrivoVan32.PTCMessagePriority.Immediate, IOCallback);			// Send the IO message to the board
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public override bool WiresSatisfied()
        {
            // Returns true without inspecting any wire.
            bool satisfied = true;
            return satisfied;
        }

        unsafe private void Cleanup()
        {
            // Frees i200Output through the native m10_delete call.
            PrivoVan32.NET2C.m10_delete((void*)i200Output);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public override bool GoToSafeState()
        {
            bool anSatisfied = true;
            return anSatisfied;
        }

        ~I200Link()
        {
            // The finalizer calls Dispose(false), which is the branch that runs Cleanup.
            Dispose(false);
        }

        // Reference - http://msdn2.microsoft.com/en-us/library/system.idisposable.aspx
        // Implement IDisposable as recommended by FxCop
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            // Cleanup runs only when disposing is false, which is the call made from the
            // finalizer.
            if (!disposing)
            {
                this.Cleanup();
            }
        }

        #endregion IPTDevice Members
        #region Output
        public class I200OutputLink : VALBEZA_ReturnLink
        {
            public Output output;

            /// <summary>
            /// Unlike the F100 Output, this is a struct. Pack = 1 keeps the native byte order with
            /// no padding between the byte and float fields.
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
                public byte triggerConnector;
                [MarshalAs(UnmanagedType.R4)]
                public float triggerDelay;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 triggerPoints;
                [MarshalAs(UnmanagedType.I1)]
                public byte triggerPolarity;
                [MarshalAs(UnmanagedType.I1)]
                public byte triggerSource;
                [MarshalAs(UnmanagedType.I1)]
                public byte dataFeed;
                [MarshalAs(UnmanagedType.I1)]
                public byte dataPoints;

                /// <summary>
                /// externalBias is signed 16-bit here, and dacAux follows it directly.
                /// </summary>
                [MarshalAs(UnmanagedType.I2)]
                public Int16 externalBias;
                [MarshalAs(UnmanagedType.R4)]
                public float dacAux;

                /// <summary>
                /// ByValArray with SizeConst 2 marshals exactly two UInt16 values inline, and
                /// settleTime below uses the same layout.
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
                public byte pidEnable;
                [MarshalAs(UnmanagedType.I1)]
                public byte profileEnable;
            }
        }
        #endregion Output

        #region Datalink

        public class I200DataLink : VALBEZA_ReturnLink
        {
            /// <summary>
            /// Filled by GetData; all of the accessors below read from it.
            /// </summary>
            public DataArray data;
            /// <summary>
            /// GetData does not set this field.
            /// </summary>
            public SingleData singleData;

            #region Single Data
            /// <summary>
            /// A compact sample layout: byte-sized digital and overrange fields, a 16-bit unused
            /// pad, then time and two channel floats.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public class SingleData
            {
                public VALBEZABoardLink.DeviceDataHeader header;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 triggerCount;
                [MarshalAs(UnmanagedType.I1)]
                public byte digital;
                [MarshalAs(UnmanagedType.I1)]
                public byte overrange;
                [MarshalAs(UnmanagedType.U2)]
                public UInt16 unused;
                [MarshalAs(UnmanagedType.R4)]
                public float time;
                [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
                public float[] data; // I200 has two Analog channels, so both channels are reported if either stream is requested
            }
            #endregion Single Data
            
            #region Data
            /// <summary>
            /// The sample layout that GetData passes to ReadSamples. Digital and overrange are
            /// 32-bit here, followed by two reserved words before time.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public class Data
            {
                public VALBEZABoardLink.DeviceDataHeader header;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 triggerCount;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 digital;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 overrange;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 reserved1;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 reserved2;
                [MarshalAs(UnmanagedType.R4)]
                public float time;
                [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
                public float[] data; // I200 has two Analog channels, so both channels are reported if either stream is requested
            }
            #endregion Data
            #region DataArray
            /// <summary>
            /// Pairs the sample array with its count, and the accessors size their results by
            /// numSamples.
            /// </summary>
            public class DataArray
            {
                public UInt32 numSamples;
                public Data[] data;
            }
            #endregion DataArray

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

                // Each accessor allocates an array of numSamples and copies one field from each
                // sample, so zero samples give an empty array.
                a500Time = new UInt32[data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    a500Time[i] = data.data[i].header.a500Time;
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

                // Copies each sample's integration time, in the same order as the samples.
                time = new float[data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    time[i] = data.data[i].time;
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
                    overrange[i] = data.data[i].overrange;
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

                // Gives one trigger count per sample, in the same order as the other accessors.
                triggerCount = new UInt32[data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    triggerCount[i] = data.data[i].triggerCount;
                }
                return triggerCount;
            }
            unsafe public float[,] GetCurrent()
            {
                int i;
                float[,] current = null;

                // Indexed as current[channel, sample]. With 3 samples the result is 2 by 3, and
                // current[1, 2] is data[2].data[1], the second channel of the third sample.
                current = new float[2, data.numSamples];
                for (i = 0; i < (int)data.numSamples; i++)
                {
                    current[0, i] = data.data[i].data[0];
                    current[1, i] = data.data[i].data[1];
                }
                return current;
            }

            /// <summary>
            /// When disposing is true, the finally block makes base.Dispose(true) run even if
            /// Cleanup throws. When it is false, only the base dispose runs.
            /// </summary>
            protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
            {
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
        #region External Bias
        /// <summary>
        /// Wraps one signed 16-bit bias value with Pack = 1 layout.
        /// </summary>
        public class I200ExternalBiasLink : VALBEZA_ReturnLink
        {
            public Data data;
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct Data
            {
                [MarshalAs(UnmanagedType.I2)]
                public Int16 bias;
                
            }
        }
        #endregion External Bias
        #endregion Datalink
    }
}
