using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility.EtherCAT.View
{
    /// <summary>
    /// One DIO bit row of CtrlDIOPanel (ICtrlBitDIO): the bit's button, its state picture and the
    /// Fsv and Inv check boxes. CtrlDIOLarge fills a 275 px panel (8 or 16 bits), CtrlDIOSmall
    /// half of it (32 bits and more).
    /// </summary>
    public class CtrlDIOBit : UserControl, ICtrlBitDIO
    {
        private Button button = new Button();
        private PictureBox pic = new PictureBox();
        private CheckBox cbFsv = new CheckBox();
        private CheckBox cbInv = new CheckBox();
        private Image onImage;
        private Image offImage;
        private bool state;

        protected CtrlDIOBit(int buttonWidth, int checkWidth)
        {
            // The width is the button, then 30 px (3 gap, 24 picture, 3 gap), two check boxes and
            // 4 px. Large: 130+30+104+4 = 268. Small: 62+30+40+4 = 136.
            Size = new Size(buttonWidth + 30 + 2 * checkWidth + 4, 32);
            button.SetBounds(0, 2, buttonWidth, 28);
            pic.SetBounds(buttonWidth + 3, 4, 24, 24);
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            cbFsv.SetBounds(buttonWidth + 30, 6, checkWidth, 20);
            cbInv.SetBounds(buttonWidth + 30 + checkWidth, 6, checkWidth, 20);
            // Captions only fit boxes wider than 20 px, so CtrlDIOSmall shows bare check boxes.
            cbFsv.Text = checkWidth > 20 ? "Fsv" : "";
            cbInv.Text = checkWidth > 20 ? "Inv" : "";
            // Both stay hidden until FsvEnabled or InvEnabled turns them on.
            cbFsv.Visible = cbInv.Visible = false;
            Controls.AddRange(new Control[] { button, pic, cbFsv, cbInv });
        }

        public Button Button { get { return button; } }
        public PictureBox Pic { get { return pic; } }
        public CheckBox CbFsv { get { return cbFsv; } }
        public CheckBox CbInv { get { return cbInv; } }

        public Image OnImage
        {
            get { return onImage; }
            // Each of the three setters reapplies the picture, so images and State may be set in
            // any order.
            set { onImage = value; pic.Image = state ? onImage : offImage; }
        }

        public Image OffImage
        {
            get { return offImage; }
            set { offImage = value; pic.Image = state ? onImage : offImage; }
        }

        /// <summary>
        /// true shows OnImage, false OffImage.
        /// </summary>
        public bool State
        {
            get { return state; }
            set { state = value; pic.Image = state ? onImage : offImage; }
        }

        public bool FsvEnabled
        {
            // "Enabled" here means shown: it maps to Visible, not to the check box's Enabled.
            get { return cbFsv.Visible; }
            set { cbFsv.Visible = value; }
        }

        public bool InvEnabled
        {
            get { return cbInv.Visible; }
            set { cbInv.Visible = value; }
        }
    }

    public class CtrlDIOLarge : CtrlDIOBit
    {
        public CtrlDIOLarge() : base(130, 52) { }
    }

    public class CtrlDIOSmall : CtrlDIOBit
    {
        public CtrlDIOSmall() : base(62, 20) { }
    }
}
