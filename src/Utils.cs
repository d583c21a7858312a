/*
 * Small numeric helpers: degrees to radians, and equality of two doubles within a tolerance.
 */
using System;

namespace AlviVex
{
    public static class Utils
    {
        private const double mTolerance = 1e-9;

        public static double DtoR(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        public static bool veryClose(double a, double b)
        {
            return Math.Abs(a - b) < mTolerance;
        }
    }
}
