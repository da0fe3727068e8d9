// Example: the controls of Advantech.MotionComponent on one form, bound to the first card of the
// card stand-in (a PCI-1245): axes 0 and 1 and a group of both.
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace ControlsExample
{
    /// <summary>
    /// Opens a PCI-1245 device, then opens two axes on it and collects them in one group, and shows
    /// motion, setup, scope, status and path controls on tab pages of one form. Axis 0 drives the
    /// single-axis controls and the group drives the path controls. Each axis gets its device and
    /// physical ID before Open is called. A 200 ms timer refreshes the polled controls, and the
    /// scope and group views start when the form is shown. Closing the form stops all of them and
    /// then closes the device.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            MotionDevice device = new MotionDevice();
            device.DeviceType = "PCI-1245";
            // Any nonzero return from Open counts as failure, and Main returns before any axis or
            // form exists.
            if (device.Open() != 0)
            {
                MessageBox.Show("No PCI-1245 found.", "ControlsExample");
                return;
            }
            Axis[] axes = new Axis[2];
            Group group = new Group();
            for (int i = 0; i < axes.Length; i++)
            {
                axes[i] = new Axis();
                axes[i].MotionDevice = device;
                // The loop index doubles as the physical axis ID, so axes[0] is axis 0 and axes[1]
                // is axis 1.
                axes[i].PhyID = (AxID)i;
                axes[i].Open();
                // Servo is switched on for each axis before the axis joins the group.
                axes[i].SetSvOn(1);
                group.AddAxis(axes[i]);
            }

            AxisMotionTest motionTest = new AxisMotionTest();
            motionTest.Axis = axes[0];
            axisSetupView setupView = new axisSetupView();
            setupView.Axis = axes[0];
            AxisScopeView scopeView = new AxisScopeView();
            scopeView.Axis = axes[0];
            PathGraphView pathView = new PathGraphView();
            Button openPath = new Button();
            openPath.Text = "Open...";
            openPath.Dock = DockStyle.Top;
            openPath.Click += delegate { pathView.OpenFile(); };
            GroupPathMotion pathMotion = new GroupPathMotion();
            pathMotion.Group = group;
            GroupPathView groupView = new GroupPathView();
            groupView.Group = group;
            AxisIOStatus ioStatus = new AxisIOStatus();
            AxisDIStatus diStatus = new AxisDIStatus();
            AxisDOStatus doStatus = new AxisDOStatus();
            AxisCurrentStatus currentStatus = new AxisCurrentStatus();
            ioStatus.Axis = axes[0];
            diStatus.Axis = axes[0];
            doStatus.Axis = axes[0];
            currentStatus.Axis = axes[0];
            FlowLayoutPanel status = new FlowLayoutPanel();
            // The flow panel lets four status controls share one tab, and AddPage fills the tab
            // with the panel.
            status.Controls.AddRange(new Control[] { ioStatus, diStatus, doStatus, currentStatus });

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            AddPage(tabs, "Axis 0", motionTest);
            AddPage(tabs, "Setup", setupView);
            AddPage(tabs, "Scope", scopeView);
            AddPage(tabs, "Status", status);
            AddPage(tabs, "G-code path", pathView, openPath);
            AddPage(tabs, "Group path", groupView, pathMotion);
            // AddPage docks only pathMotion's page partner to Fill, so this places the motion
            // control as a strip on top.
            pathMotion.Dock = DockStyle.Top;

            Form form = new Form();
            form.Text = "ControlsExample - " + device.DeviceType;
            form.ClientSize = new Size(900, 650);
            form.Controls.Add(tabs);
            Timer timer = new Timer();
            timer.Interval = 200;
            // At 200 ms this gives five refreshes a second, run on the UI thread by the Windows
            // Forms timer.
            timer.Tick += delegate { motionTest.Refresh(); ioStatus.Refresh(); diStatus.Refresh(); doStatus.Refresh(); currentStatus.Refresh(); };
            form.Shown += delegate { timer.Start(); scopeView.Start(); groupView.Start(); };
            // Polling stops before the device closes, so no later tick refreshes against a closed
            // device.
            form.FormClosing += delegate { timer.Stop(); scopeView.Stop(); groupView.Stop(); device.Close(); };
            Application.Run(form);
        }

        static void AddPage(TabControl tabs, string title, params Control[] controls)
        {
            TabPage page = new TabPage(title);
            // This throws if no controls are passed. WinForms docks the last-added controls first,
            // so the first control, added first, fills whatever space the others' docks leave.
            controls[0].Dock = DockStyle.Fill;
            for (int i = 0; i < controls.Length; i++)
                page.Controls.Add(controls[i]);
            tabs.TabPages.Add(page);
        }
    }
}
