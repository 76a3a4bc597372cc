using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// The main window of the hardware diagnostic: an MDI parent holding a tree of the system's
    /// loops and boards. Opening a node shows that element's window. Loops come from the detection
    /// dialog (Discover) or are added by hand (AddNewLoop); they are started when added and stopped
    /// when the window closes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VALBEZASystem : Form
    {
        /// <summary>
        /// Set once the program is closing; until then the element windows only hide or minimize
        /// when closed.
        /// </summary>
        public static bool Shutdown = false;

        private static VALBEZASystem system;
        private readonly List<VALBEZALoop> loops = new List<VALBEZALoop>();
        private string systemName = "System";
        private TreeView SystemTree;
        private MenuStrip MainMenu;
        private Discover discover;
        private AddNewLoop addNewLoop;

        public VALBEZASystem()
        {
            system = this;
            InitializeComponent();
            Text = "PSI Diagnostic v" + PSILib.DiagnosticVersion;
            discover = new Discover(this);
            addNewLoop = new AddNewLoop(this);
        }

        public List<VALBEZALoop> Loops { get { return loops; } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ConfigureTreeControl();
            discover.DetectAllAddAll();
        }

        /// <summary>
        /// Adds a loop to the system, makes its windows children of this one and starts it.
        /// </summary>
        public void AddLoop(VALBEZALoop loop)
        {
            loops.Add(loop);
            if (loop.UI != null)
            {
                loop.UI.MdiParent = this;
                HideMapped(loop.UI);
            }
            VALBEZALoop[] boardLoops = (loop is VALBEZALoopController) ? (VALBEZALoop[])((VALBEZALoopController)loop).loops : new VALBEZALoop[] { loop };
            foreach (VALBEZALoop boardLoop in boardLoops)
            {
                if (boardLoop == null)
                    continue;
                boardLoop.BoardAdded += new VALBEZALoop.BoardAddedHandler(BoardAdded);
                for (int i = 0; i < boardLoop.VALBEZABoardCollection.Count; i++)
                    SetBoardParent(boardLoop.VALBEZABoardCollection[i]);
            }
            try
            {
                loop.Comms.InitializeHardware();
                loop.Comms.assignChannels();
                loop.Comms.startAcquisition();
                loop.InitializeHardware();
                loop.assignChannels();
                loop.startAcquisition();
            }
            catch (Exception e)
            {
                valbezaForm.processException(new BririMexException("Could not start " + loop.Name + ": " + e.Message), false);
            }
            ConfigureTreeControl();
        }

        /// <summary>
        /// A board added by hand to a running loop is registered with the loop and started.
        /// </summary>
        private void BoardAdded(VALBEZABoard board)
        {
            SetBoardParent(board);
            board.Loop.InitializeHardware();
            board.assignChannels();
            board.startAcquisition();
            ConfigureTreeControl();
        }

        private void SetBoardParent(VALBEZABoard board)
        {
            if (board.UI is VALBEZABoardUI)
            {
                ((VALBEZABoardUI)board.UI).SetMdiParent(this);
                HideMapped(board.UI);
            }
        }

        /// <summary>
        /// Mono shows a child whose window already exists when it gets its parent; showing and
        /// hiding it puts it back out of sight until it is opened from the tree.
        /// </summary>
        private static void HideMapped(Form child)
        {
            if (child.IsHandleCreated)
            {
                child.Show();
                child.Hide();
            }
        }

        /// <summary>
        /// Stops every loop, hides its windows and empties the system.
        /// </summary>
        public void ClearLoops()
        {
            foreach (VALBEZALoop loop in loops)
            {
                loop.stopAcquisition();
                loop.Comms.stopAcquisition();
                loop.shutdownHardware();
                loop.Comms.shutdownHardware();
                if (loop.UI != null)
                    loop.UI.Hide();
                for (int i = 0; i < loop.VALBEZABoardCollection.Count; i++)
                {
                    if (loop.VALBEZABoardCollection[i].UI != null)
                        loop.VALBEZABoardCollection[i].UI.Hide();
                }
            }
            loops.Clear();
            ConfigureTreeControl();
        }

        public void NewSystem(string name)
        {
            systemName = name;
        }

        /// <summary>
        /// Rebuilds the tree: the system, its loops (a loop controller lists its sub-loops) and
        /// their boards. Each node's Tag is the element it opens.
        /// </summary>
        public void ConfigureTreeControl()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)ConfigureTreeControl);
                return;
            }
            SystemTree.BeginUpdate();
            SystemTree.Nodes.Clear();
            TreeNode root = SystemTree.Nodes.Add(systemName);
            foreach (VALBEZALoop loop in loops)
            {
                TreeNode loopNode = root.Nodes.Add(loop.Name);
                loopNode.Tag = loop;
                if (loop is VALBEZALoopController)
                {
                    foreach (VALBEZALoop9Bit subLoop in ((VALBEZALoopController)loop).loops)
                    {
                        if (subLoop == null)
                            continue;
                        TreeNode subLoopNode = loopNode.Nodes.Add(subLoop.Name);
                        subLoopNode.Tag = subLoop;
                        AddBoardNodes(subLoopNode, subLoop);
                    }
                }
                else
                    AddBoardNodes(loopNode, loop);
            }
            root.ExpandAll();
            SystemTree.EndUpdate();
            RefreshNodes(root);
        }

        private void AddBoardNodes(TreeNode loopNode, VALBEZALoop loop)
        {
            for (int i = 0; i < loop.VALBEZABoardCollection.Count; i++)
                loopNode.Nodes.Add(loop.VALBEZABoardCollection[i].Name).Tag = loop.VALBEZABoardCollection[i];
        }

        /// <summary>
        /// Marks in red the boards whose firmware failed the version check.
        /// </summary>
        private static void RefreshNodes(TreeNode node)
        {
            VALBEZABoard board = node.Tag as VALBEZABoard;
            if (board != null)
                node.ForeColor = (board.Connected && !board.ValidVersion) ? Color.Red : SystemColors.WindowText;
            foreach (TreeNode child in node.Nodes)
                RefreshNodes(child);
        }

        public static void IconRefresh()
        {
            if (system == null || !system.IsHandleCreated)
                return;
            system.BeginInvoke((MethodInvoker)delegate
            {
                foreach (TreeNode node in system.SystemTree.Nodes)
                    RefreshNodes(node);
            });
        }

        /// <summary>
        /// Every board of the given type on the system's loops, loop controllers' sub-loops
        /// included.
        /// </summary>
        public static VALBEZABoard[] GetAllBoards(VALBEZABoard.PSIDeviceTypes type)
        {
            List<VALBEZABoard> boards = new List<VALBEZABoard>();
            if (system != null)
            {
                foreach (VALBEZALoop loop in system.loops)
                {
                    for (int i = 0; i < loop.VALBEZABoardCollection.Count; i++)
                    {
                        if (loop.VALBEZABoardCollection[i].DeviceType == type)
                            boards.Add(loop.VALBEZABoardCollection[i]);
                    }
                }
            }
            return boards.ToArray();
        }

        private void SystemTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            PSIElement element = e.Node.Tag as PSIElement;
            if (element != null)
            {
                element.ShowUI(true);
                element.GetFocus();
            }
        }

        private void AddBoardMenu_Click(object sender, EventArgs e)
        {
            VALBEZALoop loop = (SystemTree.SelectedNode == null) ? null : SystemTree.SelectedNode.Tag as VALBEZALoop;
            if (loop == null || loop is VALBEZALoopController)
                valbezaForm.processException(new BririMexException("Select a loop in the tree first"), false);
            else
                loop.AddNewBoardUI();
        }

        /// <summary>
        /// Closing the main window stops the loops and lets the element windows close with it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Shutdown = true;
            ClearLoops();
            discover.Close();
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            MainMenu = new MenuStrip();
            ToolStripMenuItem systemMenu = new ToolStripMenuItem("System");
            systemMenu.DropDownItems.Add("Detect Loops...", null, (s, e) => discover.DetectAllAddAll());
            systemMenu.DropDownItems.Add("Add Loop...", null, (s, e) => addNewLoop.Show());
            systemMenu.DropDownItems.Add("Add Board...", null, AddBoardMenu_Click);
            systemMenu.DropDownItems.Add("Exit", null, (s, e) => Close());
            MainMenu.Items.Add(systemMenu);
            SystemTree = new TreeView();
            SystemTree.Dock = DockStyle.Left;
            SystemTree.Width = 240;
            SystemTree.HideSelection = false;
            SystemTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(SystemTree_NodeMouseDoubleClick);
            IsMdiContainer = true;
            Controls.Add(SystemTree);
            Controls.Add(MainMenu);
            MainMenuStrip = MainMenu;
            ClientSize = new Size(1160, 800);
            Name = "VALBEZASystem";
        }
    }
}
