/*
 * Shows one page of ten DI or DO controls for a DAQ device, with a combo box that picks which
 * group of ten ports they show. The constructor sizes the port count and builds the combo items
 * and the controls; InitControlPortNo then binds each control to a port. Initialize must run
 * first, because it stores the node tag and starts the timer. The timer refreshes values only
 * while that node is the selected one, and LeavePage stops it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class PageMainDIO : UserControl, IOperatePage
    {
        private IDeviceNodeTag devTag;
        
        //Connect device
        private Advantech.MotionComponent.DAQDevice daqDevice;
        private uint portNum;
        uint MaxDIORows = 10;
        //DI/DO Map table
        GpioTable  table;
        public PageMainDIO(Advantech.MotionComponent.DAQDevice daqDevice,MapTableFile mapFile,bool isDi)
        {
            InitializeComponent();
            
            //Data Init
            this.daqDevice = daqDevice;

            if (isDi)
            {
                table = mapFile.Tables[Advantech.EtherCAT.EntryType.DI];
                // Ports hold 8 channels each, so 64 DI channels give portNum 8.
                portNum = daqDevice.FtDiMaxChan / 8;
            }
            else
            {
                table = mapFile.Tables[Advantech.EtherCAT.EntryType.DO];
                portNum = daqDevice.FtDoMaxChan / 8;
            }
            
            //初始化ComboBox
            Creat_ComboBoxItems();
            //创建DIO控件
            Creat_DIOButtons(isDi);
        }

        #region IPage Members

        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            if (!(devTag is IECATNodeTag))
            {
                // Rejects a tag that is not an EtherCAT node before devTag or the port mapping is
                // changed.
                throw new Exception("System Error");
            }
            //Select Node Changed then Intialize PortNo
            InitControlPortNo(Math.Max(cbxPortNo.SelectedIndex, 0));

            this.devTag = devTag;
            tmrRefresh.Enabled = true;
        }

        public virtual void LeavePage()
        {
            tmrRefresh.Enabled = false;
        }

        #endregion

        #region Events

        private void FormECATDO_Load(object sender, EventArgs e)
        {
            if (daqDevice != null)
            {
                IntPtr devHandle = daqDevice.Handle;
            }
            else
            {
                return;
            }
            //the idnumber is conflict not use Dio
            if (GlobalVar.IDConflict)
            {
                // The combo box and controls are already built by now, so this only means a later
                // InitControlPortNo disables every control (no index is below 0).
                portNum = 0;
            }
            tmrRefresh.Enabled = true;
        }
        #endregion
        //初始化ComboBox
        public void Creat_ComboBoxItems()
        {
            //Clear Items
            cbxPortNo.Items.Clear();
            
            // With portNum 25 this gives two full groups and a remainder of 5, so the items are
            // "PortNo 0~9", "PortNo 10~19" and "PortNo 20~24".
            uint arraysnum = portNum / MaxDIORows;
            uint earaysnum = portNum % MaxDIORows;
           
            for (uint i = 0; i < arraysnum; i++)
            {
                uint x = i * MaxDIORows;
                uint y = (i + 1) * MaxDIORows - 1;
                cbxPortNo.Items.Add(string.Format("PortNo {0}~{1}", x, y));
            }
            if (earaysnum != 0)
            {
                cbxPortNo.Items.Add(string.Format("PortNo {0}~{1}", arraysnum*MaxDIORows, portNum - 1));
            }
            //Combo SetDefault Value 0
            if (cbxPortNo.Items.Count > 0)
                cbxPortNo.SelectedIndex = 0;
        }
        //创建DIO Button
        public void Creat_DIOButtons(bool IsDI)
        {
            // Always makes MaxDIORows controls whatever portNum is; InitControlPortNo disables the
            // ones past the last port.
            Advantech.MotionComponent.DIOControl[] DIOControls = new Advantech.MotionComponent.DIOControl[MaxDIORows];
            pnlDIOButtons.SuspendLayout();
            for (int i = 0; i < DIOControls.Length; i++)
            {
                if (IsDI)
                {
                    DIOControls[i] = new Advantech.MotionComponent.DIControl();
                }
                else
                {
                    DIOControls[i] = new Advantech.MotionComponent.DOControl();
                }
                DIOControls[i].Name = i.ToString();
                // Tag holds the row within the group, which InitControlPortNo adds to the group
                // base.
                DIOControls[i].Tag = i;
                DIOControls[i].DeviceHandle = daqDevice.Handle;
                DIOControls[i].Left = 0;
                // The controls are stacked one control height apart, so they rely on every control
                // having the same height.
                DIOControls[i].Top = (i == 0) ? 0 : (i * DIOControls[i].Height);
            }
            pnlDIOButtons.Controls.AddRange(DIOControls);
            pnlDIOButtons.ResumeLayout();
        }
        //刷新控件信号
        public void RefreshControl()
        {
            foreach (Advantech.MotionComponent.DIOControl page in pnlDIOButtons.Controls)
            {
                if (page != null)
                    page.RefreshValue();
            }
            
        }
        //Select Port NO
        private void InitControlPortNo(int SelectIndex) 
        {
            foreach (Advantech.MotionComponent.DIOControl page in pnlDIOButtons.Controls)
            {
                if (page != null)
                {
                    Advantech.MotionComponent.DIOControl Control = page;
                    // Re-enabled first so that rows disabled in a short last group come back when
                    // a full group is chosen.
                    Control.Enabled = true;
                    // For group 2 and Tag 3, index is 23, giving PortNo 23 + StartOffset. With
                    // portNum 25 it gets a tooltip from SysMap(23), while Tag 7 (index 27) is
                    // disabled.
                    uint index = Convert.ToUInt32(SelectIndex * MaxDIORows) + Convert.ToUInt32(Control.Tag);
                    Control.PortNo = (UInt16)(index + table.StartOffset);
                    if (index < portNum)
                        Control.SourceToolTip = table.SysMap(index).ToString();
                    else
                        Control.Enabled = false;
                }
            }
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            //only refresh values while this page's node is the selected one.
            if (!object.ReferenceEquals(GlobalVar.SelectedNodeTag, this.devTag)
                || GlobalVar.SelectedNodeTag == null)
            {
                return;
            }
            RefreshControl();
        }

        private void cbxPortNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Null or Only 1 number for error
            if (cbxPortNo.Items.Count>1)
            {
                //Select Node Changed then Intialize PortNo
                InitControlPortNo(cbxPortNo.SelectedIndex);
            }
        }
    }
}
