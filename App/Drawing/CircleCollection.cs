/*
 * Holds an ordered list of Circle items together with the default pen and layer that a new
 * collection and its clones carry. Add raises BeforeChange and Changed around each insertion and
 * hooks the circle's own BeforeDataChange and DataChanged, so later edits on one circle come back
 * as the same collection events. Visibility changes through Visible, ShowLayer and HideAll raise
 * LayerStatusChanged. ToDataTable and InfoToDataTable turn the circles into DataTables keyed by
 * each circle's position.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// 圆集合
    /// </summary>
    public class CircleCollection : CollectionBase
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
        /// Pen and layer defaults kept at collection level. Add takes a ready-made Circle, so these
        /// are only stored, returned and copied by Clone.
        /// </summary>
        Color color = Color.Black;
        float width = 1.0f;
        DashStyle style = DashStyle.Solid;
        string layer = string.Empty;
        bool visible = true;
        bool enabled = true;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public CircleCollection()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pColor">线颜色</param>
        /// <param name="pWidth">线宽</param>
        /// <param name="lStyle">线型</param>
        public CircleCollection(Color pColor, float pWidth, DashStyle lStyle)
        {
            // Only the pen is set; layer and the Visible and Enabled flags keep their field
            // initializers.
            color = pColor;
            width = pWidth;
            style = lStyle;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 当前索引处的圆
        /// </summary>
        public Circle this[int index]
        {
            // Casts the untyped CollectionBase entry; with no setter, items enter only through Add
            // or AddRange.
            get { return (Circle)List[index]; }
        }

        /// <summary>
        /// 新圆的颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// 新圆的线宽
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 新圆的线型
        /// </summary>
        public DashStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 新圆的图层
        /// </summary>
        public string Layer
        {
            // Stored and copied by Clone; setting it does not change the Layer of circles already
            // in the list.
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
                // LayerStatusChanged is raised on every assignment, even for an unchanged value;
                // Enabled raises nothing.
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

        #endregion

        #region 事件过程

        /// <summary>
        /// 触发BeforeChange事件
        /// </summary>
        protected virtual void OnBeforeChange()
        {
            // The null check skips raising when nothing is subscribed; subscribers run
            // synchronously.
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
        /// 添加圆实例
        /// </summary>
        /// <param name="c">圆实例</param>
        public void Add(Circle c)
        {
            // BeforeChange precedes and Changed follows the insertion, so listeners can capture
            // the old state.
            OnBeforeChange();
            List.Add(c);
            OnChanged();

            // After this subscription, a circle's own change events come back as this collection's
            // BeforeChange and Changed, with the collection as sender.
            if (c != null)
            {
                c.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                c.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 将指定集合中的圆全部添加进来
        /// </summary>
        /// <param name="cs">指定集合</param>
        public void AddRange(CircleCollection cs)
        {
            // Circles are added by reference, not cloned, so one Circle can belong to two
            // collections. Each one raises its own BeforeChange/Changed pair.
            for (int n = 0; n < cs.Count; n++)
            {
                this.Add(cs[n]);
            }
        }

        /// <summary>
        /// 删除指定的圆
        /// </summary>
        /// <param name="l">圆实例</param>
        public void Remove(Circle l)
        {
            // A circle that is not in the list returns at once without events.
            if (!List.Contains(l))
            {
                return;
            }

            OnBeforeChange();
            // The handlers attached in Add stay attached, so later edits on a removed circle still
            // raise this collection's events.
            List.Remove(l);
            OnChanged();
        }

        /// <summary>
        /// 是否包含指定的圆
        /// </summary>
        public bool Contains(Circle l)
        {
            // The underlying list compares with Equals, so the answer follows Circle's definition
            // of equality.
            return List.Contains(l);
        }

        /// <summary>
        /// 克隆得到当前实例的一个镜像实例
        /// </summary>
        public CircleCollection Clone()
        {
            // Only pen and layer are copied; Visible, Enabled and event subscribers are not, so
            // the clone starts visible and enabled.
            CircleCollection ls2 = new CircleCollection(color, width, style);
            ls2.Layer = layer;
            for (int n = 0; n < this.Count; n++)
            {
                // Each circle is cloned and passed through Add, so the clone hooks its own
                // handlers onto the copies.
                ls2.Add(this[n].Clone());
            }
            return ls2;
        }

        /// <summary>
        /// 设置指定图层为显示状态
        /// </summary>
        public void ShowLayer(string layerName)
        {
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                // The comparison upper-cases both names with the current culture, so "axis"
                // matches "AXIS". Circles on other layers are skipped and keep their current
                // visibility.
                if (this[n].Layer.ToUpper() != layerName.ToUpper())
                {
                    continue;
                }

                this[n].Visible = true;
                // The flag is set only when at least one circle matched; with no match, no event
                // is raised.
                vale2 = true;
            }
            if (!vale2)
            {
                return;
            }

            // Fires once after all matching circles are shown, not once per circle.
            OnLayerStatusChanged();
        }

        /// <summary>
        /// 将所有圆设置为隐藏状态
        /// </summary>
        public void HideAll()
        {
            bool vale2 = false;
            for (int n = 0; n < this.Count; n++)
            {
                // Every circle is hidden regardless of layer. The event fires once, and only if
                // the collection is not empty.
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
            // Builds a new table on each call; every row assignment below must reuse the exact
            // decoded column key, or the DataRow indexer throws.
            DataTable result = new DataTable(StringDecoder.Decode("͊ϸӿӯԾΪ"));

            DataColumn dc = null;
            try
            {
                // The first column holds the circle's position n, the same key InfoToDataTable
                // writes, so rows of the two tables can be joined.
                dc = new DataColumn(StringDecoder.Decode("LŪɧͧѹ"), typeof(System.Int32));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("Y"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("X"), typeof(System.Single));
                result.Columns.Add(dc);
                dc = new DataColumn(StringDecoder.Decode("͉ϿӰӞԠ٪"), typeof(System.Single));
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
                dc = new DataColumn(StringDecoder.Decode("͋ϺӸӄ"), typeof(System.Boolean));
                result.Columns.Add(dc);

                for (int n = 0; n < this.Count; n++)
                {
                    Circle c = this[n];

                    // Building the table clears any highlight before reading the circle, so the
                    // call changes display state.
                    if (c.HighLight)
                    {
                        c.HighLight = false;
                    }

                    DataRow dr = result.NewRow();

                    dr[StringDecoder.Decode("LŪɧͧѹ")] = n;
                    // The center is written as two single-precision values in the order their
                    // columns were created, followed by the radius.
                    dr[StringDecoder.Decode("Y")] = c.Center.X;
                    dr[StringDecoder.Decode("X")] = c.Center.Y;
                    dr[StringDecoder.Decode("͉ϿӰӞԠ٪")] = c.Radius;
                    dr[StringDecoder.Decode("JŢɯͤ")] = c.Name;
                    // The color is stored as a 32-bit ARGB integer; opaque black, the default,
                    // becomes -16777216.
                    dr[StringDecoder.Decode("Fūɯͭѳ")] = c.Color.ToArgb();
                    dr[StringDecoder.Decode("͍ϽӰӸӋԌ׾")] = c.Width;
                    dr[StringDecoder.Decode("͌ϪӰӖԣ")] = c.Style;
                    dr[StringDecoder.Decode("Iťɺͧѳ")] = c.Layer;
                    dr[StringDecoder.Decode("Wţɦ")] = c.Tag;
                    dr[StringDecoder.Decode("͋ϺӸӄ")] = c.Locked;

                    result.Rows.Add(dr);
                }

                return result;
            }
            catch (System.Exception exp)
            {
                // Any failure while adding columns or rows surfaces as MissingDataException built
                // from the original message.
                throw new MissingDataException(exp.Message, StringDecoder.Decode(""));
            }
            finally
            {
                // Runs on success and on failure alike, and disposes only the column last assigned
                // to dc.
                if (dc != null)
                {
                    dc.Dispose();
                }
            }
        }

        /// <summary>
        /// 将当前实例中圆的属性组织为表格形式并返回
        /// </summary>
        public DataTable InfoToDataTable()
        {
            DataTable result = new DataTable(StringDecoder.Decode("輶ҍɶ牗鸢ఘࠄⅻ뀦欑辙㞉幦狕媁㠌☹錶"));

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
                    // One row per Info entry of each circle: circles 0 and 1 with one and three
                    // entries give four rows, with index 0 once and 1 three times.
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
        /// 圆数据改变前，触发本集合的BeforeChange事件
        /// </summary>
        private void OnBeforeDataChange(object sender, EventArgs e)
        {
            // Passes on a single circle's pre-change notice as this collection's BeforeChange.
            OnBeforeChange();
        }

        /// <summary>
        /// 圆数据改变后，触发本集合的Changed事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        #endregion
    }
}
