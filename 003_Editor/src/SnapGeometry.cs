/*
 * Finds features near a clicked point or along a line, either by searching a feature class
 * directly or by replacing a layer's or map's selection and reading it back. It also has helpers
 * that turn a pixel distance into map units and build RGB colors. A search with a positive radius
 * buffers the input geometry into a polygon; otherwise the input geometry itself is the search
 * shape. Every search stores that shape in the shared pSearchGeometry field, which the foreground
 * after-draw handler outlines through MoMapControl, so the drawn outline follows the latest
 * search. Layer and map overloads change the selection as a side effect, while feature-class
 * overloads leave it untouched.
 */
using System;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System.Drawing;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.MapControl;
using ESRI.ArcGIS.SystemUI;

namespace Editor
{
	public class SnapGeometry
	{

		#region 由点定义

		#region 探测以这个点为中心，指定半径的要素
		/// <summary>
		/// 探测以这个点为中心，指定半径的要素
		/// </summary>
		/// <param name="pFeatureLayer">指定的图层</param>
		/// <param name="pGeometry">要探测的点</param>
		/// <param name="Radius">半径</param>
		/// <returns>要素集合</returns>
		public IFeatureCursor SelectByPoint(IFeatureLayer pFeatureLayer, IPoint pGeometry, double Radius)
		{
			// Layer overload: a positive radius turns the point into a buffer polygon, so any
			// feature that intersects the circle matches. A zero or negative radius searches with
			// the bare point, which finds only features that touch that exact location. Both
			// branches use intersects.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//如果探测半径大于0时
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测点，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			else
			{
				pSearchGeometry = pGeometry;
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			// The filter names the geometry field literally as "shape". The search shape also
			// stays in pSearchGeometry after return, where the after-draw handler reads it.
			pSpatialFilter.GeometryField = "shape";
			pSpatialFilter.Geometry = pSearchGeometry;
			//定义别名
			IFeatureSelection pFeatureSelection = (IFeatureSelection)pFeatureLayer;
			//探测
			pFeatureSelection.SelectFeatures(pSpatialFilter, esriSelectionResultEnum.esriSelectionResultNew, false);
			// SelectFeatures with esriSelectionResultNew replaced the layer's earlier selection.
			// The unfiltered search over SelectionSet then yields exactly the features just
			// selected, returned as a feature cursor.
			ICursor pCursor;
			pFeatureSelection.SelectionSet.Search(null, false, out pCursor);
			return (IFeatureCursor)pCursor;
		}

		#endregion

		#region 探测以点为中心，指定半径的要素
		/// <summary>
		/// 探测以点为中心，指定半径的要素集
		/// </summary>
		/// <param name="pFeatureClass">要素类</param>
		/// <param name="pGeometry">要检测的点</param>
		/// <param name="Radius">半径</param>
		/// <returns></returns>
		public IFeatureCursor SelectByPoint(IFeatureClass pFeatureClass, IPoint pGeometry, double Radius)
		{
			// Feature-class overload: it searches the class directly, so no layer selection
			// changes. The false argument to Search requests a non-recycling cursor, so each
			// feature it returns is a separate object the caller can keep.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//表明按相交方式查询
			pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			//如果设定半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
			}
			else
			{
				pSearchGeometry = pGeometry;
			}
			//定义查询的几何区域
			pSpatialFilter.GeometryField = "shape";
			//确定查询的列
			pSpatialFilter.Geometry = pSearchGeometry;
			//指定查询的范围
			IFeatureCursor pFeatureCursor = pFeatureClass.Search(pSpatialFilter, false);
			//检索被选择的要素集合
			return pFeatureCursor;
		}

		#endregion

		#region 探测以这个点为中心，指定半径的要素(带有属性过滤条件)
		/// <summary>
		/// 探测以这个点为中心，指定半径的要素
		/// </summary>
		/// <param name="pFeatureLayer">指定的图层</param>
		/// <param name="pGeometry">要探测的点</param>
		/// <param name="Radius">半径</param>
		/// <returns>要素集合</returns>
		public IFeatureCursor SelectByPoint(IFeatureLayer pFeatureLayer, IPoint pGeometry, double Radius, String WhereClause)
		{
			// Works like the first layer overload, but WhereClause is added to the filter, so a
			// feature must pass both the spatial test and the attribute condition. It also
			// replaces the layer's selection.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//如果探测半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测点，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			else
			{
				pSearchGeometry = pGeometry;
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			//定义空间过滤器
			pSpatialFilter.GeometryField = "shape";
			//确定过滤条件
			pSpatialFilter.Geometry = pSearchGeometry;
			//定义查询语句
			pSpatialFilter.WhereClause = WhereClause;
			//定义别名
			IFeatureSelection pFeatureSelection = (IFeatureSelection)pFeatureLayer;
			//查询
			pFeatureSelection.SelectFeatures(pSpatialFilter, esriSelectionResultEnum.esriSelectionResultNew, false);
			ICursor pCursor;
			pFeatureSelection.SelectionSet.Search(null, false, out pCursor);
			return (IFeatureCursor)pCursor;
		}

		#endregion

		#region 探测以点为中心，指定半径的要素(带有属性过滤条件)
		/// <summary>
		/// 探测以点为中心，指定半径的要素集
		/// </summary>
		/// <param name="pFeatureClass">要素类</param>
		/// <param name="pGeometry">要检测的点</param>
		/// <param name="Radius">半径</param>
		/// <returns></returns>
		public IFeatureCursor SelectByPoint(IFeatureClass pFeatureClass, IPoint pGeometry, double Radius, String WhereClause)
		{
			// Feature-class search that combines the buffered or bare point with WhereClause. It
			// leaves any selection untouched.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//表明按相交方式查询
			pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			//如果设定半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测点，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
			}
			else
			{
				pSearchGeometry = pGeometry;
			}
			//定义查询的几何区域
			pSpatialFilter.GeometryField = "shape";
			//确定查询的列
			pSpatialFilter.Geometry = pSearchGeometry;
			//定义查询语句
			pSpatialFilter.WhereClause = WhereClause;
			//指定查询的范围
			IFeatureCursor pFeatureCursor = pFeatureClass.Search(pSpatialFilter, false);
			//检索被选择的要素集合
			return pFeatureCursor;
		}

		#endregion

		#endregion

		#region 由线定义

		#region 探测以线为中心，指定半径的要素(带有属性过滤条件)
		/// <summary>
		/// 探测以线为中心，指定半径的要素集
		/// </summary>
		/// <param name="pFeatureClass">要素类</param>
		/// <param name="pGeometry">要检测的线</param>
		/// <param name="Radius">半径</param>
		/// <returns></returns>
		public IFeatureCursor SelectByLine(IFeatureClass pFeatureClass, IPolyline pGeometry, double Radius, String WhereClause)
		{
			// With a positive radius the line is buffered, and only features lying wholly inside
			// that corridor match (contains), so a feature that merely crosses it is skipped. With
			// a radius of zero or less the line itself is the shape, and anything intersecting it
			// matches.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//如果设定半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测线，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
				//表明按包含方式查询
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelContains;
			}
			else
			{
				pSearchGeometry = pGeometry;
				//表明按相交方式查询
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			//定义查询的几何区域
			pSpatialFilter.GeometryField = "shape";
			//确定查询的列
			pSpatialFilter.Geometry = pSearchGeometry;
			//定义查询语句
			pSpatialFilter.WhereClause = WhereClause;
			//指定查询的范围
			IFeatureCursor pFeatureCursor = pFeatureClass.Search(pSpatialFilter, false);
			//检索被选择的要素集合
			return pFeatureCursor;
		}

		#endregion

		#region 探测以线为中心，指定半径的要素
		/// <summary>
		/// 探测以线为中心，指定半径的要素集
		/// </summary>
		/// <param name="pFeatureClass">要素类</param>
		/// <param name="pGeometry">要检测的线</param>
		/// <param name="Radius">半径</param>
		/// <returns></returns>
		public IFeatureCursor SelectByLine(IFeatureClass pFeatureClass, IPolyline pGeometry, double Radius)
		{
			// Same rules as the overload above, without an attribute condition.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//如果设定半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测线，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
				//表明按包含方式查询
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelContains;
			}
			else
			{
				pSearchGeometry = pGeometry;
				//表明按相交方式查询
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			//定义查询的几何区域
			pSpatialFilter.GeometryField = "shape";
			//确定查询的列
			pSpatialFilter.Geometry = pSearchGeometry;
			//指定查询的范围
			IFeatureCursor pFeatureCursor = pFeatureClass.Search(pSpatialFilter, false);
			//检索被选择的要素集合
			return pFeatureCursor;
		}

		#endregion

		#region 探测以线为中心，指定半径的要素
		/// <summary>
		/// 探测以线为中心，指定半径的要素集
		/// </summary>
		/// <param name="pFeatureLayer">指定的图层</param>
		/// <param name="pGeometry">要检测的线</param>
		/// <param name="Radius">半径</param>
		/// <returns></returns>
		public IFeatureCursor SelectByLine(IFeatureLayer pFeatureLayer, IPolyline pGeometry, double Radius, String WhereClause)
		{
			// Layer version of the line search with an attribute condition. It replaces the layer
			// selection and reads it back through a cursor, as the point overloads do.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//如果设定半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测线，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
				//表明按包含方式查询
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelContains;
			}
			else
			{
				pSearchGeometry = pGeometry;
				//表明按相交方式查询
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			//定义查询的几何区域
			pSpatialFilter.GeometryField = "shape";
			//确定查询的列
			pSpatialFilter.Geometry = pSearchGeometry;
			//定义查询语句
			pSpatialFilter.WhereClause = WhereClause;
			//定义别名
			IFeatureSelection pFeatureSelection = (IFeatureSelection)pFeatureLayer;
			//查询
			pFeatureSelection.SelectFeatures(pSpatialFilter, esriSelectionResultEnum.esriSelectionResultNew, false);
			ICursor pCursor;
			pFeatureSelection.SelectionSet.Search(null, false, out pCursor);
			return (IFeatureCursor)pCursor;

		}

		#endregion

		#region 探测以线为中心，指定半径的要素
		/// <summary>
		/// 探测以线为中心，指定半径的要素集
		/// </summary>
		/// <param name="pFeatureLayer">指定的图层</param>
		/// <param name="pGeometry">要检测的线</param>
		/// <param name="Radius">半径</param>
		/// <returns></returns>
		public IFeatureCursor SelectByLine(IFeatureLayer pFeatureLayer, IPolyline pGeometry, double Radius)
		{
			// Unlike the other line overloads, a buffered search uses contains only when the layer
			// holds points. Lines and polygons need only intersect the buffer, so a road that
			// crosses the corridor is picked up even if it runs beyond it.
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//如果设定半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测线，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
				//如果探测的要素为点，则表明按包含方式查询
				if (pFeatureLayer.FeatureClass.ShapeType == esriGeometryType.esriGeometryPoint)
				{
					pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelContains;
				}
				else
				{
					pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
				}
			}
			else
			{
				pSearchGeometry = pGeometry;
				//表明按相交方式查询
				pSpatialFilter.SpatialRel = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			//定义查询的几何区域
			pSpatialFilter.GeometryField = "shape";
			//确定查询的列
			pSpatialFilter.Geometry = pSearchGeometry;
			//定义别名
			IFeatureSelection pFeatureSelection = (IFeatureSelection)pFeatureLayer;
			//查询
			pFeatureSelection.SelectFeatures(pSpatialFilter, esriSelectionResultEnum.esriSelectionResultNew, false);
			ICursor pCursor;
			pFeatureSelection.SelectionSet.Search(null, false, out pCursor);
			return (IFeatureCursor)pCursor;
		}

		#endregion

		#region 地图回拉--通知数据界面

		/// <summary>
		/// Selects across the map's layers instead of one layer or class. The selection environment
		/// sets the spatial test for each geometry kind: lines and polygons intersect, while points
		/// must lie inside the buffer when the radius is positive, or intersect the line otherwise.
		/// Because the combination method is New, the returned map selection holds only this
		/// search's hits.
		/// </summary>
		public IEnumFeature SelectByLine(IMap pMap, IPolyline pGeometry, double Radius)
		{
			ISpatialFilter pSpatialFilter = new SpatialFilterClass();
			//声明选择环境
			ISelectionEnvironment pSelectionEnvironment = new SelectionEnvironmentClass();
			//设定选择环境对线采用相交查询方式
			pSelectionEnvironment.LinearSelectionMethod = esriSpatialRelEnum.esriSpatialRelIntersects;
			//设定选择环境对面采用相交查询方式
			pSelectionEnvironment.AreaSelectionMethod = esriSpatialRelEnum.esriSpatialRelIntersects;
			//表明新建选择结果
			pSelectionEnvironment.CombinationMethod = esriSelectionResultEnum.esriSelectionResultNew;
			//如果设定半径大于0
			if (Radius > 0)
			{
				ITopologicalOperator pTopologicalOperator = (ITopologicalOperator)pGeometry;
				//生成由探测线，指定半径，值设缓冲区
				pSearchGeometry = pTopologicalOperator.Buffer(Radius);
				//设定选择环境对点采用包含方式
				pSelectionEnvironment.PointSelectionMethod = esriSpatialRelEnum.esriSpatialRelContains;
			}
			else
			{
				pSearchGeometry = pGeometry;
				pSelectionEnvironment.PointSelectionMethod = esriSpatialRelEnum.esriSpatialRelIntersects;
			}
			//定义空间过滤器几何参数的列名
			pSpatialFilter.GeometryField = "shape";
			//确定查询的列
			pSpatialFilter.Geometry = pSearchGeometry;
			//执行区域查询
			pMap.SelectByShape(pSearchGeometry, pSelectionEnvironment, false);
			//返回当前选择的要素
			return (IEnumFeature)pMap.FeatureSelection;
		}

		#endregion

		#endregion

		#region pixel size

		/// <summary>
		/// 获取当前视图(IActiveView)中屏幕显示比例尺下，指定像素点距离在实际地图实际范围中的距离
		/// </summary>
		/// <param name="pActiveView">指定的IActiveView视图(数据框、PageLayout等等)</param>
		/// <param name="pixelUnits">指定的像素向量值</param>
		/// <returns>对应的地图实际像素向量值</returns>
		public double ConvertPixelsToMapUnits(IActiveView pActiveView, double pixelUnits)
		{
			// Map units per pixel is the visible map width divided by the device frame width in
			// pixels. Example: a view 800 pixels wide that shows 4000 map units gives 5 units per
			// pixel, so 4 pixels become 20 map units. The division is floating point, so a
			// zero-width frame yields infinity or NaN instead of an exception.
			double realWorldDisplayExtent;

			// 获取指定视图窗口显示的像素宽度
			int pixelExtent = pActiveView.ScreenDisplay.DisplayTransformation.DeviceFrame.right - pActiveView.ScreenDisplay.DisplayTransformation.DeviceFrame.left;

			// 获取当前地图视图范围的宽度,包括比例尺影响
			realWorldDisplayExtent = pActiveView.ScreenDisplay.DisplayTransformation.VisibleBounds.Width;

			// 照实际条件计算单位像素对应的实际地图范围大小
			double sizeOfOnePixel = realWorldDisplayExtent / pixelExtent;

			// 返回指定像素实际对应在地图上的单位值
			return pixelUnits * sizeOfOnePixel;
		}

		#endregion

		#region get rgb color

		/// <summary>
		/// 获取RGB颜色
		/// </summary>
		/// <param name="yourRed">红色亮度</param>
		/// <param name="yourGreen">绿色亮度</param>
		/// <param name="yourBlue">蓝色亮度</param>
		/// <returns>iColor</returns>
		public IRgbColor GetRGBColor(long yourRed, long yourGreen, long yourBlue)
		{
			// Each long goes through ToString and Convert.ToInt32, so a value outside the Int32
			// range throws OverflowException. Values are not clamped to 0–255 here.
			IRgbColor rgbColor = new RgbColorClass();
			rgbColor.Red = Convert.ToInt32(yourRed.ToString());
			rgbColor.Green = Convert.ToInt32(yourGreen.ToString());
			rgbColor.Blue = Convert.ToInt32(yourBlue.ToString());
			rgbColor.UseWindowsDithering = true;
			return rgbColor;
		}

		#endregion

		#region OnAfterDraw

		private Map MyOnAfterDraw;
		/// <summary>
		/// This must be assigned before the after-draw handler meets a polygon or polyline search
		/// shape, because the handler draws through it.
		/// </summary>
		public IMapControl2 MoMapControl;

		/// <summary>
		/// Shared between calls: every search method writes it and the after-draw handler reads it.
		/// It is null until the first search.
		/// </summary>
		private IGeometry pSearchGeometry;

		/// <summary>
		/// 画图形，差图形用
		/// </summary>
		/// <param name="Display"></param>
		/// <param name="phase"></param>
		private void MyOnAfterDraw_AfterDraw(ESRI.ArcGIS.Display.IDisplay Display, esriViewDrawPhase phase)
		{
			// Drawing happens only in the foreground phase. Polygons get a hollow fill with a
			// white outline of width 2, so the features underneath stay visible, and polylines get
			// the same white line. A bare point shape from a zero-radius point search matches
			// neither type test and is not drawn.
			if (phase == esriViewDrawPhase.esriViewForeground)
			{
				//定义样式
				IFillSymbol pFillSymbol = new SimpleFillSymbolClass();
				//定义颜色
				pFillSymbol.Color = GetRGBColor(255, 255, 255);
				//定义样式
				ISimpleFillSymbol pSimpleFillSymbol = (ISimpleFillSymbol)pFillSymbol;
				//定义样式类型
				pSimpleFillSymbol.Style = esriSimpleFillStyle.esriSFSHollow;
				//定义线样式
				ILineSymbol pLineSymbol = new SimpleLineSymbolClass();
				//定义颜色样式
				pLineSymbol.Color = GetRGBColor(255, 255, 255);
				//定义线的粗细
				pLineSymbol.Width = 2;
				//定义面线
				pFillSymbol.Outline = pLineSymbol;
				//如果查询范围有效
				if (pSearchGeometry != null)
				{
					//如果查询范围为多边形
					if (pSearchGeometry is IPolygon)
					{
						object pSymbol = pFillSymbol;
						// DrawShape takes the symbol by reference, so it is held in an object
						// local first.
						MoMapControl.DrawShape(pSearchGeometry, ref pSymbol);
					}
					else if (pSearchGeometry is IPolyline)//如果查询范围为线
					{
						object pSymbol = pLineSymbol;
						MoMapControl.DrawShape(pSearchGeometry, ref pSymbol);
					}
				}
			}

		}
		#endregion

	}
}
