using System;
using System.Diagnostics.CodeAnalysis;

namespace PO
{
    /// <summary>
    /// Float constants for pi and half pi, plus linear interpolation.
    /// </summary>
    public static class MathHelper
    {
        public const float Pi = (float)Math.PI;
        public const float HalfPi = Pi * 0.5f;

        /// <summary>
        /// Lerp(2, 6, 0.25) gives 3; step is not clamped.
        /// </summary>
        public static float Lerp(double from, double to, double step)
        {
            return (float)(((to - from) * step) + from);
        }
    }
}
