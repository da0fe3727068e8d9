// The block parser and the path list of the G-code interpreters (GmcSystem here and in LorveNex):
// GmcBlock splits one G-code line into its words, GmcPathList keeps the segments the interpreter
// adds and draws them on a chart or on a Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text.RegularExpressions;
using ZedGraph;

public class GmcBlock
{
    public int[] GCodeGroup = new int[20];
    public int[] MCodeGroup = new int[2];
    public bool[] AxisFlog;
    public double[] AxisWord;
    public bool[] ArcAxisFlog;
    public double[] ArcAxisWord;
    public int PWord;
    public bool PWordFlog;
    public double RWord;
    public bool RWordFlog;
    public bool HFWordFlog;

    public GmcBlock(uint AxesNum)
    {
        int n = Math.Max((int)AxesNum, 6);
        AxisFlog = new bool[n];
        AxisWord = new double[n];
        ArcAxisFlog = new bool[n];
        ArcAxisWord = new double[n];
        clear();
    }

    public void clear()
    {
        for (int i = 0; i < GCodeGroup.Length; i++) GCodeGroup[i] = -1;
        for (int i = 0; i < MCodeGroup.Length; i++) MCodeGroup[i] = -1;
        for (int i = 0; i < AxisFlog.Length; i++)
        {
            AxisFlog[i] = ArcAxisFlog[i] = false;
            AxisWord[i] = ArcAxisWord[i] = 0;
        }
        PWord = 0; RWord = 0;
        PWordFlog = RWordFlog = HFWordFlog = false;
    }

    /// <summary>LorveNex's GmcSystem: units and work systems in group 6, distance mode in group 3.</summary>
    public int parse(string text)
    {
        return parse(text, false);
    }

    /// <summary>GmcSystem of this library: units in group 2, work systems in group 3, distance mode in group 5.</summary>
    public int parse(string text, int row)
    {
        return parse(text, true);
    }

    // Each word is a letter and a number; X Y Z A B C U V are axes 0..7, I J K the arc centre of axes
    // 0..2, L the repeat count (fourth arc word), P and R as named. The speed commands (HF, LF, F,
    // AC, DC, JERK) are no motion: HF sets HFWordFlog and the axis words after it are speeds.
    // Returns -1 on a word it cannot read.
    private int parse(string text, bool componentGroups)
    {
        int pos = 0;
        bool speeds = false;
        foreach (Match m in Regex.Matches(text, @"(HF|LF|AC|DC|JERK|[A-Z])([-+]?[0-9]*\.?[0-9]*)"))
        {
            if (m.Index != pos) return -1;
            pos = m.Index + m.Length;
            string word = m.Groups[1].Value;
            if (word == "HF") { HFWordFlog = speeds = true; continue; }
            if (word.Length > 1) { speeds = true; continue; }
            if (word == "F") continue;
            double v;
            if (!double.TryParse(m.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return -1;
            char c = word[0];
            if (speeds && "XYZABCUV".IndexOf(c) >= 0) continue;
            int axis = "XYZABCUV".IndexOf(c);
            int arc = "IJKL".IndexOf(c);
            if (axis >= 0 && axis < AxisFlog.Length) { AxisFlog[axis] = true; AxisWord[axis] = v; }
            else if (arc >= 0) { ArcAxisFlog[arc] = true; ArcAxisWord[arc] = v; }
            else if (c == 'G')
            {
                int g = (int)v;
                int group = GroupOf(g, componentGroups);
                if (group >= 0) GCodeGroup[group] = g;
            }
            else if (c == 'M')
            {
                int mc = (int)v;
                if (mc == 0 || mc == 1 || mc == 2 || mc == 30) MCodeGroup[0] = mc;
                else if (mc >= 96 && mc <= 99) MCodeGroup[1] = mc;
            }
            else if (c == 'P') { PWord = (int)v; PWordFlog = true; }
            else if (c == 'R') { RWord = v; RWordFlog = true; }
            else if (c != 'N') return -1;
        }
        return pos == text.Length ? 0 : -1;
    }

    private static int GroupOf(int g, bool componentGroups)
    {
        if (g == 4 || g == 10 || g == 53 || g == 92) return 0;
        if (g <= 3 || (g >= 27 && g <= 29) || (g >= 73 && g <= 89)) return 1;
        if (g >= 17 && g <= 19) return componentGroups ? 4 : 2;
        if (g == 20 || g == 21) return componentGroups ? 2 : 6;
        if (g >= 54 && g <= 59) return componentGroups ? 3 : 6;
        if (g == 90 || g == 91) return componentGroups ? 5 : 3;
        if (g >= 40 && g <= 42) return 7;
        if (g == 43 || g == 44 || g == 49) return 8;
        return -1;
    }
}

public class GmcPathList
{
    private enum Kind { Line, DashLine, Arc }

    private class Segment
    {
        public Kind kind;
        public PointF[] points;
    }

    private List<Segment> segments = new List<Segment>();
    private List<PointF> blackPath = new List<PointF>();
    private RectangleF bounds = RectangleF.Empty;
    private bool hasBounds;

    /// <summary>Pan in pixels (mouse drag) and origin in path units; scale is pixels per unit.</summary>
    public PointF offset;
    public PointF offset2;
    public float scale = 1f;
    /// <summary>Draw(Graphics) fits the whole path into the visible area.</summary>
    public bool AutoSize = true;

    public void AddLine(float x1, float y1, float x2, float y2)
    {
        Add(Kind.Line, new PointF[] { new PointF(x1, y1), new PointF(x2, y2) });
    }

    public void AddDashLine(float x1, float y1, float x2, float y2)
    {
        Add(Kind.DashLine, new PointF[] { new PointF(x1, y1), new PointF(x2, y2) });
    }

    /// <summary>Arc of the circle in rect, angles in degrees counter-clockwise from +X.</summary>
    public void AddArc(RectangleF rect, float startAngle, float sweepAngle, PointF MaxPoint, PointF MinPoint)
    {
        int n = Math.Max(2, (int)(Math.Abs(sweepAngle) / 5) + 1);
        PointF[] pts = new PointF[n + 1];
        double cx = rect.X + rect.Width / 2, cy = rect.Y + rect.Height / 2, r = rect.Width / 2;
        for (int i = 0; i <= n; i++)
        {
            double a = (startAngle + sweepAngle * i / n) * Math.PI / 180;
            pts[i] = new PointF((float)(cx + r * Math.Cos(a)), (float)(cy + r * Math.Sin(a)));
        }
        Add(Kind.Arc, pts);
    }

    public void AddBlackPoint(float x, float y)
    {
        blackPath.Add(new PointF(x, y));
        Grow(new PointF(x, y));
    }

    public void BlackPathClear()
    {
        blackPath.Clear();
    }

    public void Clear()
    {
        segments.Clear();
        blackPath.Clear();
        hasBounds = false;
        bounds = RectangleF.Empty;
    }

    private void Add(Kind kind, PointF[] pts)
    {
        segments.Add(new Segment { kind = kind, points = pts });
        foreach (PointF p in pts) Grow(p);
    }

    private void Grow(PointF p)
    {
        if (!hasBounds) { bounds = new RectangleF(p, SizeF.Empty); hasBounds = true; return; }
        bounds = RectangleF.FromLTRB(Math.Min(bounds.Left, p.X), Math.Min(bounds.Top, p.Y),
                                     Math.Max(bounds.Right, p.X), Math.Max(bounds.Bottom, p.Y));
    }

    /// <summary>Puts every segment on the chart as a curve (rapid moves dashed); false when there is none.</summary>
    public bool Draw(ZedGraphControl graph, int alpha)
    {
        GraphPane pane = graph.GraphPane;
        pane.CurveList.Clear();
        Color solid = Color.FromArgb(alpha, Color.Blue), dash = Color.FromArgb(alpha, Color.Gray);
        foreach (Segment s in segments)
        {
            PointPairList list = new PointPairList();
            foreach (PointF p in s.points) list.Add(p.X, p.Y);
            LineItem curve = pane.AddCurve("", list, s.kind == Kind.DashLine ? dash : solid, SymbolType.None);
            if (s.kind == Kind.DashLine) curve.Line.Style = DashStyle.Dash;
        }
        if (blackPath.Count > 0)
        {
            PointPairList list = new PointPairList();
            foreach (PointF p in blackPath) list.Add(p.X, p.Y);
            pane.AddCurve("", list, Color.Black, SymbolType.None);
        }
        graph.AxisChange();
        return segments.Count > 0 || blackPath.Count > 0;
    }

    /// <summary>Draws the path (Y up) and the black path on g; with AutoSize the path fills the visible area.</summary>
    public bool Draw(Graphics g)
    {
        RectangleF clip = g.VisibleClipBounds;
        g.Clear(Color.White);
        if (!hasBounds) return false;
        if (AutoSize)
        {
            float w = Math.Max(bounds.Width, 1e-3f), h = Math.Max(bounds.Height, 1e-3f);
            scale = 0.9f * Math.Min(clip.Width / w, clip.Height / h);
            offset = PointF.Empty;
            offset2 = new PointF(bounds.X - (clip.Width / scale - bounds.Width) / 2,
                                 bounds.Y - (clip.Height / scale - bounds.Height) / 2);
        }
        Func<PointF, PointF> map = p => new PointF((p.X - offset2.X) * scale + offset.X,
                                                   clip.Height - (p.Y - offset2.Y) * scale + offset.Y);
        using (Pen solid = new Pen(Color.Blue), dash = new Pen(Color.Gray), black = new Pen(Color.Black))
        {
            dash.DashStyle = DashStyle.Dash;
            foreach (Segment s in segments)
                g.DrawLines(s.kind == Kind.DashLine ? dash : solid, Array.ConvertAll(s.points, p => map(p)));
            if (blackPath.Count > 1)
                g.DrawLines(black, blackPath.ConvertAll(p => map(p)).ToArray());
        }
        return true;
    }
}
