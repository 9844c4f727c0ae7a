// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Geodatabase: feature classes kept in memory with their
// attribute values, spatial filters with where-clauses, cursors, selection sets and a workspace
// with edit sessions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriSpatialRelEnum
    {
        esriSpatialRelUndefined = 0,
        esriSpatialRelIntersects = 1,
        esriSpatialRelEnvelopeIntersects = 2,
        esriSpatialRelIndexIntersects = 3,
        esriSpatialRelTouches = 4,
        esriSpatialRelOverlaps = 5,
        esriSpatialRelCrosses = 6,
        esriSpatialRelWithin = 7,
        esriSpatialRelContains = 8
    }

    public interface IQueryFilter
    {
        string WhereClause { get; set; }
    }

    public interface ISpatialFilter : IQueryFilter
    {
        IGeometry Geometry { get; set; }
        string GeometryField { get; set; }
        esriSpatialRelEnum SpatialRel { get; set; }
    }

    public class SpatialFilterClass : ISpatialFilter
    {
        public string WhereClause { get; set; }
        public IGeometry Geometry { get; set; }
        public string GeometryField { get; set; }
        public esriSpatialRelEnum SpatialRel { get; set; }
    }

    public interface IFeature
    {
        IGeometry Shape { get; set; }
        IGeometry ShapeCopy { get; }
        object get_Value(int index);
        void set_Value(int index, object value);
        void Store();
    }

    public interface ICursor
    {
    }

    public interface IFeatureCursor
    {
        IFeature NextFeature();
    }

    public interface IEnumFeature
    {
        IFeature Next();
        void Reset();
    }

    public interface ISelectionSet
    {
        int Count { get; }
        void Search(IQueryFilter queryFilter, bool recycling, out ICursor cursor);
    }

    public interface IWorkspace
    {
    }

    public interface IWorkspaceEdit
    {
        void StartEditing(bool withUndoRedo);
        void StartEditOperation();
        void StopEditOperation();
        void AbortEditOperation();
        void StopEditing(bool saveEdits);
        bool IsBeingEdited();
    }

    public interface IDataset
    {
        string Name { get; }
        IWorkspace Workspace { get; }
    }

    public interface IFeatureClass
    {
        esriGeometryType ShapeType { get; }
        int FindField(string name);
        IFeature CreateFeature();
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
    }

    /// <summary>
    /// A cursor over features found, read once; also the ICursor of a selection set.
    /// </summary>
    public class FeatureCursor : IFeatureCursor, ICursor, IEnumFeature
    {
        private readonly List<IFeature> features;
        private int next;

        public FeatureCursor(List<IFeature> features)
        {
            this.features = features;
        }

        public IFeature NextFeature()
        {
            return next < features.Count ? features[next++] : null;
        }

        public IFeature Next()
        {
            return NextFeature();
        }

        public void Reset()
        {
            next = 0;
        }
    }

    public class SelectionSet : ISelectionSet
    {
        internal readonly List<IFeature> Features = new List<IFeature>();

        public int Count
        {
            get { return Features.Count; }
        }

        public void Search(IQueryFilter queryFilter, bool recycling, out ICursor cursor)
        {
            cursor = new FeatureCursor(Features.FindAll(f => queryFilter == null || FeatureClass.Matches(queryFilter, f)));
        }
    }

    /// <summary>
    /// A workspace whose edit session can be saved or dropped: StopEditing(false) gives the
    /// features of its classes back the shapes they had when editing started.
    /// </summary>
    public class Workspace : IWorkspace, IWorkspaceEdit
    {
        internal readonly List<FeatureClass> Classes = new List<FeatureClass>();
        private Dictionary<Feature, IGeometry> before, beforeOperation;
        private bool inOperation;

        private Dictionary<Feature, IGeometry> Shapes()
        {
            Dictionary<Feature, IGeometry> shapes = new Dictionary<Feature, IGeometry>();
            foreach (FeatureClass featureClass in Classes)
            {
                foreach (Feature feature in featureClass.Features)
                {
                    shapes[feature] = feature.ShapeCopy;
                }
            }
            return shapes;
        }

        private static void Restore(Dictionary<Feature, IGeometry> shapes)
        {
            foreach (KeyValuePair<Feature, IGeometry> shape in shapes)
            {
                shape.Key.Shape = shape.Value;
            }
        }

        public void StartEditing(bool withUndoRedo)
        {
            // withUndoRedo is ignored, and only the shapes of features already in the workspace's
            // classes are recorded. StopEditing(false) and AbortEditOperation restore just those
            // shapes, so features stored and attribute values set meanwhile survive, whereas
            // ArcGIS discards every edit of the session or operation.
            before = Shapes();
        }

        public void StartEditOperation()
        {
            if (before == null)
            {
                throw new InvalidOperationException("StartEditOperation outside an edit session");
            }
            beforeOperation = Shapes();
            inOperation = true;
        }

        public void StopEditOperation()
        {
            inOperation = false;
        }

        /// <summary>
        /// Ends the operation and gives the features back the shapes they had when it started.
        /// </summary>
        public void AbortEditOperation()
        {
            Restore(beforeOperation);
            inOperation = false;
        }

        public void StopEditing(bool saveEdits)
        {
            if (!saveEdits)
            {
                Restore(before);
            }
            before = null;
            inOperation = false;
        }

        public bool IsBeingEdited()
        {
            return before != null;
        }

        /// <summary>
        /// How many features were stored inside an edit operation.
        /// </summary>
        public int StoredInOperation { get; internal set; }

        internal void Stored()
        {
            if (inOperation)
            {
                StoredInOperation++;
            }
        }
    }

    public class Feature : IFeature
    {
        private readonly FeatureClass featureClass;

        internal FeatureClass Class
        {
            get { return featureClass; }
        }
        private readonly object[] values;

        internal Feature(FeatureClass featureClass)
        {
            this.featureClass = featureClass;
            values = new object[featureClass.Fields.Count];
        }

        public IGeometry Shape { get; set; }

        public IGeometry ShapeCopy
        {
            get
            {
                PolylineClass line = Shape as PolylineClass;
                if (line != null)
                {
                    PolylineClass copy = new PolylineClass();
                    object missing = Type.Missing;
                    for (int i = 0; i < line.PointCount; i++)
                    {
                        copy.AddPoint(line.get_Point(i), ref missing, ref missing);
                    }
                    return copy;
                }
                // Shapes that are neither polylines nor points fail this cast, while ArcGIS's
                // ShapeCopy clones any geometry.
                IPoint point = (IPoint)Shape;
                PointClass pointCopy = new PointClass();
                pointCopy.PutCoords(point.X, point.Y);
                return pointCopy;
            }
        }

        public object get_Value(int index)
        {
            return values[index];
        }

        public void set_Value(int index, object value)
        {
            values[index] = value;
        }

        /// <summary>
        /// Keeps the feature in its class.
        /// </summary>
        public void Store()
        {
            if (!featureClass.Features.Contains(this))
            {
                featureClass.Features.Add(this);
            }
            featureClass.workspace.Stored();
        }
    }

    /// <summary>
    /// A feature class of one shape type with named attribute fields, in a workspace.
    /// </summary>
    public class FeatureClass : IFeatureClass, IDataset
    {
        internal readonly List<Feature> Features = new List<Feature>();
        internal readonly List<string> Fields;
        internal readonly Workspace workspace;

        public FeatureClass(string name, esriGeometryType shapeType, Workspace workspace, params string[] fields)
        {
            Name = name;
            ShapeType = shapeType;
            this.workspace = workspace;
            Fields = new List<string>(fields);
            workspace.Classes.Add(this);
        }

        public string Name { get; private set; }
        public esriGeometryType ShapeType { get; private set; }

        public IWorkspace Workspace
        {
            get { return workspace; }
        }

        public int FindField(string name)
        {
            return Fields.FindIndex(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
        }

        public IFeature CreateFeature()
        {
            return new Feature(this);
        }

        public IFeatureCursor Search(IQueryFilter filter, bool recycling)
        {
            // recycling is ignored, and the cursor hands out the stored feature objects
            // themselves. Changes made through them therefore reach the class without Store,
            // whereas in ArcGIS a row's changes are kept only after Store.
            return new FeatureCursor(Features.ConvertAll(f => (IFeature)f).FindAll(f => filter == null || Matches(filter, f)));
        }

        /// <summary>
        /// Whether the feature passes the filter: its spatial relation (intersects, contains) and
        /// its where-clause (comparisons of fields with numbers or quoted text, joined by AND).
        /// </summary>
        public static bool Matches(IQueryFilter filter, IFeature feature)
        {
            ISpatialFilter spatial = filter as ISpatialFilter;
            if (spatial != null && spatial.Geometry != null)
            {
                // Only esriSpatialRelContains is told apart; every other relation, touches,
                // crosses and within included, is tested as intersects, unlike ArcGIS.
                // GeometryField is not read.
                bool related = spatial.SpatialRel == esriSpatialRelEnum.esriSpatialRelContains ? Spatial.Contains(spatial.Geometry, feature.Shape) : Spatial.Intersects(spatial.Geometry, feature.Shape);
                if (!related)
                {
                    return false;
                }
            }
            if (string.IsNullOrEmpty(filter.WhereClause))
            {
                return true;
            }
            FeatureClass featureClass = ((Feature)feature).Class;
            // Unlike ArcGIS's SQL where-clauses, only comparisons joined by AND are read: a field
            // name, an operator, then either a quoted text compared in ordinal order or a number.
            // Anything else throws ArgumentException.
            foreach (string condition in Regex.Split(filter.WhereClause, @"\s+AND\s+", RegexOptions.IgnoreCase))
            {
                Match match = Regex.Match(condition.Trim(), @"^(\w+)\s*(=|<>|>=|<=|>|<)\s*(?:'(.*)'|(\S+))$");
                if (!match.Success)
                {
                    throw new ArgumentException("where clause not understood: " + condition);
                }
                object value = feature.get_Value(featureClass.FindField(match.Groups[1].Value));
                int order = match.Groups[3].Success
                    ? string.CompareOrdinal(Convert.ToString(value), match.Groups[3].Value)
                    : Convert.ToDouble(value, CultureInfo.InvariantCulture).CompareTo(double.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture));
                switch (match.Groups[2].Value)
                {
                    case "=": if (order != 0) return false; break;
                    case "<>": if (order == 0) return false; break;
                    case ">": if (order <= 0) return false; break;
                    case "<": if (order >= 0) return false; break;
                    case ">=": if (order < 0) return false; break;
                    default: if (order > 0) return false; break;
                }
            }
            return true;
        }
    }
}
