// Stand-in for the CAD host's API (Autodesk.Revit.DB): points and bound curves, as far as the parts
// call them. The host is a Windows-only native program that can't run here.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>
        /// True when every coordinate differs by no more than the host's default tolerance.
        /// </summary>
        public bool IsAlmostEqualTo(XYZ source)
        {
            const double tolerance = 1.0e-9;
            return Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance &&
                   Math.Abs(Z - source.Z) <= tolerance;
        }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.#########}, {1:0.#########}, {2:0.#########})", X, Y, Z);
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        /// <summary>
        /// 0 is the start and 1 the end; any other index throws, as in the host.
        /// </summary>
        public XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            return _endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.IsAlmostEqualTo(endpoint2))
            {
                throw new ArgumentException("The points are too close to make a line.");
            }

            return new Line(endpoint1, endpoint2);
        }
    }
}
