using System;
using System.Windows.Forms;

namespace LorveNex
{
    /// <summary>
    /// Inside namespace LorveNex, the name Type binds to this enum rather than System.Type.
    /// </summary>
    public enum Type
    {
        XX = 0x00,
        LINE = 0x01,
        ARC = 0x02,
    }
    public enum Direction
    {
        CW = 0,
        CCW = 1,
    }

    public struct Sample
    {
        uint Sample_Type;
        HPosition Start_Point;
        HPosition End_Point;

        struct Union
        {
            HLine my_line;

            HCircle my_circle;

            HArc my_harc;

        };
    }
    struct HLine
    {
        HPosition Start_Point;
        HPosition End_Point;
    }
    struct HCircle
    {
        HPosition Center;
        double r;
    }
    struct HArc
    {
        HPosition Center;
        double r;
        double Start_Angle;
        double End_Angle;
    }
    struct HPosition
    {
        double x, y, z;
    }

    public struct Locus
    {
        public uint Type;
        public double CenterX;
        public double CenterY;
        public double EndX;
        public double EndY;
        public uint Direction;
    };

    public struct Draw_Locus
    {   // Change PathLoc(PathList) into Draw_LocusList
        public double StartX;
        public double StartY;
        public double EndX;
        public double EndY;
        public bool Locus;
    };
    /// <summary>
    /// Line is 2 and Arc is 3 here, while in Type LINE is 1 and ARC is 2, so a direct cast between
    /// the two enums changes the shape.
    /// </summary>
    enum PathTypes
    {
        DashLine = 1,
        Line,
        Arc
    };

    public enum ITEMDATATYPE
    {
        NONE = 0,
        TEXT = 1,
        NUMBER = 2,
        IMAGE = 3,
    }

    public struct LAYER
    {
        public string name;
        public string colornum;
        public string lstyle;
        public string lwidth;
    }

    /// <summary>
    /// Copying this struct shares the point arrays, because arrays are reference types.
    /// </summary>
    public struct LWPOLYLINE
    {
        public string LName;
        public string lwidth;
        public string colornum;
        public int PointCount;
        public int Flag;
        public double[] pointx;
        public double[] pointy;
        public double[] converxity;
    }

    public struct SPLINE
    {
        public string LName;
        public string lwidth;
        public string colornum;
        public int Flag;
        public int Count;
        public double[] throughpx;
        public double[] throughpy;
        public double SVertorX;
        public double SVertorY;
        public double EVertorX;
        public double EVertorY;
    }

    public enum _ADVANTECH_GMCODE_CMD_CODE
    {
        /// <summary>
        /// CMD_START, CMD_G_START and CMD_G0 all share the value 0, so a switch on this enum can
        /// hold only one of them.
        /// </summary>
        CMD_START = 0,
        CMD_G_START = 0,
        CMD_G0 = 0,
        /// <summary>
        /// G codes are numbered as ten times the G number, so G1 is 10 and G42 is 420, which leaves
        /// room for sub-variants such as G421 at 421.
        /// </summary>
        CMD_G1 = 10,
        CMD_G2 = 20,
        CMD_G3 = 30,
        CMD_G4 = 40,
        CMD_G10 = 100,
        CMD_G17 = 170,
        CMD_G18 = 180,
        CMD_G19 = 190,
        CMD_G20 = 200,
        CMD_G21 = 210,
        CMD_G27 = 270,
        CMD_G28 = 280,
        CMD_G29 = 290,
        CMD_G40 = 400,
        CMD_G41 = 410,
        CMD_G42 = 420,
        CMD_G421 = 421,
        CMD_G43 = 430,
        CMD_G44 = 440,
        CMD_G49 = 490,
        CMD_G53 = 530,
        CMD_G54 = 540,
        CMD_G55 = 550,
        CMD_G56 = 560,
        CMD_G57 = 570,
        CMD_G58 = 580,
        CMD_G59 = 590,
        CMD_G62 = 620,
        CMD_G64 = 640,
        CMD_G65 = 650,
        CMD_G66 = 660,
        CMD_G67 = 670,
        CMD_G73 = 730,
        CMD_G74 = 740,
        CMD_G76 = 760,
        CMD_G80 = 800,
        CMD_G81 = 810,
        CMD_G82 = 820,
        CMD_G83 = 830,
        CMD_G84 = 840,
        CMD_G85 = 850,
        CMD_G86 = 860,
        CMD_G87 = 870,
        CMD_G88 = 880,
        CMD_G89 = 890,
        CMD_G90 = 900,
        CMD_G91 = 910,
        CMD_G92 = 920,
        CMD_GCUSTOM = 921,
        /// <summary>
        /// G200 and G300 share their values with the custom range bounds 2000 and 3000.
        /// </summary>
        CMD_G200 = 2000,
        CMD_GCUSTOM_START = 2000,
        CMD_G300 = 3000,
        CMD_GCUSTOM_END = 3000,
        /// <summary>
        /// M codes are numbered as the M number plus 3001, so M30 is 3031 and M99 is 3100.
        /// </summary>
        CMD_M_START = 3001,
        CMD_M0 = 3001,
        CMD_M1 = 3002,
        CMD_M2 = 3003,
        CMD_M30 = 3031,
        CMD_M48 = 3049,
        CMD_M49 = 3050,
        CMD_M60 = 3061,
        CMD_M96 = 3097,
        CMD_M97 = 3098,
        CMD_M98 = 3099,
        CMD_M99 = 3100,
        CMD_MCUSTOM = 3101,
        CMD_AC = 3102,
        CMD_DC = 3103,
        CMD_F = 3104,
        CMD_HF = 3105,
        CMD_LF = 3106,
        CMD_JERK = 3107,
        CMD_SSPND = 3108,
        CMD_SSVEL = 3109,
        CMD_SSTA = 3110,
        CMD_SSTP = 3111,
        CMD_TSV = 3112,
        CMD_TIN = 3113,
        CMD_TSTP = 3114,
        CMD_EGSTA = 3115,
        CMD_EGSTP = 3116,
        CMD_DO = 3117,
        CMD_WDI = 3118,
        /// <summary>
        /// MAX_CMD_CODE is one past the last command, CMD_WDI at 3118.
        /// </summary>
        MAX_CMD_CODE = 3119,
        INVALID_CMD_CODE = -1,
    }

    public enum _ADVANTECH_GMCODE_CMD_GCODE_GROUP
    {
        /// <summary>
        /// These values have gaps, with 4, 5 and 9 to 11 unused, so keep the listed numbers rather
        /// than renumbering.
        /// </summary>
        GCODE_NON_MODAL_INDEX = 0,
        GCODE_MOTION_INDEX = 1,
        GCODE_REF_PLANE_INDEX = 2,
        GCODE_DISTANCE_MODE_INDEX = 3,
        GCODE_UNITS_INDEX = 6,
        GCODE_CUTTER_RADIUS_COMPENSATION_INDEX = 7,
        GCODE_TOOL_LENGTH_OFFSET_INDEX = 8,
        GCODE_COORDINATE_INDEX = 12,
        GCODE_PATH_MODE_INDEX = 13,
        GCODE_SIMULATE_INDEX = 14,
        GCODE_TANGENT_INDEX = 15,
        GCODE_EGEAR_INDEX = 16,
        GCODE_DO_WDI_INDEX = 17,
        GCODE_CUSTOM_INDEX = 18,
    }

    public enum _ADVANTECH_GMCODE_CMD_MCODE_GROUP
    {
        MCODE_MOTION_STOP_INDEX = 0,
        MCODE_MOTION_FLOW_INDEX = 1,
    }
}
