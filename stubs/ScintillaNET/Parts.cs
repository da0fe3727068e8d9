// Stand-in for the outside ScintillaNET 2.x library: the parts the Scintilla control hands out, written from their callers.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Caret
    {
        private readonly Scintilla _owner;
        private bool _highlight;

        internal Caret(Scintilla owner) { _owner = owner; }

        /// <summary>
        /// Kept only; in ScintillaNET this changes how the caret is drawn.
        /// </summary>
        public CaretStyle Style { get; set; }

        /// <summary>The caret's line; setting it puts the caret at the start of that line.</summary>
        public int LineNumber
        {
            get { return _owner.LineFromPosition(_owner.Box.SelectionStart); }
            set
            {
                _owner.Box.Select(_owner.LineStart(value), 0);
                _owner.Box.ScrollToCaret();
            }
        }

        /// <summary>While set, the caret's line is shown selected.</summary>
        public bool HighlightCurrentLine
        {
            get { return _highlight; }
            // Here the caret's line is selected, so typing replaces it; in ScintillaNET this only
            // gives that line a background colour and leaves the selection alone.
            set
            {
                _highlight = value;
                int line = LineNumber;
                _owner.Box.Select(_owner.LineStart(line), value ? _owner.LineEnd(line) - _owner.LineStart(line) : 0);
            }
        }
    }

    public class Margin
    {
        private readonly Scintilla _owner;
        private int _width;

        internal Margin(Scintilla owner, int width) { _owner = owner; _width = width; }

        /// <summary>
        /// Kept only; in ScintillaNET a click in this margin toggles this marker on the clicked
        /// line.
        /// </summary>
        public int AutoToggleMarkerNumber { get; set; }
        public bool IsClickable { get; set; }

        public int Width
        {
            get { return _width; }
            set { _width = value; _owner.UpdateMargins(); }
        }
    }

    /// <summary>Margin0 shows line numbers, Margin1 is the marker margin.</summary>
    public class MarginCollection
    {
        internal MarginCollection(Scintilla owner)
        {
            Margin0 = new Margin(owner, 0);
            Margin1 = new Margin(owner, 16);
        }

        public Margin Margin0 { get; private set; }
        public Margin Margin1 { get; private set; }
    }

    public class Style
    {
        public Style() { Size = 9F; BackColor = SystemColors.Window; ForeColor = SystemColors.WindowText; }

        public float Size { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class StyleCollection
    {
        private readonly Dictionary<int, Style> _styles = new Dictionary<int, Style>();

        public Style this[int index]
        {
            get
            {
                Style style;
                if (!_styles.TryGetValue(index, out style)) _styles[index] = style = new Style();
                return style;
            }
        }

        public Style Default { get { return this[32]; } }
        public Style LineNumber { get { return this[33]; } }
        public Style BraceLight { get { return this[34]; } }
        public Style BraceBad { get { return this[35]; } }
        public Style ControlChar { get { return this[36]; } }
        public Style IndentGuide { get { return this[37]; } }
        public Style LastPredefined { get { return this[39]; } }
        public Style Max { get { return this[127]; } }
    }

    /// <summary>Undo and redo of the editor's own: each text change is kept as the span it replaced.</summary>
    public class UndoRedo
    {
        private class Edit { public int At; public string Removed, Inserted; }

        private readonly Scintilla _owner;
        private readonly Stack<Edit> _undo = new Stack<Edit>(), _redo = new Stack<Edit>();
        private string _last = "";
        private bool _replaying;

        internal UndoRedo(Scintilla owner) { _owner = owner; }

        /// <summary>
        /// Each change the box reports is one undo step, so several Replace calls applied to the
        /// box together undo as one; ScintillaNET records each change separately unless they are
        /// grouped in an undo action.
        /// </summary>
        internal void Record(string now)
        {
            if (!_replaying)
            {
                int p = 0, s = 0;
                while (p < _last.Length && p < now.Length && _last[p] == now[p]) p++;
                while (s < _last.Length - p && s < now.Length - p && _last[_last.Length - 1 - s] == now[now.Length - 1 - s]) s++;
                _undo.Push(new Edit { At = p, Removed = _last.Substring(p, _last.Length - p - s), Inserted = now.Substring(p, now.Length - p - s) });
                _redo.Clear();
            }
            _last = now;
        }

        public void Undo()
        {
            if (_undo.Count == 0) return;
            Edit edit = _undo.Pop();
            Replace(edit.At, edit.Inserted.Length, edit.Removed);
            _redo.Push(edit);
        }

        public void Redo()
        {
            if (_redo.Count == 0) return;
            Edit edit = _redo.Pop();
            Replace(edit.At, edit.Removed.Length, edit.Inserted);
            _undo.Push(edit);
        }

        public void EmptyUndoBuffer()
        {
            _undo.Clear();
            _redo.Clear();
        }

        private void Replace(int at, int length, string text)
        {
            _replaying = true;
            _owner.Box.Select(at, length);
            _owner.Box.SelectedText = text;
            _replaying = false;
        }
    }

    public class Selection
    {
        private readonly Scintilla _owner;
        internal Selection(Scintilla owner) { _owner = owner; }

        /// <summary>
        /// Kept only; ScintillaNET paints the selection in this colour.
        /// </summary>
        public Color BackColor { get; set; }
        public void SelectAll() { _owner.Box.SelectAll(); }
    }

    public class Clipboard
    {
        private readonly Scintilla _owner;
        internal Clipboard(Scintilla owner) { _owner = owner; }

        public void Cut() { _owner.Box.Cut(); }
        public void Copy() { _owner.Box.Copy(); }
        public void Paste() { _owner.Box.Paste(); }
    }

    /// <summary>ShowFind opens a small window that finds the next match from the caret on.</summary>
    public class FindReplace
    {
        private readonly Scintilla _owner;
        internal FindReplace(Scintilla owner) { _owner = owner; }

        public void ShowFind()
        {
            Form form = new Form { Text = "Find", FormBorderStyle = FormBorderStyle.FixedToolWindow, ClientSize = new Size(300, 34), StartPosition = FormStartPosition.CenterParent };
            TextBox what = new TextBox { Location = new Point(6, 6), Width = 200, Text = _owner.Box.SelectedText };
            Button next = new Button { Location = new Point(212, 5), Width = 82, Text = "Find Next" };
            next.Click += delegate
            {
                RichTextBox box = _owner.Box;
                int at = what.Text.Length == 0 ? -1 : box.Find(what.Text, box.SelectionStart + box.SelectionLength, RichTextBoxFinds.None);
                if (at < 0 && what.Text.Length > 0) at = box.Find(what.Text, 0, RichTextBoxFinds.None);
                if (at < 0) return;
                box.Select(at, what.Text.Length);
                box.ScrollToCaret();
            };
            form.AcceptButton = next;
            form.Shown += delegate { what.Focus(); };
            form.Controls.Add(what);
            form.Controls.Add(next);
            form.Show(_owner.FindForm());
        }
    }

    public class Line
    {
        private readonly Scintilla _owner;
        private readonly int _index;

        internal Line(Scintilla owner, int index) { _owner = owner; _index = index; }

        /// <summary>The line's text without its line end; setting it replaces that text only.</summary>
        public string Text
        {
            get { return _owner.Text.Substring(_owner.LineStart(_index), _owner.LineEnd(_index) - _owner.LineStart(_index)); }
            set { _owner.Replace(_owner.LineStart(_index), _owner.LineEnd(_index), value); }
        }
    }

    public class LineCollection
    {
        private readonly Scintilla _owner;
        internal LineCollection(Scintilla owner) { _owner = owner; }

        /// <summary>Lines as the editor counts them: one more than the line ends.</summary>
        public int Count { get { return _owner.LineFromPosition(_owner.Text.Length) + 1; } }
        public Line this[int index] { get { return new Line(_owner, index); } }
    }

    /// <summary>
    /// These keep the value set and do nothing more; in ScintillaNET the modes show blanks and wrap
    /// lines, IsVisible shows line ends, and HorizontalWidth sets the scroll width.
    /// </summary>
    public class Whitespace { public WhitespaceMode Mode { get; set; } }
    public class LineWrapping { public LineWrappingMode Mode { get; set; } }
    public class EndOfLine { public bool IsVisible { get; set; } }
    public class Scrolling { public int HorizontalWidth { get; set; } }
}
