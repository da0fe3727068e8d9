// Stand-in for the outside Scintilla editor control of ScintillaNET 2.x (over the native SciLexer.dll),
// written from its callers: a RichTextBox with a line-number/marker margin and the members they use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ScintillaNET
{
    public enum CaretStyle { Invisible, Line, Block }
    public enum WhitespaceMode { Invisible, VisibleAlways, VisibleAfterIndent }
    public enum LineWrappingMode { None, Word, Char }

    public class Scintilla : Control, ISupportInitialize
    {
        internal readonly RichTextBox Box;
        private readonly Panel _margin = new Panel { Dock = DockStyle.Left };
        private bool _modified, _styling, _restylePending, _replacePending;
        private string _text = "";

        public Scintilla()
        {
            Box = new EditBox(this) { Dock = DockStyle.Fill, WordWrap = false, AcceptsTab = true, DetectUrls = false, BorderStyle = BorderStyle.None, HideSelection = false };
            Caret = new Caret(this);
            Margins = new MarginCollection(this);
            Styles = new StyleCollection();
            UndoRedo = new UndoRedo(this);
            Selection = new Selection(this);
            Clipboard = new Clipboard(this);
            FindReplace = new FindReplace(this);
            Lines = new LineCollection(this);
            Whitespace = new Whitespace();
            LineWrapping = new LineWrapping();
            EndOfLine = new EndOfLine();
            Scrolling = new Scrolling();
            Encoding = Encoding.Default;
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.KeyUp += (s, e) => OnKeyUp(e);
            Box.KeyPress += (s, e) => OnKeyPress(e);
            Box.TextChanged += delegate
            {
                if (_styling) return;
                _text = Box.Text;
                UndoRedo.Record(_text);
                Modified = true;
                PostRestyle();
            };
            Box.VScroll += delegate { if (!_styling) PostRestyle(); };
            Box.SelectionChanged += delegate { _margin.Invalidate(); };
            _margin.Paint += PaintMargin;
            _margin.MouseDown += MarginMouseDown;
            Controls.Add(Box);
            Controls.Add(_margin);
            UpdateMargins();
        }

        public Caret Caret { get; private set; }
        public MarginCollection Margins { get; private set; }
        public StyleCollection Styles { get; private set; }
        public UndoRedo UndoRedo { get; private set; }
        public Selection Selection { get; private set; }
        public Clipboard Clipboard { get; private set; }
        public FindReplace FindReplace { get; private set; }
        public LineCollection Lines { get; private set; }
        public Whitespace Whitespace { get; private set; }
        public LineWrapping LineWrapping { get; private set; }
        public EndOfLine EndOfLine { get; private set; }
        public Scrolling Scrolling { get; private set; }
        /// <summary>
        /// Kept only; in ScintillaNET it enlarges or shrinks the text by this many points.
        /// </summary>
        public int Zoom { get; set; }
        public Encoding Encoding { get; set; }

        public event EventHandler<MarginClickEventArgs> MarginClick;
        public event EventHandler<StyleNeededEventArgs> StyleNeeded;
        public event EventHandler ModifiedChanged;

        public override string Text
        {
            get { return _text; }
            set { Box.Text = value; }
        }

        /// <summary>The text in Encoding, ended by one NUL byte.</summary>
        public byte[] RawText
        {
            get
            {
                byte[] text = Encoding.GetBytes(_text);
                Array.Resize(ref text, text.Length + 1);
                return text;
            }
        }

        /// <summary>
        /// Any text change sets this, and it turns false only when set so; in ScintillaNET it
        /// follows the save point, so undoing back to the saved text also clears it.
        /// </summary>
        public bool Modified
        {
            get { return _modified; }
            set
            {
                if (_modified == value) return;
                _modified = value;
                if (ModifiedChanged != null) ModifiedChanged(this, EventArgs.Empty);
            }
        }

        public void AppendText(string text) { Box.AppendText(text); }

        /// <summary>Inserts at the caret and leaves the caret after the text.</summary>
        public void InsertText(string text)
        {
            Box.Select(Box.SelectionStart, 0);
            Box.SelectedText = text;
        }

        /// <summary>Replaces a span of the text at once; the box takes the new text in one go once the caller is done,
        /// as putting each of many lines into the box one by one (caret and view moving with each) takes seconds.</summary>
        internal void Replace(int start, int end, string text)
        {
            _text = _text.Substring(0, start) + text + _text.Substring(end);
            Modified = true;
            if (_replacePending) return;
            _replacePending = true;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)ApplyText); else ApplyText();
        }

        private void ApplyText()
        {
            _replacePending = false;
            int selStart = Box.SelectionStart;
            Box.Text = _text;
            Box.Select(selStart, 0);
        }

        public Range GetRange(int start, int end) { return new Range(this, start, end); }

        public void BeginInit() { }

        /// <summary>
        /// Only the Default style's back colour and size reach the box, and only here; in
        /// ScintillaNET a style change shows at once.
        /// </summary>
        public void EndInit()
        {
            Box.BackColor = Styles.Default.BackColor;
            Box.Font = new Font(Font.FontFamily, Styles.Default.Size);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Box.Focus();
        }

        internal int LineStart(int line)
        {
            string text = _text;
            int start = 0;
            for (int i = 0; i < line && start >= 0; i++)
            {
                start = text.IndexOf('\n', start);
                if (start >= 0) start++;
            }
            return start < 0 ? text.Length : start;
        }

        /// <summary>Where the line's text ends, before its line end.</summary>
        internal int LineEnd(int line)
        {
            string text = _text;
            int end = text.IndexOf('\n', LineStart(line));
            if (end < 0) return text.Length;
            return end > 0 && text[end - 1] == '\r' ? end - 1 : end;
        }

        internal int LineFromPosition(int position)
        {
            string text = _text;
            int line = 0;
            for (int i = 0; i < position && i < text.Length; i++) if (text[i] == '\n') line++;
            return line;
        }

        internal void UpdateMargins()
        {
            _margin.Width = Margins.Margin0.Width + Margins.Margin1.Width;
            _margin.Invalidate();
        }

        private int FirstVisibleLine() { return LineFromPosition(Box.GetCharIndexFromPosition(new Point(1, 1))); }

        private void PaintMargin(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            if (Margins.Margin0.Width == 0 || Box.TextLength == 0) return;
            int count = Lines.Count;
            for (int line = FirstVisibleLine(); line < count; line++)
            {
                int y = Box.GetPositionFromCharIndex(LineStart(line)).Y;
                if (y > Box.Height) break;
                TextRenderer.DrawText(e.Graphics, (line + 1).ToString(), Box.Font, new Rectangle(0, y, Margins.Margin0.Width - 2, Box.Font.Height), SystemColors.GrayText, TextFormatFlags.Right);
            }
        }

        private void MarginMouseDown(object sender, MouseEventArgs e)
        {
            int margin = e.X < Margins.Margin0.Width ? 0 : 1;
            if (MarginClick != null && (margin == 0 ? Margins.Margin0 : Margins.Margin1).IsClickable)
                MarginClick(this, new MarginClickEventArgs(margin, LineFromPosition(Box.GetCharIndexFromPosition(new Point(1, e.Y)))));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PostRestyle();
        }

        private void PostRestyle()
        {
            _margin.Invalidate();
            if (_restylePending || !IsHandleCreated) return;
            _restylePending = true;
            BeginInvoke((MethodInvoker)Restyle);
        }

        /// <summary>Asks StyleNeeded to colour the lines now in view, once the edit that asked for it is done.</summary>
        private void Restyle()
        {
            _restylePending = false;
            if (StyleNeeded == null || _styling) return;
            int start = LineStart(FirstVisibleLine());
            int end = LineEnd(LineFromPosition(Box.GetCharIndexFromPosition(new Point(1, Box.Height - 1))));
            StyleNeeded(this, new StyleNeededEventArgs(new Range(this, start, end)));
        }

        internal void SetStyle(int start, int end, int style)
        {
            if (_styling || end <= start) return;
            // Blanks and line ends show no colour; colouring a line end makes the box put text typed at that line's end after it.
            if (_text.Substring(start, end - start).Trim().Length == 0) return;
            _styling = true;
            int selStart = Box.SelectionStart, selLength = Box.SelectionLength;
            Box.Select(start, end - start);
            // Only the ForeColor is applied; ScintillaNET gives the span the whole style, back
            // colour and font size included.
            Box.SelectionColor = Styles[style].ForeColor;
            Box.Select(selStart, selLength);
            _styling = false;
        }
    }

    /// <summary>The text box inside; its undo keys go to the editor's own undo.</summary>
    internal class EditBox : RichTextBox
    {
        private readonly Scintilla _owner;
        internal EditBox(Scintilla owner) { _owner = owner; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Z)) { _owner.UndoRedo.Undo(); return true; }
            if (keyData == (Keys.Control | Keys.Y)) { _owner.UndoRedo.Redo(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>A span of the text; SetStyle colours it with the ForeColor of Styles[style].</summary>
    public class Range
    {
        private readonly Scintilla _owner;

        internal Range(Scintilla owner, int start, int end)
        {
            _owner = owner;
            Start = start;
            End = end;
        }

        public int Start { get; private set; }
        public int End { get; private set; }
        public string Text { get { return _owner.Text.Substring(Start, End - Start); } }
        public void SetStyle(int style) { _owner.SetStyle(Start, End, style); }
    }

    public class StyleNeededEventArgs : EventArgs
    {
        public StyleNeededEventArgs(Range range) { Range = range; }
        public Range Range { get; private set; }
    }

    public class MarginClickEventArgs : EventArgs
    {
        public MarginClickEventArgs(int margin, int line) { Margin = margin; Line = line; }
        public int Margin { get; private set; }
        public int Line { get; private set; }
    }
}
