/*
 * A plain settable record grouping an axis name, two double values DPOS and MPOS, a state text and
 * a done count; a new instance holds null strings and zeros.
 */
using System;

namespace Common_Motion_Utility
{
    public class BackForthStateInfo
    {
        public BackForthStateInfo() { }
        public String Axis
        {
            get;
            set ;
        }

        public double DPOS
        {
            get;
            set ;
        }

        public double MPOS
        {
            get;
            set;
        }

        public String State
        {
            get;
            set;
        }

        public int DoneCount   {
            get;
            set;
        }
    }
}
