/*
 * A plain stand-in for AutoCAD's runtime types: the extension interface that the host calls at
 * load, the command attribute that the host looks up, and a converter that reads and writes
 * plain decimal numbers, angles in degrees on the text side and radians on the number side.
 */
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    public enum CommandFlags
    {
        Modal
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string groupName, string globalName, CommandFlags flags)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }

    public enum DistanceUnitFormat
    {
        Current
    }

    public enum AngularUnitFormat
    {
        Degrees
    }

    public static class Converter
    {
        /// <summary>
        /// Reads a plain decimal number; text that is not one throws.
        /// </summary>
        public static double StringToDistance(string value, DistanceUnitFormat format)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static double StringToAngle(string value, AngularUnitFormat format)
        {
            return StringToDistance(value, DistanceUnitFormat.Current) * Math.PI / 180.0;
        }

        public static string AngleToString(double value, AngularUnitFormat format, int precision)
        {
            return (value * 180.0 / Math.PI).ToString("F" + precision, CultureInfo.InvariantCulture);
        }
    }
}
