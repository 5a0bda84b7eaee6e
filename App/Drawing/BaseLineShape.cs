/*
 * Holds an ordered list of LineAnnotation items together with a default pen (color, width, dash
 * style, layer) and settings for drawing line names. Add raises BeforeChange and Changed around
 * each insertion and subscribes to the item's BeforeDataChange and DataChanged, so later edits on
 * a single line are passed on as the same two collection events. Visible, ShowAll and HideAll
 * raise LayerStatusChanged instead. ToDataTable and InfoToDataTable turn the items into DataTables
 * keyed by each item's position, and Clone builds a new collection from cloned items.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// 基准线（辅助线）集合，可显示线名
    /// </summary>
    public class BaseLineShape : CollectionBase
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
        /// Default pen and layer that Add(PointF, PointF, string) stamps onto new lines; changing
        /// them later does not restyle lines already in the list.
        /// </summary>
        Color color = Color.Black;
        float width = 1.0f;
        DashStyle style = DashStyle.Solid;
        string layer = string.Empty;
        bool visible = true;
        bool enabled = true;
        /// <summary>
        /// Name-label settings are kept at collection level: they are stored, returned and copied
        /// by Clone, but Add does not pass them to individual lines. Each instance creates its own
        /// Font object.
        /// </summary>
        Font font = new Font("Arial", 9f);
        Color fontColor = Color.Black;
        bool showName = true;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseLineShape()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pColor">线颜色</param>
        /// <param name="pWidth">线宽</param>
        /// <param name="lStyle">线型</param>
        public BaseLineShape(Color pColor, float pWidth, DashStyle lStyle)
        {
            // Only the pen defaults are set here; layer, label settings and the Visible and
            // Enabled flags keep their field initializers.
            color = pColor;
            width = pWidth;
            style = lStyle;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 当前索引处的基准线
        /// </summary>
        public LineAnnotation this[int index]
        {
            // Casts the untyped CollectionBase list entry. There is no setter, so items enter only
            // through Add or AddRange.
            get { return (LineAnnotation)List[index]; }
        }

        /// <summary>
        /// 基准线颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// 基准线宽
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 基准线型
        /// </summary>
        public DashStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 基准线图层
        /// </summary>
        public string Layer
        {
            // Only read by Add(PointF, PointF, string) and Clone; setting it does not move
            // existing lines to another layer.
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
                // LayerStatusChanged is raised on every assignment, even when the value is
                // unchanged; Enabled raises nothing.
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
        /// 线名字体
        /// </summary>
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        /// <summary>
        /// 线名颜色
        /// </summary>
        public Color FontColor
        {
            get { return fontColor; }
            set { fontColor = value; }
        }

        /// <summary>
        /// 是否显示线名
        /// </summary>
        public bool ShowName
        {
            get { return showName; }
            set { showName = value; }
        }

        #endregion

        #region 事件过程

        /// <summary>
        /// 触发BeforeChange事件
        /// </summary>
        protected virtual void OnBeforeChange()
        {
            // The null check skips raising when there are no subscribers; subscribers run
            // synchronously before this method returns.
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
        /// 添加基准线实例
        /// </summary>
        /// <param name="l">线实例</param>
        public void Add(LineAnnotation l)
        {
            // BeforeChange fires before the list is touched and Changed after, so listeners can
            // capture the old state first.
            OnBeforeChange();
            List.Add(l);
            OnChanged();

            // Subscribing after insertion means the line's own change events are passed on as this
            // collection's BeforeChange and Changed, with the collection as sender.
            if (l != null)
            {
                l.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                l.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 以当前样式添加基准线
        /// </summary>
        /// <param name="start">起点</param>
        /// <param name="end">终点</param>
        /// <param name="name">线名</param>
        public void Add(PointF start, PointF end, string name)
        {
            // The new line takes the current default pen and layer; Font, FontColor and ShowName
            // are not passed to it.
            Add(new LineAnnotation(start, end, name, color, width, style, layer));
        }

        /// <summary>
        /// 将指定集合中的基准线全部添加进来
        /// </summary>
        /// <param name="ls">指定集合</param>
        public void AddRange(BaseLineShape ls)
        {
            // Items are added by reference, not cloned, so the same LineAnnotation then belongs to
            // both collections and both pass on its changes. Each item raises its own
            // BeforeChange/Changed pair, so adding 3 lines gives 3 pairs.
            for (int n = 0; n < ls.Count; n++)
            {
                this.Add(ls[n]);
            }
        }

        /// <summary>
        /// 删除指定的基准线
        /// </summary>
        /// <param name="l">线实例</param>
        public void Remove(LineAnnotation l)
        {
            // An item that is not in the list returns at once, with no BeforeChange or Changed.
            if (!List.Contains(l))
            {
                return;
            }

            OnBeforeChange();
            // The handlers attached in Add stay attached after removal, so later edits on the
            // removed line still raise this collection's events.
            List.Remove(l);
            OnChanged();
        }

        /// <summary>
        /// 克隆得到当前实例的一个镜像实例
        /// </summary>
        public BaseLineShape Clone()
        {
            // Copies the pen, layer and label settings. Visible and Enabled are not copied, so the
            // clone starts with both true. Event subscribers are not carried over.
            BaseLineShape ls2 = new BaseLineShape(color, width, style);
            ls2.Layer = layer;
            // Font is a reference type, so the clone and this collection share one Font object.
            ls2.Font = font;
            ls2.FontColor = fontColor;
            ls2.ShowName = showName;
            for (int n = 0; n < this.Count; n++)
            {
                // Each item goes through LineAnnotation.Clone and then Add, so the clone attaches
                // its own change-passing handlers to the copies.
                ls2.Add(this[n].Clone());
            }
            return ls2;
        }

        /// <summary>
        /// 将所有基准线设置为显示状态
        /// </summary>
        public void ShowAll()
        {
            // The flag only records that the loop ran at least once. For an empty collection no
            // event is raised; otherwise LayerStatusChanged fires once, after every line has been
            // made visible.
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                this[n].Visible = true;
                vale2 = true;
            }
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
        }

        /// <summary>
        /// 将所有基准线设置为隐藏状态
        /// </summary>
        public void HideAll()
        {
            // Same pattern as ShowAll: every line is hidden, and the event fires once, only if the
            // collection is not empty.
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                this[n].Visible = false;
                vale2 = true;
            }
            if (!vale2)
            {
                return;
            }

            OnLayerStatusChanged();
        }

        /// <summary>
        /// 将当前实例中的数据组织为表格形式并返回
        /// </summary>
        public DataTable ToDataTable()
        {
            // Builds a new table on each call. Column names come from StringDecoder.Decode, and
            // each row assignment below must use the same decoded key as its column; otherwise the
            // DataRow indexer throws.
            DataTable result = new DataTable(StringDecoder.Decode("͍ϼӦӜءװܾΛءԛӝԁצړϣ樬맸碰騌"));

            DataColumn dc = null;
            try
            {
                // The first column holds the item's position n in this collection. InfoToDataTable
                // uses the same key, so rows of both tables can be joined on it.
                dc = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Qř"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("QŘ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Gř"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("GŘ"), typeof(System.Single));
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
                dc = new DataColumn(StringDecoder.Decode("͋ϺӱӜ٨"), typeof(System.Boolean));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͋ϺӸӄ"), typeof(System.Boolean));
                result.Columns.Add(dc);

                for (int n = 0; n < this.Count; n++)
                {
                    LineAnnotation l = this[n];

                    // Building the table has a side effect: any highlighted line loses its
                    // highlight before its row is written.
                    if (l.HighLight)
                    {
                        l.HighLight = false;
                    }

                    DataRow dr = result.NewRow();

                    dr[StringDecoder.Decode("LŪɧͧѹ")] = n;
                    dr[StringDecoder.Decode("Qř")] = l.Start.X;
                    dr[StringDecoder.Decode("QŘ")] = l.Start.Y;
                    dr[StringDecoder.Decode("Gř")] = l.End.X;
                    dr[StringDecoder.Decode("GŘ")] = l.End.Y;
                    dr[StringDecoder.Decode("JŢɯͤ")] = l.Name;
                    // Colors are stored as 32-bit ARGB integers; for example, opaque red
                    // 0xFFFF0000 is stored as -65536, and Color.FromArgb turns it back into a
                    // Color.
                    dr[StringDecoder.Decode("Fūɯͭѳ")] = l.Color.ToArgb();
                    dr[StringDecoder.Decode("͍ϽӰӸӋԌ׾")] = l.Width;
                    dr[StringDecoder.Decode("͌ϪӰӖԣ")] = l.Style;
                    dr[StringDecoder.Decode("Iťɺͧѳ")] = l.Layer;
                    dr[StringDecoder.Decode("Wţɦ")] = l.Tag;
                    dr[StringDecoder.Decode("͋ϺӱӜ٨")] = l.ShowName;
                    dr[StringDecoder.Decode("͋ϺӸӄ")] = l.Locked;

                    result.Rows.Add(dr);
                }

                return result;
            }
            catch (System.Exception exp)
            {
                // Any failure while adding columns or rows, such as a value of the wrong type for
                // a column, surfaces as MissingDataException built from the original message.
                throw new MissingDataException(exp.Message, StringDecoder.Decode(""));
            }
            finally
            {
                // Runs on both the success and the failure path and disposes only the column last
                // assigned to dc.
                if (dc != null)
                {
                    dc.Dispose();
                }
            }
        }

        /// <summary>
        /// 将当前实例中基准线的属性组织为表格形式并返回
        /// </summary>
        public DataTable InfoToDataTable()
        {
            DataTable result = new DataTable(StringDecoder.Decode("輶蘒跩踇過穻跣ⶵ贺"));

            DataColumn dc = null;
            try
            {
                dc = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(System.Int32));
                result.Columns.Add(dc);
                // Key and value columns are typed object, so entries of any type are stored as
                // they are.
                dc = new DataColumn(StringDecoder.Decode("Hŧɸ"), typeof(System.Object));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͇ϲӱ"), typeof(System.Object));
                result.Columns.Add(dc);

                for (int n = 0; n < this.Count; n++)
                {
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
        /// 线数据改变前，触发本集合的BeforeChange事件
        /// </summary>
        private void OnBeforeDataChange(object sender, EventArgs e)
        {
            // Passes on a single line's pre-change notice; subscribers receive this collection as
            // sender, not the line.
            OnBeforeChange();
        }

        /// <summary>
        /// 线数据改变后，触发本集合的Changed事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        #endregion
    }
}
