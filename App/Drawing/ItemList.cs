/*
 * Keeps an ordered list of points, each drawn as a marker, together with the marker style used for
 * points created from bare positions. Add, RemoveAt and Remove raise BeforeChange before touching
 * the list and Changed after it. Each added point's own change events are relayed to the same
 * pair, and RestrainChange silences both while it is set. Visible, ShowLayer and HideAll raise
 * LayerStatusChanged. The remaining methods read the points in index order to copy them, extract
 * positions or build tables.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// 点（金具）集合，也用作点击点的缓冲
    /// </summary>
    public class ItemList : CollectionBase
    {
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
        /// These fields form the template for Add(PointF). Shape, size, colour, width, style, fill
        /// and layer are copied into each new point, so changing them affects only points added
        /// afterwards.
        /// </summary>
        MarkerShape shape = MarkerShape.Circle;
        SizeF size = new SizeF(100, 100);
        Color color = Color.Black;
        float width = 1.0f;
        DashStyle style = DashStyle.Solid;
        bool isFill = false;
        string layer = string.Empty;
        bool visible = true;
        bool enabled = true;
        /// <summary>
        /// While this is true, OnBeforeChange and OnChanged stay silent, including for relayed
        /// point edits. LayerStatusChanged is not affected.
        /// </summary>
        bool restrainChange = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ItemList()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pShape">标记形状</param>
        /// <param name="pSize">标记尺寸</param>
        /// <param name="pColor">颜色</param>
        /// <param name="pWidth">线宽</param>
        /// <param name="lStyle">线型</param>
        public ItemList(MarkerShape pShape, SizeF pSize, Color pColor, float pWidth, DashStyle lStyle)
        {
            shape = pShape;
            size = pSize;
            color = pColor;
            width = pWidth;
            style = lStyle;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 当前索引处的点
        /// </summary>
        public PointItem this[int index]
        {
            // The stored entry is cast back to PointItem. An index outside 0 to Count-1 throws
            // from the underlying list.
            get { return (PointItem)List[index]; }
        }

        /// <summary>
        /// 新点的标记形状
        /// </summary>
        public MarkerShape Shape
        {
            get { return shape; }
            set { shape = value; }
        }

        /// <summary>
        /// 新点的标记尺寸
        /// </summary>
        public SizeF Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// 新点的颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// 新点的线宽
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 新点的线型
        /// </summary>
        public DashStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 新点是否填充
        /// </summary>
        public bool IsFill
        {
            get { return isFill; }
            set { isFill = value; }
        }

        /// <summary>
        /// 新点的图层
        /// </summary>
        public string Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        /// <summary>
        /// 可视性
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                // The event is raised on every assignment, even when the value does not change.
                // Enabled raises no event.
                visible = value;
                OnLayerStatusChanged();
            }
        }

        /// <summary>
        /// 可用性
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// 为真时不触发BeforeChange/Changed事件
        /// </summary>
        public bool RestrainChange
        {
            get { return restrainChange; }
            set { restrainChange = value; }
        }

        #endregion

        #region 事件过程

        /// <summary>
        /// 触发BeforeChange事件
        /// </summary>
        protected virtual void OnBeforeChange()
        {
            // Clearing RestrainChange afterwards does not replay the events that were skipped
            // while it was set. Listeners miss those changes unless something else notifies them.
            if (BeforeChange != null && !restrainChange)
            {
                BeforeChange(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 触发Changed事件
        /// </summary>
        protected virtual void OnChanged()
        {
            if (Changed != null && !restrainChange)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 触发LayerStatusChanged事件
        /// </summary>
        protected virtual void OnLayerStatusChanged()
        {
            // Unlike the other two events, this one ignores RestrainChange.
            if (LayerStatusChanged != null)
            {
                LayerStatusChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 添加点实例
        /// </summary>
        /// <param name="p">点实例</param>
        public void Add(PointItem p)
        {
            // Listeners get BeforeChange while the list still lacks the point, and Changed once it
            // is present. A null argument is stored, but only non-null points have their change
            // events relayed.
            OnBeforeChange();
            List.Add(p);
            OnChanged();

            if (p != null)
            {
                p.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                p.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 以当前的缺省样式添加指定位置的点
        /// </summary>
        /// <param name="point">位置</param>
        public void Add(PointF point)
        {
            // The angle is fixed at 0, the name is empty and the anchor is centred. For example,
            // with untouched defaults the new point is an unfilled black 100 by 100 circle, drawn
            // at width 1, solid, on the empty layer.
            Add(new PointItem(point, 0f, string.Empty, AnchorPosition.CenterCenter, shape, size
                , color, width, style, isFill, layer));
        }

        /// <summary>
        /// 删除索引处的点
        /// </summary>
        /// <param name="index">指定索引</param>
        public new void RemoveAt(int index)
        {
            // Valid indexes run from 0 to Count-1; for example, with 3 points, an index of 3 or -1
            // throws DataFormatException before any event fires. This method hides
            // CollectionBase.RemoveAt with new. Calls made through a CollectionBase or IList
            // reference therefore reach the base version and raise neither event.
            if (index < 0 || index >= this.Count)
            {
                string message = StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃");
                throw new DataFormatException(message, StringDecoder.Decode(""));
            }

            OnBeforeChange();
            List.RemoveAt(index);
            OnChanged();
        }

        /// <summary>
        /// 删除指定的点
        /// </summary>
        /// <param name="p">点实例</param>
        public void Remove(PointItem p)
        {
            // A point that is not in the list returns silently, raising no events. Only the first
            // matching entry is removed.
            if (!List.Contains(p))
            {
                return;
            }

            OnBeforeChange();
            List.Remove(p);
            OnChanged();
        }

        /// <summary>
        /// 是否包含指定的点
        /// </summary>
        public bool Contains(PointItem p)
        {
            return List.Contains(p);
        }

        /// <summary>
        /// 指定点的索引
        /// </summary>
        public int IndexOf(PointItem p)
        {
            // IndexOf returns -1 when the point is absent, and otherwise the position of the first
            // match.
            return List.IndexOf(p);
        }

        /// <summary>
        /// 克隆得到当前实例的一个镜像实例
        /// </summary>
        public ItemList Clone()
        {
            // The copy gets the same template, fill flag and layer. Its Visible, Enabled and
            // RestrainChange start at their defaults.
            ItemList ps2 = new ItemList(shape, size, color, width, style);
            ps2.IsFill = isFill;
            ps2.Layer = layer;
            for (int n = 0; n < this.Count; n++)
            {
                // Each point is cloned and added through Add, so the copy relays events from its
                // own cloned points, not from the originals.
                ps2.Add(this[n].Clone());
            }
            return ps2;
        }

        /// <summary>
        /// 所有点的位置
        /// </summary>
        public PointF[] ToPointArray()
        {
            // The array has exactly Count slots, in list order. An empty list gives a zero-length
            // array.
            PointF[] points = new PointF[this.Count];
            for (int n = 0; n < this.Count; n++)
            {
                points[n] = this[n].Point;
            }
            return points;
        }

        /// <summary>
        /// 设置指定图层为显示状态
        /// </summary>
        public void ShowLayer(string layerName)
        {
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                // The layer match ignores case, because both sides are upper-cased, so a and A
                // match. A null layerName, or a point with a null Layer, throws here.
                if (this[n].Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                this[n].Visible = true;
                vale2 = true;
            }
            // The event is raised once, and only if at least one point matched. For example,
            // points on layers A and B with ShowLayer("c") change nothing and raise nothing.
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
        }

        /// <summary>
        /// 将所有点设置为隐藏状态
        /// </summary>
        public void HideAll()
        {
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                this[n].Visible = false;
                // The flag turns true on the first pass, so the event fires only when the list is
                // non-empty. The collection's own visible field is left unchanged.
                vale2 = true;
            }
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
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
                if (this[n].Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                // Only matching points change, and no event is raised.
                this[n].Enabled = enable;
            }
        }

        /// <summary>
        /// 将当前实例中的数据组织为表格形式并返回
        /// </summary>
        public DataTable ToDataTable()
        {
            DataTable result = new DataTable(StringDecoder.Decode("Uūɪͬѵ"));

            DataColumn dc = null;
            try
            {
                // There are sixteen columns: the index, the two coordinates, the name, the marker
                // shape, the marker width and height, the ARGB colour, the line width, the dash
                // style, the layer, the tag, the angle, the anchor, the fill flag and the lock
                // flag.
                dc = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Y"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("X"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("JŢɯͤ"), typeof(System.String));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͇ϾӶӃ"), typeof(MarkerShape));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͇ϾӶӷ׬ܿڱ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("ͅϾӶӷ׬ܿڱ"), typeof(System.Single));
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
                dc = new DataColumn(StringDecoder.Decode("DŪɤͮѤ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͍ϲӶӃ"), typeof(AnchorPosition));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͎ϵӶӃ"), typeof(System.Boolean));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͋ϺӸӄ"), typeof(System.Boolean));
                result.Columns.Add(dc);

                for (int n = 0; n < this.Count; n++)
                {
                    PointItem p = this[n];

                    // Building the table clears each point's highlight. After this call, no listed
                    // point stays highlighted.
                    if (p.HighLight)
                    {
                        p.HighLight = false;
                    }

                    DataRow dr = result.NewRow();

                    dr[StringDecoder.Decode("LŪɧͧѹ")] = n;
                    // The column created second receives p.X and the one created third receives
                    // p.Y. Row values are matched to columns by these decoded names.
                    dr[StringDecoder.Decode("Y")] = p.X;
                    dr[StringDecoder.Decode("X")] = p.Y;
                    dr[StringDecoder.Decode("JŢɯͤ")] = p.Name;
                    dr[StringDecoder.Decode("͇ϾӶӃ")] = p.Shape;
                    // The size is split into width and height; for example, the default 100 by 100
                    // marker puts 100 in both columns.
                    dr[StringDecoder.Decode("͇ϾӶӷ׬ܿڱ")] = p.Size.Width;
                    dr[StringDecoder.Decode("ͅϾӶӷ׬ܿڱ")] = p.Size.Height;
                    dr[StringDecoder.Decode("Fūɯͭѳ")] = p.Color.ToArgb();
                    dr[StringDecoder.Decode("͍ϽӰӸӋԌ׾")] = p.Width;
                    dr[StringDecoder.Decode("͌ϪӰӖԣ")] = p.Style;
                    dr[StringDecoder.Decode("Iťɺͧѳ")] = p.Layer;
                    dr[StringDecoder.Decode("Wţɦ")] = p.Tag;
                    dr[StringDecoder.Decode("DŪɤͮѤ")] = p.Angle;
                    dr[StringDecoder.Decode("͍ϲӶӃ")] = p.Anchor;
                    dr[StringDecoder.Decode("͎ϵӶӃ")] = p.IsFill;
                    dr[StringDecoder.Decode("͋ϺӸӄ")] = p.Locked;

                    result.Rows.Add(dr);
                }

                return result;
            }
            catch (System.Exception exp)
            {
                // Any failure, including a null entry reaching p.HighLight, is rethrown as
                // MissingDataException with the original message.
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
        /// 将当前实例中点的属性组织为表格形式并返回
        /// </summary>
        public DataTable InfoToDataTable()
        {
            DataTable result = new DataTable(StringDecoder.Decode("輶蘐跬賏难跣ⶵ贺"));

            DataColumn dc = null;
            try
            {
                // There are three columns: the point index and each entry's key and value. The key
                // and value columns are typed as Object, so any type fits.
                dc = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Hŧɸ"), typeof(System.Object));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͇ϲӱ"), typeof(System.Object));
                result.Columns.Add(dc);

                for (int n = 0; n < this.Count; n++)
                {
                    // Each Info entry becomes one row, so a point with empty Info adds no rows and
                    // an index can repeat. For example, points holding 2 and 0 entries give two
                    // rows, both with index 0. Info must enumerate DictionaryEntry items, or the
                    // foreach cast throws.
                    foreach (DictionaryEntry de in this[n].Info)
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
                // A failure while reading Info is rethrown as MissingDataException with the
                // original message.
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
        /// 点数据改变前，触发本集合的BeforeChange事件
        /// </summary>
        private void OnBeforeDataChange(object sender, EventArgs e)
        {
            // Relays a contained point's pre-change notice. RestrainChange still applies to it.
            OnBeforeChange();
        }

        /// <summary>
        /// 点数据改变后，触发本集合的Changed事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Relays the point's post-change notice as Changed. RestrainChange can silence it.
            OnChanged();
        }

        #endregion
    }
}
