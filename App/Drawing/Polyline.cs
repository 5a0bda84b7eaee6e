/*
 * Holds a polyline's vertex array together with its drawing attributes (colour, width, dash style,
 * end-cap shapes, fill) and its layer, tag and lock settings, and reports edits through two
 * events. Almost every property setter raises BeforeDataChange, stores the value, drops any
 * highlight, then raises DataChanged, so a listener can capture state before an edit and redraw
 * after it. Highlighting swaps the displayed colour and width for a fixed highlight look and puts
 * the saved normal values back when it is switched off. The Info table's own change event is
 * routed into the same DataChanged notification, and Clone rebuilds an unhighlighted copy through
 * these setters.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace App.Drawing
{
    public class Polyline
    {
        /// <summary>
        /// Raised by setters before the new value is stored, so handlers still see the old state;
        /// it fires even when the new value equals the old one.
        /// </summary>
        public event EventHandler BeforeDataChange;
        /// <summary>
        /// Raised after a setter has stored its value and, where the setter does so, cleared the
        /// highlight; it is also raised when the Info table reports a change.
        /// </summary>
        public event EventHandler DataChanged;
        public string ClassName
        {
            get { return classLabel; }
        }
        public PointF[] Points
        {
            // Stores the given array reference as is, so later changes to that array's elements
            // change this polyline without raising either event.
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _points = value;
                // Clearing the highlight here puts the saved normal colour and width back before
                // listeners are told about the edit.
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
            get { return _points; }
        }
        public PointF Start
        {
            // Returns a NaN point unless there are at least two vertices, so a single-point
            // polyline has no usable start; for example, with one point (3,4), Sx is NaN rather
            // than 3.
            get { return (_points.Length > 1) ? _points[0] : new PointF(float.NaN, float.NaN); }
        }
        public PointF End
        {
            // Same two-vertex rule as Start: with points (0,0),(5,5),(9,1) this returns (9,1), and
            // with one point it returns NaN.
            get { return (_points.Length > 1) ? _points[_points.Length - 1] : new PointF(float.NaN, float.NaN); }
        }
        public float Sx
        {
            get { return Start.X; }
        }
        public float Sy
        {
            get { return Start.Y; }
        }
        public float Ex
        {
            get { return End.X; }
        }
        public float Ey
        {
            get { return End.Y; }
        }
        public LineAnnotation[] Lines
        {
            // Builds a new segment object for each pair of neighbouring vertices on every call,
            // each tagged with this polyline's layer; n points give n-1 segments, so a single
            // point yields an empty array.
            get
            {
                LineAnnotation[] lists = new LineAnnotation[_points.Length - 1];
                for (int i = 0; i < _points.Length - 1; i++)
                {
                    lists[i] = new LineAnnotation(_points[i], _points[i + 1])
                    {
                        Layer = _layer
                    };
                }
                return lists;
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _name = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public Color Color
        {
            get { return _color; }
            // Unlike most setters this one leaves the highlight flag alone, but it writes both the
            // displayed and the saved normal colour, so the new colour is what remains when
            // highlighting is later switched off.
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _color = value;
                _normalColor = value;
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public float Width
        {
            get { return _width; }
            // Like Color, this writes both the displayed and the saved normal width and does not
            // clear the highlight.
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _width = value;
                _normalWidth = value;
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public DashStyle Style
        {
            get { return _style; }
            // Changes only the dash style and does not clear the highlight.
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _style = value;
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public string Layer
        {
            get { return _layer; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _layer = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public string Tag
        {
            get { return _tag; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _tag = value;
                if (_highLight)
                {
                    HighLight = false;
                }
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
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public DataChangedHashtable Info
        {
            get { return _info; }
            // Moves the change subscription from the current table to the new one, so edits inside
            // the table keep raising this polyline's DataChanged; neither BeforeDataChange nor
            // DataChanged is raised by the swap itself.
            set { _info.DataChanged -= new EventHandler(OnInfoDataChanged); _info = value; _info.DataChanged += new EventHandler(OnInfoDataChanged); }
        }
        public float Thickness
        {
            get { return _thickness; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _thickness = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public bool IsFill
        {
            get { return _isFill; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _isFill = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public Color FillColor
        {
            get { return _fillColor; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _fillColor = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public TerminatorStyle StartShape
        {
            get { return _startShape; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _startShape = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public TerminatorStyle EndShape
        {
            get { return _endShape; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _endShape = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public SizeF StartSize
        {
            get { return _startSize; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _startSize = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public SizeF EndSize
        {
            get { return _endSize; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _endSize = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public Color StartColor
        {
            get { return _startColor; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _startColor = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public Color EndColor
        {
            get { return _endColor; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _endColor = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public bool StartFill
        {
            get { return _startFill; }
            // This setter and EndFill do not clear the highlight.
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _startFill = value;
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public bool EndFill
        {
            get { return _endFill; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _endFill = value;
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public float StartWidth
        {
            get { return _startWidth; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _startWidth = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public float EndWidth
        {
            get { return _endWidth; }
            set
            {
                if (BeforeDataChange != null) { BeforeDataChange(this, EventArgs.Empty); }
                _endWidth = value;
                if (_highLight)
                {
                    HighLight = false;
                }
                if (DataChanged == null) { return; }
                DataChanged(this, EventArgs.Empty);
            }
        }
        public bool HighLight
        {
            get { return _highLight; }
            // Raises no events, since it only changes the displayed look. Turning it off copies
            // the saved normal colour and width back into the displayed ones. Turning it on saves
            // the current look first, unless that look already equals the highlight look, so
            // setting true twice keeps the real normal values: blue at width 2 becomes yellow at
            // width 4 with blue/2 saved, and a second true leaves blue/2 untouched.
            set
            {
                _highLight = value;
                if (!_highLight)
                {
                    _color = _normalColor;
                    _width = _normalWidth;
                    return;
                }
                // The saved normal values change only here and in the Color and Width setters; the
                // constructors leave them at their defaults of black and 1.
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
            // Visible and Enabled are stored without raising either event or touching the
            // highlight.
            set { _visible = value; }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        /// <summary>
        /// Adds up the length of each segment between neighbouring vertices; with fewer than two
        /// points the loop does not run and the result is 0.
        /// </summary>
        public float TotalLength()
        {
            float num = 0f;
            for (int i = 0; i < _points.Length - 1; i++)
            {
                LineAnnotation list = new LineAnnotation(_points[i], _points[i + 1]);
                num += list.Length();
            }
            return num;
        }
        /// <summary>
        /// Passes the normal colour and width when highlighted, so the copy starts unhighlighted
        /// with the real look. The copy reuses the same points array instance. The remaining values
        /// are applied through the copy's own setters, whose events have no subscribers yet. Its
        /// Info is replaced by a clone of this table, and that setter moves the copy's subscription
        /// onto the cloned table.
        /// </summary>
        public Polyline Clone()
        {
            return new Polyline(_points, _name, _highLight ? _normalColor : _color, _highLight ? _normalWidth : _width, _style, _layer, _visible, _enabled)
            {
                Tag = _tag,
                Thickness = _thickness,
                IsFill = _isFill,
                FillColor = _fillColor,
                StartShape = _startShape,
                EndShape = _endShape,
                StartSize = _startSize,
                EndSize = _endSize,
                StartColor = _startColor,
                EndColor = _endColor,
                StartFill = _startFill,
                EndFill = _endFill,
                StartWidth = _startWidth,
                EndWidth = _endWidth,
                Locked = _locked,
                Info = _info.Clone()
            };
        }
        /// <summary>
        /// Handles changes reported by the Info table: it clears the highlight and raises
        /// DataChanged, but unlike the property setters it never raises BeforeDataChange.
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
        /// <summary>
        /// Each constructor subscribes to the initial Info table so that edits inside it are
        /// reported; any value not passed in keeps its field default.
        /// </summary>
        public Polyline()
        {
            _info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        /// <summary>
        /// The only constructor that also sets Visible and Enabled; the shorter ones leave both
        /// true.
        /// </summary>
        public Polyline(PointF[] points, string name, Color color, float width, DashStyle style, string layer, bool visible, bool enabled)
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
        /// Assigns fields directly, so no events fire and the saved normal colour and width keep
        /// their defaults.
        /// </summary>
        public Polyline(PointF[] points, string name, Color color, float width, DashStyle style, string layer)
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
        /// Leaves the layer empty and Visible and Enabled true.
        /// </summary>
        public Polyline(PointF[] points, string name, Color color, float width, DashStyle style)
        {
            _points = points;
            _name = name;
            _color = color;
            _width = width;
            _style = style;
            _info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        /// <summary>
        /// Keeps the default blue colour, width 2 and solid style.
        /// </summary>
        public Polyline(PointF[] points, string name)
        {
            _points = points;
            _name = name;
            _info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        /// <summary>
        /// Only the points are set; the name stays empty.
        /// </summary>
        public Polyline(PointF[] points)
        {
            _points = points;
            _info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        public string classLabel = StringDecoder.Decode("");
        private string _name = string.Empty;
        private Color _color = Color.Blue;
        private float _width = 2f;
        private DashStyle _style = DashStyle.Solid;
        private string _layer = string.Empty;
        private string _tag = string.Empty;
        private bool _locked = false;
        /// <summary>
        /// Created per instance and replaced only through the Info setter, which keeps the change
        /// subscription on whichever table is current.
        /// </summary>
        private DataChangedHashtable _info = new DataChangedHashtable();
        private float _thickness = 0f;
        private bool _isFill = false;
        private Color _fillColor = Color.Blue;
        private TerminatorStyle _startShape = TerminatorStyle.Nothing;
        private TerminatorStyle _endShape = TerminatorStyle.Nothing;
        /// <summary>
        /// Start and end cap sizes both default to 150 by 150.
        /// </summary>
        private SizeF _startSize = new SizeF(150f, 150f);
        private SizeF _endSize = new SizeF(150f, 150f);
        private Color _startColor = Color.Blue;
        private Color _endColor = Color.Blue;
        /// <summary>
        /// The caps default to filled, while the body fill defaults to off.
        /// </summary>
        private bool _startFill = true;
        private bool _endFill = true;
        private float _startWidth = 1f;
        private float _endWidth = 1f;
        private bool _highLight = false;
        /// <summary>
        /// The highlight look is fixed at yellow and width 4; no member changes these two fields.
        /// </summary>
        private Color _highLightColor = Color.Yellow;
        /// <summary>
        /// Holds the colour to restore when the highlight is switched off; it starts as black and
        /// width 1, not as the blue and width 2 shown by default.
        /// </summary>
        private Color _normalColor = Color.Black;
        private float _highLightWidth = 4f;
        private float _normalWidth = 1f;
        private bool _visible = true;
        private bool _enabled = true;
        /// <summary>
        /// Left null by the parameterless constructor, so Start, End, Lines and TotalLength need
        /// Points to be assigned first.
        /// </summary>
        private PointF[] _points;
    }
}
