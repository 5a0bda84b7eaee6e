/*
 * Keeps an ordered list of LineAnnotation objects, plus default style settings that Add(start,
 * end, ...) copies into each new line. Add and Remove raise BeforeChange before the list changes
 * and Changed after it. Each added line's own BeforeDataChange and DataChanged events are relayed
 * to those same two events. RestrainChange silences both of them, but not LayerStatusChanged,
 * which ShowLayer, HideAll and the Visible setter raise. ToDataTable and InfoToDataTable flatten
 * the lines into DataTables and wrap any failure in MissingDataException.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// 画布的线（横桟）集合
    /// </summary>
    public class LineCollection : CollectionBase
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
        /// The fields from color through endWidth are defaults for lines made by Add(start, end,
        /// name); changing them later leaves lines already in the list as they are.
        /// </summary>
        Color color = Color.Black;
        float width = 1.0f;
        DashStyle style = DashStyle.Solid;
        string layer = string.Empty;
        /// <summary>
        /// maxLength and minLength are only stored and copied by Clone; no method here checks a
        /// line's length against them, and Add does not pass them to new lines.
        /// </summary>
        float maxLength = 99999;
        float minLength = 0.0f;
        TerminatorStyle startShape = TerminatorStyle.Nothing;
        TerminatorStyle endShape = TerminatorStyle.Nothing;
        /// <summary>
        /// Both terminator sizes default to 150 by 150 and, being SizeF values, are copied into
        /// each new line.
        /// </summary>
        SizeF startSize = new SizeF(150.0f, 150.0f);
        SizeF endSize = new SizeF(150.0f, 150.0f);
        Color startColor = Color.Blue;
        Color endColor = Color.Blue;
        bool startFill = true;
        bool endFill = true;
        float startWidth = 1.0f;
        float endWidth = 1.0f;
        /// <summary>
        /// This is the collection's own flag; setting it does not touch any line's Visible flag,
        /// unlike ShowLayer and HideAll.
        /// </summary>
        bool visible = true;
        /// <summary>
        /// Like visible, this is not pushed to the lines; EnableLayer sets the lines' Enabled flags
        /// instead.
        /// </summary>
        bool enabled = true;
        /// <summary>
        /// Gates OnBeforeChange and OnChanged only; OnLayerStatusChanged ignores it.
        /// </summary>
        bool restrainChange = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public LineCollection()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pColor">线颜色</param>
        /// <param name="pWidth">线宽</param>
        /// <param name="lStyle">线型</param>
        public LineCollection(Color pColor, float pWidth, DashStyle lStyle)
        {
            // Sets only the three basic defaults; every other field keeps its initializer value.
            color = pColor;
            width = pWidth;
            style = lStyle;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 当前索引处的线
        /// </summary>
        public LineAnnotation this[int index]
        {
            // Read-only indexer cast from the underlying list; an index outside 0 to Count-1
            // throws from the list.
            get { return (LineAnnotation)List[index]; }
        }

        /// <summary>
        /// 新线的颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// 新线的线宽
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 新线的线型
        /// </summary>
        public DashStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 新线的图层
        /// </summary>
        public string Layer
        {
            // The layer given to new lines; ShowLayer and EnableLayer compare the lines' own Layer
            // values, not this one.
            get { return layer; }
            set { layer = value; }
        }

        /// <summary>
        /// 线的最大长度
        /// </summary>
        public float MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; }
        }

        /// <summary>
        /// 线的最小长度
        /// </summary>
        public float MinLength
        {
            get { return minLength; }
            set { minLength = value; }
        }

        /// <summary>
        /// 新线起点的端点形状
        /// </summary>
        public TerminatorStyle StartShape
        {
            get { return startShape; }
            set { startShape = value; }
        }

        /// <summary>
        /// 新线终点的端点形状
        /// </summary>
        public TerminatorStyle EndShape
        {
            get { return endShape; }
            set { endShape = value; }
        }

        /// <summary>
        /// The eight properties from here to EndWidth hold the terminator defaults that Add(start,
        /// end, name) copies to new lines; they have no effect on lines already in the list.
        /// </summary>
        public SizeF StartSize
        {
            get { return startSize; }
            set { startSize = value; }
        }

        public SizeF EndSize
        {
            get { return endSize; }
            set { endSize = value; }
        }

        public Color StartColor
        {
            get { return startColor; }
            set { startColor = value; }
        }

        public Color EndColor
        {
            get { return endColor; }
            set { endColor = value; }
        }

        public bool StartFill
        {
            get { return startFill; }
            set { startFill = value; }
        }

        public bool EndFill
        {
            get { return endFill; }
            set { endFill = value; }
        }

        public float StartWidth
        {
            get { return startWidth; }
            set { startWidth = value; }
        }

        public float EndWidth
        {
            get { return endWidth; }
            set { endWidth = value; }
        }

        /// <summary>
        /// 可视性
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                // Raised on every set, even when the value does not change, and regardless of
                // RestrainChange.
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
            // Because the check is made here, both direct Add/Remove calls and relayed line
            // changes are silenced while restrainChange is true.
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
            if (LayerStatusChanged != null)
            {
                LayerStatusChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 添加线实例
        /// </summary>
        /// <param name="l">线实例</param>
        public void Add(LineAnnotation l)
        {
            // BeforeChange fires before the line is in the list and Changed after it, so Changed
            // handlers already see the new Count.
            OnBeforeChange();
            List.Add(l);
            OnChanged();

            if (l != null)
            {
                // The handlers are attached on each Add, so a line added twice, or also held by
                // another collection, raises this collection's events once per subscription for
                // each of its data changes.
                l.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                l.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 以当前的缺省样式添加线
        /// </summary>
        /// <param name="start">起点</param>
        /// <param name="end">终点</param>
        /// <param name="name">线名</param>
        public void Add(PointF start, PointF end, string name)
        {
            // The constructor takes the points, the name and the basic style; the ten end-point
            // settings are then copied one by one, so all of them reach the line before Add raises
            // Changed.
            LineAnnotation l = new LineAnnotation(start, end, name, color, width, style, layer);
            l.StartShape = startShape;
            l.EndShape = endShape;
            l.StartSize = startSize;
            l.EndSize = endSize;
            l.StartColor = startColor;
            l.EndColor = endColor;
            l.StartFill = startFill;
            l.EndFill = endFill;
            l.StartWidth = startWidth;
            l.EndWidth = endWidth;
            Add(l);
        }

        /// <summary>
        /// 以当前的缺省样式添加线
        /// </summary>
        /// <param name="start">起点</param>
        /// <param name="end">终点</param>
        public void Add(PointF start, PointF end)
        {
            Add(start, end, string.Empty);
        }

        /// <summary>
        /// 将指定集合中的线全部添加进来
        /// </summary>
        /// <param name="ls">指定集合</param>
        public void AddRange(LineCollection ls)
        {
            // Adds the same LineAnnotation instances, not copies, so both collections hold and
            // listen to each line; each Add raises its own BeforeChange/Changed pair, so three
            // lines give three pairs.
            for (int n = 0; n < ls.Count; n++)
            {
                this.Add(ls[n]);
            }
        }

        /// <summary>
        /// 删除指定的线
        /// </summary>
        /// <param name="l">线实例</param>
        public void Remove(LineAnnotation l)
        {
            // A line that is not in the list returns at once without raising either event.
            if (!List.Contains(l))
            {
                return;
            }

            OnBeforeChange();
            List.Remove(l);
            OnChanged();
        }

        /// <summary>
        /// 是否包含指定的线
        /// </summary>
        public bool Contains(LineAnnotation l)
        {
            return List.Contains(l);
        }

        /// <summary>
        /// 指定线的索引
        /// </summary>
        public int IndexOf(LineAnnotation l)
        {
            // Returns -1 when the line is not in the list.
            return List.IndexOf(l);
        }

        /// <summary>
        /// 克隆得到当前实例的一个镜像实例
        /// </summary>
        public LineCollection Clone()
        {
            // Copies every default setting except Visible, Enabled and RestrainChange, which start
            // at their initializer values in the new collection; event subscribers are not copied.
            LineCollection ls2 = new LineCollection(color, width, style);
            ls2.Layer = layer;
            ls2.MaxLength = maxLength;
            ls2.MinLength = minLength;
            ls2.StartShape = startShape;
            ls2.EndShape = endShape;
            ls2.StartSize = startSize;
            ls2.EndSize = endSize;
            ls2.StartColor = startColor;
            ls2.EndColor = endColor;
            ls2.StartFill = startFill;
            ls2.EndFill = endFill;
            ls2.StartWidth = startWidth;
            ls2.EndWidth = endWidth;
            for (int n = 0; n < this.Count; n++)
            {
                // Each line is copied through LineAnnotation.Clone and added through Add, so the
                // clone listens to its own copies; its events fire here while it has no
                // subscribers yet.
                ls2.Add(this[n].Clone());
            }
            return ls2;
        }

        /// <summary>
        /// 设置指定图层为显示状态
        /// </summary>
        public void ShowLayer(string layerName)
        {
            // vale2 records whether any line matched, so LayerStatusChanged fires at most once and
            // only when at least one line was shown.
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                // Layer names match case-insensitively through ToUpper: ShowLayer("frame") shows
                // lines on "Frame" and "FRAME" but not on "roof".
                if (this[n].Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                // Lines that are already visible still count as matches, so the event fires even
                // when nothing looks different.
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
        /// 将所有线设置为隐藏状态
        /// </summary>
        public void HideAll()
        {
            // Every line is hidden, so vale2 is true exactly when the collection is non-empty; an
            // empty collection raises no event.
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
        /// 设置指定图层的可用性
        /// </summary>
        /// <param name="layerName">指定图层</param>
        /// <param name="enable">可用与否</param>
        public void EnableLayer(string layerName, bool enable)
        {
            // Matches layers the same way as ShowLayer but raises no LayerStatusChanged.
            for (int n = 0; n < this.Count; n++)
            {
                if (this[n].Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                this[n].Enabled = enable;
            }
        }

        /// <summary>
        /// 将当前实例中的数据组织为表格形式并返回
        /// </summary>
        public DataTable ToDataTable()
        {
            // Builds one row per line with a column per property; colors are stored as ARGB
            // integers and StartSize is split into a width column and a height column.
            DataTable result = new DataTable(StringDecoder.Decode("HŪɬͤ"));

            DataColumn dc = null;
            try
            {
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
                dc = new DataColumn(StringDecoder.Decode("͸ϺӴӯԳɿ"), typeof(VerticalAlignment));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͍ϲӶӃ׸ݱॸ"), typeof(System.Boolean));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘑貱ԜҸ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘓赮԰Ұݿͮͪػ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘓赮԰Ұݷͯͪػ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘑走"), typeof(TerminatorStyle));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘏贿"), typeof(TerminatorStyle));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͇ϾӶӃԭܻۘ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("ͅϾӶӃԭܻۘ"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘑走跤賎赥迾"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘏貱跤賎赥迾"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘑走跏穧縤输"), typeof(System.Boolean));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘏貱跏穧縤输"), typeof(System.Boolean));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘑走躤豋输"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("輶蘏貱躤豋输"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͋ϺӸӄ"), typeof(System.Boolean));
                result.Columns.Add(dc);

                // Rows follow list order, so the row with index value n describes this[n].
                for (int n = 0; n < this.Count; n++)
                {
                    LineAnnotation l = this[n];

                    // HighLight is cleared on each line as it is exported, so calling this also
                    // changes the lines' state.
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
                    // ToArgb packs alpha and RGB into one Int32, which Color.FromArgb turns back
                    // into the same color.
                    dr[StringDecoder.Decode("Fūɯͭѳ")] = l.Color.ToArgb();
                    dr[StringDecoder.Decode("͍ϽӰӸӋԌ׾")] = l.Width;
                    dr[StringDecoder.Decode("͌ϪӰӖԣ")] = l.Style;
                    dr[StringDecoder.Decode("Iťɺͧѳ")] = l.Layer;
                    dr[StringDecoder.Decode("Wţɦ")] = l.Tag;
                    dr[StringDecoder.Decode("͸ϺӴӯԳɿ")] = l.Location;
                    dr[StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽")] = l.Thickness;
                    dr[StringDecoder.Decode("͍ϲӶӃ׸ݱॸ")] = l.IsFill;
                    dr[StringDecoder.Decode("輶蘑貱ԜҸ")] = l.FillColor.ToArgb();
                    dr[StringDecoder.Decode("輶蘓赮԰Ұݿͮͪػ")] = l.ExtLeftTopLength;
                    dr[StringDecoder.Decode("輶蘓赮԰Ұݷͯͪػ")] = l.ExtRightBottomLength;
                    dr[StringDecoder.Decode("輶蘑走")] = l.StartShape;
                    dr[StringDecoder.Decode("輶蘏贿")] = l.EndShape;
                    dr[StringDecoder.Decode("͇ϾӶӃԭܻۘ")] = l.StartSize.Width;
                    dr[StringDecoder.Decode("ͅϾӶӃԭܻۘ")] = l.StartSize.Height;
                    dr[StringDecoder.Decode("輶蘑走跤賎赥迾")] = l.StartColor.ToArgb();
                    dr[StringDecoder.Decode("輶蘏貱跤賎赥迾")] = l.EndColor.ToArgb();
                    dr[StringDecoder.Decode("輶蘑走跏穧縤输")] = l.StartFill;
                    dr[StringDecoder.Decode("輶蘏貱跏穧縤输")] = l.EndFill;
                    dr[StringDecoder.Decode("輶蘑走躤豋输")] = l.StartWidth;
                    dr[StringDecoder.Decode("輶蘏貱躤豋输")] = l.EndWidth;
                    dr[StringDecoder.Decode("͋ϺӸӄ")] = l.Locked;

                    result.Rows.Add(dr);
                }

                return result;
            }
            catch (System.Exception exp)
            {
                // Any failure while building columns or rows is rethrown as MissingDataException
                // with the original message only; the original exception is not attached as an
                // inner exception.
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
        /// 将当前实例中线的属性组织为表格形式并返回
        /// </summary>
        public DataTable InfoToDataTable()
        {
            // Flattens each line's Info entries into rows of line index, key and value; a line
            // with no entries adds no rows, so index values can skip numbers.
            DataTable result = new DataTable(StringDecoder.Decode("輶蘀赡賑难跣ⶵ贺"));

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
                    // Info is enumerated as DictionaryEntry items, so rows for one line follow
                    // Info's own enumeration order.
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
            // Relays a line's pre-change notice as this collection's BeforeChange, subject to
            // RestrainChange.
            OnBeforeChange();
        }

        /// <summary>
        /// 线数据改变后，触发本集合的Changed事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Relays a line's post-change notice as this collection's Changed, subject to
            // RestrainChange.
            OnChanged();
        }

        #endregion
    }
}
