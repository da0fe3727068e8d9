/*
 * Builds one CoE parameter entry from parsed fields. It turns the index into a two-digit hex label
 * with a "16#" prefix and derives a display value from the default string. For enumerated
 * parameters it fills the enum table and, where one matches, uses that enum text as the value.
 * Parent and owner links are stored last.
 */
using System;
using System.Collections.Generic;
using Aga.Controls.Tree;
using System.Windows.Forms;

namespace EthercatTool
{
    public class CoeParaFolderItem : CoeParaItem
    {
        public CoeParaFolderItem(string index, string name, string flags, string datatype, string defaults, int bitsize, int enumnum, string[] text, int[] value,
            string pdoMapping,  CoeParaItem parent, CoeParaBrowserModel owner)
        {
            int subindex = 0;
            // A null index gives subindex 0, so the label is "16#00". Non-numeric text makes
            // int.Parse throw.
            if (index != null)
            {
                subindex = int.Parse(index);
            }
            // For example, index "10" becomes 16#0A.
            Coeindex = "16#" + Convert.ToString(subindex, 16).ToUpper().PadLeft(2, '0');
            Coeparaindex = subindex;
            Coename = name;
            Coeflag = flags;
            Type = datatype;
            Coedefault = defaults;
            if (defaults != "")
            {
                if (datatype == "BOOL")
                {
                    // "16#00" gives False and any other suffix gives True.
                    Coevalue = defaults.Remove(0, 3) == "00" ? bool.FalseString : bool.TrueString;
                }
                else if (defaults.IndexOf("16#") != -1)
                {
                    try
                    {
                        // For example, "16#1F" becomes "16#1F(31)". An unparsable suffix falls
                        // back to the raw default.
                        Coevalue = defaults + "(" + Convert.ToUInt32(defaults.Remove(0, 3), 16).ToString() + ")";
                    }
                    catch (Exception)
                    {
                        Coevalue = defaults;
                    }
                }
                else
                {
                    Coevalue = defaults;
                } 
            }
            else
            {
                Coevalue = defaults;
            }
            Bitsize = bitsize;
            SdoEnumNum = enumnum;
            bool eflag = false;
            if (enumnum > 0)
            {
                // SdoValueEnum, text and value must each hold at least enumnum entries.
                for (int i = 0; i < enumnum;i++ )
                {
                    SdoValueEnum[i].text = text[i];
                    SdoValueEnum[i].value = value[i];
                    // eflag keeps the first enum whose value equals the default.
                    if (defaults != "" && !eflag)
                    {
                        // Assumes every non-empty default carries a three-character prefix and
                        // parses as hex; if the default does not parse, the value set above is kept.
                        try
                        {
                            if (Convert.ToInt32(defaults.Remove(0, 3), 16) == value[i])
                            {
                                Coevalue = text[i];
                                eflag = true;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            PdoMapping = pdoMapping;
            CoeParent = parent;
            CoeOwner = owner;
        }
    }
}
