/*
 * Axis-aligned rectangle for the drawing, stored as a left-top point and a size in y-up
 * coordinates, so the bottom edge lies at Y minus Height. Most setters raise BeforeDataChange
 * before storing the new value and DataChanged after it, and those that change geometry, naming,
 * layer or lock state also drop any highlight. Edits to the Info table are relayed as DataChanged
 * as well. Corner, side, containment and overlap queries are recomputed from location and size on
 * each call, with Polygon and LineAnnotation doing the point and segment tests. HighLight swaps
 * the drawn color and width for highlight values and restores the saved normal values when
 * switched off.
 */
using System;
using System.Drawing;

namespace App.Drawing {
public partial class AnnotationBox
{
	/// <summary>
	/// Raised before a setter stores its value, so a handler still sees the old state; setters skip
	/// it when no handler is attached.
	/// </summary>
	public event EventHandler BeforeDataChange;
	public event EventHandler DataChanged;
	/// <summary>
	/// Public field that ClassName returns unchanged; nothing in this class sets it beyond its
	/// empty default.
	/// </summary>
	public string ClassKey="";
	private PointF location=new PointF();
	private SizeF size=new SizeF();
	private string name=String.Empty;
	private Color color=Color.Black;
	private float width=1;
	private System.Drawing.Drawing2D.DashStyle style=System.Drawing.Drawing2D.DashStyle.Solid;
	private String layer=String.Empty;
	private String tag=String.Empty;
	private bool locked=false;
	private bool highLight=false;
	private Color highLightColor=Color.Yellow;
	/// <summary>
	/// normalColor and normalWidth hold the values restored when the highlight is cleared;
	/// highLightColor and highLightWidth apply while it is on.
	/// </summary>
	private Color normalColor=Color.Black;
	private float highLightWidth=4;
	private float normalWidth=1;
	private bool showCrossLine=false;
	private Color crossColor=Color.Black;
	private float crossWidth=1;
	private System.Drawing.Drawing2D.DashStyle crossStyle=System.Drawing.Drawing2D.DashStyle.DashDotDot;
	private LineAnnotation[] sides;
	private bool visible=true;
	private bool enabled=true;
	/// <summary>
	/// Every constructor subscribes to this table's DataChanged so that edits to Info reach this
	/// box's own DataChanged.
	/// </summary>
	private DataChangedHashtable info=new DataChangedHashtable();
	
	public AnnotationBox()
	{
		info.DataChanged+=new EventHandler(OnInfoDataChanged);
	}
	/// <summary>
	/// Only this overload sets visible and enabled; the shorter overloads keep both at true, and
	/// those without a layer argument keep an empty layer. Clone builds its copy through this
	/// overload.
	/// </summary>
	public AnnotationBox(PointF leftTop,SizeF boxSize,String boxName,Color lineColor,float lineWidth,System.Drawing.Drawing2D.DashStyle lineStyle,String layerName,bool isVisible,bool isEnabled)
	{
		location=leftTop;
		size=boxSize;
		name=boxName;
		color=lineColor;
		width=lineWidth;
		style=lineStyle;
		layer=layerName;
		visible=isVisible;
		enabled=isEnabled;
		this.sides=new LineAnnotation[4];
		for(int i=0;i<4;i++){ sides[i]=new LineAnnotation(); }
		info.DataChanged+=new EventHandler(OnInfoDataChanged);
	}
	public AnnotationBox(PointF leftTop,SizeF boxSize,String boxName,Color lineColor,float lineWidth,System.Drawing.Drawing2D.DashStyle lineStyle,String layerName)
	{
		location=leftTop;
		size=boxSize;
		name=boxName;
		color=lineColor;
		width=lineWidth;
		style=lineStyle;
		layer=layerName;
		this.sides=new LineAnnotation[4];
		for(int i=0;i<4;i++){ sides[i]=new LineAnnotation();}
		info.DataChanged+=new EventHandler(OnInfoDataChanged);
	}
	public AnnotationBox(PointF leftTop,SizeF boxSize,String boxName, Color lineColor,float lineWidth, System.Drawing.Drawing2D.DashStyle lineStyle )
	{
		location=leftTop;
		size=boxSize;
		name=boxName;
		color=lineColor;
		width=lineWidth;
		style=lineStyle;
		this.sides=new LineAnnotation[4];
		for(int i=0;i<4;i++){sides[i]=new LineAnnotation();}
		info.DataChanged+=new EventHandler(OnInfoDataChanged);
	}	
	public AnnotationBox(PointF leftTop,SizeF boxSize,string boxName)
	{
		location=leftTop;
		size=boxSize;
		name=boxName;
		this.sides=new LineAnnotation[4];
		for(int i=0;i<4;i++){ sides[i]=new LineAnnotation(); }
		info.DataChanged+=new EventHandler(OnInfoDataChanged);
	}
	public AnnotationBox(PointF leftTop,SizeF boxSize)
	{
		location=leftTop;
		size=boxSize;
		this.sides=new LineAnnotation[4];
		for(int i=0;i<4;i++){sides[i]=new LineAnnotation();}
		info.DataChanged+=new EventHandler(OnInfoDataChanged);
	}
	public String ClassName
	{
		get
		{
			return ClassKey;
		}
	}
	public RectangleF Rectangle
	{
		get
		{
			RectangleF result=new RectangleF(location,size);
			return result;
		}
		set
		{
			// Setters follow this order: BeforeDataChange, store the value, drop the highlight,
			// then DataChanged, so a handler sees the box in its new, unhighlighted state.
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			location=value.Location;
			size=value.Size;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null)
			{return;}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	/// <summary>
	/// Lists the corners as left-top, left-bottom, right-bottom, right-top; a box at (0,10) with
	/// size 4x10 gives (0,10), (0,0), (4,0), (4,10).
	/// </summary>
	public PointF[] Points
	{
		get
		{
			PointF[] result=new PointF[4];
			result[0]=new PointF(location.X,location.Y);
			result[1]=new PointF(location.X,location.Y-size.Height);
			result[2]=new PointF(location.X+size.Width,location.Y-size.Height);
			result[3]=new PointF(location.X+size.Width,location.Y);
			return result;
		}
	}
	public PointF LeftTop
	{
		get
		{
			PointF result=location;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			location=value;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null)
			{	return;}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public PointF RightTop
	{
		get
		{
			PointF result=new PointF(location.X+size.Width,location.Y);
			return result;
		}
	}
	public PointF LeftBottom
	{
		get
		{
			PointF result=new PointF(location.X,location.Y-size.Height);
			return result;
		}
	}
	public PointF RightBottom
	{
		get
		{
			PointF result=new PointF(location.X+size.Width,location.Y-size.Height);
			return result;
		}
	}
	/// <summary>
	/// The centre lies half the size to the right of and below the left-top corner; for the box at
	/// (0,10) sized 4x10 it is (2,5).
	/// </summary>
	public PointF Center
	{
		get
		{
			PointF result=new PointF(location.X+size.Width/2,location.Y-size.Height/2);
			return result;
		}
	}
	public float Cx
	{
		get
		{
			float result=Center.X;
			return result;
		}
	}
	public float Cy
	{
		get
		{
			float result=Center.Y;
			return result;
		}
	}
	public SizeF Size
	{
		get
		{
			SizeF result=size;
			return result;
		}
		set 
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			size=value;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null) 
			{return;}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public String Name
	{
		get
		{
			String result=name;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			name=value;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null)
			{return;}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public Color Color
	{
		get
		{
			Color result=color;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			color=value;
			// Setting Color also replaces the saved normal color and leaves any highlight on, so
			// the new value is what HighLight=false later restores.
			normalColor=value;
			if(DataChanged==null)
			{return;}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public float Width
	{
		get
		{
			float result=width;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			width=value;
			// As with Color, the new width also becomes the width restored after highlighting.
			normalWidth=value;
			if(DataChanged==null)
			{ return;}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public System.Drawing.Drawing2D.DashStyle Style
	{
		get
		{
			System.Drawing.Drawing2D.DashStyle result=style;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			// Style and the three cross-line setters raise both events but leave the highlight on.
			style=value;
			if(DataChanged==null)
			{ return;}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public String Layer
	{
		get
		{
			String result=layer;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			layer=value;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null)
			{
				return;
			}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public String Tag
	{
		get
		{
			String result=tag;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			tag=value;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null)
			{
				return;
			}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public bool Locked
	{
		get
		{
			bool result=locked;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			locked=value;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null)
			{
				return;
			}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public bool ShowCrossLine
	{
		get
		{
			bool result=showCrossLine;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			showCrossLine=value;
			if(highLight==true)
			{
				HighLight=false;
			}
			if(DataChanged==null)
			{
				return;
			}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public Color CrossColor
	{
		get
		{
			Color result=crossColor;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			crossColor=value;
			if(DataChanged==null)
			{
				return;
			}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public float CrossWidth
	{
		get
		{
			float result=crossWidth;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			crossWidth=value;
			if(DataChanged==null)
			{
				return;
			}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public System.Drawing.Drawing2D.DashStyle CrossStyle
	{
		get
		{
			System.Drawing.Drawing2D.DashStyle result=crossStyle;
			return result;
		}
		set
		{
			if(BeforeDataChange!=null)
			{
				BeforeDataChange(this,EventArgs.Empty);
			}
			crossStyle=value;
			if(DataChanged==null)
			{
				return;
			}
			else
			{
				DataChanged(this,EventArgs.Empty);
			}
		}
	}
	public DataChangedHashtable Info
	{
		get
		{
			DataChangedHashtable result=info;
			return result;
		}
		set
		{
			// The old table is unsubscribed first, so its later edits stop raising this box's
			// DataChanged; replacing the table itself raises neither event.
			info.DataChanged-=new EventHandler(OnInfoDataChanged);
			info=value;
			info.DataChanged+=new EventHandler(OnInfoDataChanged);
		}
	}
	public bool HighLight
	{
		get
		{
			bool result=highLight;
			return result;
		}
		// Switching the highlight on saves the current color and width as the normal values,
		// unless they already equal the highlight values, so setting true twice cannot overwrite
		// the saved values with highlight ones. Neither change event is raised here.
		set
		{
			highLight=value;
			if(highLight==true)
			{
				if(this.color!=highLightColor||this.width!=highLightWidth)
				{
					normalColor=this.color;
					normalWidth=this.width;
				}
				color=highLightColor;
				width=highLightWidth;
			}
			else
			{
				color=normalColor;
				width=normalWidth;
			}
		}
	}
	public bool Visible
	{
		get
		{
			bool result=visible;
			return result;
		}
		set
		{
			// Visible and Enabled store their values without raising either event.
			visible=value;
		}
	}
	public bool Enabled
	{
		get
		{
			bool result=enabled;
			return result;
		}
		set
		{
			enabled=value;
		}
	}
	public LineAnnotation[] Side
	{
		get
		{
			// Side i runs from corner i+1 to corner i+2 (mod 4), so side 0 is the bottom, 1 the
			// right, 2 the top and 3 the left. The same four objects are moved and the internal
			// array is returned, so a caller holding a side sees it change on the next call to
			// Side.
			PointF[] corners=this.Points;
			for(int i=0;i<4;i++){ sides[i].Start=corners[(i+1)%4]; sides[i].End=corners[(i+2)%4]; }
			return sides;
		}
	}
	public LineAnnotation TopSide
	{
		get
		{
			LineAnnotation result=this.Side[2];
			return result;
		}
	}
	public LineAnnotation BottomSide
	{
		get
		{
			LineAnnotation result=this.Side[0];
			return result;
		}
	}	
	public LineAnnotation LeftSide
	{
		get
		{
			LineAnnotation result=this.Side[3];
			return result;
		}
	}
	public LineAnnotation RightSide
	{
		get
		{
			LineAnnotation result=this.Side[1];
			return result;
		}
	}
	public float MaxSideMeasure()
	{
		// The top side's length equals the width and the left side's length the height; a 4x10 box
		// gives 10 here and 4 from MinSideMeasure.
		float top=this.TopSide.Length();
		float left=this.LeftSide.Length();
		return top>left?top:left;
	}
	public float MinSideMeasure()
	{
		float top=this.TopSide.Length();
		float left=this.LeftSide.Length();
		return top<left?top:left;
	}
	public float Perimeter()
	{
		float boxWidth=this.size.Width;
		float boxHeight=this.size.Height;
		// A 4x10 box gives a perimeter of 2*(4+10)=28 and, from Area, 40.
		float result=2*(boxWidth+boxHeight);
		return result;
	}
	public float Area()
	{
		float result=this.size.Width*this.size.Height;
		return result;
	}
	public CornerPosition ClosestPoint(PointF point)
	{
		// Delegates the nearest-corner search to a Polygon built from the four corners in Points.
		Polygon polygon=new Polygon(this.Points);

		CornerPosition inner=polygon.ClosestCorner(point);
		return inner;
	}
	public bool ContainsSide(LineAnnotation line)
	{
		LineAnnotation[] sideArray=this.Side;
		for(int i=0;i<sideArray.Length;i++)
		{
			LineAnnotation side=sideArray[i];
			if(side.ContainsSegment(line,true))
			{
				return true;
			}
		}
		return false;
	}
	public AnnotationBox Clone()
	{
		// When highlighted, the clone copies the saved normal color and width instead of the
		// highlight values, so it starts unhighlighted. The new box has no event handlers yet, so
		// the setters below raise nothing.
		AnnotationBox result=new AnnotationBox(this.location,this.size,this.name,this.highLight?this.normalColor:this.color,this.highLight?this.normalWidth:this.width,this.style,this.layer,this.visible,this.enabled);
		result.ShowCrossLine=this.showCrossLine;
		result.CrossColor=this.crossColor;
		result.CrossWidth=this.crossWidth;
		result.CrossStyle=this.crossStyle;
		result.Tag=this.tag;
		result.Locked=this.locked;
		// The copy receives info.Clone() through the Info setter, which subscribes the copy to
		// that table.
		result.Info=this.info.Clone();
		return result;
	}
	public bool HasVertexAt(PointF point)
	{
		for(int i=0;i<this.Points.Length;i++)
		{
			// Uses exact float equality, so only a point with identical coordinates matches a
			// corner.
			if(this.Points[i].Equals(point))
			{
				return true;
			}
		}
		return false;
	}
	public bool ConnectsSegment(LineAnnotation line)
	{
		for(int i=0;i<this.Side.Length;i++)
		{
			// A side matches in either direction, but only when both endpoints are exactly equal.
			if(this.Side[i].Start.Equals(line.Start)&&this.Side[i].End.Equals(line.End))
			{
				return true;
			}
			if(this.Side[i].Start.Equals(line.End)&&this.Side[i].End.Equals(line.Start))
			{
				return true;
			}
		}
		return false;
	}
	public bool ContainsPoint(PointF point)
	{
		// Builds the same corners as Points, listed clockwise from left-top; Rectangle.Top is the
		// stored Y, so Top minus Height is the bottom edge. Polygon decides how points on the edge
		// count.
		PointF[] Points=new PointF[4];
			Points[0].X=this.Rectangle.Left;
		Points[0].Y=this.Rectangle.Top;
		Points[1].X=this.Rectangle.Left+this.Rectangle.Width;
		Points[1].Y=this.Rectangle.Top;
		Points[2].X=this.Rectangle.Left+this.Rectangle.Width;
		Points[2].Y=this.Rectangle.Top-this.Rectangle.Height;
		Points[3].X=this.Rectangle.Left;
		Points[3].Y=this.Rectangle.Top-this.Rectangle.Height;
		Polygon polygon=new Polygon(Points);
		bool inner=polygon.ContainsPoint(point);
		return inner;
	}
	public bool ContainsMarker(PointItem marker)
	{
		PointF[] Points=new PointF[4];
		Points[0].X=this.Rectangle.Left;
		Points[0].Y=this.Rectangle.Top;
		Points[1].X=this.Rectangle.Left+this.Rectangle.Width;
		Points[1].Y=this.Rectangle.Top;
		Points[2].X=this.Rectangle.Left+this.Rectangle.Width;
		Points[2].Y=this.Rectangle.Top-this.Rectangle.Height;
		Points[3].X=this.Rectangle.Left;
		Points[3].Y=this.Rectangle.Top-this.Rectangle.Height;
		Polygon polygon=new Polygon(Points);
		bool inner=polygon.ContainsPoint(marker.Point);
		return inner;
	}
	public bool ContainsSegment(LineAnnotation line)
	{
		PointF[] Points=new PointF[4];
			Points[0].X=this.Rectangle.Left;
		Points[0].Y=this.Rectangle.Top;
		Points[1].X=this.Rectangle.Left+this.Rectangle.Width;
		Points[1].Y=this.Rectangle.Top;
		Points[2].X=this.Rectangle.Left+this.Rectangle.Width;
		Points[2].Y=this.Rectangle.Top-this.Rectangle.Height;
		Points[3].X=this.Rectangle.Left;
		Points[3].Y=this.Rectangle.Top-this.Rectangle.Height;
		Polygon polygon=new Polygon(Points);
		// A rectangle is convex, so having both ends inside places the whole segment inside.
		return polygon.ContainsPoint(line.Start)&&polygon.ContainsPoint(line.End);
	}
	public bool ContainsLineGroup(Polyline polyline)
	{
		// A polyline counts as contained only when every one of its lines is; a polyline with no
		// lines returns true.
		for(int i=0;i<polyline.Lines.Length;i++)
		{
			LineAnnotation side=polyline.Lines[i];
			if(!this.ContainsSegment(side))
			{
				return false;
			}
		}
		return true;
	}
	public bool ContainsCircle(Circle circle)
	{
		// Tests the square that bounds the full circle: centre (5,5) with radius 2 gives left-top
		// (3,7) and size 4x4, covering x 3..7 and y 3..7.
		PointF corner=new PointF(circle.Center.X-circle.Radius,circle.Center.Y+circle.Radius);
		SizeF extent=new SizeF(2*circle.Radius,2*circle.Radius);
		AnnotationBox bounds=new AnnotationBox(corner,extent);
		bool inner=this.ContainsAllSides(bounds);
		return inner;
	}
	public bool ContainsEllipse(ArcShape arc)
	{
		// Uses only the centre and radius, so the whole circle is tested, not just the span of the
		// arc.
		PointF corner=new PointF(arc.Center.X-arc.Radius,arc.Center.Y+arc.Radius);
		SizeF extent=new SizeF(2*arc.Radius,2*arc.Radius);
		AnnotationBox bounds=new AnnotationBox(corner,extent);
		bool inner=this.ContainsAllSides(bounds);
		return inner;
	}
	public bool ContainsAllSides(AnnotationBox box)
	{
		for(int i=0;i<box.Side.Length;i++)
		{
			LineAnnotation side=box.Side[i];
			if(!this.ContainsSegment(side))
			{
				return false;
			}
		}
		return true;
	}
	public bool ContainsPolygon(Polygon polygon)
	{
		for(int i=0;i<polygon.Side.Length;i++)
		{
			LineAnnotation side=polygon.Side[i];
			if(!this.ContainsSegment(side))
			{
				return false;
			}
		}
		return true;
	}
	public bool ContainsCorner(TextAnnotation text)
	{
		// Tests only the text's left-top corner; the rest of the text may lie outside the box.
		bool inner=this.ContainsPoint(text.LeftTop);
		return inner;
	}
	public bool OverlapsBox(AnnotationBox box)
	{
		// The boxes overlap when either contains the other, when a corner of box lies inside this
		// one, or when their intersection has non-zero width and height.
		if(!this.ContainsAllSides(box))
		{
			if(!box.ContainsAllSides(this))
			{
				for(int i=0;i<box.Points.Length;i++)
				{

					if(this.ContainsPoint(box.Points[i]))
					{
						return true;
					}
				}
				return this.Intersect(box)!=null;
			}
			return true;
		}
		return true;
	}
	public AnnotationBox Intersect(AnnotationBox box)
	{
		// Converts both boxes to RectangleF with the bottom edge as Y. For this box at (0,10) with
		// size 10x10 and box at (5,15) with size 10x10, the intersection is (5,5,5,5); its Bottom
		// of 10 becomes the result's top, giving a 5x5 box at (5,10).
		RectangleF result=RectangleF.Intersect(new RectangleF(location.X,location.Y-size.Height,size.Width,size.Height),new RectangleF(box.location.X,box.location.Y-box.size.Height,box.size.Width,box.size.Height));
		// Boxes that only touch or lie apart give an intersection with zero width or height and
		// return null; otherwise the result takes this box's color, width, style and layer.
		return result.Width==0||result.Height==0?null:new AnnotationBox(new PointF(result.Left,result.Bottom),result.Size,String.Empty,this.color,this.width,this.style,this.layer);
	}
	private void OnInfoDataChanged(Object sender,EventArgs e)
	{
		// Info has already changed by now, so only DataChanged is raised, after any highlight is
		// dropped.
		if(this.highLight==true)
		{
			this.HighLight=false;
		}
		if(this.DataChanged!=null)
		{
			this.DataChanged(this,EventArgs.Empty);
		}
	}
}
}
