// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Carto: a map of feature layers that is also the active
// view, layer selections and map selection by shape.
using System.Collections.Generic;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public enum esriSelectionResultEnum
    {
        esriSelectionResultNew = 0,
        esriSelectionResultAdd = 1,
        esriSelectionResultSubtract = 2,
        esriSelectionResultAnd = 3,
        esriSelectionResultXOR = 4
    }

    public enum esriViewDrawPhase
    {
        esriViewNone = 0,
        esriViewBackground = 1,
        esriViewGeography = 2,
        esriViewGeoSelection = 4,
        esriViewGraphics = 8,
        esriViewGraphicSelection = 16,
        esriViewForeground = 32
    }

    public interface ILayer
    {
        string Name { get; set; }
    }

    public interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }
    }

    public interface IFeatureSelection
    {
        ISelectionSet SelectionSet { get; }
        void SelectFeatures(IQueryFilter filter, esriSelectionResultEnum method, bool justOne);
    }

    public class FeatureLayerClass : IFeatureLayer, IFeatureSelection
    {
        private SelectionSet selection = new SelectionSet();

        public string Name { get; set; }
        public IFeatureClass FeatureClass { get; set; }

        public ISelectionSet SelectionSet
        {
            get { return selection; }
        }

        /// <summary>
        /// Selects the layer's features that pass the filter, replacing or combining with the
        /// current selection as the method says.
        /// </summary>
        public void SelectFeatures(IQueryFilter filter, esriSelectionResultEnum method, bool justOne)
        {
            List<IFeature> found = new List<IFeature>();
            IFeatureCursor cursor = FeatureClass.Search(filter, false);
            for (IFeature feature = cursor.NextFeature(); feature != null && !(justOne && found.Count == 1); feature = cursor.NextFeature())
            {
                found.Add(feature);
            }
            List<IFeature> current = selection.Features;
            SelectionSet result = new SelectionSet();
            switch (method)
            {
                case esriSelectionResultEnum.esriSelectionResultNew:
                    result.Features.AddRange(found);
                    break;
                case esriSelectionResultEnum.esriSelectionResultAdd:
                    result.Features.AddRange(current);
                    result.Features.AddRange(found.FindAll(f => !current.Contains(f)));
                    break;
                case esriSelectionResultEnum.esriSelectionResultSubtract:
                    result.Features.AddRange(current.FindAll(f => !found.Contains(f)));
                    break;
                case esriSelectionResultEnum.esriSelectionResultAnd:
                    result.Features.AddRange(current.FindAll(found.Contains));
                    break;
                default:
                    result.Features.AddRange(current.FindAll(f => !found.Contains(f)));
                    result.Features.AddRange(found.FindAll(f => !current.Contains(f)));
                    break;
            }
            selection = result;
        }
    }

    public interface ISelectionEnvironment
    {
        esriSpatialRelEnum PointSelectionMethod { get; set; }
        esriSpatialRelEnum LinearSelectionMethod { get; set; }
        esriSpatialRelEnum AreaSelectionMethod { get; set; }
        esriSelectionResultEnum CombinationMethod { get; set; }
    }

    public class SelectionEnvironmentClass : ISelectionEnvironment
    {
        public esriSpatialRelEnum PointSelectionMethod { get; set; }
        public esriSpatialRelEnum LinearSelectionMethod { get; set; }
        public esriSpatialRelEnum AreaSelectionMethod { get; set; }
        public esriSelectionResultEnum CombinationMethod { get; set; }
    }

    public interface ISelection
    {
    }

    public interface IActiveView
    {
        IScreenDisplay ScreenDisplay { get; }
        void Refresh();
    }

    public interface IMap
    {
        void AddLayer(ILayer layer);

        /// <summary>
        /// Selects, in each feature layer, the features related to the shape as the environment
        /// says for the layer's shape type.
        /// </summary>
        void SelectByShape(IGeometry shape, ISelectionEnvironment env, bool justOne);

        /// <summary>
        /// The features selected in the map's layers, readable as an IEnumFeature.
        /// </summary>
        ISelection FeatureSelection { get; }
    }

    internal class MapSelection : FeatureCursor, ISelection
    {
        internal MapSelection(List<IFeature> features) : base(features)
        {
        }
    }

    /// <summary>
    /// A map; its own active view, shown on a screen display.
    /// </summary>
    public class Map : IMap, IActiveView
    {
        private readonly List<ILayer> layers = new List<ILayer>();

        public Map(IScreenDisplay screenDisplay)
        {
            ScreenDisplay = screenDisplay;
        }

        public IScreenDisplay ScreenDisplay { get; private set; }

        /// <summary>
        /// How many times the view was refreshed.
        /// </summary>
        public int Refreshed { get; private set; }

        public void Refresh()
        {
            // Here the call is only counted, while ArcGIS's Refresh redraws the view.
            Refreshed++;
        }

        public void AddLayer(ILayer layer)
        {
            layers.Add(layer);
        }

        public void SelectByShape(IGeometry shape, ISelectionEnvironment env, bool justOne)
        {
            foreach (ILayer layer in layers)
            {
                FeatureLayerClass featureLayer = layer as FeatureLayerClass;
                if (featureLayer == null)
                {
                    continue;
                }
                SpatialFilterClass filter = new SpatialFilterClass();
                filter.Geometry = shape;
                switch (featureLayer.FeatureClass.ShapeType)
                {
                    case esriGeometryType.esriGeometryPoint:
                        filter.SpatialRel = env.PointSelectionMethod;
                        break;
                    case esriGeometryType.esriGeometryPolyline:
                        filter.SpatialRel = env.LinearSelectionMethod;
                        break;
                    default:
                        filter.SpatialRel = env.AreaSelectionMethod;
                        break;
                }
                featureLayer.SelectFeatures(filter, env.CombinationMethod, justOne);
            }
        }

        public ISelection FeatureSelection
        {
            get
            {
                List<IFeature> features = new List<IFeature>();
                foreach (ILayer layer in layers)
                {
                    FeatureLayerClass featureLayer = layer as FeatureLayerClass;
                    if (featureLayer != null)
                    {
                        features.AddRange(((SelectionSet)featureLayer.SelectionSet).Features);
                    }
                }
                return new MapSelection(features);
            }
        }
    }
}
