/*
 * Declares the native entry points this client calls: a gateway service library (comtogateway), a
 * scanning-controller library (microscan), Win32 and Winsock helpers, the ONC RPC XDR primitives
 * and a tester device library (PTC_IBA). The xdr_ routines build the wire format of the RPC
 * structures out of those primitives. Each routine runs its field filters in wire order and
 * returns 0 at the first failure, else 1. One routine serves encode, decode and free, chosen by
 * the stream's direction set in xdrmem_create. The _1 functions forward decoded calls to the RPC
 * server classes. Small helpers run expiry timers and spin locks kept in unmanaged memory.
 */
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// SetLastError = true makes the runtime save the native last-error value right after the call,
    /// so a caller can read it with Marshal.GetLastWin32Error. The int result is passed back
    /// without interpretation. BDS_StopService below is its counterpart.
    /// </summary>
    [DllImport("comtogateway.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static int BDS_StartService();

    /// <summary>
    /// Win32 Sleep blocks the calling thread for A_0 milliseconds. It uses StdCall to match the
    /// Windows API convention, while the library imports around it use Cdecl.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public extern static void Sleep(uint A_0);

    /// <summary>
    /// Counterpart of BDS_StartService in the same library; the int status is returned as is.
    /// </summary>
    [DllImport("comtogateway.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static int BDS_StopService();

    // Native PInvoke: SC_Connect
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe int SC_Connect(sbyte* address);

    // Native PInvoke: SC_WriteCalibrationFile
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_WriteCalibrationFile();

    // Native PInvoke: SC_SelectBeamline
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_SelectBeamline([In] int Beamline);

    // Native PInvoke: SC_ClearOperationalState
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_ClearOperationalState([In] ScanningControllerRpcDefault_in* parameters);

    // Native PInvoke: SC_Start
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_Start([In] ScanningControllerRpcDefault_in* parameters);

    // Native PInvoke: SC_GetVersion
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe sbyte** SC_GetVersion();

    // Native PInvoke: SC_Prepare
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatusMD5* SC_Prepare([In] ScanningControllerRpcPrepareLayer_in* parameters);

    // Native PInvoke: SC_ReadSgcuRcuOffsets
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcSgcuRcuOffsets_out* SC_ReadSgcuRcuOffsets();

    // Native PInvoke: SC_ResetFilterAccumulators
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_ResetFilterAccumulators();

    // Native PInvoke: SC_GetState
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcGetState_out* SC_GetState();

    // Native PInvoke: SC_GetFailureCause
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcGetFailureCause_out* SC_GetFailureCause();

    // Native PInvoke: SC_ReadFcuOffsets
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcFcuOffsets_out* SC_ReadFcuOffsets();

    // Native PInvoke: SC_GetLastElementSpotData
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerBeamDataMulti* SC_GetLastElementSpotData();

    // Native PInvoke: SC_GetFullA500State
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcGetFullA500State_out* SC_GetFullA500State();

    // Native PInvoke: SC_SetIntegrationPeriod
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_SetIntegrationPeriod([In] float* integration_period);

    // Native PInvoke: SC_GetLastSpotDataAtNozzleEntrance
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerBeamDataAtNozzleEntranceMulti* SC_GetLastSpotDataAtNozzleEntrance();

    // Native PInvoke: SC_Shutdown
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static void SC_Shutdown();

    // Native PInvoke: SC_ReadNecuOffsets
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcNecuOffsets_out* SC_ReadNecuOffsets();

    // Native PInvoke: SC_ShutdownServer
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_ShutdownServer();

    // Native PInvoke: SC_Cancel
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_Cancel([In] ScanningControllerRpcDefault_in* parameters);

    // Native PInvoke: SC_WriteOffsets
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatus* SC_WriteOffsets([In] SC_CTRL_RPC_WRITE_OFFSET_ACTIONS action);

    // Native PInvoke: SC_PrepareWithFile
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static unsafe ScanningControllerRpcStatusMD5* SC_PrepareWithFile([In] ScanningControllerRpcPrepareLayerWithFile_in* parameters);

    /// <summary>
    /// The PBS pair mirrors the BDS pair: same library, same Cdecl convention, same int result
    /// passed straight through.
    /// </summary>
    [DllImport("comtogateway.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static int PBS_StartService();

    /// <summary>
    /// Counterpart of PBS_StartService; like the other imports from this library it records the
    /// last native error.
    /// </summary>
    [DllImport("comtogateway.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static int PBS_StopService();

    /// <summary>
    /// Converts a 32-bit value from network (big-endian) to host order. On a little-endian host
    /// 0x01020304 becomes 0x04030201; on a big-endian host the value is returned unchanged.
    /// </summary>
    [DllImport("wsock32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public extern static uint ntohl(uint netlong);

    /// <summary>
    /// Inverse of ntohl; applying htonl and then ntohl returns the original value on any host.
    /// </summary>
    [DllImport("wsock32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurity]
    public extern static uint htonl(uint hostlong);

    /// <summary>
    /// Hands the decoded CurrentState to RpcBDSServer.NotifyState and returns its status pointer
    /// without checking or copying it.
    /// </summary>
    internal static unsafe ScanningControllerRpcStatus* notifystate_1(CurrentState* arg) => GatewayClient.RpcBDSServer.NotifyState(arg);

    /// <summary>
    /// Same pass-through pattern as notifystate_1: the UpdateSet pointer goes to
    /// RpcBDSServer.Update and its status pointer comes back unchanged.
    /// </summary>
    internal static unsafe ScanningControllerRpcStatus* update_1(UpdateSet* arg) => GatewayClient.RpcBDSServer.Update(arg);

    /// <summary>
    /// The FullUpdateSet pointer goes to RpcBDSServer.FactoryUpdate; the result pointer is returned
    /// as is.
    /// </summary>
    internal static unsafe ScanningControllerRpcStatus* factoryupdate_1(FullUpdateSet* arg) => GatewayClient.RpcBDSServer.FactoryUpdate(arg);

    /// <summary>
    /// The data-recorder forwarders return PbsDataRecorderRpcStatus pointers from RpcPBSDRServer
    /// rather than the scanning-controller status type.
    /// </summary>
    internal static unsafe PbsDataRecorderRpcStatus* pbsdatarecorderrpcfactoryupdate_1(PbsDataRecorderRpcFullUpdateSet* arg) => GatewayClient.RpcPBSDRServer.FactoryUpdate(arg);

    /// <summary>
    /// The layer record pointer goes to RpcPBSDRServer.SaveLayerRecord unchanged.
    /// </summary>
    internal static unsafe PbsDataRecorderRpcStatus* pbsdatarecorderrpcsavelayerrecord_1(PbsDataRecorderRpcLayerRecord* arg) => GatewayClient.RpcPBSDRServer.SaveLayerRecord(arg);

    /// <summary>
    /// The update handler forwards to RpcPBSDRServer.NormalUpdate, not to a method named Update.
    /// </summary>
    internal static unsafe PbsDataRecorderRpcStatus* pbsdatarecorderrpcupdate_1(PbsDataRecorderRpcCurrentData* arg) => GatewayClient.RpcPBSDRServer.NormalUpdate(arg);

    /// <summary>
    /// A layer id travels as a 4-byte big-endian XDR unsigned int. The ternary turns any non-zero
    /// result from the library into exactly 1, so every filter here returns only 0 or 1.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerLayerId(XDR* xdrs, uint* objp)
    {
        return xdr_u_int(xdrs, (uint*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Enums travel as 4-byte XDR ints through an int* cast. Each enum passed this way must
    /// therefore have a 4-byte underlying type; a narrower or wider one would make the cast read or
    /// write the wrong width.
    /// </summary>
    internal static unsafe int xdr_SC_CTRL_RPC_STATE(XDR* xdrs, SC_CTRL_RPC_STATE* objp)
    {
        return xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Same 4-byte enum encoding as xdr_SC_CTRL_RPC_STATE; callers use it for the operational_state
    /// field of the GetState reply.
    /// </summary>
    internal static unsafe int xdr_SC_CTRL_RPC_OPERATIONAL_STATE(XDR* xdrs, SC_CTRL_RPC_OPERATIONAL_STATE* objp)
    {
        return xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Another 4-byte enum filter; it is the last field filter in
    /// xdr_ScanningControllerRpcGetState_out.
    /// </summary>
    internal static unsafe int xdr_SC_CTRL_RPC_ABNORMAL_BEAM_DETECTED_STATE(XDR* xdrs, SC_CTRL_RPC_ABNORMAL_BEAM_DETECTED_STATE* objp)
    {
        return xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Same 4-byte unsigned encoding as xdr_ScanningControllerLayerId, under its own type name.
    /// </summary>
    internal static unsafe int xdr_PbsLayerId(XDR* xdrs, uint* objp)
    {
        return xdr_u_int(xdrs, (uint*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Element types are 4-byte enums; this filter reads the leading field of every layer element.
    /// </summary>
    internal static unsafe int xdr_PBS_ELEMENT_TYPE(XDR* xdrs, PBS_ELEMENT_TYPE* objp)
    {
        return xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// The element type is reached by casting objp itself, so it must sit at offset 0. The floats
    /// are reached at byte offset 4, so the struct must be laid out with no padding between them.
    /// One element takes 4 + 77 × 4 = 312 bytes both in memory and on the wire.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerPbsLayerElement(XDR* xdrs, ScanningControllerPbsLayerElement* objp)
    {
        if (xdr_PBS_ELEMENT_TYPE(xdrs, (PBS_ELEMENT_TYPE*)objp) == 0)
            return 0;

        // The element type is followed by 77 consecutive float values.
        float* values = (float*)((byte*)objp + 4);
        // The loop stops at the first float that fails. On decode, that leaves later floats in the
        // element unchanged, holding whatever they held before.
        for (int i = 0; i < 77; i++)
        {
            if (xdr_float(xdrs, values + i) == 0)
                return 0;
        }

        return 1;
    }

    /// <summary>
    /// The status is reached by casting objp, so it must be the first member. After it come
    /// fine_positions, the state, the operational state and the abnormal-beam state, in that order.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerRpcGetState_out(XDR* xdrs, ScanningControllerRpcGetState_out* objp)
    {
        // Because || short-circuits, the first filter that returns 0 skips all later ones and
        // yields 0. Only a chain where every filter succeeds yields 1. The rest of the struct
        // filters use the same pattern.
        return xdr_ScanningControllerRpcStatus(xdrs, (ScanningControllerRpcStatus*)objp) == 0 ||
               xdr_int(xdrs, (int*)&objp->fine_positions) == 0 ||
               xdr_SC_CTRL_RPC_STATE(xdrs, (SC_CTRL_RPC_STATE*)&objp->_state) == 0 ||
               xdr_SC_CTRL_RPC_OPERATIONAL_STATE(xdrs, (SC_CTRL_RPC_OPERATIONAL_STATE*)&objp->operational_state) == 0 ||
               xdr_SC_CTRL_RPC_ABNORMAL_BEAM_DETECTED_STATE(xdrs, (SC_CTRL_RPC_ABNORMAL_BEAM_DETECTED_STATE*)&objp->abnormal_beam_detection_state) ==
               0
            ? 0
            : 1;
    }

    /// <summary>
    /// The first field goes through xdr_u_long with a uint pointer; delta_x and delta_y follow as
    /// floats. The wire order comes from the order of these calls, not from the struct's
    /// declaration order.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerBeamPosition(XDR* xdrs, ScanningControllerBeamPosition* objp)
    {
        return xdr_u_long(xdrs, (uint*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->delta_x) == 0 ||
               xdr_float(xdrs, (float*)&objp->delta_y) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Error-type enum used in both arms of the A500 error union.
    /// </summary>
    internal static unsafe int xdr_A500ControllerErrorType(XDR* xdrs, A500ControllerErrorType* objp)
    {
        return xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Threshold enum; it appears only in the scan error report.
    /// </summary>
    internal static unsafe int xdr_A500ControllerThresholdType(XDR* xdrs, A500ControllerThresholdType* objp)
    {
        return xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// A scan error report is seven 4-byte items: layer_index, object_id, the error type, thresh,
    /// value, requested_value and actual_value, which makes 28 bytes.
    /// </summary>
    internal static unsafe int xdr_A500ControllerScanErrorReport(XDR* xdrs, A500ControllerScanErrorReport* objp)
    {
        return xdr_u_int(xdrs, (uint*)&objp->layer_index) == 0 ||
               xdr_u_int(xdrs, (uint*)&objp->object_id) == 0 ||
               xdr_A500ControllerErrorType(xdrs, (A500ControllerErrorType*)&objp->_error) == 0 ||
               xdr_A500ControllerThresholdType(xdrs, (A500ControllerThresholdType*)&objp->thresh) == 0 ||
               xdr_float(xdrs, (float*)&objp->value) == 0 ||
               xdr_float(xdrs, (float*)&objp->requested_value) == 0 ||
               xdr_float(xdrs, (float*)&objp->actual_value) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// The non-scan report has the error type (cast from objp, so it is the first member) followed
    /// by value, 8 bytes in all.
    /// </summary>
    internal static unsafe int xdr_A500ControllerNonScanErrorReport(XDR* xdrs, A500ControllerNonScanErrorReport* objp)
    {
        return xdr_A500ControllerErrorType(xdrs, (A500ControllerErrorType*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->value) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// This enum acts as the discriminant of A500ControllerErrorReport.
    /// </summary>
    internal static unsafe int xdr_A500ControllerScanState(XDR* xdrs, A500ControllerScanState* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// The discriminant is filtered first, then read back from the struct. On decode the switch
    /// therefore sees the value just received. Discriminant 1 encodes as 4 + 8 = 12 bytes and
    /// discriminant 0 as 4 + 28 = 32 bytes.
    /// </summary>
    internal static unsafe int xdr_A500ControllerErrorReport(XDR* xdrs, A500ControllerErrorReport* objp)
    {
        if (xdr_A500ControllerScanState(xdrs, (A500ControllerScanState*)objp) == 0)
            return 0;
        // Any value other than 0 or 1 matches no case. Only the discriminant is transferred, and
        // the filter still returns 1.
        switch (*(int*)objp)
        {
            case 0:
                if (xdr_A500ControllerScanErrorReport(xdrs, (A500ControllerScanErrorReport*)&objp->scan) == 0)
                    return 0;
                break;
            case 1:
                if (xdr_A500ControllerNonScanErrorReport(xdrs, (A500ControllerNonScanErrorReport*)&objp->non_scan) == 0)
                    return 0;
                break;
        }

        return 1;
    }

    /// <summary>
    /// Scanning-controller error type, sent as a 4-byte enum first in
    /// ScanningControllerErrorReport.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerErrorType(XDR* xdrs, ScanningControllerErrorType* objp)
    {
        return xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;
    }

    /// <summary>
    /// A500 controller type enum, the second field of ScanningControllerErrorReport.
    /// </summary>
    internal static unsafe int xdr_A500ControllerType(XDR* xdrs, A500ControllerType* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// Three 4-byte items: the error type (first member), A500_error_type and the int A500_error.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerErrorReport(XDR* xdrs, ScanningControllerErrorReport* objp)
    {
        return xdr_ScanningControllerErrorType(xdrs, (ScanningControllerErrorType*)objp) == 0 ||
               xdr_A500ControllerType(xdrs, (A500ControllerType*)&objp->A500_error_type) == 0 ||
               xdr_int(xdrs, (int*)&objp->A500_error) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Used by the write-offset action enum; SC_WriteOffsets takes the same enum directly as its
    /// argument.
    /// </summary>
    internal static unsafe int xdr_SC_CTRL_RPC_WRITE_OFFSET_ACTIONS(XDR* xdrs, SC_CTRL_RPC_WRITE_OFFSET_ACTIONS* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// The status comes first, then fcu_offsets_accepted as 64 floats. A reply is the status bytes
    /// plus 256.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerRpcFcuOffsets_out(XDR* xdrs, ScanningControllerRpcFcuOffsets_out* objp)
    {
        return xdr_ScanningControllerRpcStatus(xdrs, (ScanningControllerRpcStatus*)objp) == 0 ||
               xdr_ScanningControllerFcuOffsets(xdrs, (ScanningControllerFcuOffsets*)&objp->fcu_offsets_accepted) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Same shape as the FCU reply: the status, then 64 floats of NECU offsets.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerRpcNecuOffsets_out(XDR* xdrs, ScanningControllerRpcNecuOffsets_out* objp)
    {
        return xdr_ScanningControllerRpcStatus(xdrs, (ScanningControllerRpcStatus*)objp) == 0 ||
               xdr_ScanningControllerNecuOffsets(xdrs, (ScanningControllerNecuOffsets*)&objp->necu_offsets_accepted) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Two floats, x then y, 8 bytes.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerSgcuRcuOffsets(XDR* xdrs, ScanningControllerSgcuRcuOffsets* objp)
    {
        return xdr_float(xdrs, (float*)&objp->x) == 0 ||
               xdr_float(xdrs, (float*)&objp->y) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// The status, then the 8-byte x/y offsets.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerRpcSgcuRcuOffsets_out(XDR* xdrs, ScanningControllerRpcSgcuRcuOffsets_out* objp)
    {
        return xdr_ScanningControllerRpcStatus(xdrs, (ScanningControllerRpcStatus*)objp) == 0 ||
               xdr_ScanningControllerSgcuRcuOffsets(xdrs, (ScanningControllerSgcuRcuOffsets*)&objp->offsets_accepted) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// The PTC state enum is used only for the FCU_A500 field of the full A500 state reply.
    /// </summary>
    internal static unsafe int xdr_SC_CTRL_RPC_PTC_STATE(XDR* xdrs, SC_CTRL_RPC_PTC_STATE* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// A500 state enum, shared by the full-state reply and CurrentState.
    /// </summary>
    internal static unsafe int xdr_SC_CTRL_RPC_A500_STATE(XDR* xdrs, SC_CTRL_RPC_A500_STATE* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// After the status, FCU_A500 uses the PTC state filter while SGCU, RCU, NECU and NOZZLE use
    /// the A500 state filter; all are 4 bytes each.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerRpcGetFullA500State_out(XDR* xdrs, ScanningControllerRpcGetFullA500State_out* objp)
    {
        return xdr_ScanningControllerRpcStatus(xdrs, (ScanningControllerRpcStatus*)objp) == 0 ||
               xdr_SC_CTRL_RPC_PTC_STATE(xdrs, (SC_CTRL_RPC_PTC_STATE*)&objp->FCU_A500) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->SGCU_A500) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->RCU_A500) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->NECU_A500) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->NOZZLE_A500) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Layer state enum, the second item of CurrentState.
    /// </summary>
    internal static unsafe int xdr_SC_STATE(XDR* xdrs, SC_STATE* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// Abnormal-beam enum for CurrentState's abormal field.
    /// </summary>
    internal static unsafe int xdr_ABNORMAL_BEAM_DETECTED(XDR* xdrs, ABNORMAL_BEAM_DETECTED* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// This enum is the discriminant of OptionalFailureDetails.
    /// </summary>
    internal static unsafe int xdr_FailureDetailsAvailable(XDR* xdrs, FailureDetailsAvailable* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// The details follow only when the discriminant equals 1. Any other value sends just the
    /// 4-byte discriminant and returns 1.
    /// </summary>
    internal static unsafe int xdr_OptionalFailureDetails(XDR* xdrs, OptionalFailureDetails* objp)
    {
        return xdr_FailureDetailsAvailable(xdrs, (FailureDetailsAvailable*)objp) != 0 &&
               (*(int*)objp != 1 || xdr_FailureDetails(xdrs, (FailureDetails*)&objp->details) != 0)
            ? 1
            : 0;
    }

    /// <summary>
    /// The order is: a leading int (first member), layerstate, abormal, four A500 states for FCU,
    /// SGCU, RCU and NECU, then the optional failure details. That is 28 fixed bytes plus 4 or more
    /// for the optional part.
    /// </summary>
    internal static unsafe int xdr_CurrentState(XDR* xdrs, CurrentState* objp)
    {
        return xdr_int(xdrs, (int*)objp) == 0 ||
               xdr_SC_STATE(xdrs, (SC_STATE*)&objp->layerstate) == 0 ||
               xdr_ABNORMAL_BEAM_DETECTED(xdrs, (ABNORMAL_BEAM_DETECTED*)&objp->abormal) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->FCU_A500_state) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->SGCU_A500_state) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->RCU_A500_state) == 0 ||
               xdr_SC_CTRL_RPC_A500_STATE(xdrs, (SC_CTRL_RPC_A500_STATE*)&objp->NECU_A500_state) == 0 ||
               xdr_OptionalFailureDetails(xdrs, (OptionalFailureDetails*)&objp->optional_failure_details) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// The first member, then usec, as two 4-byte unsigned ints.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerTime(XDR* xdrs, ScanningControllerTime* objp)
    {
        return xdr_u_int(xdrs, (uint*)objp) == 0 ||
               xdr_u_int(xdrs, (uint*)&objp->usec) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Discriminant enum for both optional nozzle-entrance unions.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerBeamDataAtNozzleEntranceAvailable(XDR* xdrs, ScanningControllerBeamDataAtNozzleEntranceAvailable* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// The polarity is the opposite of OptionalFailureDetails: the response is sent only when the
    /// discriminant is 0, and any non-zero value sends only the discriminant.
    /// </summary>
    internal static unsafe int xdr_OptionalScanningControllerBeamDataAtNozzleEntrance(XDR* xdrs, OptionalScanningControllerBeamDataAtNozzleEntrance* objp)
    {
        return xdr_ScanningControllerBeamDataAtNozzleEntranceAvailable(xdrs, (ScanningControllerBeamDataAtNozzleEntranceAvailable*)objp) != 0 &&
               (*(int*)objp != 0 ||
                xdr_ScanningControllerBeamDataAtNozzleEntrance(xdrs, (ScanningControllerBeamDataAtNozzleEntrance*)&objp->response) != 0)
            ? 1
            : 0;
    }

    /// <summary>
    /// Four floats: the first member, y_position, x_beam_current and y_beam_current, 16 bytes.
    /// </summary>
    internal static unsafe int xdr_TargetData(XDR* xdrs, TargetData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->y_position) == 0 ||
               xdr_float(xdrs, (float*)&objp->x_beam_current) == 0 ||
               xdr_float(xdrs, (float*)&objp->y_beam_current) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Eight floats, 32 bytes. The field named unused still takes its 4-byte slot, so the later
    /// values keep their positions on the wire.
    /// </summary>
    internal static unsafe int xdr_SmpsData(XDR* xdrs, SmpsData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->upstream_19_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->applicator_19_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->unused) == 0 ||
               xdr_float(xdrs, (float*)&objp->upstream_1_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->upstream_2_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->applicator_1_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->applicator_2_ion_chamber_measured) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Eight floats, 32 bytes, in the order listed. Only four of the quad names carry a _2 suffix.
    /// </summary>
    internal static unsafe int xdr_QuadData(XDR* xdrs, QuadData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_1_ion_chamber_x_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_2_ion_chamber_y_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_3_ion_chamber_x_assignment) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_4_ion_chamber_y_assignment) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_1_ion_chamber_x_measured_2) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_2_ion_chamber_y_measured_2) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_3_ion_chamber_x_assignment_2) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Three floats, 12 bytes: the first member, then beam_spot_size_x and beam_spot_size_y.
    /// </summary>
    internal static unsafe int xdr_BeamProfileData(XDR* xdrs, BeamProfileData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->beam_spot_size_x) == 0 ||
               xdr_float(xdrs, (float*)&objp->beam_spot_size_y) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Four floats, 16 bytes, ending with mu_1_assignment.
    /// </summary>
    internal static unsafe int xdr_DoseData(XDR* xdrs, DoseData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->mu_1_cumulative) == 0 ||
               xdr_float(xdrs, (float*)&objp->mu_target_cumulative) == 0 ||
               xdr_float(xdrs, (float*)&objp->mu_1_assignment) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// The fixed part is 4 + 4 + 16 + 32 + 32 + 12 + 16 + 288 = 404 bytes. With the nozzle
    /// discriminant at 0 it adds 4 + 296, for 704 bytes in total. With any non-zero discriminant it
    /// adds only 4, for 408.
    /// </summary>
    internal static unsafe int xdr_FullUpdateSet(XDR* xdrs, FullUpdateSet* objp)
    {
        return xdr_int(xdrs, (int*)objp) == 0 ||
               xdr_u_int(xdrs, (uint*)&objp->layer_index) == 0 ||
               xdr_TargetData(xdrs, (TargetData*)&objp->target_data) == 0 ||
               xdr_SmpsData(xdrs, (SmpsData*)&objp->smps_data) == 0 ||
               xdr_QuadData(xdrs, (QuadData*)&objp->quad_data) == 0 ||
               xdr_BeamProfileData(xdrs, (BeamProfileData*)&objp->beam_profile_data) == 0 ||
               xdr_DoseData(xdrs, (DoseData*)&objp->dose_data) == 0 ||
               xdr_FactoryAxisData(xdrs, (FactoryAxisData*)&objp->factory_axis_data) == 0 ||
               xdr_OptionalScanningControllerBeamDataAtNozzleEntrance(xdrs, (OptionalScanningControllerBeamDataAtNozzleEntrance*)&objp->beam_data_at_nozzle_entrance) ==
               0
            ? 0
            : 1;
    }

    /// <summary>
    /// Same two-uint layout as xdr_ScanningControllerTime.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderTime(XDR* xdrs, PbsDataRecorderTime* objp)
    {
        return xdr_u_int(xdrs, (uint*)objp) == 0 ||
               xdr_u_int(xdrs, (uint*)&objp->usec) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Layer event type enum, the first field of a layer event.
    /// </summary>
    internal static unsafe int xdr_PBS_DATA_RECORDER_RPC_LAYER_EVENT_TYPE(XDR* xdrs, PBS_DATA_RECORDER_RPC_LAYER_EVENT_TYPE* objp) =>
        xdr_enum(xdrs, (int*)objp) != 0 ? 1 : 0;

    /// <summary>
    /// The event type, then an 8-byte time, 12 bytes in all.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcLayerEvent(XDR* xdrs, PbsDataRecorderRpcLayerEvent* objp)
    {
        return xdr_PBS_DATA_RECORDER_RPC_LAYER_EVENT_TYPE(xdrs, (PBS_DATA_RECORDER_RPC_LAYER_EVENT_TYPE*)objp) == 0 ||
               xdr_PbsDataRecorderTime(xdrs, (PbsDataRecorderTime*)&objp->time) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Produces the same 32-byte layout as xdr_SmpsData, field for field, for the data-recorder
    /// type.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcSmpsData(XDR* xdrs, PbsDataRecorderRpcSmpsData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->upstream_19_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->applicator_19_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->unused) == 0 ||
               xdr_float(xdrs, (float*)&objp->upstream_1_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->upstream_2_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->applicator_1_ion_chamber_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->applicator_2_ion_chamber_measured) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Produces the same eight-float layout as xdr_QuadData.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcQuadData(XDR* xdrs, PbsDataRecorderRpcQuadData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_1_ion_chamber_x_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_2_ion_chamber_y_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_3_ion_chamber_x_assignment) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_4_ion_chamber_y_assignment) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_1_ion_chamber_x_measured_2) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_2_ion_chamber_y_measured_2) == 0 ||
               xdr_float(xdrs, (float*)&objp->quad_3_ion_chamber_x_assignment_2) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Produces the same three-float layout as xdr_BeamProfileData.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcBeamProfileData(XDR* xdrs, PbsDataRecorderRpcBeamProfileData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->beam_spot_size_x) == 0 ||
               xdr_float(xdrs, (float*)&objp->beam_spot_size_y) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Eight floats, 32 bytes. The last one is plane_1_ion_chamber_x_measured_2, so there is no
    /// plane_2 measured_2 value on the wire.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcAxisData(XDR* xdrs, PbsDataRecorderRpcAxisData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->plane_1_ion_chamber_x_assignment) == 0 ||
               xdr_float(xdrs, (float*)&objp->plane_2_ion_chamber_y_assignment) == 0 ||
               xdr_float(xdrs, (float*)&objp->plane_1_ion_chamber_x_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->plane_2_ion_chamber_y_measured) == 0 ||
               xdr_float(xdrs, (float*)&objp->plane_1_ion_chamber_x_assignment_2) == 0 ||
               xdr_float(xdrs, (float*)&objp->plane_2_ion_chamber_y_assignment_2) == 0 ||
               xdr_float(xdrs, (float*)&objp->plane_1_ion_chamber_x_measured_2) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Like the single-record option, the response is present only when the discriminant is 0; here
    /// the response is the larger Multi record.
    /// </summary>
    internal static unsafe int xdr_OptionalScanningControllerBeamDataAtNozzleEntranceMulti(XDR* xdrs, OptionalScanningControllerBeamDataAtNozzleEntranceMulti* objp)
    {
        return xdr_ScanningControllerBeamDataAtNozzleEntranceAvailable(xdrs, (ScanningControllerBeamDataAtNozzleEntranceAvailable*)objp) != 0 &&
               (*(int*)objp != 0 ||
                xdr_ScanningControllerBeamDataAtNozzleEntranceMulti(xdrs, (ScanningControllerBeamDataAtNozzleEntranceMulti*)&objp->response) != 0)
            ? 1
            : 0;
    }

    /// <summary>
    /// Same four-float layout as xdr_DoseData.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcDoseData(XDR* xdrs, PbsDataRecorderRpcDoseData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->mu_1_cumulative) == 0 ||
               xdr_float(xdrs, (float*)&objp->mu_target_cumulative) == 0 ||
               xdr_float(xdrs, (float*)&objp->mu_1_assignment) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Time, layer_index, beam profile, two axis blocks, dose, SMPS and quad come to 8 + 4 + 12 +
    /// 32 + 32 + 16 + 32 + 32 = 168 bytes. Both axis blocks here use the 8-float filter, not the
    /// 72-float factory filter.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcLayerData(XDR* xdrs, PbsDataRecorderRpcLayerData* objp)
    {
        return xdr_PbsDataRecorderTime(xdrs, (PbsDataRecorderTime*)objp) == 0 ||
               xdr_u_int(xdrs, (uint*)&objp->layer_index) == 0 ||
               xdr_PbsDataRecorderRpcBeamProfileData(xdrs, (PbsDataRecorderRpcBeamProfileData*)&objp->beam_profile_data) == 0 ||
               xdr_PbsDataRecorderRpcAxisData(xdrs, (PbsDataRecorderRpcAxisData*)&objp->feedback_axis_data) == 0 ||
               xdr_PbsDataRecorderRpcAxisData(xdrs, (PbsDataRecorderRpcAxisData*)&objp->factory_axis_data) == 0 ||
               xdr_PbsDataRecorderRpcDoseData(xdrs, (PbsDataRecorderRpcDoseData*)&objp->dose_data) == 0 ||
               xdr_PbsDataRecorderRpcSmpsData(xdrs, (PbsDataRecorderRpcSmpsData*)&objp->smps_data) == 0 ||
               xdr_PbsDataRecorderRpcQuadData(xdrs, (PbsDataRecorderRpcQuadData*)&objp->quad_data) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Same 16-byte layout as xdr_TargetData.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcTargetData(XDR* xdrs, PbsDataRecorderRpcTargetData* objp)
    {
        return xdr_float(xdrs, (float*)objp) == 0 ||
               xdr_float(xdrs, (float*)&objp->y_position) == 0 ||
               xdr_float(xdrs, (float*)&objp->x_beam_current) == 0 ||
               xdr_float(xdrs, (float*)&objp->y_beam_current) == 0
            ? 0
            : 1;
    }

    /// <summary>
    /// Mirrors xdr_FullUpdateSet step for step and uses the same single-record nozzle option,
    /// giving the same 408 or 704 bytes.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcFullUpdateSet(XDR* xdrs, PbsDataRecorderRpcFullUpdateSet* objp)
    {
        return xdr_int(xdrs, (int*)objp) == 0 ||
               xdr_u_int(xdrs, (uint*)&objp->layer_index) == 0 ||
               xdr_PbsDataRecorderRpcTargetData(xdrs, (PbsDataRecorderRpcTargetData*)&objp->target_data) == 0 ||
               xdr_PbsDataRecorderRpcSmpsData(xdrs, (PbsDataRecorderRpcSmpsData*)&objp->smps_data) == 0 ||
               xdr_PbsDataRecorderRpcQuadData(xdrs, (PbsDataRecorderRpcQuadData*)&objp->quad_data) == 0 ||
               xdr_PbsDataRecorderRpcBeamProfileData(xdrs, (PbsDataRecorderRpcBeamProfileData*)&objp->beam_profile_data) == 0 ||
               xdr_PbsDataRecorderRpcDoseData(xdrs, (PbsDataRecorderRpcDoseData*)&objp->dose_data) == 0 ||
               xdr_PbsDataRecorderRpcFactoryAxisData(xdrs, (PbsDataRecorderRpcFactoryAxisData*)&objp->factory_axis_data) == 0 ||
               xdr_OptionalScanningControllerBeamDataAtNozzleEntrance(xdrs, (OptionalScanningControllerBeamDataAtNozzleEntrance*)&objp->beam_data_at_nozzle_entrance) ==
               0
            ? 0
            : 1;
    }

    // Native PInvoke: sbinectl_aux_get_tick (the scanning-controller library's millisecond tick)
    [DllImport("microscan.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public extern static uint sbinectl_aux_get_tick();

    // The XDR primitives are the ONC RPC library's (libtirpc).
    [DllImport("libtirpc.so.3", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe int xdr_u_int(XDR* xdrs, uint* objp);

    /// <summary>
    /// 4-byte signed big-endian integer.
    /// </summary>
    [DllImport("libtirpc.so.3", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe int xdr_int(XDR* xdrs, int* objp);

    /// <summary>
    /// XDR transfers an enum as a 4-byte int. The pointer must address a 4-byte value.
    /// </summary>
    [DllImport("libtirpc.so.3", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe int xdr_enum(XDR* xdrs, int* objp);

    /// <summary>
    /// 4-byte IEEE single-precision float in big-endian order.
    /// </summary>
    [DllImport("libtirpc.so.3", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe int xdr_float(XDR* xdrs, float* objp);

    /// <summary>
    /// In this file, only xdr_ScanningControllerBeamPosition calls this filter.
    /// </summary>
    [DllImport("libtirpc.so.3", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe int xdr_u_long(XDR* xdrs, uint* objp);

    /// <summary>
    /// Sends a 4-byte length, then the bytes padded to a multiple of 4; a 5-byte message takes 4 +
    /// 8 = 12 bytes. A length above maxsize fails. On decode, a null buffer pointer makes the
    /// library allocate the buffer, which the caller then owns.
    /// </summary>
    [DllImport("libtirpc.so.3", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe int xdr_bytes(XDR* xdrs, sbyte** bytes, uint* size, uint maxsize);

    /// <summary>
    /// Binds the stream to size bytes at addr. In the standard xdr_op values, op 0 encodes, 1
    /// decodes and 2 frees. Filters fail with 0 once they would run past size.
    /// </summary>
    [DllImport("libtirpc.so.3", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe void xdrmem_create(XDR* xdrs, byte* addr, uint size, int op);

    /// <summary>
    /// Runs count float filters over contiguous memory and stops at the first failure. A count of 0
    /// returns 1 without touching the stream.
    /// </summary>
    private static unsafe int xdr_floats(XDR* xdrs, float* values, int count)
    {
        for (int i = 0; i < count; i++)
            if (xdr_float(xdrs, values + i) == 0)
                return 0;
        return 1;
    }

    /// <summary>
    /// The rpcSuccess enum, then the message as counted bytes capped at 1024. messageSize is cast
    /// to uint*, so it must be a 4-byte field.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerRpcStatus(XDR* xdrs, ScanningControllerRpcStatus* objp) =>
        xdr_enum(xdrs, (int*)&objp->rpcSuccess) != 0 && xdr_bytes(xdrs, &objp->message, (uint*)&objp->messageSize, 1024) != 0 ? 1 : 0;

    /// <summary>
    /// Treats the whole offsets struct as 64 contiguous floats. Any non-float member or padding
    /// would shift every value after it.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerFcuOffsets(XDR* xdrs, ScanningControllerFcuOffsets* objp) =>
        xdr_floats(xdrs, (float*)objp, 64);

    /// <summary>
    /// Same 64-float reinterpretation as the FCU offsets.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerNecuOffsets(XDR* xdrs, ScanningControllerNecuOffsets* objp) =>
        xdr_floats(xdrs, (float*)objp, 64);

    /// <summary>
    /// The scanning-controller report always precedes the A500 union. &amp;&amp; stops on the first
    /// failure.
    /// </summary>
    internal static unsafe int xdr_FailureDetails(XDR* xdrs, FailureDetails* objp) =>
        xdr_ScanningControllerErrorReport(xdrs, &objp->sc_error) != 0 && xdr_A500ControllerErrorReport(xdrs, &objp->a500_error) != 0 ? 1 : 0;

    /// <summary>
    /// Treats the struct as 72 contiguous floats, 288 bytes.
    /// </summary>
    internal static unsafe int xdr_FactoryAxisData(XDR* xdrs, FactoryAxisData* objp) => xdr_floats(xdrs, (float*)objp, 72);

    /// <summary>
    /// Same 72-float block for the data-recorder type.
    /// </summary>
    internal static unsafe int xdr_PbsDataRecorderRpcFactoryAxisData(XDR* xdrs, PbsDataRecorderRpcFactoryAxisData* objp) =>
        xdr_floats(xdrs, (float*)objp, 72);

    /// <summary>
    /// layerId, elementId, 70 floats starting at xDose, then xValid and yValid: 4 + 4 + 280 + 4 + 4
    /// = 296 bytes. The 69 floats after xDose must follow it directly in memory.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerBeamDataAtNozzleEntrance(XDR* xdrs, ScanningControllerBeamDataAtNozzleEntrance* objp) =>
        xdr_u_int(xdrs, &objp->layerId) != 0 && xdr_int(xdrs, &objp->elementId) != 0 && xdr_floats(xdrs, &objp->xDose, 70) != 0 &&
        xdr_int(xdrs, &objp->xValid) != 0 && xdr_int(xdrs, &objp->yValid) != 0 ? 1 : 0;

    /// <summary>
    /// The outer layerId and elementId come before a nested record that carries its own pair, so
    /// the total is 8 + 296 = 304 bytes.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerBeamDataAtNozzleEntranceMulti(XDR* xdrs, ScanningControllerBeamDataAtNozzleEntranceMulti* objp) =>
        xdr_u_int(xdrs, &objp->layerId) != 0 && xdr_int(xdrs, &objp->elementId) != 0 &&
        xdr_ScanningControllerBeamDataAtNozzleEntrance(xdrs, &objp->atNozzleEntranceData) != 0 ? 1 : 0;

    /// <summary>
    /// A layer on the wire (and in an XDR map file): the element count, then each element. On decode the elements
    /// go to the buffer pbsLayerPbsPtr already points at, which holds at most maxElements.
    /// </summary>
    internal static unsafe int xdr_ScanningControllerPbsLayer(XDR* xdrs, ScanningControllerPbsLayer* objp, uint maxElements)
    {
        // The count is checked against maxElements before any element is filtered. On decode, an
        // oversized count therefore returns 0 before the buffer is written. For example, with
        // maxElements 100, a count of 101 fails after consuming only 4 bytes. A count of 0 returns
        // 1.
        if (xdr_u_int(xdrs, &objp->pbsLayerPbsCount) == 0 || objp->pbsLayerPbsCount > maxElements)
            return 0;
        // Each element is 312 bytes, so n elements take 4 + 312n bytes; 3 elements take 940. On a
        // failure midway, the elements already filtered stay filled.
        for (uint i = 0; i < objp->pbsLayerPbsCount; i++)
            if (xdr_ScanningControllerPbsLayerElement(xdrs, objp->pbsLayerPbsPtr + i) == 0)
                return 0;
        return 1;
    }

    // The watchdog timers and locks of the RPC servers.
    internal static unsafe PrivoVan32.PTCTimer* CreateTimer(uint periodMs)
    {
        // AllocHGlobal memory is not zeroed and is not reclaimed by the garbage collector. Both
        // fields are set here, and the owner must release the timer with Marshal.FreeHGlobal.
        var timer = (PrivoVan32.PTCTimer*)Marshal.AllocHGlobal(sizeof(PrivoVan32.PTCTimer)).ToPointer();
        timer->periodMs = periodMs;
        // Backdating by periodMs + 1 makes a new timer report expired at once. With TickCount at
        // 10000 and a period of 500, resetTick becomes 9499, elapsed is 501, and 501 > 500.
        timer->resetTick = (uint)System.Environment.TickCount - periodMs - 1;
        return timer;
    }

    /// <summary>
    /// Records the current tick, so the timer expires only after more than periodMs milliseconds
    /// from now.
    /// </summary>
    internal static unsafe void ResetTimer(PrivoVan32.PTCTimer* timer) => timer->resetTick = (uint)System.Environment.TickCount;

    /// <summary>
    /// Expiry is strict: an elapsed time equal to periodMs is not yet expired. In the default
    /// unchecked context the uint subtraction wraps modulo 2^32, so the elapsed time stays correct
    /// when TickCount rolls over, as long as it is below about 49.7 days.
    /// </summary>
    internal static unsafe bool TimerExpired(PrivoVan32.PTCTimer* timer) => (uint)System.Environment.TickCount - timer->resetTick > timer->periodMs;

    internal static unsafe PrivoVan32.SynchronizationLock* CreateSynchLock()
    {
        // taken must be cleared because AllocHGlobal returns uninitialised memory; a stale
        // non-zero value would make the lock look held forever.
        var synchLock = (PrivoVan32.SynchronizationLock*)Marshal.AllocHGlobal(sizeof(PrivoVan32.SynchronizationLock)).ToPointer();
        synchLock->taken = 0;
        return synchLock;
    }

    /// <summary>
    /// The lock is taken by atomically swapping taken from 0 to 1, yielding between attempts. It is
    /// not reentrant, so a thread that locks twice without unlocking spins forever.
    /// </summary>
    internal static unsafe void LockSynchLock(PrivoVan32.SynchronizationLock* synchLock)
    {
        while (System.Threading.Interlocked.CompareExchange(ref synchLock->taken, 1, 0) != 0)
            System.Threading.Thread.Yield();
    }

    /// <summary>
    /// Volatile.Write gives release ordering, so writes made inside the locked section are visible
    /// before another thread can see taken at 0. There is no owner check.
    /// </summary>
    internal static unsafe void UnlockSynchLock(PrivoVan32.SynchronizationLock* synchLock) => System.Threading.Volatile.Write(ref synchLock->taken, 0);

    /// <summary>
    /// Copies the whole struct from t1 into t, so the destination comes first. Both pointers must
    /// be valid.
    /// </summary>
    internal static unsafe void CopyNativeValueA(std.NativeCopyableA* t, std.NativeCopyableA* t1) => *t = *t1;

    /// <summary>
    /// Same destination-first struct copy for the B type.
    /// </summary>
    internal static unsafe void CopyNativeValueB(std.NativeCopyableB* t, std.NativeCopyableB* t1) => *t = *t1;

    /// <summary>
    /// Same destination-first struct copy for the C type.
    /// </summary>
    internal static unsafe void CopyNativeValueC(std.NativeCopyableC* t, std.NativeCopyableC* t1) => *t = *t1;

    // The gateway service (comtogateway) calls these dispatch functions back with each call it receives.
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal unsafe delegate void* Dispatch(void* arg);

    /// <summary>
    /// Takes the three callbacks in the order notifystate, update, factoryupdate. The marshaled
    /// function pointers do not keep the delegates alive, so the caller must hold references for as
    /// long as native code may call them.
    /// </summary>
    [DllImport("comtogateway.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static void BDS_RegisterDispatch(Dispatch notifystate, Dispatch update, Dispatch factoryupdate);

    /// <summary>
    /// The argument order differs from BDS_RegisterDispatch: factoryupdate, savelayerrecord,
    /// update. The same lifetime rule applies to the delegates.
    /// </summary>
    [DllImport("comtogateway.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static void PBS_RegisterDispatch(Dispatch factoryupdate, Dispatch savelayerrecord, Dispatch update);

    // The SCT tester device (PTC_IBA).
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe PTC_IBA.IBASystem* IBA_OpenSystem();

    /// <summary>
    /// Needs the system pointer returned by IBA_OpenSystem, so the system must be opened first.
    /// status and response are passed as raw pointers.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe PTC_IBA.IBATester* IBA_OpenTester(PTC_IBA.IBASystem* system, System.IntPtr status, System.IntPtr response);

    /// <summary>
    /// MarshalAs U1 sends the bool as a single byte instead of the default 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe void SetStatusMessageMode(PTC_IBA.IBATester* tester, [MarshalAs(UnmanagedType.U1)] bool enable);

    /// <summary>
    /// [In] marshals the values to native code only; nothing is copied back. The short result is
    /// returned without interpretation.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetStatus(PTC_IBA.IBATester* tester, [In] GatewayClient.SCT.SCTStatusWrite_m values, int wait);

    /// <summary>
    /// Same [In], short-result pattern for the fiber pass-through setting.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetFiberPassThru(PTC_IBA.IBATester* tester, [In] GatewayClient.SCT.SCTFiberPassThru_m fiberPassThru, int wait);

    /// <summary>
    /// Same pattern for the power setting.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetPower(PTC_IBA.IBATester* tester, [In] GatewayClient.SCT.SCTPower_m power, int wait);

    /// <summary>
    /// Same pattern for the loopback setting.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetLoopback(PTC_IBA.IBATester* tester, [In] GatewayClient.SCT.SCTLoopback_m loopback, int wait);

    /// <summary>
    /// Same pattern for the error-condition setting.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetErrorCondition(PTC_IBA.IBATester* tester, [In] GatewayClient.SCT.SCTErrorCondition_m condition, int wait);

    /// <summary>
    /// The dac value is passed as a plain int, alongside the same wait argument.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetDacForCalibration(PTC_IBA.IBATester* tester, int dac, int wait);

    /// <summary>
    /// The source is passed as a uint.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetCalibrationSource(PTC_IBA.IBATester* tester, uint source, int wait);

    /// <summary>
    /// Unlike the other setters, the calibration is passed as a raw pointer, so the caller must
    /// keep its memory valid for the duration of the call.
    /// </summary>
    [DllImport("PTC_IBA.dll", CallingConvention = CallingConvention.Cdecl)]
    internal extern static unsafe short IBA_SetCalibration(PTC_IBA.IBATester* tester, _SCTCalibration* calibration, int wait);
}
