/*
 * Keeps an ordered list of Polygon objects with change notification, layer-wide operations and
 * export to DataTables. Each Add overload and the integer indexer setter subscribe the collection
 * to the polygon's BeforeDataChange and DataChanged. Those events are relayed as the collection's
 * BeforeChange and Changed, so listeners see both list edits and edits inside a polygon. ShowAll,
 * ShowLayer, HideAll, HideLayer and the Visible setter raise LayerStatusChanged instead. Default
 * color, width, style and layer serve polygons built from bare points and also go to clones. Layer
 * lookups by index compare names exactly, while show, hide, enable and lock compare them ignoring
 * case.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion Using Directives


namespace App.Drawing
{
	/// <summary>
	/// Summary description for Polygons.
	/// </summary>

	public class PolygonCollection : CollectionBase
	{

		#region constant

		private const string cnName = "Polygons";
		#endregion

		#region Fields

		/// <summary>
		/// This default style goes to polygons built by the Add overloads that take no style, and
		/// Clone copies it. Changing it later does not touch polygons already added.
		/// </summary>
		private Color clrColor = Color.Black;		// Default style
		private float fltWidth = 1.0F;
		private DashStyle dshStyle = DashStyle.Solid;
		private string strLayer = string.Empty;
		private bool blnVisible = true;
		private bool blnEnabled = true;
		#endregion

		#region events

		public event EventHandler BeforeChange;
		public event EventHandler Changed;
		public event EventHandler LayerStatusChanged;
		#endregion

		#region constructors

		public PolygonCollection()
		{
		}

		public PolygonCollection(Color clr, float flt, DashStyle dsh, string strLay)
		{
			// Set default style
			clrColor = clr;
			fltWidth = flt;
			dshStyle = dsh;
			strLayer = strLay;
		}

		public PolygonCollection(Color clr, float flt, DashStyle dsh)
		{
			// Set default style
			clrColor = clr;
			fltWidth = flt;
			dshStyle = dsh;
		}
		#endregion


		#region Methods

		/// <summary>
		/// Polygon index
		/// </summary>
		public Polygon this[int index]
		{
			get {
				return (Polygon)List[index];
			}
			set
			{
				// The old polygon is unsubscribed before it is replaced, so its later edits no
				// longer raise this collection's events. The new polygon is subscribed after it is
				// stored.
				OnBeforeChange();
				this[index].BeforeDataChange -= new EventHandler (this.OnDataBeforeChange);
				this[index].DataChanged -= new EventHandler (this.OnDataChanged);
				List[index] = value;
				value.BeforeDataChange += new EventHandler (this.OnDataBeforeChange);
				value.DataChanged += new EventHandler (this.OnDataChanged);
				OnChanged();
			}
		}

		public Polygon this[string name]
		{
			get
			{
				for (int i = 0; i < this.Count; i++)
				{
					if (this[i].Name == name)
					{
						return this[i];
					}
				}
				return null;
			}
			set
			{
				// Every polygon whose Name matches is replaced, not just the first. Each
				// replacement raises BeforeChange and Changed here and again inside the integer
				// indexer. When nothing matches, nothing changes and no event is raised.
				for (int i = 0; i < this.Count; i++)
				{
					if (this[i].Name == name)
					{
						OnBeforeChange();
						this[i] = value;
						OnChanged();
					}
				}
			}
		}

		public string ClassName
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Polygon			color
		/// </summary>
		public Color Color
		{
			get
			{
				return clrColor;
			}
			set
			{
				clrColor = value;
			}
		}

		/// <summary>
		/// LineStyle		width
		/// </summary>
		public float Width
		{
			get
			{
				return fltWidth;
			}
			set
			{
				fltWidth = value;
			}
		}

		/// <summary>
		/// LineStyle		style
		/// </summary>
		public DashStyle Style
		{
			get
			{
				return dshStyle;
			}
			set
			{
				dshStyle = value;
			}
		}

		/// <summary>
		/// Polygon			layer
		/// </summary>
		public string Layer
		{
			get
			{
				return strLayer;
			}
			set
			{
				strLayer = value;
			}
		}

		/// <summary>
		/// Polygon			row displayed or not
		/// </summary>
		public bool Visible
		{
			get
			{
				return blnVisible;
			}
			set
			{
				// Only the collection's own flag changes; the polygons keep their Visible values.
				// The Enabled setter below raises no event at all.
				blnVisible = value;
				OnLayerStatusChanged();
			}
		}

		/// <summary>
		/// Polygon			row Enabled or not
		/// </summary>
		public bool Enabled
		{
			get
			{
				return blnEnabled;
			}
			set
			{
				blnEnabled = value;
			}
		}
		/// <summary>
		/// Event to run before a polygon changes
		/// </summary>
		protected virtual void OnBeforeChange()
		{
			if (BeforeChange == null)
				return;
			BeforeChange(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Event to run when a polygon changes
		/// </summary>
		protected virtual void OnChanged()
		{
			if (Changed == null)
				return;
			Changed(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Event to run when the layer status changes
		/// </summary>
		protected virtual void OnLayerStatusChanged()
		{
			if (LayerStatusChanged == null)
				return;
			LayerStatusChanged(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Add polygon to the current polygon list
		/// </summary>
		public void Add(Polygon pNew)
		{
			// Listeners get BeforeChange and Changed for the insertion itself. Because the
			// subscription comes afterwards, later edits to the polygon are relayed as the same
			// two events.
			OnBeforeChange();
			List.Add(pNew);
			OnChanged();
			if (pNew != null)
			{
				pNew.BeforeDataChange += new EventHandler (this.OnDataBeforeChange);
				pNew.DataChanged += new EventHandler (this.OnDataChanged);
			}
		}
		/// <summary>
		/// Add polygon to the current polygon list
		/// </summary>
		public void Add(PointF[] pPoints, string strName, Color clr, float flt, DashStyle dsh, string strLayer)
		{
			Polygon p;
			p = new Polygon(pPoints, strName, clr, flt, dsh, strLayer);

			OnBeforeChange();
			List.Add(p);
			OnChanged();
			if (p != null)
			{
				p.BeforeDataChange += new EventHandler (this.OnDataBeforeChange);
				p.DataChanged += new EventHandler (this.OnDataChanged);
			}
		}

		/// <summary>
		/// Add polygon to the current polygon list
		/// </summary>
		public void Add(PointF[] pPoints, string strName)
		{
			Polygon p;
			// The style comes from the collection defaults, and the name is the one given.
			p = new Polygon(pPoints, strName, clrColor, fltWidth, dshStyle, strLayer);

			OnBeforeChange();
			List.Add(p);
			OnChanged();
			if (p != null)
			{
				p.BeforeDataChange += new EventHandler (this.OnDataBeforeChange);
				p.DataChanged += new EventHandler (this.OnDataChanged);
			}
		}

		/// <summary>
		/// Add polygon to the current polygon list
		/// </summary>
		public void Add(PointF[] pPoints)
		{
			Polygon p;
			p = new Polygon(pPoints, string.Empty, clrColor, fltWidth, dshStyle, strLayer);

			OnBeforeChange();
			List.Add(p);
			OnChanged();
			if (p != null)
			{
				p.BeforeDataChange += new EventHandler (this.OnDataBeforeChange);
				p.DataChanged += new EventHandler (this.OnDataChanged);
			}
		}
		/// <summary>
		/// Merge polygon(s) to the current polygon list
		/// </summary>
		public void AddRange(PolygonCollection pList)
		{
			// The same instances are added, not copies, so a polygon held by both collections
			// notifies both.
			for (int i = 0; i < pList.Count; i++)
			{
				Polygon p = pList[i];
				Add(p);
			}
		}

		/// <summary>
		/// Add a moved copy of one polygon
		/// </summary>
		public void AddTranslatedCopy(int index, float fX, float fY)
		{
			if (index < 0 || index >= Count)
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), StringDecoder.Decode(""));

			Polygon p = (Polygon)List[index];
			PointF[] pPts = new PointF[p.Points.Length];
			// Every point is offset into a new array: (1,2) with fX 3 and fY -1 becomes (4,1). The
			// copy takes name, style, layer, Tag, Locked and a cloned Info. Visible and Enabled
			// start true from the six-argument constructor, whatever the source holds.
			for (int j = 0; j < p.Points.Length; j++)
			{
				pPts[j].X = p.Points[j].X + fX;
				pPts[j].Y = p.Points[j].Y + fY;
			}
			Polygon pNew = new Polygon(pPts, p.Name, p.Color, p.Width, p.Style, p.Layer);
			pNew.Tag = p.Tag;
			// Tag and Locked are set before Add subscribes the copy, so only Add's own
			// BeforeChange and Changed are raised.
			pNew.Locked = p.Locked;
			pNew.Info = p.Info.Clone();
				
			Add(pNew);
		}

		/// <summary>
		/// Add a moved copy of one polygon
		/// </summary>
		public void AddTranslatedCopy(Polygon p, float fX, float fY)
		{
			// This works like the index version but without the range check, and p need not belong
			// to this collection.
			PointF[] pPts = new PointF[p.Points.Length];
			for (int j = 0; j < p.Points.Length; j++)
			{
				pPts[j].X = p.Points[j].X + fX;
				pPts[j].Y = p.Points[j].Y + fY;
			}
			Polygon pNew = new Polygon(pPts, p.Name, p.Color, p.Width, p.Style, p.Layer);
			pNew.Tag = p.Tag;
			pNew.Locked = p.Locked;
			pNew.Info = p.Info.Clone();
				
			Add(pNew);
		}
		/// <summary>
		/// Move One Polygon
		/// </summary>
		public void Translate(int index, float fX, float fY)
		{
			if (index < 0 || index >= Count)
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), StringDecoder.Decode(""));

			Polygon p = (Polygon)List[index];
			// A new array goes through the Points setter rather than points being edited in place.
			// The polygon therefore raises its change events, which are relayed here as
			// BeforeChange and Changed, and it drops its highlight. A clone sharing the old array
			// keeps its position.
			PointF[] pPts = new PointF[p.Points.Length];
			for (int j = 0; j < p.Points.Length; j++)
			{
				pPts[j].X = p.Points[j].X + fX;
				pPts[j].Y = p.Points[j].Y + fY;
			}
			p.Points = pPts;
		}

		/// <summary>
		///  Move One Polygon
		/// </summary>
		public void Translate(Polygon p, float fX, float fY)
		{
			// p moves whether or not it is in this collection. The collection hears of the move
			// only if it is subscribed to p.
			PointF[] pPts = new PointF[p.Points.Length];
			for (int j = 0; j < p.Points.Length; j++)
			{
				pPts[j].X = p.Points[j].X + fX;
				pPts[j].Y = p.Points[j].Y + fY;
			}
			p.Points = pPts;
		}

		/// <summary>
		/// Remove polygon based on key reference.
		/// </summary>
		public new void RemoveAt(int index)
		{
			// This method is declared new, so only a call made through a PolygonCollection
			// reference gets this range check and these events. A call through a CollectionBase
			// reference runs the base method.
			if (index < 0 || index >= Count)
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), StringDecoder.Decode(""));

			OnBeforeChange();
			List.RemoveAt(index);
			OnChanged();
		}

		/// <summary>
		/// Remove polygon based on existing matching polygon item.
		/// </summary>
		public void Remove(Polygon p)
		{
			// A polygon that is not in the list is ignored, and no event is raised.
			if (!List.Contains(p))
				return;
			OnBeforeChange();
			List.Remove(p);
			OnChanged();
		}

		/// <summary>
		/// Contains
		/// </summary>
		public bool Contains(Polygon p)
		{
			return List.Contains(p);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		public int IndexOf(Polygon p)
		{
			// Polygon declares no Equals of its own, so this finds the first slot holding the same
			// instance, as Contains does. It returns -1 when there is none.
			for (int i = 0; i < Count; i++)
			{
				if (((Polygon)List[i]).Equals(p))
				{
					return i;
				}
			}
			return -1;
		}
		public PolygonCollection Clone()
		{
			PolygonCollection polys;
			// Each polygon is rebuilt with its current Color and Width, which are the highlight
			// values while it is highlighted. Its points array is shared, not copied. Tag, Locked
			// and Info are set before Add subscribes the new polygon, so none of their events
			// reach the clone collection.
			polys = new PolygonCollection(clrColor, fltWidth, dshStyle, strLayer);
			for (int i = 0; i < Count; i ++)
			{
				Polygon p = (Polygon)List[i];
				Polygon newp = new Polygon(p.Points, p.Name, p.Color, p.Width, p.Style, p.Layer, p.Visible, p.Enabled);
				newp.Tag = p.Tag;
				newp.Locked = p.Locked;
				newp.Info = p.Info.Clone();
				polys.Add(newp);
			}
			return polys;
		}

		public int IndexOfLayer(string strLayerName)
		{
			// This returns the first exact, case-sensitive layer match, or -1 when there is none.
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				if (pPolygon.Layer == strLayerName)
				{
					return i;
				}
			}
			return -1;

		}

		
		public int[] GetIndicesByLayer(string strLayerName)
		{
			// The method makes two passes: one counts the matches to size the array, the other
			// fills it in collection order. Layers A, B, A asked for "A" give n 2 and the result
			// [0, 2]. The break ends the scan once the last slot is filled.
			int n = 0;
		
			
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				if (pPolygon.Layer == strLayerName)
				{
					n++;
				}
			}
			int[] indexes = new int[n];
			int j = 0;
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				if (pPolygon.Layer == strLayerName)
				{
					indexes[j] = i;
					j ++;
					if (j + 1 > n)
						break;
				}
			}
			return indexes;
		}

		public int[] GetIndicesByLayers(string[] strLayerNames)
		{
			// The size is the sum of the per-layer counts. The fill then walks the collection
			// once, so indices come in collection order, not in the order of the names. Layers A,
			// B, A with names {"B", "A"} give n = 1 + 2 = 3 and the result [0, 1, 2].
			int n = 0;

			for (int i = 0; i < strLayerNames.Length; i ++)
			{
				n += GetIndicesByLayer(strLayerNames[i]).Length;
			}
			int[] indexes = new int[n];

			int j = 0;
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				for (int k = 0; k < strLayerNames.Length; k ++)
				{
					if (pPolygon.Layer == strLayerNames[k])
					{
						indexes[j] = i;
						j ++;
						if (j + 1 > n)
							break;
					}
				}
			}
			return indexes;

		}
		/// <summary>
		/// Make all the polygon visible.
		/// </summary>
		public void ShowAll()
		{
			// blnChange becomes true only when the loop runs, so an empty collection raises no
			// LayerStatusChanged. Polygon.Visible raises nothing itself, so this one event stands
			// for the whole batch.
			bool blnChange = false;
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				pPolygon.Visible = true;
				blnChange = true;
			}

			if (blnChange)
				OnLayerStatusChanged();
		}
		/// <summary>
		/// Make all the polygon in this layer visible.
		/// </summary>
		public void ShowLayer(string strLayerName)
		{
			bool blnChange = false;
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				// ToUpper on both sides makes the match ignore case: layer "Base" matches "BASE"
				// here, though IndexOfLayer would not find it.
				if (pPolygon.Layer.ToUpper() != strLayerName.ToUpper())
					continue;
				pPolygon.Visible = true;
				blnChange = true;
			}
			if (blnChange)
				OnLayerStatusChanged();
		}
		/// <summary>
		/// Make all the polygon invisible.
		/// </summary>
		public void HideAll()
		{
			bool blnChange = false;
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				pPolygon.Visible = false;
				blnChange = true;
			}
			if (blnChange)
				OnLayerStatusChanged();
		}

		/// <summary>
		/// Make all the polygon in this layer invisible.
		/// </summary>
		public void HideLayer(string strLayerName)
		{
			bool blnChange = false;
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				if (pPolygon.Layer.ToUpper() != strLayerName.ToUpper())
					continue;
				pPolygon.Visible = false;
				blnChange = true;
			}
			if (blnChange)
				OnLayerStatusChanged();
		}

		/// <summary>
		/// Make all the polygon enable or not.
		/// </summary>
		public void SetAllEnabled(bool blnEnable)
		{
			// Enabled changes raise no event on the polygons or on the collection.
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				pPolygon.Enabled = blnEnable;
			}
		}

		/// <summary>
		/// Make all the polygon in this layer enable or not.
		/// </summary>
		public void SetLayerEnabled(string strLayerName, bool blnEnable)
		{
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				if (pPolygon.Layer.ToUpper() != strLayerName.ToUpper())
					continue;
				pPolygon.Enabled = blnEnable;
			}
		}

		public void LockAll()
		{
			for (int i = 0; i < Count; i++)
			{
				Polygon p = (Polygon)List[i];
				// Each Locked write raises the polygon's events, so locking n polygons relays n
				// BeforeChange/Changed pairs, even for polygons that were already locked.
				p.Locked = true;
			}
		}

		public void LockLayer(string strLayerName)
		{
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				if (pPolygon.Layer.ToUpper() != strLayerName.ToUpper())
					continue;
				pPolygon.Locked = true;
			}
		}


		public void UnlockAll()
		{
			for (int i = 0; i < Count; i++)
			{
				Polygon p = (Polygon)List[i];
				p.Locked = false;
			}
		}

		public void UnlockLayer(string strLayerName)
		{
			for (int i = 0; i < Count; i++)
			{
				Polygon pPolygon = (Polygon)List[i];
				if (pPolygon.Layer.ToUpper() != strLayerName.ToUpper())
					continue;
				pPolygon.Locked = false;
			}
		}

		public int IndexOfName(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				// This returns the first exact Name match, by the same rule as the string
				// indexer's getter.
				if (this[i].Name == name)
				{
					return i;
				}
			}
			return -1;
		}

		public Polygon FindByName(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Name == name)
				{
					return this[i];
				}
			}
			return null;
		}
		#endregion

		#region table
		public DataTable ToStyleDataTable()
		{
			// The table gets one row per polygon in collection order, and the first column holds
			// the polygon's index.
			PolygonCollection pPolys = this;
			DataTable dt = new DataTable("輶蘏赤賖赥迾");

			// Create the standard variables to access the DataColumn objects needed.
			DataColumn dtc = null;

			try
			{	
				
				dtc = new DataColumn("LŪɧͧѹ", typeof(Int32));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("JŢɯͤ", typeof(String));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("Fūɯͭѳ", typeof(Int32));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("͍ϽӰӸӋԌ׾", typeof(float));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("͌ϪӰӖԣ", typeof(DashStyle));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("Iťɺͧѳ", typeof(String));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("Wţɦ", typeof(String));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("͋ϺӸӄ", typeof(Boolean));
				dt.Columns.Add(dtc);
				for (int i = 0; i < pPolys.Count; i ++)
				{
					Polygon p = pPolys[i];
					// Clearing the highlight first makes Color and Width the normal values rather
					// than the highlight ones. The HighLight setter raises no event.
					if (p.HighLight)
						p.HighLight = false;
					DataRow dr = dt.NewRow();
					dr["LŪɧͧѹ"] = i;
					dr["JŢɯͤ"] = p.Name;
					// The color is stored as its 32-bit ARGB integer.
					dr["Fūɯͭѳ"] = p.Color.ToArgb();
					dr["͍ϽӰӸӋԌ׾"] = p.Width;
					dr["͌ϪӰӖԣ"] = p.Style;
					dr["Iťɺͧѳ"] = p.Layer;
					dr["Wţɦ"] = p.Tag;
					dr["͋ϺӸӄ"] = p.Locked;
					dt.Rows.Add(dr);

				}
				return dt;
			}
			catch(Exception e)
			{
				// Any failure while the table is built is thrown again as MissingDataException,
				// carrying the original message.
				throw new MissingDataException(e.Message, StringDecoder.Decode(""));
			}
			finally
			{
				if (dtc != null)
					dtc.Dispose();
			}


		}


		public DataTable ToPointsDataTable()
		{
			DataTable dt = new DataTable("輶蘏赤賖赥迾" + "ͅϾӶӋֶ̀ȭȶػ");

			// Create the standard variables to access the DataColumn objects needed.
			DataColumn dtc = null;

			try
			{	
				
				dtc = new DataColumn("LŪɧͧѹ", typeof(Int32));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("ͅϾӶӋֶ̀ȭȶػ", typeof(Int32));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("X", typeof(float));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("Y", typeof(float));
				dt.Columns.Add(dtc);
				
				// There is one row per vertex, ordered by polygon and then by vertex. The first
				// two columns hold the polygon index and the vertex index.
				for (int i = 0; i < Count; i ++)
				{
					PointF[] pPoints = this[i].Points;
					for (int j = 0; j < pPoints.Length; j ++)
					{
						DataRow dr = dt.NewRow();
						dr["LŪɧͧѹ"] = i;
						dr["ͅϾӶӋֶ̀ȭȶػ"] = j;
						dr["X"] = pPoints[j].Y;
						dr["Y"] = pPoints[j].X;
					
						dt.Rows.Add(dr);
					}
				}
				return dt;
			}
			catch(Exception e)
			{
				throw new MissingDataException(e.Message, StringDecoder.Decode(""));
			}
			finally
			{
				if (dtc != null)
					dtc.Dispose();
			}


		}


		public DataTable ToInfoDataTable()
		{
			DataTable dt = new DataTable("輶蘏赤賏难跣ⶵ贺");

			// Create the standard variables to access the DataColumn objects needed.
			DataColumn dtc = null;

			try
			{	
				
				dtc = new DataColumn("LŪɧͧѹ", typeof(Int32));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("Hŧɸ", typeof(object));
				dt.Columns.Add(dtc);
				dtc = new DataColumn("͇ϲӱ", typeof(object));
				dt.Columns.Add(dtc);
				
				for (int i = 0; i < Count; i ++)
				{
					// Info is enumerated as a Hashtable, so the rows for one polygon come in no
					// set order. A polygon with an empty table adds no rows. Keys and values go
					// into the object columns unchanged.
					Hashtable ht = this[i].Info;
					foreach (DictionaryEntry de in ht)
					{
						DataRow dr = dt.NewRow();
						dr["LŪɧͧѹ"] = i;
						dr["Hŧɸ"] = de.Key;
						dr["͇ϲӱ"] = de.Value;
					
						dt.Rows.Add(dr);
					}
				}
				return dt;
			}
			catch(Exception e)
			{
				throw new MissingDataException(e.Message, StringDecoder.Decode(""));
			}
			finally
			{
				if (dtc != null)
					dtc.Dispose();
			}


		}

		/// <summary>
		/// Event to receive that a polygon will change.
		/// </summary>
		private void OnDataBeforeChange (object sender, EventArgs e)
		{
			// The polygon that raised the event is not passed on. Listeners receive the collection
			// as sender and must find the changed polygon themselves.
			OnBeforeChange();
		}


		/// <summary>
		/// Event to receive that a polygon changed.
		/// </summary>
		private void OnDataChanged (object sender, EventArgs e)
		{
			OnChanged();
		}
		
		#endregion
	
	}
}
