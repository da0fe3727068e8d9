/*
 * Plain data record of two integers and a string list, with no behavior.
 */
using System;
using System.Collections.Generic;

namespace Advantech.Motion
{
    public class ValidateResult
    {
        public int Index { get; set; }
        public int Context_error_line { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is non-null unless a caller assigns null.
        /// </summary>
        public List<string> Context { get; set; } = new List<string>();
    }
}
