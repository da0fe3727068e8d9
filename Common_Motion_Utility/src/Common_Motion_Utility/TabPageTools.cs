/*
 * Helpers that wrap one control in a TabPage, docked to fill the page. Captions follow
 * GlobalVar.Lan: "zh-CN" uses the simplified text, "zh-TW" the traditional text, and any other
 * value the default text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common_Motion_Utility
{
    internal static class TabPageTools
    {
        internal static void SetText(Control ctrl, string text, string zh_chs, string zh_tw)
        {
            if (GlobalVar.Lan == "zh-CN")
            {
                ctrl.Text = zh_chs;
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                ctrl.Text = zh_tw;
            }
            else
            {
                ctrl.Text = text;
            }
        }

        /// <summary>
        /// Sets no Name or Text, so the caller must caption the page.
        /// </summary>
        internal static TabPage CreateTabPage(Control control)
        {
            TabPage TpBasic = new TabPage
            {
                BackColor = System.Drawing.Color.Transparent,
                BackgroundImage = null,
            };
            control.Dock = DockStyle.Fill;
            TpBasic.Controls.Add(control);
            return TpBasic;
        }

        /// <summary>
        /// Name is always the default text whatever the language, while Text follows GlobalVar.Lan.
        /// </summary>
        static private TabPage CreateEmptyTabPage(string text, string zh_chs, string zh_tw)
        {
            var TpBasic = new TabPage();
            TpBasic.BackColor = Color.Transparent;
            TpBasic.BackgroundImage = null;
            TpBasic.Name = text;
            if (GlobalVar.Lan == "zh-CN")
            {
                TpBasic.Text = zh_chs;
            }
            else if (GlobalVar.Lan == "zh-TW")
            {
                TpBasic.Text = zh_tw;
            }
            else
            {
                TpBasic.Text = text;
            }
            return TpBasic;
        }

        internal static TabPage CreateEmptyTabPage(string text, string zh_chs, string zh_tw, Control control)
        {
            TabPage TpBasic = CreateEmptyTabPage(text, zh_chs, zh_tw);
            control.Dock = DockStyle.Fill;
            TpBasic.Controls.Add(control);
            return TpBasic;
        }

        /// <summary>
        /// Passes the same text for all three languages, so the caption is identical in every
        /// language.
        /// </summary>
        internal static TabPage CreateEmptyTabPage(string text, Control control)
        {
            TabPage TpBasic = CreateEmptyTabPage(text, text, text);
            control.Dock = DockStyle.Fill;
            TpBasic.Controls.Add(control);
            return TpBasic;
        }
    }
}
