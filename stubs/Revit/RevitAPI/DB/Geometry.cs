// Stand-in for the Revit API (RevitAPI.dll): points, lines, curve loops and boxes, answered from their inputs.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A point or vector, in feet.</summary>
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static XYZ Zero { get; } = new XYZ(0, 0, 0);

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public double DistanceTo(XYZ source)
        {
            var dx = X - source.X;
            var dy = Y - source.Y;
            var dz = Z - source.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static XYZ operator +(XYZ left, XYZ right) => new XYZ(left.X + right.X, left.Y + right.Y, left.Z + right.Z);

        public static XYZ operator -(XYZ left, XYZ right) => new XYZ(left.X - right.X, left.Y - right.Y, left.Z - right.Z);

        public static XYZ operator *(XYZ left, double value) => new XYZ(left.X * value, left.Y * value, left.Z * value);
    }

    /// <summary>A box given by its lowest and highest corners.</summary>
    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }

        public XYZ Max { get; set; }
    }

    /// <summary>A curve, bound between two end points or endless.</summary>
    public abstract class Curve
    {
        internal bool IsBound { get; private protected set; } = true;

        public abstract XYZ GetEndPoint(int index);

        public abstract Curve Clone();

        /// <summary>Makes the curve endless; its end points can no longer be asked for.</summary>
        public void MakeUnbound()
        {
            IsBound = false;
        }

        /// <summary>The shortest distance from the point to the curve.</summary>
        public abstract double Distance(XYZ point);
    }

    /// <summary>A straight line.</summary>
    public class Line : Curve
    {
        /// <summary>Revit's short curve tolerance in feet: shorter lines cannot be made.</summary>
        internal const double ShortCurveTolerance = 0.00256;

        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end)
        {
            _start = start;
            _end = end;
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.DistanceTo(endpoint2) < ShortCurveTolerance)
            {
                throw new ArgumentException("Curve length is too small for Revit's tolerance.");
            }

            return new Line(endpoint1, endpoint2);
        }

        public override XYZ GetEndPoint(int index)
        {
            if (!IsBound)
            {
                throw new InvalidOperationException("The curve is unbound.");
            }

            switch (index)
            {
                case 0:
                    return _start;
                case 1:
                    return _end;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index));
            }
        }

        public override Curve Clone()
        {
            return new Line(_start, _end) { IsBound = IsBound };
        }

        public override double Distance(XYZ point)
        {
            var length = _start.DistanceTo(_end);
            var direction = (_end - _start) * (1 / length);
            var offset = point - _start;
            var t = offset.X * direction.X + offset.Y * direction.Y + offset.Z * direction.Z;
            if (IsBound)
            {
                t = Math.Max(0, Math.Min(length, t));
            }

            return point.DistanceTo(_start + direction * t);
        }
    }

    /// <summary>Curves joined end to start.</summary>
    public class CurveLoop
    {
        private readonly List<Curve> _curves = new List<Curve>();

        /// <summary>Adds a curve that starts where the last one ends.</summary>
        public void Append(Curve curve)
        {
            if (curve == null || !curve.IsBound)
            {
                throw new ArgumentException("The curve must be bound.", nameof(curve));
            }

            if (_curves.Count > 0 && _curves[_curves.Count - 1].GetEndPoint(1).DistanceTo(curve.GetEndPoint(0)) > Line.ShortCurveTolerance)
            {
                throw new ArgumentException("The curve does not start where the loop ends.", nameof(curve));
            }

            _curves.Add(curve);
        }

        internal bool IsClosed => _curves.Count > 0
            && _curves[_curves.Count - 1].GetEndPoint(1).DistanceTo(_curves[0].GetEndPoint(0)) <= Line.ShortCurveTolerance;
    }
}
