/*
 * Models one annotation line between a start and an end point, along with its drawing style, end
 * shapes, extension lengths, highlight state and geometry helpers. Most setters follow the same
 * order: raise BeforeDataChange, store the value, drop any highlight, then raise DataChanged, so
 * listeners can see the old state and then the new one. Changes inside the Info table are passed
 * on as DataChanged through OnInfoDataChanged. End styling is kept per start and end, and the
 * LeftTop and RightBottom properties pick one of them by where each point lies. The geometry
 * helpers (intersection, distance, angle, offset line) read the two points directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace App.Drawing
{
	/// <summary>
	/// 标图的基本单元, 支持两点连线
	/// </summary>
	public class LineAnnotation
	{
		#region 事件

		/// <summary>
		/// Raised before a value changes in the setters that notify, and DataChanged is raised
		/// after. The HighLight, Visible, Enabled and ShowName setters, and the
		/// Left/Right/Top/Bottom setters, raise neither.
		/// </summary>
		public event EventHandler BeforeDataChange;
		public event EventHandler DataChanged;
	
		#endregion

		#region 字段

		//本类的类型名
		public string ClassIdentifier = StringDecoder.Decode("");	

		private PointF startPoint = new PointF();                        //起点坐标
		private PointF endPoint = new PointF();                        //终点坐标

		private string name = string.Empty;                        //点的标名
		private Color color = Color.Blue;                    //颜色
		private float width = 2.0F;                          //线宽
		private DashStyle dashStyle = DashStyle.Solid;            //虚线样式

		private string layer = string.Empty;                        //图层
		private string tag = string.Empty;                        //附加数据

		//--个性化属性
		private bool locked = false;       //锁定属性

		/// <summary>
		/// Each constructor subscribes OnInfoDataChanged to this table's DataChanged, and the Info
		/// setter moves that subscription, so edits to the table are reported as DataChanged on
		/// this line.
		/// </summary>
		private DataChangedHashtable info = new DataChangedHashtable();			 //设备信息

		/// <summary>
		/// Only Top and Bottom make CenterLine compute an offset line. Any other value makes it
		/// return this same instance.
		/// </summary>
		private VerticalAlignment location = VerticalAlignment.Center;		//标注样式

		/// <summary>
		/// While this is 0, CenterLine returns this instance without building an offset line.
		/// </summary>
		private float thickness = 0.0F;			//线厚度
		private bool isFill = false;			//是否填充线
		private Color fillColor = Color.Black;	//填充线颜色
	
		//检修周期线 添加
		private TerminatorStyle startShape = TerminatorStyle.Nothing;        //起点周期形状

		private TerminatorStyle endShape = TerminatorStyle.Nothing;        //终点周期形状

		/// <summary>
		/// The start end and the end end each keep their own size, 150 by 150 by default.
		/// </summary>
		private SizeF startSize = new SizeF(150.0F, 150.0F);    //起点周期线长度
	
		private SizeF endSize = new SizeF(150.0F, 150.0F);    //终点周期线长度

		private Color startColor = Color.Blue;    //起点周期线颜色

		private Color endColor = Color.Blue;    //终点周期线颜色

		private bool startFill = true;        //起点开闭状态

		private bool endFill = true;        //终点开闭状态

		private float startWidth = 1.0F;         //起点下检修宽度

		private float endWidth = 1.0F;         //终点下检修宽度

		/// <summary>
		/// These two lengths belong to the geometric left/top and right/bottom ends, not to start
		/// and end. ExtStartLength and ExtEndLength convert between the two views.
		/// </summary>
		private float extLeftTopLength = 0.0F;         //左/上端延长线长度

		private float extRightBottomLength = 0.0F;         //右/下端延长线长度

		/// <summary>
		/// While true, color and width hold highLightColor and highLightWidth, and the real values
		/// wait in originalColor and originalWidth.
		/// </summary>
		private bool highLight = false;			//是否加亮

		private Color highLightColor = Color.Yellow;	//加亮颜色
		/// <summary>
		/// Clearing the highlight copies originalColor and originalWidth back into color and width.
		/// The Color and Width setters update them as well, so a style change made during a
		/// highlight survives its end.
		/// </summary>
		private Color originalColor = Color.Black;		//原线颜色
		private float highLightWidth = 4.0F;			//加亮线宽
		private float originalWidth = 1.0F;			//原线宽

		private bool visible = true;			//可见状态
		private bool enabled = true;			//可使用状态

		private bool showName = true;			//是否显示线名
	
		#endregion	

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public LineAnnotation() 
		{
			// Without this subscription, edits made inside Info would raise no DataChanged on the
			// line.
			info.DataChanged +=new EventHandler(OnInfoDataChanged);
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="ps">起点坐标</param>
		/// <param name="pe">终点坐标</param>
		/// <param name="s">线名</param>
		/// <param name="c">线的颜色</param>
		/// <param name="w">线宽</param>
		/// <param name="ds">虚线样式</param>
		/// <param name="lay">层</param>
		/// <param name="v">可见</param>
		/// <param name="ie">可使用</param>
		public LineAnnotation(PointF ps,PointF pe,string s,Color c,float w,DashStyle ds,string lay,bool v,bool ie)
		{
			// Fields are set directly, so no change events fire while the object is being built.
			// originalColor and originalWidth keep their field defaults here.
			startPoint = ps;
			endPoint = pe;
			name = s;
			color = c;
			width = w;
			dashStyle = ds;
			layer = lay;
			visible = v;
			enabled = ie;
			info.DataChanged +=new EventHandler(OnInfoDataChanged);
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="ps">起点坐标</param>
		/// <param name="pe">终点坐标</param>
		/// <param name="s">线名</param>
		/// <param name="c">线的颜色</param>
		/// <param name="w">线宽</param>
		/// <param name="ds">虚线样式</param>
		/// <param name="lay">层</param>
		public LineAnnotation(PointF ps,PointF pe,string s,Color c,float w,DashStyle ds,string lay)
		{
			startPoint = ps;
			endPoint = pe;
			name = s;
			color = c;
			width = w;
			dashStyle = ds;
			layer = lay;
			info.DataChanged +=new EventHandler(OnInfoDataChanged);
		}

		public LineAnnotation(PointF ps,PointF pe,string s,Color c,float w,DashStyle ds)
		{
			startPoint = ps;
			endPoint = pe;
			name = s;
			color = c;
			width = w;
			dashStyle = ds;
			info.DataChanged +=new EventHandler(OnInfoDataChanged);
		}

		public LineAnnotation(PointF ps,PointF pe,string s)
		{
			startPoint = ps;
			endPoint = pe;
			name = s;
			info.DataChanged +=new EventHandler(OnInfoDataChanged);
		}

		public LineAnnotation(PointF ps,PointF pe)
		{
			startPoint = ps;
			endPoint = pe;
			info.DataChanged +=new EventHandler(OnInfoDataChanged);
		}

		#endregion
	
		#region 属性

		/// <summary>
		/// 类名
		/// </summary>
		public string ClassName
		{
			get{ return ClassIdentifier;}
		}

		/// <summary>
		/// 起点坐标
		/// </summary>
		public PointF Start
		{
			get{ return startPoint;}
			set
			{
				
				// If the line is highlighted, setting HighLight to false first restores the
				// original color and width. DataChanged then reports the line in its normal style.
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				startPoint = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// 终点坐标
		/// </summary>
		public PointF End
		{
			get{ return endPoint;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				endPoint = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 线名
		/// </summary>
		public string Name
		{
			get{ return name;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				name = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 颜色
		/// </summary>
		public Color Color
		{
			get{ return color;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				// Unlike most setters, this one leaves the highlight as it is. Updating
				// originalColor means the new color is the one put back when the highlight ends.
				color = value;
				originalColor = value;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 线宽
		/// </summary>
		public float Width
		{
			get{ return width;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				// Width follows Color: it keeps the highlight and updates originalWidth.
				width = value;
				originalWidth = value;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 虚线样式
		/// </summary>
		public DashStyle Style
		{
			get{ return dashStyle;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				dashStyle = value;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 图层
		/// </summary>
		public string Layer
		{
			get{ return layer;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				layer = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 附加数据
		/// </summary>
		public string Tag
		{
			get{ return tag;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				tag = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 锁定状态
		/// </summary>
		public bool Locked
		{
			get{ return locked;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				locked = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 设备信息
		/// </summary>
		public DataChangedHashtable Info
		{
			get{ return info;}
			// The old table is unsubscribed before the swap, so it no longer reaches this line.
			// The value must not be null, because the code subscribes to its event right away. No
			// change events are raised here.
			set{ info.DataChanged -=new EventHandler(OnInfoDataChanged); info = value; info.DataChanged +=new EventHandler(OnInfoDataChanged);}
		}

		/// <summary>
		/// 标注位置样式
		/// </summary>
		public VerticalAlignment Location
		{
			get{ return location;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				location = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 线宽-像素
		/// </summary>
		public float Thickness
		{
			get{ return thickness;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				thickness = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 是否填充线
		/// </summary>
		public bool IsFill
		{
			get{ return isFill;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				isFill = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 填充线颜色
		/// </summary>
		public Color FillColor
		{
			get{ return fillColor;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				fillColor = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 起点延长线形状
		/// </summary>
		public TerminatorStyle StartShape
		{
			get{ return startShape;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				startShape = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 终点延长线形状
		/// </summary>
		public TerminatorStyle EndShape
		{
			get{ return endShape;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				endShape = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 左/上端形状
		/// </summary>
		public TerminatorStyle LeftTopShape
		{
			// Maps a geometric end to the start or end field. In a vertical line, Top is the point
			// with the larger Y. Otherwise Left is the point with the smaller X. Example: start
			// (10,0), end (0,0). Left is the end point, so this returns endShape. A zero-length
			// line counts as vertical, and its Top equals startPoint, so the start field is used.
			get
			{
				if(IsVertical)
					return (Top.Equals(startPoint))?startShape:endShape;
				else
					return (Left.Equals(startPoint))?startShape:endShape;
			}
			set
			{
				// The position-based setters raise both events but do not clear the highlight,
				// unlike the setters for start and end fields.
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Top.Equals(startPoint))
						startShape = value;
					else
						endShape = value;
				}
				else
				{
					if(Left.Equals(startPoint))
						startShape = value;
					else
						endShape = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 右/下端形状
		/// </summary>
		public TerminatorStyle RightBottomShape
		{
			get
			{
				// In a vertical line, Bottom is the point with the smaller Y. Otherwise Right is
				// the point with the larger X. The end chosen here is therefore the opposite of
				// the one LeftTopShape picks.
				if(IsVertical)
					return (Bottom.Equals(startPoint))?startShape:endShape;
				else
					return (Right.Equals(startPoint))?startShape:endShape;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Bottom.Equals(startPoint))
						startShape = value;
					else
						endShape = value;
				}
				else
				{
					if(Right.Equals(startPoint))
						startShape = value;
					else
						endShape = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 起点延长形状长度
		/// </summary>
		public SizeF StartSize
		{
			get{ return startSize;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				startSize = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// 终点延长形状长度
		/// </summary>
		public SizeF EndSize
		{
			get{ return endSize;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				endSize = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 左/上端形状长度
		/// </summary>
		public SizeF LeftTopSize
		{
			get
			{
				if(IsVertical)
					return (Top.Equals(startPoint))?startSize:endSize;
				else
					return (Left.Equals(startPoint))?startSize:endSize;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Top.Equals(startPoint))
						startSize = value;
					else
						endSize = value;
				}
				else
				{
					if(Left.Equals(startPoint))
						startSize = value;
					else
						endSize = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// 右/下端形状长度
		/// </summary>
		public SizeF RightBottomSize
		{
			get
			{
				if(IsVertical)
					return (Bottom.Equals(startPoint))?startSize:endSize;
				else
					return (Right.Equals(startPoint))?startSize:endSize;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Bottom.Equals(startPoint))
						startSize = value;
					else
						endSize = value;
				}
				else
				{
					if(Right.Equals(startPoint))
						startSize = value;
					else
						endSize = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 起点延长色
		/// </summary>
		public Color StartColor
		{
			get{ return startColor;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				startColor = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 终点延长色
		/// </summary>
		public Color EndColor
		{
			get{ return endColor;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				endColor = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 左/上端延长色
		/// </summary>
		public Color LeftTopColor
		{
			get
			{
				if(IsVertical)
					return (Top.Equals(startPoint))?startColor:endColor;
				else
					return (Left.Equals(startPoint))?startColor:endColor;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Top.Equals(startPoint))
						startColor = value;
					else
						endColor = value;
				}
				else
				{
					if(Left.Equals(startPoint))
						startColor = value;
					else
						endColor = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 右/下端延长色
		/// </summary>
		public Color RightBottomColor
		{
			get
			{
				if(IsVertical)
					return (Bottom.Equals(startPoint))?startColor:endColor;
				else
					return (Right.Equals(startPoint))?startColor:endColor;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Bottom.Equals(startPoint))
						startColor = value;
					else
						endColor = value;
				}
				else
				{
					if(Right.Equals(startPoint))
						startColor = value;
					else
						endColor = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 起点延长开闭状态
		/// </summary>
		public bool StartFill
		{
			// The fill setters for start and end, like Color, leave any highlight in place.
			get{ return startFill;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				startFill = value;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 终点延长开闭状态
		/// </summary>
		public bool EndFill
		{
			get{ return endFill;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				endFill = value;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 左/上端开闭状态
		/// </summary>
		public bool LeftTopFill
		{
			get
			{
				if(IsVertical)
					return (Top.Equals(startPoint))?startFill:endFill;
				else
					return (Left.Equals(startPoint))?startFill:endFill;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Top.Equals(startPoint))
						startFill = value;
					else
						endFill = value;
				}
				else
				{
					if(Left.Equals(startPoint))
						startFill = value;
					else
						endFill = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 右/下端开闭状态
		/// </summary>
		public bool RightBottomFill
		{
			get
			{
				if(IsVertical)
					return (Bottom.Equals(startPoint))?startFill:endFill;
				else
					return (Right.Equals(startPoint))?startFill:endFill;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Bottom.Equals(startPoint))
						startFill = value;
					else
						endFill = value;
				}
				else
				{
					if(Right.Equals(startPoint))
						startFill = value;
					else
						endFill = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 起点延长线线宽
		/// </summary>
		public float StartWidth
		{
			get{ return startWidth;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				startWidth = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 终点延长线线宽
		/// </summary>
		public float EndWidth
		{
			get{ return endWidth;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				endWidth = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 左/上端线宽
		/// </summary>
		public float LeftTopWidth
		{
			get
			{
				if(IsVertical)
					return (Top.Equals(startPoint))?startWidth:endWidth;
				else
					return (Left.Equals(startPoint))?startWidth:endWidth;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Top.Equals(startPoint))
						startWidth = value;
					else
						endWidth = value;
				}
				else
				{
					if(Left.Equals(startPoint))
						startWidth = value;
					else
						endWidth = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}
	
		/// <summary>
		/// 右/下端线宽
		/// </summary>
		public float RightBottomWidth
		{
			get
			{
				if(IsVertical)
					return (Bottom.Equals(startPoint))?startWidth:endWidth;
				else
					return (Right.Equals(startPoint))?startWidth:endWidth;
			}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				if(IsVertical)
				{
					if(Bottom.Equals(startPoint))
						startWidth = value;
					else
						endWidth = value;
				}
				else
				{
					if(Right.Equals(startPoint))
						startWidth = value;
					else
						endWidth = value;
				}
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 左/上端延长线长度
		/// </summary>
		public float ExtLeftTopLength
		{
			get{ return extLeftTopLength;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				extLeftTopLength = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 右/下端延长线长度
		/// </summary>
		public float ExtRightBottomLength
		{
			get{ return extRightBottomLength;}
			set
			{
				if(this.BeforeDataChange != null) this.BeforeDataChange(this,EventArgs.Empty);
				extRightBottomLength = value;
				if(highLight) HighLight = false;
				if(this.DataChanged != null) this.DataChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// 起点坐标延长线长度
		/// </summary>
		public float ExtStartLength
		{
			get
			{
				// Finds which stored length covers the start point. Example: a horizontal line
				// from (5,0) to (1,0) has Left = (1,0), which is not the start point, so the start
				// length is extRightBottomLength.
				if(IsVertical)
					return (Top.Equals(startPoint))?extLeftTopLength:extRightBottomLength;
				else
					return (Left.Equals(startPoint))?extLeftTopLength:extRightBottomLength;
			}
			set
			{
				// Writes through the public properties, so the events and the clearing of the
				// highlight come from ExtLeftTopLength or ExtRightBottomLength.
				if(IsVertical)
				{
					if(Top.Equals(startPoint))
						ExtLeftTopLength = value;
					else
						ExtRightBottomLength = value;
				}
				else
				{	
					if(Left.Equals(startPoint))
						ExtLeftTopLength = value;
					else
						ExtRightBottomLength = value;
				}
			}
		}

		/// <summary>
		/// 终点坐标延长线长度
		/// </summary>
		public float ExtEndLength
		{
			get
			{
				// Mirrors ExtStartLength but tests endPoint. The start and end of a line with two
				// distinct points therefore land on different stored lengths.
				if(IsVertical)
					return (Top.Equals(endPoint))?extLeftTopLength:extRightBottomLength;
				else
					return (Left.Equals(endPoint))?extLeftTopLength:extRightBottomLength;
			}
			set
			{
				if(IsVertical)
				{
					if(Top.Equals(endPoint))
						ExtLeftTopLength = value;
					else
						ExtRightBottomLength = value;
				}
				else
				{	
					if(Left.Equals(endPoint))
						ExtLeftTopLength = value;
					else
						ExtRightBottomLength = value;
				}
			}
		}

		/// <summary>
		/// 左右端坐标字符串
		/// </summary>
		public string StartEndString
		{
			get
			{
				string strSe;
				// Joins the X and Y of Left and then of Right, with fixed separator text between
				// them. The result follows geometric order, so a reversed line gives the same
				// text.
				strSe = StringDecoder.Decode(")")+Left.X.ToString()+StringDecoder.Decode("-")+Left.Y.ToString()+StringDecoder.Decode("*įȩ")+Right.X.ToString()+StringDecoder.Decode("-")+Right.Y.ToString()+StringDecoder.Decode("(");
				return strSe;
			}
		}

		/// <summary>
		/// 中心线
		/// </summary>
		public LineAnnotation CenterLine
		{
			// Builds a copy of the line shifted sideways by half the thickness. The shift is done
			// on a flat segment from (0, ±t/2) to (Length, ±t/2), which is then rotated by Angle()
			// and moved to startPoint. Example: (0,0)→(10,0), thickness 4, location Top. The angle
			// is 0, so sy = -2 and the result is (0,-2)→(10,-2). The new line is made with the
			// two-point constructor, so it has default style.
			get
			{
				if(thickness != 0.0F)
				{
					LineAnnotation sl = this;

					float sx, sy, ex, ey, xy;
										
					sx = 0.0F;
					sy = 0.0F;
					ex = Length();
					ey = 0.0F;

					xy = Angle();

					if(location == VerticalAlignment.Top) 
					{
						// For angles in (90,270] the sign flips, so a reversed line moves to the
						// same side. Example: (10,0)→(0,0) has angle 180 and sy = 2. Rotating
						// gives (10,-2)→(0,-2), the same side as the forward line.
						if(90.0F < xy && xy <= 270.0F)
						{
							sy = thickness / 2.0F;
							ey = thickness / 2.0F;
						}
						else
						{
							sy = -thickness / 2.0F;
							ey = -thickness / 2.0F;
						}
					}
					else if(location == VerticalAlignment.Bottom) 
					{
						if(90.0F < xy && xy <= 270.0F)
						{
							sy = -thickness / 2.0F;
							ey = -thickness / 2.0F;
						}
						else
						{
							sy = thickness / 2.0F;
							ey = thickness / 2.0F;
						}
					}
					else
					{
						// With any other location there is no offset, and the caller gets this
						// instance, not a copy.
						return sl;
					}

					double angle = Math.PI * xy / 180.0;
					float s = (float)Math.Sin(angle);
					float c = (float)Math.Cos(angle);

					float sx1,sy1,ex1,ey1;
					sx1 = sx * c - sy * s;
					sy1 = sy * c + sx * s;
			
					ex1 = ex * c - ey * s;
					ey1 = ey * c + ex * s;

					sx1 = sx1 + startPoint.X;
					sy1 = sy1 + startPoint.Y;

					ex1 = ex1 + startPoint.X;
					ey1 = ey1 + startPoint.Y;

					sl = new LineAnnotation(new PointF(sx1,sy1),new PointF(ex1,ey1));
			
					return sl;
				}
				else
				{
					return this;
				}
			}
		}

		/// <summary>
		/// 是否加亮
		/// </summary>
		public bool HighLight
		{
			get{ return highLight;}
			set
			{
				// Raises no events. Turning it on keeps the current style as the original unless
				// it already equals the highlight style, so a second call does not overwrite the
				// saved values. Turning it off, even when it was already off, writes originalColor
				// and originalWidth back.
				highLight = value;
				if(!highLight) 
				{
					//退出加亮状态
					color = originalColor;
					width = originalWidth;
				}
				else
				{
					//进入加亮状态
					if(!(color==highLightColor && width==highLightWidth))
					{
						originalColor = color;
						originalWidth = width;
					}
					color = highLightColor;
					width = highLightWidth;				
				}
			}
		}

		/// <summary>
		/// 显示线名
		/// </summary>
		public bool ShowName
		{
			// This setter, and those of Visible and Enabled, store the value without raising
			// events.
			get{ return showName;}
			set{ showName = value;}
		}

		/// <summary>
		/// 是否可见
		/// </summary>
		public bool Visible
		{
			get{ return visible;}
			set{ visible = value;}
		}

		/// <summary>
		/// 是否可使用
		/// </summary>
		public bool Enabled
		{
			get{ return enabled;}
			set{ enabled = value;}
		}

		/// <summary>
		/// 是否是水平线
		/// </summary>
		public bool IsHorizontal
		{
			// Uses exact float equality. A zero-length line is both horizontal and vertical, and
			// is not inclined.
			get{ return startPoint.Y.Equals(endPoint.Y);}
		}

		/// <summary>
		/// 是否是垂直线
		/// </summary>
		public bool IsVertical
		{
			get{ return startPoint.X.Equals(endPoint.X);}
		}

		/// <summary>
		/// 是否是倾斜线
		/// </summary>
		public bool IsInclined
		{
			get
			{
				return !startPoint.X.Equals(endPoint.X) && !startPoint.Y.Equals(endPoint.Y);
			}
		}

		/// <summary>
		/// 斜率（垂直线为正无穷大）
		/// </summary>
		public float Slope
		{
			// Example: (0,0)→(2,4) gives 2. Any line with equal X, zero length included, gives
			// positive infinity.
			get{ return startPoint.X.Equals(endPoint.X) ? float.PositiveInfinity : (endPoint.Y - startPoint.Y) / (endPoint.X - startPoint.X);}
		}

		/// <summary>
		/// 起点X坐标
		/// </summary>
		public float Sx
		{
			get{ return startPoint.X;}
		}

		/// <summary>
		/// 起点Y坐标
		/// </summary>
		public float Sy
		{
			get{ return startPoint.Y;}
		}

		/// <summary>
		/// 终点X坐标
		/// </summary>
		public float Ex
		{
			get{ return endPoint.X;}
		}

		/// <summary>
		/// 终点Y坐标
		/// </summary>
		public float Ey
		{
			get{ return endPoint.Y;}
		}

		/// <summary>
		/// 线左端坐标
		/// </summary>
		public PointF Left
		{
			// In a vertical line, Left is the point with the smaller Y. Otherwise it is the point
			// with the smaller X. Its setter writes the field straight away, with no events and no
			// change to the highlight.
			get
			{
				if(IsVertical)
					return (startPoint.Y < endPoint.Y)?startPoint:endPoint;
				else
					return (startPoint.X < endPoint.X)?startPoint:endPoint;
			}
			set
			{
				if(IsVertical)
				{
					if(startPoint.Y < endPoint.Y)
						startPoint = value;
					else
						endPoint = value;
				}
				else
				{
					if(startPoint.X < endPoint.X)
						startPoint = value;
					else
						endPoint = value;
				}
			}
		}

		/// <summary>
		/// 线右端坐标
		/// </summary>
		public PointF Right
		{
			get
			{
				if(IsVertical)
					return (startPoint.Y < endPoint.Y)?endPoint:startPoint;
				else
					return (startPoint.X < endPoint.X)?endPoint:startPoint;
			}
			set
			{
				if(IsVertical)
				{
					if(startPoint.Y < endPoint.Y)
						endPoint = value;
					else
						startPoint = value;
				}
				else
				{
					if(startPoint.X < endPoint.X)
						endPoint = value;
					else
						startPoint = value;
				}

			}
		}

		/// <summary>
		/// 线上端坐标
		/// </summary>
		public PointF Top
		{
			// In a horizontal line, Top is the point with the larger X. Otherwise it is the point
			// with the larger Y. So Top matches Right on both vertical and horizontal lines, and
			// Bottom matches Left.
			get
			{
				if(IsHorizontal)
					return (startPoint.X < endPoint.X)?endPoint:startPoint;
				else
					return (startPoint.Y < endPoint.Y)?endPoint:startPoint;
			}
			set
			{
				if(IsHorizontal)
				{
					if(startPoint.X < endPoint.X)
						endPoint = value;
					else
						startPoint = value;
				}
				else
				{
					if(startPoint.Y < endPoint.Y)
						endPoint = value;
					else
						startPoint = value;
				}
			
			}
		}

		/// <summary>
		/// 线下端坐标
		/// </summary>
		public PointF Bottom
		{
			get
			{
				if(IsHorizontal)
					return (startPoint.X < endPoint.X)?startPoint:endPoint;
				else
					return (startPoint.Y < endPoint.Y)?startPoint:endPoint;
			}
			set
			{
				if(IsHorizontal)
				{
					if(startPoint.X < endPoint.X)
						startPoint = value;
					else
						endPoint = value;
				}
				else
				{
					if(startPoint.Y < endPoint.Y)
						startPoint = value;
					else
						endPoint = value;
				}

			}
		}

		/// <summary>
		/// 中点
		/// </summary>
		public PointF MidPoint
		{
			get
			{
				PointF mid = new PointF((startPoint.X + endPoint.X) / 2.0F, (startPoint.Y + endPoint.Y) / 2.0F);
				return mid;
			}
		}
		#endregion

		#region 公共方法

		/// <summary>
		/// 克隆线对象
		/// </summary>
		/// <returns>线对象</returns>
		public LineAnnotation Clone()
		{
			// A highlighted source passes its saved original color and width, and highLight is not
			// copied, so the clone starts in normal style. The setters below fire events on the
			// new object, which has no subscribers yet.
			LineAnnotation sl = new LineAnnotation(startPoint,endPoint,name,highLight ? originalColor : color,highLight ? originalWidth : width,dashStyle,layer,visible,enabled);

			sl.Location			= this.location;
			sl.Thickness		= this.thickness;
	
			sl.IsFill			= this.isFill;
			sl.FillColor		= this.fillColor;

			sl.ExtLeftTopLength	= this.extLeftTopLength;
			sl.ExtRightBottomLength	= this.extRightBottomLength;

			sl.StartShape		= this.startShape;
			sl.EndShape			= this.endShape;

			sl.StartSize		= this.startSize;
			sl.EndSize			= this.endSize;

			sl.StartColor		= this.startColor;
			sl.EndColor			= this.endColor;

			sl.StartWidth		= this.startWidth;
			sl.EndWidth			= this.endWidth;

			sl.StartFill		= this.startFill;
			sl.EndFill			= this.endFill;
			sl.ShowName			= this.showName;

			sl.Tag		= this.tag;
			sl.Locked   = this.locked;
			// Info gets its own cloned table, and the Info setter moves the clone's subscription
			// onto it.
			sl.Info		= this.info.Clone();
			return sl;
		}

		/// <summary>
		/// 判断点是否在线上
		/// </summary>
		/// <param name="pt">点</param>
		/// <param name="p">是否包含端点</param>
		/// <returns>是否在线上</returns>
		public bool ContainsPoint(PointF pt,bool p)
		{
			// When p is false, a point exactly on either end does not count. Otherwise the point
			// counts when GetDist reports 0, which covers any distance under 0.1.
			if(!p && (pt.Equals(startPoint) || pt.Equals(endPoint)))
				return false;

			float d = GetDist(pt);
			if(d == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 判断是否在线上
		/// </summary>
		/// <param name="sc">线</param>
		/// <param name="p">是否包含端点</param>
		/// <returns>是否在线上</returns>
		public bool ContainsSegment(LineAnnotation sc,bool p)
		{
			PointF s=sc.Start;
			PointF e=sc.End;
			// Both ends of sc must pass under the same endpoint rule p.
			if( ContainsPoint(s,p) && ContainsPoint(e,p))
				return true;
			else
				return false;
		}

		/// <summary>
		/// 判断两条线是否平行并重叠
		/// </summary>
		/// <param name="sc">线</param>
		/// <returns>是否平行并重叠</returns>
		public bool IsParallelTo(LineAnnotation sc)
		{
			// True when both lines lie on one line and overlap. Slopes must match, and two
			// vertical lines must share their X. Then equal ends in either order count, or any end
			// of one lying strictly inside the other. Example: (0,0)→(1,0) and (1,0)→(2,0) only
			// touch at an end and give false.
			float dx = End.X-Start.X;
			float dy = End.Y-Start.Y;
			float da = sc.End.X-sc.Start.X;
			float db = sc.End.Y-sc.Start.Y;

			if(dx != 0.0F && da != 0.0F)
			{
				if((decimal)(dy/dx) != (decimal)(db/da))
					return false;
			}
			else
			{
				// Reaching this branch means at least one line is vertical. If only one of them is
				// vertical, they cannot be parallel.
				if(dx != 0.0F || da != 0.0F)
					return false;
				if(Start.X != sc.Start.X)
					return false;
			}

			if(Start.Equals(sc.Start) && End.Equals(sc.End))
				return true;
			if(Start.Equals(sc.End) && End.Equals(sc.Start))
				return true;

			if(ContainsPoint(sc.Start,false) || ContainsPoint(sc.End,false))
				return true;
			if(sc.ContainsPoint(Start,false) || sc.ContainsPoint(End,false))
				return true;
			return false;
		}

		/// <summary>
		/// 判断两条线端点是否相同
		/// </summary>
		/// <param name="sc">线</param>
		/// <returns>端点是否相同</returns>
		public bool SharesEndpoint(LineAnnotation sc)
		{
			// True only when both ends match, in either order. A single shared end gives false.
			if(sc.Start.Equals(startPoint) && sc.End.Equals(endPoint))
				return true;
			if(sc.Start.Equals(endPoint) && sc.End.Equals(startPoint))
				return true;
			return false;
		}

		/// <summary>
		/// 水平线交点的X坐标
		/// </summary>
		/// <param name="Y">y坐标</param>
		/// <param name="p">是否延长</param>
		/// <returns>交点的X坐标</returns>
		public float IntersectXAtY(float Y, bool p)
		{
			// Probes with a horizontal line at Y that runs 10 units past this line's X range on
			// each side. Float.Equals, unlike ==, treats NaN as equal to NaN, so the miss case is
			// caught.
			PointF l=new PointF(Left.X-10,Y);
			PointF r=new PointF(Right.X+10,Y);
			LineAnnotation sl=new LineAnnotation(l,r);
			PointF pt=IntersectionPoint(sl,p);
			if(pt.X.Equals(float.NaN))
				return float.NaN;
			else 
				return pt.X;
		}

		/// <summary>
		/// 水平线交点的X坐标
		/// </summary>
		/// <param name="Y">y坐标</param>
		/// <returns>交点的X坐标</returns>
		public float IntersectXAtY(float Y)
		{
			PointF l=new PointF(Left.X-10,Y);
			PointF r=new PointF(Right.X+10,Y);
			LineAnnotation sl=new LineAnnotation(l,r);
			PointF pt=IntersectionPoint(sl);
			if(pt.X.Equals(float.NaN))
				return float.NaN;
			else 
				return pt.X;
		}

		/// <summary>
		/// 竖线交点的Y坐标
		/// </summary>
		/// <param name="X">X坐标</param>
		/// <param name="p">是否延长</param>
		/// <returns>交点的Y坐标</returns>
		public float IntersectYAtX(float X, bool p)
		{
			// The vertical probe runs from 10 below Bottom.Y to 10 above Top.Y. For lines that are
			// not horizontal, that covers the line's Y range.
			PointF l = new PointF(X,Bottom.Y-10);
			PointF r = new PointF(X,Top.Y+10);
			LineAnnotation sl = new LineAnnotation(l,r);
			PointF pt = IntersectionPoint(sl,p);
			if(pt.Y.Equals(float.NaN))
				return float.NaN;
			else
				return pt.Y;
		}

		/// <summary>
		/// 竖线交点的Y坐标
		/// </summary>
		/// <param name="X">X坐标</param>
		/// <returns>交点的Y坐标</returns>
		public float IntersectYAtX(float X)
		{
			PointF l = new PointF(X,Bottom.Y-10);
			PointF r = new PointF(X,Top.Y+10);
			LineAnnotation sl = new LineAnnotation(l,r);
			PointF pt = IntersectionPoint(sl);
			if(pt.Y.Equals(float.NaN))
				return float.NaN;
			else
				return pt.Y;
		}

		/// <summary>
		/// 求与参数线的交汇点
		/// </summary>
		/// <param name="sl">线</param>
		/// <param name="p">是否延长</param>
		/// <returns>交汇点</returns>
		public PointF IntersectionPoint(LineAnnotation sl,bool p)
		{
			// Writes the lines as P1 + s·d1 and P3 + t·d2, then solves by Cramer's rule. Example:
			// (0,0)→(4,0) against (2,-2)→(2,2) gives deno = -16 and s = t = 0.5, so the point is
			// (2,0). When p is true, s and t are not limited and the extended lines meet.
			double x1 = startPoint.X;
			double y1 = startPoint.Y;
			double x2 = endPoint.X - startPoint.X;
			double y2 = endPoint.Y - startPoint.Y;

			double x3 = sl.Start.X;
			double y3 = sl.Start.Y;
			double x4 = sl.End.X - sl.Start.X;
			double y4 = sl.End.Y - sl.Start.Y;

			double deno = x4*y2 - x2*y4;
			// Zero also results from a zero-length line and from lines on one line, so those cases
			// return NaN as well.
			if(deno==0)
			{
				// 平行
				return new PointF(float.NaN,float.NaN);
			}

			double m = x3-x1;
			double n = y3-y1;
			double s = (x4*n - y4*m)/deno;
			double t = (x2*n - y2*m)/deno;
			double x = x1 + x2*s;
			double y = y1 + y2*s;

			// Takes exact coordinates from horizontal or vertical lines, so the double arithmetic
			// adds no rounding error.
			if(IsHorizontal)				
			{
				y = startPoint.Y;
				if(sl.IsVertical) x = sl.Sx;
			}
			else if(IsVertical)
			{
				x = startPoint.X;
				if(sl.IsHorizontal) y = sl.Sy;
			}

			// When p is false, the point must lie within both segments, ends included, with s and
			// t in [0,1].
			if(!p && !(0<=s && s<=1 && 0<=t && t<=1))
			{
				// 不相交
				return new PointF(float.NaN,float.NaN);
			}
		
			return new PointF((float)x,(float)y);
		}

		/// <summary>
		/// 求与参数线的交汇点
		/// </summary>
		/// <param name="sl">线</param>
		/// <returns>交汇点</returns>
		public PointF IntersectionPoint(LineAnnotation sl)
		{
			double x1 = startPoint.X;
			double y1 = startPoint.Y;
			double x2 = endPoint.X - startPoint.X;
			double y2 = endPoint.Y - startPoint.Y;

			double x3 = sl.Start.X;
			double y3 = sl.Start.Y;
			double x4 = sl.End.X - sl.Start.X;
			double y4 = sl.End.Y - sl.Start.Y;

			double deno = x4*y2 - x2*y4;
			if(deno==0)
			{	
				// 平行
				return new PointF(float.NaN,float.NaN);
			}

			double m = x3-x1;
			double n = y3-y1;
			double s = (x4*n - y4*m)/deno;
			double t = (x2*n - y2*m)/deno;

			// Same test as the two-argument version with p false. Here it runs before the point is
			// computed.
			if(!(0<=s && s<=1 && 0<=t && t<=1))
			{
				// 不相交
				return new PointF(float.NaN,float.NaN);
			}

			double x = x1 + x2*s;
			double y = y1 + y2*s;

			if(IsHorizontal)	
			{
				y = startPoint.Y;
				if(sl.IsVertical) x = sl.Sx;
			}
			else if(IsVertical)
			{
				x = startPoint.X;
				if(sl.IsHorizontal) y = sl.Sy;
			}

			return new PointF((float)x,(float)y);
		}

		/// <summary>
		/// 判断两条线段是否相交
		/// </summary>
		/// <param name="sl">线</param>
		/// <returns>是否相交</returns>
		public bool IntersectsSegment(LineAnnotation sl)
		{
			// Moves the origin to this start point. f and g are cross products that place each end
			// of sl on one side of this line. Their product must be at most 0, meaning opposite
			// sides or touching.
			float sx = this.Start.X;
			float sy = this.Start.Y;
			float ex = this.End.X - sx;
			float ey = this.End.Y - sy;

			float sx2 = sl.Start.X - sx;
			float sy2 = sl.Start.Y - sy;
			float ex2 = sl.End.X - sx;
			float ey2 = sl.End.Y - sy;

			float f = sx2 * ey - sy2 * ex;
			float g = ex2 * ey - ey2 * ex;
			if(!(f * g<=0.0F))
				return false;

			// t1/t2 is the position of the crossing along this segment. The sign cases test 0 ≤
			// t1/t2 < 1 without dividing, so a crossing at this line's own end point fails, and
			// parallel lines (t2 = 0) fail too. Example: (0,0)→(4,0) against (2,-2)→(2,2) gives t1
			// = -8 and t2 = -16, so the crossing is at 0.5 and the result is true.
			float dx = ex2 - sx2;
			float dy = ey2 - sy2;
			float t1 = sy2 * dx - sx2 * dy;
			float t2 = ey * dx - ex * dy;
			if(t2 > 0.0F)
				return (t1 < t2 && t1 >= 0.0F);
			else
				return (t1 > t2 && t1 <= 0.0F);
		}

		/// <summary>
		///  求长度
		/// </summary>
		/// <returns>长度</returns>
		public float Length()
		{
			double p = Math.Pow(endPoint.X - startPoint.X,2.0);
			double q = Math.Pow(endPoint.Y - startPoint.Y,2.0);
			float ls = (float)Math.Sqrt(p+q);
			return ls;
		}

		/// <summary>
		/// 求角度
		/// </summary>
		/// <returns>角度</returns>
		public float Angle()
		{
			// Returns degrees in [0,360), measured from +X toward +Y, and 0 for a zero-length
			// line. Example: dx = -1, dy = 1 gives atan = -45, plus 180, so 135. dx = 1, dy = -1
			// gives -45 + 360 = 315. dx = -1, dy = 0 gives 180.
			float a = 0.0F;
			float dx = endPoint.X - startPoint.X;
			float dy = endPoint.Y - startPoint.Y;

			if(dx == 0.0F && dy == 0.0F)
			{
				return 0.0F;
			}

			if(dx == 0.0F)
			{
				if(dy >= 0.0F)
					return(90.0F);
				else
					return(270.0F);
			}

			a = 180.0F * (float)(Math.Atan(dy/dx)/ Math.PI);

			//第一、二象限
			if(dy >= 0.0F) 
			{
				if(dx < 0.0F)
				{
					a = a + 180.0F;
				}
			}
			//第三、四象限
			else 
			{
				if(dx < 0.0F)
				{
					a = a + 180.0F;
				}
				else
				{
					a = a + 360.0F;
				}
			}

			return (a);
		}

		/// <summary>
		/// 从端点出发的线的角度
		/// </summary>
		/// <param name="p">端点</param>
		/// <returns>角度</returns>
		public float AngleTo(PointF p)
		{
			// Gives the direction from endpoint p toward the other end, and 0 when p is not an
			// endpoint. It works with absolute dx and dy, then places the result by quadrant.
			// Example: (0,0)→(3,3) seen from (3,3) gives 180 + 45 = 225.
			if(!p.Equals(startPoint) && !p.Equals(endPoint))
				return 0.0F;

			float a=0.0F,dx=System.Math.Abs(endPoint.X - startPoint.X),dy=System.Math.Abs(endPoint.Y - startPoint.Y);
			PointF s=this.startPoint,e=this.endPoint;
			if(p.Equals(endPoint))
			{
				s=endPoint;
				e=startPoint;
			}

			if(e.X >= s.X)
			{
				if(e.Y >= s.Y)
					a = (dx == 0.0F) ? 90.0F : 180.0F * (float)(System.Math.Atan(dy/dx)/Math.PI);
				else
					a = (dx == 0.0F) ? 270.0F : 360.0F - 180.0F * (float)(System.Math.Atan(dy/dx)/Math.PI);
			}
			else
			{
				if(e.Y >= s.Y)
					a = (dx == 0.0F) ? 90.0F : 180.0F - 180.0F * (float)(System.Math.Atan(dy/dx)/Math.PI);
				else
					a = (dx == 0.0F) ? 270.0F : 180.0F + 180.0F * (float)(System.Math.Atan(dy/dx)/Math.PI);
			}
			
			return a;
			
		}

		/// <summary>
		/// 水平线或垂直线的起终点规整
		/// </summary>
		/// <returns>线对象</returns>
		public LineAnnotation Normalize()
		{
			// Changes this instance and returns it. Horizontal lines end up with start X ≤ end X,
			// and vertical lines with start Y ≤ end Y. Inclined and zero-length lines stay as they
			// are.
			if(IsHorizontal)
			{
				if(endPoint.X < startPoint.X)
				{
					PointF s,e;
					s = Start;
					e = End;
					// The swap goes through the Start and End setters, so events fire twice and
					// any highlight is cleared. The copies saved in s and e keep the first
					// assignment from losing the old start.
					Start = e;
					End = s;
				}
			}
			else if(IsVertical)
			{
				if(endPoint.Y < startPoint.Y)
				{
					PointF s,e;
					s = Start;
					e = End;
					Start = e;
					End = s;
				}
			}
			return this;
		}

		/// <summary>
		/// 点到线段的距离
		/// </summary>
		/// <param name="p">点</param>
		/// <returns>距离</returns>
		private float GetDist(PointF p)
		{
			// dot is the projection of p onto the segment, scaled by the squared length len. When
			// it exceeds len, the point lies past End, and the vectors are rebuilt from p to End
			// so that dot turns negative. A negative dot gives the distance to the nearest
			// endpoint, and any other value gives the perpendicular distance. Example:
			// (0,0)→(10,0) with p = (12,3) gives 3.61, and with p = (5,3) gives 3.
			float ux = End.X-Start.X;
			float uy = End.Y-Start.Y;
			float len = ux*ux + uy*uy;
			float dx = p.X - Start.X;
			float dy = p.Y - Start.Y;
			float dot = dx*ux + dy*uy;
			float d,d0;
			if(len < dot)
			{
				dx = End.X - p.X;
				dy = End.Y - p.Y;
				dot = dx*ux + dy*uy;
			}
			if(dot < 0)
			{
				d = (float)System.Math.Sqrt(dx*dx +dy*dy);
				// Distances under 0.1 are reported as 0, which gives ContainsPoint its tolerance.
				if(d < 0.1)
					return 0;
				return d;
			}
			else 
			{
				// If len is 0 this computes 0/0, so a zero-length segment gives NaN, and
				// ContainsPoint then returns false.
				d0 = (float)(System.Math.Abs(dx*uy - dy*ux) / System.Math.Sqrt(len));
				if(d0 < 0.1)
					return 0;
				return d0;
			}

		}

		#region 事件处理函数

		/// <summary>
		/// 设备信息的事件处理
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件</param>
		private void OnInfoDataChanged(object sender, System.EventArgs e)
		{
			// Only DataChanged is raised here, not BeforeDataChange, because the table has already
			// changed when this handler runs.
			if(highLight) HighLight = false;
			if(DataChanged != null) DataChanged(this,EventArgs.Empty);
		}
	
		#endregion
		#endregion
	}
}
