/*
 * Models one point marker on the drawing: position, rotation, name, anchor, marker shape and size,
 * pen settings, fill and layer. Most drawing attributes are fixed at construction. Point, Tag and
 * Locked each raise BeforeDataChange, store the value, then raise DataChanged, so listeners can
 * read the old state first. Changes inside the Info table are relayed as DataChanged too.
 * HighLight swaps the pen color and width for a highlight pair and back, and Clone copies the item
 * with its normal pen rather than the highlight one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// 点（金具）类：位置、角度、名称、锚点、标记形状与尺寸、线型、图层
    /// </summary>
    public class PointItem
    {
        /// <summary>
        /// Raised before Point, Tag or Locked is stored, while the old value is still readable.
        /// </summary>
        public event EventHandler BeforeDataChange;
        /// <summary>
        /// Raised after Point, Tag or Locked is stored, and whenever the Info table reports a
        /// change.
        /// </summary>
        public event EventHandler DataChanged;

        private PointF point;
        private float angle = 0f;
        private string name = string.Empty;
        private AnchorPosition anchor = AnchorPosition.CenterCenter;
        private MarkerShape shape = MarkerShape.Circle;
        private SizeF size = new SizeF(100f, 100f);
        private Color color = Color.Black;
        private float width = 1f;
        private DashStyle style = DashStyle.Solid;
        private bool isFill = false;
        private string layer = string.Empty;
        private string tag = string.Empty;
        private bool locked = false;
        /// <summary>
        /// The table's own DataChanged is relayed through this item; the constructor and the Info
        /// setter keep that subscription on whichever table is current.
        /// </summary>
        private DataChangedHashtable info = new DataChangedHashtable();
        private bool highLight = false;
        private Color highLightColor = Color.Yellow;
        /// <summary>
        /// Saved pen restored when highlight is turned off. It starts as Black and 1 whatever color
        /// and width the constructor received.
        /// </summary>
        private Color normalColor = Color.Black;
        private float highLightWidth = 4f;
        private float normalWidth = 1f;
        private bool visible = true;
        private bool enabled = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PointItem(PointF point, float angle, string name, AnchorPosition anchor, MarkerShape shape, SizeF size
            , Color color, float width, DashStyle style, bool isFill, string layer)
        {
            this.point = point;
            this.angle = angle;
            this.name = name;
            this.anchor = anchor;
            this.shape = shape;
            this.size = size;
            this.color = color;
            this.width = width;
            this.style = style;
            this.isFill = isFill;
            this.layer = layer;
            // Subscribed here so that edits to the default table reach this item's listeners.
            info.DataChanged += new EventHandler(OnInfoDataChanged);
        }

        /// <summary>
        /// 位置
        /// </summary>
        public PointF Point
        {
            get { return point; }
            set
            {
                OnBeforeDataChange();
                point = value;
                OnDataChanged();
            }
        }

        public float X
        {
            get { return point.X; }
        }

        public float Y
        {
            get { return point.Y; }
        }

        public float Angle
        {
            get { return angle; }
        }

        public string Name
        {
            get { return name; }
        }

        public AnchorPosition Anchor
        {
            get { return anchor; }
        }

        public MarkerShape Shape
        {
            get { return shape; }
        }

        public SizeF Size
        {
            get { return size; }
        }

        public Color Color
        {
            get { return color; }
        }

        public float Width
        {
            get { return width; }
        }

        public DashStyle Style
        {
            get { return style; }
        }

        /// <summary>
        /// 是否填充标记
        /// </summary>
        public bool IsFill
        {
            get { return isFill; }
        }

        public string Layer
        {
            get { return layer; }
        }

        public string Tag
        {
            get { return tag; }
            set
            {
                OnBeforeDataChange();
                tag = value;
                OnDataChanged();
            }
        }

        public bool Locked
        {
            get { return locked; }
            set
            {
                OnBeforeDataChange();
                locked = value;
                OnDataChanged();
            }
        }

        public DataChangedHashtable Info
        {
            get { return info; }
            // The handler is detached from the old table before switching, so that table no longer
            // raises this item's DataChanged. The value must not be null, because the setter
            // subscribes to it. Replacing the table raises no event itself.
            set { info.DataChanged -= new EventHandler(OnInfoDataChanged); info = value; info.DataChanged += new EventHandler(OnInfoDataChanged); }
        }

        public bool HighLight
        {
            get { return highLight; }
            set
            {
                // Turning highlight off restores the saved pair; until highlight has first been
                // turned on, that pair is Black and 1.
                highLight = value;
                if (!highLight)
                {
                    color = normalColor;
                    width = normalWidth;
                    return;
                }
                // The current pen is saved only when it is not already the highlight pen, so
                // setting true twice keeps the real values: Red width 2 becomes Yellow width 4,
                // and turning highlight off brings back Red width 2.
                if (color != highLightColor || width != highLightWidth)
                {
                    normalColor = color;
                    normalWidth = width;
                }
                color = highLightColor;
                width = highLightWidth;
            }
        }

        public bool Visible
        {
            get { return visible; }
            // Visible and Enabled change without raising any event.
            set { visible = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public PointItem Clone()
        {
            // When the item is highlighted, the clone gets the saved normal pen, so it starts
            // unhighlighted; the highlight flag itself is not copied.
            PointItem item = new PointItem(point, angle, name, anchor, shape, size, highLight ? normalColor : color, highLight ? normalWidth : width, style, isFill, layer);
            item.Visible = visible;
            item.Enabled = enabled;
            // These setters raise events on the new item, but nothing can have subscribed to it
            // yet.
            item.Tag = tag;
            item.Locked = locked;
            // The Info setter moves the relay handler from the table created in the constructor to
            // the cloned table.
            item.Info = info.Clone();
            return item;
        }

        private void OnBeforeDataChange()
        {
            // The null check lets the item work when nobody has subscribed.
            if (BeforeDataChange != null)
            {
                BeforeDataChange(this, EventArgs.Empty);
            }
        }

        private void OnDataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        private void OnInfoDataChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }
    }
}
