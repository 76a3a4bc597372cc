/*
 * Wraps a native tester reached through Module1. Start opens the system and tester and registers
 * two managed callbacks; every other call forwards to the tester pointer it stores, so Start must
 * come first. Native status data arrives in StatusUpdate and command answers in AsynchResponse,
 * and each is converted to the managed classes here and passed on through the public events. The
 * nested classes use sequential, one-byte-packed layout to give the byte layout these calls
 * exchange. Every Set command turns the tester's returned short into an SCTErrorCode through
 * Result, and SetCalibration reads the calibration file first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using PrivoVan32;
using System.Diagnostics;
namespace GatewayClient
{
	public class SCT
	{
		/// <summary>
		/// Answer to one command: error is true for any nonzero code, and description gives the
		/// text for it.
		/// </summary>
		public class SCTErrorCode
		{
			public bool error;

			public short errorCode;

			public string description;
		}

		/// <summary>
		/// Pack = 1 leaves no padding, so the six uints take exactly 24 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTFiberPassThru_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint sgcu;

			[MarshalAs(UnmanagedType.U4)]
			public uint rcu;

			[MarshalAs(UnmanagedType.U4)]
			public uint fcu;

			[MarshalAs(UnmanagedType.U4)]
			public uint f100ToM10c;

			[MarshalAs(UnmanagedType.U4)]
			public uint sgcuSyncToI3200;

			[MarshalAs(UnmanagedType.U4)]
			public uint sgcuSyncToRcuFcu;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTPower_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint sgcu;

			[MarshalAs(UnmanagedType.U4)]
			public uint rcu;

			[MarshalAs(UnmanagedType.U4)]
			public uint fcu;
		}

		/// <summary>
		/// The sizes add up with no padding: 8 + 16 bytes for the four ADC offsets and gains, 32 +
		/// 64 for the sixteen DAC ones, and 64 + 128 + 4 for each strip axis, 512 bytes in all.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTCalibration_m
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I2)]
			public short[] adcOffsets;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
			public float[] adcGains;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I2)]
			public short[] dacOffsets;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.R4)]
			public float[] dacGains;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I2)]
			public short[] dacStripOffsetsX;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R4)]
			public float[] dacStripGainsX;

			[MarshalAs(UnmanagedType.R4)]
			public float dacCurrentGainX;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I2)]
			public short[] dacStripOffsetsY;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.R4)]
			public float[] dacStripGainsY;

			[MarshalAs(UnmanagedType.R4)]
			public float dacCurrentGainY;
		}

		/// <summary>
		/// Sent by SetErrorCondition; it embeds the same power and fiber structures that SetPower
		/// and SetFiberPassThru send on their own.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTErrorCondition_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint timeSlice;

			[MarshalAs(UnmanagedType.U4)]
			public uint dacChannel;

			[MarshalAs(UnmanagedType.I2)]
			public short offset;

			[MarshalAs(UnmanagedType.R4)]
			public float gain;

			public SCTPower_m power;

			public SCTFiberPassThru_m fiberPassThru;

			[MarshalAs(UnmanagedType.I2)]
			public short m10CThreshold;

			[MarshalAs(UnmanagedType.U4)]
			public uint continue_;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTLoopback_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint adcToDacPrimary;

			[MarshalAs(UnmanagedType.U4)]
			public uint adcToStrip;

			[MarshalAs(UnmanagedType.R4)]
			public float centroidShiftGain;

			[MarshalAs(UnmanagedType.R4)]
			public float beamWidth;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTStripPattern_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint channelSelect;

			[MarshalAs(UnmanagedType.U4)]
			public uint blockStart;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I2)]
			public short[] data;
		}

		/// <summary>
		/// 2 bytes for the threshold plus 16, 32 and 32 shorts: 162 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTStatusWrite_m
		{
			[MarshalAs(UnmanagedType.U2)]
			public ushort m10CThreshold;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I2)]
			public short[] dacValues;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I2)]
			public short[] dacValueStripX;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I2)]
			public short[] dacValueStripY;
		}

		/// <summary>
		/// Built from native memory in StatusUpdate; it also carries values of the same shapes the
		/// Set commands send, so one message holds both readings and settings.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTStatusRead_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint status;

			[MarshalAs(UnmanagedType.U4)]
			public uint errorCode;

			[MarshalAs(UnmanagedType.U4)]
			public uint timeSlice;

			[MarshalAs(UnmanagedType.U4)]
			public uint beamOnTimeSlice;

			[MarshalAs(UnmanagedType.U4)]
			public uint beamOnTime;

			[MarshalAs(UnmanagedType.U4)]
			public uint beamOffTimeSlice;

			[MarshalAs(UnmanagedType.U4)]
			public uint beamOffTime;

			[MarshalAs(UnmanagedType.U4)]
			public uint dceuCountPer100ms;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I2)]
			public short[] adcValues;

			public SCTPower_m power;

			public SCTFiberPassThru_m fiberPassThru;

			public SCTStatusWrite_m writeValues;

			public SCTErrorCondition_m errorCondition;

			public SCTLoopback_m loopback;

			[MarshalAs(UnmanagedType.U4)]
			public uint calibrationSource;
		}

		/// <summary>
		/// A 4-byte block start followed by 256 shorts, 512 bytes; the read classes and the PROM
		/// classes use the same 256-short block.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTWriteFlash_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint blockStart;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I2)]
			public short[] data;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTWriteProm_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint blockStart;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I2)]
			public short[] data;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTReadFlash_m
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I2)]
			public short[] data;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTReadProm_m
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I2)]
			public short[] data;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public class SCTVersion_m
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint version;
		}

		/// <summary>
		/// Raised from StatusUpdate, on whatever thread runs the tester's callback, not necessarily
		/// the caller's.
		/// </summary>
		public event StatusUpdateDelegate_m StatusEvent {
			// Synchronized locks the instance, so two threads adding or removing handlers at once
			// cannot lose each other's change.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				statusEvent = (StatusUpdateDelegate_m)System.Delegate.Combine((System.Delegate)statusEvent, (System.Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				statusEvent = (StatusUpdateDelegate_m)System.Delegate.Remove((System.Delegate)statusEvent, (System.Delegate)value);
			}
		}

		protected void raise_StatusEvent([MarshalAs(UnmanagedType.U1)] bool value0, short value1, SCTStatusRead_m value2)
			{
				StatusUpdateDelegate_m t = null;
				// Copying to a local first means a handler removed on another thread between the
				// check and the call cannot leave a null to invoke.
				t = statusEvent;
				if (t != null) {
					t(value0, value1, value2);
				}
			}

		/// <summary>
		/// Carries the answers AsynchResponse converts through Result, the same shape that the
		/// waiting calls return.
		/// </summary>
		public event AsynchResponseDelegate AsynchResponseEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				asynchResponseEvent = (AsynchResponseDelegate)System.Delegate.Combine((System.Delegate)asynchResponseEvent, (System.Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				asynchResponseEvent = (AsynchResponseDelegate)System.Delegate.Remove((System.Delegate)asynchResponseEvent, (System.Delegate)value);
			}
		}

		protected void raise_AsynchResponseEvent(SCTErrorCode value0)
			{
				AsynchResponseDelegate t = null;
				t = asynchResponseEvent;
				if (t != null) {
					t(value0);
				}
			}

		public event VersionResponseDelegate VersionResponseEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				versionResponseEvent = (VersionResponseDelegate)System.Delegate.Combine((System.Delegate)versionResponseEvent, (System.Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				versionResponseEvent = (VersionResponseDelegate)System.Delegate.Remove((System.Delegate)versionResponseEvent, (System.Delegate)value);
			}
		}

		protected void raise_VersionResponseEvent(SCTVersion_m value0)
			{
				VersionResponseDelegate t = null;
				t = versionResponseEvent;
				if (t != null) {
					t(value0);
				}
			}

		public event ReadPromResponseDelegate ReadPromResponseEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				readPromResponseEvent = (ReadPromResponseDelegate)System.Delegate.Combine((System.Delegate)readPromResponseEvent, (System.Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				readPromResponseEvent = (ReadPromResponseDelegate)System.Delegate.Remove((System.Delegate)readPromResponseEvent, (System.Delegate)value);
			}
		}

		protected void raise_ReadPromResponseEvent(SCTReadProm_m value0)
			{
				ReadPromResponseDelegate t = null;
				t = readPromResponseEvent;
				if (t != null) {
					t(value0);
				}
			}

		public event ReadFlashResponseDelegate ReadFlashResponseEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				readFlashResponseEvent = (ReadFlashResponseDelegate)System.Delegate.Combine((System.Delegate)readFlashResponseEvent, (System.Delegate)value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				readFlashResponseEvent = (ReadFlashResponseDelegate)System.Delegate.Remove((System.Delegate)readFlashResponseEvent, (System.Delegate)value);
			}
		}

		protected void raise_ReadFlashResponseEvent(SCTReadFlash_m value0)
			{
				ReadFlashResponseDelegate t = null;
				t = readFlashResponseEvent;
				if (t != null) {
					t(value0);
				}
			}

		/// <summary>
		/// error is errorCode != 0, as StatusUpdate computes it.
		/// </summary>
		public delegate void StatusUpdateDelegate_m([MarshalAs(UnmanagedType.U1)] bool error, short errorCode, SCTStatusRead_m status);

		public delegate void AsynchResponseDelegate(SCTErrorCode errorCode);

		public delegate void VersionResponseDelegate(SCTVersion_m version);

		public delegate void ReadPromResponseDelegate(SCTReadProm_m readProm);

		public delegate void ReadFlashResponseDelegate(SCTReadFlash_m readProm);

		/// <summary>
		/// Callback shapes the native side calls; the status structure arrives by value and is
		/// converted in StatusUpdate.
		/// </summary>
		private delegate void StatusUpdateDelegate(short errorCode, _SCTStatusRead status);
		private delegate void PrivoVan32CallbackHandler(PTC_Return ret);


		/// <summary>
		/// Null until Start sets them; every command passes tester on to Module1.
		/// </summary>
		private unsafe PTC_IBA.IBASystem* system;
		private unsafe PTC_IBA.IBATester* tester;
		/// <summary>
		/// Kept in fields so the delegates behind the function pointers handed to the tester are
		/// not collected.
		/// </summary>
		private StatusUpdateDelegate statusUpdateHandler;
		private PrivoVan32CallbackHandler asynchResponseHandler;
		private SCTCalibrationManager calibrationManager;
		private StatusUpdateDelegate_m statusEvent;
		private AsynchResponseDelegate asynchResponseEvent;
		private VersionResponseDelegate versionResponseEvent;
		private ReadPromResponseDelegate readPromResponseEvent;
		private ReadFlashResponseDelegate readFlashResponseEvent;
		private void ReleaseResources()
		{
		}

		/// <summary>
		/// 0 (Internal) routes the DAC chosen with SetDacForCalibration to the ADCs; 1 (External) turns that off.
		/// </summary>
		public enum SCTCalibrationSource { Internal = 0, External = 1 }

		public enum SCTLoopback { Off = 0, Loopback = 1 }

		public enum SCTSignalSource { Open = 0, Loopback = 1 }

		/// <summary>
		/// Opens the tester and hands it the status and response handlers; its status messages then come through
		/// StatusEvent and the answers to commands sent without waiting through AsynchResponseEvent.
		/// </summary>
		public unsafe void Start()
		{
			// Created here, so SetCalibration also depends on Start having run.
			calibrationManager = new SCTCalibrationManager();
			statusUpdateHandler = new StatusUpdateDelegate(StatusUpdate);
			asynchResponseHandler = new PrivoVan32CallbackHandler(AsynchResponse);
			// The tester may call the handlers for as long as the process runs.
			GCHandle.Alloc(new object[] { statusUpdateHandler, asynchResponseHandler });
			// The handlers must exist before OpenTester, which receives their function pointers.
			system = Module1.IBA_OpenSystem();
			tester = Module1.IBA_OpenTester(system, Marshal.GetFunctionPointerForDelegate(statusUpdateHandler),
				Marshal.GetFunctionPointerForDelegate(asynchResponseHandler));
		}

		private unsafe void StatusUpdate(short errorCode, _SCTStatusRead status)
		{
			// status is a local copy, so its address is valid only during this call.
			// PtrToStructure reads it into a new SCTStatusRead_m, which is correct only when both
			// layouts match byte for byte.
			SCTStatusRead_m statusRead = (SCTStatusRead_m)Marshal.PtrToStructure(new IntPtr(&status), typeof(SCTStatusRead_m));
			// A nonzero code sets the error flag, and the structure is passed on either way.
			raise_StatusEvent(errorCode != 0, errorCode, statusRead);
		}

		private void AsynchResponse(PTC_Return ret)
		{
			raise_AsynchResponseEvent(Result(ret.errorCode));
		}

		/// <summary>
		/// The tester's answer: error code 1 is a DAC channel outside 0..16.
		/// </summary>
		private static SCTErrorCode Result(short errorCode)
		{
			SCTErrorCode code = new SCTErrorCode();
			code.error = errorCode != 0;
			code.errorCode = errorCode;
			// For example, 0 gives error false and an empty description, and 7 gives error true
			// and "SCT error 7".
			code.description = errorCode == 0 ? "" : errorCode == 1 ? "DAC channel out of range" : "SCT error " + errorCode;
			return code;
		}

		// Each command waits for the tester's answer when wait is set; otherwise the answer comes through
		// AsynchResponseEvent.
		public unsafe SCTErrorCode SetStatus(SCTStatusWrite_m values, bool wait) =>
			Result(Module1.IBA_SetStatus(tester, values, wait ? 1 : 0));

		public unsafe SCTErrorCode SetFiberPassThru(SCTFiberPassThru_m fiberPassThru, bool wait) =>
			Result(Module1.IBA_SetFiberPassThru(tester, fiberPassThru, wait ? 1 : 0));

		public unsafe SCTErrorCode SetPower(SCTPower_m power, bool wait) => Result(Module1.IBA_SetPower(tester, power, wait ? 1 : 0));

		public unsafe SCTErrorCode SetLoopback(SCTLoopback_m loopback, bool wait) =>
			Result(Module1.IBA_SetLoopback(tester, loopback, wait ? 1 : 0));

		public unsafe SCTErrorCode SetErrorCondition(SCTErrorCondition_m errorCondition, bool wait) =>
			Result(Module1.IBA_SetErrorCondition(tester, errorCondition, wait ? 1 : 0));

		public unsafe SCTErrorCode SetDacForCalibration(int dac, bool wait) =>
			Result(Module1.IBA_SetDacForCalibration(tester, dac, wait ? 1 : 0));

		/// <summary>
		/// source is the raw number, for example (uint)SCTCalibrationSource.External, which is 1.
		/// </summary>
		public unsafe SCTErrorCode SetCalibrationSource(uint source, bool wait) =>
			Result(Module1.IBA_SetCalibrationSource(tester, source, wait ? 1 : 0));

		/// <summary>
		/// Reads SCTCalibration.csv and sends it to the tester; a file that cannot be read is returned as the
		/// error, with the calibration manager's error code and description.
		/// </summary>
		public unsafe SCTErrorCode SetCalibration(bool wait)
		{
			// The file is read again on every call, so edits made after OpenCalibrationFile take
			// effect on the next call.
			SCTCalibrationManager.SCTCalibrationManagerError fileError = calibrationManager.ReadCalibrationFromFile();
			if (fileError.errorCode != SCTCalibrationManager.SCTCalibrationManagerErrorCode._None)
			{
				SCTErrorCode code = new SCTErrorCode();
				code.error = true;
				// The manager's own code is passed on as the number; the description, which starts
				// with "Calibration file", tells it apart from a tester answer.
				code.errorCode = (short)fileError.errorCode;
				code.description = "Calibration file " + SCTCalibrationManager.SCTCalibrationFile + ": " + fileError.description;
				return code;
			}
			// Reached only when the file read succeeded.
			return Result(Module1.IBA_SetCalibration(tester, calibrationManager.GetCalibration(), wait ? 1 : 0));
		}

		public unsafe void EnableStatusMessages([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			// The flag goes straight to Module1; the messages themselves arrive through
			// StatusUpdate and StatusEvent.
			Module1.SetStatusMessageMode(tester, enable);
		}

			public void OpenCalibrationFile()
				{
					// Starts a process for the file path and returns at once; nothing is read back
					// here.
					Process.Start(SCTCalibrationManager.SCTCalibrationFile);
						 
				}

		/// <summary>
		/// Only false reaches ReleaseResources, which does nothing; both the finalizer and
		/// Dispose() pass false.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
		{
			if (t)
			{
		    	return;
			}
			try
			{
				this.ReleaseResources();
			}
			finally
			{
			}
		}

		~SCT()
		{
			this.Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(false);
			// Stops the finalizer from running the same release again.
			GC.SuppressFinalize(this);
		}
	}
}
