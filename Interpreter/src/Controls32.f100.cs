/*
 * Connects one F100 board in the native PrivoVan32 layer to the interpreter's wire model.
 * SetHardware stores the board pointer and registers OutputCallback as its command-response
 * handler, then hands the device to the base link. SendIO clears _MessageIn and queues an
 * immediate IO message with IOCallback as its callback. ProcessIO copies the board's latest data
 * block into an F100DataLink and, when UpdateError returns false, pushes its analog reading onto
 * the "analog_in_1" readback wire. ProcessOutput copies the output settings and raises an output
 * event only when the reply's error code is zero.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Interpreter;

namespace Interpreter
{
    public partial class F100Link : VALBEZABoardLink
    {
        private VALBEZAHardwareLink.PrivoVan32_ResponseHandler IOHandler;
        private VALBEZAHardwareLink.PrivoVan32_ResponseHandler OutputHandler;
        /// <summary>
        /// Native board pointer set by SetHardware; GetData, GetOutput and SendIO cast it to
        /// PTCBoard, so SetHardware must run before any of them.
        /// </summary>
        private unsafe PrivoVan32.F100* f100;
        /// <summary>
        /// Native output block that Cleanup releases through m10_delete.
        /// </summary>
        private unsafe PrivoVan32.F100.VALBEZA_OutputF100* f100Output;
        /// <summary>
        /// Holds whether the most recent output reply came back with error code zero.
        /// </summary>
        private bool outputIn;

        public F100Link(string name)
        {
            _name = name;
        }

        unsafe public override VALBEZA_ReturnLink GetData()
        {
            F100DataLink dataLink = new F100DataLink();
            // The GetData return carries a pointer in its data field; PtrToStructure copies those
            // bytes into a new managed Data object, so the returned link keeps its values even if
            // the native buffer changes later.
            dataLink.data = Marshal.PtrToStructure<F100DataLink.Data>(PrivoVan32.NET2C.NET_PTCBoard_GetData((PrivoVan32.PTCBoard*)f100).data);
            return dataLink;
        }

        unsafe public override VALBEZA_ReturnLink GetOutput()
        {
            F100OutputLink outputLink = new F100OutputLink();
            // Same copy step as GetData, but for the board's output settings block.
            outputLink.output = Marshal.PtrToStructure<F100OutputLink.Output>(PrivoVan32.NET2C.NET_PTCBoard_GetOutput((PrivoVan32.PTCBoard*)f100).data);
            return outputLink;
        }

        /// <summary>
        /// The reading goes to the analog input's readback wire.
        /// </summary>
        public override void ProcessIO(PrivoVan32.PTC_Return ret)
        {
            if (!UpdateError(ret))
            {
                // The reading is published only when UpdateError returns false. The float from
                // GetAnalog is widened to double for VALBEZAData, and the key must match the wire
                // registered in InitializeDeviceSpecificWires.
                wires["analog_in_1"].UpdateReadbackChannels(new VALBEZAData((double)((F100DataLink)GetData()).GetAnalog()));
            }
        }

        public override void ProcessOutput(PrivoVan32.PTC_Return ret)
        {
            // The flag is set before the test, so a reply with any nonzero error leaves it false
            // and raises no event.
            outputIn = ret.error == 0;
            if (outputIn)
            {
                raise_OutputEvent(GetOutput());
            }
        }

        #region IPTCDevice Members
        public override void InitializeDeviceSpecificWires()
        {
            // This is the only device wire registered for the F100, and ProcessIO looks it up by
            // this exact name.
            wires.Add("analog_in_1", new Wire("analog_in_1", typeof(ReadbackChannel), Capacity.Multiple, VALBEZAData.DataType.Double));
            // The link starts with its error state set to true.
            this._ErrorState = true;
        }

        unsafe public override void SetHardware(PrivoVan32.PTCHardware* device)
        {
            f100 = (PrivoVan32.F100*)device;
            // The response handler is attached to the board before base.SetHardware runs.
            PrivoVan32.NET2C.NET_PTCBoard_SetCommandResponseHandler((PrivoVan32.PTCBoard*)f100, OutputCallback);
            base.SetHardware(device);
        }

        unsafe public override void SendIO()
        {
            // _MessageIn is cleared before the IO message is queued.
            _MessageIn = false;
            PrivoVan32.NET2C.NET_PTCBoard_SendIO((PrivoVan32.PTCBoard*)f100, PrivoVan32.PTCMessagePriority.Immediate, IOCallback);			// Send the IO message to the board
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
            PrivoVan32.NET2C.m10_delete((void*)this.f100Output);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public override bool GoToSafeState()
        {
            bool anSatisfied = true;
            return anSatisfied;
        }

        ~F100Link()
        {
            // The finalizer calls Dispose(false), which is the branch of Dispose that runs
            // Cleanup.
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
        public class F100OutputLink : VALBEZA_ReturnLink
        {
            /// <summary>
            /// Filled by GetOutput with a managed copy of the board's output settings.
            /// </summary>
            public Output output;

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public class Output
            {
                [MarshalAs(UnmanagedType.R4)]
                public float period;
                [MarshalAs(UnmanagedType.R4)]
                public float range;
                [MarshalAs(UnmanagedType.I1)]
                public byte rangeIndex;
                [MarshalAs(UnmanagedType.I1)]
                public byte rangeAuto;
                [MarshalAs(UnmanagedType.R4)]
                public float triggerDelay;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 triggerPoints;
                [MarshalAs(UnmanagedType.I1)]
                public byte triggerPolarity;
                [MarshalAs(UnmanagedType.I1)]
                public byte triggerSource;
                [MarshalAs(UnmanagedType.I1)]
                public byte dataPoints;
                [MarshalAs(UnmanagedType.I1)]
                public byte calibrationSource;

                /// <summary>
                /// externalBias is a signed 16-bit value.
                /// </summary>
                [MarshalAs(UnmanagedType.I2)]
                public Int16 externalBias;
                [MarshalAs(UnmanagedType.I1)]
                public byte relayActuated;
            }
        }
        #endregion Output


        #region Datalink
        public class F100DataLink : VALBEZA_ReturnLink
        {
            public Data data;

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public class Data
            {
                /// <summary>
                /// The header comes first in the native block, and GetA500Time reads a500Time from
                /// it.
                /// </summary>
                public VALBEZABoardLink.DeviceDataHeader header;
                [MarshalAs(UnmanagedType.U4)]
                public UInt32 triggerCount;
                [MarshalAs(UnmanagedType.I1)]
                public byte Digital;
                [MarshalAs(UnmanagedType.I1)]
                public byte range;
                [MarshalAs(UnmanagedType.I1)]
                public byte overrange;
                /// <summary>
                /// A fixed one-element float array stored inline, so GetAnalog always reads index
                /// 0.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 1)]
                public float[] data;
            }

            /// <summary>
            /// Demand driven access to a500 time of reading.
            /// </summary>
            /// <returns></returns>
            unsafe public UInt32 GetA500Time()
            {
                UInt32 a500Time = data.header.a500Time;
                return a500Time;
            }

            /// <summary>
            /// Demand driver access to trigger count of reading.
            /// </summary>
            /// <returns></returns>
            unsafe public UInt32 GetTriggerCount()
            {
                UInt32 triggerCount = data.triggerCount;
                return triggerCount;
            }
            /// <summary>
            /// Demand driven access to overrange.
            /// </summary>
            /// <returns></returns>
            public bool GetOverrange()
            {
                // Convert.ToBoolean maps a byte of 0 to false and any nonzero byte to true.
                bool overrange = Convert.ToBoolean(data.overrange);
                return overrange;
            }
            /// <summary>
            /// Demand driven access to analog value.
            /// </summary>
            /// <returns></returns>
            public float GetAnalog()
            {
                float analog = data.data[0];
                return analog;
            }
            /// <summary>
            /// Demand driven access to A Range.
            /// </summary>
            /// <returns></returns>
            public byte GetRange()
            {
                byte range = data.range;
                return range;
            }
        }
        #endregion Datalink
    }
}
