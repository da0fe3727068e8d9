/*
 * Holds process-wide static state shared by the forms and tree models: the configuration cache
 * folder, fixed-size arrays of slave devices and their ESI descriptions indexed by slave position,
 * copy buffers for duplicating a slave, and the loaded ENI configuration that the PDO tree models
 * read. It also turns ESI icon data, given as hex text or raw bytes, into images, converts spaced
 * hex strings into byte arrays, and provides KeyPress handlers that limit what a TextBox accepts.
 * GetConfigDirectory creates its folder on demand, so callers, including the static initializer of
 * InstallSlavePath, can rely on that folder existing.
 */
using EthercatTool.EtherCAT.ENI;
using EthercatTool.EtherCAT.ESI;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EthercatTool
{
    public class GlobalVar
    {
        /// <summary>
        /// Evaluated once, when the class is first used; because GetConfigDirectory creates the
        /// config folder, touching any GlobalVar member makes that folder exist, though the
        /// EsiFiles subfolder itself is not created here.
        /// </summary>
        internal static string InstallSlavePath = Path.Combine(GetConfigDirectory(), @"Cache\EsiFiles");//真正安装路径

        /// <summary>
        /// Returns the config folder path with a trailing backslash, so callers can append a
        /// relative path by plain string concatenation, as the tree model constructors do with
        /// Cache\EsiFiles\. CreateDirectory runs only when the folder is missing, and an I/O or
        /// permission failure propagates to the caller.
        /// </summary>
        public static String GetConfigDirectory()
        {
            string configDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Advantech\Common Motion Utility\ConfigFiles\");
            if (!Directory.Exists(configDir))
            {
                Directory.CreateDirectory(configDir);
            }
            return configDir;
        }

        /// <summary>槽数量</summary>
        public static int slvdDviceCount = 0;
        /// <summary>从站设备共享数组</summary>
        public static SlaveDevice[] slaveDevice = new SlaveDevice[1000];
        /// <summary>从站ESI设备信息共享数组</summary>
        public static EtherCATInfoDescriptionsDevice[] SlaveDeviceEsiInfo = new EtherCATInfoDescriptionsDevice[1000];
        /// <summary>从站设备共享临时变量存储，供拷贝从站时使用</summary>
        public static SlaveDevice slaveDevice_copy = new SlaveDevice();
        /// <summary>从站ESI设备信息共享临时变量存储，供拷贝从站时使用</summary>
        public static EtherCATInfoDescriptionsDevice SlaveDeviceEsiInfo_copy = new EtherCATInfoDescriptionsDevice();
        /// <summary>从站ENI配置共享临时变量存储，供拷贝从站时使用</summary>
        public static EtherCATConfigConfig SlaveConfig_copy;
        /// <summary>全局ENI配置文件信息</summary>
        public static EtherCATConfig AM3120 = new EtherCATConfig();
        /// <summary>临时加载ENI配置文件信息</summary>
        public static EtherCATConfig AM3120Load = new EtherCATConfig();

        /// <summary>
        /// Builds an image from ESI icon data, with ImageDataType choosing how ImageData is read.
        /// The hex-text forms are decoded two characters per byte, so "FFD8" becomes {0xFF, 0xD8}.
        /// Null data, an unknown type, bad hex or bytes the image decoder cannot read all give null
        /// instead of an exception.
        /// </summary>
        public static Image GetImage(ItemChoiceType5 ImageDataType, Object ImageData)
        {
            // The stream is left open, because an Image loaded from a stream needs that stream to
            // stay open while the image is in use.
            MemoryStream imgByte = new MemoryStream();
            //从站设备类型
            switch (ImageDataType)
            {
                // Hex-text case: ImageData is converted to a string and parsed as pairs of hex
                // digits.
                case ItemChoiceType5.Image16x14:
                    try
                    {
                        if (ImageData != null)
                        {
                            //上述图片数据
                            string imageSt = Convert.ToString(ImageData);
                            // Integer division drops a final unpaired character, so a 5-character
                            // string yields 2 bytes.
                            string[] SliptedValues = new string[imageSt.Length / 2];
                            Byte[] IByteArry = new Byte[SliptedValues.Length];
                            for (int i = 0; i < SliptedValues.Length; i++)
                            {
                                SliptedValues[i] = imageSt.Substring(i * 2, 2);
                                // Convert.ToByte throws FormatException on a non-hex pair, and the
                                // catch below turns that into a null result.
                                IByteArry[i] = Convert.ToByte(SliptedValues[i], 16);
                            }
                            //将字节数组写入流
                            imgByte.Write(IByteArry, 0, IByteArry.Length);
                            // An empty or unrecognised byte sequence makes Image.FromStream throw,
                            // which also ends in null.
                            return Image.FromStream(imgByte);
                        }
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                    // Reached only when ImageData is null, and falls through to the final null
                    // return.
                    break;
                // Raw-bytes case: ImageData must already be a byte array, and any other type fails
                // the cast and returns null.
                case ItemChoiceType5.ImageData16x14:
                    try
                    {
                        if (ImageData != null)
                        {
                            Byte[] IByteArry = (Byte[])ImageData;
                            //将字节数组写入流
                            imgByte.Write(IByteArry, 0, IByteArry.Length);
                            return Image.FromStream(imgByte);
                        }
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                    break;
                // Decoded exactly like the hex-text case above.
                case ItemChoiceType5.ImageFile16x14:
                    try
                    {
                        if (ImageData != null)
                        {
                            //上述图片数据
                            string imageSt = Convert.ToString(ImageData);
                            string[] SliptedValues = new string[imageSt.Length / 2];
                            Byte[] IByteArry = new Byte[SliptedValues.Length];
                            for (int i = 0; i < SliptedValues.Length; i++)
                            {
                                SliptedValues[i] = imageSt.Substring(i * 2, 2);
                                IByteArry[i] = Convert.ToByte(SliptedValues[i], 16);
                            }
                            //将字节数组写入流
                            imgByte.Write(IByteArry, 0, IByteArry.Length);
                            return Image.FromStream(imgByte);
                        }
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                    break;
                default:
                    break;
            }
            return null;
        }


        /// <summary>
        /// 将字符串转换为Byte[]
        /// </summary>
        /// <param name="HexString">十六进制字符串</param>
        /// <returns>转换后Byte[]</returns>
        public static byte[] HexStringToByteArray_CompleteAccess(String HexString)
        {
            // Spaces are removed first, so "12 AB" and "12AB" both give {0x12, 0xAB}; a null
            // argument throws NullReferenceException here.
            HexString = HexString.Replace(" ", "");
            // An odd digit count gets a leading zero so the value keeps its meaning: "123" becomes
            // "0123" and yields {0x01, 0x23}.
            if ((HexString.Length % 2) != 0)
                HexString = "0" + HexString;

            byte[] returnBytes = new byte[HexString.Length / 2];
            int j = 0;
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // A non-hex character throws FormatException, which is not caught in this method.
                int v = Convert.ToInt32(HexString.Substring(i * 2, 2), 16);
                returnBytes[j] = (byte)v;
                j++;
            }
            return returnBytes;
        }
        /// <summary>
        /// KeyPress handler for signed decimals: it accepts digits, Backspace (8), Enter (13), a
        /// single minus sign and a single decimal point, and setting Handled discards any other
        /// key. The sender is cast to TextBox, so attaching this handler to another control type
        /// throws InvalidCastException.
        /// </summary>
        public static void OnlyEnterNumber(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8) && (e.KeyChar != 13) && (e.KeyChar != '-') && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            // The minus sign is accepted only with the caret at position 0 and only if the text
            // does not already hold one; the checks look at the text before the key is applied.
            if (e.KeyChar == '-' && (((TextBox)sender).SelectionStart != 0 || ((TextBox)sender).Text.IndexOf("-") >= 0))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 只输入数字和小数点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnlyEnterPlusNumber(Object sender, KeyPressEventArgs e)
        {
            // Same filter as OnlyEnterNumber without the minus sign, so only unsigned decimals get
            // through; a second '.' is rejected by the check below.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8) && (e.KeyChar != 13) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 只输入整数 可以为负数0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnlyEnterInt(Object sender, KeyPressEventArgs e)
        {
            // Integer variant: the decimal point is left out of the allowed set, and the minus
            // sign keeps the same position-0, only-once rule.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8) && (e.KeyChar != 13) && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && (((TextBox)sender).SelectionStart != 0 || ((TextBox)sender).Text.IndexOf("-") >= 0))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 只输入正整数 不为0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnlyEnterPlusInt(Object sender, KeyPressEventArgs e)
        {
            // While Control is held nothing is filtered, so shortcut characters such as Ctrl+C or
            // Ctrl+V, which arrive as control codes, still reach the TextBox for copy and paste.
            if (((Control.ModifierKeys & Keys.Control) != Keys.Control))
            {
                if ((e.KeyChar <= 48 || e.KeyChar > 57) && (e.KeyChar != 8) && (e.KeyChar != 13))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 只输入正整数 可以为0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnlyEnterPlusIntAndZero(Object sender, KeyPressEventArgs e)
        {
            // Same Control pass-through as OnlyEnterPlusInt; otherwise every digit 0 to 9 is
            // allowed, along with Backspace and Enter.
            if (((Control.ModifierKeys & Keys.Control) != Keys.Control))
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8) && (e.KeyChar != 13))
                {
                    e.Handled = true;
                }
            }
        }
    }
}
