/*
 * Places solar panel rectangles on a roof drawing and, when asked, adds a printed header and
 * labelled dimension chains. The constructor looks up the panel's size, clearances, weight,
 * wattage, price and link in the job's panel table. Callers then set the roof shape, the A/B/C
 * lengths, four roof points, edge clearances, zigzag flag and layout start before calling
 * DrawLayout. DrawLayout picks one of five drawing methods by roof shape. Each of these derives a
 * nominal pitch from panel size plus clearance and fits whole rows between the lower and upper
 * clearances. It then fits panels in each row between the left and right limits, adds one
 * AnnotationBox per panel to the canvas and returns how many it placed, and when printing it adds
 * the job title, a maker/model/count line and dimension lines built from the same geometry.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using App.Drawing;


namespace App.Dialogs
{
	/// <summary>
	/// Lays out solar panels on a roof drawing
	/// </summary>
	public class PanelLayout
	{
    /// <summary>
    /// Prefix placed inside the parentheses that are appended to rethrown exception messages,
    /// followed by a per-method tag; for example, a failure in the flat layout ends with this
    /// prefix followed by "LayoutRect".
    /// </summary>
    private string MODULE_NAME = "clsFlatRoof.";

    /// <summary>
    /// Job that owns this layout. LoadSolarPanel reads its panel table during construction, and the
    /// layout methods read its title and order number when printing, so it must be set before any
    /// other call.
    /// </summary>
    private SolarQuote mobjJob = null;

    private string mstrMaker = string.Empty;
		private string mstrName = string.Empty;
		/// <summary>
		/// Panel width and height as read from the panel table; every layout method adds the
		/// clearances to these to get the pitch between neighbouring panel positions.
		/// </summary>
		private SizeF mszSize = SizeF.Empty;
		private float mfltHClearance = 0;		// Horizontal clearance between solar panels
		private float mfltVClearance = 0;		// Vertical clearance between solar panels 
		private float mfltWeight = 0;			// Weight
		private float mfltMaxWatt = 0;			// Maximum watt
		private decimal mintPrice = 0;			// Price
		private string mstrUrl = string.Empty;	// Product url
		private string mstrRoofShape = string.Empty;	// Roof shape
		/// <summary>
		/// Roof lengths whose role depends on the shape method: B is always the vertical extent
		/// used to count rows, A is the horizontal extent in the flat layout, the gable and
		/// reversed layouts put the right side at A + C, and the reversed sloped layout measures
		/// its bottom chain on C.
		/// </summary>
		private float mfltALength = 0;			// A Length
		private float mfltBLength = 0;			// B Length
		private float mfltCLength = 0;			// C Length
		/// <summary>
		/// Roof corners indexed 0 to 3. The slanted-edge layouts build the left edge from points 0
		/// and 3 and the right edge from points 1 and 2, and every dimension chain measures from
		/// these points, so the array needs at least four entries before DrawLayout.
		/// </summary>
		private PointF[] mprfRoofPoints = null;	// Roof points
		private float mfltLeftClearance = 0;		// Left Clearance
		private float mfltRightClearance = 0;		// Right Clearance
		private float mfltLowerClearance = 0;		// Lower Clearance
		private float mfltUpperClearance = 0;		// Upper Clearance
		/// <summary>
		/// Chooses the step used to move a row's start inward when the left edge cuts into it: half
		/// a pitch when true, a full pitch when false.
		/// </summary>
		private bool mblnZigzag = false;			// Zigzag layout
    /// <summary>
    /// When equal to "좌상", the panel block is anchored against the upper clearance instead of the
    /// lower one; any other value, including empty, keeps the lower anchoring.
    /// </summary>
    private string mstrLayoutStart = string.Empty;    // Layout start

    #region Constructor

    /// <summary>
    /// The job is stored first because LoadSolarPanel reads its panel table. The maker and name
    /// passed here are kept for labels and also serve as the lookup keys. If there is no table or
    /// no matching row, size, clearances and the other panel data stay at zero.
    /// </summary>
    public PanelLayout(SolarQuote _job, string _maker, string _name)
		{
			mobjJob = _job;
			mstrMaker = _maker;
			mstrName = _name;
			LoadSolarPanel(_maker, _name);
		}    
		#endregion

		#region Property
		/// <summary>
		/// Solar panel maker
		/// </summary>
		public string Maker
		{
			get
			{
				return mstrMaker;
			}
			set
			{
				mstrMaker = value;
			}
		}

		/// <summary>
		/// Solar panel name
		/// </summary>
		public string Name
		{
			get
			{
				return mstrName;
			}
			set
			{
				mstrName = value;
			}
		}

		/// <summary>
		/// Size of solar panel
		/// </summary>
		public SizeF Size
		{
			get
			{
				return mszSize;
			}
			set
			{
				mszSize = value;
			}
		}

		/// <summary>
		/// Nominal size of solar panel
		/// </summary>
		public SizeF NominalSize
		{
			get
			{
				// Pitch of one panel slot: panel size plus the clearance on each axis, e.g. 1000 ×
				// 1600 with clearances 20 and 30 gives 1020 × 1630.
				return new SizeF(mszSize.Width + mfltHClearance, mszSize.Height + mfltVClearance);
			}
		}
		/// <summary>
		/// Size of solar panel [square meter]
		/// </summary>
		public float Area
		{
			get
			{
				// Divides by one million to turn square millimetres into square metres, e.g. 1000
				// × 1600 gives 1.6.
				return (mszSize.Width * mszSize.Height) / 1000000 ;
			}
		}

		/// <summary>
		/// Nominal Size is  Size + Clearance  [square meter]
		/// </summary>
		public float NominalArea
		{
			get
			{
				// Same conversion applied to the nominal size, e.g. 1020 × 1630 gives 1.6626.
				return (NominalSize.Width * NominalSize.Height) / 1000000;
			}
		}

		/// <summary>
		/// [Width mm] X [Height mm]
		/// </summary>
		public string SizeString 
		{
			get
			{
				// Uses the default float text of the current culture, e.g. width 1000 and height
				// 1600 give "1000X1600"; the layout methods attach this text to every placed
				// panel.
				return mszSize.Width.ToString() + "X" + mszSize.Height.ToString(); 
			}
		}

		/// <summary>
		/// Nominal Size String = Size + Clearance  [Width mm] X [Height mm]
		/// </summary>
		public string NominalSizeString 
		{
			get
			{
				// Adds the clearances before formatting so it agrees with NominalSize, e.g.
				// "1020X1630".
				return (mszSize.Width + mfltHClearance).ToString() + "X" + (mszSize.Height + mfltVClearance).ToString(); 
			}
		}

		/// <summary>
		/// Horizontal clearance between solar panels
		/// </summary>
		public float HClearance
		{
			get
			{
				return mfltHClearance;
			}
			set
			{
				mfltHClearance = value;
			}
		}

		/// <summary>
		/// Vertical clearance between solar panels
		/// </summary>
		public float VClearance
		{
			get
			{
				return mfltVClearance;
			}
			set
			{
				mfltVClearance = value;
			}
		}
		/// <summary>
		/// Weight
		/// </summary>
		public float Weight
		{
			get
			{
				return mfltWeight;
			}
			set
			{
				mfltWeight = value;
			}
		} 

		/// <summary>
		/// Maximum watt
		/// </summary>
		public float MaxWatt
		{
			get
			{
				return mfltMaxWatt;
			}
			set
			{
				mfltMaxWatt = value;
			}
		}

		/// <summary>
		/// Price
		/// </summary>
		public decimal Price
		{
			get
			{
				return mintPrice;
			}
			set
			{
				mintPrice = value;
			}
		}

		/// <summary>
		/// Product URL
		/// </summary>
		public string Url
		{
			get
			{
				return mstrUrl;
			}
			set
			{
				mstrUrl = value;
			}
		}
			
		/// <summary>
		/// Roof Shape
		/// </summary>
		public string RoofShape
		{
			get
			{
				return mstrRoofShape;
			}
			set
			{
				mstrRoofShape = value;
			}
		}

		/// <summary>
		/// A Length
		/// </summary>
		public float ALength
		{
			get
			{
				return mfltALength;
			}
			set
			{
				mfltALength = value;
			}
		}

		/// <summary>
		/// B Length
		/// </summary>
		public float BLength
		{
			get
			{
				return mfltBLength;
			}
			set
			{
				mfltBLength = value;
			}
		}

		/// <summary>
		/// C Length
		/// </summary>
		public float CLength
		{
			get
			{
				return mfltCLength;
			}
			set
			{
				mfltCLength = value;
			}
		}

		/// <summary>
		/// Roof Points
		/// </summary>
		public PointF[] RoofPoints
		{
			get
			{
				return mprfRoofPoints;
			}
			set
			{
				mprfRoofPoints = value;
			}
		}

		/// <summary>
		/// Left Clearance
		/// </summary>
		public float LeftClearance
		{
			get
			{
				return mfltLeftClearance;
			}
			set
			{
				mfltLeftClearance = value;
			}
		}

		/// <summary>
		/// Right Clearance
		/// </summary>
		public float RightClearance
		{
			get
			{
				return mfltRightClearance;
			}
			set
			{
				mfltRightClearance = value;
			}
		}

		/// <summary>
		/// Lower Clearance
		/// </summary>
		public float LowerClearance
		{
			get
			{
				return mfltLowerClearance;
			}
			set
			{
				mfltLowerClearance = value;
			}
		}

		/// <summary>
		/// Upper Clearance
		/// </summary>
		public float UpperClearance
		{
			get
			{
				return mfltUpperClearance;
			}
			set
			{
				mfltUpperClearance = value;
			}
		}

		/// <summary>
		/// Zigzag layout : true = yes, false = no
		/// </summary>
		public bool Zigzag
		{
			get
			{
				return mblnZigzag;
			}
			set
			{
				mblnZigzag = value;
			}
		}

    /// <summary>
    /// Layout start
    /// </summary>
    public string LayoutStart
    {
      get
      {
        return mstrLayoutStart;
      }
      set
      {
        mstrLayoutStart = value;
      }
    }
		#endregion

		#region Function
		/// <summary>
		/// Layout Solar Panels
		/// </summary>
		/// <param name="_draw">Drawing canvas</param>
		/// <param name="_print">Whether
    /// print out job subject</param>
		public int DrawLayout(DrawingCanvas _draw, bool _print)
    {
      // Dispatches on RoofShape by comparing it with four strings decoded at run time by
      // StringDecoder. A value matching none of them, including an empty one, falls through to the
      // reversed sloped layout.
      try
      {
        if (this.mstrRoofShape == StringDecoder.Decode("镴撻嵣"))
        {
          return DrawFlatLayout(_draw, _print);
        }
        else if (this.mstrRoofShape == StringDecoder.Decode("史幣"))
        {
          return DrawSlopedLayout(_draw, _print);
        }
        else if (this.mstrRoofShape == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न"))
        {
          return DrawGableLayout(_draw, _print);
        }
        else if (this.mstrRoofShape == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"))
        {
          return DrawReversedLayout(_draw, _print);
        }
        else
        {
          return DrawReversedSlopedLayout(_draw, _print);
        }        
      }
      catch (Exception e)
      {
        // Any failure, including the tagged exceptions from the layout methods, is rethrown as a
        // new ApplicationException that carries only the message text, so the original exception
        // type does not reach the caller.
        throw new ApplicationException(e.Message);
      }
		}

    /// <summary>
    /// Layout Solar Panels
    /// </summary>
    /// <param name="_draw">Drawing canvas</param>
    /// <param name="_print">Whether
    /// print out job subject</param>
    public int DrawFlatLayout(DrawingCanvas _draw, bool _print)
    {

      try
      {
        // Nominal pitch per panel slot; all positions and counts below step by these values rather
        // than by the bare panel size.
        float w0 = this.mszSize.Width + mfltHClearance;
        float h0 = this.mszSize.Height + mfltVClearance;

        // Whole columns between the left and right clearances and whole rows between the lower and
        // upper clearances. The int cast drops the partial panel, e.g. usable width 9400 with
        // pitch 1050 gives 8 columns.
        int cnt0 = (int)((mfltALength - mfltLeftClearance - mfltRightClearance) / w0);
        int cnt1 = (int)((mfltBLength - mfltLowerClearance - mfltUpperClearance) / h0);

        // adjust Left Clearance
        float x = mfltLeftClearance + (mfltALength - mfltLeftClearance - mfltRightClearance - cnt0 * w0) / 2;
        // x above centres the block by splitting the leftover width equally: with A 10000, side
        // clearances 300 and pitch 1050, 8 columns use 8400 of 9400, so x = 300 + 500 = 800. The
        // first row's y is one vertical pitch above the lower clearance, and each later row adds
        // h0.
        float y = mfltLowerClearance + h0;

        PointF p;
        SizeF sz = new SizeF(w0, h0);
        // Part name stored on every panel box: the name text of the SolarPanel enum member.
        string pname = Enum.Format(typeof(RoofPart), RoofPart.SolarPanel, "G");

        // Top anchoring picks the start so that the last row's y lands exactly on B minus the
        // upper clearance. For example, B 5000, clearances 300 and pitch 1700 give 2 rows at y
        // 3000 and 4700 instead of 2000 and 3700.
        if (mstrLayoutStart == "좌상")
        {
          y = mfltBLength - mfltUpperClearance - cnt1 * h0 + h0;
        }

        // Keeps the row start so x can be reset after each row.
        p = new PointF(x, y);

        for (int j = 0; j < cnt1; j++)
        {
          for (int i = 0; i < cnt0; i++)
          {
            // Each box gets the full nominal size, so neighbouring boxes touch and the clearance
            // is drawn as part of each box; the Info entries carry maker, size text and both
            // clearances.
            AnnotationBox rect = new AnnotationBox(new PointF(x, y), sz, mstrName, Color.Blue, 1, DashStyle.Solid, pname);

            rect.Info.Add(Resources.Spec.ItemMaker, mstrMaker);
            rect.Info.Add(Resources.Spec.ItemSize, SizeString);
            rect.Info.Add(Resources.Spec.ItemHClearance, mfltHClearance);
            rect.Info.Add(Resources.Spec.ItemVClearance, mfltVClearance);

            _draw.Rectangles.Add(rect);
            x += w0;
          }
          y += h0;
          // Back to the remembered start, so every row in the flat layout begins at the same x.
          x = p.X;
        }
        // The header and dimensions are added only when printing is requested; the panel boxes
        // above are added either way.
        if (_print)
        {
          // Print out Job Subject
          string s0 = mobjJob.JobTitle;
          // A non-empty order number is prefixed in square brackets, e.g. order A1 and title T
          // give "[A1]T".
          if (mobjJob.OrderNumber != string.Empty)
          {
            s0 = "[" + mobjJob.OrderNumber + "]" + mobjJob.JobTitle;
          }

          // The header is anchored at the canvas margins and converted to model coordinates, so it
          // follows the page corner; the second line sits 25 canvas units lower in a smaller font.
          PointF p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin));

          pname = Enum.Format(typeof(RoofPart), RoofPart.Text, "G");
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 12), Color.Black, pname);

          // The second header line carries maker, model and the placed count cnt0 × cnt1.
          s0 = "제조사 : " + mstrMaker + ", 모델 : " + mstrName + ", 사이즈 : " + (cnt0 * cnt1).ToString() + "장";
          p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin + 25));
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 9), Color.Black, pname);

          // Terminator sizes and the offset fv are divided by the canvas ratio to turn fixed
          // numbers into model units, e.g. ratio 0.1 makes fv 200 and the terminators 30.
          float ratio = _draw.Ratio;

          _draw.Dimensions.StartShape = TerminatorStyle.Circle;
          _draw.Dimensions.EndShape = TerminatorStyle.Circle;
          _draw.Dimensions.StartSize = new SizeF(3 / ratio, 3 / ratio);
          _draw.Dimensions.EndSize = new SizeF(3 / ratio, 3 / ratio);

          float fv = 20f / ratio;
          float fh = fv;

          // Horizontal direction first
          PointF from, to;

          // Bottom chain: from roof point 0 to the block's left end (recomputed with the same
          // centring formula as x), then the block labelled with its column count and pitch, then
          // on to roof point 1, so the three spans add up to the point 0 to point 1 width.
          from = RoofPoints[0];
          to = new PointF(mfltLeftClearance + (mfltALength - mfltLeftClearance - mfltRightClearance - cnt0 * w0) / 2, from.Y);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = new PointF(to.X + cnt0 * w0, from.Y);
          String s1 = "장 × " + cnt0.ToString() + "열 @" + w0.ToString() + ")";
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          // The overall bottom width is added with fh doubled, so its offset differs from that of
          // the three partial spans.
          fh = fv * 2;
          from = RoofPoints[0];
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv;
          // Top edge: only the left and right clearances are measured, forward from point 3 and
          // back from point 2, both at point 3's height.
          from = RoofPoints[3];
          to = new PointF(from.X + mfltLeftClearance, from.Y);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);
          from = new PointF(RoofPoints[2].X - mfltRightClearance, from.Y);
          to = RoofPoints[2];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          // Vertical direction next
          from = RoofPoints[0];
          // Left side: from point 0 to the lower clearance, then from B minus the upper clearance
          // to point 3; each label is the y difference.
          to = new PointF(from.X, mfltLowerClearance);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          from = new PointF(from.X, mfltBLength - mfltUpperClearance);
          to = RoofPoints[3];
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          // Right side: the first span runs to the lower clearance, or with top anchoring to the
          // bottom of the panel block so that it absorbs the spare height. The middle span is the
          // block height labelled with the row count and pitch, and the last span runs to point 2.
          from = RoofPoints[1];
          to = new PointF(from.X, mfltLowerClearance);
          if (mstrLayoutStart == "좌상")
          {
            to = new PointF(from.X, mfltBLength - mfltUpperClearance - cnt1 * h0);
          }
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);


          from = to;
          to = new PointF(from.X, from.Y + cnt1 * h0);

          s1 = "장 × " + cnt1.ToString() + "열 @" + h0.ToString() + ")";
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = RoofPoints[2];
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);


          // Overall right height from point 1 to point 2, with the same doubled offset as the
          // overall width.
          fh = fv * 2;
          from = RoofPoints[1];
          to = RoofPoints[2];
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);
        }   // print job subject

        // The returned count is the product of the two fits, which is the number of boxes the
        // loops added when both counts are positive.
        return cnt0 * cnt1;
      }
      catch (Exception e)
      {
        // Rethrows with the module prefix and this method's tag appended to the message.
        throw new ApplicationException(e.Message + "(" + this.MODULE_NAME + "LayoutRect" + ")");
      }
    }

    /// <summary>
    /// Layout Solar Panels
    /// </summary>
    /// <param name="_draw">Drawing canvas</param>
    /// <param name="_print">Whether
    /// print out job subject</param>
    public int DrawSlopedLayout(DrawingCanvas _draw, bool _print)
    {

      try
      {
        // Same nominal pitch as in the flat layout.
        float w0 = this.mszSize.Width + mfltHClearance;
        float h0 = this.mszSize.Height + mfltVClearance;

        // Left roof edge from point 0 to point 3. a1 and b1 are the sine and cosine of its angle
        // at point 0 in degrees; the clearances are divided by a1 to get horizontal shifts, and
        // multiplied by a1 and b1 to draw the clearance markers.
        LineAnnotation line = new LineAnnotation(this.mprfRoofPoints[0], this.mprfRoofPoints[3]);

        float az = line.AngleTo(this.mprfRoofPoints[0]);

        float a1 = (float)Math.Sin((az * System.Math.PI) / 180);
        float b1 = (float)Math.Cos((az * System.Math.PI) / 180);

        // Each edge line is moved along x by clearance / a1 at both end points, so it stays
        // parallel; the left edge moves right and the right edge left. For example, clearance 300
        // with a1 0.5 gives a shift of 600.
        PointF LPnt0 = new PointF(this.mprfRoofPoints[0].X + (mfltLeftClearance / a1), this.mprfRoofPoints[0].Y);
        PointF LPnt3 = new PointF(this.mprfRoofPoints[3].X + (mfltLeftClearance / a1), this.mprfRoofPoints[3].Y);

        PointF RPnt1 = new PointF(this.mprfRoofPoints[1].X - (mfltRightClearance / a1), this.mprfRoofPoints[1].Y);
        PointF RPnt2 = new PointF(this.mprfRoofPoints[2].X - (mfltRightClearance / a1), this.mprfRoofPoints[2].Y);
        LineAnnotation LLine = new LineAnnotation(LPnt0, LPnt3);
        LineAnnotation RLine = new LineAnnotation(RPnt1, RPnt2);
        // Row count comes from the band between the lower and upper clearances; the start y and
        // the top anchoring below follow the flat layout.
        int rectCnt = (int)((this.mfltBLength - mfltLowerClearance - mfltUpperClearance) / h0);

        float y = mfltLowerClearance + h0;

        if (mstrLayoutStart == "좌상")
        {
          y = this.mfltBLength - this.mfltUpperClearance - rectCnt * h0 + h0;
        }

        // The shifted edges are cut at the first row's y and colCnt whole panels are centred
        // between them, e.g. xl 800, xr 9500 and pitch 1050 give 8 columns (8400) and x = 800 +
        // 150 = 950.
        float xl = LLine.IntersectXAtY(y);
        float xr = RLine.IntersectXAtY(y);
        int colCnt = (int)((xr - xl) / w0);
        float x = xl + (xr - xl - colCnt * w0) / 2;
        PointF p = new PointF(x, y);
        SizeF sz = new SizeF(w0, h0);
        string pname = Enum.Format(typeof(RoofPart), RoofPart.SolarPanel, "G");
        // Counts the boxes actually added, since colCnt changes from row to row and no product of
        // counts applies.
        int panelCnt = 0;

        for (int j = 0; j < rectCnt; j++)
        {
          for (int i = 0; i < colCnt; i++)
          {
            panelCnt++;
            AnnotationBox rect = new AnnotationBox(new PointF(x, y), sz, this.mstrName, Color.Blue, 1, DashStyle.Solid, pname);

            rect.Info.Add(Resources.Spec.ItemMaker, this.mstrMaker);
            rect.Info.Add(Resources.Spec.ItemSize, this.SizeString);
            rect.Info.Add(Resources.Spec.ItemHClearance, this.mfltHClearance);
            rect.Info.Add(Resources.Spec.ItemVClearance, this.mfltVClearance);

            _draw.Rectangles.Add(rect);
            x += w0;
          }
          // After each row the left edge is re-read at the next row's y. xr is not re-read, so the
          // right side narrows only through the colCnt reductions below.
          y += h0;
          xl = LLine.IntersectXAtY(y);
          x = p.X;

          // shift the row start inside the left edge
          if (xl > p.X)
          {
            // If the left edge now lies right of the previous start, the start steps inward until
            // it is no longer left of xl, colCnt shrinks with each step, and the new start is kept
            // in p for the next row's comparison.
            while (x < xl)
            {
              // A zigzag step is half a pitch and drops one column; a plain step is a full pitch
              // and drops two. For example, 8 columns with the edge 400 past the start become 7
              // columns from x + 525 with zigzag, or 6 from x + 1050 without. The reduced colCnt
              // carries on to all later rows.
              if (this.mblnZigzag)
              {
                x += w0 / 2;
                colCnt -= 1;
              }
              else
              {
                x += w0;
                colCnt -= 2;
              }
            }
            p = new PointF(x, y);
          }
        }
        if (_print)
        {
          // Print out Job Subject
          string s0 = this.mobjJob.JobTitle;
          if (this.mobjJob.OrderNumber != string.Empty)
          {
            s0 = "[" + this.mobjJob.OrderNumber + "]" + this.mobjJob.JobTitle;
          }

          PointF p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin));

          pname = Enum.Format(typeof(RoofPart), RoofPart.Text, "G");
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 12), Color.Black, pname);

          // The printed count is panelCnt, the number of boxes actually added.
          s0 = "제조사 : " + mstrMaker + ", 모델 : " + mstrName + ", 사이즈 : " + panelCnt.ToString() + "장";
          p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin + 25));
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 9), Color.Black, pname);

          float ratio = _draw.Ratio;

          _draw.Dimensions.StartShape = TerminatorStyle.Circle;
          _draw.Dimensions.EndShape = TerminatorStyle.Circle;
          _draw.Dimensions.StartSize = new SizeF(3 / ratio, 3 / ratio);
          _draw.Dimensions.EndSize = new SizeF(3 / ratio, 3 / ratio);

          float fv = 20f / ratio;
          float fh = fv;

          // Horizontal direction first
          PointF from, to;

          // The loop changed x and colCnt, so the first row's limits, column count and centred
          // start are recomputed here for the bottom chain.
          y = this.mfltLowerClearance + h0;
          if (mstrLayoutStart == "좌상")
          {
            y = this.mfltBLength - this.mfltUpperClearance - rectCnt * h0 + h0;
          }

          xl = LLine.IntersectXAtY(y);
          xr = RLine.IntersectXAtY(y);
          colCnt = (int)((xr - xl) / w0);
          x = xl + (xr - xl - colCnt * w0) / 2;

          from = RoofPoints[0];
          to = new PointF(x, from.Y);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
          String s1;

          from = to;
          // The block's end point is placed at y 0; its label uses only the x difference.
          to = new PointF(to.X + colCnt * w0, 0);
          s1 = "장 × " + colCnt.ToString() + "열 @" + w0.ToString() + ")";
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv * 2;

          from = RoofPoints[0];
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv;
          // Top chain: from x 0 at height B to point 3, across the top edge to point 2, then to A
          // at height B.
          from = new PointF(0, this.mfltBLength);
          to = RoofPoints[3];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = RoofPoints[2];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = new PointF(this.mfltALength, mfltBLength);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);
          // Clearance markers start a quarter of (A − C) in from each side at mid-height. Each
          // runs clearance × a1 along x and clearance × b1 down in y and is labelled with the
          // clearance value; the right marker is passed end point first.
          from = new PointF((mfltALength - mfltCLength) / 4, mfltBLength / 2);
          to = new PointF(from.X + this.mfltLeftClearance * a1, from.Y - mfltLeftClearance * b1);
          s0 = mfltLeftClearance.ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);
          from = new PointF(this.mfltALength - (this.mfltALength - mfltCLength) / 4, mfltBLength / 2);
          to = new PointF(from.X - mfltRightClearance * a1, from.Y - mfltRightClearance * b1);
          s0 = mfltRightClearance.ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(to, from, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          // Vertical direction next
          from = RoofPoints[0];
          // Left side: the lower clearance measured up from point 0, then the upper clearance from
          // B minus that clearance up to B on the same x.
          to = new PointF(from.X, mfltLowerClearance);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          from = new PointF(from.X, this.mfltBLength - this.mfltUpperClearance);
          to = new PointF(from.X, this.mfltBLength);

          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          // The right-side chain works like the flat layout's but ends at B instead of point 2,
          // and the overall height runs from point 1 to B.
          from = RoofPoints[1];
          to = new PointF(from.X, mfltLowerClearance);
          if (mstrLayoutStart == "좌상")
          {
            to = new PointF(from.X, this.mfltBLength - this.mfltUpperClearance - rectCnt * h0);
          }
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = new PointF(from.X, from.Y + rectCnt * h0);

          s1 = "장 × " + rectCnt.ToString() + "열 @" + h0.ToString() + ")";
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = new PointF(from.X, this.mfltBLength);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv * 2;
          from = RoofPoints[1];
          to = new PointF(from.X, this.mfltBLength);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);
        }   // print job subject

        // Returns the counted boxes, not a product of row and column counts.
        return panelCnt;
      }
      catch (Exception e)
      {
        // Rethrows with the module prefix and this method's tag appended.
        throw new ApplicationException(e.Message + "(" + this.MODULE_NAME + "LayoutLTrap" + ")");
      }
    }

    /// <summary>
    /// Layout Solar Panels
    /// </summary>
    /// <param name="_draw">Drawing canvas</param>
    /// <param name="_print">Whether
    /// print out job subject</param>
    public int DrawGableLayout(DrawingCanvas _draw, bool _print)
    {
      try
      {
        float w0 = mszSize.Width + mfltHClearance;
        float h0 = mszSize.Height + mfltVClearance;

        // Edge lines, a1, b1 and the shifted inner edges are built as in the sloped layout.
        LineAnnotation line = new LineAnnotation(this.mprfRoofPoints[0], this.mprfRoofPoints[3]);

        float az = line.AngleTo(this.mprfRoofPoints[0]);

        float a1 = (float)Math.Sin((az * System.Math.PI) / 180);
        float b1 = (float)Math.Cos((az * System.Math.PI) / 180);

        PointF LPnt0 = new PointF(this.mprfRoofPoints[0].X + (mfltLeftClearance / a1), this.mprfRoofPoints[0].Y);
        PointF LPnt3 = new PointF(this.mprfRoofPoints[3].X + (mfltLeftClearance / a1), this.mprfRoofPoints[3].Y);

        PointF RPnt1 = new PointF(this.mprfRoofPoints[1].X - (mfltRightClearance / a1), this.mprfRoofPoints[1].Y);
        PointF RPnt2 = new PointF(this.mprfRoofPoints[2].X - (mfltRightClearance / a1), this.mprfRoofPoints[2].Y);

        LineAnnotation LLine = new LineAnnotation(LPnt0, LPnt3);
        LineAnnotation RLine = new LineAnnotation(RPnt1, RPnt2);

        // Row count and the start y, including top anchoring, follow the flat layout.
        int rectCnt = (int)((this.mfltBLength - mfltLowerClearance - mfltUpperClearance) / h0);

        float y = mfltLowerClearance + h0;

        // adjust Lower Clearance
        if (mstrLayoutStart == "좌상")
        {
          y = this.mfltBLength - this.mfltUpperClearance - rectCnt * h0 + h0;
        }

        // The left limit is read at the row's y and the right limit one pitch lower, at y − h0.
        float xl = LLine.IntersectXAtY(y);
        float xr = RLine.IntersectXAtY(y - h0);
        // xt is the right limit one pitch below the top row's y, and xm is the midpoint between
        // the first row's left limit and xt.
        float xt = RLine.IntersectXAtY(y + (rectCnt - 2) * h0);
        float xm = xl + (xt - xl) / 2;
        // The start steps back from xm by as many whole half-pitches as fit before xl, then is cut
        // to a whole unit, so x lands at xl or up to half a pitch right of it on a grid anchored
        // at xm. For example, xl 300, xm 4900 and pitch 1000 give 9 half-steps and x = 400.
        float x = (int)(xm - (int)((xm - xl) / (w0 / 2)) * w0 / 2);
        PointF p = new PointF(x, y);

        SizeF sz = new SizeF(w0, h0);

        string pname = Enum.Format(typeof(RoofPart), RoofPart.SolarPanel, "G");
        int rectCnt0 = 0;

        for (int j = 0; j < rectCnt; j++)
        {
          // Panels are added while the next one ends at or before xr, so each row's length follows
          // the right edge instead of a fixed column count.
          while (x + w0 <= xr)
          {
            rectCnt0 += 1;
            AnnotationBox rect = new AnnotationBox(new PointF(x, y), sz, mstrName, Color.Blue, 1, DashStyle.Solid, pname);

            rect.Info.Add(Resources.Spec.ItemMaker, mstrMaker);
            rect.Info.Add(Resources.Spec.ItemSize, SizeString);
            rect.Info.Add(Resources.Spec.ItemHClearance, mfltHClearance);
            rect.Info.Add(Resources.Spec.ItemVClearance, mfltVClearance);
            _draw.Rectangles.Add(rect);
            x += w0;
          }
          // Both limits are re-read for the next row. The start shifts inward as in the sloped
          // layout but no count changes, because the while condition above already bounds each
          // row.
          y += h0;
          xl = LLine.IntersectXAtY(y);
          xr = RLine.IntersectXAtY(y - h0);
          x = p.X;

          // shift the row start inside the left edge
          if (xl > p.X)
          {
            // Steps half a pitch with zigzag, otherwise a full pitch, until the start is no longer
            // left of xl.
            while (x < xl)
            {
              if (this.mblnZigzag)
              {
                x += w0 / 2;
              }
              else
              {
                x += w0;
              }
            }
            p = new PointF(x, y);
          }
        }
        if (_print)
        {
          // Print out Job Subject
          string s0 = mobjJob.JobTitle;
          if (mobjJob.OrderNumber != string.Empty)
          {
            s0 = "[" + mobjJob.OrderNumber + "]" + mobjJob.JobTitle;
          }

          PointF p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin));

          pname = Enum.Format(typeof(RoofPart), RoofPart.Text, "G");
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 12), Color.Black, pname);

          // The printed count is rectCnt0, the boxes actually added.
          s0 = "제조사 : " + mstrMaker + ", 모델 : " + mstrName + ", 사이즈 : " + rectCnt0.ToString() + "장";
          p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin + 25));
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 9), Color.Black, pname);

          float ratio = _draw.Ratio;

          _draw.Dimensions.StartShape = TerminatorStyle.Circle;
          _draw.Dimensions.EndShape = TerminatorStyle.Circle;
          _draw.Dimensions.StartSize = new SizeF(3 / ratio, 3 / ratio);
          _draw.Dimensions.EndSize = new SizeF(3 / ratio, 3 / ratio);

          float fv = 20f / ratio;
          float fh = fv;

          // Horizontal direction first
          y = this.mfltLowerClearance + h0;
          if (this.mstrLayoutStart == "좌상")
          {
            y = this.mfltBLength - this.mfltUpperClearance - rectCnt * h0 + h0;
          }

          // The first row's limits are re-read and x0 is rebuilt on the same half-pitch grid as x,
          // but without the whole-unit cut. colCnt is the number of whole pitches between x0 and
          // xr, used only for the block label.
          xl = LLine.IntersectXAtY(y);
          xr = RLine.IntersectXAtY(y - h0);
          float x0 = xm - (int)((xm - xl) / (w0 / 2)) * w0 / 2;

          int colCnt = (int)((xr - x0) / w0);

          PointF from, to;
          String s1;
          from = RoofPoints[0];
          to = new PointF(x0, from.Y);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          // The block's end point is placed at y 0; its label uses only the x difference.
          to = new PointF(to.X + colCnt * w0, 0);
          s1 = "장 × " + colCnt.ToString() + "열 @" + w0.ToString() + ")";
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv * 2;

          from = RoofPoints[0];
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          // The overall width continues from point 1 to A + C at point 1's height, which is the
          // right-hand extent of this shape.
          from = to;
          to = new PointF(mfltALength + mfltCLength, to.Y);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv;
          from = new PointF(0, mfltBLength);
          to = RoofPoints[3];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = RoofPoints[2];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          // The left clearance marker starts at half of C and mid-height and runs right by
          // clearance × a1 and down by clearance × b1. The right marker starts at A + C minus half
          // of C and runs left and up, passed end point first.
          from = new PointF(mfltCLength / 2, mfltBLength / 2);
          to = new PointF(from.X + mfltLeftClearance * a1, from.Y - mfltLeftClearance * b1);
          s0 = this.mfltLeftClearance.ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          from = new PointF(mfltALength + mfltCLength - mfltCLength / 2, mfltBLength / 2);
          to = new PointF(from.X - mfltRightClearance * a1, from.Y + mfltRightClearance * b1);
          s0 = this.mfltRightClearance.ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(to, from, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          // Vertical direction next
          from = RoofPoints[0];
          // Left side on point 0's x: up to the lower clearance, then from B minus the upper
          // clearance to B.
          to = new PointF(from.X, mfltLowerClearance);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          from = new PointF(from.X, mfltBLength - mfltUpperClearance);
          to = new PointF(from.X, mfltBLength);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          // Right side on the line x = A + C: from y 0 to the lower clearance or the block bottom,
          // then the block with its row count, then up to point 2's height.
          from = new PointF(mfltALength + mfltCLength, 0);
          to = new PointF(from.X, mfltLowerClearance);
          if (mstrLayoutStart == "좌상")
          {
            to = new PointF(from.X, mfltBLength - mfltUpperClearance - rectCnt * h0);
          }
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = new PointF(from.X, from.Y + rectCnt * h0);

          s1 = "장 × " + rectCnt.ToString() + "열 @" + h0.ToString() + ")";
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = RoofPoints[2];
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv * 2;
          // Overall right height from y 0 to point 2, with the doubled offset.
          from = new PointF(mfltALength + mfltCLength, 0);
          to = RoofPoints[2];
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);
        }   // print job subject
        // Returns the counted boxes.
        return rectCnt0;
      }
      catch (Exception e)
      {
        // Rethrows with the module prefix and this method's tag appended.
        throw new ApplicationException(e.Message + "(" + this.MODULE_NAME + "LayoutLTrap1" + ")");
      }
    }

    /// <summary>
    /// Layout Solar Panels
    /// </summary>
    /// <param name="_draw">Drawing canvas</param>
    /// <param name="_print">Whether
    /// print out job subject</param>
    public int DrawReversedLayout(DrawingCanvas _draw, bool _print)
    {

      try
      {

        float w0 = this.mszSize.Width + mfltHClearance;
        float h0 = this.mszSize.Height + mfltVClearance;

        LineAnnotation line = new LineAnnotation(this.mprfRoofPoints[0], this.mprfRoofPoints[3]);

        float az = line.AngleTo(this.mprfRoofPoints[0]);
        // Absolute values are taken here, so the horizontal shifts below move each edge inward
        // whatever the sign of the sine or cosine.
        float a1 = (float)Math.Abs(Math.Sin((az * System.Math.PI) / 180));
        float b1 = (float)Math.Abs(Math.Cos((az * System.Math.PI) / 180));

        PointF LPnt0 = new PointF(this.mprfRoofPoints[0].X + (mfltLeftClearance / a1), this.mprfRoofPoints[0].Y);
        PointF LPnt3 = new PointF(this.mprfRoofPoints[3].X + (mfltLeftClearance / a1), this.mprfRoofPoints[3].Y);

        PointF RPnt1 = new PointF(this.mprfRoofPoints[1].X - (mfltRightClearance / a1), this.mprfRoofPoints[1].Y);
        PointF RPnt2 = new PointF(this.mprfRoofPoints[2].X - (mfltRightClearance / a1), this.mprfRoofPoints[2].Y);

        LineAnnotation LLine = new LineAnnotation(LPnt0, LPnt3);
        LineAnnotation RLine = new LineAnnotation(RPnt1, RPnt2);

        int rectCnt = (int)((this.mfltBLength - mfltLowerClearance - mfltUpperClearance) / h0);

        // Rows are placed from the top down. Without top anchoring the first row's y is the lower
        // clearance plus the whole block height, e.g. lower 300 and 2 rows of 1700 give 3700; with
        // it, the first row sits at B minus the upper clearance.
        float y = mfltLowerClearance + rectCnt * h0;

        // adjust Upper Clearance
        if (this.mstrLayoutStart == "좌상")
        {
          y = this.mfltBLength - this.mfltUpperClearance;
        }

        // Unlike the gable layout, the left limit is read one pitch below y and the right limit at
        // y. xt is the right limit at the bottom row's y, and x is placed on the same half-pitch
        // grid about xm.
        float xl = LLine.IntersectXAtY(y - h0);
        float xr = RLine.IntersectXAtY(y);
        float xt = RLine.IntersectXAtY(y - (rectCnt - 1) * h0);
        float xm = xl + (xt - xl) / 2;
        float x = (int)(xm - (int)((xm - xl) / (w0 / 2)) * w0 / 2);
        PointF p = new PointF(x, y);

        SizeF sz = new SizeF(w0, h0);

        string pname = Enum.Format(typeof(RoofPart), RoofPart.SolarPanel, "G");

        // Holds the right end of the most recently placed panel for the printed chain; it stays 0
        // if no panel is placed.
        float lastX = 0;
        int rectCnt0 = 0;

        for (int j = 0; j < rectCnt; j++)
        {
          // Each row is filled while the next panel ends at or before xr.
          while (x + w0 <= xr)
          {
            rectCnt0++;
            AnnotationBox rect = new AnnotationBox(new PointF(x, y), sz, mstrName, Color.Blue, 1, DashStyle.Solid, pname);

            rect.Info.Add(Resources.Spec.ItemMaker, this.mstrMaker);
            rect.Info.Add(Resources.Spec.ItemSize, this.SizeString);
            rect.Info.Add(Resources.Spec.ItemHClearance, this.mfltHClearance);
            rect.Info.Add(Resources.Spec.ItemVClearance, this.mfltVClearance);
            _draw.Rectangles.Add(rect);
            x += w0;
            lastX = x;
          }
          // Moving down one pitch, both limits are re-read at the new row's heights, and the start
          // is stepped inward as in the gable layout without changing any count.
          y -= h0;
          xl = LLine.IntersectXAtY(y - h0);
          xr = RLine.IntersectXAtY(y);
          x = p.X;

          // shift the row start inside the left edge
          if (xl > p.X)
          {
            while (x < xl)
            {
              if (this.mblnZigzag)
              {
                x += w0 / 2;
              }
              else
              {
                x += w0;
              }
            }
            p = new PointF(x, y);
          }
        }
        if (_print)
        {
          // Print out Job Subject
          string s0 = mobjJob.JobTitle;
          if (mobjJob.OrderNumber != string.Empty)
          {
            s0 = "[" + mobjJob.OrderNumber + "]" + mobjJob.JobTitle;
          }

          PointF p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin));

          pname = Enum.Format(typeof(RoofPart), RoofPart.Text, "G");
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 12), Color.Black, pname);


          // The printed count is rectCnt0, the boxes actually added.
          s0 = "제조사 : " + mstrMaker + ", 모델 : " + mstrName + ", 사이즈 : " + rectCnt0.ToString() + "장";
          p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin + 25));
          _draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 9), Color.Black, pname);

          float ratio = _draw.Ratio;

          _draw.Dimensions.StartShape = TerminatorStyle.Circle;
          _draw.Dimensions.EndShape = TerminatorStyle.Circle;
          _draw.Dimensions.StartSize = new SizeF(3 / ratio, 3 / ratio);
          _draw.Dimensions.EndSize = new SizeF(3 / ratio, 3 / ratio);

          float fv = 20f / ratio;
          float fh = fv;

          // Horizontal direction first
          y = mfltLowerClearance;
          if (mstrLayoutStart == "좌상")
          {
            y = mfltBLength - mfltUpperClearance - rectCnt * h0;
          }

          // Here y is the block's lower boundary: the lower clearance, or B minus the upper
          // clearance minus the block height when top anchored. colCnt is the number of whole
          // pitches between that left limit and lastX, and x steps back from lastX by them. For
          // example, lastX 9400, xl 500 and pitch 1000 give 8 columns and x = 1400.
          xl = LLine.IntersectXAtY(y);
          int colCnt = (int)((lastX - xl) / w0);
          x = lastX - colCnt * w0;

          PointF from, to;
          from = RoofPoints[0];
          to = new PointF(x, from.Y);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          String s1;
          from = to;
          // The block's end point is placed at y 0; its label uses only the x difference.
          to = new PointF(to.X + colCnt * w0, 0);
          s1 = "장 × " + colCnt.ToString() + "열 @" + w0.ToString() + ")";
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv * 2;

          // The overall bottom width is split at point 0: from x 0 to point 0, then from point 0
          // to point 1, both with the doubled offset.
          from = new PointF(0, 0);
          to = RoofPoints[0];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
          from = to;
          to = RoofPoints[1];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv;
          // Top edge from point 3 to point 2, then on to A + C at the same height.
          from = RoofPoints[3];
          to = RoofPoints[2];
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = new PointF(mfltALength + mfltCLength, from.Y);
          s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          // The left clearance marker starts at half of C and mid-height and runs right and up by
          // clearance × a1 and × b1. The right marker starts at A + C minus half of C and runs
          // left and down, passed end point first.
          from = new PointF(mfltCLength / 2, mfltBLength / 2);
          to = new PointF(from.X + mfltLeftClearance * a1, from.Y + mfltLeftClearance * b1);
          s0 = mfltLeftClearance.ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          from = new PointF(mfltALength + mfltCLength - mfltCLength / 2, mfltBLength / 2);
          to = new PointF(from.X - mfltRightClearance * a1, from.Y - mfltRightClearance * b1);
          s0 = mfltRightClearance.ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(to, from, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

          // Vertical direction next
          from = new PointF(0, 0);
          // Left side on x 0: from y 0 to the lower clearance, then from B minus the upper
          // clearance to B.
          to = new PointF(from.X, mfltLowerClearance);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          from = new PointF(from.X, mfltBLength - mfltUpperClearance);
          to = new PointF(from.X, mfltBLength);

          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

          // Right side on x = A + C: to the lower clearance or the block bottom, then the block
          // with its row count, then to B.
          from = new PointF(mfltALength + mfltCLength, 0);
          to = new PointF(from.X, mfltLowerClearance);
          if (mstrLayoutStart == "좌상")
          {
            to = new PointF(from.X, mfltBLength - mfltUpperClearance - rectCnt * h0);
          }
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = new PointF(from.X, from.Y + rectCnt * h0);
          s1 = "장 × " + rectCnt.ToString() + "열 @" + h0.ToString() + ")";
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension) + s1;
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          from = to;
          to = new PointF(from.X, mfltBLength);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

          fh = fv * 2;
          // Overall right height from point 1 to B, with the doubled offset.
          from = RoofPoints[1];
          to = new PointF(from.X, mfltBLength);
          s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
          _draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);
        }   // print job subject
        // Returns the counted boxes.
        return rectCnt0;
      }
      catch (Exception e)
      {
        // Rethrows with the module prefix and this method's tag appended.
        throw new ApplicationException(e.Message + "(" + this.MODULE_NAME + "LayoutTrap1" + ")");
      }
    }

    /// <summary>
    /// Layout Solar Panels
    /// </summary>
    /// <param name="_draw">Drawing canvas</param>
    /// <param name="_print">Whether
    /// print out job subject</param>
    public int DrawReversedSlopedLayout(DrawingCanvas _draw, bool _print)
    {

      try
      {
				float w0 = this.mszSize.Width + mfltHClearance;
				float h0 = this.mszSize.Height + mfltVClearance;

				LineAnnotation line = new LineAnnotation(this.mprfRoofPoints[0], this.mprfRoofPoints[3]);

				float az = line.AngleTo(this.mprfRoofPoints[0]);
				float a1 = (float)Math.Abs(Math.Sin((az * System.Math.PI) / 180));
				float b1 = (float)Math.Abs(Math.Cos((az * System.Math.PI) / 180));

				PointF LPnt0 = new PointF(this.mprfRoofPoints[0].X + (mfltLeftClearance / a1), this.mprfRoofPoints[0].Y);
				PointF LPnt3 = new PointF(this.mprfRoofPoints[3].X + (mfltLeftClearance / a1), this.mprfRoofPoints[3].Y);

				PointF RPnt1 = new PointF(this.mprfRoofPoints[1].X - (mfltRightClearance / a1), this.mprfRoofPoints[1].Y);
				PointF RPnt2 = new PointF(this.mprfRoofPoints[2].X - (mfltRightClearance / a1), this.mprfRoofPoints[2].Y);

				LineAnnotation LLine = new LineAnnotation(LPnt0, LPnt3);
				LineAnnotation RLine = new LineAnnotation(RPnt1, RPnt2);

				int rectCnt = (int)((this.mfltBLength - mfltLowerClearance - mfltUpperClearance) / h0);

				// Rows are placed from the top down with the same start y as the reversed layout,
				// including top anchoring.
				float y = mfltLowerClearance + rectCnt * h0;

				// adjust Upper Clearance
				if (mstrLayoutStart == "좌상")
				{
					y = this.mfltBLength - this.mfltUpperClearance;
				}

				// Both limits are read one pitch below the first row's y, and colCnt whole panels
				// are centred between them as in the sloped layout.
				float xl = LLine.IntersectXAtY(y - h0);
				float xr = RLine.IntersectXAtY(y - h0);
				int colCnt = (int)((xr - xl) / w0);
				float x = xl + (xr - xl - colCnt * w0) / 2;
				PointF p = new PointF(x, y);

				SizeF sz = new SizeF(w0, h0);

				string pname = Enum.Format(typeof(RoofPart), RoofPart.SolarPanel, "G");
				// Keeps the first row's count for the printed chain, because colCnt shrinks inside
				// the loop.
				int firstColCnt = colCnt;
				int rectCnt0 = 0;

				for (int j = 0; j < rectCnt; j++)
				{
					for (int i = 0; i < colCnt; i++)
					{
						rectCnt0 += 1;
						AnnotationBox rect = new AnnotationBox(new PointF(x, y), sz, mstrName, Color.Blue, 1, DashStyle.Solid, pname);

						rect.Info.Add(Resources.Spec.ItemMaker, this.mstrMaker);
						rect.Info.Add(Resources.Spec.ItemSize, this.SizeString);
						rect.Info.Add(Resources.Spec.ItemHClearance, this.mfltHClearance);
						rect.Info.Add(Resources.Spec.ItemVClearance, this.mfltVClearance);
						_draw.Rectangles.Add(rect);
						x += w0;
					}
					y -= h0;
					// Only the left limit is re-read as rows move down. The colCnt reductions
					// below then narrow each row, with half-pitch steps removing one column and
					// full steps removing two.
					xl = LLine.IntersectXAtY(y - h0);
					x = p.X;

					// shift the row start inside the left edge
					if (xl > p.X)
					{
						while (x < xl)
						{
							if (this.mblnZigzag)
							{
								x += w0 / 2;
								colCnt -= 1;
							}
							else
							{
								x += w0;
								colCnt -= 2;
							}
						}
						p = new PointF(x, y);
					}
				}
				if (_print)
				{
					// Print out Job Subject
					string s0 = mobjJob.JobTitle;
					if (mobjJob.OrderNumber != string.Empty)
					{
						s0 = "[" + mobjJob.OrderNumber + "]" + mobjJob.JobTitle;
					}

					PointF p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin));

					pname = Enum.Format(typeof(RoofPart), RoofPart.Text, "G");
					_draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 12), Color.Black, pname);

					// The printed count is rectCnt0, the boxes actually added.
					s0 = "제조사 : " + mstrMaker + ", 모델 : " + mstrName + ", 사이즈 : " + rectCnt0.ToString() + "장";
					p0 = _draw.ToModelPoint(new Point(_draw.LeftMargin, _draw.TopMargin + 25));
					_draw.Strings.Add(s0, p0, 0, new Font(Resources.Spec.FontGulim, 9), Color.Black, pname);

					float ratio = _draw.Ratio;

					_draw.Dimensions.StartShape = TerminatorStyle.Circle;
					_draw.Dimensions.EndShape = TerminatorStyle.Circle;
					_draw.Dimensions.StartSize = new SizeF(3 / ratio, 3 / ratio);
					_draw.Dimensions.EndSize = new SizeF(3 / ratio, 3 / ratio);

					float fv = 20f / ratio;
					float fh = fv;

					// Horizontal direction first
					x = (mfltCLength - firstColCnt * w0) / 2;

					PointF from, to;
					// The bottom chain centres firstColCnt pitches on the width C measured from x
					// 0, not on the edge limits. For example, C 10000 with 8 columns of 1050 gives
					// x = 800 and spans of 800, 8400 and 800.
					from = new PointF(0, 0);
					to = new PointF(x, 0);
					s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
					String s1;
					from = to;
					to = new PointF(from.X + firstColCnt * w0, 0);
					s1 = "장 × " + firstColCnt.ToString() + "열 @" + w0.ToString() + ")";
					s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension) + s1;
					_draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
					from = to;
					to = new PointF(mfltCLength, 0);
					s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

					fh = fv * 2;
					// Chain with the doubled offset: from x 0 to point 0, from point 0 to point 1,
					// then from point 1 to C at point 1's height.
					from = new PointF(0, 0);
					to = RoofPoints[0];
					s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
					from = to;
					to = RoofPoints[1];
					s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);
					
					from = to;
					to = new PointF(mfltCLength, from.Y);
					s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Below, LabelPlacement.Above, fv, fh, string.Empty);

					fh = fv;
					// Top edge from point 3 to point 2.
					from = RoofPoints[3];
					to = RoofPoints[2];
					s0 = (to.X - from.X).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

					// Clearance markers start a quarter of (C − A) in from each side at
					// mid-height. The left marker runs right and up by clearance × a1 and × b1;
					// the right marker runs left and up and is passed end point first.
					from = new PointF((mfltCLength - mfltALength) / 4, mfltBLength / 2);
					to = new PointF(from.X + mfltLeftClearance * a1, from.Y + mfltLeftClearance * b1);
					s0 = mfltLeftClearance.ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

					from = new PointF(mfltCLength - (mfltCLength - mfltALength) / 4, mfltBLength / 2);
					to = new PointF(from.X - mfltRightClearance * a1, from.Y + mfltRightClearance * b1);
					s0 = mfltRightClearance.ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(to, from, s0, LabelSide.Above, LabelPlacement.Above, fv, fh, string.Empty);

					// Vertical direction next
					from = new PointF(0, 0);
					// Left side on x 0: up to the lower clearance, then from B minus the upper
					// clearance to B.
					to = new PointF(from.X, mfltLowerClearance);
					s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

					from = new PointF(from.X, mfltBLength - mfltUpperClearance);
					to = new PointF(from.X, mfltBLength);

					s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Left, LabelPlacement.Above, fv, fh, string.Empty);

					// Right side on x = C: to the lower clearance or the block bottom, then the
					// block with its row count, then to B.
					from = new PointF(mfltCLength, 0);
					to = new PointF(from.X, mfltLowerClearance);
					if (mstrLayoutStart == "좌상")
					{
						to = new PointF(from.X, mfltBLength - mfltUpperClearance - rectCnt * h0);
					}
					s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

					from = to;
					to = new PointF(from.X, from.Y + rectCnt * h0);
					s1 = "장 × " + rectCnt.ToString() + "열 @" + h0.ToString() + ")";
					s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension) + s1;
					_draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

					from = to;
					to = new PointF(from.X, mfltBLength);
					s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);

					fh = fv * 2;
					// Overall right height from y 0 to B, with the doubled offset.
					from = new PointF(mfltCLength, 0);
					to = new PointF(from.X, mfltBLength);
					s0 = (to.Y - from.Y).ToString(Resources.Spec.FormatDimension);
					_draw.Dimensions.Add(from, to, s0, LabelSide.Right, LabelPlacement.Above, fv, fh, string.Empty);
				}   // print job subject
				// Returns the counted boxes.
				return rectCnt0;
			}
			catch (Exception e)
			{
        // Rethrows with the module prefix and this method's tag appended.
        throw new ApplicationException(e.Message + "(" + this.MODULE_NAME + "LayoutTrap2" + ")");
			}
		}

		/// <summary>
    /// Read information of solar panel from the solar panel table
    /// </summary>
    /// <param name="_maker">Maker of solar panel</param>
		/// <param name="_name">Model of solar panel</param>
		private void LoadSolarPanel(string _maker, string _name)
		{
			// Finds the panel's row with a filter expression and copies its numeric columns into
			// the fields; any failure is rethrown with the module prefix and method tag.
			try
			{
				string expr;
				System.Data.DataRow[] ds;
				// With no table, every field keeps its current value, which is zero after
				// construction.
				if (this.mobjJob.SolarPanelTable == null)
				{
					return;
				}

				// The maker is matched against the PartsType column and the name against the Maker
				// column. Both values pass through EscapeFilterValue so that a quote inside them
				// does not end the filter literal.
				expr = "PartsType='" + EscapeFilterValue(_maker) + "' AND Maker='" + EscapeFilterValue(_name) + "'";
				// Only current rows are searched, with no sort order; when several rows match,
				// only the first is used.
				ds = this.mobjJob.SolarPanelTable.Select(expr, string.Empty, System.Data.DataViewRowState.CurrentRows);
				if (ds.Length > 0)
				{
          // Size is set only when both columns are numeric, width from Remarks and height from
          // Model; otherwise the earlier size stays. The clearance pair from DefaultQuantity and
          // State follows the same both-or-neither rule.
          if (Microsoft.VisualBasic.Information.IsNumeric(ds[0]["Remarks"]) && Microsoft.VisualBasic.Information.IsNumeric(ds[0]["Model"]))
					{
						this.mszSize = new SizeF(System.Convert.ToSingle(ds[0]["Remarks"]), System.Convert.ToSingle(ds[0]["Model"]));
					}
          if (Microsoft.VisualBasic.Information.IsNumeric(ds[0]["DefaultQuantity"]) && Microsoft.VisualBasic.Information.IsNumeric(ds[0]["State"]))
					{
						this.mfltHClearance = System.Convert.ToSingle(ds[0]["DefaultQuantity"]);
						this.mfltVClearance = System.Convert.ToSingle(ds[0]["State"]);
					}
          // Weight, maximum watt and price are each set on their own when their column is numeric,
          // from Width, Height and Price respectively.
          if (Microsoft.VisualBasic.Information.IsNumeric(ds[0]["Width"]))
					{
						this.mfltWeight = System.Convert.ToSingle(ds[0]["Width"]);
					}
          if (Microsoft.VisualBasic.Information.IsNumeric(ds[0]["Height"]))
					{
						this.mfltMaxWatt = System.Convert.ToSingle(ds[0]["Height"]);
					}
          if (Microsoft.VisualBasic.Information.IsNumeric(ds[0]["Price"]))
					{
						this.mintPrice = System.Convert.ToDecimal(ds[0]["Price"]);
					}
					// The link is copied with no numeric check; a DBNull value becomes an empty
					// string through ToString.
					this.mstrUrl = ds[0]["OriginStockNo"].ToString();
				}
			}
			catch (Exception e)
			{
				throw new ApplicationException(e.Message + "(" + this.MODULE_NAME + "LoadSolarPanel" + ")");
			}
		}

		/// <summary>
		/// Quotes a value for use inside a row filter literal
		/// </summary>
		private static string EscapeFilterValue(string _value)
		{
			// Doubles each single quote, which is how a quote is written inside a quoted filter
			// literal, e.g. A'B becomes A''B. Null stays null, which the caller's concatenation
			// turns into an empty literal.
			return _value == null ? null : _value.Replace("'", "''");
		}
		#endregion
	}
}
