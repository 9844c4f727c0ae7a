// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Controls and ESRI.ArcGIS.MapControl: the hook helper
// that gives a tool its active view, and a map control that draws shapes (kept in memory).
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Controls
{
    public interface IHookHelper
    {
        object Hook { get; set; }
        IActiveView ActiveView { get; }
    }

    /// <summary>
    /// The hook is a map control or a map (its own active view).
    /// </summary>
    public class HookHelperClass : IHookHelper
    {
        public object Hook { get; set; }

        public IActiveView ActiveView
        {
            get
            {
                IMapControl2 control = Hook as IMapControl2;
                return control != null ? control.ActiveView : Hook as IActiveView;
            }
        }
    }

    public interface IMapControl2
    {
        IActiveView ActiveView { get; }
        void DrawShape(IGeometry shape, ref object symbol);
    }
}

namespace ESRI.ArcGIS.MapControl
{
    using ESRI.ArcGIS.Controls;

    public class MapControlClass : IMapControl2
    {
        public MapControlClass(Map map)
        {
            ActiveView = map;
        }

        public IActiveView ActiveView { get; private set; }

        /// <summary>
        /// The shapes drawn, with their symbols, in order.
        /// </summary>
        public readonly List<KeyValuePair<IGeometry, object>> Drawn = new List<KeyValuePair<IGeometry, object>>();

        public void DrawShape(IGeometry shape, ref object symbol)
        {
            Drawn.Add(new KeyValuePair<IGeometry, object>(shape, symbol));
        }
    }
}
