/*
 * Holds an ordered list of arc shapes and re-raises their edits as collection-level events. Every
 * shape added through AddShape or the integer indexer has its BeforeDataChange and DataChanged
 * hooked to OnInnerBeforeChange and OnInnerChanged, which raise BeforeChange and Changed with the
 * collection as sender. Adds, replacements and removals raise BeforeChange before touching the
 * list and Changed after it. Bulk methods walk the list to move, copy, show, hide, enable or lock
 * shapes, matching them by layer name. The two export methods flatten the shapes and their Info
 * entries into DataTables keyed by list position.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Data;

namespace App.Drawing
{
	/// <summary>
	/// 圓弧阻集合類。繼承自CollectionBase。
	/// </summary>
	public class ShapeCollection : CollectionBase
	{
		/// <summary>
		/// Raised before an add, replace or remove, and whenever a hooked shape raises
		/// BeforeDataChange.
		/// </summary>
		public event EventHandler BeforeChange;
		/// <summary>
		/// Raised after an add, replace or remove, and whenever a hooked shape raises DataChanged.
		/// </summary>
		public event EventHandler Changed;
		/// <summary>
		/// Raised by the Visible setter on every assignment. The show and hide methods also raise
		/// it when their loop touched at least one shape.
		/// </summary>
		public event EventHandler LayerStatusChanged;

		// 默认参数
		private Color _clr = Color.Black;                           // 默认的颜色
		/// <summary>
		/// The colour, width, style and layer fields are collection-level defaults that are only
		/// stored and read back through the properties, and Clone copies them into the new
		/// collection.
		/// </summary>
		private float _wid = 1;                                     // 默认的线宽
		private DashStyle _stl = DashStyle.Solid;                   // 默认的线型
		private string _lyr = string.Empty;                         // 默认的层

		// 层状态
		private bool _visible = true;                               // 是否可视
		/// <summary>
		/// Stored only: unlike Visible, changing it raises no event.
		/// </summary>
		private bool _enabled = true;                              // 是否可用
		
		// 构造器
		public ShapeCollection()									 { }
		/// <summary>
		/// Sets all four defaults; the three-argument overload below leaves the layer as the empty
		/// string.
		/// </summary>
		public ShapeCollection(Color clr, float wid, DashStyle stl, string lyr)
		{
			this._clr = clr;
			this._wid = wid;
			this._stl = stl;
			this._lyr = lyr;
		}
		public ShapeCollection(Color clr, float wid, DashStyle stl)
		{
			this._clr = clr;
			this._wid = wid;
			this._stl = stl;
		}

		// 成员属性
		/// <summary>
		/// 集合中的某个对象
		/// </summary>
		public ArcShape this[int index]
		{
			// Casts the stored object; an index outside 0..Count-1 throws
			// ArgumentOutOfRangeException from the underlying list.
			get { return (ArcShape)List[index]; }
			set 
			{ 
				// The outgoing shape is unhooked before its slot is overwritten, so its later
				// edits no longer raise this collection's events, and then the incoming one is
				// hooked. Removal works because EventHandler equality compares target and method,
				// so a new delegate matches the one added earlier.
				OnBeforeChange(); 
				this[index].BeforeDataChange-=new EventHandler(OnInnerBeforeChange);
				this[index].DataChanged-=new EventHandler(OnInnerChanged);
				List[index] = value;
				value.BeforeDataChange+=new EventHandler(OnInnerBeforeChange);
				value.DataChanged+=new EventHandler(OnInnerChanged);
				OnChanged();
			}
		}

		/// <summary>
		/// 某个名称的对象，如果有重名的，则是第一个，如果没有则返回Null
		/// </summary>
		public ArcShape this[string name]
		{
			// Linear search using case-sensitive ordinal string equality. It returns the first
			// match or null, so with two shapes named "A" only the one at the lower index is
			// found.
			get
			{
				for(int i=0; i<this.Count; i=i+1)
					if(this[i].Name == name)
						return this[i];
				return null;
			}
			// Replaces every shape whose name matches, not just the first, each through the
			// integer indexer so the event hooks are swapped. When nothing matches, nothing
			// changes and no events are raised.
			set
			{
				for(int i=0; i<this.Count; i=i+1)
				{
					if(this[i].Name == name)
					{
						this.OnBeforeChange();
						this[i] = value;
						this.OnChanged();
					}
				}
			}
		}

		/// <summary>
		/// 类名
		/// </summary>
		public string ClassName
		{
			// Returns a fixed decoded string; the same value is passed as the source of the
			// exceptions this class throws.
			get {return StringDecoder.Decode("EűɡͲ");}
		}

		/// <summary>
		/// 颜色
		/// </summary>
		public Color Color
		{
			get { return this._clr; }
			set { this._clr = value; }
		}

		/// <summary>
		/// 线宽
		/// </summary>
		public float Width
		{
			get { return this._wid; }
			set { this._wid = value; }
		}

		/// <summary>
		/// 线样式
		/// </summary>
		public DashStyle Style
		{
			get { return this._stl; }
			set { this._stl = value; }
		}

		#region 层属性

			/// <summary>
			/// 所属的层
			/// </summary>
			public string Layer
			{
				get { return this._lyr; }
				set { this._lyr =value; }
			}

			/// <summary>
			/// 是否可视
			/// </summary>
			public bool Visible
			{
				get { return this._visible; }
				// Raises LayerStatusChanged on every set, even when the value is unchanged. The
				// contained shapes' own Visible flags are untouched; ShowAll and HideAll set
				// those.
				set 
				{ 
					this._visible = value;
					this.OnLayerStatusChanged();
				}
			}

			/// <summary>
			/// 是否可用
			/// </summary>
			public bool Enabled
			{
				get { return this._enabled; }
				set { this._enabled = value; }
			}
		#endregion


		// 事件触发函数
		protected virtual void OnBeforeChange()
		{
			// The null check skips raising when nobody has subscribed, since invoking a null
			// delegate throws.
			if(this.BeforeChange != null)
				this.BeforeChange(this, EventArgs.Empty);
		}
		protected virtual void OnChanged()
		{
			if(this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}
		protected virtual void OnLayerStatusChanged()
		{
			if(this.LayerStatusChanged != null)
				this.LayerStatusChanged(this, EventArgs.Empty);
		}

		#region 成员方法

			#region 增加对象
			/// <summary>
			/// 增加对象
			/// </summary>
			/// <param name="_as">ArcObj对象</param>
			public void AddShape(ArcShape _as)
			{
				// BeforeChange is raised before the list changes and Changed after it, and only
				// then is the shape hooked, so its edits made inside those handlers are not
				// forwarded. A null shape is rejected by CollectionBase's default validation with
				// ArgumentNullException after BeforeChange has already fired.
				this.OnBeforeChange();
				this.List.Add(_as);
				this.OnChanged();

				if(_as!=null)
				{
					_as.BeforeDataChange+=new EventHandler(OnInnerBeforeChange);
					_as.DataChanged+=new EventHandler(OnInnerChanged);
				}
			}

			/// <summary>
			/// 增加某个对象
			/// </summary>
			/// <param name="_cen">圆心位置</param>
			/// <param name="_rad">半径</param>
			/// <param name="_ang1">起点角度，用度数</param>
			/// <param name="_ang2">终点角度，用度数</param>
			/// <param name="_nam">名称</param>
			/// <param name="clr">颜色</param>
			/// <param name="wid">线宽</param>
			/// <param name="stl">线型</param>
			/// <param name="lyr">所属的图层</param>
			public void AddShape(PointF _cen, float _rad, float _ang1, float _ang2, string _nam, Color clr, float wid, DashStyle stl, string lyr)
			{
				// Builds the arc from the explicit style arguments rather than the collection
				// defaults, then adds it with the same event order as AddShape(ArcShape).
				ArcShape arcObj = new ArcShape(_cen, _rad, _ang1, _ang2, _nam, clr, wid, stl, lyr);

				this.OnBeforeChange();
				this.List.Add(arcObj);
				this.OnChanged();

				if(arcObj!=null)
				{
					arcObj.BeforeDataChange+=new EventHandler(OnInnerBeforeChange);
					arcObj.DataChanged+=new EventHandler(OnInnerChanged);
				}
			}

			/// <summary>
			/// 增加某个对象
			/// </summary>
			/// <param name="_cen">圆心位置</param>
			/// <param name="_rad">半径</param>
			/// <param name="_ang1">起点角度，用度数</param>
			/// <param name="_ang2">终点角度，用度数</param>
			/// <param name="_nam">名称</param>
			public void AddShape(PointF _cen, float _rad, float _ang1, float _ang2, string _nam)
			{
				// Style values are left to ArcShape's shorter constructor; the collection defaults
				// are not applied.
				ArcShape arcObj = new ArcShape(_cen, _rad, _ang1, _ang2, _nam);

				this.OnBeforeChange();
				this.List.Add(arcObj);
				this.OnChanged();

				if(arcObj!=null)
				{
					arcObj.BeforeDataChange+=new EventHandler(OnInnerBeforeChange);
					arcObj.DataChanged+=new EventHandler(OnInnerChanged);
				}
			}

			/// <summary>
			/// 增加某个对象
			/// </summary>
			/// <param name="_cen">圆心位置</param>
			/// <param name="_rad">半径</param>
			/// <param name="_ang1">起点角度，用度数</param>
			/// <param name="_ang2">终点角度，用度数</param>
			public void AddShape(PointF _cen, float _rad, float _ang1, float _ang2)
			{
				ArcShape arcObj = new ArcShape(_cen, _rad, _ang1, _ang2);

				this.OnBeforeChange();
				this.List.Add(arcObj);
				this.OnChanged();

				if(arcObj!=null)
				{
					arcObj.BeforeDataChange+=new EventHandler(OnInnerBeforeChange);
					arcObj.DataChanged+=new EventHandler(OnInnerChanged);
				}
			}

			/// <summary>
			/// 增加另外一个Arcs中的所有对象
			/// </summary>
			/// <param name="arcObjs"></param>
			public void AddRange(ShapeCollection arcObjs)
			{
				// Adds the same shape instances, not copies, so a shape then belongs to both
				// collections and raises both collections' events. Each item gets its own
				// BeforeChange/Changed pair, so copying three shapes raises three pairs.
				for(int i=0; i<arcObjs.Count; i++)
				{
					ArcShape tmpArcObj = arcObjs[i];
					AddShape(tmpArcObj);
				}
			}
			#endregion

			/// <summary>
			/// 对某个对象进行平移
			/// </summary>
			/// <param name="index">索引位置</param>
			/// <param name="dx">X方向上的平移</param>
			/// <param name="dy">Y方向上的平移</param>
			public void AddOffsetCopyAt(int index, float dx, float dy)
			{
				// Valid indices are 0..Count-1; anything else throws DataFormatException before
				// any change is made.
				if(index<0 || index>=List.Count)
					throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), StringDecoder.Decode("EűɡͲ"));

				ArcShape arcObj = (ArcShape)List[index];
				// The copy is shifted and the source is left alone. Centre, start point and end
				// point all move by (dx, dy) while radius and angles are kept; for example, centre
				// (10,5) with dx=2, dy=-1 gives (12,4). Start and End are assigned after
				// construction from the shifted source endpoints.
				PointF tmpCen = new PointF(arcObj.Center.X+dx, arcObj.Center.Y+dy);
				ArcShape newArcObj = new ArcShape(tmpCen, arcObj.Radius, arcObj.StartAngle, arcObj.EndAngle, arcObj.Name, arcObj.Color, 
					                  arcObj.Width, arcObj.Style, arcObj.Layer);
				PointF tmpSp = new PointF(arcObj.StartX+dx, arcObj.StartY+dy);
				PointF tmpEp = new PointF(arcObj.EndX+dx, arcObj.EndY+dy);
				newArcObj.Start = tmpSp;
				newArcObj.End = tmpEp;
				// Tag and Locked are copied and Info is cloned, so edits to the copy's Info do not
				// reach the source. Visible and Enabled are not passed, unlike in Clone.
				newArcObj.Tag = arcObj.Tag;
				newArcObj.Locked = arcObj.Locked;
				newArcObj.Info = arcObj.Info.Clone();

				AddShape(newArcObj);
				return;
			}
			/// <summary>
			/// Same copy-and-add as AddOffsetCopyAt but for a given shape, which need not be in
			/// this collection; no membership check is made.
			/// </summary>
			public void AddOffsetCopy(ArcShape arcObj, float dx, float dy)
			{
				PointF tmpCen = new PointF(arcObj.Center.X+dx, arcObj.Center.Y+dy);
				ArcShape newArcObj = new ArcShape(tmpCen, arcObj.Radius, arcObj.StartAngle, arcObj.EndAngle, arcObj.Name, arcObj.Color, 
					                  arcObj.Width, arcObj.Style, arcObj.Layer);
				PointF tmpSp = new PointF(arcObj.StartX+dx, arcObj.StartY+dy);
				PointF tmpEp = new PointF(arcObj.EndX+dx, arcObj.EndY+dy);
				newArcObj.Start = tmpSp;
				newArcObj.End = tmpEp;
				newArcObj.Tag = arcObj.Tag;
				newArcObj.Locked = arcObj.Locked;
				newArcObj.Info = arcObj.Info.Clone();

				AddShape(newArcObj);
				return;
			}

			/// <summary>
			/// 平移集合中某个索引位置的圆弧对象
			/// </summary>
			/// <param name="index">索引位置</param>
			/// <param name="dx">X方向上的平移</param>
			/// <param name="dy">Y方向上的平移</param>
			public void OffsetAt(int index, float dx, float dy)
			{
				// Moves the stored shape in place. The collection raises no event itself here; any
				// notification comes from the shape's own events through the hooks, if its setters
				// raise them.
				if(index<0 || index>=List.Count)
					throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), StringDecoder.Decode("EűɡͲ"));

				ArcShape arcObj = (ArcShape)List[index];
				arcObj.Center = new PointF(arcObj.Center.X+dx, arcObj.Center.Y+dy);
				arcObj.Start = new PointF(arcObj.StartX+dx, arcObj.StartY+dy);
				arcObj.End = new PointF(arcObj.EndX+dx, arcObj.EndY+dy);
				return;
			}

			/// <summary>
			/// 平移Arcs集合中的某个圆弧对象
			/// </summary>
			/// <param name="arcObj"></param>
			/// <param name="dx"></param>
			/// <param name="dy"></param>
			public void Offset(ArcShape arcObj, float dx, float dy)
			{
				// In-place counterpart of OffsetAt for a given shape, whether or not it is in this
				// list.
				arcObj.Center = new PointF(arcObj.Center.X+dx, arcObj.Center.Y+dy);
				arcObj.Start = new PointF(arcObj.StartX+dx, arcObj.StartY+dy);
				arcObj.End = new PointF(arcObj.EndX+dx, arcObj.EndY+dy);
			}

			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="index"></param>
			public void RemoveShapeAt(int index)
			{
				// Validates the index like OffsetAt, then removes the item between the usual
				// BeforeChange and Changed events. Later items shift down by one index.
				if(index<0 || index>=List.Count)
					throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), StringDecoder.Decode("EűɡͲ"));

				this.OnBeforeChange();
				this.List.RemoveAt(index);
				this.OnChanged();

				return;
			}

			/// <summary>
			/// 删除
			/// </summary>
			/// <param name="_as"></param>
			public void RemoveShape(ArcShape _as)
			{
				// A shape that is absent by Equals is ignored silently with no events. List.Remove
				// drops only the first equal occurrence.
				if(!this.List.Contains(_as))
					return;

				this.OnBeforeChange();
				this.List.Remove(_as);
				this.OnChanged();

				return;
			}

			/// <summary>
			/// 克隆
			/// </summary>
			/// <returns></returns>
			public ShapeCollection Clone()
			{
				// Deep copy: the new collection gets the same defaults and a fresh ArcShape per
				// item, including Visible and Enabled, with Start, End, Tag and Locked copied and
				// Info cloned. Subscribers to this collection's events are not carried over, and
				// the new shapes are hooked only to the new collection.
				ShapeCollection arcObjs = new ShapeCollection(this._clr, this._wid, this._stl, this._lyr);
				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)this.List[i];
					ArcShape newArcObj = new ArcShape(tmpArcObj.Center,
						                tmpArcObj.Radius,
						                tmpArcObj.StartAngle,
						                tmpArcObj.EndAngle,
						                tmpArcObj.Name,
						                tmpArcObj.Color,
						                tmpArcObj.Width,
						                tmpArcObj.Style,
						                tmpArcObj.Layer,
										tmpArcObj.Visible,
										tmpArcObj.Enabled);
					newArcObj.Start = tmpArcObj.Start;
					newArcObj.End = tmpArcObj.End;
					newArcObj.Tag = tmpArcObj.Tag;
					newArcObj.Locked = tmpArcObj.Locked;
					newArcObj.Info = tmpArcObj.Info.Clone();

					arcObjs.AddShape(newArcObj);
				}

				return arcObjs;
			}

			/// <summary>
			/// 判断是不是包含某个圆弧对象
			/// </summary>
			/// <param name="_as"></param>
			/// <returns></returns>
			public bool Contains(ArcShape _as)
			{
				// Uses Equals on each element, as IndexOf does.
				return this.List.Contains(_as);
			}

			/// <summary>
			/// 对象所在的索引
			/// </summary>
			/// <param name="_as"></param>
			/// <returns></returns>
			public int IndexOf(ArcShape _as)
			{
				// Returns the first index whose element Equals the argument, or -1 when none does,
				// including for an empty collection.
				for(int i=0; i<this.Count; i=i+1)
				{
					if(!((ArcShape)List[i]).Equals(_as))
						continue;
					return i;
				}
				return -1;
			}

			/// <summary>
			/// 使所有的图层可见
			/// </summary>
			public void ShowAll()
			{
				// hasChanged becomes true as soon as any shape exists, whether or not its Visible
				// actually changed. So LayerStatusChanged fires once for any non-empty collection
				// and not at all for an empty one.
				bool hasChanged = false;

				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					tmpArcObj.Visible = true;
					hasChanged = true;
				}
				if(!hasChanged)
					return;

				this.OnLayerStatusChanged();
			}

			/// <summary>
			/// 显示某种图层的所有对象
			/// </summary>
			/// <param name="layerName"></param>
			public void ShowLayer(string layerName)
			{
				bool hasChanged = false;

				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					// Layer names compare case-insensitively through ToUpper, so "wall" matches
					// "WALL", and the event fires once only if at least one shape matched. A null
					// layerName or shape layer throws NullReferenceException.
					if(tmpArcObj.Layer.ToUpper() != layerName.ToUpper())
						continue;

					tmpArcObj.Visible = true;
					hasChanged = true;
				}
				if(!hasChanged)
					return;

				this.OnLayerStatusChanged();
			}

			/// <summary>
			/// 隐藏所有图层
			/// </summary>
			public void HideAll()
			{
				// Mirrors ShowAll: it raises one LayerStatusChanged when the list is non-empty.
				bool hasChanged = false;

				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					tmpArcObj.Visible = false;
					hasChanged = true;
				}
				if(!hasChanged)
					return;

				this.OnLayerStatusChanged();
			}

			/// <summary>
			/// 隐藏某种图层的所有对象
			/// </summary>
			/// <param name="layerName"></param>
			public void HideLayer(string layerName)
			{
				bool hasChanged = false;

				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					// Uses the same case-insensitive layer match as ShowLayer.
					if(tmpArcObj.Layer.ToUpper() != layerName.ToUpper())
						continue;

					tmpArcObj.Visible = false;
					hasChanged = true;
				}
				if(!hasChanged)
					return;

				this.OnLayerStatusChanged();
			}

			/// <summary>
			/// 是否可用
			/// </summary>
			/// <param name="stat"></param>
			public void SetAllEnabled(bool stat)
			{
				// Sets each shape's flag directly; the collection raises no event of its own.
				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					tmpArcObj.Enabled = stat;
				}
			}

			/// <summary>
			/// 使某个图层可用或者不可用
			/// </summary>
			/// <param name="stat"></param>
			public void SetLayerEnabled(string layerName, bool stat)
			{
				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					// Uses the same case-insensitive match as ShowLayer and raises no collection
					// event.
					if(tmpArcObj.Layer.ToUpper() != layerName.ToUpper())
						continue;

					tmpArcObj.Enabled = stat;
				}
			}

			/// <summary>
			/// 定义对象为图元
			/// </summary>
			public void LockAll()
			{
				// Locking raises no collection-level event; any notice comes through the shapes'
				// hooked events.
				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					tmpArcObj.Locked = true;
				}
			}

			/// <summary>
			/// 某种图层的所有对象定为图元
			/// </summary>
			/// <param name="layerName"></param>
			public void LockLayer(string layerName)
			{
				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					if(tmpArcObj.Layer.ToUpper() != layerName.ToUpper())
						continue;

					tmpArcObj.Locked = true;
				}
			}

			/// <summary>
			/// 将对象定为非图元
			/// </summary>
			public void UnlockAll()
			{
				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					tmpArcObj.Locked = false;
				}
			}

			/// <summary>
			/// 将某种图层的所有对象都看成是非图元
			/// </summary>
			public void UnlockLayer(string layerName)
			{
				for(int i=0; i<this.Count; i=i+1)
				{
					ArcShape tmpArcObj = (ArcShape)List[i];
					if(tmpArcObj.Layer.ToUpper() != layerName.ToUpper())
						continue;

					tmpArcObj.Locked = false;
				}
			}

			/// <summary>
			/// 获取所有的某个图层的对象
			/// </summary>
			/// <param name="layerName"></param>
			/// <returns></returns>
			public ShapeCollection FilterByLayer(string layerName)
			{
				// Returns a new collection with default settings that holds the same shape
				// instances. Layers are matched case-sensitively, unlike ShowLayer, so "wall" does
				// not match "WALL". The shapes are also hooked to the new collection, and each add
				// raises events only on it.
				ShapeCollection tmpLayEntity = new ShapeCollection();

				for(int i=0; i<this.Count; i=i+1)
				{
					if(this[i].Layer!=layerName)
						continue;

					tmpLayEntity.AddShape(this[i]);
				}

				return tmpLayEntity;
			}

			#region 寻找并获取圆弧对象
			// 根据约束条件，获得符合条件的圆弧对象
			public ArcShape FindByPoint(PointF point)
			{
				// Returns the first shape in list order whose Start or End equals the point,
				// checking Start before End on each shape, or null when none matches. Comparison
				// is exact float equality, so (1.0, 2.0) does not match (1.0000001, 2.0).
				for(int i=0; i<this.Count; i++)
				{
					if(this[i].Start.Equals(point))
						return this[i];
					if(this[i].End.Equals(point))
						return this[i];
				}
				return null;
			}
			public ArcShape FindByLayerAndPoint(string[] layers, PointF point)
			{
				// Shapes are the outer loop, so the result is the first matching shape in list
				// order, wherever its layer sits in layers. Layer names compare case-sensitively,
				// and an empty layers array returns null.
				for(int i=0; i<this.Count; i=i+1)
					for(int j=0; j<layers.Length; j=j+1)
					{
						if(this[i].Layer != layers[j])
							continue;
						if(this[i].Start.Equals(point))
							return this[i];
						if(this[i].End.Equals(point))
							return this[i];
					}
				return null;
			}
			public ArcShape FindNextByLayerAndPoint(string[] layers, PointF point, ArcShape arc)
			{
				// Same search, but it skips the given arc by Equals, so a caller holding one arc
				// and one of its endpoints can find another arc on the listed layers that touches
				// that point. It returns null when the given arc is the only one there.
				for(int i=0; i<this.Count; i=i+1)
					for(int j=0; j<layers.Length; j=j+1)
					{
						if(this[i].Layer != layers[j])
							continue;
						if(this[i].Equals(arc))
							continue;
						if(this[i].Start.Equals(point))
							return this[i];
						if(this[i].End.Equals(point))
							return this[i];
					}
				return null;
			}
			#endregion

			/// <summary>
			/// 导出
			/// </summary>
			/// <returns></returns>
			public DataTable ToDataTable()
			{
				// Builds one row per shape across seventeen typed columns, numbered 0 to 16 in the
				// trailing comments. The column names are decoded strings, and each row write
				// decodes the same names again.
				DataTable arcTable = new DataTable(StringDecoder.Decode("BŰɢ"));
				DataColumn dataCol = null;

				try
				{
					dataCol = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(int)); // 0 索引
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("Y"), typeof(float)); // 1 圆心坐标X
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("X"), typeof(float)); // 2 圆心坐标Y
					arcTable.Columns.Add(dataCol);	
					dataCol = new DataColumn(StringDecoder.Decode("թ"), typeof(float)); // 3 半径
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("ժҚ"), typeof(float)); // 4 起始角度
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("ժҐ"), typeof(float)); // 5 终止角度
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("JŢɯͤ"), typeof(string)); // 6 圆弧名称
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("Fūɯͭѳ"), typeof(int)); // 7 颜色
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("͍ϽӰӸӋԌ׾"), typeof(float)); // 8 宽度
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("͌ϪӰӖԣ"), typeof(DashStyle)); // 9 线型
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("Iťɺͧѳ"), typeof(string)); // 10 层
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("Wţɦ"), typeof(string)); // 11 标签
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("Qř"), typeof(float)); // 12 起始点坐标X
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("QŘ"), typeof(float)); // 13 起始点坐标Y
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("Gř"), typeof(float)); // 14 终止点坐标X
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("GŘ"), typeof(float)); // 15 终止点坐标Y
					arcTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("͋ϺӸӄ"), typeof(bool)); // 16 是否锁住
					arcTable.Columns.Add(dataCol);

					for(int i=0; i<Count; i=i+1)
					{
						// As a side effect, export turns off highlighting on every highlighted
						// shape before its Color is read.
						if(this[i].HighLight)
							this[i].HighLight = false;

						DataRow row = arcTable.NewRow();
						row[StringDecoder.Decode("LŪɧͧѹ")] = i;
						row[StringDecoder.Decode("Y")] = this[i].Center.X;
						row[StringDecoder.Decode("X")] = this[i].Center.Y;
						row[StringDecoder.Decode("թ")] = this[i].Radius;
						row[StringDecoder.Decode("ժҚ")] = this[i].StartAngle;
						row[StringDecoder.Decode("ժҐ")] = this[i].EndAngle;
						row[StringDecoder.Decode("JŢɯͤ")] = this[i].Name;
						// The colour is stored as a packed ARGB integer from Color.ToArgb, which
						// Color.FromArgb turns back into the colour.
						row[StringDecoder.Decode("Fūɯͭѳ")] = this[i].Color.ToArgb();
						row[StringDecoder.Decode("͍ϽӰӸӋԌ׾")] = this[i].Width;
						row[StringDecoder.Decode("͌ϪӰӖԣ")] = this[i].Style;
						row[StringDecoder.Decode("Iťɺͧѳ")] = this[i].Layer;
						// The endpoint cells are filled unless both Start and End are
						// PointF.Empty, in which case the four cells stay DBNull. A shape with
						// only one empty endpoint still writes all four values.
						if(!(this[i].Start.Equals(PointF.Empty)
							&& this[i].End.Equals(PointF.Empty)))
						{
							row[StringDecoder.Decode("Qř")] = this[i].StartX;
							row[StringDecoder.Decode("QŘ")] = this[i].StartY;
							row[StringDecoder.Decode("Gř")] = this[i].EndX;
							row[StringDecoder.Decode("GŘ")] = this[i].EndY;
						}
						row[StringDecoder.Decode("Wţɦ")] = this[i].Tag;
						row[StringDecoder.Decode("͋ϺӸӄ")] = this[i].Locked;

						arcTable.Rows.Add(row);
					}

					return arcTable;
				}
				catch(Exception ex)
				{
					// Any failure while building the table is rethrown as MissingDataException,
					// carrying only the original message.
					throw new MissingDataException(ex.Message, StringDecoder.Decode("EűɡͲ"));
				}
				finally
				{
					if(dataCol!=null) dataCol.Dispose();
				}
			}

			/// <summary>
			/// 导出所有元素的属性
			/// </summary>
			/// <returns></returns>
			public DataTable InfoToDataTable()
			{
				// Produces a long-format table with one row per key/value pair in each shape's
				// Info. Its Index column holds the shape's list position, so rows join to the
				// Index column of ToDataTable. A shape with empty Info contributes no rows, and
				// entry order within a shape follows Hashtable enumeration, which is unordered.
				DataTable infoTable = new DataTable(StringDecoder.Decode("輶ң鞨胦Բ۔欨賎赥迾"));
				DataColumn dataCol = null;

				try
				{
					dataCol = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(int)); // 对象的索引
					infoTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("Hŧɸ"), typeof(object)); // 属性的名称
					infoTable.Columns.Add(dataCol);
					dataCol = new DataColumn(StringDecoder.Decode("͇ϲӱ"), typeof(object)); // 属性的值
					infoTable.Columns.Add(dataCol);	

					for(int i=0; i<Count; i=i+1)
					{
						Hashtable info = this[i].Info;
						foreach(DictionaryEntry entry in info)
						{
							DataRow row = infoTable.NewRow();
							row[StringDecoder.Decode("LŪɧͧѹ")] = i;
							row[StringDecoder.Decode("Hŧɸ")] = entry.Key;
							row[StringDecoder.Decode("͇ϲӱ")] = entry.Value;

							infoTable.Rows.Add(row);
						}
					}

					return infoTable;
				}
				catch(Exception ex)
				{
					throw new MissingDataException(ex.Message, StringDecoder.Decode("EűɡͲ"));
				}
				finally
				{
					if(dataCol!=null) dataCol.Dispose();
				}
			}
		#endregion

		// 转交事件
		private void OnInnerBeforeChange(object sender, EventArgs e)
		{

			// Forwarding replaces the original sender with the collection, so handlers of
			// BeforeChange and Changed see this collection rather than the shape that changed.
			OnBeforeChange();
		}
		private void OnInnerChanged(object sender, EventArgs e)
		{
			OnChanged();
		}
	}
}
