/*
 * Shows install information for motion cards. A tree lists a root node and every card in
 * GlobalVar.CurAvailableDevs, and selecting a node fills a three-column list with file names,
 * versions and descriptions. AfterSelect calls RefreshInstallInfo, which decodes the card number,
 * briefly opens motionDevice1 to read firmware values, and rebuilds the list from BasicInstallInfo
 * and DeviceInstallInfo. Installing or uninstalling a virtual card goes through an external
 * service, then refreshes the main window's devices, rebuilds the tree and selects the root. The
 * export button opens an error counter window that can keep motionDevice1 open, and
 * RefreshInstallInfo leaves the card alone while it shows.
 */
using System;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

using Common_Motion_Utility.EtherCAT;
using Advantech.MotionComponent;
using Advantech.Motion;    //Add reference to Advantech Motion .Net library

using Common_Motion_Utility.EtherCAT.View;

namespace Common_Motion_Utility
{
    public partial class FormInstall : Form
    {
        #region Construction
        /// <summary>
        /// The parameterless constructor leaves DeviceIndex at -1, so the Load handler selects the
        /// root and only the general file rows are listed.
        /// </summary>
        public FormInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the dialog on one card. DeviceIndex is that card's position in
        /// GlobalVar.CurAvailableDevs, which equals its child index under the root once
        /// InitDeviceTree has run.
        /// </summary>
        public FormInstall(int DeviceIndex)
        {
            InitializeComponent();

            this.DeviceIndex = DeviceIndex;

            // The export button starts hidden. RefreshInstallInfo sets its visibility again each
            // time a card node is selected, so it ends up shown only for the card types tested
            // there.
            btn_ExportFile.Visible = false;
        }

        #endregion

        #region Property
        /// <summary>
        /// Index of the card to preselect on Load, or -1 for the root. It must be below
        /// GlobalVar.deviceCount, or the Nodes lookup in FormInstall_Load throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int DeviceIndex = -1; //選中的設備
        /// <summary>
        /// Type name of the selected card, set by RefreshInstallInfo and btn_ExportFile_Click from
        /// the top byte of the card number via DevTypeID. DeviceInstallInfo picks its rows by exact
        /// match on this text, so it must be set before that call.
        /// </summary>
        private string DeviceType = "PCI1245";
        /// <summary>
        /// Error counter window opened by the export button. It is reused while not disposed, and
        /// while it is visible RefreshInstallInfo treats motionDevice1 as possibly held open by it.
        /// </summary>
        private FormSlaveErrCnt errCntList;
        #endregion

        #region Event
        /// <summary>
        /// Close button handler; the designer wires button1 to it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormInstall_Load(object sender, EventArgs e)
        {
            // The tree must be built first, because the selection below indexes its child nodes.
            this.InitDeviceTree();

            //初值
            if (DeviceIndex != -1)
            {
                // Setting SelectedNode raises AfterSelect, which calls RefreshInstallInfo and
                // fills the list, so no separate fill call is needed here.
                DeviceTree.SelectedNode = DeviceTree.Nodes[0].Nodes[DeviceIndex];
            }
            else
            {
                // TopNode is the first visible node. Right after InitDeviceTree expands the tree
                // this is the root, whose Tag is -1, so only the general rows are shown.
                DeviceTree.SelectedNode = DeviceTree.TopNode;
            }

            // The install button is hidden unless both the virtual card service and its DLL exist
            // in the system directory. The uninstall menu item checks the same two files again
            // before it runs.
            if (!File.Exists(Environment.SystemDirectory + "\\AdvVirtualMotionCardSvc.exe")
                || !File.Exists(Environment.SystemDirectory + "\\AdvVMCard.dll"))
            {
                this.btn_Install.Visible = false;
            }
        }
        #endregion

        #region Tool
        //基本安裝資訊
        private void BasicInstallInfo()
        {
            // Appends five rows, one per program file, without clearing the list;
            // RefreshInstallInfo clears it first. Descriptions are added only for en-GB, zh-CN and
            // zh-TW, so for any other GlobalVar.Lan these rows have just two columns.
            // FileVersionInfo.GetVersionInfo throws FileNotFoundException for a missing path, so
            // every file read here must exist.
            string Version = "";

            ListViewItem tmp;
            // Each row is built the same way: Text is the file name, the first SubItems.Add fills
            // the version column and the second fills the description column, matching the three
            // designer columns.
            tmp = new ListViewItem();
            tmp.Text = "Common Motion Utility.exe";
            // The version is read from the running executable's own path, so it always matches the
            // build that is running.
            Version = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
            tmp.SubItems.Add(Version);
            // The same three-way language test is repeated for every description in this file; an
            // unmatched language simply adds no description.
            if (GlobalVar.Lan == "en-GB")
            {
                tmp.SubItems.Add("Common Motion Utility Application");
            }
            else if (GlobalVar.Lan == "zh-CN")
            {
                tmp.SubItems.Add("Common Motion Utility应用程序");
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                tmp.SubItems.Add("Common Motion Utility應用程式");
            }
           
            // Rows are appended in this order, so the executable is always the first row of the
            // list.
            lV_InstallInfo.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "EthercatTool.dll";
            // Read from the startup folder. This row's description is English whatever the
            // language.
            Version = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\EthercatTool.dll").FileVersion;
            tmp.SubItems.Add(Version);
            tmp.SubItems.Add("EthercatTool Config Tool");
            lV_InstallInfo.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "Advantech.Motion.dll";
            // Advantech.Motion.dll is read from the startup folder, next to the executable.
            Version = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\Advantech.Motion.dll").FileVersion;
            tmp.SubItems.Add(Version);
            if (GlobalVar.Lan == "en-GB")
            {
                tmp.SubItems.Add("Motion DOTNET Component Library");
            }
            else if (GlobalVar.Lan == "zh-CN")
            {
                tmp.SubItems.Add("DOTNET运动控件程序集");
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                tmp.SubItems.Add("DOTNET運動控制項程式集");
            }
           
            lV_InstallInfo.Items.Add(tmp);


            tmp = new ListViewItem();
            tmp.Text = "AdvMotAPI.dll";
            // This path is built from the application domain's base directory, while the two rows
            // above use StartupPath.
            Version = FileVersionInfo.GetVersionInfo(AppDomain.CurrentDomain.BaseDirectory + "\\AdvMotAPI.dll").FileVersion;
            tmp.SubItems.Add(Version);
            if (GlobalVar.Lan == "en-GB")
            {
                tmp.SubItems.Add("Common Motion Library");
            }
            else if (GlobalVar.Lan == "zh-CN")
            {
                tmp.SubItems.Add("Common Motion程序集");
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                tmp.SubItems.Add("Common Motion程式集");
            }
            lV_InstallInfo.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "ADVMOT.dll";
            // ADVMOT.dll is read from the Windows system directory, not the application folder, as
            // the card drivers in DeviceInstallInfo are.
            Version = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + "\\ADVMOT.dll").FileVersion;
            tmp.SubItems.Add(Version);
            if (GlobalVar.Lan == "en-GB")
            {
                tmp.SubItems.Add("Common Motion Library");
            }
            else if (GlobalVar.Lan == "zh-CN")
            {
                tmp.SubItems.Add("Common Motion程序集");
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                tmp.SubItems.Add("Common Motion程式集");
            }
            lV_InstallInfo.Items.Add(tmp);
        }

        //設備安裝資訊
        private void DeviceInstallInfo()
        {
            // Appends the rows for the card family named in DeviceType, chosen by an if/else chain
            // of exact name matches; a type that matches no branch adds nothing. Most branches add
            // a user-mode DLL from the system directory, a kernel .sys from its drivers folder,
            // and firmware rows read from motionDevice1, which must be open. RefreshInstallInfo
            // calls this only between a successful Open and Close.
            string path = "";
            string Version = "";

            // For "PCI1240", Substring(3) gives "1240", so the file rows read ADM1240.dll and
            // drivers\ADM1240s.sys. These two types get no firmware rows and never read from
            // motionDevice1.
            if (DeviceType == "PCI1240" || DeviceType == "PCI1220")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                tmp.Text = "ADM" + DeviceType.Substring(3) + ".dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                // The kernel file name adds "s" before .sys, for example ADM1240s.sys, and is read
                // from the drivers subfolder.
                tmp.Text = "ADM" + DeviceType.Substring(3) + "s.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                // Groups without a File.Exists check need both the DLL and the .sys present for
                // the version reads to succeed.
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "PCI1245" || DeviceType == "PCI1245T" || DeviceType == "PCI1265" || DeviceType == "PCI1245E" || DeviceType == "PCI1245V" || DeviceType == "PCIE1245" || DeviceType == "PCIE1245E" || DeviceType == "PCIE1245V")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // Every type in this group, the PCIE variants included, is reported with the
                // PCI1265 driver files.
                tmp.Text = "PCI1265.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "PCI1265s.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                // The DSP version shown is FirmVersion and MinorFwVersion joined with +, both read
                // from the open device.
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);

                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                // This group and PCI1245S list two FPGA rows, CPLDVersion as FPGA and CPLD1Version
                // as FPGA1. Most other groups list only CPLD1Version, under the FPGA label.
                tmp.SubItems.Add(motionDevice1.CPLDVersion);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);

                tmp = new ListViewItem();
                tmp.Text = "FPGA1 Firmware";
                tmp.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA1 Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA1固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA1固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "PCI1285" || DeviceType == "PCI1285E" || DeviceType == "PCI1285V" || DeviceType == "PCI1285HT" || DeviceType == "PCI1285T")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // Same driver naming pattern as the PCI1245 group, but with PCI1285 files for all
                // five variants and a single FPGA row.
                tmp.Text = "PCI1285.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "PCI1285s.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);


                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                // The single FPGA row here takes CPLD1Version, not CPLDVersion.
                tmp.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "MIC3245" || DeviceType == "MIC3285")
            {

                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // MIC3245 and MIC3285 both use the MIC3285 driver files.
                tmp.Text = "MIC3285.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "MIC3285s.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);


                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                tmp.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "PCI1245L" || DeviceType == "PCI1245LIO")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // PCI1245L and PCI1245LIO share the PCI1245L files. Their kernel file name has no
                // trailing "s", unlike the other groups.
                tmp.Text = "PCI1245L.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "PCI1245L.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);


                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                tmp.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "PCI1274_12AE" || DeviceType == "PCIE1274_12AE" || DeviceType == "PCI1274_16AE")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // The PCI1274 types reuse the PCI1245L driver files for both the DLL row and the
                // .sys row.
                tmp.Text = "PCI1245L.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "PCI1245L.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);


                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                tmp.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "PCI1245S")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // PCI1245S has its own driver files, then a DSP row and two FPGA rows as in the
                // PCI1245 group.
                tmp.Text = "PCI1245S.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "PCI1245S.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);


                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                // The FPGA row comes from CPLDVersion and the FPGA1 row below from CPLD1Version.
                tmp.SubItems.Add(motionDevice1.CPLDVersion);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);

                tmp = new ListViewItem();
                tmp.Text = "FPGA1 Firmware";
                tmp.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA1 Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA1固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA1固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "PCI1245HP")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // The PCI1245HP kernel file is PCI1245HPs.sys. This group lists a single FPGA row,
                // taken from CPLDVersion, unlike the other single-row groups.
                tmp.Text = "PCI1245HP.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "PCI1245HPs.sys";
                path = Environment.SystemDirectory + "\\drivers\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);


                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                tmp.SubItems.Add(motionDevice1.CPLDVersion);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "MVP3245" || DeviceType == "MVP3245P")
            {
                //用户层驱动
                ListViewItem tmp = new ListViewItem();
                // The MVP3245 DLL version comes from the file, but the kernel row below is filled
                // from the device instead.
                tmp.Text = "MVP3245.dll";
                path = Environment.SystemDirectory + "\\" + tmp.Text;
                Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("User Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("用户层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("用戶層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //内核层驱动
                tmp = new ListViewItem();
                tmp.Text = "MVP3245s.sys";
                // The kernel driver version is taken from motionDevice1.DriverVersion, so no .sys
                // path is read for this group.
                Version = motionDevice1.DriverVersion;
                tmp.SubItems.Add(Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("Kernel Mode Driver");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("内核层驱动");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("內核層驅動");
                }
                lV_InstallInfo.Items.Add(tmp);

                //软硬件信息
                tmp = new ListViewItem();
                tmp.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp);


                tmp = new ListViewItem();
                tmp.Text = "FPGA Firmware";
                // MVP3245's single FPGA row takes CPLD1Version.
                tmp.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp);
            }
            else if (DeviceType == "PCI1203" || DeviceType == "PCI1203L" || DeviceType == "PCI1203T")
            {
                //用户层驱动
                path = Environment.SystemDirectory + "\\PCI1203.dll";
                // From here on, each group checks File.Exists first. A missing driver file just
                // drops its row instead of stopping the fill, and the firmware rows are added
                // either way.
                if (File.Exists(path))
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "PCI1203.dll";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("User Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("用户层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("用戶層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //内核层驱动
                path = Environment.SystemDirectory + "\\drivers\\PCI1203s.sys";
                if (File.Exists(path))
                {

                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "PCI1203s.sys";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("Kernel Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("内核层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("內核層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //软硬件信息
                ListViewItem tmp2 = new ListViewItem();
                // Separate variables tmp2, tmp3 and tmp4 are used because each tmp above is scoped
                // to its own if block.
                tmp2.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp2.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp2.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp2);


                ListViewItem tmp3 = new ListViewItem();
                tmp3.Text = "FPGA Firmware";
                tmp3.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp3.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp3.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp3.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp3);


                ListViewItem tmp4 = new ListViewItem();
                tmp4.Text = "EtherCAT";
                // The EtherCAT row shows motionDevice1.ECATVersion. Only the PCI1203, PCIE1203,
                // PCM26R1EC and AMAX357 groups add it.
                string version1 = motionDevice1.ECATVersion;
                tmp4.SubItems.Add(version1);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp4.SubItems.Add("EtherCAT Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp4.SubItems.Add("EtherCAT固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp4.SubItems.Add("EtherCAT固件");
                }
                lV_InstallInfo.Items.Add(tmp4);
  

            }
            else if (DeviceType == "PCIE1203" || DeviceType == "PCIE1203E" || DeviceType == "PCIE1203V" || DeviceType == "PCIE1203L" || DeviceType == "PCIE1203LMC" || DeviceType == "PCIE1203T")
            {
                //用户层驱动
                path = Environment.SystemDirectory + "\\PCIE1203.dll";
                // The PCIE1203 group has the same layout as PCI1203, with PCIE1203 files shared by
                // all six variants.
                if (File.Exists(path))
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "PCIE1203.dll";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("User Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("用户层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("用戶層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //内核层驱动
                path = Environment.SystemDirectory + "\\drivers\\PCIE1203s.sys";
                if (File.Exists(path))
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "PCIE1203s.sys";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("Kernel Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("内核层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("內核層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //软硬件信息
                ListViewItem tmp2 = new ListViewItem();
                tmp2.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp2.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp2.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp2);


                ListViewItem tmp3 = new ListViewItem();
                tmp3.Text = "FPGA Firmware";
                tmp3.SubItems.Add(motionDevice1.CPLD1Version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp3.SubItems.Add("FPGA Firmware of hardware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {

                    tmp3.SubItems.Add("硬件的FPGA固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp3.SubItems.Add("硬體的FPGA固件");
                }
                lV_InstallInfo.Items.Add(tmp3);


                // As in the PCI1203 group, the EtherCAT row is last and comes from ECATVersion.
                ListViewItem tmp4 = new ListViewItem();
                tmp4.Text = "EtherCAT";
                string version1 = motionDevice1.ECATVersion;
                tmp4.SubItems.Add(version1);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp4.SubItems.Add("EtherCAT Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {

                    tmp4.SubItems.Add("EtherCAT固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp4.SubItems.Add("EtherCAT固件");
                }
                lV_InstallInfo.Items.Add(tmp4);


            }
            else if (DeviceType == "PCM26R1EC" || DeviceType == "PCM26R1EC_E" || DeviceType == "PCM26R1EC_V" || DeviceType == "PCM26R1EC_L")
            {
                //用户层驱动
                path = Environment.SystemDirectory + "\\PCM26R1EC.dll";
                // The PCM26R1EC group adds the driver rows when their files exist, then DSP and
                // EtherCAT rows, with no FPGA row.
                if (File.Exists(path))
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "PCM26R1EC.dll";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("User Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("用户层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("用戶層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //内核层驱动
                path = Environment.SystemDirectory + "\\drivers\\PCM26R1ECs.sys";
                if (File.Exists(path))
                {

                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "PCM26R1ECs.sys";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("Kernel Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("内核层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("內核層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //软硬件信息
                ListViewItem tmp2 = new ListViewItem();
                tmp2.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp2.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp2.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp2);


                ListViewItem tmp4 = new ListViewItem();
                tmp4.Text = "EtherCAT";
                string version1 = motionDevice1.ECATVersion;
                tmp4.SubItems.Add(version1);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp4.SubItems.Add("EtherCAT Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {

                    tmp4.SubItems.Add("EtherCAT固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp4.SubItems.Add("EtherCAT固件");
                }
                lV_InstallInfo.Items.Add(tmp4);


            }
            else if (DeviceType == "AMAX357")
            {
                //用户层驱动
                path = Environment.SystemDirectory + "\\AMAX357.dll";
                // AMAX357 adds the same rows as the PCM26R1EC group, using AMAX357 files.
                if (File.Exists(path))
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "AMAX357.dll";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("User Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("用户层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("用戶層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //内核层驱动
                path = Environment.SystemDirectory + "\\drivers\\AMAX357s.sys";
                if (File.Exists(path))
                {

                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "AMAX357s.sys";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("Kernel Mode Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("内核层驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("內核層驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                //软硬件信息
                ListViewItem tmp2 = new ListViewItem();
                tmp2.Text = "DSP Firmware";
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp2.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp2.SubItems.Add("DSP Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp2.SubItems.Add("DSP固件");
                }
                lV_InstallInfo.Items.Add(tmp2);


                ListViewItem tmp4 = new ListViewItem();
                tmp4.Text = "EtherCAT";
                string version1 = motionDevice1.ECATVersion;
                tmp4.SubItems.Add(version1);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp4.SubItems.Add("EtherCAT Firmware");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {

                    tmp4.SubItems.Add("EtherCAT固件");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp4.SubItems.Add("EtherCAT固件");
                }
                lV_InstallInfo.Items.Add(tmp4);


            }
            else if (DeviceType.IndexOf("_") != -1 && DeviceType.Substring(0, DeviceType.IndexOf("_")) == "V")
            {
                // This branch matches any type whose text before the first underscore is exactly
                // "V"; for example "V_Sample" gives "V". A type such as "PCI1274_12AE" would give
                // "PCI1274", and it is matched by an earlier branch anyway.
                path = Environment.SystemDirectory + "\\AdvVMCard.dll";
                // Only the DLL row depends on the file being present.
                if (File.Exists(path))
                {
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = "AdvVMCard.dll";
                    Version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                    tmp.SubItems.Add(Version);
                    if (GlobalVar.Lan == "en-GB")
                    {
                        tmp.SubItems.Add("Virtual Device Driver");
                    }
                    else if (GlobalVar.Lan == "zh-CN")
                    {
                        tmp.SubItems.Add("虚拟轴卡驱动");
                    }
                    else if (GlobalVar.Lan == "zh-TW")
                    {
                        tmp.SubItems.Add("虛擬軸卡驅動");
                    }
                    lV_InstallInfo.Items.Add(tmp);
                }

                ListViewItem tmp2 = new ListViewItem();
                tmp2.Text = "AdvVirtualMotionCardSvc.exe";
                // The service row shows FirmVersion and MinorFwVersion read from the open device,
                // not the version of the .exe file.
                string version = motionDevice1.FirmVersion + motionDevice1.MinorFwVersion;
                tmp2.SubItems.Add(version);
                if (GlobalVar.Lan == "en-GB")
                {
                    tmp2.SubItems.Add("Service for Virtual Motion Card");
                }
                else if (GlobalVar.Lan == "zh-CN")
                {
                    tmp2.SubItems.Add("虚拟轴卡服务");
                }
                else if (GlobalVar.Lan == "zh-TW")
                {
                    tmp2.SubItems.Add("虛擬軸卡服務");
                }
                // This row is appended whether or not the DLL row above was added.
                lV_InstallInfo.Items.Add(tmp2);
            }
        }
        #endregion

        #region device tree
        #region Event Handler

        private void btn_Copy_Click(object sender, EventArgs e)
        {
            // Builds one "name: version" line per row, each ending in "\n", and puts the text on
            // the clipboard; the description column is left out. With rows A/1.0 and B/2.0 the
            // text is "A: 1.0\nB: 2.0\n".
            int i = 0;
            int count = lV_InstallInfo.Items.Count;
            string str = "";
            for (i = 0; i < count; i++)
            {
                // SubItems[0] is the item's own Text, the file name, and SubItems[1] is the
                // version column.
                str = str + lV_InstallInfo.Items[i].SubItems[0].Text;
                str = str + ": ";
                str = str + lV_InstallInfo.Items[i].SubItems[1].Text;
                str = str + "\n";
            }
            Clipboard.SetText(str);
        }
        #endregion

        #region Tool
        //初始化设备列表框树
        private void InitDeviceTree()
        {
            // A Tag of -1 marks the root. Clearing the children first lets this run again after
            // install or uninstall without duplicating nodes.
            DeviceTree.TopNode.Tag = -1; this.DeviceTree.Nodes[0].Nodes.Clear();
            // Adds one child per entry from index 0 to GlobalVar.deviceCount - 1, so
            // CurAvailableDevs must hold at least that many entries.
            for (int i = 0; i < GlobalVar.deviceCount; i++)
            {
                // BeginUpdate and EndUpdate wrap each single add, pausing repainting while that
                // node is inserted.
                DeviceTree.BeginUpdate();
                TreeNodeCollection nodes = this.DeviceTree.Nodes[0].Nodes;
                // The node text is the device name from the device list; DeviceTree_MouseDown
                // later searches this text for VMCard.
                TreeNode curNode = new TreeNode(GlobalVar.CurAvailableDevs[i].DeviceName);
                // Images 1 and 2 are the entries the designer keys as device.ico and
                // SelectedDevice.ico in imageList2.
                curNode.ImageIndex = 1;
                curNode.SelectedImageIndex = 2;
                // Tag holds the index into CurAvailableDevs. RefreshInstallInfo, uninstall and
                // export all find the card through it.
                curNode.Tag = i;
                nodes.Add(curNode);
                DeviceTree.EndUpdate();
            }
            // ExpandAll shows every card under the root. Load and the install and uninstall
            // handlers then take TopNode as the root.
            DeviceTree.ExpandAll();
        }

        private void btn_Install_Click(object sender, EventArgs e)
        {

            // The install dialog does the actual install. Only an OK result triggers the refresh
            // below, so Cancel leaves the tree and the list untouched.
            FormInstallVitualDevice ds = new FormInstallVitualDevice();
            if (ds.ShowDialog() == DialogResult.OK)
            {
                // Both flags are passed as false here, while uninstall passes true and a flag
                // telling whether the removed card is the current one.
                GlobalVar.MainFrm.RefreshDevices(false, false);
                // The tree is rebuilt after RefreshDevices so its indexes match the reloaded
                // CurAvailableDevs. The old node is gone after the rebuild, so the root is
                // selected, as after uninstall.
                this.InitDeviceTree();
                this.DeviceTree.SelectedNode = this.DeviceTree.TopNode;
                this.RefreshInstallInfo();
            }
        }

        //刷新显示安装信息
        private void RefreshInstallInfo()
        {
            // The root node, with Tag -1, takes the else branch: the list is cleared and refilled
            // with only the general files, with no device access.
            if ((int)DeviceTree.SelectedNode.Tag != -1)
            {
                // The Tag is the index stored by InitDeviceTree.
                uint deviceNum = GlobalVar.CurAvailableDevs[(int)DeviceTree.SelectedNode.Tag].DeviceNum;
                // True only while the counter window exists, is shown, and motionDevice1 has a
                // handle, which is the state btn_ExportFile_Click leaves after opening the card.
                // In that state motionDevice1 is neither reconfigured nor reopened.
                bool deviceInUse = errCntList != null && !errCntList.IsDisposed && errCntList.Visible && motionDevice1.Handle != IntPtr.Zero;
                if (!deviceInUse)
                {
                    // Only the card number is set here; the type and board ID follow once decoded
                    // below, and all three are set before Open.
                    motionDevice1.DeviceNumber = deviceNum;
                }
                // Shift binds tighter than &, so this is (deviceNum >> 24) & 0xFF, the top byte;
                // for 0x20123000 it gives 0x20.
                uint devtype = deviceNum >> 24 & 0xFF;
                // The byte is cast to DevTypeID and its enum name becomes DeviceType. A value with
                // no named member gives its number as text, which matches no DeviceInstallInfo
                // branch. DeviceType is updated even while the device is in use, so the export
                // button check below always follows the selected node.
                DeviceType = ((DevTypeID)(UInt16)devtype).ToString();
                // Bits 12 to 23 form the board ID; for 0x20123000, shifting right by 12 gives
                // 0x20123, masked to 0x123.
                uint boardID = deviceNum >> 12 & 0xFFF;
                if (!deviceInUse)
                {
                    // Open uses these values. They are left as they are while the counter window
                    // owns the device.
                    motionDevice1.DeviceType = this.DeviceType;
                    motionDevice1.BoardID = boardID;
                }

                // The card rows are rebuilt only after Open succeeds, because DeviceInstallInfo
                // reads the firmware values from motionDevice1. Close comes right after, so this
                // dialog does not hold the card open. If Open fails, the list is left as it was.
                // While the error counter window holds motionDevice1 open, the list is left as it was.
                if (!deviceInUse && motionDevice1.Open() == (uint)ErrorCode.SUCCESS)
                {
                    // BasicInstallInfo runs before DeviceInstallInfo, so the five general rows
                    // always come before the card rows.
                    lV_InstallInfo.Items.Clear(); BasicInstallInfo(); DeviceInstallInfo(); motionDevice1.Close();

                }
                // Both tests are needed because "PCIE1203" does not contain "PCI1203". Any name
                // containing either text, such as PCI1203L or PCIE1203LMC, shows the export
                // button.
                if (DeviceType.IndexOf("PCI1203") != -1 || DeviceType.IndexOf("PCIE1203") != -1)
                {
                    btn_ExportFile.Visible = true;
                }
                else
                {
                    // Hidden for every other card type; the root branch leaves the button's state
                    // unchanged.
                    btn_ExportFile.Visible = false;
                }
            }
            else
            {
                lV_InstallInfo.Items.Clear(); BasicInstallInfo();
            }

        }

        private void DeviceTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection change, including those made in code by Load, install and uninstall,
            // lands here.
            this.RefreshInstallInfo();
        }

        private void uninstallToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // The menu item is enabled only for nodes whose text contains VMCard, so the selected
            // node is a card and its Tag is an index, not the root's -1.
            uint deviceNum = GlobalVar.CurAvailableDevs[(int)DeviceTree.SelectedNode.Tag].DeviceNum;

            // Same two-file check as in FormInstall_Load. If either file is missing, only the
            // message is shown and nothing else changes.
            if (!File.Exists(Environment.SystemDirectory + "\\AdvVirtualMotionCardSvc.exe")
                || !File.Exists(Environment.SystemDirectory + "\\AdvVMCard.dll"))
            {
                MessageBox.Show("Please Install Virtual Motion Card Driver First.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            // If the card being removed is the main window's selected motion device, that device
            // and any selected DAQ device are closed and cleared before the service is called.
            if (GlobalVar.SelectedMotionDevice != null && deviceNum == GlobalVar.SelectedMotionDevice.DeviceNumber)
            {
                // The device is closed before its reference is cleared.
                GlobalVar.SelectedMotionDevice.Close();
                GlobalVar.SelectedMotionDevice = null;
                if (GlobalVar.SelectedDAQDevice != null)
                {
                    GlobalVar.SelectedDAQDevice.Close();
                    GlobalVar.SelectedDAQDevice = null;
                }
            }

            // The card number is passed as uppercase hex with no leading zeros. For example,
            // 0x10345000 gives "-UNInstall 0x10345000". The service reports "0" for success. Any
            // other reply is shown as its VMErrorCode name, or as it is when it is not a number.
            string result = CommandDo.Execute("AdvVirtualMotionCardSvc.exe -UNInstall 0x" + deviceNum.ToString("X"));
            // A failure is only reported; the refresh below still runs.
            if (result != "0")
            {
                MessageBox.Show(
                   "Uninstall Virtual Device Service failed with error:" + FormInstallVitualDevice.ErrorText(result), "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // flag tells RefreshDevices whether the removed card is the one recorded in
            // GlobalVar.DeviceNum.
            bool flag = (deviceNum == GlobalVar.DeviceNum);

            // The first argument is true here, where install passes false.
            GlobalVar.MainFrm.RefreshDevices(true, flag);

            // The tree is rebuilt after RefreshDevices so node indexes match the reloaded list.
            // The removed card's node no longer exists, which is why the root is selected next.
            this.InitDeviceTree();

            this.DeviceTree.SelectedNode = this.DeviceTree.TopNode;

            // RefreshInstallInfo is also called directly, so the list is rebuilt whether or not
            // the selection change raises AfterSelect.
            this.RefreshInstallInfo();

        }


        private void DeviceTree_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu is chosen on right mouse down, from the node already selected,
            // which may not be the node under the pointer.
            if (e.Button == MouseButtons.Right)
            {
                // SelectedNode must not be null here for its Text to be read.
                string name = this.DeviceTree.SelectedNode.Text;
                int index = name.IndexOf("VMCard");

                // These three texts get the menu with uninstall disabled, so the menu still opens
                // but cannot uninstall.
                if (name == "My System" || name == "系统" || name == "系統")
                {
                    DeviceTree.ContextMenuStrip = this.InstallVMcontextMenuStrip;
                    this.uninstallToolStripMenuItem.Enabled = false;
                }
                else if (index != -1)
                {
                    // Any node whose text contains VMCard gets the menu with uninstall enabled.
                    DeviceTree.ContextMenuStrip = this.InstallVMcontextMenuStrip;
                    this.uninstallToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // Every other node gets no context menu. The menu is assigned again on the
                    // next right-click that matches a case above, since this replaces the
                    // designer's assignment.
                    DeviceTree.ContextMenuStrip = null;
                }


            }
        }
        #endregion
        #endregion

        private void btn_ExportFile_Click(object sender, EventArgs e)
        {
            // Opens the slave error counter window for the selected card. If the main window
            // already has this card open, the window gets a null device; otherwise motionDevice1
            // is configured, opened and handed to the window, staying open while it shows. Any
            // exception is shown and logged, and the window reference is dropped.
            try
            {
                // Selecting the root does nothing here.
                if ((int)DeviceTree.SelectedNode.Tag != -1)
                {
                    uint deviceNum = GlobalVar.CurAvailableDevs[(int)DeviceTree.SelectedNode.Tag].DeviceNum;
                    // The main window's open device counts as this card when the names match and
                    // that device has a live handle.
                    if (GlobalVar.CurAvailableDevs[(int)DeviceTree.SelectedNode.Tag].DeviceName == GlobalVar.DeviceName
                        && GlobalVar.SelectedMotionDevice != null
                        && GlobalVar.SelectedMotionDevice.Handle != IntPtr.Zero)
                    {
                        // Only one counter window exists at a time. A new one is made and
                        // registered in GlobalVar.SubForms only if none exists or the old one was
                        // disposed.
                        if (errCntList == null || errCntList.IsDisposed)
                        {
                            // The main window already holds this card open, so the window receives
                            // null as its device and an empty string.
                            errCntList = new FormSlaveErrCnt(null, "");
                            GlobalVar.SubForms.Add(errCntList);
                            // Initialize is called once, right after creation and registration and
                            // before the first Show.
                            errCntList.Initialize();
                        }
                        // Show(this) makes this dialog the owner; a window that is already visible
                        // is left as it is.
                        if (!errCntList.Visible)
                        {
                            errCntList.Show(this);
                        }
                    }
                    else
                    {
                        // Same decoding as in RefreshInstallInfo: the top byte gives the type name
                        // and bits 12 to 23 give the board ID.
                        motionDevice1.DeviceNumber = deviceNum;
                        uint devtype = deviceNum >> 24 & 0xFF;
                        this.DeviceType = ((DevTypeID)(UInt16)devtype).ToString();
                        uint boardID = deviceNum >> 12 & 0xFFF;



                        motionDevice1.DeviceType = this.DeviceType;
                        motionDevice1.BoardID = boardID;

                        // motionDevice1 is not closed here; the open device stays with the counter
                        // window, and RefreshInstallInfo sees that through deviceInUse. If Open
                        // fails, no window is shown and no message is given.
                        if (motionDevice1.Open() == (uint)ErrorCode.SUCCESS)
                        {
                            if (errCntList == null || errCntList.IsDisposed)
                            {
                                // If a counter window still exists from before, it keeps the
                                // device it was created with and is only shown again.
                                errCntList = new FormSlaveErrCnt(motionDevice1, "");
                                GlobalVar.SubForms.Add(errCntList);
                                errCntList.Initialize();
                            }

                            if (!errCntList.Visible)
                            {
                                errCntList.Show(this);
                            }
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                // The message includes the full exception text, and the stack trace also goes to
                // the console log.
                MessageBox.Show("Sorry. Export File failed with exception:" + exp.ToString(), "Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteConsoleLog("Error" + exp.StackTrace);
                // A window that is not yet disposed is taken out of GlobalVar.SubForms and
                // forgotten, so the next click creates a new one. It is not closed or disposed
                // here.
                if (errCntList != null)
                {
                    if (errCntList.IsDisposed == false)
                    {
                        GlobalVar.SubForms.Remove(errCntList);
                        errCntList = null;
                    }
                }
            }
        }

    }
}
