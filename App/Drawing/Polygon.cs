/*
 * Keeps a closed polygon with change notification, highlight styling and hit testing. The setters
 * for Points, Tag and Locked raise BeforeDataChange before the write and DataChanged after it, and
 * edits to the Info table come out as DataChanged, so an owner that subscribes to both events sees
 * every data change. Visible, Enabled and HighLight change state without raising any event.
 * Highlighting swaps the current color and width for highlight values and keeps the normal ones,
 * and any data change drops the highlight. ClosestCorner relies on ContainsPoint to reject points
 * outside.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// Closed polygon: the element of PolygonCollection, also used as a point-inside test.
    /// </summary>
    public class Polygon
    {
        public event EventHandler BeforeDataChange;
        public event EventHandler DataChanged;
        public PointF[] Points
        {
            set
            {
                // BeforeDataChange fires before the array is replaced, so listeners can still read
                // the old points. The highlight is then cleared, which restores the normal color
                // and width, before DataChanged fires.
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _points = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
            get { return _points; }
        }
        /// <summary>
        /// The sides, the last one closing the polygon back to the first point.
        /// </summary>
        public LineAnnotation[] Side
        {
            get
            {
                // There is one side per point, and the modulo pairs the last point with the first:
                // three points give sides 0→1, 1→2 and 2→0. An empty array gives an empty result,
                // and a single point gives one side from that point to itself.
                LineAnnotation[] lists = new LineAnnotation[_points.Length];
                for (int i = 0; i < _points.Length; i++)
                {
                    lists[i] = new LineAnnotation(_points[i], _points[(i + 1) % _points.Length]);
                }
                return lists;
            }
        }
        public string Name
        {
            get { return _name; }
        }
        public Color Color
        {
            get { return _color; }
        }
        public float Width
        {
            get { return _width; }
        }
        public DashStyle Style
        {
            get { return _style; }
        }
        public string Layer
        {
            get { return _layer; }
        }
        public string Tag
        {
            get { return _tag; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _tag = value;
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public bool Locked
        {
            get { return _locked; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _locked = value;
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public DataChangedHashtable Info
        {
            get { return _info; }
            // The relay handler moves from the old table to the new one, so edits to the replaced
            // table no longer raise this polygon's DataChanged. Swapping the table itself raises
            // no event.
            set { _info.DataChanged -= new EventHandler(OnInfoDataChanged); _info = value; _info.DataChanged += new EventHandler(OnInfoDataChanged); }
        }
        public bool HighLight
        {
            get { return _highLight; }
            set
            {
                // The normal color and width are saved only when the current look differs from the
                // highlight look, so setting true twice keeps the original. Black/1 is saved and
                // Yellow/4 is shown; a second true finds Yellow/4 and saves nothing; false
                // restores Black/1.
                _highLight = value;
                if (!_highLight)
                {
                    _color = _normalColor;
                    _width = _normalWidth;
                    return;
                }
                if (_color != _highLightColor || _width != _highLightWidth)
                {
                    _normalColor = _color;
                    _normalWidth = _width;
                }
                _color = _highLightColor;
                _width = _highLightWidth;
            }
        }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        /// <summary>
        /// Whether the point lies inside the polygon (crossing count of a ray to the right).
        /// </summary>
        public bool ContainsPoint(PointF point)
        {
            bool inside = false;
            // This is even-odd ray casting. j trails i and starts at the last point, so the
            // closing side is tested too. A side counts when exactly one end lies strictly above
            // point.Y and the ray running right from the point crosses it. That straddle test also
            // keeps the division away from equal Y values. An empty array returns false.
            for (int i = 0, j = _points.Length - 1; i < _points.Length; j = i++)
            {
                // Take the square (0,0),(2,0),(2,2),(0,2) and the point (1,1). Only the sides at X
                // 0 and X 2 straddle Y=1. Only 1 < 2 holds, so there is one flip and the point is
                // inside.
                if ((_points[i].Y > point.Y) != (_points[j].Y > point.Y)
                    && point.X < (_points[j].X - _points[i].X) * (point.Y - _points[i].Y) / (_points[j].Y - _points[i].Y) + _points[i].X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
        /// <summary>
        /// The corner of the bounding box nearest to a point inside the polygon; NotCorner for a point outside.
        /// </summary>
        public CornerPosition ClosestCorner(PointF point)
        {
            if (!ContainsPoint(point))
            {
                return CornerPosition.NotCorner;
            }
            // This is the bounding box over all points. "top" is the largest Y and "bottom" the
            // smallest.
            float left = _points[0].X, right = _points[0].X, bottom = _points[0].Y, top = _points[0].Y;
            for (int i = 1; i < _points.Length; i++)
            {
                left = Math.Min(left, _points[i].X);
                right = Math.Max(right, _points[i].X);
                bottom = Math.Min(bottom, _points[i].Y);
                top = Math.Max(top, _points[i].Y);
            }
            // Ties go to left and to top. For a box with X 0..10 and Y 0..10 and the point (3,8):
            // 3 <= 7 gives left, and 2 <= 8 gives top, so the result is LeftTop.
            bool isLeft = point.X - left <= right - point.X;
            bool isTop = top - point.Y <= point.Y - bottom;
            if (isTop)
            {
                return isLeft ? CornerPosition.LeftTop : CornerPosition.RightTop;
            }
            return isLeft ? CornerPosition.LeftBottom : CornerPosition.RightBottom;
        }
        public Polygon Clone()
        {
            // A highlighted polygon is cloned with its saved normal color and width, and the clone
            // starts unhighlighted. The points array is passed as is, so both polygons share it
            // until one of them is given a new array. Tag and Locked are set before anyone can
            // subscribe, so their events reach nobody.
            return new Polygon(_points, _name, _highLight ? _normalColor : _color, _highLight ? _normalWidth : _width, _style, _layer, _visible, _enabled)
            {
                Tag = _tag,
                Locked = _locked,
                Info = _info.Clone()
            };
        }
        /// <summary>
        /// An Info edit clears the highlight just as a Points change does, but it raises only
        /// DataChanged, not BeforeDataChange.
        /// </summary>
        private void OnInfoDataChanged(object sender, EventArgs e)
        {
            if (_highLight)
            {
                HighLight = false;
            }
            if (DataChanged == null) { return; }
            DataChanged(this, EventArgs.Empty);
        }
        public Polygon(PointF[] points, string name, Color color, float width, DashStyle style, string layer, bool visible, bool enabled)
        {
            _points = points;
            _name = name;
            _color = color;
            _width = width;
            _style = style;
            _layer = layer;
            _visible = visible;
            _enabled = enabled;
            _info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        /// <summary>
        /// Visible and Enabled keep their field defaults, which are true.
        /// </summary>
        public Polygon(PointF[] points, string name, Color color, float width, DashStyle style, string layer)
        {
            _points = points;
            _name = name;
            _color = color;
            _width = width;
            _style = style;
            _layer = layer;
            _info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        /// <summary>
        /// Name, layer and style keep their field defaults: empty, black, width 1, solid. Every
        /// constructor subscribes to the Info table so that its edits are relayed.
        /// </summary>
        public Polygon(PointF[] points)
        {
            _points = points;
            _info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        private string _name = string.Empty;
        private Color _color = Color.Black;
        private float _width = 1f;
        private DashStyle _style = DashStyle.Solid;
        private string _layer = string.Empty;
        private string _tag = string.Empty;
        private bool _locked = false;
        private DataChangedHashtable _info = new DataChangedHashtable();
        private bool _highLight = false;
        private Color _highLightColor = Color.Yellow;
        /// <summary>
        /// These hold the color and width to restore when the highlight is cleared. Only the
        /// HighLight setter writes them.
        /// </summary>
        private Color _normalColor = Color.Black;
        private float _highLightWidth = 4f;
        private float _normalWidth = 1f;
        private bool _visible = true;
        private bool _enabled = true;
        private PointF[] _points;
    }
}
