using System;
using System.Runtime.InteropServices;

namespace GatewayClient
{
    /// <summary>
    /// Pack = 1 removes alignment padding, so each field sits right after the previous one, and the
    /// native side has to use the same packing. All structs marked this way keep the same rule.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IcData
    {
        [MarshalAs(UnmanagedType.R4)] public float dose;                // Integrated dose in Gy
        [MarshalAs(UnmanagedType.R4)] public float doseRate;            // Dose rate in Gy/s
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TargetData
    {
        [MarshalAs(UnmanagedType.R4)] public float beamCurrent;         // Accelerator beam current
        [MarshalAs(UnmanagedType.R4)] public float currentX;            // Target current in X axis (nA)
        [MarshalAs(UnmanagedType.R4)] public float currentY;            // Target current in Y axis (nA)
        [MarshalAs(UnmanagedType.R4)] public float dose;                // Integrated dose in Gy
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SmpsData
    {
        /// <summary>
        /// The order is current then voltage, primary then redundant, with the whole X group before
        /// the whole Y group. This differs from DatabaseEntry, where X and Y values alternate.
        /// </summary>
        [MarshalAs(UnmanagedType.R4)] public float primaryCurrentX;     // Amperes
        [MarshalAs(UnmanagedType.R4)] public float primaryVoltageX;     // Volts
        [MarshalAs(UnmanagedType.R4)] public float redundantCurrentX;   // Amperes
        [MarshalAs(UnmanagedType.R4)] public float redundantVoltageX;   // Volts
        [MarshalAs(UnmanagedType.R4)] public float primaryCurrentY;     // Amperes
        [MarshalAs(UnmanagedType.R4)] public float primaryVoltageY;     // Volts
        [MarshalAs(UnmanagedType.R4)] public float redundantCurrentY;   // Amperes
        [MarshalAs(UnmanagedType.R4)] public float redundantVoltageY;   // Volts
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct QuadData
    {
        [MarshalAs(UnmanagedType.R4)] public float primaryCurrentX;     // Amperes
        [MarshalAs(UnmanagedType.R4)] public float primaryVoltageX;     // Volts
        [MarshalAs(UnmanagedType.R4)] public float redundantCurrentX;   // Amperes
        [MarshalAs(UnmanagedType.R4)] public float redundantVoltageX;   // Volts
        [MarshalAs(UnmanagedType.R4)] public float primaryCurrentY;     // Amperes
        [MarshalAs(UnmanagedType.R4)] public float primaryVoltageY;     // Volts
        [MarshalAs(UnmanagedType.R4)] public float redundantCurrentY;   // Amperes
        [MarshalAs(UnmanagedType.R4)] public float redundantVoltageY;   // Volts
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BeamProfileData
    {
        [MarshalAs(UnmanagedType.R4)] public float beamCurrent;         // Current of the accelerator beamline
        [MarshalAs(UnmanagedType.R4)] public float FieldX;              // X position of the beam
        [MarshalAs(UnmanagedType.R4)] public float FieldY;              // Y position of the beam
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DoseData
    {
        [MarshalAs(UnmanagedType.R4)] public float primaryDoseRate;     // Dose rate in Gy/s
        [MarshalAs(UnmanagedType.R4)] public float redundantDoseRate;   // Dose rate in Gy/s
        [MarshalAs(UnmanagedType.R4)] public float primaryDose;         // Dose in Gy
        [MarshalAs(UnmanagedType.R4)] public float redundantDose;       // Dose in Gy
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AxisData
    {
        [MarshalAs(UnmanagedType.R4)] public float xDoseRate;           // Dose rate in Gy/s
        [MarshalAs(UnmanagedType.R4)] public float yDoseRate;           // Dose rate in Gy/s
        [MarshalAs(UnmanagedType.R4)] public float xDose;               // Dose in Gy
        [MarshalAs(UnmanagedType.R4)] public float yDose;               // Dose in Gy
        [MarshalAs(UnmanagedType.R4)] public float xWidth;              // Width in mm
        [MarshalAs(UnmanagedType.R4)] public float yWidth;              // Width in mm
        [MarshalAs(UnmanagedType.R4)] public float xPosition;           // Position in mm
        [MarshalAs(UnmanagedType.R4)] public float yPosition;           // Position in mm
        /// <summary>
        /// ByValArray with SizeConst = 32 marshals an inline block of 32 floats, which is 128
        /// bytes. The managed array must hold exactly 32 elements when it is passed to native code,
        /// because fewer elements cannot fill the fixed block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R4)]
        public float[] xChannels;                                       // 32 channel X axis
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R4)]
        public float[] yChannels;                                       // 32 channel Y axis
    }

    /// <summary>
    /// The values are inverted: 0 means the data is available and 1 means it is not. A
    /// zero-initialised wrapper therefore reads as "available".
    /// </summary>
    public enum ScanningControllerBeamDataAtNozzleEntranceAvailable_m
    {
        SC_BEAM_DATA_AT_NOZZLE_ENTRANCE_AVAILABLE_m = 0,
        SC_BEAM_DATA_AT_NOZZLE_ENTRANCE_NOT_AVAILABLE_m = 1
    } ;
    /// <summary>
    /// The field order here is the wire layout. Moving, adding or retyping a field shifts every
    /// later offset for the native reader. Total size is 2 x 4 + 6 x 4 + 2 x 128 + 2 x 4 = 296
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScanningControllerBeamDataAtNozzleEntrance_m
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 layerId;                                  /*!< layerId of the scan */
        [MarshalAs(UnmanagedType.I4)]
        public Int32 elementId;                                 /*!< elementID of the scan */
        [MarshalAs(UnmanagedType.R4)]
        public float xDose;                                     /*!< dose on x-axis in Gy */
        [MarshalAs(UnmanagedType.R4)]
        public float yDose;                                     /*!< dose on y-axis in Gy */
        [MarshalAs(UnmanagedType.R4)]
        public float xPosition;                                 /*!< position of monitor axis x in mm */
        [MarshalAs(UnmanagedType.R4)]
        public float yPosition;                                 /*!< position of monitor axis y in mm */
        [MarshalAs(UnmanagedType.R4)]
        public float xWidth;                                    /*!< width of monitor axis x in mm */
        [MarshalAs(UnmanagedType.R4)]
        public float yWidth;                                    /*!< width of monitor axis y in mm */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32,ArraySubType=UnmanagedType.R4)]
        public float[] xChannels;                               /*!< values of ion chamber channels x-axis */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R4)]
        public float[] yChannels;                               /*!< values of ion chamber channels y-axis */
        /// <summary>
        /// This is a tri-state value, not a boolean. Testing it with "!= 0" would treat -1
        /// (unknown) as valid.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 xValid;                                    /*!< is the monitor data of x geometrically valid (0 is invalid, 1 is valid, -1 is unknown) */
        [MarshalAs(UnmanagedType.I4)]
        public Int32 yValid;                                    /*!< is the monitor data of y geometrically valid (0 is invalid, 1 is valid, -1 is unknown) */
    } ;

    /// <summary>
    /// dataAvailable decides whether nozzleEntranceElementData holds meaningful values. The payload
    /// is present in the layout either way, so the flag has to be checked before the payload is
    /// read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OptionalScanningControllerBeamDataAtNozzleEntrance_m
    {
        /// <summary>
        /// The enum has no explicit underlying type, so it is marshalled as a 4-byte int ahead of
        /// the payload.
        /// </summary>
        public ScanningControllerBeamDataAtNozzleEntranceAvailable_m dataAvailable;
        public ScanningControllerBeamDataAtNozzleEntrance_m nozzleEntranceElementData;
    } 

    /// <summary>
    /// This is the composite readback record for one beamline and element. Its layout is the
    /// concatenation of the nested structs in declaration order, with no padding between them, so
    /// reordering members changes the native contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FullUpdateSetManaged
    {
        public int beamlineId;
        public uint elementId;
        public TargetData targets;      // Fluence readbacks
        public SmpsData smps;           // SMPS readbacks
        public QuadData quad;           // Quad readbacks
        public BeamProfileData beamProfile;     // Beam profile readbacks
        public DoseData dose;                   // Dose readbacks
        public AxisData axisData;               // Beam profile monitors readbacks
        public OptionalScanningControllerBeamDataAtNozzleEntrance_m nozzleEntranceData;
    }

    /// <summary>
    /// This struct has no StructLayout attribute and so is not constrained by the packed interop
    /// layout. Its fields are flattened copies of the readbacks in FullUpdateSetManaged, with
    /// Prim/Sec matching primary/redundant.
    /// </summary>
    public struct DatabaseEntry
	{
        public int beamlineId;
        public uint elementId;
        /// <summary>
        /// The timestamp is split into whole seconds plus a microsecond remainder. For example,
        /// 12.000345 s is stored as seconds = 12 and microseconds = 345.
        /// </summary>
        public ulong seconds;
        public uint microseconds;

        public float xSmpsCurrentPrim;
        public float ySmpsCurrentPrim;
        public float xSmpsVoltagePrim;
        public float ySmpsVoltagePrim;
        public float xSmpsCurrentSec;
        public float ySmpsCurrentSec;
        public float xSmpsVoltageSec;
        public float ySmpsVoltageSec;

        public float xQuadCurrentPrim;
        public float yQuadCurrentPrim;
        public float xQuadVoltagePrim;
        public float yQuadVoltagePrim;
        public float xQuadCurrentSec;
        public float yQuadCurrentSec;
        public float xQuadVoltageSec;
        public float yQuadVoltageSec;

        public float dosePrim;
        public float doseRatePrim;
        public float doseSec;
        public float doseRateSec;

        public float doseRateTerx;
        public float doseRateTery;
        public float beamCurrent;

        public float xField;
        public float yField;
        public float xPos;
        public float yPos;
        public float xWidth;
        public float yWidth;

        public float doseRateIC1x;
        public float doseRateIC1y;
        public float doseIC1x;
        public float doseIC1y;
        public float widthIC1x;
        public float widthIC1y;
        public float positionIC1x;
        public float positionIC1y;
    }

}
