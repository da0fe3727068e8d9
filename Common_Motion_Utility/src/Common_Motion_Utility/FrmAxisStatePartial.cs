/*
 * Holds one snapshot of a single axis as plain properties. The form builds one grid column per
 * property, so the declaration order here fixes the column indices it uses. The Boolean properties
 * become the lamp columns 3 to 13.
 */
using System;

namespace Common_Motion_Utility
{
    public partial class FrmAxisState
    {
    }

    public class AxisStatusInfo
    {
        public AxisStatusInfo() { }

        public string Id { get; set; }

        public string Description { get; set; }

        public string State { get; set; }

        public Boolean SVON { get; set; }

        public Boolean ELP { get; set; }

        public Boolean ELN { get; set; }

        public Boolean ORG { get; set; }

        public Boolean ALM { get; set; }

        public Boolean SELP { get; set; }

        public Boolean SELN { get; set; }

        public Boolean INP { get; set; }
 
        public Boolean EMG { get; set; }

        public Boolean ERC { get; set; }

        /// <summary>
        /// Must stay after the other Boolean properties, so that the Boolean run stays at columns 3
        /// to 13.
        /// </summary>
        public Boolean RST { get; set; }

        public Double Command { get; set; }

        public Double Feedback { get; set; }
        public Double CommandVel { get; set; }

        public string RunError { get; set; }
    }
}
