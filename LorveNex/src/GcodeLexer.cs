using System.Drawing;
using ScintillaNET;

namespace LorveNex
{
    /// <summary>
    /// Colours G-code in the editor from its StyleNeeded event: N line numbers, G codes, M codes,
    /// the other address words (X, Y, F, HF, ...) and comments from ';' to the end of the line.
    /// </summary>
    internal static class GcodeLexer
    {
        private const int STYLE_DEFAULT = 0;
        private const int STYLE_LINE_NUMBER = 1;
        private const int STYLE_GCODE = 2;
        private const int STYLE_MCODE = 3;
        private const int STYLE_WORD = 4;
        private const int STYLE_COMMENT = 5;

        public static void StyleNeeded(Scintilla scintilla, Range range)
        {
            scintilla.Styles[STYLE_LINE_NUMBER].ForeColor = Color.Gray;
            scintilla.Styles[STYLE_GCODE].ForeColor = Color.Blue;
            scintilla.Styles[STYLE_MCODE].ForeColor = Color.Purple;
            scintilla.Styles[STYLE_WORD].ForeColor = Color.DarkRed;
            scintilla.Styles[STYLE_COMMENT].ForeColor = Color.Green;

            string text = range.Text;
            int i = 0;
            while (i < text.Length)
            {
                int start = i;
                int style;
                char c = char.ToUpper(text[i]);
                if (c == ';')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                    style = STYLE_COMMENT;
                }
                else if (c >= 'A' && c <= 'Z')
                {
                    // A word is its letters and the number right after them, e.g. "G01" or "X-1.5".
                    while (i < text.Length && char.IsLetter(text[i])) i++;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.' || text[i] == '-' || text[i] == '+')) i++;
                    style = (c == 'N') ? STYLE_LINE_NUMBER : (c == 'G') ? STYLE_GCODE : (c == 'M') ? STYLE_MCODE : STYLE_WORD;
                }
                else
                {
                    while (i < text.Length && text[i] != ';' && !char.IsLetter(text[i])) i++;
                    style = STYLE_DEFAULT;
                }
                scintilla.GetRange(range.Start + start, range.Start + i).SetStyle(style);
            }
        }
    }
}
