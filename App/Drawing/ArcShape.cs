/*
 * Holds one arc's geometry and appearance, and tells listeners about changes. The geometry is a
 * center, a radius, start and end angles in degrees, and separate Start/End points. Most property
 * setters raise BeforeDataChange, store the value, and then raise DataChanged. The center, radius,
 * angle, name, layer, tag and locked setters also switch highlighting off between those two steps.
 * Highlighting swaps in a fixed color and width and keeps the previous ones in
 * _savedColor/_savedWidth so they can be restored. Changes inside the Info hashtable reach this
 * shape's listeners through Info_DataChanged. Clone builds an unhighlighted copy with its own Info
 * table.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.CompilerServices;

//+++ defining new variable types (point, circle, line, rectangle)
namespace App.Drawing
{
	public class ArcShape
	{
		//----- events -----//
		public event EventHandler BeforeDataChange;
		/// <summary>
		/// Raised after the new value is stored. Where a setter clears highlighting, that happens
		/// first. It is also raised when an entry in Info changes, with this shape as sender.
		/// </summary>
		public event EventHandler DataChanged;
		//----- general  -----//
		public string ClassKey = StringDecoder.Decode("");		// class name
		private string _name = string.Empty;	// name
		//----- Center -----//
		private PointF _center = new PointF(0f, 0f);
		/// <summary>
		/// Copies of _center.X and _center.Y, kept in step by every constructor and the Center
		/// setter; only Rectangle reads them, so changing _center without them would leave
		/// Rectangle stale.
		/// </summary>
		private float _centerX = 0f;
		private float _centerY = 0f;
		private float _radius = 1f;
		private float _startAngle = 0f;
		private float _endAngle = 0f;
		/// <summary>
		/// No constructor sets these; they stay at (0,0) until Start/End are assigned, and nothing
		/// derives them from the center, radius or angles.
		/// </summary>
		private PointF _start = PointF.Empty;
		private PointF _end = PointF.Empty;
		//----- appearance -----//
		private Color _color = Color.Black;
		private float _width = 1f;
		private DashStyle _style = DashStyle.Solid;
		private string _layer = string.Empty;
		private string _tag = string.Empty;
		private bool _locked = false;
		//----- highlight -----//
		private bool _highLight = false;
		private Color _highLightColor = Color.Yellow;
		/// <summary>
		/// Appearance to restore when HighLight goes false; the Color and Width setters and
		/// HighLight = true are what update these.
		/// </summary>
		private Color _savedColor = Color.Black;
		private float _highLightWidth = 4f;
		private float _savedWidth = 1f;
		//----- record -----//
		private bool _visible = true;
		private bool _enabled = true;
		/// <summary>
		/// Each constructor subscribes Info_DataChanged to this table; the Info setter moves that
		/// subscription when the table is replaced.
		/// </summary>
		private DataChangedHashtable _info = new DataChangedHashtable();

		//---- Initializing the events for each circle -----//
		public ArcShape()
		{
            // Every constructor needs this subscription, otherwise edits made through Info would
            // not clear highlighting or reach DataChanged listeners.
            _info.DataChanged += Info_DataChanged;
		}

		//---- Initializing the events for each circle -----//
		public ArcShape(PointF center, float radius, float startAngle, float endAngle, string name, Color color, float width, DashStyle style, string layer, bool visible, bool enabled)
		{
			// Constructors assign _color and _width directly without updating the saved copies and
			// raise no events; turning highlight on later saves whatever is current at that point.
			_center = center;
			_centerX = _center.X;
			_centerY = _center.Y;
			_radius = radius;
			_startAngle = startAngle;
			_endAngle = endAngle;
			_name = name;
			_color = color;
			_width = width;
			_style = style;
			_layer = layer;
			// Only this overload takes visible and enabled; the other constructors keep both true.
			_visible = visible;
			_enabled = enabled;
            _info.DataChanged += Info_DataChanged;
        }

        //---- Initializing the events for each circle -----//
		public ArcShape(PointF center, float radius, float startAngle, float endAngle, string name, Color color, float width, DashStyle style, string layer)
		{
			_center = center;
			_centerX = _center.X;
			_centerY = _center.Y;
			_radius = radius;
			_startAngle = startAngle;
			_endAngle = endAngle;
			_name = name;
			_color = color;
			_width = width;
			_style = style;
			_layer = layer;
            _info.DataChanged += Info_DataChanged;
        }

        //---- Initializing the events for each circle -----//
		public ArcShape(PointF center, float radius, float startAngle, float endAngle, string name)
		{
			_center = center;
			_centerX = _center.X;
			_centerY = _center.Y;
			_radius = radius;
			_startAngle = startAngle;
			_endAngle = endAngle;
			_name = name;
            _info.DataChanged += Info_DataChanged;
        }

        //---- Initializing the events for each circle -----//
		public ArcShape(PointF center, float radius, float startAngle, float endAngle)
		{
			_center = center;
			_centerX = _center.X;
			_centerY = _center.Y;
			_radius = radius;
			_startAngle = startAngle;
			_endAngle = endAngle;
            _info.DataChanged += Info_DataChanged;
        }

        /// <summary>
        /// Returns the ClassKey field as it currently stands.
        /// </summary>
        public string ClassName
		{
			get
			{
				return ClassKey;
			}
		}

		//----- Get & Set -----//
		public PointF Center
		{
			//------------------- Get -------------------//
			get
			{
				return _center;
			}
			//------------------- Set -------------------//
			set
			{
				// BeforeDataChange is raised before the field is overwritten, so a listener can
				// still read the old value; the same order is used by every event-raising setter
				// in this class.
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				_center = value;
				_centerX = _center.X;
				_centerY = _center.Y;
                // Clearing highlight here restores the saved color and width before DataChanged
                // runs, so listeners see the normal appearance; the HighLight setter itself raises
                // no event.
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------- Radius ------------------//
		public float Radius
		{
			//------------------- Get -------------------//
			get
			{
				return _radius;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				// No range check is made, so a zero or negative radius is stored and flows into
				// Rectangle and ArcLength as given.
				_radius = value;
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//---------------- StartAngle ---------------//
		public float StartAngle
		{
			//------------------- Get -------------------//
			get
			{
				return _startAngle;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				// Angles are stored as given, with no wrapping into 0–360; ArcLength treats them
				// as degrees.
				_startAngle = value;
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------- EndAngle ----------------//
		public float EndAngle
		{
			//------------------- Get -------------------//
			get
			{
				return _endAngle;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				_endAngle = value;
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//-------------------- Start --------------------
		public PointF Start
		{
			//------------------- Get -------------------//
			get
			{
				return _start;
			}
			//------------------- Set -------------------//
			set
			{
				// Unlike the center and angle setters, Start and End leave highlighting as it is.
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				_start = value;
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------------- End -----------------------
		public PointF End
		{
			//------------------- Get -------------------//
			get
			{
				return _end;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				_end = value;
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//------------- float型X座標(読出専用) -------------//
		public float CenterX
		{
			get
			{
				// Reads _center directly instead of _centerX; the two always agree because they
				// are only written together.
				return _center.X;
			}
		}

		//------------- float型Y座標(読出専用) -------------//
		public float CenterY
		{
			get
			{
				return _center.Y;
			}
		}

		//------------- float型X座標(読出専用) -------------//
		public float StartX
		{
			get
			{
				return _start.X;
			}
		}

		//------------- float型Y座標(読出専用) -------------//
		public float StartY
		{
			get
			{
				return _start.Y;
			}
		}

		//------------- float型X座標(読出専用) -------------//
		public float EndX
		{
			get
			{
				return _end.X;
			}
		}

		//------------- float型Y座標(読出専用) -------------//
		public float EndY
		{
			get
			{
				return _end.Y;
			}
		}

		//----------------------- Name -----------------------//
		public string Name
		{
			//------------------- Get -------------------//
			get
			{
				return _name;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				_name = value;
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------------- Color -----------------------//
		public Color Color
		{
			//------------------- Get -------------------//
			get
			{
				return _color;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				// Updating _savedColor too means a later HighLight = false restores this color
				// rather than an older one.
				_color = value;
				_savedColor = value;
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

        //----------------------- Width -----------------------//
        public float Width
		{
			//------------------- Get -------------------//
			get
			{
				return _width;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				// Same pairing as Color: _savedWidth is what HighLight = false brings back.
				_width = value;
				_savedWidth = value;
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------------- Style -----------------------//
		public DashStyle Style
		{
			//------------------- Get -------------------//
			get
			{
				return _style;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				// Style is not part of highlighting, so it is neither saved nor restored and
				// highlight is left on.
				_style = value;
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------------- Layer -----------------------//
		public string Layer
		{
			//------------------- Get -------------------//
			get
			{
				return _layer;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				_layer = value;
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------------- Tag -----------------------//
		public string Tag
		{
			//------------------- Get -------------------//
			get
			{
				return _tag;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				_tag = value;
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}
		//----------------------- Locked -----------------------//
		public bool Locked
		{
			//------------------- Get -------------------//
			get
			{
				return _locked;
			}
			//------------------- Set -------------------//
			set
			{
				if(this.BeforeDataChange != null)
				{
					this.BeforeDataChange(this, EventArgs.Empty);
				}
				// The flag is only stored and reported; no setter in this class checks it before
				// changing a value.
				_locked = value;
                if (_highLight == true) { HighLight = false; }
				if(this.DataChanged != null)
				{
					this.DataChanged(this, EventArgs.Empty);
				}
			}
		}

		//----------------------- Rectangle -----------------------//
		public RectangleF Rectangle
		{
			//------------------- Get -------------------//
			get
			{
				// Corner is (centerX − r, centerY + r) with a 2r square size; for center (5,5) and
				// radius 2 this gives location (3,7) and size 4 × 4.
				PointF location = new PointF(_centerX - _radius, _centerY + _radius);
				SizeF size = new SizeF(2f * _radius, 2f * _radius);
				RectangleF bounds = new RectangleF(location, size);
				return bounds;
			}
		}

		//------------------------ Info ------------------------//
		public DataChangedHashtable Info
		{
			//------------------- Get -------------------//
			get
			{
				return _info;
			}
			//------------------- Set -------------------//
			set
			{
				// The handler is removed from the old table so its later edits no longer reach
				// this shape; passing null stores null and the subscription on the next line
				// throws NullReferenceException.
				_info.DataChanged -= Info_DataChanged;
				_info = value;
				_info.DataChanged += Info_DataChanged;
			}
		}

		//---------------------- HighLight ----------------------//
		public bool HighLight
		{
			//------------------- Get -------------------//
			get
			{
				return _highLight;
			}
			//------------------- Set -------------------//
			set
			{
				// Raises neither event; only the geometry setters and Info_DataChanged turn
				// highlight off on their own.
				_highLight = value;
				if(_highLight == false)
				{
					_color = _savedColor;
					_width = _savedWidth;
				}
				else
				{
					// Saving only when the current look differs stops a second HighLight = true
					// from overwriting the saved values with the highlight ones: after the first
					// call _color is already yellow and _width 4, so the originals survive.
					if(_color != _highLightColor || _width != _highLightWidth)
					{
						_savedColor = _color;
						_savedWidth = _width;
					}
					_color = _highLightColor;
					_width = _highLightWidth;
				}
			}
		}

		//----------------------- Visible -----------------------//
		public bool Visible
		{
			//------------------- Get -------------------//
			get
			{
				return _visible;
			}
			//------------------- Set -------------------//
			set
			{
				// Plain store with no events; the same holds for Enabled.
				_visible = value;
			}
		}

		//----------------------- Enable -----------------------//
		public bool Enabled
		{
			//------------------- Get -------------------//
			get
			{
				return _enabled;
			}
			//------------------- Set -------------------//
			set
			{
				_enabled = value;
			}
		}

		//----------------------- Copy -----------------------//
		public ArcShape Clone()
		{
			// When highlighted, the copy takes the saved color and width, so it starts with the
			// normal look and with HighLight false.
			ArcShape copy = new ArcShape(_center, _radius, _startAngle, _endAngle, _name, _highLight ? _savedColor : _color, _highLight ? _savedWidth : _width, _style, _layer, _visible, _enabled);
			// These setters raise events on the copy, but nothing has subscribed to it yet.
			copy.Tag = _tag;
			copy.Locked = _locked;
			copy.Start = _start;
			copy.End = _end;
			// Going through the Info setter detaches the copy from the table its constructor
			// created and attaches it to the cloned table.
			copy.Info = _info.Clone();
			return copy;
		}

		//--------------------- GetArcLength ---------------------//
		public float ArcLength()
		{
			// Sweep is the plain difference of the two angles, made positive by swapping: start 30
			// and end 120 give 90, and start 350 and end 10 give 340, not 20.
			float sweep = _endAngle - _startAngle;
			if(_startAngle > _endAngle)
			{
				sweep = _startAngle - _endAngle;
			}
			// Length is 2πr × sweep / 360; radius 10 with a sweep of 90 gives about 15.708.
			float length = (float)(2.0f * System.Math.PI * _radius * sweep / 360.0d);
			return length;
		}

		/// <summary>
		/// Fires when an entry in Info changes: highlighting is dropped first, then the change is
		/// passed on as this shape's DataChanged with this shape as sender.
		/// </summary>
		private void Info_DataChanged(object sender, EventArgs e)
		{
			if(_highLight == true)
			{
				HighLight = false;
			}
			if(this.DataChanged != null)
			{
				this.DataChanged(this, EventArgs.Empty);
			}
		}
	}
}
//+++ EOF
