/*
 * A plain stand-in for AutoCAD's geometry values: a point and a scale.
 */
namespace Autodesk.AutoCAD.Geometry
{
    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public struct Scale3d
    {
        public Scale3d(double factor)
        {
            X = factor;
            Y = factor;
            Z = factor;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}
