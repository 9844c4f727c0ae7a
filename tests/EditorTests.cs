/*
 * Drives the line-extending tool and the selection helpers against a map whose display shows one
 * map unit per pixel over an 800 by 600 frame, so pixel (x, y) lands on map point (x, 600 - y).
 * The constructor builds the map, a polyline class with NAME and LANES and a point class with NAME
 * only, and adds their layers, lines first. xUnit runs the constructor again for every test, so
 * each test starts with empty classes. Line, Point and Add build shapes and stored features, and
 * Names reads back field 0 of each feature a cursor yields, in cursor order.
 */
using System;
using System.Collections.Generic;
using Editor;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ArcGIS editing tools on the ArcGIS stand-in: a map shown 1 map unit a pixel on an
    /// 800x600 display (map y = 600 - pixel y), with a line layer and a point layer.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Shared by both feature classes; the extend tests assert on its edit flag and on its
        /// count of stores made inside an operation.
        /// </summary>
        private readonly Workspace workspace = new Workspace();
        private readonly Map map;
        private readonly FeatureClass lines, points;
        private readonly FeatureLayerClass lineLayer, pointLayer;

        public EditorTests()
        {
            DisplayTransformation transformation = new DisplayTransformation();
            // Device frame and visible bounds have the same size, which gives the scale of one map
            // unit per pixel.
            transformation.DeviceFrame = new tagRECT { left = 0, top = 0, right = 800, bottom = 600 };
            transformation.VisibleBounds = new EnvelopeClass { XMin = 0, YMin = 0, XMax = 800, YMax = 600 };
            map = new Map(new ScreenDisplay { DisplayTransformation = transformation });
            // Field order matters: Add writes NAME at index 0 and LANES at index 1.
            lines = new FeatureClass("lines", esriGeometryType.esriGeometryPolyline, workspace, "NAME", "LANES");
            points = new FeatureClass("points", esriGeometryType.esriGeometryPoint, workspace, "NAME");
            lineLayer = new FeatureLayerClass { Name = "lines", FeatureClass = lines };
            pointLayer = new FeatureLayerClass { Name = "points", FeatureClass = points };
            map.AddLayer(lineLayer);
            map.AddLayer(pointLayer);
        }

        /// <summary>
        /// Takes x, y pairs in order, so Line(0, 50, 50, 75) gives a segment from (0, 50) to (50,
        /// 75); an odd count makes xy[i + 1] run past the end and throw.
        /// </summary>
        private static PolylineClass Line(params double[] xy)
        {
            PolylineClass line = new PolylineClass();
            // Passing Type.Missing as both the before and after arguments appends each point at
            // the end of the line.
            object missing = Type.Missing;
            for (int i = 0; i < xy.Length; i += 2)
            {
                line.AddPoint(Point(xy[i], xy[i + 1]), ref missing, ref missing);
            }
            return line;
        }

        private static IPoint Point(double x, double y)
        {
            PointClass point = new PointClass();
            point.PutCoords(x, y);
            return point;
        }

        private static IFeature Add(FeatureClass featureClass, IGeometry shape, string name, int lanes = 0)
        {
            IFeature feature = featureClass.CreateFeature();
            feature.Shape = shape;
            feature.set_Value(0, name);
            // Lanes are written only when LANES sits after the first field; for the point class,
            // built with NAME alone, the lookup finds nothing and the value is left out.
            if (featureClass.FindField("LANES") > 0)
            {
                feature.set_Value(1, lanes);
            }
            // Store commits the feature, so later cursors and selections can find it.
            feature.Store();
            return feature;
        }

        private static List<string> Names(IFeatureCursor cursor)
        {
            List<string> names = new List<string>();
            // Stops at the first null, which marks the end of the cursor.
            for (IFeature feature = cursor.NextFeature(); feature != null; feature = cursor.NextFeature())
            {
                names.Add((string)feature.get_Value(0));
            }
            return names;
        }

        [Fact]
        public void ExtendLine_StretchesTheNearerEndOntoTheTargetInAnEditSession()
        {
            // The target runs vertically along x = 100. The road's slope is 25/50 = 0.5, so
            // carried on from its (50, 75) end it meets x = 100 at y = 75 + 50 * 0.5 = 100.
            Add(lines, Line(100, 0, 100, 200), "target");
            IFeature road = Add(lines, Line(0, 50, 50, 75), "road");
            ExtendLine tool = new ExtendLine();
            tool.OnCreate(map);
            tool.SetCurrentLayer(lineLayer);

            Assert.True(tool.Enabled);
            // First click: pixel (100, 500) is map (100, 100), on the target. Second click: pixel
            // (25, 537) is map (25, 63), half a unit from the road's midpoint (25, 62.5), which
            // picks the road.
            tool.OnMouseDown(1, 0, 100, 500);
            tool.OnMouseDown(1, 0, 25, 537);

            IPolyline extended = (IPolyline)road.Shape;
            // Only the to end, the one nearer the target, moves; the from end keeps y = 50.
            // Afterwards the edit session is closed, exactly one store was made inside the
            // operation, and the map has been refreshed twice.
            Assert.Equal(100, extended.ToPoint.X, 6);
            Assert.Equal(100, extended.ToPoint.Y, 6);
            Assert.Equal(50, extended.FromPoint.Y, 6);
            Assert.False(workspace.IsBeingEdited());
            Assert.Equal(1, workspace.StoredInOperation);
            Assert.Equal(2, map.Refreshed);
        }

        [Fact]
        public void ExtendLine_FirstClickOnNothingKeepsWaitingForATarget()
        {
            IFeature road = Add(lines, Line(0, 50, 50, 75), "road");
            ExtendLine tool = new ExtendLine();
            tool.OnCreate(map);
            tool.SetCurrentLayer(lineLayer);

            // Pixel (400, 100) is map (400, 500), far from both lines, so the tool keeps waiting
            // for a target. The click on the road that follows is not taken as the line to extend:
            // nothing moves and nothing is stored.
            tool.OnMouseDown(1, 0, 400, 100);
            tool.OnMouseDown(1, 0, 25, 537);

            Assert.Equal(75, ((IPolyline)road.Shape).ToPoint.Y, 6);
            Assert.Equal(0, workspace.StoredInOperation);
        }

        [Fact]
        public void ExtendLineTo_ExtendsEitherEndAlongItsSegment()
        {
            // Two segments: (0, 0) to (10, 0), then (10, 0) to (10, 10).
            PolylineClass line = Line(0, 0, 10, 0, 10, 10);

            // One call is made with each flag. Between them, the from end goes 5 units back along
            // the first segment to (-5, 0), and the to end goes 5 units on along the last segment
            // to (10, 15).
            new ExtendLine().ExtendLineTo(line, 5, true);
            new ExtendLine().ExtendLineTo(line, 5, false);

            Assert.Equal(-5, line.FromPoint.X, 6);
            Assert.Equal(0, line.FromPoint.Y, 6);
            Assert.Equal(10, line.ToPoint.X, 6);
            Assert.Equal(15, line.ToPoint.Y, 6);
        }

        [Fact]
        public void SelectByPoint_BuffersByTheRadiusFiltersByTheWhereClauseAndReplacesTheSelection()
        {
            // Line a lies on y = 0 with 2 lanes, and line b on y = 10 with 4.
            Add(lines, Line(0, 0, 100, 0), "a", 2);
            Add(lines, Line(0, 10, 100, 10), "b", 4);
            SnapGeometry snap = new SnapGeometry();

            // The radius buffers the point. (50, 3) with radius 4 reaches y from -1 to 7 and meets
            // only a; (50, 5) with radius 5 reaches 0 to 10 and touches both. Radius 0 keeps a
            // bare point, which hits a only when it lies on it. The where clause then narrows the
            // hits, and each call through the layer replaces its selection, leaving one feature
            // selected after the last.
            Assert.Equal(new[] { "a" }, Names(snap.SelectByPoint(lineLayer, Point(50, 3), 4)));
            Assert.Equal(new[] { "a", "b" }, Names(snap.SelectByPoint(lines, Point(50, 5), 5)));
            Assert.Empty(Names(snap.SelectByPoint(lines, Point(50, 5), 0)));
            Assert.Equal(new[] { "a" }, Names(snap.SelectByPoint(lines, Point(50, 0), 0)));
            Assert.Equal(new[] { "b" }, Names(snap.SelectByPoint(lines, Point(50, 5), 5, "LANES > 2")));
            Assert.Equal(new[] { "b" }, Names(snap.SelectByPoint(lineLayer, Point(50, 8), 4, "NAME = 'b'")));
            Assert.Equal(1, lineLayer.SelectionSet.Count);
        }

        [Fact]
        public void SelectByLine_TakesContainedShapesInABufferAndCrossingOnesWithout()
        {
            // The probe runs along y = 0 from x 0 to 100. inside lies 1 unit above it, wholly
            // within a 5-unit buffer; crossing cuts it at x = 50 but reaches y = ±50; near is 2
            // units off and far is 20.
            Add(lines, Line(10, 1, 90, 1), "inside", 1);
            Add(lines, Line(50, -50, 50, 50), "crossing", 3);
            Add(points, Point(20, 2), "near");
            Add(points, Point(20, 20), "far");
            PolylineClass probe = Line(0, 0, 100, 0);
            SnapGeometry snap = new SnapGeometry();

            // On the feature class, a 5-unit buffer takes only the shapes it contains (inside, not
            // crossing). Buffer 0 takes shapes crossing the bare line (crossing, not inside, which
            // never touches it). LANES > 1 rules out inside, the only contained shape.
            Assert.Equal(new[] { "inside" }, Names(snap.SelectByLine(lines, probe, 5)));
            Assert.Equal(new[] { "crossing" }, Names(snap.SelectByLine(lines, probe, 0)));
            Assert.Empty(Names(snap.SelectByLine(lines, probe, 5, "LANES > 1")));
            // Through the line layer, the same probe and buffer return both lines. With either
            // where clause the crossing line is absent, so NAME <> 'inside' leaves nothing and
            // LANES < 3 leaves inside.
            Assert.Equal(new[] { "inside", "crossing" }, Names(snap.SelectByLine(lineLayer, probe, 5)));
            Assert.Equal(new[] { "near" }, Names(snap.SelectByLine(pointLayer, probe, 5)));
            Assert.Empty(Names(snap.SelectByLine(lineLayer, probe, 5, "NAME <> 'inside'")));
            Assert.Equal(new[] { "inside" }, Names(snap.SelectByLine(lineLayer, probe, 5, "LANES < 3")));

            // On the map the search covers both layers in the order they were added, lines then
            // points, and returns their features through one enumerator.
            IEnumFeature selected = snap.SelectByLine(map, probe, 5);
            List<string> names = new List<string>();
            for (IFeature feature = selected.Next(); feature != null; feature = selected.Next())
            {
                names.Add((string)feature.get_Value(0));
            }
            Assert.Equal(new[] { "inside", "crossing", "near" }, names);
        }

        [Fact]
        public void Helpers_ConvertPixelsAndMakeColours()
        {
            DisplayTransformation transformation = new DisplayTransformation();
            transformation.DeviceFrame = new tagRECT { left = 0, right = 800, bottom = 600 };
            // A visible width of 2000 map units over 800 pixels is 2.5 units per pixel, so 4
            // pixels convert to 10.
            transformation.VisibleBounds = new EnvelopeClass { XMin = 1000, XMax = 3000, YMax = 1500 };
            SnapGeometry snap = new SnapGeometry();

            Assert.Equal(10, snap.ConvertPixelsToMapUnits(new Map(new ScreenDisplay { DisplayTransformation = transformation }), 4), 6);
            IRgbColor color = snap.GetRGBColor(255, 128, 0);
            Assert.Equal(new[] { 255, 128, 0 }, new[] { color.Red, color.Green, color.Blue });
            // The colour also comes back with Windows dithering turned on.
            Assert.True(color.UseWindowsDithering);
        }
    }
}
