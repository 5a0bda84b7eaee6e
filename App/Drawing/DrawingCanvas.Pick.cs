using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Drawing
{
    public partial class DrawingCanvas : PictureBox
    {
        public Rectangle ToDeviceRectangle(RectangleF d)
        {
            UpdateScale();
            // Each conversion refreshes the scale first, because the control size or zoom may have
            // changed since the last call.
            int x = MarginLeft + (int)(ratio * (d.Left - OffsetX2));
            // Screen Y grows downward while drawing Y grows upward, so Y is measured up from the
            // bottom margin. d.Top is therefore the highest drawing Y of the rectangle.
            int y = Height - MarginBottom - (int)(ratio * (d.Top - OffsetY2));
            int w = (int)(ratio * d.Width);
            int h = (int)(ratio * d.Height);
            // The casts truncate toward zero, so a tiny nonzero extent can become 0. The extent is
            // raised to 1 pixel so the shape stays drawable.
            if (w == 0)
                w = 1;
            if (h == 0)
                h = 1;
            return new Rectangle(x, y, w, h);
        }
        public Point ToDevicePoint(PointF d)
        {
            UpdateScale();
            int x = MarginLeft + (int)(ratio * (d.X - OffsetX2));
            int y = Height - MarginBottom - (int)(ratio * (d.Y - OffsetY2));
            return new Point(x, y);
        }
        public Size ToDeviceSize(SizeF d)
        {
            UpdateScale();
            int w = (int)(ratio * d.Width);
            int h = (int)(ratio * d.Height);
            if (w == 0)
                w = 1;
            if (h == 0)
                h = 1;
            return new Size(w, h);
        }
        public float ToModelLength(int s)
        {
            UpdateScale();
            float r = s / ratio;
            return r;
        }
        public PointF ToModelPoint(Point s)
        {
            UpdateScale();
            // This is the inverse of the device mapping: the margin is removed, the result is
            // divided by the scale, the offset is added back, and Y is flipped.
            float x = (s.X - MarginLeft) / ratio + OffsetX2;
            float y = (Height - MarginBottom - s.Y) / ratio + OffsetY2;
            PointF r = new PointF(x, y);
            return r;
        }
        public SizeF ToModelSize(Size s)
        {
            UpdateScale();
            float w = s.Width / ratio;
            float h = s.Height / ratio;
            SizeF r = new SizeF(w, h);
            return r;
        }
        /// <summary>
        /// Picks one scale, in pixels per drawing unit, for both axes: the smaller of the two axis
        /// fits, so the drawing fits inside the margins both ways. For example, a width of 800 with
        /// margins 50 and 50 and a ZoomLevel of 100 gives 7. A height of 600 with margins 40 and 60
        /// and a ZoomTarget of 100 gives 5. The ratio is then 5.
        /// </summary>
        private void UpdateScale()
        {
            float w = (Width - MarginLeft - MarginRight) / ZoomLevel;
            float h = (Height - MarginTop - MarginBottom) / ZoomTarget;
            if (h < w)
                ratio = h;
            else
                ratio = w;
        }
        private Rectangle GetRectangle(Point pt1, Point pt2)
        {
            Point ptLT = pt1;
            if (pt2.X < ptLT.X)
                ptLT.X = pt2.X;
            if (pt2.Y < ptLT.Y)
                ptLT.Y = pt2.Y;
            Size sz = new Size(Math.Abs(pt2.X - pt1.X), Math.Abs(pt2.Y - pt1.Y));
            Rectangle rt = new Rectangle(ptLT, sz);
            return rt;
        }
        private RectangleF GetRectangleF(PointF pt1, PointF pt2)
        {
            PointF ptLT = pt1;
            if (pt2.X < ptLT.X)
                ptLT.X = pt2.X;
            // The drawing Y axis points up, so the larger Y is kept as the top edge. The screen
            // version in GetRectangle keeps the smaller Y instead.
            if (pt2.Y > ptLT.Y)
                ptLT.Y = pt2.Y;
            SizeF sz = new SizeF(Math.Abs(pt2.X - pt1.X), Math.Abs(pt2.Y - pt1.Y));
            RectangleF rt = new RectangleF(ptLT, sz);
            return rt;
        }
        /// <summary>
        /// The first match in this order wins. Rotated shapes come first, then markers, segments,
        /// polylines, rectangles, polygons, dimensions, lower lines and upper lines. Reordering the
        /// checks changes which of several overlapping shapes is picked. Returns null when nothing
        /// is hit.
        /// </summary>
        private object HitTest(PointF pt)
        {
            int i = -1;
            // The pick tolerance is a third of the smaller cell side. Markers, segments,
            // dimensions and lines must lie within it. The other shape kinds are returned as soon
            // as their own hit test matches.
            float minDist = cellWidth;
            if (cellHeight < cellWidth)
                minDist = cellHeight;
            i = HitRotatedShape(pt);
            if (i != -1)
            {
                return Images[i];
            }
            i = FindNearestPointIndex(pt);
            if (i != -1)
            {
                PointItem p = Markers[i];
                float d = Distance(pt, p.Point);
                if (d < minDist / 3)
                    return p;
            }
            i = HitSegment(pt);
            if (i != -1)
            {
                LineAnnotation l = Segments[i];
                float d = DistanceToSegment(pt, l);
                if (d < minDist / 3)
                    return l;
            }
            i = HitLineShape(pt);
            if (i != -1)
            {
                Polyline l = Polylines2[i];
                return l;
            }
            i = HitRectangleShape(pt);
            if (i != -1)
            {
                AnnotationBox r = Polygons2[i];
                return r;
            }
            i = HitPolygonShape(pt);
            if (i != -1)
            {
                Polygon g = Outlines[i];
                return g;
            }
            i = FindNearestItem(pt);
            if (i != -1)
            {
                LineAnnotation2 dim = Dimensions[i];
                float d = DistanceToSegment(pt, dim.DimLine);
                if (d < minDist / 3)
                    return dim;
            }
            i = FindNearestLowerLineIndex(pt);
            if (i != -1)
            {
                LineAnnotation l = labels[i];
                float d = DistanceToSegment(pt, l);
                if (d < minDist / 3)
                    return l;
            }
            i = FindNearestUpperLineIndex(pt);
            if (i != -1)
            {
                LineAnnotation l = Lines2[i];
                float d = DistanceToSegment(pt, l);
                if (d < minDist / 3)
                    return l;
            }
            return null;
        }
        /// <summary>
        /// Only shapes whose collection and whose own item are both visible and enabled are
        /// considered. A shape qualifies only if it lies fully inside p. Every shape that qualifies
        /// is added to its per-type collection as well as counted, so the call has side effects
        /// beyond the returned total.
        /// </summary>
        private int CountVisibleItems(AnnotationBox p)
        {
            int c = 0;
            if (Lines2.Visible && Lines2.Enabled)
                for (int i = 0; i < Lines2.Count; i++)
                    if (Lines2[i].Visible && Lines2[i].Enabled && p.ContainsSegment(Lines2[i]))
                    {
                        gridClipboard.Add(Lines2[i]);
                        c++;
                    }
            if (labels.Visible && labels.Enabled)
                for (int i = 0; i < labels.Count; i++)
                    if (labels[i].Visible && labels[i].Enabled && p.ContainsSegment(labels[i]))
                    {
                        baseClipboard.Add(labels[i]);
                        c++;
                    }
            if (Markers.Visible && Markers.Enabled)
                for (int i = 0; i < Markers.Count; i++)
                    if (Markers[i].Visible && Markers[i].Enabled && p.ContainsMarker(Markers[i]))
                    {
                        leaderHost.Add(Markers[i]);
                        c++;
                    }
            if (Segments.Visible && Segments.Enabled)
                for (int i = 0; i < Segments.Count; i++)
                    if (Segments[i].Visible && Segments[i].Enabled && p.ContainsSegment(Segments[i]))
                    {
                        baseLines.Add(Segments[i]);
                        c++;
                    }
            if (Polylines2.Visible && Polylines2.Enabled)
                for (int i = 0; i < Polylines2.Count; i++)
                    if (Polylines2[i].Visible && Polylines2[i].Enabled && p.ContainsLineGroup(Polylines2[i]))
                    {
                        arrowHeadHost.Add(Polylines2[i]);
                        c++;
                    }
            if (Circles2.Visible && Circles2.Enabled)
                for (int i = 0; i < Circles2.Count; i++)
                    if (Circles2[i].Visible && Circles2[i].Enabled && p.ContainsCircle(Circles2[i]))
                    {
                        circleClipboard.Add(Circles2[i]);
                        c++;
                    }
            if (Curves.Visible && Curves.Enabled)
                for (int i = 0; i < Curves.Count; i++)
                    if (Curves[i].Visible && Curves[i].Enabled && p.ContainsEllipse(Curves[i]))
                    {
                        arcClipboard.AddShape(Curves[i]);
                        c++;
                    }
            if (Polygons2.Visible && Polygons2.Enabled)
                for (int i = 0; i < Polygons2.Count; i++)
                    if (Polygons2[i].Visible && Polygons2[i].Enabled && p.ContainsAllSides(Polygons2[i]))
                    {
                        markHost.Add(Polygons2[i]);
                        c++;
                    }
            if (Outlines.Visible && Outlines.Enabled)
                for (int i = 0; i < Outlines.Count; i++)
                    if (Outlines[i].Visible && Outlines[i].Enabled && p.ContainsPolygon(Outlines[i]))
                    {
                        polygonClipboard.Add(Outlines[i]);
                        c++;
                    }
            if (Images.Visible && Images.Enabled)
                for (int i = 0; i < Images.Count; i++)
                    if (Images[i].Visible && Images[i].Enabled)
                    {
                        // The text extent is measured in pixels and converted to drawing units.
                        // This lets the box anchored at LeftTop be compared with p in the same
                        // units.
                        SizeF s = ToModelSize(Images[i].MeasureText(CreateGraphics()));
                        AnnotationBox rt = new AnnotationBox(Images[i].LeftTop, s);
                        if (p.ContainsAllSides(rt))
                        {
                            frameHost.Add(Images[i]);
                            c++;
                        }
                    }
            // A dimension is taken only when its line and both legs lie inside p.
            if (Dimensions.Visible && Dimensions.Enabled)
                for (int i = 0; i < Dimensions.Count; i++)
                    if (Dimensions[i].Visible && Dimensions[i].Enabled
                        && p.ContainsSegment(Dimensions[i].DimLine)
                        && p.ContainsSegment(Dimensions[i].DimLeg1)
                        && p.ContainsSegment(Dimensions[i].DimLeg2))
                    {
                        gridLines.Add(Dimensions[i]);
                        c++;
                    }
            return c;
        }
    }
}
