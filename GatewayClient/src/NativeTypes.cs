/*
 * Declares the byte layouts that native RPC calls read and write, so managed code can pass and
 * receive these structs through pointers without per-field marshalling. Results that carry a
 * status begin with the same 16-byte block (success code, message length, message pointer), and
 * their payload always starts at offset 16. Larger readback sets are built by nesting smaller
 * packed structs, so a size change in one inner struct moves every later offset in every struct
 * that contains it. Pointer fields address memory that lives outside the struct and has to stay
 * valid for as long as native code reads it.
 */
using System.Runtime.InteropServices;

// The native types of the scanning-controller, gateway-service and tester APIs, laid out as Module1's XDR routines,
// RpcClient and the servers read them. Every struct is packed (Pack = 1), the same rule as the managed mirrors in
// ManagedDataAcquisition.cs and SCT.cs; the native stand-ins (stubs/native) declare them the same way. Where the XDR
// routines and RpcClient name the same field differently, both names stand at the same offset.

public struct XDR { public int x_op; public unsafe void* x_ops, x_public, x_private, x_base; public uint x_handy; }

/// <summary>
/// Only these two values are named; any other value can still be stored in the field, because the
/// underlying type is int.
/// </summary>
public enum SC_CTRL_RPC_STATUS { SC_CTRL_RPC_SUCCESS = 0, SC_CTRL_RPC_FAILURE = 1 }
/// <summary>
/// These enums declare no members, so they only give a 4-byte int slot a type name; any value read
/// from them is a plain cast int.
/// </summary>
public enum SC_CTRL_RPC_STATE { }
public enum SC_CTRL_RPC_OPERATIONAL_STATE { }
public enum SC_CTRL_RPC_ABNORMAL_BEAM_DETECTED_STATE { }
public enum SC_CTRL_RPC_WRITE_OFFSET_ACTIONS { }
public enum SC_CTRL_RPC_PTC_STATE { }
public enum SC_CTRL_RPC_A500_STATE { }
public enum SC_STATE { }
public enum ABNORMAL_BEAM_DETECTED { }
public enum PBS_ELEMENT_TYPE { }
public enum A500ControllerErrorType { }
public enum A500ControllerThresholdType { }
public enum A500ControllerScanState { }
public enum A500ControllerType { }
public enum ScanningControllerErrorType { }
public enum FailureDetailsAvailable { }
public enum ScanningControllerBeamDataAtNozzleEntranceAvailable { }
public enum PBS_DATA_RECORDER_RPC_LAYER_EVENT_TYPE { }

/// <summary>
/// Size = 16 fixes the total length, so the payload of every `_out` struct that embeds this block
/// starts at offset 16, whether the pointer takes 4 or 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct ScanningControllerRpcStatus
{
    [FieldOffset(0)] public SC_CTRL_RPC_STATUS rpcSuccess;
    /// <summary>
    /// This holds the length of the text at message, so the text does not have to be
    /// null-terminated to be read.
    /// </summary>
    [FieldOffset(4)] public int messageSize;
    [FieldOffset(8)] public sbyte* message;
}

/// <summary>
/// This wraps only the status block, so its layout is identical to ScanningControllerRpcStatus: 16
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ScanningControllerRpcStatusMD5 { public ScanningControllerRpcStatus status; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerRpcDefault_in { public sbyte* caller; }

/// <summary>One map row: the element type and the 77 values of the columns after it (MapManager's SubmapElements).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerPbsLayerElement { public PBS_ELEMENT_TYPE type; public fixed float values[77]; }

/// <summary>
/// Count comes before the pointer, and Pack = 1 puts the pointer at offset 4 with no padding;
/// pbsLayerPbsPtr addresses pbsLayerPbsCount consecutive elements of 312 bytes each (4 + 77 × 4),
/// so 10 elements need 3120 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerPbsLayer { public uint pbsLayerPbsCount; public ScanningControllerPbsLayerElement* pbsLayerPbsPtr; }

/// <summary>
/// This reaches the data through two levels of pointer, first the layer and then its element array,
/// so both blocks have to stay valid and unmoved until the call returns.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerRpcPrepareLayer_in { public sbyte* caller; public ScanningControllerPbsLayer* layer; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerRpcPrepareLayerWithFile_in { public sbyte* caller; public sbyte* fileName; }

/// <summary>
/// Each pair of fields at the same offset gives an enum view and an int view of the same 4 bytes.
/// Writing through one view changes what the other reads.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct ScanningControllerRpcGetState_out
{
    [FieldOffset(0)] public ScanningControllerRpcStatus requestStatus;
    [FieldOffset(16)] public int fine_positions;
    [FieldOffset(20)] public SC_CTRL_RPC_STATE _state;
    [FieldOffset(20)] public int functionalState;
    [FieldOffset(24)] public SC_CTRL_RPC_OPERATIONAL_STATE operational_state;
    [FieldOffset(24)] public int operationalState;
    [FieldOffset(28)] public SC_CTRL_RPC_ABNORMAL_BEAM_DETECTED_STATE abnormal_beam_detection_state;
    [FieldOffset(28)] public int globalBeamDataStatus;
}

/// <summary>
/// The five 4-byte states run from offset 16 to 35, so the struct is 36 bytes long. Each enum field
/// shares its offset with the int that the other reader uses.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct ScanningControllerRpcGetFullA500State_out
{
    [FieldOffset(0)] public ScanningControllerRpcStatus requestStatus;
    [FieldOffset(16)] public SC_CTRL_RPC_PTC_STATE FCU_A500;
    [FieldOffset(16)] public int fcuState;
    [FieldOffset(20)] public SC_CTRL_RPC_A500_STATE SGCU_A500;
    [FieldOffset(20)] public int scguState;
    [FieldOffset(24)] public SC_CTRL_RPC_A500_STATE RCU_A500;
    [FieldOffset(24)] public int rcuState;
    [FieldOffset(28)] public SC_CTRL_RPC_A500_STATE NECU_A500;
    [FieldOffset(28)] public int necuState;
    [FieldOffset(32)] public SC_CTRL_RPC_A500_STATE NOZZLE_A500;
    [FieldOffset(32)] public int state;
}

/// <summary>
/// The pointer comes before the length here, which is the reverse of the order in the status block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerRpcGetFailureCause_out { public sbyte* description; public int descriptionSize; }

/// <summary>
/// Each array holds 32 floats (128 bytes), so y starts at byte 128 of this struct and the whole
/// struct is 256 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerFcuOffsets { public fixed float x[32]; public fixed float y[32]; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerNecuOffsets { public fixed float x[32]; public fixed float y[32]; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ScanningControllerSgcuRcuOffsets { public float x, y; }

/// <summary>
/// The status fields are repeated inline at the offsets that ScanningControllerRpcStatus uses. The
/// offset block begins at 16, and its y half lands at 16 + 128 = 144, which is where FCU_Y_Off is
/// pinned. The struct is 272 bytes in all.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct ScanningControllerRpcFcuOffsets_out
{
    [FieldOffset(0)] public SC_CTRL_RPC_STATUS rpcSuccess;
    [FieldOffset(4)] public int messageSize;
    [FieldOffset(8)] public sbyte* message;
    [FieldOffset(16)] public ScanningControllerFcuOffsets fcu_offsets_accepted;
    [FieldOffset(16)] public fixed float FCU_X_Off[32];
    [FieldOffset(144)] public fixed float FCU_Y_Off[32];
}

[StructLayout(LayoutKind.Explicit)]
public unsafe struct ScanningControllerRpcNecuOffsets_out
{
    [FieldOffset(0)] public SC_CTRL_RPC_STATUS rpcSuccess;
    [FieldOffset(4)] public int messageSize;
    [FieldOffset(8)] public sbyte* message;
    [FieldOffset(16)] public ScanningControllerNecuOffsets necu_offsets_accepted;
    [FieldOffset(16)] public fixed float NECU_X_Off[32];
    [FieldOffset(144)] public fixed float NECU_Y_Off[32];
}

/// <summary>
/// SGCU_Off and RCU_Off alias offsets_accepted.x at 16 and offsets_accepted.y at 20.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct ScanningControllerRpcSgcuRcuOffsets_out
{
    [FieldOffset(0)] public SC_CTRL_RPC_STATUS rpcSuccess;
    [FieldOffset(4)] public int messageSize;
    [FieldOffset(8)] public sbyte* message;
    [FieldOffset(16)] public ScanningControllerSgcuRcuOffsets offsets_accepted;
    [FieldOffset(16)] public float SGCU_Off;
    [FieldOffset(20)] public float RCU_Off;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ScanningControllerBeamPosition { public uint element_id; public float delta_x, delta_y; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct A500ControllerScanErrorReport
{
    public uint layer_index, object_id;
    public A500ControllerErrorType _error;
    public A500ControllerThresholdType thresh;
    public float value, requested_value, actual_value;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct A500ControllerNonScanErrorReport { public A500ControllerErrorType _error; public float value; }

/// <summary>
/// Both report variants start at offset 4 and overlay the same bytes. The scan variant takes 28
/// bytes (two uints, two enums, three floats) and the non-scan variant takes 8, so the struct is 32
/// bytes. non_scan._error reads the same 4 bytes as scan.layer_index.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct A500ControllerErrorReport
{
    [FieldOffset(0)] public A500ControllerScanState scan_state;
    [FieldOffset(4)] public A500ControllerScanErrorReport scan;
    [FieldOffset(4)] public A500ControllerNonScanErrorReport non_scan;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ScanningControllerErrorReport { public ScanningControllerErrorType error_type; public A500ControllerType A500_error_type; public int A500_error; }

/// <summary>
/// At 12 + 32 bytes, details are 44 bytes long.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FailureDetails { public ScanningControllerErrorReport sc_error; public A500ControllerErrorReport a500_error; }

/// <summary>
/// The details bytes are always present; the available flag in front of them does not change the
/// size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct OptionalFailureDetails { public FailureDetailsAvailable available; public FailureDetails details; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CurrentState
{
    public int beamline;
    public SC_STATE layerstate;
    public ABNORMAL_BEAM_DETECTED abormal;
    public SC_CTRL_RPC_A500_STATE FCU_A500_state, SGCU_A500_state, RCU_A500_state, NECU_A500_state;
    public OptionalFailureDetails optional_failure_details;
}

/// <summary>
/// These are the same two fields, in the same order, as the first 8 bytes of FullUpdateSet.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct UpdateSet { public int beamline; public uint layer_index; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ScanningControllerTime { public uint sec, usec; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TargetData { public float x_position, y_position, x_beam_current, y_beam_current; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SmpsData
{
    /// <summary>
    /// The field named unused keeps the second row of four floats at offsets 16 to 28; removing it
    /// would shift them and everything after them.
    /// </summary>
    public float upstream_19_ion_chamber_assignment, upstream_19_ion_chamber_measured, applicator_19_ion_chamber_measured, unused;
    public float upstream_1_ion_chamber_measured, upstream_2_ion_chamber_measured, applicator_1_ion_chamber_measured, applicator_2_ion_chamber_measured;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct QuadData
{
    public float quad_0_ion_chamber_assignment, quad_1_ion_chamber_x_measured, quad_2_ion_chamber_y_measured, quad_3_ion_chamber_x_assignment;
    public float quad_4_ion_chamber_y_assignment, quad_1_ion_chamber_x_measured_2, quad_2_ion_chamber_y_measured_2, quad_3_ion_chamber_x_assignment_2;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BeamProfileData { public float beam_current, beam_spot_size_x, beam_spot_size_y; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DoseData { public float mu_1_rate, mu_1_cumulative, mu_target_cumulative, mu_1_assignment; }

/// <summary>The beam profile monitor readbacks: the layout of the managed AxisData.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct FactoryAxisData
{
    /// <summary>
    /// The eight scalars take 32 bytes, followed by 128 bytes for each channel array, so the struct
    /// is 288 bytes.
    /// </summary>
    public float xDoseRate, yDoseRate, xDose, yDose, xWidth, yWidth, xPosition, yPosition;
    public fixed float xChannels[32];
    public fixed float yChannels[32];
}

/// <summary>
/// The size is 4 + 4 + 24 + 256 + 8 = 296 bytes. xValid and yValid sit at the end, after both
/// channel arrays.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerBeamDataAtNozzleEntrance
{
    public uint layerId;
    public int elementId;
    public float xDose, yDose, xPosition, yPosition, xWidth, yWidth;
    public fixed float xChannels[32];
    public fixed float yChannels[32];
    public int xValid, yValid;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct OptionalScanningControllerBeamDataAtNozzleEntrance
{
    public ScanningControllerBeamDataAtNozzleEntranceAvailable available;
    public ScanningControllerBeamDataAtNozzleEntrance response;
}

/// <summary>
/// The ids here are followed by a full nozzle-entrance record that repeats layerId and elementId at
/// its own start, so each id appears twice.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ScanningControllerBeamDataAtNozzleEntranceMulti
{
    public uint layerId;
    public int elementId;
    public ScanningControllerBeamDataAtNozzleEntrance atNozzleEntranceData;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct OptionalScanningControllerBeamDataAtNozzleEntranceMulti
{
    public ScanningControllerBeamDataAtNozzleEntranceAvailable available;
    public ScanningControllerBeamDataAtNozzleEntranceMulti response;
}

/// <summary>The last spot seen by the FCU monitors: the layout of the nozzle-entrance data.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct ScanningControllerBeamDataMulti
{
    /// <summary>
    /// The field sequence is the same as in ScanningControllerBeamDataAtNozzleEntrance, so both are
    /// 296 bytes.
    /// </summary>
    public uint layerId;
    public int elementId;
    public float xDose, yDose, xPosition, yPosition, xWidth, yWidth;
    public fixed float xChannels[32];
    public fixed float yChannels[32];
    public int xValid, yValid;
}

/// <summary>A live readback set: the layout of the managed FullUpdateSetManaged.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct FullUpdateSet
{
    /// <summary>
    /// The nested blocks add up to 8 + 16 + 32 + 32 + 12 + 16 + 288 + 300 = 704 bytes. The last 300
    /// bytes are the 4-byte availability flag plus the 296-byte nozzle-entrance record.
    /// </summary>
    public int beamline;
    public uint layer_index;
    public TargetData target_data;
    public SmpsData smps_data;
    public QuadData quad_data;
    public BeamProfileData beam_profile_data;
    public DoseData dose_data;
    public FactoryAxisData factory_axis_data;
    public OptionalScanningControllerBeamDataAtNozzleEntrance beam_data_at_nozzle_entrance;
}

/// <summary>
/// This holds the success code as a plain int, with no message fields, so it is 4 bytes and not the
/// 16-byte scanning-controller status.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcStatus { public int rpcSuccess; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderTime { public uint sec, usec; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcLayerEvent { public PBS_DATA_RECORDER_RPC_LAYER_EVENT_TYPE type; public PbsDataRecorderTime time; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcTargetData { public float x_position, y_position, x_beam_current, y_beam_current; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcSmpsData
{
    public float upstream_19_ion_chamber_assignment, upstream_19_ion_chamber_measured, applicator_19_ion_chamber_measured, unused;
    public float upstream_1_ion_chamber_measured, upstream_2_ion_chamber_measured, applicator_1_ion_chamber_measured, applicator_2_ion_chamber_measured;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcQuadData
{
    public float quad_0_ion_chamber_assignment, quad_1_ion_chamber_x_measured, quad_2_ion_chamber_y_measured, quad_3_ion_chamber_x_assignment;
    public float quad_4_ion_chamber_y_assignment, quad_1_ion_chamber_x_measured_2, quad_2_ion_chamber_y_measured_2, quad_3_ion_chamber_x_assignment_2;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcBeamProfileData { public float beam_current, beam_spot_size_x, beam_spot_size_y; }

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcDoseData { public float mu_1_rate, mu_1_cumulative, mu_target_cumulative, mu_1_assignment; }

/// <summary>
/// This axis block is only eight floats (32 bytes); it is not the same as the 288-byte factory axis
/// data with channel arrays.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcAxisData
{
    public float plane_0_ion_chamber, plane_1_ion_chamber_x_assignment, plane_2_ion_chamber_y_assignment, plane_1_ion_chamber_x_measured;
    public float plane_2_ion_chamber_y_measured, plane_1_ion_chamber_x_assignment_2, plane_2_ion_chamber_y_assignment_2, plane_1_ion_chamber_x_measured_2;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct PbsDataRecorderRpcFactoryAxisData
{
    public float xDoseRate, yDoseRate, xDose, yDose, xWidth, yWidth, xPosition, yPosition;
    public fixed float xChannels[32];
    public fixed float yChannels[32];
}

/// <summary>
/// Each member has the same size and order as in FullUpdateSet, so this struct also spans 704 bytes
/// with identical offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcFullUpdateSet
{
    public int beamline;
    public uint layer_index;
    public PbsDataRecorderRpcTargetData target_data;
    public PbsDataRecorderRpcSmpsData smps_data;
    public PbsDataRecorderRpcQuadData quad_data;
    public PbsDataRecorderRpcBeamProfileData beam_profile_data;
    public PbsDataRecorderRpcDoseData dose_data;
    public PbsDataRecorderRpcFactoryAxisData factory_axis_data;
    public OptionalScanningControllerBeamDataAtNozzleEntrance beam_data_at_nozzle_entrance;
}

/// <summary>One timeslice of a layer record; layer_index holds the element (submap) the slice belongs to.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcLayerData
{
    /// <summary>
    /// Both axis members use the 32-byte PbsDataRecorderRpcAxisData. That gives one slice 8 + 4 +
    /// 12 + 32 + 32 + 16 + 32 + 32 = 168 bytes.
    /// </summary>
    public PbsDataRecorderTime time;
    public uint layer_index;
    public PbsDataRecorderRpcBeamProfileData beam_profile_data;
    public PbsDataRecorderRpcAxisData feedback_axis_data;
    public PbsDataRecorderRpcAxisData factory_axis_data;
    public PbsDataRecorderRpcDoseData dose_data;
    public PbsDataRecorderRpcSmpsData smps_data;
    public PbsDataRecorderRpcQuadData quad_data;
}

/// <summary>
/// data_val addresses data_len consecutive 168-byte slices, so a record of 100 slices needs 16800
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct PbsDataRecorderRpcLayerRecord { public int beamline; public uint data_len; public PbsDataRecorderRpcLayerData* data_val; }

/// <summary>
/// This has the same two 8-byte fields as UpdateSet, with the same types and order.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct PbsDataRecorderRpcCurrentData { public int beamline; public uint layer_index; }

/// <summary>The tester's calibration as SCTCalibrationManager fills it from SCTCalibration.csv.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _SCTCalibration
{
    /// <summary>
    /// Pack = 1 places each float array directly after the short array before it, with no alignment
    /// gap. The four groups take 24, 96, 192 and 192 bytes, so the struct is 504 bytes.
    /// </summary>
    public fixed short AINOffset[4];
    public fixed float AINk[4];
    public fixed short AOUTOffset[16];
    public fixed float AOUTk[16];
    public fixed short DINThresholdLow[32];
    public fixed float DINThresholdHigh[32];
    public fixed short DOUTOffset[32];
    public fixed float DOUTk[32];
}

/// <summary>The tester's status message: the layout of SCT.SCTStatusRead_m (314 bytes).</summary>
public unsafe struct _SCTStatusRead { public fixed byte bytes[314]; }

namespace PrivoVan32
{
    /// <summary>A watchdog: the tick it was last reset at and its period in milliseconds.</summary>
    public struct PTCTimer { public uint resetTick, periodMs; }

    public struct SynchronizationLock { public int taken; }

    /// <summary>The tester's answer to a command: 0 or its error code.</summary>
    public struct PTC_Return { public short errorCode; }
}

namespace PTC_IBA
{
    public struct IBASystem { }
    public struct IBATester { }
}
