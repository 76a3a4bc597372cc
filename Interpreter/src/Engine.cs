using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using SolriVia;

namespace Interpreter
{
	/// <summary>
	/// Builds a system from its XML: one native device and one hardware link for each loop and board, the
	/// link's wires, and the channels the XML puts on them. While the system is started it sends each link's
	/// IO in turn, so the readbacks reach the channels' screen controls.
	/// </summary>
	/// <example>
	/// &lt;system&gt;&lt;loops&gt;&lt;loop&gt;&lt;type&gt;A500&lt;/type&gt;&lt;name&gt;Loop1&lt;/name&gt;
	///   &lt;boards&gt;&lt;board&gt;&lt;type&gt;M10&lt;/type&gt;&lt;name&gt;Supply&lt;/name&gt;&lt;address&gt;1&lt;/address&gt;
	///     &lt;channels&gt;&lt;channel name="volts" wire="analog_out_1" scaleB="2" limit="10" /&gt;&lt;/channels&gt;
	///   &lt;/board&gt;&lt;/boards&gt;&lt;/loop&gt;&lt;/loops&gt;&lt;/system&gt;
	/// </example>
	public static class Engine
	{
		/// <summary>Time between two rounds of IO.</summary>
		public const int ScanPeriod = 20;

		static unsafe PrivoVan32.VALBEZASystem* system;
		static List<PTCHardwareLink> hardwareLinks;
		static List<Channel> channels;
		static Thread scan;

		/// <summary>
		/// Reads the system. False, with the system loaded before kept, when the file can't be read or names an
		/// unknown hardware type, wire or channel attribute.
		/// </summary>
		public static unsafe bool Initialize(string xmlFile)
		{
			XmlDocument document = new XmlDocument();
			try
			{
				document.Load(xmlFile);
			}
			catch (Exception e) when (e is System.IO.IOException || e is XmlException || e is UnauthorizedAccessException)
			{
				return false;
			}
			PrivoVan32.VALBEZASystem* newSystem = PrivoVan32.NET2C.NET_VALBEZASystem_Create();
			List<PTCHardwareLink> newLinks = new List<PTCHardwareLink>();
			List<Channel> newChannels = new List<Channel>();
			foreach (XmlNode loopNode in document.SelectNodes("/system/loops/loop"))
			{
				PTCLoopControllerLink loop = AddHardware(newSystem, loopNode, newLinks, newChannels) as PTCLoopControllerLink;
				if (loop == null)
					return false;
				foreach (XmlNode boardNode in loopNode.SelectNodes("boards/board"))
				{
					PTCBoardLink board = AddHardware(newSystem, boardNode, newLinks, newChannels) as PTCBoardLink;
					if (board == null)
						return false;
					loop.AddPTCBoardLink(board);
				}
			}
			system = newSystem;
			hardwareLinks = newLinks;
			channels = newChannels;
			if (scan == null)
			{
				scan = new Thread(Scan) { IsBackground = true, Name = "Interpreter scan" };
				scan.Start();
			}
			return true;
		}

		static unsafe PTCHardwareLink AddHardware(PrivoVan32.VALBEZASystem* newSystem, XmlNode node, List<PTCHardwareLink> newLinks, List<Channel> newChannels)
		{
			string type = node["type"] == null ? "" : node["type"].InnerText;
			PTCHardwareLink link = PTCHardwareLink.CreatePTCHardwareLink(type, node["name"] == null ? "" : node["name"].InnerText);
			if (link == null)
				return null;
			link.SetHardware(PrivoVan32.NET2C.NET_VALBEZASystem_AddHardware(newSystem, type, node["address"] == null ? 0 : Convert.ToInt32(node["address"].InnerText)));
			link.InitializeWires();
			foreach (XmlNode channelNode in node.SelectNodes("channels/channel"))
			{
				Channel channel = link.AddChannel(channelNode);
				if (channel == null)
					return null;
				channel.SetPTCHardwareLink(link);
				newChannels.Add(channel);
			}
			link.ProcessIO = link.WiresSatisfied();
			newLinks.Add(link);
			return link;
		}

		public static unsafe PrivoVan32.VALBEZASystem* GetSystem()
		{
			return system;
		}

		public static List<PTCHardwareLink> GetHardwareLinks()
		{
			return hardwareLinks;
		}

		/// <summary>
		/// Binds every screen control in the container, also inside panels, tab pages and user controls, to
		/// the channels its Channel_Readback and Channel_Command name (the readback first, so a control bound
		/// both ways takes commands). A name no channel has leaves that side unbound.
		/// </summary>
		public static void BindScreenControls(Control container)
		{
			foreach (Control control in container.Controls)
			{
				if (PTCScreenControl.IsPTCScreenControl(control))
				{
					PTCScreenControl screenControl = (PTCScreenControl)control;
					PTCScreenControl.Direction direction = screenControl.DataDirection;
					if (direction == PTCScreenControl.Direction.Readback || direction == PTCScreenControl.Direction.Bidirectional)
						Bind(screenControl, screenControl.Channel_Readback);
					if (direction == PTCScreenControl.Direction.Command || direction == PTCScreenControl.Direction.Bidirectional)
						Bind(screenControl, screenControl.Channel_Command);
				}
				else if (PTCScreenControl.IsTabControl(control) || PTCScreenControl.IsPanel(control) || PTCScreenControl.IsUserControl(control))
				{
					BindScreenControls(control);
				}
			}
		}

		static void Bind(PTCScreenControl screenControl, string name)
		{
			Channel channel = channels == null ? null : channels.Find(c => c.name == name);
			if (channel != null)
			{
				channel.AddScreenControl(screenControl);
				screenControl.SetChannel(channel);
			}
		}

		/// <summary>
		/// While the system is started, each link that processes IO and is not disabled sends its IO once a
		/// period; its reply updates the readback channels.
		/// </summary>
		static unsafe void Scan()
		{
			while (true)
			{
				List<PTCHardwareLink> links = hardwareLinks;
				if (Module1.VALBEZAIsLogicalControlStarted(system))
				{
					foreach (PTCHardwareLink link in links)
					{
						if (link.ProcessIO && !link.Disabled)
							link.SendIO();
					}
				}
				Thread.Sleep(ScanPeriod);
			}
		}
	}
}
