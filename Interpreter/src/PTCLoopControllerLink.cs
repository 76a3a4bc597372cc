/*
 * Abstract base for loop-controller links, each holding a list of board links added through
 * AddPTCBoardLink. InitializeWires starts a fresh wire dictionary and lets the subclass fill it
 * with its own wires. SetHardware keeps the controller pointer before passing the device on to the
 * base class, and BlindConnect sends a Normal-priority blind connect through that pointer, so
 * SetHardware must come first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace Interpreter
{
	public abstract class PTCLoopControllerLink : PTCHardwareLink
	{
		public class PTC_ConnectLink : PTC_ReturnLink
		{
			/// <summary>
			/// Eight single bytes packed with no padding, read as one block: the device type
			/// followed by device, FPGA, hardware and comm version numbers.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			public struct Connect
			{
				[MarshalAs(UnmanagedType.U1)]
				public Byte deviceType;
				[MarshalAs(UnmanagedType.U1)]
				public Byte versionDeviceMinor;
				[MarshalAs(UnmanagedType.U1)]
				public Byte versionDeviceMajor;
				[MarshalAs(UnmanagedType.U1)]
				public Byte versionFpgaMinor;
				[MarshalAs(UnmanagedType.U1)]
				public Byte versionFpgaMajor;
				[MarshalAs(UnmanagedType.U1)]
				public Byte versionHardware;
				[MarshalAs(UnmanagedType.U1)]
				public Byte versionFpgaDebug;
				[MarshalAs(UnmanagedType.U1)]
				public Byte versionComm;
			}
			public Connect connect;
		}
		private unsafe PrivoVan32.PTCLoopController* loopController;
		private PTCLoopControllerLink.PTC_ConnectLink connectLink;
		protected List<PTCBoardLink> PTCBoardLinkCollection;
		
		public override void InitializeWires()
		{
			// Replacing the dictionary drops any earlier wires. A key repeated by
			// InitializeDeviceSpecificWires makes Dictionary.Add throw.
			this.wires = new Dictionary<string, Wire>();
			this.InitializeDeviceSpecificWires();
			return;
		}

		/// <summary>
		/// Device errors are ignored at this level.
		/// </summary>
		public override void SetDeviceError(PrivoVan32.PTC_Return ret)
		{
		}
		
		public void AddPTCBoardLink(PTCBoardLink boardLink)
		{
			PTCBoardLinkCollection.Add(boardLink);
		}
		
		public unsafe override void SetHardware(PrivoVan32.PTCHardware* device)
		{
			this.loopController = (PrivoVan32.PTCLoopController*)device;
			base.SetHardware( device);
		}
		
		public PTCLoopControllerLink(String name)
			: base( name)
		{
			// Created here so AddPTCBoardLink works as soon as the link exists.
			PTCBoardLinkCollection = new List<PTCBoardLink>();
		}
		
		public override unsafe void BlindConnect()
		{
			PrivoVan32.NET2C.NET_PTCLoopController_BlindConnect(this.loopController, PrivoVan32.PTCMessagePriority.Normal, 0);
		}
	}
}
