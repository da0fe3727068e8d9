/*
 * Shows a scanned EtherCAT ring as a tree drawn on a scrollable panel, and keeps each SubDevice's
 * state and port error counts current by polling. The constructor sorts the master's slaves by
 * position and has SlaveNode build the link tree from the lowest position. It then links siblings
 * and first/last children, and lays nodes out bottom-up so each Y comes from the node's children
 * and earlier siblings. A background thread rereads the registers every interval, and
 * SlaveStateChange handlers repaint the panel on the UI thread. Painting draws icons, connector
 * lines and state bars, and places labels whose tooltips and clicks expose each node through
 * SlaveClick.
 */
using Advantech.EtherCAT;
using Advantech.Motion;
using Advantech.MotionComponent;
using Common_Motion_Utility.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public class FormTopology : Form
    {
        /// <summary>
        /// The sender is the clicked label, and the info is that label's Tag when the Tag is an
        /// IECATInfo.
        /// </summary>
        public delegate void SlaveClickHandler(object sender, IECATInfo ecatInfo);

        /// <summary>
        /// Starts with an empty delegate so ToolLabelClick can raise the event without a null check
        /// when nobody has subscribed.
        /// </summary>
        public event SlaveClickHandler SlaveClick = delegate { };

        MasterInfo master;
        /// <summary>
        /// Holds the master's slaves sorted by Position. It is also handed to SlaveNode as a shared
        /// static list, and its count sizes noteLabel.
        /// </summary>
        List<SlaveInfo> modSlaves = new List<SlaveInfo>();
        /// <summary>
        /// InitialSlaveNodes replaces this with the node for the lowest-position slave; the
        /// placeholder remains only if that setup throws.
        /// </summary>
        SlaveNode rootSlaveNode = new SlaveNode();

        /// <summary>
        /// Indexes into imgList; they must match the order in which InitialImgListAndLable adds the
        /// images.
        /// </summary>
        const int rootImgIndex = 0, servoImgIndex = 1, adamImgIndex = 2, unknownECATIndex = 3;
        List<Image> imgList;
        /// <summary>
        /// One label per slave, indexed by the slave's Position, so positions must run from 0 to
        /// Count-1 for UpdateToolLabel and AddStateTips to find a label.
        /// </summary>
        Label[] noteLabel;
        /// <summary>
        /// A single label reused over the master icon; its Tag is the MasterInfo, so clicks on it
        /// go through ToolLabelClick too.
        /// </summary>
        Label masterLable = new Label();
        /// <summary>
        /// Recomputed on every paint relative to the root node; (10,10) only seeds the root's first
        /// coordinates.
        /// </summary>
        Point masterLoc = new Point(10, 10);
        Size masterImgSize = new Size(32,32);
        Size slaveImgSize = new Size(16, 16);
        const int lblPadding = 5, IMAGE_WIDTH = 16, IMAGE_HEIGHT = 16;


        /// <summary>
        /// Layout units in pixels: boxHeight is the height of one node row, margin is the smallest
        /// allowed Y and the base offset for X, and verticalSpace is the gap between rows and
        /// columns.
        /// </summary>
        int boxHeight = 32, margin = 20, verticalSpace = 30;


        /// <summary>
        /// Outlines nodes whose state reads as zero; it is disposed when the form closes.
        /// </summary>
        Pen statePen = new Pen(Color.Red, 1.2f);
        SolidBrush stateBrush = new SolidBrush(Color.Red);

        /// <summary>
        /// Colors each connector square. DrawSlaveNode reassigns it to a red or blue pen for every
        /// square it draws.
        /// </summary>
        Pen penConnector = new Pen(Color.Blue, 2f);
        Pen penConnectLine = new Pen(Color.Orange, 2f);

        /// <summary>
        /// Poll period in milliseconds. The text box sets it in whole seconds times 1000, and the
        /// default 10000 matches the box's initial "10".
        /// </summary>
        int interval = 10000;
        /// <summary>
        /// Counts polling passes. It is incremented on the UI thread and reset by the clear button
        /// and by a new scan time.
        /// </summary>
        uint tickCnt = 0;
        Thread thread = null;
        int connectorSize = 6;
        /// <summary>
        /// Keeps the polling loop running; closing the form clears it.
        /// </summary>
        bool circle = true;

        private IContainer components;
        private Panel pnlCanvas;
        private ToolTip toolTip;
        private SplitContainer splitContainer1;
        private TextBox textBox1;
        private Label label1;
        private Button button1;
        private Label lblTick;

        public FormTopology(MasterInfo master)
        {
            // InitializeComponent must run first because the label setup adds controls to
            // pnlCanvas. InitialSlaveNodes must run before the labels are created because
            // noteLabel is sized from modSlaves.
            this.InitializeComponent();
            this.master = master;
            InitialSlaveNodes();
            InitialImgListAndLable();
            // Fills State and PortError for the whole tree once, so the first paint already has
            // data before the thread's first pass.
            this.UpdateSlaveStateError(rootSlaveNode);
            // IsBackground lets the process exit while this thread is sleeping.
            this.thread = new Thread(new ThreadStart(this.UpdateSlave))
            {
                IsBackground = true
            };
            this.thread.Start();
        }
        #region Paint
        private void pnlCanvas_Paint(object sender, PaintEventArgs e)
        {
            // Runs the form's own paint handling, then draws the topology into the panel's
            // graphics.
            base.OnPaint(e);
            DrawSlaveTreeNode(e);
        }

        #endregion
        #region Error

        /// <summary>
        /// Runs on the worker thread. Each pass queues a tick-label update to the UI thread, reads
        /// every node's registers on this thread, and then sleeps. Any exception ends the loop, and
        /// polling stops until the form is reopened.
        /// </summary>
        private void UpdateSlave()
        {
            try
            {
                while (circle)
                {
                    // This is false before the form's handle exists, so an early pass skips the
                    // tick update but still polls. BeginInvoke queues the update without waiting,
                    // so a busy UI does not delay polling.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() => 
                        {
                            tickCnt++;
                            // Only these three language codes change the text; for any other value
                            // the count still rises but the label keeps its old text.
                            if (GlobalVar.Lan == "en-GB")
                            {
                                lblTick.Text = "Number of polls : " + tickCnt;
                            }
                            else if(GlobalVar.Lan == "zh-CN")
                            {
                                lblTick.Text = "轮询次数 : " + tickCnt;
                            }
                            else if (GlobalVar.Lan == "zh-TW")
                            {
                                lblTick.Text = "輪詢次數 : " + tickCnt;
                            }
                        }));
                    }
                    UpdateSlaveStateError(rootSlaveNode);
                    // interval is read again on every pass, so a scan time entered in the text box
                    // takes effect at the next sleep.
                    Thread.Sleep(interval);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes a zero byte to each listed register of every slave in master.Slaves, which is 12
        /// writes per slave. It then sends one mailbox write carrying a single zero word. The
        /// button stays disabled while this runs, and the tree is reread afterwards so tooltips and
        /// colors show the values read back.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled = false;
            tickCnt = 0;
            // The list includes each port's pair of addresses that UpdateSlaveStateError sums,
            // plus the third per-port address it reads.
            ushort[] LenOfErrors = new ushort[]{ 0x300, 0x301, 0x302, 0x303, 0x308, 0x309, 0x30C, 0x30D,
                                                 0x310, 0x311, 0x442, 0x443};
            try
            {
                byte value = 0;
                // Uses the unsorted master list; write order does not affect the result because
                // each address is written independently.
                foreach (SlaveInfo slvInfo in this.master.Slaves)
                {
                    for (int i = 0; i < LenOfErrors.Length; i++)
                    {
                        uint ret = Motion.mAcm_DevWriteRegData(GlobalVar.SelectedMotionDevice.Handle, this.master.RingIndex, (ushort)slvInfo.SlaveID, LenOfErrors[i], value);
                        // The error text is fetched, and the loop carries on with the next
                        // register whether or not the write succeeded.
                        if (ret != 0)
                        {
                            StringBuilder description = new StringBuilder("", 100);
                            Motion.mAcm_GetErrorMessage(ret, description, 100);
                        }
                    }
                }
                uint[] context = { (uint)0x0 };
                uint reta = Motion.mAcm_DevWriteMailBox(GlobalVar.SelectedMotionDevice.Handle, 0x23D, 0, (uint)context.Length, context);
                if (reta != 0)
                {
                    StringBuilder description = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(reta, description, 100);
                }
            }
            catch (Exception)
            {
            }
            button1.Enabled = true;
            // Runs on the UI thread, so any state-change repaint raised here happens synchronously
            // through Node_SlaveStateChange.
            UpdateSlaveStateError(rootSlaveNode);
        }

        /// <summary>
        /// Applies the scan time when focus leaves the box. Text that does not parse is ignored and
        /// the old interval is kept. Zero or negative values are clamped to 1 s; for example "3"
        /// gives 3000 ms and "0" gives 1000 ms.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            int count = 0;
            if (int.TryParse(textBox1.Text, out count))
            {
                if (count <= 0)
                {
                    count = 1;
                }
                interval = count * 1000;
                tickCnt = 0;
            }      
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, so pressing Enter applies the same parsing and
            // clamping as leaving the box.
            if (e.KeyChar == 13)
            {
                int count = 0;
                if (int.TryParse(textBox1.Text, out count))
                {
                    if (count <= 0)
                    {
                        count = 1;
                    }
                    interval = count * 1000;
                    tickCnt = 0;
                }
            }
        }

        private void FormTopology_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker sees this flag only after its current sleep and pass. Being a background
            // thread, it does not hold the process open.
            this.circle = false;
            if (this.statePen != null)
            {
                this.statePen.Dispose();
            }
            if (this.stateBrush != null)
            {
                this.stateBrush.Dispose();
            }
        }
        #endregion
        #region simuData

        /// <summary>
        /// Builds a fixed 20-node simulated tree at positions 0 to 19. Each child's port 0 points
        /// back to its parent's position, and the parent's higher ports point forward. The root's
        /// downstream ports go to positions 1 to 3, whose ports 1 to 3 fan out to positions j+3i,
        /// so position 1 feeds 4, 5 and 6. Positions 4, 5 and 6 then feed 13–14, 15–16 and 17–19.
        /// </summary>
        List<SlaveInfo> SimuSlaveShapesList()
        {
            List<SlaveInfo> slaveLists = new List<SlaveInfo>();
            try
            {
                SlaveInfo childNode1 = new SlaveInfo
                {
                    Position = 0,
                    Name = "SubDevice0",
                    SlaveID = 100,
                    ProductCode = Constants.ProductCode.ADAM5000ECAT,
                    VendorID = Constants.VendorID.Advantech,
                };

                // The root's port 0 gets 0xFFFF instead of a parent position.
                childNode1.Ports[0].NextSlave = 0xFFFF;
                childNode1.Ports[1].Descriptor = 0x3;
                childNode1.Ports[1].NextSlave = 1;
                childNode1.Ports[1].LinkUp = true;
                childNode1.Ports[2].Descriptor = 0x3;
                childNode1.Ports[2].NextSlave = 2;
                childNode1.Ports[2].LinkUp = true;
                childNode1.Ports[3].Descriptor = 0x3;
                childNode1.Ports[3].NextSlave = 3;
                childNode1.Ports[3].LinkUp = true;
                slaveLists.Add(childNode1);

                for (int i = 1; i < 4; i++)
                {
                    SlaveInfo childNode2 = new SlaveInfo
                    {
                        Position = (uint)i,
                        Name = "SubDevice" + i,
                        SlaveID = (uint)i,
                        ProductCode = Constants.ProductCode.ADAM5000ECAT,
                        VendorID = Constants.VendorID.Advantech,
                    };
                    for (int j = 0; j < 4; j++)
                    {
                        childNode2.Ports[j].LinkUp = true;
                        if (j == 0)
                        {
                            childNode2.Ports[j].NextSlave = 0;
                        }
                        else
                        {
                            // Example: i=2 and j=1 gives NextSlave 7, which the loop starting at
                            // Position 7 later fills in with port 0 pointing back to 2.
                            childNode2.Ports[j].NextSlave = (uint)(j + 3 * i);
                        }
                        childNode1.Ports[j].Descriptor = 0x3;
                    }
                    slaveLists.Add(childNode2);
                }
                for (int i = 0; i < 3; i++)
                {
                    SlaveInfo childNode3 = new SlaveInfo
                    {
                        Position = (uint)(i + 4),
                        Name = "SubDevice" + (104 + i),
                        SlaveID = (uint)(104 + i),
                        ProductCode = Constants.ProductCode.ADAM5000ECAT,
                        VendorID = Constants.VendorID.Advantech
                    };
                    childNode3.Ports[0].LinkUp = true;
                    childNode3.Ports[0].NextSlave = 1;
                    slaveLists.Add(childNode3);
                }
                for (int i = 1; i < 3; i++)
                {
                    // Relies on position 4 already having been added by the earlier loop; Find
                    // would return null, and the catch would end the build, if the loops were
                    // reordered.
                    slaveLists.Find(m => m.Position == 4).Ports[i].LinkUp = true;
                    slaveLists.Find(m => m.Position == 4).Ports[i].NextSlave = (uint)(i + 12);
                    SlaveInfo childNode5 = new SlaveInfo
                    {
                        Position = (uint)(i + 12),
                        Name = "SubDevice" + (204 + i),
                        SlaveID = (uint)(204 + i),
                    };
                    childNode5.Ports[0].LinkUp = true;
                    childNode5.Ports[0].NextSlave = 4;
                    slaveLists.Add(childNode5);
                }
                for (int i = 2; i < 4; i++)
                {
                    slaveLists.Find(m => m.Position == 5).Ports[i].LinkUp = true;
                    slaveLists.Find(m => m.Position == 5).Ports[i].NextSlave = (uint)(i + 13);
                    SlaveInfo childNode6 = new SlaveInfo
                    {
                        Position = (uint)(i + 13),
                        Name = "SubDevice" + (304 + i),
                        SlaveID = (uint)(304 + i),
                    };
                    childNode6.Ports[0].LinkUp = true;
                    childNode6.Ports[0].NextSlave = 5;
                    slaveLists.Add(childNode6);
                }
                for (int i = 1; i < 4; i++)
                {
                    slaveLists.Find(m => m.Position == 6).Ports[i].LinkUp = true;
                    slaveLists.Find(m => m.Position == 6).Ports[i].NextSlave = (uint)(i + 16);
                    slaveLists.Find(m => m.Position == 6).Ports[i].Descriptor = 0x3;
                    SlaveInfo childNode7 = new SlaveInfo
                    {
                        Position = (uint)(i + 16),
                        Name = "SubDevice" + (404 + i),
                        SlaveID = (uint)(404 + i),
                    };
                    childNode7.Ports[0].LinkUp = true;
                    childNode7.Ports[0].NextSlave = 6;
                    slaveLists.Add(childNode7);
                }
                for (int i = 0; i < 3; i++)
                {
                    SlaveInfo childNode4 = new SlaveInfo
                    {
                        Position = (uint)(i + 7),
                        Name = "SubDevice" + (107 + i),
                        SlaveID = (uint)(107 + i),
                        ProductCode = Constants.ProductCode.ADAM5000ECAT,
                        VendorID = Constants.VendorID.Advantech,
                    };
                    childNode4.Ports[0].LinkUp = true;
                    childNode4.Ports[0].NextSlave = 2;
                    slaveLists.Add(childNode4);
                }
                for (int i = 0; i < 3; i++)
                {
                    SlaveInfo childNode4 = new SlaveInfo
                    {
                        Position = (uint)(i + 10),
                        Name = "SubDevice" + (110 + i),
                        SlaveID = (uint)(110 + i),
                        ProductCode = Constants.ProductCode.ADAM5000ECAT,
                        VendorID = Constants.VendorID.Advantech,
                    };
                    childNode4.Ports[0].LinkUp = true;
                    childNode4.Ports[0].NextSlave = 3;
                    slaveLists.Add(childNode4);
                }
            }
            catch (Exception)
            {
            }
            return slaveLists;
        }

        #endregion
        #region initial and update

        /// <summary>
        /// Images are added in the order given by the index constants. One note label is created
        /// per sorted slave, and the master label is added to the canvas last. If InitialSlaveNodes
        /// threw before sorting, modSlaves is empty and no note labels exist.
        /// </summary>
        void InitialImgListAndLable()
        {
            imgList = new List<Image>();
            imgList.Add(Resources.device.ToBitmap());
            imgList.Add(Resources.servoMotor);
            imgList.Add(Resources.adam5000);
            imgList.Add(Resources.ethercatlogo);

            noteLabel = new Label[modSlaves.Count];
            for (int i = 0; i < modSlaves.Count; i++)
            {
                noteLabel[i] = new Label();
                this.pnlCanvas.Controls.Add(noteLabel[i]);
            }
            this.pnlCanvas.Controls.Add(masterLable);
        }

        /// <summary>
        /// Sorts the slaves, shares them with SlaveNode through a static field so only one topology
        /// is held at a time, and builds the tree from the lowest position. The node counter is
        /// reset to 1 for the root, and after InitialSlaveNodeTree it is compared with the scanned
        /// count. A mismatch only warns, and layout continues. An empty slave list throws at
        /// modSlaves[0], and the catch leaves the placeholder root.
        /// </summary>
        void InitialSlaveNodes()
        {
            try
            {
                modSlaves = this.master.Slaves.OrderBy(m => m.Position).ToList();
                SlaveNode.slaveInfos = modSlaves;
                rootSlaveNode = new SlaveNode()
                {
                    Slave = this.modSlaves[0],
                    DirectionFrom = ConnectorDire.Right,
                    X = masterLoc.X,
                    Y = masterLoc.Y
                };
                SlaveNode.SlaveNodeCount = 1;
                SlaveNode.InitialSlaveNodeTree(rootSlaveNode);
                if (SlaveNode.SlaveNodeCount != this.master.Slaves.Count)
                {
                    MessageBox.Show(string.Format("The analysised SubDevice Node's count[{0}] is unequal with the scanned SubDevices's count[{1}],", SlaveNode.SlaveNodeCount, this.master.Slaves.Count) + "Please check the InOut connector or the network.", "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                InitialSiblingAndChildren(rootSlaveNode);
                // The root starts at depth 2, so its X is 2*(32+30)+20 = 144. This leaves room on
                // the left for the master icon, which DrawSlaveTreeNode places at 144-60-32 = 52.
                InitialSlavePosition(rootSlaveNode, 2);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Post-order layout: children are placed first so GetYPosByOwnChildren can read their Y
        /// values. The depth-based value computed into YPos goes to X, and the largest of four Y
        /// candidates goes to Y. Example: a depth-3 node whose previous sibling is a leaf at Y 20
        /// gets X = 3*62+20 = 206 and Y = max(-1, -1, 20+32+30, 20) = 82.
        /// </summary>
        void InitialSlavePosition(SlaveNode node, int xPos)
        {
            try
            {
                int finalYPos = -1, YPos = -1;
                if (node.HasChildNodes)
                {
                    // Children are visited in descending DirectionFrom enum order. The sibling
                    // candidates read the Y of previous siblings, so this order decides which of
                    // them already have final positions.
                    foreach (var item in node.ChildrenNode.OrderByDescending(m => m.DirectionFrom))
                    {
                        InitialSlavePosition(item, xPos + 1);
                    }
                }
                // Each helper returns -1 when it does not apply, so margin acts as the floor.
                // After the ascending sort, index 3 holds the maximum.
                int[] YPositions = { GetYPosByOwnChildren(node), GetYPosByParentPreviousSibling(node), GetYPosByPreviousSibling(node), margin };
                Array.Sort(YPositions);
                finalYPos = YPositions[3];
                YPos = xPos * (boxHeight + verticalSpace) + margin;
                node.X = YPos;
                node.Y = finalYPos;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pre-order walk that subscribes every node to the repaint handler and fills in sibling
        /// and first/last child links from the parent's children by connector direction. The
        /// intended vertical order is Top, then Right, then Bottom. The Y helpers read these links
        /// later.
        /// </summary>
        void InitialSiblingAndChildren(SlaveNode currNode)
        {
            try
            {
                currNode.SlaveStateChange += new SlaveNode.SlaveStateChangeHandler(this.Node_SlaveStateChange);
                if (currNode.ParentNode != null)
                {
                    switch (currNode.DirectionFrom)
                    {
                        case ConnectorDire.Top:
                            {
                                if (currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Right) != null)
                                {
                                    currNode.NextSibling = currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Right);
                                }
                                else if (currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Top) != null)
                                {
                                    currNode.NextSibling = currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Bottom);
                                }
                            }
                            break;
                        case ConnectorDire.Right:
                            {
                                if (currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Top) != null)
                                {
                                    currNode.PreviousSibling = currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Top);
                                }
                                if (currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Bottom) != null)
                                {
                                    currNode.NextSibling = currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Bottom);
                                }
                            }
                            break;
                        case ConnectorDire.Bottom:
                            {
                                if (currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Right) != null)
                                {
                                    currNode.PreviousSibling = currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Right);
                                }
                                else if (currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Top) != null)
                                {
                                    currNode.PreviousSibling = currNode.ParentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Top);
                                }
                            }
                            break;
                    }

                }
                // After the loop, LastChild is the Bottom child if there is one, otherwise the
                // final item in ChildrenNode. FirstChild is set only when a Top child exists.
                if (currNode.HasChildNodes)
                {
                    foreach (var item in currNode.ChildrenNode)
                    {
                        currNode.LastChild = item;
                        if (currNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Top) != null)
                        {
                            currNode.FirstChild = currNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Top);
                        }
                        if (currNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Bottom) != null)
                        {
                            currNode.LastChild = currNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Bottom);
                        }
                        InitialSiblingAndChildren(item);
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Event

        /// <summary>
        /// During polling this is raised on the worker thread, so the repaint is queued to the UI
        /// thread. From the clear button it is already on the UI thread and repaints synchronously.
        /// </summary>
        void Node_SlaveStateChange(SlaveNode slaveNode)
        {
            if (this.pnlCanvas.InvokeRequired)
            {
                this.pnlCanvas.BeginInvoke(new Action(() => this.pnlCanvas.Refresh()));
                return;
            }
            this.pnlCanvas.Refresh();
        }

        #endregion
        #region draw method
        /// <summary>
        /// Draws into an off-screen buffer the size of the clip rectangle, shifted by
        /// AutoScrollPosition (negative when scrolled) so tree coordinates stay in content space.
        /// The color key makes white icon pixels transparent. The finally block always presents the
        /// buffer and frees the GDI objects, even when drawing throws partway.
        /// </summary>
        void DrawSlaveTreeNode(PaintEventArgs e)
        {
            BufferedGraphics bufGraph = BufferedGraphicsManager.Current.Allocate(e.Graphics, e.ClipRectangle);
            Graphics graph = bufGraph.Graphics;
            graph.TranslateTransform(this.pnlCanvas.AutoScrollPosition.X, this.pnlCanvas.AutoScrollPosition.Y, MatrixOrder.Append);
            graph.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            graph.SmoothingMode = SmoothingMode.HighQuality;
            graph.InterpolationMode = InterpolationMode.NearestNeighbor;
            graph.Clear(this.BackColor);
            ImageAttributes attr = new ImageAttributes();
            attr.SetColorKey(Color.White, Color.White);
            string str = "";
            try
            {
                // Places the master icon 60+32 px left of the root and centers it on the root
                // icon's height. Example: a root at (144,20) with a 16 px icon gives (144-92,
                // 20+8-16) = (52,12).
                masterLoc = new Point(rootSlaveNode.X - verticalSpace * 2 - masterImgSize.Width, rootSlaveNode.Y + FindImage(rootSlaveNode.Slave).Height / 2 - masterImgSize.Height / 2);
                graph.DrawImage(imgList[rootImgIndex], new Rectangle(masterLoc, masterImgSize), 0, 0, imgList[rootImgIndex].Width, imgList[rootImgIndex].Height, GraphicsUnit.Pixel, attr);
                str = "MDevice Name\t: " + this.master.Name + "\nRing Index \t: " + this.master.RingIndex.ToString() + "\nSubDevice Count\t: " + this.master.Slaves.Count;
                UpdateToolLabel(masterLoc, str);
                this.masterLable.Tag = this.master;
                // Removing the handler before adding it keeps exactly one Click handler, even
                // though this runs on every paint.
                this.masterLable.Click -= new EventHandler(this.ToolLabelClick);
                this.masterLable.Click += new EventHandler(this.ToolLabelClick);
                DrawSlaveNode(rootSlaveNode, graph, attr);
            }
            catch (Exception)
            {
            }
            finally
            {
                bufGraph.Render(e.Graphics);
                graph.Dispose();
                bufGraph.Dispose();
                attr.Dispose();
            }
        }

        /// <summary>
        /// Draws a subtree in post-order. For each node it draws the icon, a square on its left
        /// edge that turns red when the node's left port has errors, and the wiring from its
        /// parent. It also updates its label and tooltip, adds a delay warning icon, and adds a
        /// state marker. An exception in one node skips the rest of that node, but siblings already
        /// drawn stay drawn.
        /// </summary>
        void DrawSlaveNode(SlaveNode currNode, Graphics graph, ImageAttributes attr)
        {
            try
            {
                if (currNode.HasChildNodes)
                {
                    foreach (var item in currNode.ChildrenNode)
                    {
                        DrawSlaveNode(item, graph, attr);
                    }
                }
                Image img = FindImage(currNode.Slave);
                Rectangle rect = new Rectangle(new Point(currNode.X, currNode.Y), img.Size);
                graph.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attr);
                //drawLine
                Point start = new Point(), end = new Point(), connCurrPoint = new Point();
                connCurrPoint = new Point(currNode.X, currNode.Y + img.Height / 2);
                if (currNode.PortError[(int)PortDire.Left] != 0)
                {
                    penConnector = new Pen(Color.Red);
                }
                else
                {
                    penConnector = new Pen(Color.Blue);
                }
                //current Slave Connector Point
                graph.DrawRectangle(penConnector, new Rectangle(new Point(currNode.X - connectorSize / 2, currNode.Y + img.Height / 2 - connectorSize / 2), new Size(connectorSize, connectorSize)));
                #region connect parent to current Slave
                if (currNode.ParentNode != null)
                {
                    //drawLines
                    Image parentImg = FindImage(currNode.ParentNode.Slave);
                    // For a Right link the line runs straight from the parent's right middle to
                    // the child's left middle, because start equals end and the second DrawLine
                    // does the work. Top and Bottom links run vertically from the parent's top or
                    // bottom center down to the child's mid-height, then horizontally to the
                    // child's left edge.
                    switch (currNode.DirectionFrom)
                    {
                        case ConnectorDire.Bottom:
                            {
                                start = new Point(currNode.ParentNode.X + parentImg.Width / 2, currNode.ParentNode.Y + parentImg.Height);
                                end = new Point(currNode.ParentNode.X + parentImg.Width / 2, currNode.Y + img.Height / 2);
                            }
                            break;
                        case ConnectorDire.Right:
                            {
                                start = new Point(currNode.ParentNode.X + parentImg.Width, currNode.ParentNode.Y + parentImg.Height / 2);
                                end = start;
                            }
                            break;
                        case ConnectorDire.Top:
                            {
                                start = new Point(currNode.ParentNode.X + parentImg.Width / 2, currNode.ParentNode.Y);
                                end = new Point(currNode.ParentNode.X + parentImg.Width / 2, currNode.Y + img.Height / 2);
                            }
                            break;
                    }
                    graph.DrawLine(penConnectLine, start, end);
                    graph.DrawLine(penConnectLine, end, connCurrPoint);
                    //parent output Connector Point
                    if (currNode.ParentNode.PortError[(int)Enum.Parse(typeof(PortDire), Enum.GetName(typeof(ConnectorDire), currNode.DirectionFrom))] != 0)
                    {
                        penConnector = new Pen(Color.Red);
                    }
                    else
                    {
                        penConnector = new Pen(Color.Blue);
                    }
                    graph.DrawRectangle(penConnector, new Rectangle(new Point(start.X - connectorSize / 2, start.Y - connectorSize / 2), new Size(connectorSize, connectorSize)));
                }
                else
                {
                    // The root has no parent, so its line comes from the right middle of the
                    // master icon.
                    graph.DrawLine(penConnectLine, new Point(masterLoc.X + masterImgSize.Width, masterLoc.Y + masterImgSize.Height / 2), connCurrPoint);
                }
                #endregion

                //slave Name/ID show
                string str = "Name\t: " + currNode.Slave.Name + 
"\nID  \t: 0x" + currNode.Slave.SlaveID.ToString("X") + 
"\nType\t: " + currNode.Slave.SlaveType +
"\nTransmission Delay: " + currNode.Slave.TransmissionDelay.ToString()+"ns";

                // The label sits 5 px right of the node's left edge at the icon's mid-height.
                UpdateToolLabel(new Point(currNode.X, currNode.Y + img.Height / 2), str,currNode);
                //slave TransmissionDelay > 5ms,warning
                if (currNode.Slave.TransmissionDelay > 5000000)
                {
                    Image warnImg = Resources.warning;
                    graph.DrawImage(warnImg, new Rectangle(new Point(currNode.X + lblPadding, currNode.Y + warnImg.Height), warnImg.Size), 0, 0, warnImg.Width, warnImg.Height, GraphicsUnit.Pixel, attr);
                }
                //Slave state
                Point drawStatePoint = new Point(currNode.X, currNode.Y - 4);
                Point drawStateRectPoint = new Point(currNode.X - 2, currNode.Y - 2);
                // State 0 (no state or a failed read) gets a red outline around the icon. Any
                // other value gets a colored bar 4 px above it.
                if (currNode.State != 0)
                {
                    DrawStateFillRectangle(graph, drawStatePoint, currNode.State);
                }
                else
                {
                    DrawStateRectangle(graph, drawStateRectPoint);
                }
                // Replaces the tooltip that UpdateToolLabel just set with one that also lists the
                // state and nonzero port errors.
                AddStateTips(currNode);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Only the low nibble decides the color. Example: 0x14 gives 4 and a half-yellow,
        /// half-green bar of 8+8 px. Values that are not exactly 1, 2, 4 or 8, such as 3 or 0x10,
        /// draw nothing.
        /// </summary>
        void DrawStateFillRectangle(Graphics g, Point StartPoint, int SlaveState)
        {
            Size size1 = new Size(16, 3), size2 = new Size(8, 3);
            int stateValue = SlaveState & 0x0F;
            switch (stateValue)
            {
                //Init
                case 1:
                    stateBrush = new SolidBrush(Color.Red);
                    g.FillRectangle(stateBrush, new Rectangle(StartPoint, size1)); break;
                //Pre Operational
                case 2:
                    stateBrush = new SolidBrush(Color.Yellow);
                    g.FillRectangle(stateBrush, new Rectangle(StartPoint, size1)); break;
                //Safe Op
                case 4:
                    stateBrush = new SolidBrush(Color.Yellow);
                    g.FillRectangle(stateBrush, new Rectangle(StartPoint, size2));
                    stateBrush = new SolidBrush(Color.LawnGreen);
                    Point p = new Point(StartPoint.X + size2.Width, StartPoint.Y);
                    g.FillRectangle(stateBrush, new Rectangle(p, size2)); break;
                //Operational
                case 8:
                    stateBrush = new SolidBrush(Color.LawnGreen);
                    g.FillRectangle(stateBrush, new Rectangle(StartPoint, size1)); break;
                //Other
                default:
                    break;
            }
        }

        /// <summary>
        /// Sides are 19 px from a start 2 px up and left of the node, so a 16 px icon sits inside
        /// the square with a small gap.
        /// </summary>
        void DrawStateRectangle(Graphics g, Point startPoint)
        {
            Point topRight = new Point(startPoint.X + 19, startPoint.Y);
            Point bottomRight = new Point(startPoint.X + 19, startPoint.Y + 19);
            Point bottomLeft = new Point(startPoint.X, startPoint.Y + 19);
            try
            {
                g.DrawLine(statePen, startPoint, topRight);
                g.DrawLine(statePen, topRight, bottomRight);
                g.DrawLine(statePen, bottomRight, bottomLeft);
                g.DrawLine(statePen, bottomLeft, startPoint);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Position
        //top sibling can use parent
        //current Y = previousSlave Y + height + verticalSpace
        int GetYPosByPreviousSibling(SlaveNode CurrentNode)
        {
            // Returns -1 when there is no previous sibling, so this candidate loses to the others.
            // A previous sibling with children is measured by its deepest last descendant.
            // Example: a leaf previous sibling at Y 82 gives 82+32+30 = 144.
            int YPos = -1;
            SlaveNode previousSlave = CurrentNode.PreviousSibling;
            if (previousSlave != null)
            {
                if (previousSlave.HasChildNodes)
                {
                    YPos = GetMaxYOfDescendants(previousSlave.LastChild) + boxHeight + verticalSpace;
                }
                else
                {
                    YPos = previousSlave.Y + boxHeight + verticalSpace;
                }
            }
            return YPos;
        }
        //current Y = lastChild Y - firstChild Y / 2 - boxHeight/2 + firstChild Y
        int GetYPosByOwnChildren(SlaveNode CurrentNode)
        {
            // A Right child stays on the same row, so the parent copies its Y. Otherwise the
            // parent centers on the span from the first child's top to the last child's bottom.
            // Example: first at 20 and last at 144 gives (176-20)/2 - 16 + 20 = 82. A missing
            // FirstChild counts as 0.
            int YPos = -1;
            if (CurrentNode.HasChildNodes)
            {
                if (CurrentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Right) != null)
                {
                    return CurrentNode.ChildrenNode.Find(m => m.DirectionFrom == ConnectorDire.Right).Y;
                }
                int lastYPos = CurrentNode.LastChild == null ? 0 : CurrentNode.LastChild.Y;
                int firstYPos = CurrentNode.FirstChild == null ? 0 : CurrentNode.FirstChild.Y;
                YPos = ((lastYPos + boxHeight) - firstYPos) / 2 - boxHeight / 2 + firstYPos; ;
            }
            return YPos;
        }
        //loop To Find Parent previous sibling to Get Max Y of descendants
        //GetMaxYOfDescendants(Parent.previous.Last)
        int GetYPosByParentPreviousSibling(SlaveNode CurrentNode)
        {
            // If the parent has no previous sibling, the method walks further up the ancestors
            // until one does. It returns -1 at the root.
            int YPos = -1;
            SlaveNode parentsPreviousSlave = CurrentNode.ParentNode == null ? null : CurrentNode.ParentNode.PreviousSibling;
            if (parentsPreviousSlave != null)
            {
                if (parentsPreviousSlave.HasChildNodes)
                {
                    YPos = GetMaxYOfDescendants(parentsPreviousSlave.LastChild) + boxHeight + verticalSpace;
                }
                else
                {
                    YPos = parentsPreviousSlave.Y + boxHeight + verticalSpace;
                }
            }
            else if (CurrentNode.ParentNode != null)
            {
                YPos = GetYPosByParentPreviousSibling(CurrentNode.ParentNode);
            }
            return YPos;
        }

        /// <summary>
        /// Follows the LastChild chain to the bottom of the subtree and returns that node's Y. It
        /// needs a non-null node.
        /// </summary>
        int GetMaxYOfDescendants(SlaveNode CurrentNode)
        {
            while (CurrentNode.LastChild != null)
            {
                CurrentNode = CurrentNode.LastChild;
            }
            return CurrentNode.Y;
        }

        #endregion

        #region State and Error method
        /// <summary>
        /// Post-order refresh: children are read first, then this node's state, then port error
        /// totals for ports whose link is up. Each total is the sum of three one-byte registers:
        /// 0x300+2j, 0x301+2j and 0x310+j, so port 1 reads 0x302, 0x303 and 0x311. Failed reads add
        /// nothing, and ports that are down stay 0. A new array replaces PortError on every pass.
        /// </summary>
        void UpdateSlaveStateError(SlaveNode currNode)
        {
            byte tempState = 0;
            ushort rLinkErr = 0x300, rForwardErr = 0x301, rPassportErr = 0x310;
            ushort portA1, portA2, portA3;
            object valueA1 = 0, valueA2 = 0, valueA3 = 0;
            byte[] tempBytes = new byte[2];
            ushort[] tempValues = new ushort[currNode.Slave.Ports.Length];

            if (currNode.HasChildNodes)
            {
                foreach (var item in currNode.ChildrenNode)
                {
                    UpdateSlaveStateError(item);
                }
            }

            if (GetSlaveState((ushort)currNode.Slave.SlaveID, (ushort)currNode.Slave.Position, ref tempState))
            {
                currNode.State = tempState;
            }
            else
            {
                currNode.State = 0;
            }

            for (int j = 0; j < currNode.PortError.Length; j++)
            {
                if (currNode.Slave.Ports[j].LinkUp)
                {
                    portA1 = (ushort)(rLinkErr + j * 2);
                    if (GetRegisterValue(currNode.Slave.SlaveID, currNode.Slave.Position, portA1, 1, ref valueA1) == 0)
                    {
                        // tempBytes[1] is never set, so ToUInt16 yields the read byte as 0–255.
                        // The sum of three such bytes is at most 765, which fits a ushort.
                        tempBytes[0] = (byte)valueA1;
                        tempValues[j] = BitConverter.ToUInt16(tempBytes, 0);
                    }
                    portA2 = (ushort)(rForwardErr + j * 2);
                    if (GetRegisterValue(currNode.Slave.SlaveID, currNode.Slave.Position, portA2, 1, ref valueA2) == 0)
                    {
                        tempBytes[0] = (byte)valueA2;
                        tempValues[j] += BitConverter.ToUInt16(tempBytes, 0);
                    }
                    portA3 = (ushort)(rPassportErr + j);
                    if (GetRegisterValue(currNode.Slave.SlaveID, currNode.Slave.Position, portA3, 1, ref valueA3) == 0)
                    {
                        tempBytes[0] = (byte)valueA3;
                        tempValues[j] += BitConverter.ToUInt16(tempBytes, 0);
                    }
                }

            }
            currNode.PortError = tempValues;


        }

        //ToolTips
        void AddStateTips(SlaveNode node)
        {
            int idx = (int)node.Slave.Position;
            string errStr = "Name\t: " + node.Slave.Name +
                "\nID  \t: 0x" + node.Slave.SlaveID.ToString("X") +
                "\nType\t: " + node.Slave.SlaveType +
                "\nTransmission Delay: " + node.Slave.TransmissionDelay.ToString() + "ns";
            if (node.State != 0)
            {
                errStr += "\nState\t: " + node.State;
            }
            if (node.Slave.Ports[0].LinkUp && node.PortError[0] != 0)
            {
                errStr += "\nPort A(0) ERRs (0x300+0x301+0x310) :" + node.PortError[0];
            }
            if (node.Slave.Ports[1].LinkUp && node.PortError[1] != 0)
            {
                errStr += "\nPort B(1) ERRs (0x302+0x303+0x311) : " + node.PortError[1];
            }
            if (node.Slave.Ports[2].LinkUp && node.PortError[2] != 0)
            {
                errStr += "\nPort C(2) ERRs (0x304+0x305+0x312) : " + node.PortError[2];
            }
            if (node.Slave.Ports[3].LinkUp && node.PortError[3] != 0)
            {
                errStr += "\nPort D(3) ERRs (0x306+0x307+0x313) : " + node.PortError[3];
            }
            toolTip.SetToolTip(noteLabel[idx], errStr);
        }

        /// <summary>
        /// Reads one byte at 0x130. On failure it reports false and sets state to 0, which makes
        /// DrawSlaveNode show the red outline.
        /// </summary>
        public bool GetSlaveState(uint slaveID, uint position, ref byte state)
        {
            object outValue = null;
            uint ret = GetRegisterValue((ushort)slaveID, (ushort)position, 0x130, 1, ref outValue);
            if (ret == 0)
            {
                state = (byte)outValue;
            }
            else
            {
                state = 0;
            }
            return ret == 0;
        }

        /// <summary>
        /// size selects the width of the read and the boxed type: byte, ushort, uint or ulong.
        /// Other sizes read nothing, return 0 and leave value unchanged. Callers cast the result
        /// with (byte), which unboxes correctly only when size is 1.
        /// </summary>
        public uint GetRegisterValue(uint slaveID, uint position, ushort address, ushort size, ref object value)
        {
            uint ret = 0;
            switch (size)
            {
                case 1:
                    byte tempValue0 = 0;
                    ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, master.RingIndex, (ushort)slaveID, address, ref tempValue0);
                    value = tempValue0;
                    break;
                case 2:
                    ushort tempValue1 = 0;
                    ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, master.RingIndex, (ushort)slaveID, address, ref tempValue1);
                    value = tempValue1;
                    break;
                case 4:
                    uint tempValue2 = 0;
                    ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, master.RingIndex, (ushort)slaveID, address, ref tempValue2);
                    value = tempValue2;
                    break;
                case 8:
                    ulong tempValue3 = 0;
                    ret = Motion.mAcm_DevReadRegData(GlobalVar.SelectedMotionDevice.Handle, master.RingIndex, (ushort)slaveID, address, ref tempValue3);
                    value = tempValue3;
                    break;
                case 3:
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// A device logo takes priority and is converted from its string on every call. Then come
        /// the ADAM check, then any MotorCount of zero or more (servo icon). Only a negative
        /// MotorCount reaches the fallback icon.
        /// </summary>
        private Image FindImage(SlaveInfo slave)
        {
            if (slave.DeviceLogo != null)
            {
                return IconTransfer.StringToBitmap(slave.DeviceLogo);
            }
            if (Constants.IsAdam5000ECAT(slave))
            {
                return imgList[adamImgIndex];
            }
            if (slave.MotorCount >= 0)
            {
                return imgList[servoImgIndex];
            }
            return imgList[unknownECATIndex];
        }

        private void UpdateToolLabel(Point loc, string str)
        {
            // Offsets by the scroll position because labels are child controls in screen space,
            // while the buffer was drawn with the same translation applied.
            loc.Offset(this.pnlCanvas.AutoScrollPosition.X, this.pnlCanvas.AutoScrollPosition.Y);
            this.masterLable.Location = new Point(loc.X + lblPadding, loc.Y);
            this.masterLable.BackColor = Color.Transparent;
            this.masterLable.Size = new Size(slaveImgSize.Width + 20, slaveImgSize.Height + 10);
            this.masterLable.Font = new Font("PMingLiU", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 136);
            this.masterLable.ForeColor = Color.Black;
            this.masterLable.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip.SetToolTip(masterLable, str);
        }

        /// <summary>
        /// Positions and configures the node's label. Its Tag is the SlaveInfo, and its text is the
        /// ID in hex; for example, SlaveID 100 shows "0x64". The click handler is removed and
        /// re-added so repeated paints attach it only once.
        /// </summary>
        private void UpdateToolLabel(Point loc, string str,SlaveNode slaveNode)
        {
            int idx = (int)slaveNode.Slave.Position;
            loc.Offset(this.pnlCanvas.AutoScrollPosition.X, this.pnlCanvas.AutoScrollPosition.Y);
            noteLabel[idx].Location = new Point(loc.X + lblPadding, loc.Y);
            noteLabel[idx].BackColor = Color.Transparent;
            noteLabel[idx].Size = new Size(slaveImgSize.Width + 20, slaveImgSize.Height + 10);
            noteLabel[idx].Font = new Font("PMingLiU", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 136);
            noteLabel[idx].ForeColor = Color.Black;
            noteLabel[idx].TextAlign = ContentAlignment.BottomCenter;
            noteLabel[idx].Tag = slaveNode.Slave;
            noteLabel[idx].Text = "0x" + slaveNode.Slave.SlaveID.ToString("X");
            noteLabel[idx].Click -= new EventHandler(this.ToolLabelClick);
            noteLabel[idx].Click += new EventHandler(this.ToolLabelClick);
            toolTip.SetToolTip(noteLabel[idx], str);
        }

        /// <summary>
        /// Ignores labels whose Tag is not an IECATInfo. Otherwise it forwards the label and its
        /// Tag to SlaveClick subscribers.
        /// </summary>
        private void ToolLabelClick(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (!(lbl.Tag is IECATInfo))
            {
                return;
            }
            this.SlaveClick(sender, lbl.Tag as IECATInfo);
        }
        #endregion

        /// <summary>
        /// components owns the tooltip, so disposing it also disposes the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top panel of the split container is fixed at 36 px and holds the scan time box, the
        /// poll counter and the clear button. The bottom panel holds the auto-scrolling canvas
        /// whose Paint event draws the topology. The tooltip keeps tips open for 30 s and shows
        /// them after 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlCanvas = new Panel();
            this.toolTip = new ToolTip(this.components);
            this.splitContainer1 = new SplitContainer();
            this.lblTick = new Label();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCanvas
            // 
            this.pnlCanvas.AutoScroll = true;
            this.pnlCanvas.AutoSize = true;
            this.pnlCanvas.BackgroundImageLayout = ImageLayout.Center;
            this.pnlCanvas.Dock = DockStyle.Fill;
            this.pnlCanvas.Location = new Point(0, 0);
            this.pnlCanvas.Name = "pnlCanvas";
            this.pnlCanvas.Size = new Size(785, 359);
            this.pnlCanvas.TabIndex = 0;
            this.pnlCanvas.Paint += new PaintEventHandler(this.pnlCanvas_Paint);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.UseAnimation = false;
            this.toolTip.UseFading = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.lblTick);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlCanvas);
            this.splitContainer1.Size = new Size(785, 399);
            this.splitContainer1.SplitterDistance = 36;
            this.splitContainer1.TabIndex = 1;
            // 
            // lblTick
            // 
            this.lblTick.AutoSize = true;
            this.lblTick.Location = new Point(183, 13);
            this.lblTick.Name = "lblTick";
            this.lblTick.Size = new Size(119, 12);
            this.lblTick.TabIndex = 3;
            this.lblTick.Text = "Number of polls : 0";
            // 
            // button1
            // 
            this.button1.Location = new Point(359, 8);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Clear Cnt";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(97, 9);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(56, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "10";
            this.textBox1.TextAlign = HorizontalAlignment.Right;
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Leave += new EventHandler(this.textBox1_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ScanTime(s):";
            // 
            // FormTopology
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(785, 399);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormTopology";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Topology";
            this.FormClosed += new FormClosedEventHandler(this.FormTopology_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
