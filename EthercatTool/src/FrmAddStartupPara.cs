/*
 * Lets the user pick an object-dictionary entry of one slave from a tree, or type index, subindex,
 * bit length and value by hand, and passes the result back to the owning FrmSlaveCig through
 * EditdataGridView_startuppara. The constructor builds the tree from the slave's local file and,
 * when given an existing index text, preselects the matching node and restores its value. Clicking
 * a node copies that entry's index, subindex, bit size and default value or enumeration texts into
 * the editors. num_Changed rolls the value back to lastvalue when it no longer fits the bit
 * length, and btn_ok_Click clamps it once more before sending it back.
 */
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EthercatTool
{
    public partial class FrmAddStartupPara : System.Windows.Forms.Form
    {
        string localfile;
        int deindex;
        /// <summary>
        /// Position of the slave in GlobalVar.slaveDevice; UpdateDeviceTreeAdv reads its
        /// esiExitFlag from there.
        /// </summary>
        int slvindex;
        /// <summary>
        /// Row number handed back unchanged to EditdataGridView_startuppara so the caller knows
        /// which entry to write.
        /// </summary>
        int paranum;
        /// <summary>
        /// Last value num_Changed accepted for the current bit length, restored when a new entry
        /// does not fit; starts at 0.
        /// </summary>
        long lastvalue;
        FrmSlaveCig m_frmSlave;
        /// <summary>
        /// sindex is either empty or "prefix+index:subindex" in hex, with prefix "16#" or "0x".
        /// bitlength must be an integer string, or Int32.Parse throws before the form is shown.
        /// </summary>
        public FrmAddStartupPara(FrmSlaveCig frmSlave,int index,int num,string sindex,string name,string value,string bitlength)
        {
            InitializeComponent();
            slvindex = index;
            localfile = GlobalVar.slaveDevice[index].localfile;
            deindex = GlobalVar.slaveDevice[index].index;
            m_frmSlave = frmSlave;
            paranum = num;
            // Subscribed before the editors are filled, so value assignments later in the
            // constructor can pass through num_Changed.
            numericUpDown_value.TextChanged += new EventHandler(num_Changed);
            UpdateDeviceTreeAdv();
            txb_name.Text = name;

            // Only an empty value is handled here; a non-empty value is applied further down, and
            // only when sindex is given.
            if (value == "")
            {
                numericUpDown_value.Value = 0;
            }
            numericUpDown_length.Value = Int32.Parse(bitlength);

            if (sindex != "")
            {
                // For example "16#1C12:01" gives "16#1C12" and "01"; a text without a colon makes
                // the strindex[1] read below throw.
                string[] strindex = sindex.Split(':');
                if (strindex[0].IndexOf("16#") != -1)
                {
                    // Three characters are dropped for "16#", so "16#1C12" is parsed as hex 1C12 =
                    // 7186; with neither prefix the index editor keeps its previous value.
                    numericUpDown_index.Value = Convert.ToInt32(strindex[0].Remove(0, 3), 16);
                }
                else if(strindex[0].IndexOf("0x") != -1)
                {
                    numericUpDown_index.Value = Convert.ToInt32(strindex[0].Remove(0, 2), 16);
                }
                // The subindex part has no prefix and is always read as hex.
                numericUpDown_subindex.Value = Convert.ToInt32(strindex[1],16);
                startupParatreeViewAdv.SelectedNode = null;
                foreach (TreeNodeAdv Child in startupParatreeViewAdv.AllNodes)
                {
                    // The 16# or 0x prefix of the index text is dropped before comparing.
                    // Subindex is compared as text, ignoring case.
                    if ((((StartupParaItem)Child.Tag).Parentindex.Equals(strindex[0].Remove(0, strindex[0].IndexOf("0x") != -1 ? 2 : 3), StringComparison.InvariantCultureIgnoreCase) && 
                        (((StartupParaItem)Child.Tag).Subindex.Equals(strindex[1], StringComparison.InvariantCultureIgnoreCase))))
                    {
                        startupParatreeViewAdv.SelectedNode = Child;
                        break;
                    }
                }
                // No tree entry matches, so the editors carry the given values by hand. A value
                // such as "Enable (1)" is reduced to the text between the parentheses, "1", before
                // conversion, and the method returns with the enumeration box left hidden.
                if (startupParatreeViewAdv.SelectedNode == null)
                {
                    txb_name.Text = name;
                    numericUpDown_length.Value = Convert.ToInt32(bitlength);
                    if (value.IndexOf("(") != -1 && value.IndexOf(")") != -1)
                    {
                        value = value.Substring(value.IndexOf("(") + 1, value.IndexOf(")") - value.IndexOf("(") - 1);
                    }
                    numericUpDown_value.Value = Convert.ToInt64(value);
                    return;
                }
                // The matched entry has an enumeration, so the value is shown by its text in the
                // combo box rather than as a number.
                if (((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoEnumNum > 0)
                {
                    for (int t = 0; t < ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoEnumNum; t++)
                    {
                        comboBox_value.Items.Add(((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoValueEnum[t].text);
                    }
                    comboBox_value.SelectedItem = value;
                    numericUpDown_value.Visible = false;
                    comboBox_value.Visible = true;
                }
                else
                {
                    if (value != "")
                    {
                        // Unlike the no-match branch, parentheses are not stripped here, so value
                        // must be plain decimal digits.
                        numericUpDown_value.Value = Convert.ToUInt64(value);
                    }
                    else
                    {
                        numericUpDown_value.Value = 0;
                    }
                    numericUpDown_value.Visible = true;
                    comboBox_value.Visible = false;
                }
            }
        }

        /// <summary>
        /// The model is only built when the slave's esiExitFlag is set; otherwise Model stays null,
        /// the tree stays empty and the constructor's node search finds nothing.
        /// </summary>
        public void UpdateDeviceTreeAdv()
        {
            if (GlobalVar.slaveDevice[slvindex].esiExitFlag)
            {
                startupParatreeViewAdv.Model = new SortedTreeModel(new StartupParaBrowserModel(localfile,deindex,slvindex));
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates the value against the bit length, writes the entry back according to what is
        /// selected in the tree, and closes the dialog.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            long value;
            bool flag = false;

            try
            {
                // Conversion of the decimal editor value to long can fail; that case is treated
                // like an out-of-range value and leads to the clamp below.
                value = Convert.ToInt64(numericUpDown_value.Value);
            }
            catch (System.Exception)
            {
                value = 0;
                flag = true;
            }

            if(flag == false)
            {
                string strvalue = Convert.ToString(value,16);
                // Below 4 bits the limit is 2^length - 1, e.g. 3 bits allow at most 7. From 4 bits
                // on, the hex text may have at most length/4 digits: 8 bits with 300 gives "12c",
                // three digits against two, so it is out of range. A negative value prints as 16
                // hex digits and also fails here.
                if((int)numericUpDown_length.Value < 4)
                {
                    if(value > ((1L << (int)numericUpDown_length.Value) - 1))
                    {
                        flag = true;
                    }
                }
                else if(strvalue.Length > ((int)numericUpDown_length.Value/4))
                {
                    flag = true;
                }
            }
            
            if(flag == true)
            {
                // Builds the largest value for the length: 3 bits give 7, and 8 bits append two
                // 0xF nibbles for 0xFF = 255. The editor is overwritten with this maximum before
                // the entry is sent.
                ulong bytemax = 0;
                if((int)numericUpDown_length.Value < 4)
                {
                    bytemax = (1UL << (int)numericUpDown_length.Value) - 1;
                }
                else
                {
                    for (int i = 0; i < ((int)numericUpDown_length.Value/4); i++)
                    {
                        bytemax = (bytemax << 4) | 0x0f;
                    }
                }
                numericUpDown_value.Value = (decimal)bytemax;
            }
            // An empty name only shows an error box; the dialog stays open.
            if (txb_name.Text == "")
            {
                MessageBox.Show("数据填写错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (startupParatreeViewAdv.SelectedNode == null)
            {
                // Index and subindex go back as lowercase hex without padding, e.g. 7186 and 1
                // become "0x1c12:1".
                string strindex = "0x" + Convert.ToString((int)numericUpDown_index.Value,16) + ":" + Convert.ToString((int)numericUpDown_subindex.Value,16);
                string name = txb_name.Text;
                string svalue = "";
                m_frmSlave.EditdataGridView_startuppara(paranum, strindex, name, (long)numericUpDown_value.Value, svalue, (int)numericUpDown_length.Value);
                this.Close();
            }
            else if((startupParatreeViewAdv.SelectedNode.Level == 1) && (startupParatreeViewAdv.SelectedNode.Children.Count > 0))
            {
                // A top-level node with children is treated as a group, so OK does nothing.
                return;
            }
            else if ((startupParatreeViewAdv.SelectedNode.Level == 1) && (startupParatreeViewAdv.SelectedNode.Children.Count == 0))
            {
                string strindex = "0x" + Convert.ToString((int)numericUpDown_index.Value, 16) + ":" + Convert.ToString((int)numericUpDown_subindex.Value, 16);
                string name = txb_name.Text;
                m_frmSlave.EditdataGridView_startuppara(paranum, strindex, name, (long)numericUpDown_value.Value, "",(int)numericUpDown_length.Value);
                this.Close();            
            }

            else if (startupParatreeViewAdv.SelectedNode.Level == 2)
            {
                string strindex = "0x" + Convert.ToString((int)numericUpDown_index.Value,16) + ":" + Convert.ToString((int)numericUpDown_subindex.Value,16);
                string name = txb_name.Text;
                string svalue = "";
                // For an enumerated entry the selected text's numeric value replaces the editor
                // value and the text is passed as svalue; with nothing selected OK does nothing.
                if (((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoEnumNum > 0)
                {
                    if (comboBox_value.SelectedIndex < 0)
                    {
                        return;
                    }
                    numericUpDown_value.Value = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoValueEnum[comboBox_value.SelectedIndex].value;
                    svalue = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoValueEnum[comboBox_value.SelectedIndex].text;
                }
                m_frmSlave.EditdataGridView_startuppara(paranum, strindex, name, (long)numericUpDown_value.Value, svalue,(int)numericUpDown_length.Value);
                this.Close();
            }
        }

        /// <summary>
        /// Reads the tree's SelectedNode rather than the node in the event arguments.
        /// </summary>
        private void startupParatreeViewAdv_NodeMouseClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            pictureBox1.Visible = false;
            if ((startupParatreeViewAdv.SelectedNode == null))
            {
                return;
            }
            else if ((startupParatreeViewAdv.SelectedNode.Level == 1) && (startupParatreeViewAdv.SelectedNode.Children.Count > 0))
            {
                return;
            }
            else if ((startupParatreeViewAdv.SelectedNode.Level == 1) && (startupParatreeViewAdv.SelectedNode.Children.Count == 0))
            {
                txb_name.Text =((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Name;
                // The top-level Index text is expected to start with a three-character "16#"
                // prefix, which is dropped before the hex parse.
                string[] indexstr = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Index.Split(':');
                numericUpDown_index.Value = Convert.ToInt32(indexstr[0].Remove(0, 3),16);
                // A top-level entry without children always gets subindex 0; the constant goes
                // through the same prefix strip as the other hex texts.
                string subindex = "16#0";
                string defaultval = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Default;
                numericUpDown_subindex.Value = Convert.ToInt32(subindex.Remove(0, 3),16);
                numericUpDown_length.Value = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Bitsize;      
                // Only defaults written as "16#" hex are taken over; any other default text leaves
                // the value at 0.
                if (defaultval.Contains("16#"))
                {
                    numericUpDown_value.Value = Convert.ToInt64(defaultval.Remove(0, 3), 16);
                }
                else
                {
                    numericUpDown_value.Value = 0;
                }
            }
            else if (startupParatreeViewAdv.SelectedNode.Level == 2)
            {
                txb_name.Text = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Name;

                // Parentindex holds bare hex digits, while the child's Index carries the "16#"
                // prefix that is removed on the next line.
                string parentindex = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Parentindex;
                numericUpDown_index.Value = Convert.ToInt32(parentindex,16);
                string subindex = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Index;
                numericUpDown_subindex.Value = Convert.ToInt32(subindex.Remove(0, 3),16);
                numericUpDown_length.Value = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Bitsize;
                if (((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoEnumNum == 0)
                {
                    string defaultval = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).Default;
                    numericUpDown_value.Visible = true;
                    comboBox_value.Visible = false;
                    if (defaultval.Contains("16#"))
                    {
                        numericUpDown_value.Value = Convert.ToInt64(defaultval.Remove(0, 3), 16);
                    }
                    else
                    {
                        numericUpDown_value.Value = 0;
                    }
                }
                else
                {
                    numericUpDown_value.Visible = false;
                    comboBox_value.Visible = true;
                    // Cleared first because clicks on different entries reuse the same combo box.
                    comboBox_value.Items.Clear();
                    for(int i=0;i< ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoEnumNum;i++)
                    {
                        comboBox_value.Items.Add(((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoValueEnum[i].text);
                    }
                    // The first enumeration entry is preselected, and its number is also placed in
                    // the hidden numeric editor.
                    comboBox_value.SelectedItem = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoValueEnum[0].text;
                    numericUpDown_value.Value = ((StartupParaItem)startupParatreeViewAdv.SelectedNode.Tag).SdoValueEnum[0].value;
                }
            }
        }

        /// <summary>
        /// Runs on every text change of the value editor. For example, with 8 bits and lastvalue
        /// 16, typing 256 gives "100", three hex digits against two, so the editor goes back to 16.
        /// An empty text becomes 0, and any exception also restores lastvalue.
        /// </summary>
        private void num_Changed(object sender, EventArgs e)
        {
            try
            {
                long value;
                if (string.IsNullOrEmpty(numericUpDown_value.Text))
                {
                    numericUpDown_value.Value = 0;
                    value = 0;
                }
                else
                {
                    value = Convert.ToInt64(numericUpDown_value.Value);
                }
                string strvalue = Convert.ToString(value, 16);
                if ((int)numericUpDown_length.Value < 4)
                {
                    if (value > ((1L << (int)numericUpDown_length.Value) - 1))
                    {
                        numericUpDown_value.Value = lastvalue;
                    }
                    else
                    {
                        lastvalue = value;
                        pictureBox1.Visible = false;
                    }
                }
                else if (strvalue.Length > ((int)numericUpDown_length.Value / 4))
                {
                    numericUpDown_value.Value = lastvalue;
                }
                else
                {
                    lastvalue = value;
                    pictureBox1.Visible = false;
                }
            }
            catch (System.Exception)
            {
                numericUpDown_value.Value = lastvalue;
            }
        }
    }
}
