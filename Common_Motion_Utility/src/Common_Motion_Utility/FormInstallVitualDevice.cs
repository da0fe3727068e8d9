/*
 * Lets the user pick a virtual motion card model and a free board ID, then installs and starts a
 * Windows service for that pair by running command lines through CommandDo. On Load,
 * InitDeviceTree puts under one root node each model whose GlobalVar list of used board IDs has
 * fewer than 16 entries. On Shown, selecting the first model raises VMTreeView_AfterSelect, which
 * fills the combo with the IDs 0–15 that model has not used. The install click reads the selected
 * node and combo, runs the installer and then net start, and packs model and board into one number
 * for the main form's list. CommandDo runs a command line through cmd.exe and returns its exit
 * code as text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    public class FormInstallVitualDevice : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_BoardID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Install;
        private System.Windows.Forms.Button btn_Cancle;
        private System.Windows.Forms.TreeView VMTreeView;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Icons used by index in InitDeviceTree: 0 for the root, 1 for a model node and 2 for a
        /// selected model node.
        /// </summary>
        private ImageList imageList2;

        public FormInstallVitualDevice()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Expects a model node to be selected and the combo filled by AfterSelect. The button's
        /// DialogResult is OK, so a modal form closes once this handler returns.
        /// </summary>
        private void btn_Install_Click(object sender, System.EventArgs e)
        {

            // Both the service executable and the driver DLL must be in the system directory. If
            // either is missing, the dialog closes without running any command.
            if ((false == System.IO.File.Exists(System.Environment.SystemDirectory + "\\AdvVirtualMotionCardSvc.exe")) || (false == System.IO.File.Exists(System.Environment.SystemDirectory + "\\AdvVMCard.dll")))
            {
                MessageBox.Show("Please Install Virtual Motion Card Driver First.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }

            string setCommand;
            // A root selection has already been moved to a model node by AfterSelect. The stripped
            // text, for example "VMCard_PCI-1245E" becoming "PCI-1245E", is the model name used in
            // both commands and in GetDeviceNumber.
            string selectText = VMTreeView.SelectedNode.Text;
            if (selectText.IndexOf("VMCard_") != -1)
            {
                selectText = selectText.Replace("VMCard_", "");
            }
            else if (selectText.IndexOf("Simulator") != -1)
            {
                selectText = selectText.Replace("Simulator", "");

            }
            selectText = selectText.Trim();

            // For model PCI-1245E and board 2 this gives "<system dir>\AdvVirtualMotionCardSvc.exe
            // -Install -n PCI-1245E -B 2". Text matches the selected item because the combo holds
            // only the ints added in AfterSelect.
            setCommand = System.Environment.SystemDirectory + "\\AdvVirtualMotionCardSvc.exe" + " -Install -n " + selectText + " -B " + cmb_BoardID.Text;
            string retString = CommandDo.Execute(setCommand);

            // Exit codes 0 and 1 pass. Any other is reported, including the empty string CommandDo
            // returns when no exit code could be read, and the service start below is still
            // attempted.
            if (("0" != retString) && (retString != "1"))
            {
                MessageBox.Show("Install Virtual Device failed with error:" + ErrorText(retString), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            // The service name is the model with its dashes removed, followed by the board in
            // "M(...)". PCI-1245E on board 2 starts "AdvVMCardSvcPCI1245EM(2)". Exit codes 0 and 2
            // count as success.
            retString = CommandDo.Execute(System.Environment.SystemDirectory + "\\net.exe start AdvVMCardSvc" + selectText.Replace("-", "") + "M(" +  cmb_BoardID.Text + ")");
            if ((retString != "0") && (retString != "2"))
            {
                MessageBox.Show("Start Virtual Device Service failed with error:" + ErrorText(retString), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The combo's selected board number is passed here as the board ID.
            uint devNumber = this.GetDeviceNumber(selectText, Convert.ToUInt32(cmb_BoardID.SelectedItem));
            // The packed number goes to the main form, so GlobalVar.MainFrm must already be set
            // when this runs.
            GlobalVar.MainFrm.AddIntoVMList(devNumber);      
        }

        /// <summary>
        /// Turns a numeric exit code into its VMErrorCode name; a number with no matching member
        /// prints as digits. Text that does not parse, including the empty string, is returned
        /// unchanged.
        /// </summary>
        internal static string ErrorText(string retString)
        {
            uint code;
            if (uint.TryParse(retString, out code))
            {
                return ((VMErrorCode)code).ToString();
            }
            return retString;
        }

        /// <summary>
        /// Runs on Load and decides which models can be chosen. Each of the nine models gets a node
        /// only while its used-ID list has fewer than 16 entries, which is the size of the 0–15
        /// range AfterSelect offers.
        /// </summary>
        void InitDeviceTree()
        {
            // Removes the node InitializeComponent loaded from resources, so only the nodes built
            // here remain.
            VMTreeView.Nodes.Clear();

            TreeNode rootNode = new TreeNode("Virtual Device Card");
            rootNode.ImageIndex = 0;
            rootNode.SelectedImageIndex = 0; 
            VMTreeView.Nodes.Add(rootNode);

            if (GlobalVar.l_VMotion_1245UsedBoardID.Count < 16)
            {
                // The node text is "VMCard_" plus the exact model name that AfterSelect,
                // btn_Install_Click and GetDeviceNumber match on, so these strings must stay in
                // step.
                TreeNode cardNode = new TreeNode("VMCard_PCI-1245");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2; 
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1265UsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1265");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1245EUsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1245E");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1245VUsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1245V");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1285UsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1285");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1285EUsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1285E");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1285VUsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1285V");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1245LUsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1245L");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }

            if (GlobalVar.l_VMotion_1245SUsedBoardID.Count < 16)
            {
                TreeNode cardNode = new TreeNode("VMCard_PCI-1245S");
                cardNode.ImageIndex = 1;
                cardNode.SelectedImageIndex = 2;
                rootNode.Nodes.Add(cardNode);
            }
            
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            InitDeviceTree();
        }

        /// <summary>
        /// Packs model and board into one number: the model code goes in the top byte and BoardID
        /// is shifted left by 12. For PCI-1265 (168) and board 3, (168 &lt;&lt; 24) + (3 &lt;&lt;
        /// 12) = 0xA8003000. An unrecognised name gets the PCI-1245 code. BoardID stays clear of
        /// the model byte only while it is below 4096; the combo offers 0–15.
        /// </summary>
        uint GetDeviceNumber(string DeviceType, uint BoardID)
        {
            uint devNumber = 0;
            switch (DeviceType)
            {
                case "PCI-1245":
                    devNumber = 167;
                    break;
                case "PCI-1265":
                    devNumber = 168;
                    break;
                case "PCI-1245E":
                    devNumber = 169;
                    break;
                case "PCI-1245V":
                    devNumber = 172;
                    break;
                case "PCI-1285":
                    devNumber = 170;
                    break;
                case "PCI-1285E":
                    devNumber = 171;
                    break;
                case "PCI-1285V":
                    devNumber = 175;
                    break;
                case "PCI-1245L":
                    devNumber = 173;
                    break;
                case "PCI-1245S":
                    devNumber = 174;
                    break;
                default:
                    devNumber = 167;
                    break;
            }

            uint retVal = ((devNumber & 0xFF) << 24) + (BoardID << 12);

            return retVal;
        }

        /// <summary>
        /// Refills the combo, in ascending order, with the board IDs 0–15 that the selected model
        /// has not used. Inside the switch, continue moves to the next ID and break only ends the
        /// switch, so each pass adds at most one ID.
        /// </summary>
        private void VMTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            cmb_BoardID.Items.Clear();
            
            for (int i = 0; i < 16; i++)
            {
                switch(this.VMTreeView.SelectedNode.Text.Replace("VMCard_", ""))
                {
                    case "PCI-1245":
                        if (true == GlobalVar.l_VMotion_1245UsedBoardID.Contains((uint)i))
                        {
                            continue;
                        } 
                        cmb_BoardID.Items.Add(i);
                        break;

                    case "PCI-1265":
                        if (true == GlobalVar.l_VMotion_1265UsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;

                    case "PCI-1245E":
                        if (true == GlobalVar.l_VMotion_1245EUsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;

                    case "PCI-1245V":
                        if (true == GlobalVar.l_VMotion_1245VUsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;

                    case "PCI-1285":
                        if (true == GlobalVar.l_VMotion_1285UsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;

                    case "PCI-1285E":
                        if (true == GlobalVar.l_VMotion_1285EUsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;

                    case "PCI-1285V":
                        if (true == GlobalVar.l_VMotion_1285VUsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;
                    case "PCI-1245L":
                        if (true == GlobalVar.l_VMotion_1245LUsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;
                    case "PCI-1245S":
                        if (true == GlobalVar.l_VMotion_1245SUsedBoardID.Contains((uint)i))
                        {
                            continue;
                        }
                        cmb_BoardID.Items.Add(i);
                        break;
                    default:
                        // The root or an unknown node moves the selection to the first model node.
                        // When the selection moves, the nested AfterSelect has already filled the combo.
                        this.VMTreeView.SelectedNode = this.VMTreeView.Nodes[0].Nodes[0];
                        if (this.VMTreeView.SelectedNode != e.Node)
                        {
                            return;
                        }
                        // Reached only when the selected node is already the first model node yet
                        // its text matched no case. The IDs listed are then those free for
                        // PCI-1245.
                        if (false == GlobalVar.l_VMotion_1245UsedBoardID.Contains((uint)i))
                        {
                            cmb_BoardID.Items.Add(i);
                        }
                        break;
                }                
            }

            // Preselects the lowest free ID so the install click has a board number to pass.
            if (cmb_BoardID.Items.Count > 0)
            {
                cmb_BoardID.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selecting the first model node raises AfterSelect, which fills the combo before index 0
        /// is chosen. ExpandAll then shows every model under the root.
        /// </summary>
        private void FormInstallVitualDevice_Shown(object sender, System.EventArgs e)
        {
            this.VMTreeView.SelectedNode = this.VMTreeView.Nodes[0].Nodes[0];
            if (cmb_BoardID.Items.Count > 0)
            {
                cmb_BoardID.SelectedIndex = 0;
            }
            VMTreeView.ExpandAll();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInstallVitualDevice));
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_BoardID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Install = new System.Windows.Forms.Button();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.VMTreeView = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_BoardID
            // 
            this.cmb_BoardID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_BoardID.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_BoardID, "cmb_BoardID");
            this.cmb_BoardID.Items.AddRange(new object[] {
            resources.GetString("cmb_BoardID.Items"),
            resources.GetString("cmb_BoardID.Items1"),
            resources.GetString("cmb_BoardID.Items2"),
            resources.GetString("cmb_BoardID.Items3"),
            resources.GetString("cmb_BoardID.Items4"),
            resources.GetString("cmb_BoardID.Items5"),
            resources.GetString("cmb_BoardID.Items6"),
            resources.GetString("cmb_BoardID.Items7"),
            resources.GetString("cmb_BoardID.Items8"),
            resources.GetString("cmb_BoardID.Items9"),
            resources.GetString("cmb_BoardID.Items10"),
            resources.GetString("cmb_BoardID.Items11"),
            resources.GetString("cmb_BoardID.Items12"),
            resources.GetString("cmb_BoardID.Items13"),
            resources.GetString("cmb_BoardID.Items14"),
            resources.GetString("cmb_BoardID.Items15")});
            this.cmb_BoardID.Name = "cmb_BoardID";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btn_Install
            // 
            this.btn_Install.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_Install, "btn_Install");
            this.btn_Install.Name = "btn_Install";
            this.btn_Install.UseVisualStyleBackColor = true;
            this.btn_Install.Click += new System.EventHandler(this.btn_Install_Click);
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Cancle, "btn_Cancle");
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            // 
            // VMTreeView
            // 
            this.VMTreeView.HideSelection = false;
            resources.ApplyResources(this.VMTreeView, "VMTreeView");
            this.VMTreeView.ImageList = this.imageList2;
            this.VMTreeView.Name = "VMTreeView";
            this.VMTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("VMTreeView.Nodes")))});
            this.VMTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.VMTreeView_AfterSelect);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "system.ico");
            this.imageList2.Images.SetKeyName(1, "device.ico");
            this.imageList2.Images.SetKeyName(2, "SelectedDevice.ico");
            this.imageList2.Images.SetKeyName(3, "ConflictDevice.ico");
            this.imageList2.Images.SetKeyName(4, "graydevice.ico");
            this.imageList2.Images.SetKeyName(5, "ring.ico");
            this.imageList2.Images.SetKeyName(6, "adam.ico");
            this.imageList2.Images.SetKeyName(7, "adamn.ico");
            // 
            // FormInstallVitualDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VMTreeView);
            this.Controls.Add(this.btn_Cancle);
            this.Controls.Add(this.btn_Install);
            this.Controls.Add(this.cmb_BoardID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInstallVitualDevice";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.FormInstallVitualDevice_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Runs a command line through cmd.exe without a window and returns its exit code as a decimal
    /// string. It returns the empty string when no exit code was read.
    /// </summary>
    public class CommandDo
    {
        /// <summary> 
        /// 执行DOS命令，返回命令的退出码 
        /// </summary> 
        /// <param name="dosCommand">dos命令</param> 
        /// <returns>返回命令的退出码</returns> 
        public static string Execute(string dosCommand)
        {
            // Waits at most 6000 ms for the command.
            return Execute(dosCommand, 6000);
        }

        /// <summary>
        /// 执行DOS命令，返回命令的退出码
        /// </summary>
        /// <param name="dosCommand">dos命令</param>
        /// <param name="milliseconds">等待命令执行的时间（单位：毫秒）,
        /// 如果设定为0，则无限等待</param>
        /// <returns>返回命令的退出码</returns>
        public static string Execute(string dosCommand, int milliseconds)
        {
            string output = "";
            // A null or empty command starts no process and returns the empty string.
            if (dosCommand != null && dosCommand != "")
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.FileName = "cmd.exe";
                // /C makes cmd run the line and then exit, so cmd's exit code is the command's
                // exit code.
                startInfo.Arguments = "/C " + dosCommand;

                // Shell execution must be off for output redirection and CreateNoWindow to take
                // effect.
                startInfo.UseShellExecute = false;
                startInfo.RedirectStandardInput = false;
                startInfo.RedirectStandardOutput = true;

                startInfo.CreateNoWindow = true;

                process.StartInfo = startInfo;
                try
                {
                    if (process.Start())
                    {
                        if (milliseconds == 0)
                            process.WaitForExit();
                        else
                            process.WaitForExit(milliseconds);
                        // If the timed wait ends before the process exits, reading ExitCode
                        // throws. The catch then shows its message and the empty string is
                        // returned.
                        output = process.ExitCode.ToString();
                    }
                }
                catch
                {
                    MessageBox.Show("Invalid Command!");
                }
                finally
                {
                    // Close releases the process handle whether the command succeeded or failed.
                    if (process != null)
                        process.Close();
                }
            }
            return output;
        }
    }
}
