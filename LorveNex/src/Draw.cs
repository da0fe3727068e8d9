/*
 * Draws line and arc records onto a GDI+ Graphics surface with a red pen one pixel wide. The
 * upper-case structs carry extra name and width strings next to their geometry. The mixed-case
 * ones carry Z and endpoint values that Draw does not read. LINE, Line and Arc mirror Y so that
 * larger Y values appear higher on screen, while ARC draws its coordinates as given.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorveNex
{
    public struct LINE
    {
        public string LName;
        public double StartX;
        public double StartY;
        public double EndX;
        public double EndY;
        public string colornum;
        public string lwidth;

        /// <summary>
        /// Y is mirrored against the supplied height and X passes through unchanged: with height
        /// 480, StartY 100 lands on pixel row 380.
        /// </summary>
        public void Draw(Graphics GX, double height)
        {
            Pen p;

            p = new Pen(System.Drawing.Color.Red, 1);
            GX.DrawLine(p, (float)StartX, (float)(height - StartY), (float)EndX, (float)(height - EndY));
        }
    }



    public struct Line
    {
        public double StartX;
        public double StartY;
        public double StartZ;
        public double EndX;
        public double EndY;
        public double EndZ;
        /// <summary>
        /// The height argument is not read. Y is mirrored against a fixed 480, so StartY 100 draws
        /// at row 380 whatever the surface size. The Z values are ignored.
        /// </summary>
        public void Draw(Graphics GX, double height)
        {
            Pen p;
            float startx, starty, endx, endy;

            p = new Pen(System.Drawing.Color.Red, 1);
            startx = (float)StartX;
            starty = (float)(480 - StartY);
            endx = (float)EndX;
            endy = (float)(480 - EndY);
            GX.DrawLine(p, (float)StartX, (float)(480 - StartY), (float)EndX, (float)(480 - EndY));
        }
    }

    public struct ARC
    {

        public string LName;
        public double CenterX;
        public double CenterY;
        public double Radiu;
        public double SAngle;
        public double EAngle;
        public string lwidth;

        /// <summary>
        /// The bounding square starts at the center minus the radius and is twice the radius wide:
        /// center (100,100) with radius 50 gives a 100-by-100 square at (50,50). The sweep is
        /// EAngle minus SAngle, with no Y mirroring.
        /// </summary>
        public void Draw(Graphics GX)
        {
            Pen p;

            p = new Pen(System.Drawing.Color.Red, 1);
            GX.DrawArc(p, (float)(CenterX - Radiu), (float)(CenterY - Radiu), (float)(Radiu * 2),
                (float)(Radiu * 2), (float)SAngle, (float)(EAngle - SAngle));
        }

    }

    public struct Arc
    {
        public double CenterX;
        public double CenterY;
        public double CenterZ;
        public double Radiu;
        public double Start_X;
        public double Start_Y;
        public double End_X;
        public double End_Y;
        public uint MoveDirection;
        public double SAngle;
        public double EAngle;
        /// <summary>
        /// Center Y is mirrored against 480 and the start angle becomes 360 minus SAngle. With
        /// SAngle 30 and EAngle 90, the first branch starts at 330 and sweeps 300. With SAngle 90
        /// and EAngle 30, the second branch starts at 270 and sweeps 60.
        /// </summary>
        public void Draw(Graphics GX)
        {
            Pen p;
            float startx, starty, endx, endy;

            p = new Pen(System.Drawing.Color.Red, 1);
            startx = (float)CenterX;
            starty = (float)(480 - CenterY);
            if (EAngle > SAngle)
                GX.DrawArc(p, (float)(startx - Radiu), (float)(starty - Radiu),
                    (float)(Radiu * 2),
                    (float)(Radiu * 2), (float)(360.0 - SAngle), (float)(360 - (EAngle - SAngle)));
            else
                GX.DrawArc(p, (float)(startx - Radiu), (float)(starty - Radiu),
                    (float)(Radiu * 2),
                    (float)(Radiu * 2), (float)(360 - SAngle), (float)(SAngle - EAngle));

        }
    }
}
