using System;
using System.Drawing;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;

namespace Editor
{
	/// <summary>
	/// 延长线工具
	/// </summary>
	public class ExtendLine : ESRI.ArcGIS.SystemUI.ICommand, ESRI.ArcGIS.SystemUI.ITool
	{
		
		//定义会话连接方式对象
		IHookHelper m_HookHelper = new HookHelperClass();
		//定义空间查询几何定义接口
		private IGeometry m_BaseGeometry;
		//声明吸附对象
		private SnapGeometry MySnap = new SnapGeometry();
		//当前操作的图层
		private IFeatureLayer myLayer;

		#region 三个ArcGIS Engine 必须实现的方法

		/// <summary>
		/// 第一次调用命令时对其初始化
		/// </summary>
		/// <param name="hook"></param>
		public void OnCreate(object hook)
		{
			// The hook supplies the ActiveView used by every mouse click, so it must be set before
			// the tool handles input.
			this.m_HookHelper.Hook = hook;
		}

		/// <summary>
		/// 当单击次命令菜单时调用该方法
		/// </summary>
		public void OnClick()
		{
		}

		/// <summary>
		/// AcrMap 调用该方法更新此次命令
		/// </summary>
		public bool Enabled
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region 其他方法或属性

		public string Category
		{
			get
			{
				return null;
			}
		}

		public int Bitmap
		{
			get
			{
				return 0;
			}
		}

		public string Caption
		{
			get
			{
				return "延长线";
			}
		}

		public bool Checked
		{
			get
			{
				return false;
			}
		}

		public int Cursor
		{
			get
			{
				return 0;
			}
		}

		public string HelpFile
		{
			get
			{
				return null;
			}
		}

		public int HelpContextID
		{
			get
			{
				return 0;
			}
		}

		public string Message
		{
			get
			{
				return null;
			}
		}

		public string Name
		{
			get
			{
				return "Editor.ExtendLine";
			}
		}

		public string Tooltip
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region 开始会话

		/// <summary>
		/// 计算在点上的方位角
		/// </summary>
		/// <param name="p1">要计算的点</param>
		/// <param name="p2">指定点</param>
		/// <returns></returns>
		private double azimuth(IPoint p1, IPoint p2)
		{
			//计算指定点的X坐标差
			double dx = p2.X - p1.X;
			//计算指定点的Y坐标差
			double dy = p2.Y - p1.Y;
			//返回方向角为度为单位的值域范围在-180~180度之间
			double angDeg = Math.Atan2(dy, dx) * 180.0 / Math.PI;
			//如果所求结果为负数
			if (angDeg < 0)
			{
				//则在值域范围上加上360度的值域返回正确的值
				angDeg = 360 + angDeg;
			}
			//返回计算度数
			return angDeg;
		}

		public void SetCurrentLayer(IFeatureLayer pFlayer)
		{
			myLayer = pFlayer;
		}

		/// <summary>
		/// 将线要素延长相交识别
		/// </summary>
		/// <param name="pPolyline">被相交的线要素</param>
		/// <param name="pGeometry">相交的线要素</param>
		private void ExtendLineTo(IPolyline pPolyline, IGeometry pGeometry)
		{
			// This moves the polyline end nearer to the target line out along the direction of its
			// last segment until it reaches the target. Both ends are projected onto the target
			// without extension, and the end with the smaller distance is moved. The polyline
			// needs at least two points.
			ICurve pCurve = (ICurve)pPolyline;
			bool pBolFromPoint;
			ICurve tCurve = (ICurve)pGeometry;
			//定义切线点接口实例化
			IPoint pPoint = new PointClass();
			//定义路径附近的点接口实例化
			IPoint pNearPoint = new PointClass();
			//定义处理点到原点的距离值
			double pDistALong = 0;
			//定义处理点到原点的距离值
			double pNearDistALong = 0;
			//定义交叉点到原点的距离值
			double dist = 0;
			//定义交叉点到原点的距离值
			double nearDist = 0;
			//定义是否对曲线有效
			bool tBol = false;
			//根据指定的查询路径计算处理点和它最近点的接口以及它们相对于起始辅集点的距离
			tCurve.QueryPointAndDistance(esriSegmentExtension.esriNoExtension, pCurve.FromPoint, true, pPoint, ref pDistALong, ref dist, ref tBol);
			//根据指定的查询路径计算靠近点和它最近点的接口以及它们相对于起始辅集点的距离
			tCurve.QueryPointAndDistance(esriSegmentExtension.esriNoExtension, pCurve.ToPoint, true, pNearPoint, ref pNearDistALong, ref nearDist, ref tBol);

			IPoint pPointAct;
			IPoint pNearPointAct;
			//获取点集接口
			IPointCollection tPointCollection = (IPointCollection)pPolyline;
			//如果终点到目标线的距离小于起点到目标线的距离
			if (dist > nearDist)
			{
				//获取线的终端值使它变成最终靠近的点
				pPointAct = tPointCollection.get_Point(tPointCollection.PointCount - 1);
				//设置交叉点与靠近点之间的距离
				dist = nearDist;
				//设置交叉点为靠近点
				pPoint = pNearPoint;
				//获取线要素的前端点
				pNearPointAct = tPointCollection.get_Point(tPointCollection.PointCount - 2);
				//布尔条件设置
				pBolFromPoint = false;
			}
			else
			{
				//获取线的附集点
				pPointAct = tPointCollection.get_Point(0);
				//获取线的端点
				pNearPointAct = tPointCollection.get_Point(1);
				//布尔条件设置
				pBolFromPoint = true;

			}
			//计算线的固有角点
			double ang1 = azimuth(pNearPointAct, pPointAct);
			//计算角点到交叉点的夹角
			double ang2 = azimuth(pPointAct, pPoint);
			//计算夹角之间的差值
			ang2 = ang2 - ang1;
			//对差值做正余运算得到差的实际值
			ang2 = Math.Abs(Math.Cos(ang2 * Math.PI / 180));
			//计算距离的实际值
			dist = dist / ang2;
			//计算交叉的实际点
			pPointAct.X = pPointAct.X + dist * Math.Cos(ang1 * Math.PI / 180);
			pPointAct.Y = pPointAct.Y + dist * Math.Sin(ang1 * Math.PI / 180);
			// pBolFromPoint is true when the start point was chosen as the end to move.
			if (pBolFromPoint)//如果有效
			{
				pPolyline.FromPoint = pPointAct;//设置要素线的端点为实际交叉点
			}
			else
			{
				pPolyline.ToPoint = pPointAct;//设置要素线的附集点为实际交叉点  
			}
		}

		/// <summary>
		/// 将线要素按照方位角延长
		/// </summary>
		/// <param name="pPolyline">要延长的线要素</param>
		/// <param name="LineLength">要延长的长度</param>
		/// <param name="Direction">要延长的方位角</param>
		public void ExtendLineTo(IPolyline pPolyline, double LineLength, bool Direction)
		{
			// Direction true moves the FromPoint outward, away from the second vertex. False moves
			// the ToPoint away from the second-to-last vertex. For example, a segment heading at
			// azimuth 0 extended by 5 gains 5 on X.
			IPoint pPoint, pNearPoint;
			//获取点集合
			IPointCollection tPointCollection = (IPointCollection)pPolyline;
			int PointCount;
			if (Direction)//如果延长线为从起点向终点延长一个距离
			{
				//辅集点为直线的起点
				pPoint = tPointCollection.get_Point(0);
				//获取直线的起始点
				pNearPoint = tPointCollection.get_Point(1);
			}
			else
			{
				PointCount = tPointCollection.PointCount;
				//获取直线的终点
				pPoint = tPointCollection.get_Point(PointCount - 1);
				//获取直线的倒数第二个点
				pNearPoint = tPointCollection.get_Point(PointCount - 2);
			}
			//计算固定点的方位角
			double ang1 = azimuth(pNearPoint, pPoint);
			//设置辅集点实际的坐标位置
			pPoint.X = pPoint.X + LineLength * Math.Cos(ang1 * Math.PI / 180);
			pPoint.Y = pPoint.Y + LineLength * Math.Sin(ang1 * Math.PI / 180);
			//判断用户是否是延长线的附集点则进行操作
			if (Direction)
			{
				pPolyline.FromPoint = pPoint;
			}
			else
			{
				pPolyline.ToPoint = pPoint;
			}
		}

		#endregion

		#region 继承鼠标方法
		/// <summary>
		/// 左键按下
		/// </summary>
		/// <param name="button"></param>
		/// <param name="shift"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void OnMouseDown(int button, int shift, int x, int y)
		{
			//获取鼠标坐标对应的基于地理坐标的点
			IPoint pPoint = m_HookHelper.ActiveView.ScreenDisplay.DisplayTransformation.ToMapPoint(x, y);
			IFeatureCursor pFCursor;
			IFeature pFeature;
			// The tool works in two clicks. The first click stores the target line, and the second
			// click picks the line to extend to it and saves the result.
			if (m_BaseGeometry == null)
			{
				//探测点半径单元像素对应的地理像素大小单位的基础上的点要素集合
				pFCursor = MySnap.SelectByPoint(myLayer, pPoint, MySnap.ConvertPixelsToMapUnits(m_HookHelper.ActiveView, 4));
				//指出要探测的要素
				pFeature = pFCursor.NextFeature();
				// If nothing is hit, m_BaseGeometry stays null and the next click is treated as a
				// first click again.
				if (pFeature != null)
				{
					//获取探测到的线要素的Shape副本
					m_BaseGeometry = pFeature.ShapeCopy;
				}
			}
			else
			{
				//对线要素进行查询交叉位置
				pFCursor = MySnap.SelectByPoint(myLayer.FeatureClass, pPoint, MySnap.ConvertPixelsToMapUnits(m_HookHelper.ActiveView, 4));
				//探测沿线索取的要素集合
				pFeature = pFCursor.NextFeature();
				if (pFeature != null)
				{
					//声明正确探测延长的线要素
					IPolyline tempPolyline = (IPolyline)pFeature.Shape;
					//[改变要素得形状][数据被添加，提示在得到修改一次的情况下保存]
					ExtendLineTo(tempPolyline, m_BaseGeometry);

					//开始编辑会话
					IWorkspaceEdit pFWorkspaceEdit;
					// The layer's workspace must support IWorkspaceEdit for this cast. The store
					// is wrapped in one edit operation, and StopEditing(true) saves the change; a
					// failed store aborts the operation and ends the session without saving.
					pFWorkspaceEdit = (IWorkspaceEdit)((IDataset)myLayer.FeatureClass).Workspace;
					//启动编辑
					pFWorkspaceEdit.StartEditing(true);
					pFWorkspaceEdit.StartEditOperation();
					try
					{
						pFeature.Shape = tempPolyline;
						pFeature.Store();
						pFWorkspaceEdit.StopEditOperation();
					}
					catch
					{
						//保存失败时放弃此次编辑
						pFWorkspaceEdit.AbortEditOperation();
						pFWorkspaceEdit.StopEditing(false);
						throw;
					}
					pFWorkspaceEdit.StopEditing(true);

					// Clearing the target line makes the next click start a new extend.
					m_BaseGeometry = null;
				}

			}
			//释放游标
			if (System.Runtime.InteropServices.Marshal.IsComObject(pFCursor))
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(pFCursor);
			}

			//刷新视图
			m_HookHelper.ActiveView.Refresh();

		}

		/// <summary>
		/// 左键抬起
		/// </summary>
		/// <param name="button"></param>
		/// <param name="shift"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void OnMouseUp(int button, int shift, int x, int y)
		{

		}

		public void OnKeyDown(int keyCode, int shift)
		{
		}

		public void OnKeyUp(int keyCode, int shift)
		{
		}

		public void OnMouseMove(int button, int shift, int x, int y)
		{
		}

		public bool OnContextMenu(int x, int y)
		{
			return false;
		}

		public bool Deactivate()
		{
			return true;
		}

		public void Refresh(int hdc)
		{
		}
		public void OnDblClick()
		{
		}
		#endregion
	}
}
