/*
 * Circle stores a circle's center, radius and drawing attributes, plus a DataChangedHashtable of
 * extra data. Most setters follow one order: raise BeforeDataChange, store the value, clear any
 * highlight, then raise DataChanged. HighLight swaps the shown color and width with the highlight
 * pair and keeps the normal pair for restoring. Changes inside the Info table are forwarded as
 * this circle's DataChanged. Clone builds an unhighlighted copy with its own copy of the table.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace App.Drawing
{
	/// <summary>
	/// Circle 单圆类
	/// 用于存储圆形的各个参数
	/// 这些参数包括，圆心坐标，半径，圆的名称，线的颜色，字符串，线型名称，线型比例等
	/// 此外还包括 可见性，锁属性 等的处理参数
	/// </summary>
	public class Circle
	{
		/// <summary>
		/// Raised by setters before the field is written, so handlers still read the old value.
		/// </summary>
		public event EventHandler BeforeDataChange;
		/// <summary>
		/// Raised after a write, and after any highlight has been cleared, so handlers see the
		/// normal color and width.
		/// </summary>
		public event EventHandler DataChanged;
	 		
		/// <summary>
		/// 类型名称
		/// </summary>
		public string Label = "Circle";
		
		/// <summary>
		/// 图形名称
		/// </summary>
		private string name = string.Empty;		
		/// <summary>
		/// 圆心坐标
		/// </summary>
		private System.Drawing.PointF center = new System.Drawing.PointF(0.0F, 0.0F);
		
		/// <summary>
		/// 圆心横坐标 单独一个值
		/// </summary>
		private float centerX = 0.0F;
		
		/// <summary>
		/// 圆心纵坐标 单独一个值
		/// </summary>
		private float centerY = 0.0F;
		
		/// <summary>
		/// 圆半径
		/// </summary>
		private float radius = 1.0F;
		
		/// <summary>
		/// 颜色
		/// </summary>
		private System.Drawing.Color color = System.Drawing.Color.Black;
		
		/// <summary>
		/// 线宽
		/// </summary>
		private float width = 1f;
		
		/// <summary>
		/// 线型
		/// </summary>
		private System.Drawing.Drawing2D.DashStyle style = System.Drawing.Drawing2D.DashStyle.Solid;
		
		/// <summary>
		/// 图层名
		/// </summary>
		private string layer = string.Empty;
		
		/// <summary>
		/// 标签 字符串
		/// </summary>
		private string tag = string.Empty;
		
		/// <summary>
		/// 锁定状态
		/// </summary>
		private bool locked = false;
		
		/// <summary>
		/// 高亮显示
		/// </summary>
		private bool highLight = false;
		
		/// <summary>
		/// 高亮显示时的 颜色
		/// </summary>
		private System.Drawing.Color highLightColor = System.Drawing.Color.Yellow;
		
		/// <summary>
		/// 保存原始的颜色
		/// </summary>
		private System.Drawing.Color normalColor = System.Drawing.Color.Black;
		
		/// <summary>
		/// 高亮显示时的线宽
		/// </summary>
		private float highLightWidth = 4f;
		
		/// <summary>
		/// 保存非高亮显示时的线宽
		/// </summary>
		private float normalWidth = 1f;
		
		/// <summary>
		/// 可见性
		/// </summary>
		private bool visible = true;
		
		/// <summary>
		/// 可以编辑
		/// </summary>
		private bool enabled = true;
		
		/// <summary>
		/// 详细数据信息对象
		/// </summary>
		private DataChangedHashtable info = new DataChangedHashtable();
		#region 构造函数
		/// <summary>
		/// Every constructor subscribes to the initial info table, so edits made through Info reach
		/// DataChanged from the start.
		/// </summary>
		public Circle()
		{
			this.info.DataChanged += new EventHandler(this.OnInfoDataChanged);
		}
		
		public Circle(System.Drawing.PointF center, float radius, string name, System.Drawing.Color color, float width, System.Drawing.Drawing2D.DashStyle style, string layer, bool visible, bool enabled)
		{
			// centerX and centerY mirror center: Rectangle reads the mirrors while Cx and Cy read
			// center, so every write to center must also update both.
			this.center = center;
			this.centerX = this.center.X;
			this.centerY = this.center.Y;
			this.radius = radius;
			this.name = name;
			this.color = color;
			this.width = width;
			this.style = style;
			this.layer = layer;
			this.visible = visible;
			this.enabled = enabled;
			this.info.DataChanged += new EventHandler(this.OnInfoDataChanged);
		}
		
		/// <summary>
		/// Leaves visible and enabled at their default true.
		/// </summary>
		public Circle(System.Drawing.PointF center, float radius, string name, System.Drawing.Color color, float width, System.Drawing.Drawing2D.DashStyle style, string layer)
		{
			this.center = center;
			this.centerX = this.center.X;
			this.centerY = this.center.Y;
			this.radius = radius;
			this.name = name;
			this.color = color;
			this.width = width;
			this.style = style;
			this.layer = layer;
			this.info.DataChanged += new EventHandler(this.OnInfoDataChanged);
		}
		
		/// <summary>
		/// Color, width, style and layer keep their field defaults: Black, 1, Solid and an empty
		/// layer name.
		/// </summary>
		public Circle(System.Drawing.PointF center, float radius, string name)
		{
			this.center = center;
			this.centerX = this.center.X;
			this.centerY = this.center.Y;
			this.radius = radius;
			this.name = name;
			this.info.DataChanged += new EventHandler(this.OnInfoDataChanged);
		}
		
		public Circle(System.Drawing.PointF center, float radius)
		{
			this.center = center;
			this.centerX = this.center.X;
			this.centerY = this.center.Y;
			this.radius = radius;
			this.info.DataChanged += new EventHandler(this.OnInfoDataChanged);
		}
		#endregion
		/// <summary>
		/// 实体的类名 只读属性
		/// </summary>
		public string ClassName
		{
			get
			{
				return this.Label;
			}
		}
		
		/// <summary>
		/// 获取或设置圆心坐标
		/// </summary>
		public System.Drawing.PointF Center
		{
			get
			{
				return this.center;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				this.center = value;
				this.centerX = this.center.X;
				this.centerY = this.center.Y;

				// Clearing the highlight after the store but before DataChanged means listeners
				// never see the highlight color on changed data; HighLight itself raises no event.
				if (highLight)
				{
					this.HighLight = false;
				}

				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 获取或设置半径
		/// </summary>
		public float Radius
		{
			get
			{
				return radius;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				radius = value;

				if (highLight)
				{
					this.HighLight = false;
				}

				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}		
		
		/// <summary>
		/// 名称 字符串
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				name = value;

				if (highLight)
				{
					this.HighLight = false;
				}
				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 属性面板 设置圆的颜色
		/// </summary>
		public System.Drawing.Color Color
		{
			get
			{
				return color;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				// Also writes normalColor, so a later HighLight = false restores this value.
				// Unlike Center, this setter leaves highlight on; the new color shows until
				// highlight is turned on or off again.
				color = value;
				normalColor = value;
				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 属性面板 设置圆的线宽
		/// </summary>
		public float Width
		{
			get
			{
				return width;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				// Keeps normalWidth in step in the same way as Color keeps normalColor.
				width = value;
				normalWidth = value;
				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 属性面板 设置圆的线型
		/// </summary>
		public System.Drawing.Drawing2D.DashStyle Style
		{
			get
			{
				return style;
			}
			// Changes only the dash style; highlight and the normal pair are left as they are.
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				style = value;
				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 图层 设置图元的图层名
		/// </summary>
		public string Layer
		{
			get
			{
				return layer;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				layer = value;

				if (highLight)
				{
					this.HighLight = false;
				}

				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 属性面板添加 标签
		/// </summary>
		public string Tag
		{
			get
			{
				return tag;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				tag = value;

				if (highLight)
				{
					this.HighLight = false;
				}

				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 锁定与解锁
		/// </summary>
		public bool Locked
		{
			get
			{
				return locked;
			}
			set
			{
				if (BeforeDataChange != null)
				{
					BeforeDataChange(this, EventArgs.Empty);
				}
				locked = value;

				if (highLight)
				{
					this.HighLight = false;
				}

				if (DataChanged != null)
				{
					DataChanged(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// 圆心横坐标
		/// </summary>
		public float Cx
		{
			get
			{
				return this.center.X;
			}
		}
		
		/// <summary>
		/// 圆心纵坐标
		/// </summary>
		public float Cy
		{
			get
			{
				return this.center.Y;
			}
		}
		
		
		/// <summary>
		/// 返回一个 圆的 矩形对象
		/// </summary>
		public RectangleF Rectangle
		{
			get
			{
				// 原点坐标转换为本次定义的两个参数的坐标
				PointF csPoint = new PointF(centerX - radius, centerY + radius);
				SizeF csSize = new SizeF(2 * radius, 2 * radius);
				RectangleF csRect = new RectangleF(csPoint, csSize);
				return csRect;
			}
		}

		/// <summary>
		/// 详细数据信息 主属性对象
		/// </summary>
		public DataChangedHashtable Info
		{
			get
			{
				return info;
			}
			set
			{
				// Unsubscribes from the old table first, so its later changes no longer raise this
				// circle's DataChanged. The removal works because delegates to the same method on
				// the same target compare equal. A null value is stored and then the subscription
				// throws NullReferenceException.
				this.info.DataChanged -= new EventHandler(this.OnInfoDataChanged);
				info = value;
				this.info.DataChanged += new EventHandler(this.OnInfoDataChanged);
			}
		}
		
		/// <summary>
		/// 是否高亮
		/// </summary>
		public bool HighLight
		{
			get
			{
				return highLight;
			}
			// Raises neither event, so a highlight toggle is not reported as a data change.
			set
			{
				highLight = value;
				if (highLight)
				{
					// 如果颜色和线宽不都是高亮时的值，则保存为非高亮属性
					if (this.color != highLightColor || this.width != highLightWidth)
					{
						this.normalColor = color;
						normalWidth = width;
					}
					// 属性对象中的颜色 后来改为    新颜色
					color = highLightColor;
					width = highLightWidth;
				}
				else
				{
					// Restores whatever was saved last, whether by the branch above or by the
					// Color and Width setters.
					color = normalColor;
					width = normalWidth;
				}
			}
		}
		
		/// <summary>
		/// 可见性
		/// </summary>
		public bool Visible
		{
			get
			{
				return visible;
			}
			// Visible and Enabled raise no events and leave highlight as it is.
			set
			{
				visible = value;
			}
		}

		/// <summary>
		/// 可编辑状态
		/// </summary>
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}
		
		
		/// <summary>
		/// 复制一个当前的图元实例到内存中
		/// </summary>
		/// <returns></returns>
		public Circle Clone()
		{
			// When highlighted, the saved normal color and width are passed, so the copy starts
			// unhighlighted with the real appearance.
			Circle csCircle = new Circle(center, radius, name, highLight ? normalColor : color, highLight ? normalWidth : width, style, layer, visible, enabled);
			
			// 将其他参数写入
			csCircle.Tag = tag;
			csCircle.Locked = locked;
			
			// 复制 详细数据信息 属性对象
			csCircle.Info = info.Clone();
			
			return csCircle;
		}
		
		/// <summary>
		/// Handler for the info table's DataChanged. It clears highlight and re-raises with this
		/// circle as sender rather than the table. BeforeDataChange is not raised on this path.
		/// </summary>
		private void OnInfoDataChanged(object csobj, EventArgs evtArgs)
		{
			// 如果高亮 为真
			if (highLight)
			{
				HighLight = false;
			}
			if (DataChanged != null)
			{
				DataChanged(this, EventArgs.Empty);
			}
		}
	}
}
