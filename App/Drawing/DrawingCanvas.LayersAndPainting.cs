/*
 * Gives callers the canvas's shape layers, selection lists, undo and redo stacks and settings, and
 * paints them through one Paint method per shape kind. Each Draw wrapper passes either a layer or
 * a selection, pick or guide list to that method, and the flag it passes decides whose colour,
 * width and style the pen takes. Undo relies on Redo running in the middle of it, with fileName
 * and fileName2 swapped around that call. Snapping starts from the nearest grid crossing and then
 * takes any nearer vertex from the sources the Snap flags turn on. SelectStretchItems refills the
 * shared Vertices list from every layer each time it runs.
 */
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
            get { return pointLayer; }
        }
        public LineCollection Lines
        {
            get { return lineLayer; }
        }
        public RectangleCollection Rectangles
        {
            get { return rectangleLayer; }
        }
        public PolygonCollection Polygons
        {
            get { return polygonLayer; }
        }
        public EntityCollection Strings
        {
            get { return stringLayer; }
        }
        public CircleCollection Circles
        {
            get { return circleLayer; }
        }
        public ShapeCollection Arcs
        {
            get { return arcLayer; }
        }
        public BaseLineShape BaseLines
        {
            get { return baseLineLayer; }
        }
        public RectangleCollection GuideRectangles
        {
            get { return guideRectangles; }
        }
        public DimensionCollection Dimensions
        {
            get { return dimensions; }
        }
        public ItemList SelectedPoints
        {
            get { return pointSelection; }
        }
        public LineCollection SelectedLines
        {
            get { return lineSelection; }
        }
        public RectangleCollection SelectedRectangles
        {
            get { return rectangleSelection; }
        }
        public PolygonCollection SelectedPolygons
        {
            get { return polygonSelection; }
        }
        public EntityCollection SelectedStrings
        {
            get { return stringSelection; }
        }
        public DimensionCollection SelectedDimensions
        {
            get { return dimensionSelection; }
        }
        /// <summary>
        /// The text waiting to be placed by DrawString.
        /// </summary>
        public EntityCollection StringBuffer
        {
            get { return stringBuffer; }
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
            // The setter lets callers clear the flag themselves, for example after saving the job
            // outside the canvas.
            get { return documentChanged; }
            set { documentChanged = value; }
        }
        /// <summary>
        /// The job information saved and read with the job file.
        /// </summary>
        public DataChangedHashtable JobInfo
        {
            get { return jobInfo; }
        }
        public int MaxUndo
        {
            // Reads and writes the undo stack's own limit, so the canvas keeps no separate copy of
            // it.
            get { return undoStack.MaxUndo; }
            set { undoStack.MaxUndo = value; }
        }
        /// <summary>
        /// When set, LoadDocument refuses a file written by another product.
        /// </summary>
        public bool CheckApplicationName
        {
            get { return checkApplicationName; }
            set { checkApplicationName = value; }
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
        /// <summary>
        /// ToSnapPoint reads SnapPointObject, SnapRectangleVertex, SnapPolygonVertex and
        /// SnapDimensionEnd, and each one adds its candidates only when it is true.
        /// </summary>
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
            // The order of the clears does not matter, because each list is emptied on its own and
            // nothing is painted in between.
            gridLineSelection.Clear();
            baseLineSelection.Clear();
            pointSelection.Clear();
            lineSelection.Clear();
            polylineSelection.Clear();
            circleSelection.Clear();
            arcSelection.Clear();
            rectangleSelection.Clear();
            polygonSelection.Clear();
            stringSelection.Clear();
            dimensionSelection.Clear();
        }
        public void ClearSelectedEntity()
        {
            // Only forwards to Deselect, so no shape is removed from its layer.
            Deselect();
        }

        /// <summary>
        /// Undoes the last change. The snapshot on top of the undo stack is handed to
        /// Redo, with the undo and redo files swapped; what
        /// Redo then keeps for undo is moved on to the redo stack.
        /// </summary>
        public void Undo()
        {
            // With nothing to undo, the method returns before the file names or either stack are
            // touched.
            if (undoStack.Count == 0)
                return;
            // The swap makes Redo read and write with the two file roles reversed. For example,
            // with fileName A and fileName2 B, fileName is B and fileName2 is A while Redo runs.
            string name = fileName;
            fileName = fileName2;
            fileName2 = name;
            // The top snapshot is moved to the redo stack first, so the Redo call below consumes
            // it from there.
            redoStack.Push(undoStack[undoStack.Count - 1]);
            undoStack.RemoveItemAt(undoStack.Count - 1);
            Redo();
            // Restores the names: continuing the example, fileName2 gets B back and fileName gets
            // A back.
            fileName2 = fileName;
            fileName = name;
            // This step assumes Redo has pushed a snapshot onto the undo stack, and it moves that
            // snapshot across so that a later Redo can reapply the change.
            redoStack.Push(undoStack[undoStack.Count - 1]);
            undoStack.RemoveItemAt(undoStack.Count - 1);
        }

        /// <summary>
        /// Empties every layer and the job information and rebuilds the grid, as for a new job.
        /// </summary>
        public void ClearDocument(bool clearHistory)
        {
            // Unfinished rubber bands and hover marks are removed before the layers are emptied,
            // so nothing from the old job is left on screen.
            lineRubberBand.EraseLine();
            frameRubberBand.EraseFrame();
            ClearHoverItems();
            Deselect();
            // Resets the zoom factor to 1 at the point (0, 0).
            ZoomAt(new Point(), 1);
            ClearAllItems();
            jobInfo.Clear();
            BuildGrid();
            // When clearHistory is false, the undo and redo stacks survive the clear.
            if (clearHistory)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            // A cleared document counts as unchanged, even though its layers were just emptied.
            documentChanged = false;
            Invalidate();
        }

        /// <summary>
        /// Collects into Vertices every shape vertex that lies inside box, the points that
        /// TranslateShapes moves, and returns how many there are.
        /// </summary>
        private int SelectStretchItems(AnnotationBox box)
        {
            // Circles and arcs give only their centre and strings only their LeftTop. A box that
            // covers a circle's edge but not its centre therefore picks nothing from that circle.
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < gridLineLayer.Count; i++)
                points.AddRange(new PointF[] { gridLineLayer[i].Start, gridLineLayer[i].End });
            for (int i = 0; i < baseLineLayer.Count; i++)
                points.AddRange(new PointF[] { baseLineLayer[i].Start, baseLineLayer[i].End });
            for (int i = 0; i < pointLayer.Count; i++)
                points.Add(pointLayer[i].Point);
            for (int i = 0; i < lineLayer.Count; i++)
                points.AddRange(new PointF[] { lineLayer[i].Start, lineLayer[i].End });
            for (int i = 0; i < polylineLayer.Count; i++)
                points.AddRange(polylineLayer[i].Points);
            for (int i = 0; i < circleLayer.Count; i++)
                points.Add(circleLayer[i].Center);
            for (int i = 0; i < arcLayer.Count; i++)
                points.Add(arcLayer[i].Center);
            for (int i = 0; i < rectangleLayer.Count; i++)
                points.AddRange(rectangleLayer[i].Points);
            for (int i = 0; i < polygonLayer.Count; i++)
                points.AddRange(polygonLayer[i].Points);
            for (int i = 0; i < stringLayer.Count; i++)
                points.Add(stringLayer[i].LeftTop);
            for (int i = 0; i < dimensions.Count; i++)
                points.AddRange(new PointF[] { dimensions[i].Start, dimensions[i].End });
            // Vertices is emptied first, so points from an earlier box never remain in it.
            Vertices.Clear();
            // A point shared by several shapes is kept once. For example, lines (0,0)-(1,1) and
            // (1,1)-(2,0) with a box around (1,1) give a count of 1, not 2.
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
            // The screen point is turned into model coordinates first, because the grid and every
            // candidate are in model units.
            PointF model = ToModelPoint(s);
            // Rounds to the nearest grid crossing. Math.Round rounds halves to even: with
            // cellWidth 10, X 23 gives 20 and X 27 gives 30, but X 25 gives 2.5, which rounds to 2
            // and so to 20, while X 35 gives 40.
            PointF point = new PointF((float)Math.Round(model.X / cellWidth) * cellWidth, (float)Math.Round(model.Y / cellHeight) * cellHeight);
            List<PointF> candidates = new List<PointF>();
            int index;
            // The && short-circuits, so a finder runs only when its flag is on. A negative index
            // means nothing was found and adds no candidates.
            if (SnapPointObject && (index = FindNearestPointIndex(model)) >= 0)
                candidates.Add(pointLayer[index].Point);
            if (SnapRectangleVertex && (index = HitRectangleShape(model)) >= 0)
                candidates.AddRange(rectangleLayer[index].Points);
            if (SnapPolygonVertex && (index = HitPolygonShape(model)) >= 0)
                candidates.AddRange(polygonLayer[index].Points);
            if (SnapDimensionEnd && (index = FindNearestDimensionIndex(model)) >= 0)
                candidates.AddRange(new PointF[] { dimensions[index].Start, dimensions[index].End });
            // The comparison is strict, so on a tie the earlier choice wins. The grid crossing
            // beats an equally near vertex, and among candidates the order is point object,
            // rectangle corners, polygon vertices, then dimension ends.
            foreach (PointF candidate in candidates)
                if (Distance(model, candidate) < Distance(model, point))
                    point = candidate;
            return point;
        }
        private Point[] ToDevicePoints(PointF[] points)
        {
            // The result has the same length and order as the input, as DrawLines and DrawPolygon
            // need.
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
            // The caller owns the returned bitmap and must dispose it. A control with zero width
            // or height makes the Bitmap constructor throw.
            Bitmap bitmap = new Bitmap(Width, Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            // A new bitmap starts transparent, so it is filled with the control's background
            // before anything is drawn on it.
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
        private void DrawPoints(Graphics g) { PaintPoints(g, pointLayer, true); }
        private void DrawLines(Graphics g) { PaintLines(g, lineLayer, true); }
        private void DrawPolylines(Graphics g) { PaintPolylines(g, polylineLayer, true); }
        private void DrawCircles(Graphics g) { PaintCircles(g, circleLayer, true); }
        private void DrawArcs(Graphics g) { PaintArcs(g, arcLayer, true); }
        private void DrawRectangles(Graphics g) { PaintRectangles(g, rectangleLayer, true); }
        private void DrawPolygons(Graphics g) { PaintPolygons(g, polygonLayer, true); }
        private void DrawStrings(Graphics g) { PaintTexts(g, stringLayer, true); }
        private void DrawDimensions(Graphics g) { PaintDimensions(g, dimensions, true); }
        /// <summary>
        /// Grid and base-line selections are plain line lists, so they are painted with PaintLines
        /// in the list's style.
        /// </summary>
        private void DrawGridSelection(Graphics g) { PaintLines(g, gridLineSelection, false); }
        private void DrawBaseSelection(Graphics g) { PaintLines(g, baseLineSelection, false); }
        private void DrawPointSelection(Graphics g) { PaintPoints(g, pointSelection, false); }
        private void DrawLineSelection(Graphics g) { PaintLines(g, lineSelection, false); }
        private void DrawPolylineSelection(Graphics g) { PaintPolylines(g, polylineSelection, false); }
        private void DrawCircleSelection(Graphics g) { PaintCircles(g, circleSelection, false); }
        private void DrawArcSelection(Graphics g) { PaintArcs(g, arcSelection, false); }
        private void DrawRectangleSelection(Graphics g) { PaintRectangles(g, rectangleSelection, false); }
        private void DrawPolygonSelection(Graphics g) { PaintPolygons(g, polygonSelection, false); }
        private void DrawStringSelection(Graphics g) { PaintTexts(g, stringSelection, false); }
        private void DrawDimensionSelection(Graphics g) { PaintDimensions(g, dimensionSelection, false); }
        /// <summary>
        /// Zoom corners, picked items and guide rectangles always take their list's look, because
        /// own is false.
        /// </summary>
        private void DrawZoomCorners(Graphics g) { PaintPoints(g, zoomCorners, false); }
        private void DrawPickedLines(Graphics g) { PaintLines(g, pickedLines, false); }
        private void DrawPickedPoints(Graphics g) { PaintPoints(g, pickedPoints, false); }
        private void DrawGuideRectangles(Graphics g) { PaintRectangles(g, guideRectangles, false); }

        private void PaintPoints(Graphics g, ItemList points, bool own)
        {
            if (!points.Visible)
                return;
            // The pen and brush start with the list's values. With own true, each visible shape
            // overwrites them before it is drawn, so no shape inherits the previous shape's look.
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
                // Integer division centres the box. For example, a size of 5 at centre (100,100)
                // gives a box from 98 to 103, one pixel further right than left.
                Rectangle box = new Rectangle(center.X - size.Width / 2, center.Y - size.Height / 2, size.Width, size.Height);
                if (point.Shape == MarkerShape.Circle)
                {
                    // The fill is drawn first and the outline second, so the outline stays visible
                    // on top of the fill.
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
            // A hidden list returns before any pen is made, so none of its shapes is drawn,
            // whatever their own Visible flag.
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
                // Each end is mapped separately, so zoom and pan apply the same way to both ends.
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
                // DrawLines throws for fewer than two points, so such polylines are skipped
                // instead.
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
                // The circle is drawn as the ellipse inscribed in its mapped bounding rectangle.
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
                // Polygons with fewer than two vertices are skipped. The closing edge back to the
                // first point is added by DrawPolygon.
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
            // Texts have no outline, so only a brush is made, and the list's width and style play
            // no part here.
            SolidBrush brush = new SolidBrush(texts.Color);
            for (int i = 0; i < texts.Count; i++)
            {
                TextAnnotation text = texts[i];
                if (!text.Visible)
                    continue;
                if (own)
                    brush.Color = text.Color;
                // The text hangs from LeftTop and turns about it; a text at 90 degrees runs
                // upwards from that point, as HitString measures it.
                Point location = ToDevicePoint(text.LeftTop);
                // Saving and restoring the graphics state keeps one text's translation and
                // rotation from shifting the next text and the layers painted after it.
                GraphicsState state = g.Save();
                g.TranslateTransform(location.X, location.Y);
                // The angle is negated for the same reason as arcs: model angles turn with Y up,
                // the screen with Y down.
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
                // The dimension line and both legs use the same pen, so they always share one
                // colour and style.
                foreach (LineAnnotation part in new LineAnnotation[] { line, dim.DimLeg1, dim.DimLeg2 })
                    g.DrawLine(pen, ToDevicePoint(part.Start), ToDevicePoint(part.End));
                Point middle = ToDevicePoint(line.MidPoint);
                SizeF size = g.MeasureString(dim.Text, dim.Font);
                // The text's bottom edge sits on the line's middle. For example, a 40 by 12 text
                // at middle (100,50) is drawn from (80,38).
                g.DrawString(dim.Text, dim.Font, brush, middle.X - size.Width / 2, middle.Y - size.Height);
            }
            pen.Dispose();
            // Both the pen and the brush are made once per list, so each is disposed once after
            // the loop.
            brush.Dispose();
        }
        #endregion
    }
}
