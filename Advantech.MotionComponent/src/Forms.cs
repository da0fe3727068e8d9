// The small windows the operator panels open: the axis scope (velocity/position against time),
// the group's live XY path, the axis speed range dialog (maximum velocity, acceleration and
// deceleration), and the counter property editor of the design-time verb.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Four windows, each built in code around one control or a small layout. The two view windows
    /// dock an AxisScopeView or a GroupPathView and hand it the axis or group. They start the view
    /// when the form loads and stop it as the form closes. The speed range dialog copies the axis's
    /// three configured limits into text boxes and writes them back only when every box holds a
    /// valid number. The counter editor shows a Counter in a PropertyGrid.
    /// </summary>
    public class FormAxisScopeView : Form
    {
        private AxisScopeView axisScopeView;

        public FormAxisScopeView(Axis axis)
        {
            axisScopeView = new AxisScopeView();
            axisScopeView.Dock = DockStyle.Fill;
            axisScopeView.Axis = axis;
            this.Controls.Add(axisScopeView);
            this.ClientSize = new Size(600, 400);
            this.Text = "Axis " + axis.PhyID + " Scope View";
            // Start and Stop are tied to this window's lifetime, Start at Load and Stop at
            // FormClosing, so the view runs only while the window is open.
            this.Load += delegate { axisScopeView.Start(); };
            this.FormClosing += delegate { axisScopeView.Stop(); };
        }
    }

    public class FormGroupPathView : Form
    {
        private GroupPathView groupPathView;

        public FormGroupPathView(Group group)
        {
            groupPathView = new GroupPathView();
            groupPathView.Dock = DockStyle.Fill;
            groupPathView.Group = group;
            this.Controls.Add(groupPathView);
            this.ClientSize = new Size(500, 500);
            this.Text = "Group Path View";
            // Paired the same way as in the scope window.
            this.Load += delegate { groupPathView.Start(); };
            this.FormClosing += delegate { groupPathView.Stop(); };
        }
    }

    public class FormAxisSpeedRange : Form
    {
        private Axis m_Axis;
        private bool m_ShowNumKeypad;
        private TextBox[] txtRange = new TextBox[3];

        public FormAxisSpeedRange(Axis axis, bool showNumKeypad)
        {
            m_Axis = axis;
            m_ShowNumKeypad = showNumKeypad;
            string[] names = { "Max Velocity", "Max Acc", "Max Dec" };
            double[] values = { axis.CfgMaxVel, axis.CfgMaxAcc, axis.CfgMaxDec };
            for (int i = 0; i < 3; i++)
            {
                Label label = new Label();
                label.SetBounds(12, 15 + i * 30, 90, 20);
                label.Text = names[i];
                txtRange[i] = new TextBox();
                txtRange[i].SetBounds(105, 12 + i * 30, 110, 21);
                txtRange[i].Text = values[i].ToString();
                // Every box shares one handler, and the sender is the clicked box, so the keypad's
                // value goes back to that box; nothing opens unless m_ShowNumKeypad is true.
                txtRange[i].Click += delegate (object sender, EventArgs e) { GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad); };
                this.Controls.Add(label);
                this.Controls.Add(txtRange[i]);
            }
            Button btnOK = new Button();
            btnOK.SetBounds(40, 105, 75, 25);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.SetBounds(130, 105, 75, 25);
            btnCancel.Text = "Cancel";
            // Cancel closes through its DialogResult alone; OK has none, so it closes only when
            // btnOK_Click assigns one.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(235, 145);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Speed Range";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // All boxes are checked before any is written, so a bad third entry leaves all three
            // limits unchanged and the dialog open, after a message titled "Speed Range".
            foreach (TextBox box in txtRange)
                if (!GlobalCS.RegularToDouble(box.Text, this.Text))
                    return;
            m_Axis.CfgMaxVel = Convert.ToDouble(txtRange[0].Text);
            m_Axis.CfgMaxAcc = Convert.ToDouble(txtRange[1].Text);
            m_Axis.CfgMaxDec = Convert.ToDouble(txtRange[2].Text);
            // Closes the modal dialog and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Design-time editor of a Counter (the CounterDesigner verb): its properties in a grid.</summary>
    public class CounterPropertiesEditor : Form
    {
        public CounterPropertiesEditor(Counter counter)
        {
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            // The grid edits the counter itself, so each change applies at once, with nothing to
            // cancel.
            grid.SelectedObject = counter;
            this.Controls.Add(grid);
            this.ClientSize = new Size(400, 500);
            this.Text = "Counter Properties Editor";
        }
    }
}
