// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Display: the screen display and its transformation
// from pixels to map units, colours and symbols.
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Display
{
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public interface IDisplayTransformation
    {
        tagRECT DeviceFrame { get; set; }
        IEnvelope VisibleBounds { get; set; }

        /// <summary>
        /// The map point under the pixel (x right, y down from the device frame's top left).
        /// </summary>
        IPoint ToMapPoint(int x, int y);
    }

    public class DisplayTransformation : IDisplayTransformation
    {
        public tagRECT DeviceFrame { get; set; }
        public IEnvelope VisibleBounds { get; set; }

        /// <summary>
        /// Scales x and y separately from the device frame to the visible bounds and, unlike
        /// ArcGIS, applies no rotation. With the frame 800 by 600 over bounds 0..800 and 0..600,
        /// pixel (100, 50) gives (100, 550).
        /// </summary>
        public IPoint ToMapPoint(int x, int y)
        {
            PointClass point = new PointClass();
            point.PutCoords(VisibleBounds.XMin + (x - DeviceFrame.left) * VisibleBounds.Width / (DeviceFrame.right - DeviceFrame.left),
                VisibleBounds.YMax - (y - DeviceFrame.top) * VisibleBounds.Height / (DeviceFrame.bottom - DeviceFrame.top));
            return point;
        }
    }

    public interface IDisplay
    {
    }

    public interface IScreenDisplay : IDisplay
    {
        IDisplayTransformation DisplayTransformation { get; }
    }

    public class ScreenDisplay : IScreenDisplay
    {
        public IDisplayTransformation DisplayTransformation { get; set; }
    }

    public interface IColor
    {
    }

    public interface IRgbColor : IColor
    {
        int Red { get; set; }
        int Green { get; set; }
        int Blue { get; set; }
        bool UseWindowsDithering { get; set; }
    }

    public class RgbColorClass : IRgbColor
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
        public bool UseWindowsDithering { get; set; }
    }

    public interface ISymbol
    {
    }

    public interface ILineSymbol : ISymbol
    {
        IColor Color { get; set; }
        double Width { get; set; }
    }

    public interface IFillSymbol : ISymbol
    {
        IColor Color { get; set; }
        ILineSymbol Outline { get; set; }
    }

    public enum esriSimpleFillStyle
    {
        esriSFSSolid = 0,
        esriSFSNull = 1,
        esriSFSHollow = 1
    }

    public interface ISimpleFillSymbol : IFillSymbol
    {
        esriSimpleFillStyle Style { get; set; }
    }

    public class SimpleLineSymbolClass : ILineSymbol
    {
        public IColor Color { get; set; }
        public double Width { get; set; }
    }

    public class SimpleFillSymbolClass : ISimpleFillSymbol
    {
        public IColor Color { get; set; }
        public ILineSymbol Outline { get; set; }
        public esriSimpleFillStyle Style { get; set; }
    }
}
