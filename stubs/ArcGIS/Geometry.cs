// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Geometry: points, polylines and buffers in memory, with
// the nearest point on a curve and the distance tests the spatial filters use.
using System;
using System.Collections.Generic;

namespace ESRI.ArcGIS.Geometry
{
    public enum esriGeometryType
    {
        esriGeometryNull = 0,
        esriGeometryPoint = 1,
        esriGeometryPolyline = 3,
        esriGeometryPolygon = 4
    }

    public enum esriSegmentExtension
    {
        esriNoExtension = 0,
        esriExtendTangentAtFrom = 1,
        esriExtendTangentAtTo = 2,
        esriExtendTangents = 3
    }

    public interface IGeometry
    {
        esriGeometryType GeometryType { get; }
    }

    public interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
        void PutCoords(double x, double y);
    }

    public interface IPointCollection
    {
        int PointCount { get; }
        IPoint get_Point(int index);
        void AddPoint(IPoint inPoint, ref object before, ref object after);
    }

    public interface ICurve : IGeometry
    {
        IPoint FromPoint { get; set; }
        IPoint ToPoint { get; set; }

        /// <summary>
        /// The point of the curve nearest inPoint (into outPoint), how far along the curve it lies
        /// (a ratio of the length with asRatio), how far from inPoint, and whether inPoint lies
        /// right of the curve.
        /// </summary>
        void QueryPointAndDistance(esriSegmentExtension extension, IPoint inPoint, bool asRatio, IPoint outPoint, ref double distanceAlongCurve, ref double distanceFromCurve, ref bool bRightSide);
    }

    public interface IPolyline : ICurve
    {
    }

    public interface IPolygon : IGeometry
    {
    }

    public interface ITopologicalOperator
    {
        /// <summary>
        /// The area within the distance of the geometry.
        /// </summary>
        IGeometry Buffer(double distance);
    }

    public interface IEnvelope
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        double Width { get; }
        double Height { get; }
    }

    public class EnvelopeClass : IEnvelope
    {
        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }

        public double Width
        {
            get { return XMax - XMin; }
        }

        public double Height
        {
            get { return YMax - YMin; }
        }
    }

    public class PointClass : IPoint, ITopologicalOperator
    {
        public double X { get; set; }
        public double Y { get; set; }

        public esriGeometryType GeometryType
        {
            get { return esriGeometryType.esriGeometryPoint; }
        }

        public void PutCoords(double x, double y)
        {
            X = x;
            Y = y;
        }

        public IGeometry Buffer(double distance)
        {
            // Here and on polylines, Buffer gives a marker of source and distance that only these
            // filters understand, not a polygon with rings as ArcGIS's Buffer does.
            return new BufferPolygon(this, distance);
        }

        internal static IPoint At(double x, double y)
        {
            PointClass point = new PointClass();
            point.PutCoords(x, y);
            return point;
        }
    }

    /// <summary>
    /// A path of points. get_Point, FromPoint and ToPoint give copies; the setters store copies.
    /// </summary>
    public class PolylineClass : IPolyline, IPointCollection, ITopologicalOperator
    {
        internal readonly List<IPoint> Points = new List<IPoint>();

        public esriGeometryType GeometryType
        {
            get { return esriGeometryType.esriGeometryPolyline; }
        }

        public int PointCount
        {
            get { return Points.Count; }
        }

        public IPoint get_Point(int index)
        {
            return PointClass.At(Points[index].X, Points[index].Y);
        }

        public void AddPoint(IPoint inPoint, ref object before, ref object after)
        {
            // before and after are ignored and the point is always appended, whereas ArcGIS
            // inserts it before or after the index passed.
            Points.Add(PointClass.At(inPoint.X, inPoint.Y));
        }

        public IPoint FromPoint
        {
            get { return get_Point(0); }
            set { Points[0] = PointClass.At(value.X, value.Y); }
        }

        public IPoint ToPoint
        {
            get { return get_Point(Points.Count - 1); }
            set { Points[Points.Count - 1] = PointClass.At(value.X, value.Y); }
        }


        public void QueryPointAndDistance(esriSegmentExtension extension, IPoint inPoint, bool asRatio, IPoint outPoint, ref double distanceAlongCurve, ref double distanceFromCurve, ref bool bRightSide)
        {
            // extension is ignored and the nearest point is always clamped to the polyline itself.
            // ArcGIS, asked for esriExtendTangents or an end tangent, measures against the end
            // segments extended. Here a point beyond an end gives that end, with a distance along
            // of 0 or the full length.
            double best = double.MaxValue, along = 0, walked = 0;
            for (int i = 1; i < Points.Count; i++)
            {
                IPoint a = Points[i - 1], b = Points[i];
                double t = Spatial.Projection(inPoint, a, b);
                double x = a.X + t * (b.X - a.X), y = a.Y + t * (b.Y - a.Y);
                double distance = Math.Sqrt((inPoint.X - x) * (inPoint.X - x) + (inPoint.Y - y) * (inPoint.Y - y));
                double segment = Spatial.Distance(a, b);
                if (distance < best)
                {
                    best = distance;
                    along = walked + t * segment;
                    outPoint.PutCoords(x, y);
                    bRightSide = (b.X - a.X) * (inPoint.Y - a.Y) - (b.Y - a.Y) * (inPoint.X - a.X) < 0;
                }
                walked += segment;
            }
            distanceFromCurve = best;
            distanceAlongCurve = asRatio && walked > 0 ? along / walked : along;
        }

        public IGeometry Buffer(double distance)
        {
            return new BufferPolygon(this, distance);
        }
    }

    /// <summary>
    /// The area within Distance of Source.
    /// </summary>
    internal class BufferPolygon : IPolygon
    {
        internal readonly IGeometry Source;
        internal readonly double Distance;

        internal BufferPolygon(IGeometry source, double distance)
        {
            Source = source;
            Distance = distance;
        }

        public esriGeometryType GeometryType
        {
            get { return esriGeometryType.esriGeometryPolygon; }
        }
    }

    /// <summary>
    /// The spatial relations of the filters: intersects and contains.
    /// </summary>
    public static class Spatial
    {
        internal static double Distance(IPoint a, IPoint b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        /// <summary>
        /// Where the point's projection falls on segment ab, from 0 (a) to 1 (b).
        /// </summary>
        internal static double Projection(IPoint p, IPoint a, IPoint b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
            return length == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / length));
        }

        private static double ToSegment(IPoint p, IPoint a, IPoint b)
        {
            double t = Projection(p, a, b);
            return Distance(p, PointClass.At(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y)));
        }

        private static bool Cross(IPoint a, IPoint b, IPoint c, IPoint d)
        {
            Func<IPoint, IPoint, IPoint, double> side = (p, q, r) => (q.X - p.X) * (r.Y - p.Y) - (q.Y - p.Y) * (r.X - p.X);
            return side(a, b, c) * side(a, b, d) < 0 && side(c, d, a) * side(c, d, b) < 0;
        }

        private static List<IPoint> Vertices(IGeometry geometry)
        {
            return geometry is PolylineClass ? ((PolylineClass)geometry).Points : new List<IPoint> { (IPoint)geometry };
        }

        /// <summary>
        /// The shortest distance between two points or polylines.
        /// </summary>
        public static double Distance(IGeometry a, IGeometry b)
        {
            List<IPoint> p = Vertices(a), q = Vertices(b);
            double best = double.MaxValue;
            for (int i = 0; i < p.Count; i++)
            {
                for (int j = 0; j < q.Count; j++)
                {
                    best = Math.Min(best, Distance(p[i], q[j]));
                    if (j > 0)
                    {
                        best = Math.Min(best, ToSegment(p[i], q[j - 1], q[j]));
                    }
                    if (i > 0)
                    {
                        best = Math.Min(best, ToSegment(q[j], p[i - 1], p[i]));
                    }
                    if (i > 0 && j > 0 && Cross(p[i - 1], p[i], q[j - 1], q[j]))
                    {
                        return 0;
                    }
                }
            }
            return best;
        }

        /// <summary>
        /// Whether the shape touches the filter's geometry (a buffer: comes within its distance).
        /// </summary>
        public static bool Intersects(IGeometry filter, IGeometry shape)
        {
            BufferPolygon buffer = filter as BufferPolygon;
            return buffer != null ? Distance(buffer.Source, shape) <= buffer.Distance : Distance(filter, shape) < 1e-9;
        }

        /// <summary>
        /// Whether the shape lies wholly within the filter's geometry: each vertex, and points
        /// along each segment, within the buffer's distance (or on the geometry).
        /// </summary>
        public static bool Contains(IGeometry filter, IGeometry shape)
        {
            BufferPolygon buffer = filter as BufferPolygon;
            IGeometry source = buffer != null ? buffer.Source : filter;
            double limit = buffer != null ? buffer.Distance : 1e-9;
            List<IPoint> points = Vertices(shape);
            for (int i = 0; i < points.Count; i++)
            {
                for (int k = 0; k <= (i > 0 ? 32 : 0); k++)
                {
                    IPoint a = i > 0 ? points[i - 1] : points[i], b = points[i];
                    if (Distance(source, PointClass.At(a.X + (b.X - a.X) * k / 32.0, a.Y + (b.Y - a.Y) * k / 32.0)) > limit)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
