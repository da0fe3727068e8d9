/*
 * Builds two fixed lookup tables when constructed: one maps integer G-code keys to group numbers
 * and the other maps integer M-code keys to group numbers. Many keys share one group, so a caller
 * can look up a code's key and compare groups. The tables are public fields and nothing here
 * changes them after construction.
 */
using System.Collections.Generic;

namespace LorveNex
{
    class CGMCodeGroupMap
    {

        /// <summary>
        /// Unlisted keys are absent, so the indexer throws KeyNotFoundException for them while
        /// TryGetValue returns false.
        /// </summary>
        public Dictionary<int, int> mapGCodeGroup;
        public Dictionary<int, int> mapMCodeGroup;
        public CGMCodeGroupMap()
        {
            mapGCodeGroup = new Dictionary<int, int>();
            mapMCodeGroup = new Dictionary<int, int>();

            mapGCodeGroup.Clear();
            mapMCodeGroup.Clear();

            // Dictionary.Add throws ArgumentException on a repeated key, so each key may appear
            // only once in this table and a new code must be given exactly one group.
            mapGCodeGroup.Add(0, 1);
            mapGCodeGroup.Add(10, 1);
            mapGCodeGroup.Add(20, 1);
            mapGCodeGroup.Add(30, 1);

            mapGCodeGroup.Add(730, 1);
            mapGCodeGroup.Add(740, 1);
            mapGCodeGroup.Add(760, 1);

            mapGCodeGroup.Add(800, 1);
            mapGCodeGroup.Add(810, 1);
            mapGCodeGroup.Add(820, 1);
            mapGCodeGroup.Add(830, 1);
            mapGCodeGroup.Add(840, 1);
            mapGCodeGroup.Add(850, 1);
            mapGCodeGroup.Add(860, 1);
            mapGCodeGroup.Add(870, 1);
            mapGCodeGroup.Add(880, 1);
            mapGCodeGroup.Add(890, 1);

            // Insertion order has no effect on lookup, so group 0 following group 1 here changes
            // nothing.
            mapGCodeGroup.Add(40, 0);

            mapGCodeGroup.Add(100, 0);

            mapGCodeGroup.Add(270, 0);
            mapGCodeGroup.Add(280, 0);
            mapGCodeGroup.Add(290, 0);

            mapGCodeGroup.Add(530, 0);

            mapGCodeGroup.Add(920, 0);

            mapGCodeGroup.Add(170, 2);
            mapGCodeGroup.Add(180, 2);
            mapGCodeGroup.Add(190, 2);

            mapGCodeGroup.Add(900, 3);
            mapGCodeGroup.Add(910, 3);

            mapGCodeGroup.Add(200, 6);
            mapGCodeGroup.Add(210, 6);

            mapGCodeGroup.Add(400, 7);
            mapGCodeGroup.Add(410, 7);
            mapGCodeGroup.Add(420, 7);
            mapGCodeGroup.Add(421, 7);

            mapGCodeGroup.Add(430, 8);
            mapGCodeGroup.Add(440, 8);
            mapGCodeGroup.Add(490, 8);

            mapGCodeGroup.Add(540, 12);
            mapGCodeGroup.Add(550, 12);
            mapGCodeGroup.Add(560, 12);
            mapGCodeGroup.Add(570, 12);
            mapGCodeGroup.Add(580, 12);
            mapGCodeGroup.Add(590, 12);

            mapGCodeGroup.Add(620, 13);
            mapGCodeGroup.Add(640, 13);

            mapGCodeGroup.Add(3108, 14);
            mapGCodeGroup.Add(3109, 14);
            mapGCodeGroup.Add(3110, 14);
            mapGCodeGroup.Add(3111, 14);

            mapGCodeGroup.Add(3112, 15);
            mapGCodeGroup.Add(3113, 15);
            mapGCodeGroup.Add(3114, 15);

            mapGCodeGroup.Add(3115, 16);
            mapGCodeGroup.Add(3116, 16);

            mapGCodeGroup.Add(3117, 17);
            mapGCodeGroup.Add(3118, 17);

            // This is a separate key space from the G-code table, so a number used here could also
            // be used there without a clash.
            mapMCodeGroup.Add(3001, 0);
            mapMCodeGroup.Add(3002, 0);
            mapMCodeGroup.Add(3003, 0);
            mapMCodeGroup.Add(3031, 0);

            mapMCodeGroup.Add(3097, 1);
            mapMCodeGroup.Add(3098, 1);
            mapMCodeGroup.Add(3099, 1);
            mapMCodeGroup.Add(3100, 1);
        }
    }
}
