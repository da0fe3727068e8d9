using System.Windows.Forms;
using Advantech.EtherCAT;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// Information of the selected slave: its SlaveInfo in a property grid.
    /// </summary>
    public class PageSlaveInfo : UserControl, IOperatePage
    {
        private PropertyGrid slaveGrid;

        public PageSlaveInfo()
        {
            this.slaveGrid = new PropertyGrid();
            this.slaveGrid.Dock = DockStyle.Fill;
            this.slaveGrid.ToolbarVisible = false;
            this.slaveGrid.HelpVisible = false;        // no property has a description: the pane would only repeat the name
            this.Controls.Add(this.slaveGrid);
        }

        /// <summary>
        /// Only tags whose DeviceInfo is a SlaveInfo update the grid.
        /// </summary>
        public virtual void Initialize(IDeviceNodeTag devTag)
        {
            var ctag = devTag as IECATNodeTag;
            if (ctag == null || !(ctag.DeviceInfo is SlaveInfo))
                return;

            slaveGrid.SelectedObject = ctag.DeviceInfo;
        }

        public virtual void LeavePage()
        {
        }
    }
}
