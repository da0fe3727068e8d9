/*
 * Encodes an image as hexadecimal text of its PNG bytes and decodes such text back into a bitmap,
 * so an image can be carried as a string. ImageToString renders the image to PNG in memory and
 * hex-encodes the buffer. StringToBitmap reverses this through GetBytes, which splits the text
 * into digit pairs and converts each pair with HexToByte.
 */
using System;
using System.Text;
using System.Drawing;
using System.Text.RegularExpressions;
using System.IO;

namespace Advantech.EtherCAT
{
    public class IconTransfer
    {
        public static string ImageToString(Image img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ToHexString(ms.ToArray());
            }
        }

        public static Bitmap StringToBitmap(string str)
        {
            MemoryStream ms = new MemoryStream(GetBytes(str));
            // The stream is left open, since the image decoded from it may still read from its
            // stream later.
            return (Bitmap)Image.FromStream(ms);
        }

        protected static string ToHexString(byte[] bytes) // 0xae00cf => "AE00CF"
        {
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();

                for (int i = 0; i < bytes.Length; i++)
                {
                    // Each byte becomes exactly two uppercase digits, so the text is twice as long
                    // as the buffer and GetBytes can split it into fixed pairs.
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }
        protected static byte[] GetBytes(string HexString)
        {
            Regex HexSpace = new Regex(@"\s+", RegexOptions.IgnoreCase);
            // Whitespace is stripped first, so "AE 00\nCF" decodes the same as "AE00CF".
            HexString = HexSpace.Replace(HexString, "");

            byte[] btRet = new byte[HexString.Length / 2];
            string sHexString;
            for (int i = 0, j = 0; i < btRet.Length; i++)
            {
                sHexString = new string(new char[] { HexString[j], HexString[j + 1] });
                btRet[i] = HexToByte(sHexString);
                j += 2;
            }
            return btRet;
        }
        private static byte HexToByte(string hex)
        {
            // byte.Parse with NumberStyles.HexNumber accepts either letter case and throws
            // FormatException on any non-hex digit.
            if (hex.Length > 2 || hex.Length <= 0)
            {
                throw new ArgumentException("hex must be 1 or 2 characters in length");
            }
            return byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
        }
    }
}
