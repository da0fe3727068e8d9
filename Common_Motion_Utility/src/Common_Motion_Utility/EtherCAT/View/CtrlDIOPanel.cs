/*
 * Builds a grid of digital I/O bit controls, eight per port, laid out in SplitContainers, and
 * exposes them for callers to wire up. Initialize picks a layout from the port count.
 * CreateAndAddPort then appends each bit's control, button and two check boxes to four parallel
 * lists in bit order, so the same list index always refers to one bit. The Set methods and
 * read-only properties act only on controls already built, so they have an effect only after
 * Initialize has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace Common_Motion_Utility.EtherCAT.View
{
    public partial class CtrlDIOPanel : UserControl
    {
        #region  Parameters for UI Height, Width
        /// <summary>
        /// Height of the gray caption label placed under each column of eight bits.
        /// </summary>
        const int titleHeight = 15;

        const int titleXIni = 10;
        /// <summary>
        /// The caption row sits below the eighth bit row, whose top is at yIni + 7 * yHeight = 243.
        /// </summary>
        const int titleYIni = 272;

        /// <summary>
        /// Vertical step between successive bit controls in one column.
        /// </summary>
        const int yHeight = 34;

        const int xIni = 1;
        const int yIni = 5;

        const int splitWidth = 3;
        /// <summary>
        /// Splitter position inside each 553-wide container; Panel1 and Panel2 each hold one or two
        /// port columns.
        /// </summary>
        const int splitDistance = 275;

        /// <summary>
        /// Height of one container. Init32 stacks containers every cntnerHeight + 3 = 295 pixels,
        /// the same stride Initialize uses to size the panel.
        /// </summary>
        const int cntnerHeight = 292;
        #endregion

        public CtrlDIOPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Up to two ports use one container of large bit controls; three or more switch to the
        /// compact layout with four ports per container. The panel height is 295 per child
        /// container, e.g. 5 ports give 2 containers and a height of 590. With portCount 0, one
        /// empty container is still added.
        /// </summary>
        public void Initialize( string text, uint portCount )
        {
            this.SuspendLayout();
            if( portCount > 2 )
            {
                Init32( text, portCount );
            }
            else
            {
                Init8_16( text, portCount );
            }
            Size = new Size( 553, 295 * Controls.Count );
            this.ResumeLayout();
        }

        /// <summary>
        /// Applies the image to every bit control built so far; controls created later are not
        /// affected.
        /// </summary>
        public void SetOnImage( Image img )
        {
            foreach( ICtrlBitDIO item in dioCtrlList )
            {
                item.OnImage = img;
            }
        }
        
        public void SetOffImage( Image img )
        {
            foreach( ICtrlBitDIO item in dioCtrlList )
            {
                item.OffImage = img;
            }
        }
        
   
        /// <summary>
        /// Enables or disables the bit buttons only; the Fsv and Inv settings go through
        /// SetFsvEnable and SetInvEnable.
        /// </summary>
        public void SetBtnEnable( bool val )
        {
            foreach( Button btn in btnList )
            {
                btn.Enabled = val;
            }
        }

        public void SetFsvEnable( bool val )
        {
            this.SuspendLayout();
            foreach( ICtrlBitDIO btnItem in dioCtrlList )
            {
                btnItem.FsvEnabled = val;
            }
            this.ResumeLayout();
        }

        public void SetInvEnable( bool val )
        {
            this.SuspendLayout();
            foreach( ICtrlBitDIO btnItem in dioCtrlList )
            {
                btnItem.InvEnabled = val;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Sets InvEnabled on the eight bits of one port. Ports were added eight controls at a time
        /// in port order, so port index covers list entries index*8 through index*8+7, e.g. index 2
        /// covers 16 to 23. index must be below the number of ports built.
        /// </summary>
        public void SetInvEnable( int index, bool val )
        {
            this.SuspendLayout();
            for( int i = 0; i < 8; i++ )
            {
                dioCtrlList[( index * 8 ) + i].InvEnabled = val;
            }
            this.ResumeLayout();
        }

     

        /// <summary>
        /// Port 0 goes in Panel1 with bits 0-7, and port 1 goes in Panel2 with bits 8-15; an unused
        /// panel stays LightGray.
        /// </summary>
        private void Init8_16( string text, uint portCount )
        {
            SplitContainer spc = CreateContainer( 0, 0 );
            if( portCount > 0 )
            {
                spc.Panel1.BackColor = Color.SkyBlue;
                CreateAndAddPort<CtrlDIOLarge>( spc.Panel1.Controls, 1, text, 0 );
                CreateAddAddTitle( spc.Panel1.Controls, titleXIni );
            }
            if( portCount > 1 )
            {
                spc.Panel2.BackColor = Color.SkyBlue;
                CreateAndAddPort<CtrlDIOLarge>( spc.Panel2.Controls, 1, text, 8 );
                CreateAddAddTitle( spc.Panel2.Controls, titleXIni );
            }
            Controls.Add( spc );
        }

        private void Init32( string text, uint portCount )
        {
            // Four ports fit in each container, so the count rounds up: 5 ports give 2 containers,
            // 8 give 2 and 9 give 3.
            int contCount = (int)Math.Ceiling( (double)portCount / 4 );
            // Counts ports added across all containers. The loop stops as soon as this reaches
            // portCount, so the last container may be only partly filled.
            int modCount = 0;
            for( int i = 0; i < contCount; i++ )
            {
                SplitContainer spc = CreateContainer( 0, i * ( cntnerHeight + 3 ) );
                Controls.Add( spc );
                spc.Panel1.BackColor = Color.SkyBlue;

                // Container i holds bits i*32 to i*32+31. Panel1 gets two columns at x 1 and 141,
                // then Panel2 gets two more, each column eight bits after the previous one.
                CreateAndAddPort<CtrlDIOSmall>( spc.Panel1.Controls, 1, text, ( i * 32 ) );
                CreateAddAddTitle( spc.Panel1.Controls, titleXIni );
                if( ++modCount >= portCount )
                {
                    break;
                }

                CreateAndAddPort<CtrlDIOSmall>( spc.Panel1.Controls, 141, text, 8 + ( i * 32 ) );
                CreateAddAddTitle( spc.Panel1.Controls, 150 );
                if( ++modCount >= portCount )
                {
                    break;
                }

                // Panel2 turns SkyBlue only once a port is placed in it.
                spc.Panel2.BackColor = Color.SkyBlue;
                CreateAndAddPort<CtrlDIOSmall>( spc.Panel2.Controls, 1, text, 16 + ( i * 32 ) );
                CreateAddAddTitle( spc.Panel2.Controls, titleXIni );
                if( ++modCount >= portCount )
                {
                    break;
                }

                CreateAndAddPort<CtrlDIOSmall>( spc.Panel2.Controls, 141, text, 24 + ( i * 32 ) );
                CreateAddAddTitle( spc.Panel2.Controls, 150 );
                if( ++modCount >= portCount )
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Each container is 553 wide, matching the panel width set in Initialize.
        /// </summary>
        private SplitContainer CreateContainer( int x, int y )
        {
            SplitContainer spcTmp = new SplitContainer()
            {
                Location = new Point( x, y ),
                Panel1 = { BackColor = Color.LightGray },
                Panel2 = { BackColor = Color.LightGray },
                Size = new System.Drawing.Size( 553, cntnerHeight ),
                SplitterDistance = splitDistance,
                SplitterWidth = splitWidth,
            };
            return spcTmp;
        }

        /// <summary>
        /// Creates a caption label with no text under a port column and records it in titleList;
        /// callers set the text through Titles.
        /// </summary>
        private void CreateAddAddTitle( Control.ControlCollection collector, int x )
        {
            Label ctrlTitle = new Label();
            ctrlTitle.Font = new Font( "Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            ctrlTitle.ForeColor = Color.Gray;
            ctrlTitle.Location = new Point( x, titleYIni );
            ctrlTitle.BackColor = Color.Transparent;
            ctrlTitle.Size = new Size( 132, titleHeight );
            ctrlTitle.TextAlign = ContentAlignment.MiddleLeft;
            titleList.Add( ctrlTitle );
            collector.Add( ctrlTitle );
        }

        /// <summary>
        /// Adds eight controls for one port, starting at bit number index. For example, text "DI"
        /// with index 8 gives buttons DI8 to DI15, with Tag and TabIndex 8 to 15. Each control, its
        /// button and its check boxes are appended to the parallel lists in the same order.
        /// </summary>
        private void CreateAndAddPort<T>( Control.ControlCollection collector, int xini, string text, int index )
            where T : UserControl, ICtrlBitDIO, new()
        {
            for( int i = 0; i < 8; ++i )
            {
                T ctrltmp = new T();
                ctrltmp.Location = new Point( xini, yIni + i * yHeight );
                ctrltmp.Button.Text = text + ( i + index ).ToString();
                ctrltmp.Button.Tag = i + index;
                ctrltmp.Button.TabIndex = i + index;
                dioCtrlList.Add( ctrltmp );
                btnList.Add( ctrltmp.Button );
                cbFsvList.Add( ctrltmp.CbFsv );
                cbInvList.Add( ctrltmp.CbInv );
                collector.Add( ctrltmp );
            }
        }

        /// <summary>
        /// These lists stay index-aligned, so entry n in each belongs to bit n, because
        /// CreateAndAddPort appends to all of them together.
        /// </summary>
        private List<Button> btnList = new List<Button>();
        private List<CheckBox> cbFsvList = new List<CheckBox>();
        private List<CheckBox> cbInvList = new List<CheckBox>();
        private List<ICtrlBitDIO> dioCtrlList = new List<ICtrlBitDIO>();
        private List<Label> titleList = new List<Label>();

        /// <summary>
        /// Read-only views over the live lists: callers can look up a bit by number but cannot add
        /// or remove controls.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Button> Buttons
        {
            get { return btnList.AsReadOnly(); }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<ICtrlBitDIO> BitCtrls
        {
            get { return dioCtrlList.AsReadOnly(); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<CheckBox> CbFsvs
        {
            get { return cbFsvList.AsReadOnly(); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<CheckBox> CbInvs
        {
            get { return cbInvList.AsReadOnly(); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<Label> Titles
        {
            get { return titleList.AsReadOnly(); }
        }
    }
}
