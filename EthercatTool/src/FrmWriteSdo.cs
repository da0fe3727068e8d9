/*
 * Shows one CoE object-dictionary entry (name, index, subindex, byte size and access) in a dialog,
 * where the user can read and write its value through SdoContentRW. The constructor works out the
 * address and byte length from the CoeParaItem and sets which boxes can be edited from the access
 * flag and the enum or BOOL type. It then calls UpdateSDOValue to read the live value from the
 * device. The decimal and hex boxes mirror each other, because each TextChanged handler rewrites
 * the other box, and the KeyPress handlers filter what can be typed. Write parses the decimal box
 * by byte size and type name, calls SetSDOValue, reads the entry again and leaves a display string
 * in the public CurValue. Index, SubIndex, strType, Enumnum and SdoValueEnum are set once in the
 * constructor and read by the handlers afterwards.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace EthercatTool
{
    /// <summary>
    /// Dialog for one entry, built from a CoeParaItem. The caller reads CurValue afterwards to get
    /// the value text after a successful write.
    /// </summary>
    public class FrmWriteSdo : Form
    {
        private CoeParaItem paraItem;
        
        /// <summary>
        /// Address passed to both GetSDOValue and SetSDOValue. Write uses these fields, not the
        /// text in the Index and SubIndex boxes, so editing those boxes does not change the target.
        /// </summary>
        private UInt16 Index;
        private UInt16 SubIndex;
        private string Access;
        /// <summary>
        /// Entry size in whole bytes, rounded up from the bit size. txb_Dec_KeyPress reads this
        /// field, while Write and both TextChanged handlers read the byte size box text instead.
        /// </summary>
        private UInt16 Length;

        /// <summary>
        /// Number of enum entries. When it is positive, the combo box lists the texts of the first
        /// Enumnum elements of SdoValueEnum in array order, and the selection index is mapped back
        /// by that same position.
        /// </summary>
        private int Enumnum;
        /// <summary>
        /// Type name. Most tests compare it exactly with uppercase names such as "INT" or "REAL",
        /// but the string test upper-cases it and matches only the "STRING" prefix.
        /// </summary>
        private string strType;
        private sdoValueEnum[] SdoValueEnum;

        /// <summary>
        /// Starts as the item's Coevalue and is replaced only after a successful write. It then
        /// holds either the combo text or "16#&lt;hex&gt;(&lt;dec&gt;)", the same format the
        /// constructor parses.
        /// </summary>
        public string CurValue;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_Index;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txb_ByteSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txb_Access;
        private System.Windows.Forms.Label lbl_Dec;
        private System.Windows.Forms.TextBox txb_Dec;
        private System.Windows.Forms.TextBox txb_Hex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_Edit;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TextBox txb_SubIndex;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txb_Name;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_value;

        public FrmWriteSdo(CoeParaItem coeItem)
        {
            InitializeComponent();
            paraItem = coeItem;

            // The form's Name is set to the entry name and then shown in the read-only name box.
            this.Name = coeItem.Coename;

            // A root item is a whole object addressed at subindex 0. A folder item is a subentry:
            // its own Coeindex is the subindex and its parent's Coeindex is the index. Coeindex
            // text carries a "16#" prefix that is removed before hex parsing, so "16#6040" gives
            // 0x6040. An item of neither kind leaves Index and SubIndex at 0.
            if (coeItem is CoeParaRootItem)
            {
                CoeParaRootItem cri = coeItem as CoeParaRootItem;

                Index = UInt16.Parse(cri.Coeindex.Replace("16#", ""), System.Globalization.NumberStyles.HexNumber);
                SubIndex = 0;
            }
            else if (coeItem is CoeParaFolderItem)
            {
                CoeParaFolderItem cpf = coeItem as CoeParaFolderItem;
                Index = UInt16.Parse(cpf.CoeParent.Coeindex.Replace("16#", ""), System.Globalization.NumberStyles.HexNumber);
                SubIndex = UInt16.Parse(cpf.Coeindex.Replace("16#", ""), System.Globalization.NumberStyles.HexNumber);
            }

            // Rounds bits up to bytes. 16 bits gives 2, 12 bits gives 1 + 1 = 2, and a 1-bit entry
            // gives 0 + 1 = 1.
            if (coeItem.Bitsize % 8 == 0)
            {
                Length = Convert.ToUInt16(coeItem.Bitsize / 8);
            }
            else
            {
                Length = Convert.ToUInt16(coeItem.Bitsize / 8 + 1);
            }

            txb_Name.Text = this.Name;
            // The boxes show the address as four and two uppercase hex digits, e.g. 0x6040 as
            // "6040" and subindex 1 as "01".
            txb_Index.Text = Index.ToString("X4");
            txb_SubIndex.Text = SubIndex.ToString("X2");
            txb_Access.Text = coeItem.Coeflag;
            txb_ByteSize.Text = Length.ToString();

            // Parsing the formatted text back gives the same numbers as above, so Index and
            // SubIndex are unchanged here.
            Index = UInt16.Parse(txb_Index.Text, System.Globalization.NumberStyles.HexNumber);
            SubIndex = UInt16.Parse(txb_SubIndex.Text, System.Globalization.NumberStyles.HexNumber);
            Access = coeItem.Coeflag;
            CurValue = coeItem.Coevalue;
            strType = coeItem.Type;
            Enumnum = coeItem.SdoEnumNum;
            SdoValueEnum = coeItem.SdoValueEnum;
            // Only the exact flag "ro" locks the value boxes, the combo box and the Write button.
            // Any other flag unlocks them, but the enum, REAL/LREAL and BOOL branches below can
            // lock the boxes again.
            if (Access == "ro")
            {
                txb_Dec.ReadOnly = true;
                txb_Hex.ReadOnly = true;
                comboBox_value.Enabled = false;
                btn_OK.Enabled = false;
            }
            else
            {
                txb_Dec.ReadOnly = false;
                txb_Hex.ReadOnly = false;
                btn_OK.Enabled = true;
            }

            // Enum entries switch the label to "enum" and show the combo box, which sits over the
            // decimal box at the same place. Both text boxes are locked so the value comes only
            // from the list. The combo text starts as the stored Coevalue until UpdateSDOValue
            // matches the live value.
            if (Enumnum > 0)
            {
                this.lbl_Dec.Text = "enum";
                for (int i = 0; i < Enumnum; i++)
                {
                    this.comboBox_value.Items.Add(SdoValueEnum[i].text);
                }
                comboBox_value.Visible = true;
                txb_Dec.ReadOnly = true;
                txb_Hex.ReadOnly = true;
                comboBox_value.Text = coeItem.Coevalue;
            }
            else if (coeItem.Coevalue.IndexOf("(") != -1 && coeItem.Coevalue.IndexOf(")") != -1)
            {
                string strDec = coeItem.Coevalue.Substring(coeItem.Coevalue.IndexOf("(") + 1);
                strDec = strDec.Substring(0, strDec.IndexOf(")"));
                string strHex = coeItem.Coevalue.Replace("16#", "");
                strHex = strHex.Substring(0, strHex.IndexOf("("));
                txb_Dec.Text = strDec;
                txb_Hex.Text = strHex.Replace("-", "");
                // For REAL and LREAL the hex box is locked because the hex shows raw float bytes
                // and is only derived from the decimal box, never parsed back.
                if (strType == "REAL" || strType == "LREAL")
                {
                    txb_Hex.ReadOnly = true;
                }
            }
            else if (strType == "BOOL")
            {
                this.lbl_Dec.Text = "enum";
                this.comboBox_value.Items.Add(Boolean.TrueString);
                this.comboBox_value.Items.Add(Boolean.FalseString);
                comboBox_value.Visible = true;
                txb_Dec.ReadOnly = true;
                txb_Hex.ReadOnly = true;
                txb_Dec.Text = coeItem.Coevalue;
                comboBox_value.Text = coeItem.Coevalue;
            }

            // Reads the live value, which replaces the text set above. Above 8 bytes both boxes
            // hold the same hex byte string, so the label becomes "Value:". Otherwise the hex box
            // allows two digits per byte, e.g. 8 digits for 4 bytes.
            UpdateSDOValue(Length);
            if (Length > 8)
            {
                lbl_Dec.Text = "Value:";
            }
            else
            {
                txb_Hex.MaxLength = Length * 2;
            }

        }

        /// <summary>
        /// Reads the entry with GetSDOValue and treats a zero result as success. Any other result
        /// leaves all boxes unchanged. Conversion is chosen first by byte count and then by type
        /// name. Setting either box fires its TextChanged handler, which converts into the other
        /// box.
        /// </summary>
        private void UpdateSDOValue(UInt16 Length)
        {
            object value = null;
            uint result = SdoContentRW.GetSDOValue(Index, SubIndex, Length, strType, ref value);
            if (result == 0)
            {
                // String types fill both boxes with the same text and return before the enum
                // matching below.
                if (strType.ToUpper().StartsWith("STRING"))
                {
                    string strvalue = value.ToString();
                    txb_Dec.Text = strvalue;
                    txb_Hex.Text = strvalue;
                    return;
                }
                switch (Length)
                {
                    case 1:
                        // Signed bytes are shown in two's complement in hex, so -1 shows as "FF".
                        if (strType == "SBYTE" || strType == "BIT8" || strType == "SINT")
                        {
                            sbyte bvalue = Convert.ToSByte(value);
                            txb_Dec.Text = bvalue.ToString();
                            txb_Hex.Text = bvalue.ToString("X2");
                        }
                        else if (strType=="BOOL")
                        {
                            // BOOL sets only the decimal box. Its TextChanged handler then puts
                            // "01" or "00" into the hex box.
                            bool bvalue = Convert.ToBoolean(value);
                            txb_Dec.Text = bvalue.ToString();
                        }
                        else
                        {
                            byte bvalue = Convert.ToByte(value);
                            txb_Dec.Text = bvalue.ToString();
                            txb_Hex.Text = bvalue.ToString("X2");
                        }
                        break;
                    // Any 2-byte type other than "INT" is read as unsigned, e.g. 0xFFFF shows as
                    // 65535 and "FFFF".
                    case 2:
                        if (strType=="INT")
                        {
                            Int16 wvalue = Convert.ToInt16(value);
                            txb_Dec.Text = wvalue.ToString();
                            txb_Hex.Text = wvalue.ToString("X4");
                        }
                        else if (strType == "UINT" || strType=="WORD" || strType=="BITARR16")
                        {
                            UInt16 wvalue = Convert.ToUInt16(value);
                            txb_Dec.Text = wvalue.ToString();
                            txb_Hex.Text = wvalue.ToString("X4");
                        }
                        else
                        {
                            UInt16 wvalue = Convert.ToUInt16(value);
                            txb_Dec.Text = wvalue.ToString();
                            txb_Hex.Text = wvalue.ToString("X4");
                        }
                        break;
                    case 4:
                        if (strType == "DINT")
                        {
                            Int32 dwvalue = Convert.ToInt32(value);
                            txb_Dec.Text = dwvalue.ToString();
                            txb_Hex.Text = dwvalue.ToString("X8");
                        }
                        else if (strType == "UDINT" || strType == "DWORD")
                        {
                            UInt32 dwvalue = Convert.ToUInt32(value);
                            txb_Dec.Text = dwvalue.ToString();
                            txb_Hex.Text = dwvalue.ToString("X8");
                        }
                        else if (strType == "REAL")
                        {
                            // REAL hex is the float's four raw bytes in the machine's byte order.
                            // On a little-endian machine 1.0 gives bytes 00 00 80 3F, shown as
                            // "0000803F".
                            float fvalue = Convert.ToSingle(value);
                            txb_Dec.Text = fvalue.ToString();
                            byte[] temp = BitConverter.GetBytes(fvalue);
                            txb_Hex.Text = BitConverter.ToString(temp).Replace("-", "");
                        }
                        else
                        {
                            UInt32 dwvalue = Convert.ToUInt32(value);
                            txb_Dec.Text = dwvalue.ToString();
                            txb_Hex.Text = dwvalue.ToString("X8");
                        }
                        break;
                    case 8:
                        if (strType=="LINT")
                        {
                            Int64 lvalue = Convert.ToInt64(value);
                            txb_Dec.Text = lvalue.ToString();
                            txb_Hex.Text = lvalue.ToString("X16");
                        }
                        else if (strType == "ULINT")
                        {
                            UInt64 lvalue = Convert.ToUInt64(value);
                            txb_Dec.Text = lvalue.ToString();;
                            txb_Hex.Text = lvalue.ToString("X16");
                        }
                        else if (strType == "LREAL")
                        {
                            // LREAL hex is the double's eight raw bytes in the machine's byte
                            // order. On a little-endian machine 1.0 shows as "000000000000F03F".
                            byte[] temp = BitConverter.GetBytes( Convert.ToDouble(value));
                            txb_Hex.Text = BitConverter.ToString(temp).Replace("-", "");
                        }
                        else
                        {
                            UInt64 lvalue = Convert.ToUInt64(value);
                            txb_Dec.Text = lvalue.ToString();
                            txb_Hex.Text = lvalue.ToString("X16");
                        }
                        break;
                    // Other sizes (3, 5 to 7 and above 8 bytes) expect a byte array and join its
                    // bytes as hex pairs, so {0x12, 0xAB} gives "12AB". A value that is not a byte
                    // array leaves both boxes empty.
                    default:
                        string str = "";                       
                        if (value is byte[])
                        {
                            byte[] bvalue = (byte[])value;
                            foreach (byte b in bvalue)
                            {
                                str += b.ToString("X2");
                            }
                        }
                        txb_Dec.Text = str.Trim();
                        txb_Hex.Text = str.Trim();
                        break;
                }

                // Picks the enum text that matches the live value. The value's text must parse as
                // UInt16, so negative or larger values never match and the combo keeps its earlier
                // text. The flag stops further matching after the first hit.
                bool isDecValue = false; 
                if (Enumnum > 0)
                {
                    UInt16 valuetemp;
                    for (int k = 0; k < Enumnum; k++)
                    {
                        if (isDecValue == false)
                        {
                            if (UInt16.TryParse(value.ToString(),out valuetemp))
                            {
                                if (valuetemp == SdoValueEnum[k].value)
                                {
                                    this.comboBox_value.Text = SdoValueEnum[k].text;
                                    isDecValue = true;
                                }
                            }                            
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Unlocks the address, size and value boxes. The button starts hidden in
        /// InitializeComponent.
        /// </summary>
        private void btn_Edit_Click(object sender, EventArgs e)
        {
            txb_Index.ReadOnly = false;
            txb_SubIndex.ReadOnly = false;
            txb_ByteSize.ReadOnly = false;
            txb_Dec.ReadOnly = false;
            txb_Hex.ReadOnly = false;
        }

        /// <summary>
        /// Builds a typed value from the decimal box, writes it, and on success reads the entry
        /// back and refreshes CurValue. Every parse or write exception is caught and shown in a
        /// message box.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Byte size comes from the box text, not the Length field. Text that is not a
                // number throws and ends up in the catch below.
                UInt16 Length = UInt16.Parse(txb_ByteSize.Text);
                object value = null;
                if (strType.ToUpper().StartsWith("STRING"))
                {
                    value = txb_Dec.Text;
                }
                else
                {
                    // Each Convert call parses with the current culture and throws when the number
                    // is out of range, e.g. "300" for a 1-byte unsigned entry. The write is then
                    // skipped and the exception message shown.
                    switch (Length)
                    {
                        case 1:
                            if (strType == "SBYTE" || strType == "BIT8" || strType == "SINT")
                            {
                                value = System.Convert.ToSByte(txb_Dec.Text);
                            }
                            else if (strType=="BOOL")
                            {
                                value = System.Convert.ToBoolean(txb_Dec.Text);
                            }
                            else
                            {
                                value = System.Convert.ToByte(txb_Dec.Text);
                            }
                            break;
                        case 2:
                            if (strType == "INT")
                            {
                                value = System.Convert.ToInt16(txb_Dec.Text);
                            }
                            else if (strType == "UINT" || strType == "WORD" || strType=="BITARR16")
                            {
                                value = System.Convert.ToUInt16(txb_Dec.Text);
                            }
                            else
                            {
                                value = System.Convert.ToUInt16(txb_Dec.Text);
                            }
                            break;
                        case 4:
                            if (strType == "DINT")
                            {
                                value = System.Convert.ToInt32(txb_Dec.Text);
                            }
                            else if (strType == "UDINT" || strType == "DWORD")
                            {
                                value = System.Convert.ToUInt32(txb_Dec.Text);
                            }
                            else if (strType == "REAL")
                            {
                                value = System.Convert.ToSingle(txb_Dec.Text);
                            }
                            else
                            {
                                value = System.Convert.ToUInt32(txb_Dec.Text);
                            }
                            break;
                        case 8:
                            if (strType == "LINT")
                            {
                                value = System.Convert.ToInt64(txb_Dec.Text);
                            }
                            else if (strType == "ULINT")
                            {
                                value = System.Convert.ToUInt64(txb_Dec.Text);
                            }
                            else if (strType == "LREAL")
                            {
                                value = System.Convert.ToDouble(txb_Dec.Text);
                            }
                            else
                            {
                                value = System.Convert.ToUInt64(txb_Dec.Text);
                            }
                            break;
                        // Sizes other than 1, 2, 4 and 8 send the decimal box text as it is, which
                        // for these sizes holds hex bytes.
                        default:
                            value = txb_Dec.Text;
                            break;
                    }
                }

                if(value == null)
                {
                    MessageBox.Show("Please enter valid parameters and try again!\r\n" + "The Byte Size can only be 1/2/4/8.", "Error");
                    return;
                }
                // A zero result from SetSDOValue means the write succeeded.
                uint result = (uint)SdoContentRW.SetSDOValue(Index, SubIndex, Length, strType, value);
                if (result == 0)
                {
                    MessageBox.Show("Write SDO succeeded", "Information");
                    // Reads the entry again so the boxes show what the device holds after the
                    // write.
                    UpdateSDOValue(Length);
                    
                    // With the combo box shown (enum or BOOL), CurValue takes its text. Otherwise
                    // it is rebuilt as hex and decimal, e.g. "16#00FF(255)". An empty decimal box
                    // leaves CurValue unchanged.
                    if (comboBox_value.Visible)
                    {
                        CurValue = comboBox_value.Text;
                    }
                    else
                    {
                        if (txb_Dec.Text != "")
                        {
                            CurValue = "16#" + txb_Hex.Text + "(" + txb_Dec.Text + ")";
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Write SDO failed", "Information");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Write SDO failed with exception:" + ex.Message , "Information");
            }
        }

        /// <summary>
        /// Converts the decimal text into the hex box. Integer branches rewrite the hex only when
        /// it parses to a different number. That stops the ping-pong: typing "10" for a 2-byte UINT
        /// sets hex "000A", the hex handler writes "10" back, and this handler then finds 10 == 10
        /// and stops.
        /// </summary>
        private void txb_Dec_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // An empty box is skipped so clearing it does not raise a parse error.
                if (string.IsNullOrEmpty(txb_Dec.Text))
                {
                    return;
                }

                if (strType.ToUpper().StartsWith("STRING"))
                {
                    return;
                }

                // Byte size is read from the box text, the same source Write uses.
                UInt16 ByteSize = UInt16.Parse(txb_ByteSize.Text);
                switch (ByteSize)
                {
                    case 1:
                        if (strType == "SBYTE" || strType == "BIT8" || strType == "SINT")
                        {
                            sbyte value = System.Convert.ToSByte(txb_Dec.Text);
                            sbyte value2=0;
                            // Hex parsing of sbyte reads "FF" as -1, so a negative decimal
                            // compares equal to its two's-complement hex.
                            if (sbyte.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X2");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X2");
                            }
                        }
                        else if(strType == "BOOL")
                        {
                            // BOOL maps the decimal text to a one-byte hex: true gives "01" and
                            // false gives "00".
                            if (System.Convert.ToBoolean(txb_Dec.Text))
                            {
                                txb_Hex.Text = "01";
                            }
                            else
                            {
                                txb_Hex.Text = "00";
                            }
                        }
                        else
                        {
                            byte value = System.Convert.ToByte(txb_Dec.Text);
                            byte value2 = 0;
                            if (byte.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X2");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X2");
                            }
                        }
                        break;
                    case 2:
                        if (strType=="INT")
                        {
                            Int16 value = System.Convert.ToInt16(txb_Dec.Text);
                            Int16 value2 =0;
                            if (Int16.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber,null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X4");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X4");
                            }

                        }
                        else
                        {
                            UInt16 value = System.Convert.ToUInt16(txb_Dec.Text);
                            UInt16 value2 = 0;
                            if (UInt16.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X4");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X4");
                            }

                        }
                        break;
                    case 4:
                        if (strType == "DINT")
                        {
                            Int32 value = System.Convert.ToInt32(txb_Dec.Text);
                            Int32 value2 = 0;
                            if (Int32.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X8");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X8");
                            }

                        }
                        else if (strType == "REAL")
                        {
                            // REAL always rewrites the hex from the float's raw bytes without an
                            // equality check, because the hex handler does not convert back for
                            // REAL.
                            float fValue = System.Convert.ToSingle(txb_Dec.Text);
                            byte[] temp = BitConverter.GetBytes(fValue);
                            txb_Hex.Text = BitConverter.ToString(temp).Replace("-", "");
                        }
                        else
                        {
                            UInt32 value = System.Convert.ToUInt32(txb_Dec.Text);
                            UInt32 value2 = 0;
                            if (UInt32.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X8");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X8");
                            }

                        }
                        break;
                    case 8:
                        if (strType == "LINT")
                        {
                            Int64 value = System.Convert.ToInt64(txb_Dec.Text);
                            Int64 value2 = 0;
                            if (Int64.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X16");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X16");
                            }

                        }
                        else if (strType == "LREAL")
                        {
                            double fValue = System.Convert.ToDouble(txb_Dec.Text);
                            byte[] temp = BitConverter.GetBytes(fValue);
                            txb_Hex.Text = BitConverter.ToString(temp).Replace("-", "");
                        }
                        else
                        {
                            UInt64 value = System.Convert.ToUInt64(txb_Dec.Text);
                            UInt64 value2 = 0;
                            if (UInt64.TryParse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber, null, out value2))
                            {
                                if (value2 != value)
                                {
                                    txb_Hex.Text = value.ToString("X16");
                                }
                            }
                            else
                            {
                                txb_Hex.Text = value.ToString("X16");
                            }

                        }
                        break;

                    // Other sizes hold hex bytes in both boxes, so the text is copied across
                    // unchanged.
                    default:
                        txb_Hex.Text = txb_Dec.Text;
                         break;
                }
            }
            catch (Exception ex)
            {
                // A lone "-" is left alone so a negative number can be typed. Other bad input,
                // such as "256" for one byte, shows the error and drops the last character, giving
                // "25". Setting the text fires this handler again, and SelectionStart moves the
                // caret to the end.
                if (txb_Dec.Text.Trim() != "-")
                {
                    MessageBox.Show("The enter data is not valid," + ex.Message);
                    txb_Dec.Text = txb_Dec.Text.Substring(0, txb_Dec.TextLength - 1);
                    txb_Dec.SelectionStart = txb_Dec.TextLength;
                    txb_Dec.Select(txb_Dec.SelectionStart, 0);
                }
            }
        }

        /// <summary>
        /// Converts the hex text back into the decimal box, after cutting it to two digits per
        /// byte.
        /// </summary>
        private void txb_Hex_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // String types copy the hex box straight into the decimal box, since both hold the
                // same text.
                if (strType.ToUpper().StartsWith("STRING"))
                {
                    txb_Dec.Text = txb_Hex.Text;
                    return;
                }
                UInt16 ByteSize = UInt16.Parse(txb_ByteSize.Text);
                // Text longer than ByteSize*2 is cut to that length, e.g. "1FF" for a 1-byte entry
                // becomes "1F", and the caret moves to the end.
                if (txb_Hex.Text.Length > ByteSize*2 && !strType.StartsWith("STRING"))
                {
                    MessageBox.Show("The max length is " + ByteSize * 2);
                    txb_Hex.Text = txb_Hex.Text.Substring(0, ByteSize * 2);
                    txb_Hex.SelectionStart = txb_Hex.TextLength;
                    txb_Hex.Select(txb_Hex.SelectionStart, 0);
                }
                if (string.IsNullOrEmpty(txb_Hex.Text))
                {
                    return;
                }
                switch (ByteSize)
                {
                    case 1:
                        if (strType == "SBYTE" || strType == "BIT8" || strType == "SINT")
                        {
                            // Signed types read the hex as two's complement, so "80" gives -128.
                            sbyte value = sbyte.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        else if (strType == "BOOL")
                        {
                            // Only "00" means false. Any other hex, such as "01" or "0F", gives
                            // "True".
                            string temp = txb_Hex.Text;
                            if (temp=="00")
                            {
                                txb_Dec.Text = Boolean.FalseString;
                            }
                            else
                            {
                                txb_Dec.Text = Boolean.TrueString;
                            }
                        }
                        else
                        {
                            byte value = byte.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        break;
                    case 2:
                        if (strType=="INT")
                        {
                            Int16 value = Int16.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        else
                        {
                            UInt16 value = UInt16.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        break;
                    case 4:
                        if (strType == "DINT")
                        {
                            Int32 value = Int32.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        else if (strType == "REAL")
                        {
                            
                        }
                        else
                        {
                            UInt32 value = UInt32.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        break;
                    case 8:
                        if (strType=="LINT")
                        {
                            Int64 value = Int64.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        else if (strType == "LREAL")
                        {

                        }
                        else
                        {
                            UInt64 value = UInt64.Parse(txb_Hex.Text, System.Globalization.NumberStyles.HexNumber);
                            txb_Dec.Text = value.ToString();
                        }
                        break;
                    default:
                        txb_Dec.Text = txb_Hex.Text;
                         break;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The enter data is not valid");
            }
        }

        /// <summary>
        /// Lets through 0-9, a-f, A-F, Backspace (8) and Enter (13) and drops every other key.
        /// Pasted text does not pass through KeyPress.
        /// </summary>
        private void txb_Hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || 
                (e.KeyChar >= 'A' && e.KeyChar <= 'F') || e.KeyChar == (char)8 || e.KeyChar==(char)13)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }  
        }

        /// <summary>
        /// Chooses a key filter by type. REAL and LREAL use the numeric filter, and types whose
        /// name starts with "STRING" accept any key. Other sizes up to 8 bytes use the integer filter, and
        /// larger entries take hex digits, because their decimal box holds hex bytes.
        /// </summary>
        private void txb_Dec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (strType == "REAL" || strType == "LREAL")
            {
                GlobalVar.OnlyEnterNumber(sender, e);
                return;
            }
            // This test matches by prefix, so "STRING(20)" style types accept any key, as the
            // other handlers treat them as strings by prefix.
            if (strType.ToUpper().StartsWith("STRING"))
            {
                return;
            }
            // Uses the Length field from the constructor, not the byte size box text.
            if (Length<=8)
            {
                GlobalVar.OnlyEnterInt(sender, e);
                return;
            }
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || 
                (e.KeyChar >= 'A' && e.KeyChar <= 'F') || e.KeyChar == (char)8 || e.KeyChar == (char)13)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// For BOOL the selected "True" or "False" goes into the decimal box, which then sets the
        /// hex box. For enums the selected index points into SdoValueEnum because the constructor
        /// added items in array order. The hex has no padding, so value 10 gives "A" and then
        /// decimal "10". Setting the locked boxes from code still fires their TextChanged handlers.
        /// </summary>
        private void comboBox_value_SelectedIndexChanged(object sender, EventArgs e)
        {
            int curindex = this.comboBox_value.SelectedIndex;
            if (strType=="BOOL")
            {
                txb_Dec.Text = comboBox_value.Text;
                return;
            }
            if (curindex >= 0 && curindex < SdoValueEnum.Length)
            {
                txb_Hex.Text = SdoValueEnum[curindex].value.ToString("X");
                txb_Dec.Text = SdoValueEnum[curindex].value.ToString();
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the TextChanged and KeyPress handlers. The
        /// combo box sits over the decimal box and starts hidden. Cancel carries
        /// DialogResult.Cancel, so it closes the dialog when shown modally. Write has no
        /// DialogResult, so the dialog stays open after a write.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txb_Index = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txb_ByteSize = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txb_Access = new System.Windows.Forms.TextBox();
            this.lbl_Dec = new System.Windows.Forms.Label();
            this.txb_Dec = new System.Windows.Forms.TextBox();
            this.txb_Hex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.txb_SubIndex = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txb_Name = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_value = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Index: ";
            // 
            // txb_Index
            // 
            this.txb_Index.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_Index.Location = new System.Drawing.Point(92, 47);
            this.txb_Index.Name = "txb_Index";
            this.txb_Index.ReadOnly = true;
            this.txb_Index.Size = new System.Drawing.Size(173, 23);
            this.txb_Index.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Byte Size:";
            // 
            // txb_ByteSize
            // 
            this.txb_ByteSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_ByteSize.Location = new System.Drawing.Point(92, 111);
            this.txb_ByteSize.Name = "txb_ByteSize";
            this.txb_ByteSize.ReadOnly = true;
            this.txb_ByteSize.Size = new System.Drawing.Size(173, 23);
            this.txb_ByteSize.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Access:";
            // 
            // txb_Access
            // 
            this.txb_Access.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_Access.Location = new System.Drawing.Point(92, 143);
            this.txb_Access.Name = "txb_Access";
            this.txb_Access.ReadOnly = true;
            this.txb_Access.Size = new System.Drawing.Size(173, 23);
            this.txb_Access.TabIndex = 5;
            // 
            // lbl_Dec
            // 
            this.lbl_Dec.AutoSize = true;
            this.lbl_Dec.Location = new System.Drawing.Point(16, 178);
            this.lbl_Dec.Name = "lbl_Dec";
            this.lbl_Dec.Size = new System.Drawing.Size(33, 17);
            this.lbl_Dec.TabIndex = 6;
            this.lbl_Dec.Text = "Dec:";
            // 
            // txb_Dec
            // 
            this.txb_Dec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_Dec.Location = new System.Drawing.Point(92, 175);
            this.txb_Dec.Name = "txb_Dec";
            this.txb_Dec.Size = new System.Drawing.Size(173, 23);
            this.txb_Dec.TabIndex = 7;
            this.txb_Dec.TextChanged += new System.EventHandler(this.txb_Dec_TextChanged);
            this.txb_Dec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_Dec_KeyPress);
            // 
            // txb_Hex
            // 
            this.txb_Hex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_Hex.Location = new System.Drawing.Point(92, 207);
            this.txb_Hex.Name = "txb_Hex";
            this.txb_Hex.Size = new System.Drawing.Size(173, 23);
            this.txb_Hex.TabIndex = 9;
            this.txb_Hex.TextChanged += new System.EventHandler(this.txb_Hex_TextChanged);
            this.txb_Hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_Hex_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "Hex:";
            // 
            // btn_Edit
            // 
            this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_Edit.FlatAppearance.BorderSize = 0;
            this.btn_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Edit.Location = new System.Drawing.Point(19, 245);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(70, 33);
            this.btn_Edit.TabIndex = 12;
            this.btn_Edit.Text = "Edit";
            this.btn_Edit.UseVisualStyleBackColor = false;
            this.btn_Edit.Visible = false;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_OK.FlatAppearance.BorderSize = 0;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Location = new System.Drawing.Point(116, 245);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(70, 33);
            this.btn_OK.TabIndex = 13;
            this.btn_OK.Text = "Write";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.FlatAppearance.BorderSize = 0;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(195, 245);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(70, 33);
            this.btn_Cancel.TabIndex = 14;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // txb_SubIndex
            // 
            this.txb_SubIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_SubIndex.Location = new System.Drawing.Point(92, 79);
            this.txb_SubIndex.Name = "txb_SubIndex";
            this.txb_SubIndex.ReadOnly = true;
            this.txb_SubIndex.Size = new System.Drawing.Size(173, 23);
            this.txb_SubIndex.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 17);
            this.label6.TabIndex = 15;
            this.label6.Text = "SubIndex:";
            // 
            // txb_Name
            // 
            this.txb_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txb_Name.Location = new System.Drawing.Point(92, 15);
            this.txb_Name.Name = "txb_Name";
            this.txb_Name.ReadOnly = true;
            this.txb_Name.Size = new System.Drawing.Size(173, 23);
            this.txb_Name.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 17);
            this.label7.TabIndex = 17;
            this.label7.Text = "Name: ";
            // 
            // comboBox_value
            // 
            this.comboBox_value.FormattingEnabled = true;
            this.comboBox_value.Location = new System.Drawing.Point(92, 176);
            this.comboBox_value.Name = "comboBox_value";
            this.comboBox_value.Size = new System.Drawing.Size(173, 25);
            this.comboBox_value.TabIndex = 19;
            this.comboBox_value.Visible = false;
            this.comboBox_value.SelectedIndexChanged += new System.EventHandler(this.comboBox_value_SelectedIndexChanged);
            // 
            // FrmWriteSdo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 295);
            this.Controls.Add(this.comboBox_value);
            this.Controls.Add(this.txb_Name);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txb_SubIndex);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Edit);
            this.Controls.Add(this.txb_Hex);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txb_Dec);
            this.Controls.Add(this.lbl_Dec);
            this.Controls.Add(this.txb_Access);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txb_ByteSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txb_Index);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmWriteSdo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Write SDO";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
