/*
 * Reads and writes single drive properties of axis1 through the motion library, and provides a
 * generic panel that sets or gets any property ID on axis1 or group1 as U32, I32 or F64. Each
 * handler parses a text box, calls a Set or Get property function on the chosen handle, and turns
 * a non-success return code into an exception. That exception carries the code in hex plus the
 * library's message text. The handler's own catch shows it in a message box, so no exception
 * leaves a handler. DecToHex and HexToDec switch the generic data box between decimal and hex, and
 * the generic handlers reuse HexToDec to accept 0x-prefixed IDs and values.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Advantech.Motion;
using Advantech.MotionComponent;

namespace Common_Motion_Utility
{
    public partial class FormOperate : Form
    {
        #region control word and parameter
        /// <summary>
        /// Writes the text box as the signed 32-bit target position of axis1. Convert.ToInt32
        /// throws on empty, non-numeric or out-of-range text such as 3000000000. That exception
        /// reaches the same catch as a failed library call, so the user sees one message box and
        /// nothing is written.
        /// </summary>
        private void btnSetAdvTargetPosi_Click(object sender, EventArgs e)
        {
            try
            {
                uint code = Motion.mAcm_SetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_TargetPosition, Convert.ToInt32(txtAdvTargetPosi.Text));
                // Every handler in this file treats any value other than ErrorCode.SUCCESS as
                // failure; no return code is checked for a specific meaning.
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    // The buffer is created with capacity 100 and the same 100 is passed as its
                    // size, so the library knows how much text it may write.
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    // The code is shown as lowercase hex without padding; a return code of 4096,
                    // for example, appears as [0x1000], followed by the library's text.
                    throw new Exception("Set target position failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                // Catches parse errors and library errors alike, so both are shown in the same way
                // and the handler returns normally.
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the target position of axis1 as a signed 32-bit value and shows it in decimal, in
        /// the same box the Set handler reads from.
        /// </summary>
        private void btnGetAdvTargetPosi_Click(object sender, EventArgs e)
        {
            try
            {
                // Every getter in this file calls this on its box before reading the property.
                GlobalVar.RefresheTextBox(txtAdvTargetPosi);

                Int32 data = 0;
                uint code = Motion.mAcm_GetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_TargetPosition, ref data);
                // The box is written before the return code is checked, so after a failed call it
                // shows whatever data holds, which starts at 0, and then the error box appears.
                txtAdvTargetPosi.Text = data.ToString();
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get target position failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as the target position setter, for the signed 32-bit target velocity; the
        /// text must be a decimal integer.
        /// </summary>
        private void btnSetAdvTargetVel_Click(object sender, EventArgs e)
        {
            try
            {
                uint code = Motion.mAcm_SetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_TargetVelocity, Convert.ToInt32(txtAdvTargetVel.Text));
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Set target velocity failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the target velocity as a signed 32-bit value into the same box its setter uses, so
        /// a read value can be edited and written back.
        /// </summary>
        private void btnGetAdvTargetVel_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.RefresheTextBox(txtAdvTargetVel);
               
                Int32 data = 0;
                uint code = Motion.mAcm_GetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_TargetVelocity, ref data);
                txtAdvTargetVel.Text = data.ToString();
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get target velocity failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the signed 32-bit target torque; negative decimal text such as "-100" is accepted
        /// because the property is I32.
        /// </summary>
        private void btnSetAdvTargetTor_Click(object sender, EventArgs e)
        {
            try
            {
                uint code = Motion.mAcm_SetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_TargetTorque, Convert.ToInt32(txtAdvTargetTor.Text));
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Set target torque failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the target torque in decimal; as in the other getters, the box is updated before
        /// the return code is checked.
        /// </summary>
        private void btnGetAdvTargetTor_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.RefresheTextBox(txtAdvTargetTor);
                
                Int32 data = 0;
                uint code = Motion.mAcm_GetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_TargetTorque, ref data);
                txtAdvTargetTor.Text = data.ToString();
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get target torque failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the control word as an unsigned 32-bit value, but unlike the other setters the
        /// text is read as hex.
        /// </summary>
        private void btnSetAdvCtrlWord_Click(object sender, EventArgs e)
        {
            try
            {
                // Base 16 parsing turns "1F" into 31 and also accepts a leading 0x, so "0x1F"
                // gives the same value; text such as "10" is read as 16, not ten.
                uint code = Motion.mAcm_SetU32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_ControlWord,Convert.ToUInt32(txtAdvCtrlWord.Text,16));
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Set control word failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the control word and shows it in hex, matching the hex parsing of its setter.
        /// </summary>
        private void btnGetAdvCtrlWord_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.RefresheTextBox(txtAdvCtrlWord);
               
                uint data = 0;
                uint code = Motion.mAcm_GetU32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_ControlWord, ref data);
                // Uppercase hex with no prefix, so 31 appears as "1F", which the setter parses
                // back to 31.
                txtAdvCtrlWord.Text = data.ToString("X");
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get control word failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the status word in hex; no handler in this file writes it.
        /// </summary>
        private void btnGetStatusWord_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.RefresheTextBox(txtStatusWord);

                uint data = 0;
                uint code = Motion.mAcm_GetU32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_StatusWord, ref data);
                // Same hex format as the control word, e.g. a value of 567 shows as "237".
                txtStatusWord.Text = data.ToString("X");
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get status word failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the modes of operation as an unsigned 32-bit decimal value; "6" gives 6, while
        /// negative text such as "-1" makes Convert.ToUInt32 throw OverflowException.
        /// </summary>
        private void btnSetAdvOpMode_Click(object sender, EventArgs e)
        {
            try
            {
                uint code = Motion.mAcm_SetU32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_ModesOfOperation, Convert.ToUInt32(txtAdvOpMode.Text));
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Set OP mode failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the modes of operation and shows it in decimal, the format its setter expects.
        /// </summary>
        private void btnGetAdvOpMode_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.RefresheTextBox(txtAdvOpMode);
                uint data = 0;
                uint code = Motion.mAcm_GetU32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_ModesOfOperation, ref data);
                txtAdvOpMode.Text = data.ToString();
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get OP mode failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes max torque as a signed 32-bit decimal value through the I32 setter.
        /// </summary>
        private void btnSetAdvMaxTor_Click(object sender, EventArgs e)
        {
            try
            {
                uint code = Motion.mAcm_SetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_MaxTorque, Convert.ToInt32(txtAdvMaxTor.Text));
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Set max torque failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads max torque with the I32 getter, matching the type its setter writes.
        /// </summary>
        private void btnGetAdvMaxTor_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.RefresheTextBox(txtAdvMaxTor);
                Int32 data = 0;
                uint code = Motion.mAcm_GetI32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_MaxTorque, ref data);
                txtAdvMaxTor.Text = data.ToString();
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get max torque failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes max motor speed as an unsigned 32-bit decimal value; negative or over 4294967295
        /// text throws before any call.
        /// </summary>
        private void btnSetAdvMaxMotorSpd_Click(object sender, EventArgs e)
        {
            try
            {
                uint code = Motion.mAcm_SetU32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_MaxMotorSpeed, Convert.ToUInt32(txtAdvMaxMotorSpd.Text));
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Set max motor speed failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads max motor speed with the U32 getter and shows it in decimal.
        /// </summary>
        private void btnGetAdvMaxMotorSpd_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVar.RefresheTextBox(txtAdvMaxMotorSpd);

                uint data = 0;
                uint code = Motion.mAcm_GetU32Property(axis1.Handle, (uint)PropertyID.PROPID_AX_MaxMotorSpeed, ref data);
                txtAdvMaxMotorSpd.Text = data.ToString();
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get max motor speed failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region parameter property
        /// <summary>
        /// Converts decimal text to 0x-prefixed uppercase hex through Int64. "255" gives "0xFF",
        /// and "-1" gives "0xFFFFFFFFFFFFFFFF" because a negative Int64 is formatted in two's
        /// complement. Any parse failure, such as "12.5" or text beyond the Int64 range, returns
        /// false and leaves Hex unchanged.
        /// </summary>
        private bool DecToHex(string Dec, ref string Hex)
        {
            bool res = true;
            try
            {
                Hex = string.Format("0x{0:X}", Convert.ToInt64(Dec, 10));
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Converts hex text to decimal through Int64. Base 16 parsing accepts an optional 0x or 0X
        /// prefix, so "0xFF" and "FF" both give "255". Sixteen digits with the top bit set are read
        /// as negative, so "FFFFFFFFFFFFFFFF" gives "-1", the reverse of DecToHex. On failure it
        /// returns false and leaves Dec unchanged.
        /// </summary>
        private bool HexToDec(string Hex, ref string Dec)
        {
            bool res = true;
            try
            {
                Dec = string.Format("{0}", Convert.ToInt64(Hex, 16));
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Rewrites tb_PptAxData in place when the checkbox toggles, so the same number is shown in
        /// the newly chosen base.
        /// </summary>
        private void cb_PptHex_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                string strTemp = "";
                // Checking turns "100" into "0x64", and unchecking turns "0x64" back into "100";
                // text that does not parse, including an empty box, is left as it is.
                if( DecToHex(tb_PptAxData.Text,ref strTemp) ) tb_PptAxData.Text = strTemp;
            }
            else
            {
                string strTemp = "";
                if (HexToDec(tb_PptAxData.Text,ref strTemp)) tb_PptAxData.Text = strTemp;
            }
        }

        /// <summary>
        /// Writes an arbitrary property, chosen by numeric ID, to axis1 or group1. The ID is parsed
        /// first, then the data according to the type combo box, and a single return code check
        /// covers all three types.
        /// </summary>
        private void bt_SetPpt_Click(object sender, EventArgs e)
        {
            try
            {
                // Set axis property
                uint code = (uint)ErrorCode.SUCCESS;
                uint sPropID;

                TextBox tbID, tbData;
                ComboBox cbType;
                CheckBox cbHex;

                // Only a sender named bt_SetAxPpt selects the axis controls; any other sender uses
                // the group controls, and the same name test later chooses axis1 or group1.
                if (((Button)sender).Name == "bt_SetAxPpt")
                {
                    tbID = tb_PptAxID;
                    tbData = tb_PptAxData;
                    cbType = cb_PptAxType;
                    cbHex = cb_PptAxHex;
                }
                else
                {
                    tbID = tb_PptGpID;
                    tbData = tb_PptGpData;
                    cbType = cb_PptGpType;
                    cbHex = cb_PptGpHex;
                }

                #region check property ID
                // An ID with a 0x or 0X prefix is read as hex, so "0x10" goes through HexToDec to
                // "16" and then 16. Anything else must be decimal, and Convert.ToUInt32 throws on
                // negative values or on values above 4294967295.
                if (tbID.Text.StartsWith("0x") || tbID.Text.StartsWith("0X"))
                {
                    string strTemp = "";
                    if (HexToDec(tbID.Text, ref strTemp))
                    {
                        sPropID = Convert.ToUInt32(strTemp);
                    }
                    else throw new Exception("Input string was not a correct format");
                }
                else sPropID = Convert.ToUInt32(tbID.Text);
                #endregion check property ID

                #region check property data
                // An empty data box returns at once, with no library call and no message.
                if (tbData.Text == "") return;

                string sPropData = tbData.Text;
                // SelectedIndex 0 means U32, 1 means I32 and 2 means F64. Any other index,
                // including -1 when nothing is chosen, matches no case, so code stays SUCCESS and
                // nothing is written or reported.
                switch (cbType.SelectedIndex)
                {
                    case 0:
                        // Hex is assumed when the checkbox is ticked or the text has a 0x prefix,
                        // so "FF" with the box ticked and "0xFF" both become 255.
                        if (cbHex.Checked || sPropData.StartsWith("0x") || sPropData.StartsWith("0X"))
                        {
                            string strTemp = "";
                            if (HexToDec(sPropData, ref strTemp))
                            {
                                sPropData = strTemp;
                            }
                            else throw new Exception("Input string was not a correct format");
                        }

                        if (((Button)sender).Name == "bt_SetAxPpt")
                        {
                            // uint.Parse rejects negatives and values over 4294967295; hex
                            // "1FFFFFFFF" converts to 8589934591 and then throws
                            // OverflowException, which is reported by the catch.
                            code = Motion.mAcm_SetU32Property(axis1.Handle, sPropID, uint.Parse(sPropData));
                        }
                        else
                        {
                            code = Motion.mAcm_SetU32Property(group1.Handle, sPropID, uint.Parse(sPropData));
                        }
                        break;
                    case 1:
                        if (cbHex.Checked || sPropData.StartsWith("0x") || sPropData.StartsWith("0X"))
                        {
                            string strTemp = "";
                            if (HexToDec(sPropData, ref strTemp))
                            {
                                sPropData = strTemp;
                            }
                            else throw new Exception("Input string was not a correct format");
                        }

                        if (((Button)sender).Name == "bt_SetAxPpt")
                        {
                            // Hex text passes through Int64 first, so "FFFFFFFF" becomes
                            // 4294967295, which int.Parse rejects as too large. A negative value
                            // must be given in decimal or as the 16-digit form, e.g.
                            // "FFFFFFFFFFFFFFFF" becomes -1.
                            code = Motion.mAcm_SetI32Property(axis1.Handle, sPropID, int.Parse(sPropData));
                        }
                        else
                        {
                            code = Motion.mAcm_SetI32Property(group1.Handle, sPropID, int.Parse(sPropData));
                        }
                        break;
                    case 2:
                        if (((Button)sender).Name == "bt_SetAxPpt")
                        {
                            // The F64 case ignores both the hex checkbox and any 0x prefix.
                            // double.Parse reads the text with the current culture's number
                            // format.
                            code = Motion.mAcm_SetF64Property(axis1.Handle, sPropID, double.Parse(tbData.Text));
                        }
                        else
                        {
                            code = Motion.mAcm_SetF64Property(group1.Handle, sPropID, double.Parse(tbData.Text));
                        }
                        break;
                }
                #endregion check property data

                // This check is reached only when a case ran or the index matched none; parse
                // failures have already thrown into the catch.
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Set property data failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads an arbitrary property, by numeric ID and chosen type, from axis1 or group1 into
        /// the matching data box. Sender selection and ID parsing work as in the set handler.
        /// </summary>
        private void bt_GetPpt_Click(object sender, EventArgs e)
        {
            try
            {
                uint code = (uint)ErrorCode.SUCCESS;
                uint sPropID;

                TextBox tbID, tbData;
                ComboBox cbType;
                CheckBox cbHex;

                // The set and get handlers test different button names, so each button pair must
                // keep these exact names for the axis controls to be chosen.
                if (((Button)sender).Name == "bt_GetAxPpt")
                {
                    tbID = tb_PptAxID;
                    tbData = tb_PptAxData;
                    cbType = cb_PptAxType;
                    cbHex = cb_PptAxHex;
                }
                else
                {
                    tbID = tb_PptGpID;
                    tbData = tb_PptGpData;
                    cbType = cb_PptGpType;
                    cbHex = cb_PptGpHex;
                }

                // Runs before the ID is parsed, so it is called even when the ID text later fails
                // to convert.
                GlobalVar.RefresheTextBox(tbData);

                #region check property ID
                if (tbID.Text.StartsWith("0x") || tbID.Text.StartsWith("0X"))
                {
                    string strTemp = "";
                    if (HexToDec(tbID.Text, ref strTemp))
                    {
                        sPropID = Convert.ToUInt32(strTemp);
                    }
                    else throw new Exception("Input string was not a correct format");
                }
                else sPropID = Convert.ToUInt32(tbID.Text);
                #endregion check property ID

                #region check property data
                // Unlike the fixed getters above, each case writes the box only on success, so a
                // failed read leaves the box as the refresh call left it.
                switch (cbType.SelectedIndex)
                {
                    case 0:
                        uint uvalue = 0;
                        if (((Button)sender).Name == "bt_GetAxPpt")
                        {
                            code = Motion.mAcm_GetU32Property(axis1.Handle, sPropID, ref uvalue);
                        }
                        else
                        {
                            code = Motion.mAcm_GetU32Property(group1.Handle, sPropID, ref uvalue);
                        }
                        if (code == (uint)ErrorCode.SUCCESS)
                        {
                            // Hex output is lowercase with no 0x prefix, e.g. 255 shows as "ff".
                            // The set handler still reads it as hex because it checks the same
                            // checkbox.
                            if (cbHex.Checked) tbData.Text = Convert.ToString(uvalue, 16);
                            else tbData.Text = uvalue.ToString();
                        }
                        break;
                    case 1:
                        int ivalue = 0;
                        if (((Button)sender).Name == "bt_GetAxPpt")
                        {
                            code = Motion.mAcm_GetI32Property(axis1.Handle, sPropID, ref ivalue);
                        }
                        else
                        {
                            code = Motion.mAcm_GetI32Property(group1.Handle, sPropID, ref ivalue);
                        }
                        if (code == (uint)ErrorCode.SUCCESS)
                        {
                            // Base 16 output of an int is two's complement, so -1 shows as
                            // "ffffffff".
                            if (cbHex.Checked) tbData.Text = Convert.ToString(ivalue, 16);
                            else tbData.Text = ivalue.ToString();
                        }
                        break;
                    case 2:
                        double dvalue = 0;
                        if (((Button)sender).Name == "bt_GetAxPpt")
                        {
                            code = Motion.mAcm_GetF64Property(axis1.Handle, sPropID, ref dvalue);
                        }
                        else
                        {
                            code = Motion.mAcm_GetF64Property(group1.Handle, sPropID, ref dvalue);
                        }
                        if (code == (uint)ErrorCode.SUCCESS)
                        { 
                            // The F64 case ignores the hex checkbox and uses the default double
                            // format of the current culture.
                            tbData.Text = dvalue.ToString();
                        }
                        break;
                }
                #endregion check property data

                // If the combo index matched no case, code is still SUCCESS, so the box keeps its
                // refreshed content and no message appears.
                if (code != (uint)ErrorCode.SUCCESS)
                {
                    /*show error message*/
                    StringBuilder errorMessage = new StringBuilder("", 100);
                    Motion.mAcm_GetErrorMessage(code, errorMessage, 100);
                    throw new Exception("Get property data failed with Error Code=[0x" + Convert.ToString((Int64)code, 16) + "]:" + errorMessage);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #endregion parameter property

        /// <summary>
        /// Makes the jerk factor box editable exactly while rdo_SCurve is checked, and read-only in
        /// effect otherwise.
        /// </summary>
        private void rdo_SCurve_CheckedChanged(object sender, EventArgs e)
        {
            tbxJerkFac.Enabled = rdo_SCurve.Checked;
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose, when
            // disposing is true, and only if it was created. base.Dispose runs in both cases so
            // the form's own cleanup still happens.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
