/*
 * Declares value types and enums with no behaviour of their own. These cover segment kinds and
 * turning directions, geometry records, public records for a locus and a drawable segment, layer,
 * polyline and spline records held as strings, counts and parallel arrays, and index values for
 * G-code and M-code groups.
 */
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

    /// <summary>
    /// Fields of Sample and of the HLine, HCircle, HArc and HPosition structs carry no access
    /// modifier, so each is private to its own struct.
    /// </summary>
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
        /// <summary>
        /// Type and Direction are held as uint rather than as the Type and Direction enums, so enum
        /// values must be cast when stored here or compared with these fields.
        /// </summary>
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
    /// pointx, pointy and converxity are separate arrays, and the struct does not tie their lengths
    /// to PointCount; SPLINE does the same with Count and its two through-point arrays.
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

    /// <summary>
    /// The values skip 4, 5 and 9 to 11, so the members are not contiguous, and an array indexed by
    /// them needs 19 slots to reach GCODE_CUSTOM_INDEX.
    /// </summary>
    public enum _ADVANTECH_GMCODE_CMD_GCODE_GROUP
    {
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
