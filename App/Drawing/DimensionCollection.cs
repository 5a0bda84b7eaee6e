/*
 * Keeps an ordered list of LineAnnotation2 dimension items on top of CollectionBase, plus a set of
 * default drawing attributes that the coordinate-based Add copies into each new item. Add, Remove,
 * RemoveDimension and the indexer setter each raise BeforeChange before the list is changed and
 * Changed after it. Items attached through Add or the indexer forward their own BeforeDataChange
 * and DataChanged events to those same two collection events, so a listener sees an edit to one
 * item as a change to the collection. Show and hide operations raise LayerStatusChanged only when
 * they touch at least one item, while the enable and lock operations raise no event. ToDataTable
 * and ToDataTableWithInfo flatten the items, and each item's Info hashtable, into DataTables keyed
 * by list position.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
	public class DimensionCollection:System.Collections.CollectionBase
	{
		#region 定义常数

		private const string CollectionName="Dimensions";

		#endregion

		#region 定义成员变量

		// 更改之前发生
		private System.EventHandler beforeChange=null;
		// 更改之后发生
		private System.EventHandler changed=null;		
		// 图层状态改变
		private System.EventHandler layerStatusChanged=null;

		/// <summary>
		/// Public field that also backs the Layout property, so both names read and write the same
		/// value; the coordinate-based Add takes layout as an argument and never reads this field.
		/// </summary>
		public LabelSide DefaultLayout=LabelSide.Below;				//	尺寸类布局方式
		public LabelPlacement DefaultTextLocation=LabelPlacement.Above;				//	尺寸文本所在的位置
		/// <summary>
		/// Like extLength and layer, this is neither copied into items by the coordinate-based Add
		/// nor carried over by Clone.
		/// </summary>
		private float offset=0.0f;				//	标注类型与被标注对象之间的距离
		private float extLength=0.0f;				//	尺寸线超过尺寸界线的距离,当标注类型为AD,CD时有效
		private string layer=string.Empty;	//  图层名

		// 文字属性
		// 字体
		private Font font=new Font("宋体",8);
		// 颜色
		private Color color=Color.Black;

		// 文字以外的画图属性
		// 宽度
		private float width=1;
		// 线型:虚线、实线
		private DashStyle style=DashStyle.Solid;

		// 箭头属性
		// 起始点
		private TerminatorStyle startShape=TerminatorStyle.Circle;
		// 终点
		private TerminatorStyle endShape=TerminatorStyle.Circle;
		// 起始点大小
		private SizeF startSize=new SizeF(50.0F,50.0F);
		// 终点大小
		private SizeF endSize=new SizeF(50.0F,50.0F);

		// 文本格式
		private string format=string.Empty;

		// 本层是否显示(显示灰色)
		private bool visible=true;
		// 本层是否锁定(不可编辑)
		private bool enabled=true;

		#endregion

		#region 声明事件处理程序
		/* 声明成员事件处理程序完成成员对象改变时向客户发出通知的工作 */

		// 更改之前
		public event System.EventHandler BeforeChange
		{
			// Synchronized makes the add and remove accessors lock on the collection instance, so
			// two threads subscribing at once cannot lose a delegate while combining.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				beforeChange+=value; 
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				beforeChange-=value;
			}
		}

		// 更改之后
		public event System.EventHandler Changed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				changed+=value; 
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				changed-=value;
			}
		}

		// 图层状态改变
		public event System.EventHandler LayerStatusChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				layerStatusChanged+=value; 
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				layerStatusChanged-=value;
			}
		}

		#endregion

		#region 声明属性成员

		/* 相同类别对象的共有属性 */

		// 按索引访问元素
		public LineAnnotation2 this[int index]
		{
			get
			{
				return (LineAnnotation2)List[index];
			}
			set
			{
				// this[index] still returns the item being replaced at this point. Detaching its
				// handlers first stops the displaced item from raising this collection's events;
				// -= works because a new EventHandler for the same method and target compares
				// equal to the one added earlier.
				OnBeforeChange();	
				this[index].BeforeDataChange-=new EventHandler(OnItemBeforeDataChange);
				this[index].DataChanged-=new EventHandler(OnItemDataChanged);
				List[index]=value;
				value.BeforeDataChange+=new EventHandler(OnItemBeforeDataChange);
				value.DataChanged+=new EventHandler(OnItemDataChanged);
				OnChanged();
			}
		}

		// 类对象的名称
		public string ClassName
		{
			get
			{
				// Always returns an empty string, whatever the collection holds.
				return string.Empty;
			}
		}

		// 尺寸类布局方式
		public LabelSide Layout
		{
			get
			{
				return DefaultLayout;
			}
			set
			{
				DefaultLayout=value;
			}
		}

		// 尺寸文本所在的位置
		public LabelPlacement TextLocation
		{
			get
			{
				return DefaultTextLocation;
			}
			set
			{
				DefaultTextLocation=value;
			}
		}

		// 标注类型与被标注对象之间的距离
		public float Offset
		{
			get
			{
				return offset;
			}
			set
			{
				offset=value;
			}
		}

		// 尺寸线超过尺寸界线的距离
		public float ExtLength
		{
			get
			{
				return extLength;
			}
			set
			{
				extLength=value;
			}
		}

		// 图层的名字字符串
		public string Layer
		{
			get
			{
				return layer;
			}
			set
			{
				layer=value;
			}
		}

		// 字体
		public Font Font
		{
			get
			{
				return font;
			}
			set
			{
				font=value;
			}
		}

		// 颜色
		public Color Color
		{
			get
			{
				return color;
			}
			set
			{
				color=value;
			}
		}

		// 宽度
		public float Width
		{
			get
			{
				return width;
			}
			set
			{
				width=value;
			}
		}

		// 线型:虚线、实线
		public DashStyle Style
		{
			get
			{
				return style;
			}
			set
			{
				style=value;
			}
		}

		// 起始点类型
		public TerminatorStyle StartShape
		{
			get
			{
				return startShape;
			}
			set
			{
				startShape=value;
			}
		}

		// 终点类型
		public TerminatorStyle EndShape
		{
			get
			{
				return endShape;
			}
			set
			{
				endShape=value;
			}
		}

		// 起始点大小
		public SizeF StartSize
		{
			get
			{
				return startSize;
			}
			set
			{
				startSize=value;
			}
		}

		// 终点大小
		public SizeF EndSize
		{
			get
			{
				return endSize;
			}
			set
			{
				endSize=value;
			}
		}

		// 文本格式
		public string Format
		{
			get
			{
				return format;
			}
			set
			{
				format=value;
			}
		}

		// 本层是否显示(显示灰色)
		public bool Visible
		{
			get
			{
				return visible;
			}
			set
			{
				visible=value;
				// Fires on every assignment, even when the value does not change, and it does not
				// push the flag down to the items; the Enabled setter below raises nothing.
				OnLayerStatusChanged();
			}
		}

		// 本层是否锁定(不可编辑)
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled=value;
			}
		}

		#endregion

		#region 调用事件处理程序以引发事件
		/// <summary>
		/// The delegate stays null while no one has subscribed, so the check avoids a
		/// NullReferenceException; the method is protected virtual so subclasses can hook into or
		/// replace the notification.
		/// </summary>
		protected virtual void OnBeforeChange()
		{
			// 如果指定要调用的事件方法就调用事件处理方法,否则退回
			if(null==beforeChange)
			{
				return;
			}			
			beforeChange(this,EventArgs.Empty);	// 调用函数
		}

		protected virtual void OnChanged()
		{
			// 如果指定要调用的事件方法就调用事件方法,否则退回
			if(null==changed)
			{
				return;
			}
			changed(this,EventArgs.Empty);	// 调用函数
		}

		// 图层状态改变
		protected virtual void OnLayerStatusChanged()
		{
			// 如果指定要调用的事件方法就调用事件方法,否则退回
			if(null==layerStatusChanged)
			{
				return;
			}
			layerStatusChanged(this,EventArgs.Empty);	// 调用函数
		}
		#endregion

		#region 定义方法

		/* 本类别的专门方法 */

		// 将指定元素添加到CollectionBase实例的结尾
		public void Add(LineAnnotation2 item)
		{
			// Changed fires before the item's handlers are attached, so a Changed listener that
			// edits the new item causes no forwarded item events.
			OnBeforeChange();	
			List.Add(item);
			OnChanged();
			if(item==null)
			{
				return;
			}
			item.BeforeDataChange+=new EventHandler(OnItemBeforeDataChange);	// 编制对于集合中元素的代理
			item.DataChanged+=new EventHandler(OnItemDataChanged);		// 编制对于集合中元素的代理
		}

		// 将指定元素添加到CollectionBase实例的结尾
		public void Add(PointF start,PointF end,string text,LabelSide layout,LabelPlacement textLocation,float offset,float extLength,string layer)
		{
			// 线和字符的所有属性均采用类对象的属性
			LineAnnotation2 item=new LineAnnotation2(start,end,text,layout,textLocation,offset,extLength,layer);
			// 字符的格式
			item.Font=font;
			// These values are the collection defaults at the moment of the call; changing the
			// collection properties later does not alter items that already exist.
			item.Color=color;
			item.Width=width;
			item.Style=style;
			item.StartShape=startShape;
			item.EndShape=endShape;
			item.StartSize=startSize;
			item.EndSize=endSize;
			item.Format=format;
			// 在集合引发事件前先触发事件
			OnBeforeChange();	
			// Listeners always see BeforeChange while the new item is not yet in the list, and
			// Changed once it is.
			List.Add(item);
			OnChanged();

			item.BeforeDataChange+=new EventHandler(OnItemBeforeDataChange);	// 编制对于集合中元素的代理
			item.DataChanged+=new EventHandler(OnItemDataChanged);		// 编制对于集合中元素的代理
		}

		// 将Collection中的元素添加到此示例的末尾
		public void AddRange(DimensionCollection c)
		{
			// The items are the same objects, not copies, so each one then forwards its events to
			// both collections. Each Add raises its own BeforeChange and Changed pair, so a range
			// of 3 items produces 3 pairs.
			for(int i=0;i<c.Count;i++)
			{
				LineAnnotation2 item=c[i];
				this.Add(item);
			}
		}

		// 移除指定位置的元素
		public void RemoveDimension(int index)
		{
			// Valid indexes are 0 to Count-1; for example, with Count 3, index 3 or -1 throws
			// before any event is raised.
			if(index<0||index>=Count)
			{
				throw(new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"),string.Empty));
			}
			// 动作前先引发事件
			OnBeforeChange();
			List.RemoveAt(index);
			OnChanged();
		}

		// 从CollectionBase实例中移除特定对象的首个匹配项
		public void Remove(LineAnnotation2 item)
		{
			// An item that is not in the list is ignored without raising BeforeChange or Changed.
			if(!List.Contains(item))
			{
				return;
			}
			// 动作前先引发事件
			OnBeforeChange();
			List.Remove(item);
			OnChanged();
		}

		// 检查指定的对象是否存在于实例集合中
		public bool Contains(LineAnnotation2 item)
		{
			return List.Contains(item);
		}

		// 检查指定的元素
		public int IndexOf(LineAnnotation2 item)
		{
			// This is a linear scan that uses LineAnnotation2.Equals, the same comparison that
			// List.Contains relies on, and returns the first match or -1 when nothing matches or
			// the list is empty.
			for(int i=0;i<Count;i++)
			{
				if(((LineAnnotation2)List[i]).Equals(item))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Copies the style defaults only. Layout, TextLocation, Offset, ExtLength, Layer, Visible
		/// and Enabled keep their initial values in the new collection.
		/// </summary>
		public DimensionCollection Clone()
		{
			DimensionCollection dims=new DimensionCollection();
			// 设定类成员变量
			// 字符的格式
			dims.Font=font;
			dims.Color=color;
			// 线型
			dims.Width=width;
			dims.Style=style;
			// 箭头
			dims.StartShape=startShape;
			dims.EndShape=endShape;
			dims.StartSize=startSize;
			dims.EndSize=endSize;
			dims.Format=format;

			// Each item is rebuilt through its constructor plus its property setters, so Visible,
			// Enabled and HighLight are not carried over. Info is copied with Hashtable.Clone,
			// which is shallow, so both Info tables point to the same key and value objects.
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				LineAnnotation2 d=new LineAnnotation2(dim.Start,dim.End,dim.Text,dim.Layout,dim.TextLocation,dim.Offset,dim.ExtLength,dim.Layer);
				d.Font=dim.Font;
				d.Color=dim.Color;
				d.Width=dim.Width;
				d.Style=dim.Style;
				d.StartShape=dim.StartShape;
				d.EndShape=dim.EndShape;
				d.StartSize=dim.StartSize;
				d.EndSize=dim.EndSize;
				d.Format=dim.Format;
				d.Name=dim.Name;
				d.Tag=dim.Tag;
				d.Locked=dim.Locked;
				d.Info=dim.Info.Clone();
				// Going through Add wires the clone's events to the new collection, so the clones
				// never notify this one.
				dims.Add(d);
			}
			return dims;
		}

		// 设置可见
		public void ShowAll()
		{
			// flag stays false only when the list is empty, so an empty collection raises no
			// LayerStatusChanged.
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				dim.Visible=true;
				flag=true;
			}
			if(!flag)
			{
				return;
			}
			// 发生图层状态改变
			OnLayerStatusChanged();
		}

		// 设置一个层可见
		public void ShowLayer(string layer)
		{
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				// The comparison ignores case because both names go through ToUpper, so "dim"
				// matches "DIM". The event fires only if at least one item's Layer matched; a null
				// argument or a null item Layer throws.
				if(dim.Layer.ToUpper()!=layer.ToUpper())
				{
					continue;
				}
				dim.Visible=true;
				flag=true;				
			}
			if(!flag)
			{
				return;
			}
			// 发生图层状态改变
			OnLayerStatusChanged();
		}

		// 设置不可见
		public void HideAll()
		{
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				dim.Visible=false;
				flag=true;
			}
			if(!flag)
			{
				return;
			}
			// 发生图层状态改变
			OnLayerStatusChanged();
		}

		// 设置一个层不可见
		public void HideLayer(string layer)
		{
			bool flag=false;
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				if(dim.Layer.ToUpper()!=layer.ToUpper())
				{
					continue;
				}
				dim.Visible=false;
				flag=true;				
			}
			if(!flag)
			{
				return;
			}
			// 发生图层状态改变
			OnLayerStatusChanged();
		}

		// 设置所有单位可用
		public void SetAllEnabled(bool value)
		{
			// Unlike the show and hide methods, this changes items without raising
			// LayerStatusChanged.
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				dim.Enabled=value;
			}
		}

		// 设置一个层可用
		public void SetLayerEnabled(string layer,bool value)
		{
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				// Matching uses the same case-insensitive ToUpper comparison as ShowLayer, and no
				// event is raised afterwards.
				if(dim.Layer.ToUpper()!=layer.ToUpper())
				{
					continue;
				}
				dim.Enabled=value;				
			}
		}

		// 设置所有单位锁定
		public void LockAll()
		{
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				// Locked is set directly on each item with no collection event; the other lock and
				// unlock methods behave the same way.
				dim.Locked=true;
			}
		}

		// 设置一个层锁定
		public void LockLayer(string layer)
		{
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				if(dim.Layer.ToUpper()!=layer.ToUpper())
				{
					continue;
				}
				dim.Locked=true;				
			}
		}

		// 取消所有单位锁定
		public void UnlockAll()
		{
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				dim.Locked=false;
			}
		}

		// 设置一个层取消锁定
		public void UnlockLayer(string layer)
		{
			for(int i=0;i<Count;i++)
			{
				LineAnnotation2 dim=(LineAnnotation2)List[i];
				if(dim.Layer.ToUpper()!=layer.ToUpper())
				{
					continue;
				}
				dim.Locked=false;				
			}
		}

		// 根据图形数据生成一个表格
		public DataTable ToDataTable()
		{
			// Builds one column for each exported attribute, then one row per item. Some column
			// names pass through StringDecoder.Decode and others are literal strings, so each row
			// write below must use exactly the same expression as its column definition or the
			// lookup fails.
			DataTable divDT=new DataTable("輶蘔遤跭跫谷㹗㭫࢔㡙橘碍诠ᗝ㨾箘᝔ஏ");
			DataColumn dc=null;

			// Any failure while building columns or rows is rethrown as MissingDataException
			// carrying only the original message, so callers never see the original exception
			// type.
			try
			{
				//	序号:count
				dc=new DataColumn(StringDecoder.Decode("LŪɧͧѹ"),typeof(int));
				divDT.Columns.Add(dc);

				//	起始点x坐标:start.x
				dc=new DataColumn(StringDecoder.Decode("Qř"),typeof(float));
				divDT.Columns.Add(dc);

				//	起始点y坐标:start.y
				dc=new DataColumn(StringDecoder.Decode("QŘ"),typeof(float));
				divDT.Columns.Add(dc);

				//	结束点x坐标:end.x
				dc=new DataColumn(StringDecoder.Decode("Gř"),typeof(float));
				divDT.Columns.Add(dc);

				//	结束点y坐标:end.y
				dc=new DataColumn(StringDecoder.Decode("GŘ"),typeof(float));
				divDT.Columns.Add(dc);

				//	文本字符串:text
				dc=new DataColumn(StringDecoder.Decode("PŦɺ͵"),typeof(string));
				divDT.Columns.Add(dc);

				//	布局方式:layOut
				dc=new DataColumn("͓ϪӸӚ׾",typeof(string));
				divDT.Columns.Add(dc);

				//	尺寸文本位置:textLocation
				dc=new DataColumn("͗ϠӰӔ",typeof(string));
				divDT.Columns.Add(dc);

				//	标注类型与被标注对象之间的距离
				dc=new DataColumn("ͅϼӵӮԠȿ",typeof(float));
				divDT.Columns.Add(dc);

				//	尺寸线超过尺寸界线的距离
				dc=new DataColumn("͇ϾӶӞԬܬۖػ",typeof(float));
				divDT.Columns.Add(dc);

				//	图层名字:layer
				dc=new DataColumn(StringDecoder.Decode("Iťɺͧѳ"),typeof(string));
				divDT.Columns.Add(dc);

				//	字体名字:font_name
				dc=new DataColumn("͉ϾӱӗԳӅ",typeof(string));
				divDT.Columns.Add(dc);

				//	字体尺寸:font_size
				dc=new DataColumn("͋ϺӲӜܴ",typeof(float));
				divDT.Columns.Add(dc);

				//	字体类型:font_type
				dc=new DataColumn("͍ϽӰӔݿ׶",typeof(FontStyle));
				divDT.Columns.Add(dc);

				//	颜色:color
				dc=new DataColumn(StringDecoder.Decode("Fūɯͭѳ"),typeof(int));
				divDT.Columns.Add(dc);

				//	线宽:width
				dc=new DataColumn("輶蜁赳跒贤㲩娉",typeof(float));
				divDT.Columns.Add(dc);

				//	线型:style
				dc=new DataColumn(StringDecoder.Decode("VŰɺͮѤ"),typeof(DashStyle));
				divDT.Columns.Add(dc);

				//	起始点类型:startpoint_type
				dc=new DataColumn("輶蘑走",typeof(string));
				divDT.Columns.Add(dc);

				//	终点类型:endpoint_type
				dc=new DataColumn("輶蘏贿",typeof(string));
				divDT.Columns.Add(dc);

				//	起始点宽度:startpoint_width
				dc=new DataColumn("͇ϾӶӃԭܻۘ",typeof(float));
				divDT.Columns.Add(dc);

				//	终点宽度:endpoint_width
				dc=new DataColumn("终点宽度",typeof(float));
				divDT.Columns.Add(dc);

				//	起始点高度:startpoint_height
				dc=new DataColumn("ͅϾӶӃԭܻۘ",typeof(float));
				divDT.Columns.Add(dc);

				//	终点高度:endpoint_height
				dc=new DataColumn("终点高度",typeof(float));
				divDT.Columns.Add(dc);

				//	文本格式:format
				dc=new DataColumn("輶蜄赙赥迾",typeof(string));
				divDT.Columns.Add(dc);

				// 名字:name
				dc=new DataColumn(StringDecoder.Decode("JŢɯͤ"),typeof(string));
				divDT.Columns.Add(dc);
							
				// 名字:tag
				dc=new DataColumn(StringDecoder.Decode("Wţɦ"),typeof(string));
				divDT.Columns.Add(dc);
							
				//	锁定状态:isLocked
				dc=new DataColumn("͋ϺӸӄ",typeof(bool));
				divDT.Columns.Add(dc);

				for(int i=0;i<Count;i++)
				{
					LineAnnotation2 item=(LineAnnotation2)List[i];
	
					// 规定：由于Start中包含了大量的无效信息，所以我们用index索引来表示
					// 每个元素的序号(序号由零开始)
					if(item.HighLight)
					{
						// Exporting has a side effect: any highlighted item loses its highlight.
						item.HighLight=false;
					}

					DataRow dr=divDT.NewRow();
					dr[StringDecoder.Decode("LŪɧͧѹ")]=i;
					dr[StringDecoder.Decode("Qř")]=item.Start.X;
					dr[StringDecoder.Decode("QŘ")]=item.Start.Y;
					dr[StringDecoder.Decode("Gř")]=item.End.X;
					dr[StringDecoder.Decode("GŘ")]=item.End.Y;
					dr[StringDecoder.Decode("PŦɺ͵")]=item.Text;
					dr["͓ϪӸӚ׾"]=item.Layout;
					dr["͗ϠӰӔ"]=item.TextLocation;
					dr["ͅϼӵӮԠȿ"]=item.Offset;
					dr["͇ϾӶӞԬܬۖػ"]=item.ExtLength;
					dr[StringDecoder.Decode("Iťɺͧѳ")]=item.Layer;
					dr["͉ϾӱӗԳӅ"]=item.Font.Name;
					dr["͋ϺӲӜܴ"]=item.Font.Size;
					dr["͍ϽӰӔݿ׶"]=item.Font.Style;
					// Color is stored as a packed ARGB integer; for example, Color.Black becomes
					// -16777216, which is 0xFF000000.
					dr[StringDecoder.Decode("Fūɯͭѳ")]=item.Color.ToArgb();
					dr["輶蜁赳跒贤㲩娉"]=item.Width;
					dr[StringDecoder.Decode("VŰɺͮѤ")]=item.Style;
					// Terminator shapes are stored as enum names, so TerminatorStyle.Circle is
					// written as "Circle".
					dr["輶蘑走"]=item.StartShape.ToString();
					dr["輶蘏贿"]=item.EndShape.ToString();
					// Each SizeF is split into separate width and height columns for the start and
					// end terminators.
					dr["͇ϾӶӃԭܻۘ"]=item.StartSize.Width;
					dr["终点宽度"]=item.EndSize.Width;
					dr["ͅϾӶӃԭܻۘ"]=item.StartSize.Height;
					dr["终点高度"]=item.EndSize.Height;
					dr["輶蜄赙赥迾"]=item.Format;
					dr[StringDecoder.Decode("JŢɯͤ")]=item.Name;
					dr[StringDecoder.Decode("Wţɦ")]=item.Tag;
					dr["͋ϺӸӄ"]=item.Locked;
					divDT.Rows.Add(dr);
				}
				return divDT;
			}
			catch(Exception exp)
			{
				// 引发异常
				throw(new MissingDataException(exp.Message,string.Empty));
			}
			finally
			{
				if(dc!=null)
				{
					dc.Dispose();
				}
			}
		}

		// 根据各元素的驻留信息生成一个表格
		public DataTable ToDataTableWithInfo()
		{
			// Produces one row per key/value pair in each item's Info, so an item with an empty
			// Info adds no rows, and an item with three entries adds three rows that share its
			// index.
			DataTable divInfoDT=new DataTable("輶蘔貯跩踇過穻跣ⶵ贺");
			DataColumn dc=null;
			try
			{
				// 添加列
				dc=new DataColumn(StringDecoder.Decode("LŪɧͧѹ"),typeof(int));
				divInfoDT.Columns.Add(dc);

				dc=new DataColumn(StringDecoder.Decode("Hŧɸ"),typeof(object));
				divInfoDT.Columns.Add(dc);

				dc=new DataColumn("͇ϲӱ",typeof(object));
				divInfoDT.Columns.Add(dc);

				// 添加行
				for(int i=0;i<Count;i++)
				{
					//取集合中元素的驻留信息
					Hashtable ht=this[i].Info;
					foreach(DictionaryEntry de in ht)
					{
						DataRow dr=divInfoDT.NewRow();
						dr[StringDecoder.Decode("LŪɧͧѹ")]=i;
						dr[StringDecoder.Decode("Hŧɸ")]=de.Key;
						dr["͇ϲӱ"]=de.Value;
						divInfoDT.Rows.Add(dr);
					}
				}
				return divInfoDT;
			}
			catch(Exception exp)
			{
				// 引发异常
				throw(new MissingDataException(exp.Message,string.Empty));
			}
			finally
			{
				if(dc!=null)
				{
					dc.Dispose();
				}
			}
		}
		#endregion
		
		#region 类成员方法
		/// <summary>
		/// Forwarded item notifications reach collection listeners with this collection as sender
		/// and EventArgs.Empty, so they cannot tell which item changed.
		/// </summary>
		private void OnItemBeforeDataChange(object sender,System.EventArgs e)
		{
			OnBeforeChange();
		}

		private void OnItemDataChanged(object sender,System.EventArgs e)
		{
			OnChanged();
		}
		#endregion
	}
}
