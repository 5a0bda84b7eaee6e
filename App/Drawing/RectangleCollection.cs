/*
 * Holds an ordered list of AnnotationBox rectangles together with collection-wide drawing defaults
 * (line colour, width, dash style, layer and cross-line settings) that the coordinate-based Add
 * overloads stamp onto each new box. Every structural change (add, replace, remove) is wrapped in
 * BeforeChange and Changed events, and each box added through Add has its own BeforeDataChange and
 * DataChanged events wired to private relays, so editing a box also raises the collection's
 * BeforeChange and Changed. Bulk visibility changes raise LayerStatusChanged instead. Further
 * helpers copy, move, query by layer, name or corner point, detect overlaps and duplicates, and
 * export the boxes or their Info tables as DataTables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;

namespace App.Drawing
{
    /// <summary>
    /// 问题存储集,目前就矩形框问题
    /// </summary>
    public class RectangleCollection : CollectionBase
    {
        private const string CollectionName = "Rectangles";

        #region 事件定义

        /// <summary>
        /// 数据改变前事件
        /// </summary>
        public event EventHandler BeforeChange = null;

        /// <summary>
        /// 数据改变后事件
        /// </summary>
        public event EventHandler Changed = null;

        /// <summary>
        /// 图层显示状态或可用状态改变事件
        /// </summary>
        public event EventHandler LayerStatusChanged = null;

        #endregion

        #region 字段

        /// <summary>
        /// Collection-wide defaults below are read by the Add overloads that build a new
        /// AnnotationBox from a point or rectangle; changing them later does not touch boxes
        /// already in the list.
        /// </summary>
        Color color = Color.Black;
        float width = 1.0f;
        DashStyle style = DashStyle.Solid;
        string layer = string.Empty;
        /// <summary>
        /// MaxSize and MinSize are only stored and copied by Clone here; nothing in this class
        /// checks boxes against them.
        /// </summary>
        SizeF maxSize = new SizeF(99999, 99999);
        SizeF minSize = new SizeF(0.0f, 0.0f);
        bool visible = true;
        bool enabled = true;
        /// <summary>
        /// Cross-line settings are copied onto every box created by the coordinate-based Add
        /// overloads, including the overloads that take their own colour, width, style and layer.
        /// </summary>
        bool showCrossLine = false;
        Color crossColor = Color.Black;
        float crossWidth = 1.0f;
        DashStyle crossStyle = DashStyle.DashDotDot;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RectangleCollection()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pColor">线框颜色</param>
        /// <param name="pWidth">线宽</param>
        /// <param name="lStyle">线型</param>
        /// <param name="pLayer">图层</param>
        public RectangleCollection(Color pColor, float pWidth, DashStyle lStyle, string pLayer)
        {
            // Layer is set only by this constructor; the three-argument overload leaves it as
            // string.Empty.
            color = pColor;
            width = pWidth;
            style = lStyle;
            layer = pLayer;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pColor">线框颜色</param>
        /// <param name="pWidth">线宽</param>
        /// <param name="lStyle">线型</param>
        public RectangleCollection(Color pColor, float pWidth, DashStyle lStyle)
        {
            // layer keeps its default string.Empty, so boxes added through coordinate-based Add
            // overloads without an explicit layer land in that empty-named layer.
            color = pColor;
            width = pWidth;
            style = lStyle;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 当前索引处的对应矩形类实例
        /// </summary>
        public AnnotationBox this[int index]
        {
            // Throws from the underlying list when index is outside 0..Count-1.
            get { return (AnnotationBox)List[index]; }
            set
            {
                // The old box is detached from the relay handlers before being replaced, so later
                // edits to it no longer raise this collection's events; the new box is attached in
                // its place.
                OnBeforeChange();
                // this[index] here calls the getter, so it reads the box currently stored before
                // List[index] is overwritten.
                this[index].BeforeDataChange -= new EventHandler(OnBeforeDataChange);
                this[index].DataChanged -= new EventHandler(OnDataChanged);
                List[index] = value;
                value.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                value.DataChanged += new EventHandler(OnDataChanged);
                OnChanged();
            }
        }

        /// <summary>
        /// 当前索引处的对应矩形类实例
        /// </summary>
        public AnnotationBox this[string name]
        {
            get
            {
                // Linear scan comparing Name with ==, which is ordinal and case-sensitive; the
                // first match wins, and null is returned when no box has that name.
                for (int n = 0; n < Count; n++)
                {
                    if (this[n].Name == name)
                    {
                        return this[n];
                    }
                }
                return null;
            }
            set
            {
                // Unlike the getter, the loop does not stop at the first match: every box whose
                // Name equals name is replaced by value, each through the int indexer, which
                // itself raises BeforeChange and Changed around the swap.
                for (int n = 0; n < Count; n++)
                {
                    if (this[n].Name == name)
                    {
                        OnBeforeChange();
                        this[n] = value;
                        OnChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 返回本类名称
        /// </summary>
        public string ClassName
        {
            get { return StringDecoder.Decode("rectangles"); }
        }

        /// <summary>
        /// 设置或返回矩形的边框颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// 设置或返回矩形的边框线宽度
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 设置或返回矩形的边框线样式
        /// </summary>
        public DashStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 设置矩形的图层
        /// </summary>
        public string Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        /// <summary>
        /// 设置或返回最大尺寸
        /// </summary>
        public SizeF MaxSize
        {
            get { return maxSize; }
            set { maxSize = value; }
        }

        /// <summary>
        /// 设置或返回最小尺寸
        /// </summary>
        public SizeF MinSize
        {
            get { return minSize; }
            set { minSize = value; }
        }

        /// <summary>
        /// 可视性
        /// </summary>
        public bool Visible
        {
            // The setter raises LayerStatusChanged on every assignment, even when the value does
            // not change; the other property setters raise no event.
            get { return visible; }
            set
            {
                visible = value;
                OnLayerStatusChanged();
            }
        }

        /// <summary>
        /// 设置或返回可用性
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// 显示十字线
        /// </summary>
        public bool ShowCrossLine
        {
            get { return showCrossLine; }
            set { showCrossLine = value; }
        }

        /// <summary>
        /// 十字线颜色
        /// </summary>
        public Color CrossColor
        {
            get { return crossColor; }
            set { crossColor = value; }
        }

        /// <summary>
        /// 十字线宽
        /// </summary>
        public float CrossWidth
        {
            get { return crossWidth; }
            set { crossWidth = value; }
        }

        /// <summary>
        /// 十字线样式
        /// </summary>
        public DashStyle CrossStyle
        {
            get { return crossStyle; }
            set { crossStyle = value; }
        }

        #endregion

        #region 事件过程

        /// <summary>
        /// 触发BeforeChange事件
        /// </summary>
        protected virtual void OnBeforeChange()
        {
            // The null check is needed because an event with no subscribers is null, and invoking
            // it would throw.
            if (BeforeChange != null)
            {
                BeforeChange(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 触发Changed事件
        /// </summary>
        protected virtual void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 触发LayerStatusChanged事件
        /// </summary>
        protected virtual void OnLayerStatusChanged()
        {
            if (LayerStatusChanged != null)
            {
                LayerStatusChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 将矩形实例添加到当前所有图形集合中
        /// </summary>
        /// <param name="r">矩形实例</param>
        public void Add(AnnotationBox r)
        {
            // Events fire around the list insertion, and the box is wired to the relays only
            // afterwards, so handlers of this Changed see the new box already in the list. This
            // overload stores the caller's instance as is and does not apply the collection's
            // defaults.
            OnBeforeChange();
            List.Add(r);
            OnChanged();

            if (r != null)
            {
                r.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                r.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 添加指定外形（矩形）
        /// </summary>
        /// <param name="rec">外形矩形</param>
        /// <param name="name">矩形名字</param>
        /// <param name="color">线框色</param>
        /// <param name="width">线宽</param>
        /// <param name="style">线型</param>
        /// <param name="layer">线框层</param>
        public void Add(RectangleF rec, string name, Color color, float width
            , DashStyle style, string layer)
        {
            // The box takes the caller's colour, width, style and layer, but the cross-line
            // settings always come from the collection defaults.
            AnnotationBox r = new AnnotationBox(rec.Location, rec.Size, name
                , color, width, style, layer);
            r.ShowCrossLine = showCrossLine;
            r.CrossColor = crossColor;
            r.CrossWidth = crossWidth;
            r.CrossStyle = crossStyle;

            OnBeforeChange();
            List.Add(r);
            OnChanged();

            if (r != null)
            {
                r.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                r.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 添加指定外形（矩形）
        /// </summary>
        /// <param name="rec">外形矩形</param>
        /// <param name="name">矩形名字</param>
        public void Add(RectangleF rec, string name)
        {
            // Line colour, width, style and layer all come from the collection defaults set by a
            // constructor or the properties.
            AnnotationBox r = new AnnotationBox(rec.Location, rec.Size, name
                , color, width, style, layer);
            r.ShowCrossLine = showCrossLine;
            r.CrossColor = crossColor;
            r.CrossWidth = crossWidth;
            r.CrossStyle = crossStyle;

            OnBeforeChange();
            List.Add(r);
            OnChanged();

            if (r != null)
            {
                r.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                r.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 添加指定外形（矩形）
        /// </summary>
        /// <param name="rec">外形矩形</param>
        public void Add(RectangleF rec)
        {
            // The box gets an empty name, so name-based lookups cannot tell it apart from other
            // unnamed boxes.
            AnnotationBox r = new AnnotationBox(rec.Location, rec.Size, string.Empty
                , color, width, style, layer);
            r.ShowCrossLine = showCrossLine;
            r.CrossColor = crossColor;
            r.CrossWidth = crossWidth;
            r.CrossStyle = crossStyle;

            OnBeforeChange();
            List.Add(r);
            OnChanged();

            if (r != null)
            {
                r.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                r.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 添加指定外形（矩形）
        /// </summary>
        /// <param name="point">左上点</param>
        /// <param name="size">尺寸</param>
        /// <param name="name">矩形名字</param>
        /// <param name="color">线框色</param>
        /// <param name="width">线宽</param>
        /// <param name="style">线型</param>
        /// <param name="layer">线框层</param>
        public void Add(PointF point, SizeF size, string name, Color color, float width
            , DashStyle style, string layer)
        {
            // Same as the RectangleF overload but with the corner and size passed separately; the
            // point is the left-top corner.
            AnnotationBox r = new AnnotationBox(point, size, name
                , color, width, style, layer);
            r.ShowCrossLine = showCrossLine;
            r.CrossColor = crossColor;
            r.CrossWidth = crossWidth;
            r.CrossStyle = crossStyle;

            OnBeforeChange();
            List.Add(r);
            OnChanged();

            if (r != null)
            {
                r.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                r.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 添加指定外形（矩形）
        /// </summary>
        /// <param name="point">左上点</param>
        /// <param name="size">尺寸</param>
        /// <param name="name">矩形名字</param>
        public void Add(PointF point, SizeF size, string name)
        {
            // Colour, width, style and layer come from the collection defaults, as in
            // Add(RectangleF, string).
            AnnotationBox r = new AnnotationBox(point, size, name
                , color, width, style, layer);
            r.ShowCrossLine = showCrossLine;
            r.CrossColor = crossColor;
            r.CrossWidth = crossWidth;
            r.CrossStyle = crossStyle;

            OnBeforeChange();
            List.Add(r);
            OnChanged();

            if (r != null)
            {
                r.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                r.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 添加指定外形（矩形）
        /// </summary>
        /// <param name="point">左上点</param>
        /// <param name="size">尺寸</param>
        public void Add(PointF point, SizeF size)
        {
            // Unnamed box built entirely from the collection defaults.
            AnnotationBox r = new AnnotationBox(point, size, string.Empty
                , color, width, style, layer);
            r.ShowCrossLine = showCrossLine;
            r.CrossColor = crossColor;
            r.CrossWidth = crossWidth;
            r.CrossStyle = crossStyle;

            OnBeforeChange();
            List.Add(r);
            OnChanged();

            if (r != null)
            {
                r.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                r.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 将指定集合中的矩形全部添加进来
        /// </summary>
        /// <param name="rs">指定集合</param>
        public void AddRange(RectangleCollection rs)
        {
            // The same box instances are added, not copies, so after this call each box sits in
            // both collections and its change events are relayed by both. Each box goes through
            // Add, so BeforeChange and Changed fire once per box.
            for (int n = 0; n < rs.Count; n++)
            {
                AnnotationBox r = rs[n];
                this.Add(r);
            }
        }

        /// <summary>
        /// 复制索引处的矩形，平移相应位置后添加到集合中
        /// </summary>
        /// <param name="index">索引值(从零开始)</param>
        /// <param name="deltaPX">X方向像素位移（可正或负）</param>
        /// <param name="deltaPY">Y方向像素位移（可正或负）</param>
        public void DuplicateAt(int index, float deltaPX, float deltaPY)
        {
            // Indices outside 0..Count-1 raise DataFormatException rather than the list's own
            // out-of-range error; the same check guards MoveAt and RemoveAt.
            if (index < 0 || index >= this.Count)
            {
                string message = StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃");
                throw new DataFormatException(message, StringDecoder.Decode(""));
            }

            AnnotationBox r = (AnnotationBox)List[index];

            // Example: a box with LeftTop (10, 20) and deltas (5, -3) yields a copy at (15, 17)
            // with the same Size.
            PointF pt2 = new PointF(r.LeftTop.X + deltaPX, r.LeftTop.Y + deltaPY);
            // The copy keeps the source's Name, Layer and line style; Visible and Enabled are not
            // passed to this constructor, so the copy takes whatever AnnotationBox defaults them
            // to.
            AnnotationBox r2 = new AnnotationBox(pt2, r.Size, r.Name
                , r.Color, r.Width, r.Style, r.Layer);
            // Tag is assigned directly, while Info is replaced by the result of its own Clone
            // call, a shallow Hashtable copy, so adding or removing keys on one box's Info does
            // not affect the other.
            r2.Tag = r.Tag;
            r2.Locked = r.Locked;
            r2.ShowCrossLine = r.ShowCrossLine;
            r2.CrossColor = r.CrossColor;
            r2.CrossWidth = r.CrossWidth;
            r2.CrossStyle = r.CrossStyle;
            r2.Info = r.Info.Clone();
            // Add appends the copy at the end of the list and wires its events, so the copy's
            // index is Count-1 after the call.
            this.Add(r2);
        }

        /// <summary>
        /// 复制指定矩形，平移相应位置后添加到集合中
        /// </summary>
        /// <param name="deltaPX">X方向像素位移（可正或负）</param>
        /// <param name="deltaPY">Y方向像素位移（可正或负）</param>
        public void Duplicate(AnnotationBox r, float deltaPX, float deltaPY)
        {
            // Same copy rule as DuplicateAt, but r need not belong to this collection; the copy is
            // still appended here. Passing null throws when LeftTop is read.
            PointF pt2 = new PointF(r.LeftTop.X + deltaPX, r.LeftTop.Y + deltaPY);
            AnnotationBox r2 = new AnnotationBox(pt2, r.Size, r.Name
                , r.Color, r.Width, r.Style, r.Layer);
            r2.Tag = r.Tag;
            r2.Locked = r.Locked;
            r2.ShowCrossLine = r.ShowCrossLine;
            r2.CrossColor = r.CrossColor;
            r2.CrossWidth = r.CrossWidth;
            r2.CrossStyle = r.CrossStyle;
            r2.Info = r.Info.Clone();
            this.Add(r2);
        }

        /// <summary>
        /// 将索引处的矩形平移相应位置
        /// </summary>
        /// <param name="index">索引值(从零开始)</param>
        /// <param name="deltaPX">X方向像素位移（可正或负）</param>
        /// <param name="deltaPY">Y方向像素位移（可正或负）</param>
        public void MoveAt(int index, float deltaPX, float deltaPY)
        {
            if (index < 0 || index >= this.Count)
            {
                string message = StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃");
                throw new DataFormatException(message, StringDecoder.Decode(""));
            }

            // Only LeftTop changes; Size is kept. This method raises no collection event itself,
            // so any notification comes through the box's DataChanged relay wired in Add.
            AnnotationBox r = (AnnotationBox)List[index];
            r.LeftTop = new PointF(r.LeftTop.X + deltaPX, r.LeftTop.Y + deltaPY);
        }

        /// <summary>
        /// 将矩形平移相应的位置
        /// </summary>
        /// <param name="deltaPX">X方向像素位移（可正或负）</param>
        /// <param name="deltaPY">Y方向像素位移（可正或负）</param>
        public void Move(AnnotationBox r, float deltaPX, float deltaPY)
        {
            // Works on any box, whether or not it is in this collection, and raises no collection
            // event directly.
            r.LeftTop = new PointF(r.LeftTop.X + deltaPX, r.LeftTop.Y + deltaPY);
        }

        /// <summary>
        /// 删除得到索引处的矩形对应实例
        /// </summary>
        /// <param name="index">指定索引</param>
        public new void RemoveAt(int index)
        {
            // This method hides CollectionBase.RemoveAt with new, so a call made through a
            // CollectionBase reference runs the base version and skips these checks and events.
            if (index < 0 || index >= this.Count)
            {
                string message = StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃");
                throw new DataFormatException(message, StringDecoder.Decode(""));
            }

            // The removed box is not detached from the relay handlers.
            OnBeforeChange();
            List.RemoveAt(index);
            OnChanged();
        }

        /// <summary>
        /// 删除指定的矩形实例
        /// </summary>
        /// <param name="r">指定的矩形实例</param>
        public void Remove(AnnotationBox r)
        {
            // A box that is absent causes an early return with no events, so calling Remove twice
            // is harmless.
            if (!List.Contains(r))
            {
                return;
            }

            OnBeforeChange();
            List.Remove(r);
            OnChanged();
        }

        /// <summary>
        /// 判断当前实例中是否存在指定的矩形实例
        /// </summary>
        /// <param name="r">指定的矩形实例</param>
        /// <returns></returns>
        public bool Contains(AnnotationBox r)
        {
            // ArrayList.Contains tests with Equals, so a different instance that compares equal
            // also counts as present.
            return List.Contains(r);
        }

        /// <summary>
        /// 判断得到当前集中指定外形矩形的索引
        /// </summary>
        /// <param name="r">外形矩形</param>
        /// <returns>索引值（从0开始）</returns>
        public int IndexOf(AnnotationBox r)
        {
            // Returns the lowest index whose element Equals r, or -1 when there is none.
            for (int n = 0; n < this.Count; n++)
            {
                if (!this[n].Equals(r))
                {
                    continue;
                }

                return n;
            }
            return -1;
        }

        /// <summary>
        /// 判断得到指定图层的矩形索引
        /// </summary>
        /// <param name="layerName">指定层名</param>
        /// <returns>索引</returns>
        public int IndexOfLayer(string layerName)
        {
            // Layer names are compared with != here, which is case-sensitive, whereas the Show,
            // Hide, Enable, Lock and Unlock layer methods compare upper-cased names.
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                if (r.Layer != layerName)
                {
                    continue;
                }

                return n;
            }
            return -1;
        }

        /// <summary>
        /// 判断得到指定图层的矩形索引数组
        /// </summary>
        /// <param name="layerName">指定层名</param>
        /// <returns>索引</returns>
        public int[] GetIndicesByLayer(string layerName)
        {
            // First pass counts the matches so the result array can be sized exactly; the second
            // pass fills it.
            int count = 0;
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                if (r.Layer != layerName)
                {
                    continue;
                }

                count++;
            }

            // An unmatched layer gives an empty array, not null.
            int[] ns = new int[count];
            int index = 0;
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                if (r.Layer != layerName)
                {
                    continue;
                }

                ns[index] = n;
                index++;

                // Once the last slot is filled the method returns without scanning the rest.
                // Example: layers [A, B, A, C] with layerName A give count 2; after index 2 is
                // stored, index becomes 2, 2+1 <= 2 fails, and [0, 2] is returned.
                if (index + 1 <= count)
                {
                    continue;
                }

                return ns;
            }
            return ns;
        }

        /// <summary>
        /// 克隆得到当前实例的一个镜像实例
        /// </summary>
        /// <returns>克隆得到的实例</returns>
        public RectangleCollection Clone()
        {
            // The new collection gets the same defaults, but its Visible and Enabled are not
            // copied and start as true.
            RectangleCollection rs2 = new RectangleCollection(color, width, style, layer);
            rs2.MaxSize = maxSize;
            rs2.MinSize = minSize;
            rs2.ShowCrossLine = showCrossLine;
            rs2.CrossColor = crossColor;
            rs2.CrossWidth = crossWidth;
            rs2.CrossStyle = crossStyle;

            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                // Each box is rebuilt with the nine-argument constructor so its Visible and
                // Enabled carry over, unlike in Duplicate.
                AnnotationBox r2 = new AnnotationBox(r.LeftTop, r.Size, r.Name
                    , r.Color, r.Width, r.Style, r.Layer, r.Visible, r.Enabled);
                r2.Tag = r.Tag;
                r2.Locked = r.Locked;
                r2.ShowCrossLine = r.ShowCrossLine;
                r2.CrossColor = r.CrossColor;
                r2.CrossWidth = r.CrossWidth;
                r2.CrossStyle = r.CrossStyle;
                // Info is replaced by its Clone result so the two collections do not share the
                // same Hashtable; Tag is assigned directly.
                r2.Info = r.Info.Clone();

                // rs2.Add wires each copy to rs2's relays only; no handlers are attached to rs2's
                // events at this point.
                rs2.Add(r2);
            }
            return rs2;
        }

        /// <summary>
        /// 将所有图层设置为显示状态
        /// </summary>
        public void ShowAll()
        {
            // The flag stays false only when the collection is empty, so LayerStatusChanged fires
            // once after the loop whenever there is at least one box.
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                r.Visible = true;
                vale2 = true;
            }
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
        }

        /// <summary>
        /// 设置指定图层为显示状态
        /// </summary>
        public void ShowLayer(string layerName)
        {
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                // Case-insensitive match: layer "Base" matches "BASE". Both r.Layer and layerName
                // must be non-null, or ToUpper throws.
                if (r.Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                r.Visible = true;
                vale2 = true;
            }
            // LayerStatusChanged is raised once, and only if at least one box matched the layer.
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
        }

        /// <summary>
        /// 将所有图层设置为隐藏状态
        /// </summary>
        public void HideAll()
        {
            // Sets every box hidden and raises LayerStatusChanged once, unless the collection is
            // empty.
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                r.Visible = false;
                vale2 = true;
            }
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
        }

        /// <summary>
        /// 设置指定图层为隐藏状态
        /// </summary>
        public void HideLayer(string layerName)
        {
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                // Same case-insensitive comparison and null precondition as ShowLayer.
                if (r.Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                r.Visible = false;
                vale2 = true;
            }
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
        }

        /// <summary>
        /// 设置所有图层的可用性
        /// </summary>
        /// <param name="enable">可用与否</param>
        public void EnableAll(bool enable)
        {
            // Unlike the visibility methods, enabling raises no collection event of its own.
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                r.Enabled = enable;
            }
        }

        /// <summary>
        /// 设置指定图层的可用性
        /// </summary>
        /// <param name="layerName">指定图层</param>
        /// <param name="enable">可用与否</param>
        public void EnableLayer(string layerName, bool enable)
        {
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                // Case-insensitive layer match; r.Layer and layerName must not be null.
                if (r.Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                r.Enabled = enable;
            }
        }

        /// <summary>
        /// 锁定所有图形
        /// </summary>
        public void LockAll()
        {
            // Sets Locked on every box; no collection event is raised here.
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                r.Locked = true;
            }
        }

        /// <summary>
        /// 锁定指定图层的图形
        /// </summary>
        /// <param name="layerName">图层名</param>
        public void LockLayer(string layerName)
        {
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                // Case-insensitive layer match as in ShowLayer; no collection event is raised
                // here.
                if (r.Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                r.Locked = true;
            }
        }

        /// <summary>
        /// 解除所有图形锁定
        /// </summary>
        public void UnlockAll()
        {
            // Clears Locked on every box; no collection event is raised here.
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                r.Locked = false;
            }
        }

        /// <summary>
        /// 解除指定图层的图形的锁定状态
        /// </summary>
        /// <param name="layerName">指定图层</param>
        public void UnlockLayer(string layerName)
        {
            for (int n = 0; n < this.Count; n++)
            {
                AnnotationBox r = (AnnotationBox)List[n];
                // Case-insensitive layer match; the lock flag is cleared only on matching boxes.
                if (r.Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                r.Locked = false;
            }
        }

        /// <summary>
        /// 得到指定矩形实例的索引
        /// </summary>
        /// <param name="name">矩形名字</param>
        public int IndexOfName(string name)
        {
            // Case-sensitive name comparison; returns the first matching index, or -1.
            for (int n = 0; n < this.Count; n++)
            {
                if (this[n].Name != name)
                {
                    continue;
                }

                return n;
            }
            return -1;
        }

        /// <summary>
        /// 得到指定矩形名字的矩形实例
        /// </summary>
        /// <param name="name">矩形名字</param>
        public AnnotationBox FindByName(string name)
        {
            // Returns the first box with that exact name, or null; it gives the same result as the
            // string indexer getter.
            for (int n = 0; n < this.Count; n++)
            {
                if (this[n].Name != name)
                {
                    continue;
                }

                return this[n];
            }
            return null;
        }

        /// <summary>
        /// 测试是否有左上点与制定点重合的矩形，如果有则返回此矩形的索引
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的索引</returns>
        public int FindIndexByLayerAndLeftTop(string[] layerNames, PointF p)
        {
            // Outer loop over boxes and inner over layer names, so the result is the lowest box
            // index that matches any listed layer, regardless of the order of names in layerNames.
            // PointF.Equals compares the floats exactly, so (10, 20.0001) does not match (10, 20).
            for (int n = 0; n < this.Count; n++)
            {
                for (int m = 0; m < layerNames.Length; m++)
                {
                    if (this[n].Layer != layerNames[m])
                    {
                        continue;
                    }
                    if (!this[n].LeftTop.Equals(p))
                    {
                        continue;
                    }

                    return n;
                }
            }

            return -1;
        }

        /// <summary>
        /// 测试是否有左上点与制定点重合的矩形，如果有则返回此矩形实例
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的矩形实例，没有则返回null</returns>
        public AnnotationBox FindByLayerAndLeftTop(string[] layerNames, PointF p)
        {
            // Same search as FindIndexByLayerAndLeftTop, returning the box instead of its index,
            // or null when there is no match.
            for (int n2 = 0; n2 < this.Count; n2++)
            {
                for (int m2 = 0; m2 < layerNames.Length; m2++)
                {
                    if (this[n2].Layer != layerNames[m2])
                    {
                        continue;
                    }
                    if (!this[n2].LeftTop.Equals(p))
                    {
                        continue;
                    }

                    return this[n2];
                }
            }

            return null;
        }


        /// <summary>
        /// 测试是否有右上点与制定点重合的矩形，如果有则返回此矩形的索引
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的索引</returns>
        public int FindIndexByLayerAndRightTop(string[] layerNames, PointF p)
        {
            // Matches the box's RightTop corner exactly against p, with a case-sensitive layer
            // comparison; the lowest matching index wins.
            for (int n = 0; n < this.Count; n++)
            {
                for (int m = 0; m < layerNames.Length; m++)
                {
                    if (this[n].Layer != layerNames[m])
                    {
                        continue;
                    }
                    if (!this[n].RightTop.Equals(p))
                    {
                        continue;
                    }

                    return n;
                }
            }

            return -1;
        }

        /// <summary>
        /// 测试是否有右上点与制定点重合的矩形，如果有则返回此矩形实例
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的矩形实例，没有则返回null</returns>
        public AnnotationBox FindByLayerAndRightTop(string[] layerNames, PointF p)
        {
            // Returns the first box on a listed layer whose RightTop equals p exactly, or null.
            for (int n2 = 0; n2 < this.Count; n2++)
            {
                for (int m2 = 0; m2 < layerNames.Length; m2++)
                {
                    if (this[n2].Layer != layerNames[m2])
                    {
                        continue;
                    }
                    if (!this[n2].RightTop.Equals(p))
                    {
                        continue;
                    }

                    return this[n2];
                }
            }

            return null;
        }

        /// <summary>
        /// 测试是否有左下点与制定点重合的矩形，如果有则返回此矩形的索引
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的索引</returns>
        public int FindIndexByLayerAndLeftBottom(string[] layerNames, PointF p)
        {
            // Same search keyed on the LeftBottom corner; returns -1 when none matches.
            for (int n = 0; n < this.Count; n++)
            {
                for (int m = 0; m < layerNames.Length; m++)
                {
                    if (this[n].Layer != layerNames[m])
                    {
                        continue;
                    }
                    if (!this[n].LeftBottom.Equals(p))
                    {
                        continue;
                    }

                    return n;
                }
            }

            return -1;
        }

        /// <summary>
        /// 测试是否有左下点与制定点重合的矩形，如果有则返回此矩形实例
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的矩形实例，没有则返回null</returns>
        public AnnotationBox FindByLayerAndLeftBottom(string[] layerNames, PointF p)
        {
            // Returns the first box on a listed layer whose LeftBottom equals p exactly, or null.
            for (int n2 = 0; n2 < this.Count; n2++)
            {
                for (int m2 = 0; m2 < layerNames.Length; m2++)
                {
                    if (this[n2].Layer != layerNames[m2])
                    {
                        continue;
                    }
                    if (!this[n2].LeftBottom.Equals(p))
                    {
                        continue;
                    }

                    return this[n2];
                }
            }

            return null;
        }

        /// <summary>
        /// 测试是否有右下点与制定点重合的矩形，如果有则返回此矩形的索引
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的索引</returns>
        public int FindIndexByLayerAndRightBottom(string[] layerNames, PointF p)
        {
            // Same search keyed on the RightBottom corner; returns -1 when none matches.
            for (int n = 0; n < this.Count; n++)
            {
                for (int m = 0; m < layerNames.Length; m++)
                {
                    if (this[n].Layer != layerNames[m])
                    {
                        continue;
                    }
                    if (!this[n].RightBottom.Equals(p))
                    {
                        continue;
                    }

                    return n;
                }
            }

            return -1;
        }

        /// <summary>
        /// 测试是否有右下点与制定点重合的矩形，如果有则返回此矩形实例
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <param name="p">指定点</param>
        /// <returns>返回相应的矩形实例，没有则返回null</returns>
        public AnnotationBox FindByLayerAndRightBottom(string[] layerNames, PointF p)
        {
            // Returns the first box on a listed layer whose RightBottom equals p exactly, or null.
            for (int n2 = 0; n2 < this.Count; n2++)
            {
                for (int m2 = 0; m2 < layerNames.Length; m2++)
                {
                    if (this[n2].Layer != layerNames[m2])
                    {
                        continue;
                    }
                    if (!this[n2].RightBottom.Equals(p))
                    {
                        continue;
                    }

                    return this[n2];
                }
            }

            return null;
        }

        /// <summary>
        /// 按图层顺序查找第一个与前面同层矩形有重叠点的矩形
        /// </summary>
        /// <param name="layerNames">图层名数组</param>
        /// <returns>返回找到的索引，如果没有则返回-1</returns>
        public int FindIndexOfLayerSequence(string[] layerNames)
        {
            // Layers are checked in the order given. Within a layer, each box r is paired with
            // every later box r2 on the same layer, and the method returns the index of r2 as soon
            // as r.ContainsPoint accepts any of r2.Points. Example: boxes 0 and 3 on layer A where
            // box 0 contains a point of box 3 return 3, even if a later layer in the array has an
            // earlier clash.
            for (int n = 0; n < layerNames.Length; n++)
            {
                string name = layerNames[n];
                for (int m = 0; m < this.Count; m++)
                {
                    AnnotationBox r = this[m];
                    if (r.Layer != name)
                    {
                        continue;
                    }

                    // Starting at m + 1 tests each pair only once, always as earlier box
                    // containing a point of the later box; containment in the other direction is
                    // not checked.
                    for (int k = m + 1; k < this.Count; k++)
                    {
                        AnnotationBox r2 = this[k];
                        if (r2.Layer != name)
                        {
                            continue;
                        }

                        for (int p = 0; p < r2.Points.Length; p++)
                        {
                            if (!r.ContainsPoint(r2.Points[p]))
                            {
                                continue;
                            }

                            return k;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 得到第一个重复矩形的索引
        /// </summary>
        /// <returns>返回找到的索引，如果没有则返回-1</returns>
        public int FindFirstDuplicate()
        {
            // Two boxes count as duplicates only when LeftTop, Size, Name and Layer all match
            // exactly, with floats compared by value and names case-sensitively. The later index
            // of the first pair is returned: for [A, B, A'] with A' equal to A, n=0, m=2 gives 2.
            for (int n = 0; n < this.Count - 1; n++)
            {
                for (int m = n + 1; m < this.Count; m++)
                {
                    if (this[n].LeftTop != this[m].LeftTop || this[n].Size != this[m].Size)
                    {
                        continue;
                    }
                    if (this[n].Name != this[m].Name || this[n].Layer != this[m].Layer)
                    {
                        continue;
                    }
                    return m;
                }
            }
            return -1;
        }

        /// <summary>
        /// 将当前实例中的数据组织为树/表格形式并返回
        /// </summary>
        /// <returns>返回处理后的树/表格实例</returns>
        public DataTable ToDataTable()
        {
            // Builds one row per box, in list order. The column names are produced by
            // StringDecoder and must match the keys used when filling each row below.
            DataTable result = new DataTable(StringDecoder.Decode("輶蘶赣跭跫ᦥ㲴㽒ヽ铓㹅鶆罤ᘦᆞ內ᛌ픴ἒ"));

            DataColumn dc = null;
            try
            {
                dc = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Y"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("X"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͇ϾӶӷ׬ܿڱ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("ͅϾӶӷ׬ܿڱ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("JŢɯͤ"), typeof(System.String));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Fūɯͭѳ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͍ϽӰӸӋԌ׾"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͌ϪӰӖԣ"), typeof(DashStyle));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Iťɺͧѳ"), typeof(System.String));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Wţɦ"), typeof(System.String));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶ҒɴӑʯӼӼ"), typeof(System.Boolean));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶ҊɶӬ̲ӵ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶ҌɾӰӶԠ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶ҊɼӼӶԠ"), typeof(DashStyle));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͋ϺӸӄ"), typeof(System.Boolean));
                result.Columns.Add(dc);

                // Each row records the box index, LeftTop coordinates, Size width and height,
                // Name, Color as an ARGB integer, line width, dash style, layer, Tag, the four
                // cross-line settings and Locked.
                int n = 0;
                for (; n < this.Count; n++)
                {
                    AnnotationBox r = this[n];

                    // Exporting has a side effect: any highlighted box has HighLight cleared.
                    if (r.HighLight)
                    {
                        r.HighLight = false;
                    }

                    DataRow dr = result.NewRow();

                    dr[StringDecoder.Decode("LŪɧͧѹ")] = n;
                    dr[StringDecoder.Decode("Y")] = r.LeftTop.X;
                    dr[StringDecoder.Decode("X")] = r.LeftTop.Y;
                    dr[StringDecoder.Decode("͇ϾӶӷ׬ܿڱ")] = r.Size.Width;
                    dr[StringDecoder.Decode("ͅϾӶӷ׬ܿڱ")] = r.Size.Height;
                    dr[StringDecoder.Decode("JŢɯͤ")] = r.Name;
                    // Color is stored with ToArgb so the int column round-trips through
                    // Color.FromArgb; CrossColor is stored the same way.
                    dr[StringDecoder.Decode("Fūɯͭѳ")] = r.Color.ToArgb();
                    dr[StringDecoder.Decode("͍ϽӰӸӋԌ׾")] = r.Width;
                    dr[StringDecoder.Decode("͌ϪӰӖԣ")] = r.Style;
                    dr[StringDecoder.Decode("Iťɺͧѳ")] = r.Layer;
                    dr[StringDecoder.Decode("Wţɦ")] = r.Tag;

                    dr[StringDecoder.Decode("輶ҒɴӑʯӼӼ")] = r.ShowCrossLine;
                    dr[StringDecoder.Decode("輶ҊɶӬ̲ӵ")] = r.CrossColor.ToArgb();
                    dr[StringDecoder.Decode("輶ҌɾӰӶԠ")] = r.CrossWidth;
                    dr[StringDecoder.Decode("輶ҊɼӼӶԠ")] = r.CrossStyle;
                    dr[StringDecoder.Decode("͋ϺӸӄ")] = r.Locked;

                    result.Rows.Add(dr);
                }

                // Any exception thrown while building the table is rethrown as
                // MissingDataException carrying only the original message.
                return result;
            }
            catch (System.Exception exp)
            {
                throw new MissingDataException(exp.Message, StringDecoder.Decode(""));
            }
            finally
            {
                // The finally block runs after both return and throw, and it disposes only the
                // last DataColumn assigned to dc.
                if (dc != null)
                {
                    dc.Dispose();
                }
            }
        }

        /// <summary>
        /// 将当前实例中矩形的数据组织为树/表格形式并返回
        /// </summary>
        /// <returns>返回处理后的树/表格实例</returns>
        public DataTable InfoToDataTable()
        {
            // Flattens every box's Info Hashtable into rows of box index, key and value; a box
            // with an empty Info contributes no rows.
            DataTable result = new DataTable(StringDecoder.Decode("輶粌梐遤跭跫ᦥ㲴㽒ヽ铓㹅鶆罤ᘦᆞ內ᛌ픴ἒ"));

            DataColumn dc = null;
            try
            {
                dc = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Hŧɸ"), typeof(System.Object));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͇ϲӱ"), typeof(System.Object));
                result.Columns.Add(dc);

                for (int n = 0; n < this.Count; n++)
                {
                    // Rows for one box follow Hashtable enumeration, which has no defined order,
                    // so key order may differ between calls.
                    Hashtable table = this[n].Info;
                    foreach (DictionaryEntry de in table)
                    {
                        DataRow dr = result.NewRow();

                        dr[StringDecoder.Decode("LŪɧͧѹ")] = n;
                        dr[StringDecoder.Decode("Hŧɸ")] = de.Key;
                        dr[StringDecoder.Decode("͇ϲӱ")] = de.Value;

                        result.Rows.Add(dr);
                    }
                }

                return result;
            }
            catch (System.Exception exp)
            {
                // Failures are wrapped the same way as in ToDataTable, keeping only the original
                // message.
                throw new MissingDataException(exp.Message, StringDecoder.Decode(""));
            }
            finally
            {
                if (dc != null)
                {
                    dc.Dispose();
                }
            }
        }

        /// <summary>
        /// 矩形数据改变前，触发本集合的BeforeChange事件
        /// </summary>
        private void OnBeforeDataChange(object sender, EventArgs e)
        {
            // Relay for boxes wired in Add or the indexer: the box's sender and arguments are
            // dropped, and the collection raises its own BeforeChange with itself as sender.
            OnBeforeChange();
        }

        /// <summary>
        /// 矩形数据改变后，触发本集合的Changed事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Counterpart relay that turns a box's DataChanged into the collection's Changed, so
            // listeners can redraw after any box edit as well as after list changes.
            OnChanged();
        }

        #endregion

    }
}
