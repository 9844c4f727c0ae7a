// Does the host's part for the ExtendLine tool and no more: builds a map with one polyline layer
// from the lines given (points "x,y;x,y;..."), shown 1 map unit a pixel on an 800x600 display,
// creates ExtendLine, hands it the map (OnCreate), sets the current layer, sends the two clicks
// (pixel positions) when the tool says it is enabled and prints each line after the edit.
// Usage: ArcGISHost.exe <target line> <line to extend> <x1> <y1> <x2> <y2>
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcGISHost
{
    static class Program
    {
        static void Main(string[] args)
        {
            DisplayTransformation transformation = new DisplayTransformation();
            transformation.DeviceFrame = new tagRECT { left = 0, top = 0, right = 800, bottom = 600 };
            transformation.VisibleBounds = new EnvelopeClass { XMin = 0, YMin = 0, XMax = 800, YMax = 600 };
            Map map = new Map(new ScreenDisplay { DisplayTransformation = transformation });
            FeatureClass lines = new FeatureClass("lines", esriGeometryType.esriGeometryPolyline, new Workspace());
            List<IFeature> features = new List<IFeature>();
            foreach (string line in new[] { args[0], args[1] })
            {
                PolylineClass polyline = new PolylineClass();
                object missing = Type.Missing;
                foreach (string point in line.Split(';'))
                {
                    string[] xy = point.Split(',');
                    PointClass vertex = new PointClass();
                    vertex.PutCoords(double.Parse(xy[0]), double.Parse(xy[1]));
                    polyline.AddPoint(vertex, ref missing, ref missing);
                }
                IFeature feature = lines.CreateFeature();
                feature.Shape = polyline;
                feature.Store();
                features.Add(feature);
            }
            FeatureLayerClass layer = new FeatureLayerClass { Name = "lines", FeatureClass = lines };
            map.AddLayer(layer);

            Editor.ExtendLine tool = new Editor.ExtendLine();
            tool.OnCreate(map);
            tool.SetCurrentLayer(layer);
            // A host lets the tool be used only while the tool says it is enabled.
            if (tool.Enabled)
            {
                tool.OnMouseDown(1, 0, int.Parse(args[2]), int.Parse(args[3]));
                tool.OnMouseDown(1, 0, int.Parse(args[4]), int.Parse(args[5]));
            }

            foreach (IFeature feature in features)
            {
                IPointCollection points = (IPointCollection)feature.Shape;
                List<string> text = new List<string>();
                for (int i = 0; i < points.PointCount; i++)
                {
                    text.Add(points.get_Point(i).X.ToString("0.###") + "," + points.get_Point(i).Y.ToString("0.###"));
                }
                Console.WriteLine(string.Join(";", text));
            }
        }
    }
}
