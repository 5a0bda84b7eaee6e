using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace App.Drawing
{
    public partial class DrawingCanvas : PictureBox
    {
        #region Layers and selections
        public ItemList Points
        {
            get { return Markers; }
        }
        public LineCollection Lines
        {
            get { return Segments; }
        }
        public RectangleCollection Rectangles
        {
            get { return Polygons2; }
        }
        public PolygonCollection Polygons
        {
            get { return Outlines; }
        }
        public EntityCollection Strings
        {
            get { return Images; }
        }
        public CircleCollection Circles
        {
            get { return Circles2; }
        }
        public ShapeCollection Arcs
        {
            get { return Curves; }
        }
        public BaseLineShape BaseLines
        {
            get { return labels; }
        }
        public RectangleCollection GuideRectangles
        {
            get { return selectedArcs; }
        }
        public DimensionCollection Dimensions
        {
            get { return dimensions; }
        }
        public ItemList SelectedPoints
        {
            get { return leaderHost; }
        }
        public LineCollection SelectedLines
        {
            get { return baseLines; }
        }
        public RectangleCollection SelectedRectangles
        {
            get { return markHost; }
        }
        public PolygonCollection SelectedPolygons
        {
            get { return polygonClipboard; }
        }
        public EntityCollection SelectedStrings
        {
            get { return frameHost; }
        }
        public DimensionCollection SelectedDimensions
        {
            get { return gridLines; }
        }
        /// <summary>
        /// The text waiting to be placed by DrawString.
        /// </summary>
        public EntityCollection StringBuffer
        {
            get { return hoverMarkers; }
        }
        #endregion

        #region Job state and settings
        public UndoStack UndoStack
        {
            get { return undoStack; }
        }
        public RedoStack RedoStack
        {
            get { return redoStack; }
        }
        /// <summary>
        /// Set by every change of a layer, cleared when the job is saved or opened.
        /// </summary>
        public bool Changed
        {
            get { return dragging; }
            set { dragging = value; }
        }
        /// <summary>
        /// The job information saved and read with the job file.
        /// </summary>
        public DataChangedHashtable JobInfo
        {
            get { return drawingState; }
        }
        public int MaxUndo
        {
            get { return undoStack.MaxUndo; }
            set { undoStack.MaxUndo = value; }
        }
        /// <summary>
        /// When set, LoadDocument refuses a file written by another product.
        /// </summary>
        public bool CheckApplicationName
        {
            get { return SkipVersionCheck; }
            set { SkipVersionCheck = value; }
        }
        public bool RightAngleOnly
        {
            get { return isConstrained; }
            set { isConstrained = value; }
        }
        /// <summary>
        /// Radius of the fillet arc that RTrim puts between two lines.
        /// </summary>
        public float TrimR
        {
            get { return angleArcRadius; }
            set { angleArcRadius = value; }
        }
        public int MaxVertex { get; set; }
        public SizeF StretchPointSize { get; set; }
        public bool HighSpeedSnap { get; set; }
        public bool SnapPointObject { get; set; }
        public bool SnapLineEnd { get; set; }
        public bool SnapCrossPoint { get; set; }
        public bool SnapRectangleVertex { get; set; }
        public bool SnapPolygonVertex { get; set; }
        public bool SnapDimensionEnd { get; set; }
        public bool SnapGuideRectangleVertex { get; set; }
        #endregion

        #region Selection, undo and clearing
        /// <summary>
        /// Empties the eleven selection lists; the shapes themselves stay on their layers.
        /// </summary>
        public void Deselect()
        {
            gridClipboard.Clear();
            baseClipboard.Clear();
            leaderHost.Clear();
            baseLines.Clear();
            arrowHeadHost.Clear();
            circleClipboard.Clear();
            arcClipboard.Clear();
            markHost.Clear();
            polygonClipboard.Clear();
            frameHost.Clear();
            gridLines.Clear();
        }
        public void ClearSelectedEntity()
        {
            Deselect();
        }

        /// <summary>
        /// Undoes the last change. The snapshot on top of the undo stack is handed to
        /// ApplyPendingEdit as if it were a redo, with the undo and redo files swapped; what
        /// ApplyPendingEdit then keeps for undo is moved on to the redo stack.
        /// </summary>
        public void Redo()
        {
            if (undoStack.Count == 0)
                return;
            string name = fileName;
            fileName = fileName2;
            fileName2 = name;
            redoStack.Push(undoStack[undoStack.Count - 1]);
            undoStack.RemoveItemAt(undoStack.Count - 1);
            ApplyPendingEdit();
            fileName2 = fileName;
            fileName = name;
            redoStack.Push(undoStack[undoStack.Count - 1]);
            undoStack.RemoveItemAt(undoStack.Count - 1);
        }

        /// <summary>
        /// Empties every layer and the job information and rebuilds the grid, as for a new job.
        /// </summary>
        public void ClearDocument(bool clearHistory)
        {
            gridLayer.EraseLine();
            changeLog.EraseFrame();
            ClearHoverItems();
            Deselect();
            ZoomAt(new Point(), 1);
            ClearAllItems();
            drawingState.Clear();
            BuildGrid();
            if (clearHistory)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            dragging = false;
            Invalidate();
        }

        /// <summary>
        /// Collects into Vertices every shape vertex that lies inside box, the points that
        /// TranslateShapes moves, and returns how many there are.
        /// </summary>
        private int SelectStretchItems(AnnotationBox box)
        {
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < Lines2.Count; i++)
                points.AddRange(new PointF[] { Lines2[i].Start, Lines2[i].End });
            for (int i = 0; i < labels.Count; i++)
                points.AddRange(new PointF[] { labels[i].Start, labels[i].End });
            for (int i = 0; i < Markers.Count; i++)
                points.Add(Markers[i].Point);
            for (int i = 0; i < Segments.Count; i++)
                points.AddRange(new PointF[] { Segments[i].Start, Segments[i].End });
            for (int i = 0; i < Polylines2.Count; i++)
                points.AddRange(Polylines2[i].Points);
            for (int i = 0; i < Circles2.Count; i++)
                points.Add(Circles2[i].Center);
            for (int i = 0; i < Curves.Count; i++)
                points.Add(Curves[i].Center);
            for (int i = 0; i < Polygons2.Count; i++)
                points.AddRange(Polygons2[i].Points);
            for (int i = 0; i < Outlines.Count; i++)
                points.AddRange(Outlines[i].Points);
            for (int i = 0; i < Images.Count; i++)
                points.Add(Images[i].LeftTop);
            for (int i = 0; i < dimensions.Count; i++)
                points.AddRange(new PointF[] { dimensions[i].Start, dimensions[i].End });
            Vertices.Clear();
            foreach (PointF point in points)
                if (box.ContainsPoint(point) && !Vertices.Contains(point))
                    Vertices.Add(point);
            return Vertices.Count;
        }
        #endregion

        #region View
        /// <summary>
        /// The model point nearest to s among the grid crossing and, as the Snap* settings say,
        /// the point object near s, the corners of the rectangle and the vertices of the polygon
        /// that s lies in, and the ends of the dimension near s.
        /// </summary>
        private PointF ToSnapPoint(Point s)
        {
            PointF model = ToModelPoint(s);
            PointF point = new PointF((float)Math.Round(model.X / cellWidth) * cellWidth, (float)Math.Round(model.Y / cellHeight) * cellHeight);
            List<PointF> candidates = new List<PointF>();
            int index;
            if (SnapPointObject && (index = FindNearestPointIndex(model)) >= 0)
                candidates.Add(Markers[index].Point);
            if (SnapRectangleVertex && (index = HitRectangleShape(model)) >= 0)
                candidates.AddRange(Polygons2[index].Points);
            if (SnapPolygonVertex && (index = HitPolygonShape(model)) >= 0)
                candidates.AddRange(Outlines[index].Points);
            if (SnapDimensionEnd && (index = FindNearestItem(model)) >= 0)
                candidates.AddRange(new PointF[] { dimensions[index].Start, dimensions[index].End });
            foreach (PointF candidate in candidates)
                if (Distance(model, candidate) < Distance(model, point))
                    point = candidate;
            return point;
        }
        private Point[] ToDevicePoints(PointF[] points)
        {
            Point[] result = new Point[points.Length];
            for (int i = 0; i < points.Length; i++)
                result[i] = ToDevicePoint(points[i]);
            return result;
        }

        /// <summary>
        /// The eleven layers drawn by DrawAll on a bitmap of the control's size, for printing.
        /// </summary>
        public Bitmap RenderToBitmap()
        {
            Bitmap bitmap = new Bitmap(Width, Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.Clear(BackColor);
            DrawAll(graphics);
            graphics.Dispose();
            return bitmap;
        }
        #endregion

        #region Painting
        // The layers are painted with each shape's own colour, width and style, so a highlighted
        // shape shows in its highlight colour; the selection and pick lists are painted over them
        // with the list's colour, width and style. Hidden lists and shapes are skipped.
        private void DrawMarkers(Graphics g) { PaintPoints(g, Markers, true); }
        private void DrawSegments(Graphics g) { PaintLines(g, Segments, true); }
        private void DrawPolylines(Graphics g) { PaintPolylines(g, Polylines2, true); }
        private void DrawCircles(Graphics g) { PaintCircles(g, Circles2, true); }
        private void DrawCurves(Graphics g) { PaintArcs(g, Curves, true); }
        private void DrawPolygons(Graphics g) { PaintRectangles(g, Polygons2, true); }
        private void DrawOutlines(Graphics g) { PaintPolygons(g, Outlines, true); }
        private void DrawImages(Graphics g) { PaintTexts(g, Images, true); }
        private void DrawDimensions(Graphics g) { PaintDimensions(g, dimensions, true); }
        private void DrawGridSelection(Graphics g) { PaintLines(g, gridClipboard, false); }
        private void DrawBaseSelection(Graphics g) { PaintLines(g, baseClipboard, false); }
        private void DrawLeaders(Graphics g) { PaintPoints(g, leaderHost, false); }
        private void DrawBaseLines(Graphics g) { PaintLines(g, baseLines, false); }
        private void DrawArrowHeads(Graphics g) { PaintPolylines(g, arrowHeadHost, false); }
        private void DrawCircleSelection(Graphics g) { PaintCircles(g, circleClipboard, false); }
        private void DrawArcSelection(Graphics g) { PaintArcs(g, arcClipboard, false); }
        private void DrawMarks(Graphics g) { PaintRectangles(g, markHost, false); }
        private void DrawPolygonSelection(Graphics g) { PaintPolygons(g, polygonClipboard, false); }
        private void DrawFrames(Graphics g) { PaintTexts(g, frameHost, false); }
        private void DrawGridLines(Graphics g) { PaintDimensions(g, gridLines, false); }
        private void DrawCursor(Graphics g) { PaintPoints(g, anchorItems, false); }
        private void DrawRubberBand(Graphics g) { PaintLines(g, hoverLines, false); }
        private void DrawSnapPoint(Graphics g) { PaintPoints(g, hoverTexts, false); }
        private void DrawOverlay(Graphics g) { PaintRectangles(g, selectedArcs, false); }

        private void PaintPoints(Graphics g, ItemList points, bool own)
        {
            if (!points.Visible)
                return;
            Pen pen = new Pen(points.Color, points.Width);
            pen.DashStyle = points.Style;
            SolidBrush brush = new SolidBrush(points.Color);
            for (int i = 0; i < points.Count; i++)
            {
                PointItem point = points[i];
                if (!point.Visible)
                    continue;
                if (own)
                {
                    pen.Color = point.Color;
                    pen.Width = point.Width;
                    pen.DashStyle = point.Style;
                    brush.Color = point.Color;
                }
                // The marker is centred on the point; shapes other than a circle are drawn as
                // their square.
                Point center = ToDevicePoint(point.Point);
                Size size = ToDeviceSize(point.Size);
                Rectangle box = new Rectangle(center.X - size.Width / 2, center.Y - size.Height / 2, size.Width, size.Height);
                if (point.Shape == MarkerShape.Circle)
                {
                    if (point.IsFill)
                        g.FillEllipse(brush, box);
                    g.DrawEllipse(pen, box);
                }
                else
                {
                    if (point.IsFill)
                        g.FillRectangle(brush, box);
                    g.DrawRectangle(pen, box);
                }
            }
            pen.Dispose();
            brush.Dispose();
        }

        private void PaintLines(Graphics g, LineCollection lines, bool own)
        {
            if (!lines.Visible)
                return;
            Pen pen = new Pen(lines.Color, lines.Width);
            pen.DashStyle = lines.Style;
            for (int i = 0; i < lines.Count; i++)
            {
                LineAnnotation line = lines[i];
                if (!line.Visible)
                    continue;
                if (own)
                {
                    pen.Color = line.Color;
                    pen.Width = line.Width;
                    pen.DashStyle = line.Style;
                }
                g.DrawLine(pen, ToDevicePoint(line.Start), ToDevicePoint(line.End));
            }
            pen.Dispose();
        }

        private void PaintPolylines(Graphics g, Block polylines, bool own)
        {
            if (!polylines.Visible)
                return;
            Pen pen = new Pen(polylines.Color, polylines.Width);
            pen.DashStyle = polylines.Style;
            for (int i = 0; i < polylines.Count; i++)
            {
                Polyline polyline = polylines[i];
                if (!polyline.Visible || polyline.Points.Length < 2)
                    continue;
                if (own)
                {
                    pen.Color = polyline.Color;
                    pen.Width = polyline.Width;
                    pen.DashStyle = polyline.Style;
                }
                g.DrawLines(pen, ToDevicePoints(polyline.Points));
            }
            pen.Dispose();
        }

        private void PaintCircles(Graphics g, CircleCollection circles, bool own)
        {
            if (!circles.Visible)
                return;
            Pen pen = new Pen(circles.Color, circles.Width);
            pen.DashStyle = circles.Style;
            for (int i = 0; i < circles.Count; i++)
            {
                Circle circle = circles[i];
                if (!circle.Visible)
                    continue;
                if (own)
                {
                    pen.Color = circle.Color;
                    pen.Width = circle.Width;
                    pen.DashStyle = circle.Style;
                }
                g.DrawEllipse(pen, ToDeviceRectangle(circle.Rectangle));
            }
            pen.Dispose();
        }

        private void PaintArcs(Graphics g, ShapeCollection arcs, bool own)
        {
            if (!arcs.Visible)
                return;
            Pen pen = new Pen(arcs.Color, arcs.Width);
            pen.DashStyle = arcs.Style;
            for (int i = 0; i < arcs.Count; i++)
            {
                ArcShape arc = arcs[i];
                if (!arc.Visible)
                    continue;
                if (own)
                {
                    pen.Color = arc.Color;
                    pen.Width = arc.Width;
                    pen.DashStyle = arc.Style;
                }
                // Model angles turn counter-clockwise with Y up; on the screen Y points down, so
                // both angles change sign.
                g.DrawArc(pen, ToDeviceRectangle(arc.Rectangle), -arc.StartAngle, arc.StartAngle - arc.EndAngle);
            }
            pen.Dispose();
        }

        private void PaintRectangles(Graphics g, RectangleCollection boxes, bool own)
        {
            if (!boxes.Visible)
                return;
            Pen pen = new Pen(boxes.Color, boxes.Width);
            pen.DashStyle = boxes.Style;
            for (int i = 0; i < boxes.Count; i++)
            {
                AnnotationBox box = boxes[i];
                if (!box.Visible)
                    continue;
                if (own)
                {
                    pen.Color = box.Color;
                    pen.Width = box.Width;
                    pen.DashStyle = box.Style;
                }
                g.DrawRectangle(pen, ToDeviceRectangle(box.Rectangle));
            }
            pen.Dispose();
        }

        private void PaintPolygons(Graphics g, PolygonCollection polygons, bool own)
        {
            if (!polygons.Visible)
                return;
            Pen pen = new Pen(polygons.Color, polygons.Width);
            pen.DashStyle = polygons.Style;
            for (int i = 0; i < polygons.Count; i++)
            {
                Polygon polygon = polygons[i];
                if (!polygon.Visible || polygon.Points.Length < 2)
                    continue;
                if (own)
                {
                    pen.Color = polygon.Color;
                    pen.Width = polygon.Width;
                    pen.DashStyle = polygon.Style;
                }
                g.DrawPolygon(pen, ToDevicePoints(polygon.Points));
            }
            pen.Dispose();
        }

        private void PaintTexts(Graphics g, EntityCollection texts, bool own)
        {
            if (!texts.Visible)
                return;
            SolidBrush brush = new SolidBrush(texts.Color);
            for (int i = 0; i < texts.Count; i++)
            {
                TextAnnotation text = texts[i];
                if (!text.Visible)
                    continue;
                if (own)
                    brush.Color = text.Color;
                // The text hangs from LeftTop and turns about it; a text at 90 degrees runs
                // upwards from that point, as HitRotatedShape measures it.
                Point location = ToDevicePoint(text.LeftTop);
                GraphicsState state = g.Save();
                g.TranslateTransform(location.X, location.Y);
                g.RotateTransform(-text.Angle);
                g.DrawString(text.Text, text.Font, brush, 0, 0);
                g.Restore(state);
            }
            brush.Dispose();
        }

        private void PaintDimensions(Graphics g, DimensionCollection dims, bool own)
        {
            if (!dims.Visible)
                return;
            Pen pen = new Pen(dims.Color, dims.Width);
            pen.DashStyle = dims.Style;
            SolidBrush brush = new SolidBrush(dims.Color);
            for (int i = 0; i < dims.Count; i++)
            {
                LineAnnotation2 dim = dims[i];
                if (!dim.Visible)
                    continue;
                if (own)
                {
                    pen.Color = dim.Color;
                    pen.Width = dim.Width;
                    pen.DashStyle = dim.Style;
                    brush.Color = dim.Color;
                }
                // The dimension line, its two legs, and the text centred above the line's middle.
                LineAnnotation line = dim.DimLine;
                foreach (LineAnnotation part in new LineAnnotation[] { line, dim.DimLeg1, dim.DimLeg2 })
                    g.DrawLine(pen, ToDevicePoint(part.Start), ToDevicePoint(part.End));
                Point middle = ToDevicePoint(line.MidPoint);
                SizeF size = g.MeasureString(dim.Text, dim.Font);
                g.DrawString(dim.Text, dim.Font, brush, middle.X - size.Width / 2, middle.Y - size.Height);
            }
            pen.Dispose();
            brush.Dispose();
        }
        #endregion
    }
}
