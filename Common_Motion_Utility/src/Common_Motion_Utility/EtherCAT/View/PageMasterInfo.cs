/*
 * Shows one EtherCAT master: Initialize passes the tag's MasterInfo to the embedded
 * CtrlMasterInfo. Any tag that is not an IECATNodeTag carrying a MasterInfo is ignored without
 * error.
 */
using System.Windows.Forms;

using Advantech.EtherCAT;

namespace Common_Motion_Utility.EtherCAT.View
{
	public partial class PageMasterInfo : UserControl,IOperatePage
	{
		public PageMasterInfo()
		{
			InitializeComponent();
		}

        public virtual void Initialize(IDeviceNodeTag devTag)
		{
			if (!(devTag is IECATNodeTag))
				return;

			var ctag = devTag as IECATNodeTag;

			if (!(ctag.DeviceInfo is MasterInfo))
				return;

			masterCtrl.Master = ctag.DeviceInfo as MasterInfo;
		}
        public virtual void LeavePage()
		{

		}
	}
}
