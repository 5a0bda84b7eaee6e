/*
 * Converts between drawing coordinates and the control's pixel coordinates, and finds which drawn
 * item lies under a point or inside a selection box. Each conversion first calls UpdateScale, so
 * one scale, the current ratio, serves both axes and follows the control's current size. In device
 * space Y grows downward from Height minus MarginBottom, while drawing Y grows upward. HitTest and
 * SelectItemsInBox use the same layers: the first returns one item by a fixed priority, and the
 * second adds every contained item to the selection for its kind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Drawing
{
    public partial class DrawingCanvas : PictureBox
    {
        public Rectangle ToDeviceRectangle(RectangleF d)
        {
            // Model X goes right from MarginLeft and model Y goes up from the bottom margin, so
            // d.Top, the larger model Y that GetRectangleF stores, becomes the device top. Casting
            // to int truncates, so a width or height that scales below one pixel is raised to 1
            // and stays drawable.
            UpdateScale();
            int x = MarginLeft + (int)(ratio * (d.Left - viewOffsetX));
            int y = Height - MarginBottom - (int)(ratio * (d.Top - viewOffsetY));
            int w = (int)(ratio * d.Width);
            int h = (int)(ratio * d.Height);
            if (w == 0)
                w = 1;
            if (h == 0)
                h = 1;
            return new Rectangle(x, y, w, h);
        }
        public Point ToDevicePoint(PointF d)
        {
            // For example, with MarginLeft 50, ratio 5 and viewOffsetX 0, a model X of 10 maps to
            // 50 + 50 = 100. With Height 600, MarginBottom 60 and viewOffsetY 0, a model Y of 10
            // maps to 600 - 60 - 50 = 490.
            UpdateScale();
            int x = MarginLeft + (int)(ratio * (d.X - viewOffsetX));
            int y = Height - MarginBottom - (int)(ratio * (d.Y - viewOffsetY));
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
            // Divides by ratio, so a pixel count becomes a length in drawing units; 15 pixels at
            // ratio 5 give 3.
            UpdateScale();
            float r = s / ratio;
            return r;
        }
        public PointF ToModelPoint(Point s)
        {
            // Reverses ToDevicePoint with float division. With the numbers above, device (100,
            // 490) gives back model (10, 10). Because the forward cast truncates, a round trip can
            // land up to one pixel's width in model units away.
            UpdateScale();
            float x = (s.X - MarginLeft) / ratio + viewOffsetX;
            float y = (Height - MarginBottom - s.Y) / ratio + viewOffsetY;
            PointF r = new PointF(x, y);
            return r;
        }
        public SizeF ToModelSize(Size s)
        {
            // Lengths scale with no margin or offset; unlike ToDeviceSize, a zero here stays zero.
            UpdateScale();
            float w = s.Width / ratio;
            float h = s.Height / ratio;
            SizeF r = new SizeF(w, h);
            return r;
        }
        /// <summary>
        /// Picks one scale, in pixels per drawing unit, for both axes: the smaller of the two axis
        /// fits, so the drawing fits inside the margins both ways. For example, a width of 800 with
        /// margins 50 and 50 and a xMax of 100 gives 7. A height of 600 with margins 40 and 60
        /// and a yMax of 100 gives 5. The ratio is then 5.
        /// </summary>
        private void UpdateScale()
        {
            float w = (Width - MarginLeft - MarginRight) / xMax;
            float h = (Height - MarginTop - MarginBottom) / yMax;
            if (h < w)
                ratio = h;
            else
                ratio = w;
        }
        private Rectangle GetRectangle(Point pt1, Point pt2)
        {
            // Builds a normal device rectangle from two opposite corners given in any order: the
            // smaller X and the smaller Y form the top-left, and the size holds the absolute
            // differences. For example, (10,40) and (30,20) give top-left (10,20) and size
            // (20,20).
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
            // Keeps the smaller X but the larger Y as the corner, because model Y grows upward, so
            // the top edge has the larger value. For example, (1,2) and (4,6) give corner (1,6)
            // and size (3,4). ToDeviceRectangle reads this corner as its top.
            PointF ptLT = pt1;
            if (pt2.X < ptLT.X)
                ptLT.X = pt2.X;
            if (pt2.Y > ptLT.Y)
                ptLT.Y = pt2.Y;
            SizeF sz = new SizeF(Math.Abs(pt2.X - pt1.X), Math.Abs(pt2.Y - pt1.Y));
            RectangleF rt = new RectangleF(ptLT, sz);
            return rt;
        }
        private object HitTest(PointF pt)
        {
            // Kinds are tried in a fixed order and the first match is returned, so a string beats
            // a point, a point beats a line, and so on down to grid lines. When the nearest item
            // of a checked kind lies beyond the tolerance, the search goes on to the next kind
            // rather than stopping. If nothing matches, the result is null.
            int i = -1;
            // The pick tolerance is a third of the smaller cell side. Points, lines,
            // dimensions and grid lines must lie within it. The other shape kinds are returned as soon
            // as their own hit test matches.
            float minDist = cellWidth;
            // For example, cellWidth 6 and cellHeight 3 give minDist 3, so a pick must fall within
            // 1 unit.
            if (cellHeight < cellWidth)
                minDist = cellHeight;
            i = HitString(pt);
            if (i != -1)
            {
                return stringLayer[i];
            }
            i = FindNearestPointIndex(pt);
            if (i != -1)
            {
                PointItem p = pointLayer[i];
                float d = Distance(pt, p.Point);
                if (d < minDist / 3)
                    return p;
            }
            i = HitSegment(pt);
            if (i != -1)
            {
                LineAnnotation l = lineLayer[i];
                float d = DistanceToSegment(pt, l);
                if (d < minDist / 3)
                    return l;
            }
            i = HitPolyline(pt);
            if (i != -1)
            {
                Polyline l = polylineLayer[i];
                return l;
            }
            i = HitRectangleShape(pt);
            if (i != -1)
            {
                AnnotationBox r = rectangleLayer[i];
                return r;
            }
            i = HitPolygonShape(pt);
            if (i != -1)
            {
                Polygon g = polygonLayer[i];
                return g;
            }
            i = FindNearestDimensionIndex(pt);
            if (i != -1)
            {
                LineAnnotation2 dim = Dimensions[i];
                float d = DistanceToSegment(pt, dim.DimLine);
                if (d < minDist / 3)
                    return dim;
            }
            i = FindNearestBaseLineIndex(pt);
            if (i != -1)
            {
                LineAnnotation l = baseLineLayer[i];
                float d = DistanceToSegment(pt, l);
                if (d < minDist / 3)
                    return l;
            }
            i = FindNearestGridLineIndex(pt);
            if (i != -1)
            {
                LineAnnotation l = gridLineLayer[i];
                float d = DistanceToSegment(pt, l);
                if (d < minDist / 3)
                    return l;
            }
            return null;
        }
        private int SelectItemsInBox(AnnotationBox p)
        {
            // Only items whose layer and own flags are both Visible and Enabled are tested. Each
            // item the box fully contains is added to the selection for its kind, and the return
            // value counts all additions across the kinds. The method only adds to the selections;
            // it does not clear them first.
            int c = 0;
            if (gridLineLayer.Visible && gridLineLayer.Enabled)
                for (int i = 0; i < gridLineLayer.Count; i++)
                    if (gridLineLayer[i].Visible && gridLineLayer[i].Enabled && p.ContainsSegment(gridLineLayer[i]))
                    {
                        gridLineSelection.Add(gridLineLayer[i]);
                        c++;
                    }
            if (baseLineLayer.Visible && baseLineLayer.Enabled)
                for (int i = 0; i < baseLineLayer.Count; i++)
                    if (baseLineLayer[i].Visible && baseLineLayer[i].Enabled && p.ContainsSegment(baseLineLayer[i]))
                    {
                        baseLineSelection.Add(baseLineLayer[i]);
                        c++;
                    }
            if (pointLayer.Visible && pointLayer.Enabled)
                for (int i = 0; i < pointLayer.Count; i++)
                    if (pointLayer[i].Visible && pointLayer[i].Enabled && p.ContainsMarker(pointLayer[i]))
                    {
                        pointSelection.Add(pointLayer[i]);
                        c++;
                    }
            if (lineLayer.Visible && lineLayer.Enabled)
                for (int i = 0; i < lineLayer.Count; i++)
                    if (lineLayer[i].Visible && lineLayer[i].Enabled && p.ContainsSegment(lineLayer[i]))
                    {
                        lineSelection.Add(lineLayer[i]);
                        c++;
                    }
            if (polylineLayer.Visible && polylineLayer.Enabled)
                for (int i = 0; i < polylineLayer.Count; i++)
                    if (polylineLayer[i].Visible && polylineLayer[i].Enabled && p.ContainsLineGroup(polylineLayer[i]))
                    {
                        polylineSelection.Add(polylineLayer[i]);
                        c++;
                    }
            if (circleLayer.Visible && circleLayer.Enabled)
                for (int i = 0; i < circleLayer.Count; i++)
                    if (circleLayer[i].Visible && circleLayer[i].Enabled && p.ContainsCircle(circleLayer[i]))
                    {
                        circleSelection.Add(circleLayer[i]);
                        c++;
                    }
            if (arcLayer.Visible && arcLayer.Enabled)
                for (int i = 0; i < arcLayer.Count; i++)
                    if (arcLayer[i].Visible && arcLayer[i].Enabled && p.ContainsEllipse(arcLayer[i]))
                    {
                        // The arc selection is filled through AddShape, not Add as the other kinds
                        // are, and its items are tested as ellipses.
                        arcSelection.AddShape(arcLayer[i]);
                        c++;
                    }
            if (rectangleLayer.Visible && rectangleLayer.Enabled)
                for (int i = 0; i < rectangleLayer.Count; i++)
                    if (rectangleLayer[i].Visible && rectangleLayer[i].Enabled && p.ContainsAllSides(rectangleLayer[i]))
                    {
                        rectangleSelection.Add(rectangleLayer[i]);
                        c++;
                    }
            if (polygonLayer.Visible && polygonLayer.Enabled)
                for (int i = 0; i < polygonLayer.Count; i++)
                    if (polygonLayer[i].Visible && polygonLayer[i].Enabled && p.ContainsPolygon(polygonLayer[i]))
                    {
                        polygonSelection.Add(polygonLayer[i]);
                        c++;
                    }
            if (stringLayer.Visible && stringLayer.Enabled)
                for (int i = 0; i < stringLayer.Count; i++)
                    if (stringLayer[i].Visible && stringLayer[i].Enabled)
                    {
                        // Text has no stored model extent, so its pixel size is measured,
                        // converted to drawing units and set at LeftTop to form a box that must
                        // lie wholly inside p.
                        SizeF s = ToModelSize(stringLayer[i].MeasureText(CreateGraphics()));
                        AnnotationBox rt = new AnnotationBox(stringLayer[i].LeftTop, s);
                        if (p.ContainsAllSides(rt))
                        {
                            stringSelection.Add(stringLayer[i]);
                            c++;
                        }
                    }
            // A dimension counts only when its dimension line and both legs all lie inside the
            // box.
            if (Dimensions.Visible && Dimensions.Enabled)
                for (int i = 0; i < Dimensions.Count; i++)
                    if (Dimensions[i].Visible && Dimensions[i].Enabled
                        && p.ContainsSegment(Dimensions[i].DimLine)
                        && p.ContainsSegment(Dimensions[i].DimLeg1)
                        && p.ContainsSegment(Dimensions[i].DimLeg2))
                    {
                        dimensionSelection.Add(Dimensions[i]);
                        c++;
                    }
            return c;
        }
    }
}
