/*
 * Formats a TimeSpan with DateTime format strings. It treats the absolute tick count as a DateTime
 * and prefixes a minus sign for negative spans.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.System.Helpers
{
    public static class TimeSpanHelpers
    {
        public static string Format(this TimeSpan ts, string format)
        {
            // A 90-second span becomes 00:01:30 on day one, so "mm:ss" gives "01:30".
            var dt = new global::System.DateTime(Math.Abs(ts.Ticks));
            string output = dt.ToString(format);
            if (ts.Ticks < 0)
            {
                output = "-" + output;
            }
            return output;
        }
    }
}
