/*
 * Keeps an ordered list of grid lines, together with the style used for the lines it creates, and
 * reports changes through events. Add and Remove raise BeforeChange before touching the list and
 * Changed after it. Each added line's own BeforeDataChange and DataChanged events are relayed to
 * the same two events, so a listener hears about both additions or removals and edits to single
 * lines. Setting Visible raises LayerStatusChanged. Clone and ToDataTable read the lines in index
 * order.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// 网格线集合（含阴影颜色）
    /// </summary>
    public class GridLineSettings : CollectionBase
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
        /// Colour, width, style and layer form the template that AddLine applies. Changing them
        /// later leaves lines already in the list unchanged.
        /// </summary>
        Color color = Color.White;
        Color shadowColor = Color.DarkGray;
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
        /// <param name="pColor">线颜色</param>
        /// <param name="pShadowColor">阴影颜色</param>
        /// <param name="pWidth">线宽</param>
        /// <param name="lStyle">线型</param>
        public GridLineSettings(Color pColor, Color pShadowColor, float pWidth, DashStyle lStyle)
        {
            color = pColor;
            shadowColor = pShadowColor;
            width = pWidth;
            style = lStyle;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 当前索引处的网格线
        /// </summary>
        public LineAnnotation this[int index]
        {
            // The stored entry is cast back to LineAnnotation. An index outside 0 to Count-1
            // throws from the underlying list.
            get { return (LineAnnotation)List[index]; }
        }

        /// <summary>
        /// 网格线颜色
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// 网格线阴影颜色
        /// </summary>
        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }

        /// <summary>
        /// 网格线宽
        /// </summary>
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 网格线型
        /// </summary>
        public DashStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// 网格线图层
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
                // Enabled, by contrast, raises no event.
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
            // LayerStatusChanged is raised only from the Visible setter.
            if (LayerStatusChanged != null)
            {
                LayerStatusChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 添加网格线实例
        /// </summary>
        /// <param name="l">线实例</param>
        public void Add(LineAnnotation l)
        {
            // Listeners get BeforeChange while the list still lacks the line, and Changed once the
            // line is present. A null argument is still stored, but only non-null lines have their
            // change events relayed.
            OnBeforeChange();
            List.Add(l);
            OnChanged();

            if (l != null)
            {
                l.BeforeDataChange += new EventHandler(OnBeforeDataChange);
                l.DataChanged += new EventHandler(OnDataChanged);
            }
        }

        /// <summary>
        /// 以当前样式添加网格线
        /// </summary>
        /// <param name="start">起点</param>
        /// <param name="end">终点</param>
        public void AddLine(PointF start, PointF end)
        {
            // The new line copies the current template and gets an empty name. Later template
            // edits therefore do not alter it.
            Add(new LineAnnotation(start, end, string.Empty, color, width, style, layer));
        }

        /// <summary>
        /// 删除指定的网格线
        /// </summary>
        /// <param name="l">线实例</param>
        public void Remove(LineAnnotation l)
        {
            // A line that is not in the list returns without raising either event. List.Remove
            // drops only the first matching entry.
            if (!List.Contains(l))
            {
                return;
            }

            OnBeforeChange();
            List.Remove(l);
            OnChanged();
        }

        /// <summary>
        /// 克隆得到当前实例的一个镜像实例
        /// </summary>
        public GridLineSettings Clone()
        {
            // The copy gets the same template and layer, while its Visible and Enabled start at
            // their defaults. Each line is cloned and added through Add, so the copy relays events
            // from its own cloned lines. No listeners of this instance carry over.
            GridLineSettings ls2 = new GridLineSettings(color, shadowColor, width, style);
            ls2.Layer = layer;
            for (int n = 0; n < this.Count; n++)
            {
                ls2.Add(this[n].Clone());
            }
            return ls2;
        }

        /// <summary>
        /// 将当前实例中的数据组织为表格形式并返回
        /// </summary>
        public DataTable ToDataTable()
        {
            // The column names set here must match the names used when filling rows, because each
            // row value is assigned by column name.
            DataTable result = new DataTable(StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ樬"));

            DataColumn dc = null;
            try
            {
                // There are eleven columns: the list index, the start and end coordinates, the
                // name, the colour as an ARGB integer, the width, the dash style, the layer and
                // the lock flag.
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
                dc = new DataColumn(StringDecoder.Decode("͋ϺӸӄ"), typeof(System.Boolean));
                result.Columns.Add(dc);

                for (int n = 0; n < this.Count; n++)
                {
                    LineAnnotation l = this[n];

                    // Building the table clears each line's highlight. After this call, no listed
                    // line stays highlighted.
                    if (l.HighLight)
                    {
                        l.HighLight = false;
                    }

                    DataRow dr = result.NewRow();

                    // The index is the list position n, so row n maps back to this[n]. The colour
                    // is flattened with ToArgb; for example, opaque red becomes -65536.
                    dr[StringDecoder.Decode("LŪɧͧѹ")] = n;
                    dr[StringDecoder.Decode("Qř")] = l.Start.X;
                    dr[StringDecoder.Decode("QŘ")] = l.Start.Y;
                    dr[StringDecoder.Decode("Gř")] = l.End.X;
                    dr[StringDecoder.Decode("GŘ")] = l.End.Y;
                    dr[StringDecoder.Decode("JŢɯͤ")] = l.Name;
                    dr[StringDecoder.Decode("Fūɯͭѳ")] = l.Color.ToArgb();
                    dr[StringDecoder.Decode("͍ϽӰӸӋԌ׾")] = l.Width;
                    dr[StringDecoder.Decode("͌ϪӰӖԣ")] = l.Style;
                    dr[StringDecoder.Decode("Iťɺͧѳ")] = l.Layer;
                    dr[StringDecoder.Decode("͋ϺӸӄ")] = l.Locked;

                    result.Rows.Add(dr);
                }

                return result;
            }
            catch (System.Exception exp)
            {
                // Any failure while building the table is rethrown as MissingDataException with
                // the original message. This includes a null entry reaching l.HighLight.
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
            // Relays a contained line's pre-change notice, so collection listeners hear about
            // edits to single lines as well as additions and removals.
            OnBeforeChange();
        }

        /// <summary>
        /// 线数据改变后，触发本集合的Changed事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Relays the line's post-change notice as the collection's Changed event.
            OnChanged();
        }

        #endregion
    }
}
