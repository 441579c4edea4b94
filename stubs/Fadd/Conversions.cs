// Stand-in for the Fadd library's conversions: only the display text that the form models use.
using System;

namespace Fadd.Conversions
{
    public static class BooleanConversions
    {
        /// <summary>
        /// "Yes" for true, "No" for false.
        /// </summary>
        public static String ToTextPositiveNegative(this Boolean value)
        {
            return value ? "Yes" : "No";
        }
    }
}
