/*
 * Event handlers and paint helpers for the canvas's drawing layers, sharing the
 * suppressChangeEvents, avoidUndoFlag, undoStack, redoStack and documentChanged fields. Each
 * *Changing handler pushes its own layer's Clone result onto undoStack. Each Redraw* handler asks
 * for a repaint and marks the document changed, and the Notify* handlers pass stack changes on to
 * OnUndoStackChanged or OnRedoStackChanged. BuildGrid refills the grid layer from the row and
 * column counts with suppressChangeEvents set, so none of those handlers react during the rebuild.
 * DrawGridLines and DrawBaseLines paint the grid and base-line layers onto a Graphics, mapping
 * points through ToDevicePoint.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace App.Drawing
{
    public partial class DrawingCanvas :
        System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Every *Changed handler below follows the same undo rule: nothing is recorded until both
        /// stacks exist, or while suppressChangeEvents or avoidUndoFlag is set. A new edit made after an undo
        /// clears both stacks, so the old redo branch is dropped and the history starts over from
        /// this snapshot.
        /// </summary>
        private void OnGridLinesChanging(object sender, EventArgs e)
        {
            // Without this guard, an event raised before both stacks are assigned would call Clear
            // or Push on null.
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            // The snapshot is taken in a Changing handler, so it holds the layer's Clone result
            // from before the edit is applied.
            GridLineSettings snapshot = gridLineLayer.Clone();
            // Entries of each layer's own type go onto this one stack, so whatever pops it gets a
            // mix of GridLineSettings, BaseLineShape, ItemList and the other collection types.
            undoStack.Push(snapshot);
        }

        private void OnBaseLinesChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            BaseLineShape snapshot = baseLineLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnPointsChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            ItemList snapshot = pointLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnLinesChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            LineCollection snapshot = lineLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnPolylinesChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            Block snapshot = polylineLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnCirclesChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            CircleCollection snapshot = circleLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnArcsChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            ShapeCollection snapshot = arcLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnRectanglesChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            RectangleCollection snapshot = rectangleLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnPolygonsChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            PolygonCollection snapshot = polygonLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnStringsChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            EntityCollection snapshot = stringLayer.Clone();
            undoStack.Push(snapshot);
        }

        private void OnDimensionsChanging(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (suppressChangeEvents || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            // The dimensions field is the only layer here whose name lacks the Layer suffix; it
            // follows the same snapshot rule as the others.
            DimensionCollection snapshot = dimensions.Clone();
            undoStack.Push(snapshot);
        }

        /// <summary>
        /// The Redraw* handlers repaint on the next paint cycle and set documentChanged, but do nothing
        /// while suppressChangeEvents, so a bulk rebuild does not cause one repaint per line.
        /// </summary>
        private void RedrawGridLines(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            // Invalidate only marks the control for repainting; the actual drawing happens later,
            // when the control paints.
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawBaseLines(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawPoints(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawLines(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawPolylines(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawCircles(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawArcs(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawRectangles(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawPolygons(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawStrings(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        private void RedrawDimensions(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
            documentChanged = true;
        }

        /// <summary>
        /// NotifyUndoAvailable and NotifyUndoChanged have the same body, so either one raises
        /// OnUndoStackChanged.
        /// </summary>
        private void NotifyUndoAvailable(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            OnUndoStackChanged();
        }

        private void NotifyUndoChanged(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            OnUndoStackChanged();
        }

        private void NotifyRedoChanged(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            OnRedoStackChanged();
        }

        /// <summary>
        /// Unlike the other redraw handlers, this one leaves documentChanged unchanged.
        /// </summary>
        private void RedrawCanvas(object sender, EventArgs e)
        {
            if (suppressChangeEvents)
                return;
            this.Invalidate();
        }

        private void BuildGrid()
        {
            // suppressChangeEvents stays true for the whole rebuild so that every change raised by Clear and
            // AddLine skips the undo snapshot, the redraw and the stack notifications; it must be
            // reset at the end, or every later edit is ignored.
            suppressChangeEvents = true;
            gridLineLayer.Clear();
            // PointF is a struct passed to AddLine by value, so reusing these two variables across
            // both loops leaves the lines already added unchanged.
            PointF start = default(PointF);
            PointF end = default(PointF);
            // Using <= gives rowCount + 1 horizontal lines, each starting at X = 0 and spanning
            // the full grid width. For example, rowCount 3 with cellHeight 20 gives lines at Y =
            // 0, 20, 40 and 60.
            for (int row = 0; row <= rowCount; row++)
            {
                start.X = 0f;
                start.Y = row * cellHeight;
                end.X = columnCount * cellWidth;
                end.Y = start.Y;
                gridLineLayer.AddLine(start, end);
            }
            // Likewise, columnCount + 1 vertical lines start at Y = 0 and run the full grid
            // height. In all, the layer ends up with rowCount + columnCount + 2 lines.
            for (int column = 0; column <= columnCount; column++)
            {
                start.X = column * cellWidth;
                start.Y = 0f;
                end.X = start.X;
                end.Y = rowCount * cellHeight;
                gridLineLayer.AddLine(start, end);
            }
            // xMax and yMax receive the grid's full width and height; for example, 4
            // columns of width 25 give 100.
            xMax = columnCount * cellWidth;
            yMax = rowCount * cellHeight;
            suppressChangeEvents = false;
        }

        private void DrawGridLines(Graphics g)
        {
            // An empty or hidden layer returns before any pen is created, so nothing needs
            // disposing on that path.
            if (gridLineLayer.Count == 0 || !gridLineLayer.Visible)
                return;

            Point start = default(Point);
            Point end = default(Point);
            Pen pen = new Pen(gridLineLayer.Color, gridLineLayer.Width);
            pen.DashStyle = gridDashStyle;
            Pen shadowPen = new Pen(gridLineLayer.ShadowColor, gridLineLayer.Width);
            shadowPen.DashStyle = gridDashStyle;

            for (int i = 0; i < gridLineLayer.Count; i++)
            {
                if (!gridLineLayer[i].Visible)
                    continue;

                start = ToDevicePoint(gridLineLayer[i].Start);
                end = ToDevicePoint(gridLineLayer[i].End);
                // Start.X == 0 matches every horizontal grid line, and Start.Y == 0 matches every
                // vertical one. The row-0 and column-0 lines both start at the origin, so they
                // pass both tests and are drawn by both branches.
                if (gridLineLayer[i].Start.X == 0f)
                {
                    // The colour pen draws one pixel lower, then the shadow pen draws at the true
                    // position over it. A line mapped to device start (10, 50) gets its colour
                    // stroke at (10, 51).
                    g.DrawLine(pen, start.X, start.Y + 1, end.X, end.Y + 1);
                    g.DrawLine(shadowPen, start, end);
                }
                if (gridLineLayer[i].Start.Y == 0f)
                {
                    // For vertical lines the colour stroke is shifted one pixel right instead,
                    // with the shadow again drawn on the unshifted line.
                    g.DrawLine(pen, start.X + 1, start.Y, end.X + 1, end.Y);
                    g.DrawLine(shadowPen, start, end);
                }
            }

            pen.Dispose();
            shadowPen.Dispose();
        }

        private void DrawBaseLines(Graphics g)
        {
            if (baseLineLayer.Count == 0 || !baseLineLayer.Visible)
                return;

            Point start = default(Point);
            Point end = default(Point);
            Pen pen = new Pen(baseLineLayer.Color, baseLineLayer.Width);
            // These layer-wide colour, width and style values only seed the pen, because each
            // visible line overwrites all three before it is drawn.
            pen.DashStyle = baseLineLayer.Style;
            SolidBrush brush = new SolidBrush(baseLineLayer.FontColor);
            Font font = baseLineLayer.Font;
            // At ScaleFactor 1 the layer's own Font object is used and must not be disposed here.
            // Otherwise a new font is built from the name and a scaled size only, so size 9 at
            // ScaleFactor 2 becomes 18; this font is disposed at the end.
            bool ownsFont = ScaleFactor != 1f;
            if (ownsFont)
                font = new Font(font.Name, ScaleFactor * font.Size);

            for (int i = 0; i < baseLineLayer.Count; i++)
            {
                if (!baseLineLayer[i].Visible)
                    continue;

                LineAnnotation line = baseLineLayer[i];
                start = ToDevicePoint(line.Left);
                end = ToDevicePoint(line.Right);
                pen.Color = line.Color;
                pen.Width = line.Width;
                pen.DashStyle = line.Style;
                g.DrawLine(pen, start, end);

                // A label is drawn only when both the layer and the individual line have ShowName
                // set.
                if (!baseLineLayer.ShowName || !line.ShowName)
                    continue;

                string text = baseLineLayer[i].Name;
                SizeF size = g.MeasureString(text, font);
                Point location = default(Point);
                // Each label is placed from the device point of the line's Left end, using
                // fractions of the measured text size; the int casts truncate toward zero. For a
                // horizontal line with text 40 by 12 and start (100, 50), the location is (56,
                // 44): the text ends 4 pixels short of the line and is centred on it vertically.
                if (line.IsHorizontal)
                {
                    location.X = start.X - (int)(1.1f * size.Width);
                    location.Y = start.Y - (int)(0.5f * size.Height);
                }
                else if (line.IsVertical)
                {
                    // For a vertical line the text is centred on start.X and moved down by a fifth
                    // of its height. With 40 by 12 text at (100, 50), that gives (80, 52).
                    location.X = start.X - (int)(0.5f * size.Width);
                    location.Y = start.Y + (int)(0.2f * size.Height);
                }
                else if (line.Slope > 0f)
                {
                    // For a positive slope, the angle AngleTo returns for the Left point picks the
                    // offset. Values in (0, 45] move the text further left and slightly up; any
                    // other value moves it less far left and slightly down.
                    float angle = line.AngleTo(line.Left);
                    if (angle > 0f && angle <= 45f)
                    {
                        location.X = start.X - (int)(1.2f * size.Width);
                        location.Y = start.Y - (int)(0.3f * size.Height);
                    }
                    else
                    {
                        location.X = start.X - (int)(0.8f * size.Width);
                        location.Y = start.Y + (int)(0.3f * size.Height);
                    }
                }
                else
                {
                    float angle = line.AngleTo(line.Left);
                    // This branch takes every line that is neither horizontal nor vertical and
                    // whose Slope is not positive. An angle of 315 or more places the text up and
                    // to the left; otherwise it is lifted by 1.2 text heights.
                    if (angle >= 315f)
                    {
                        location.X = start.X - (int)(1.2f * size.Width);
                        location.Y = start.Y - (int)(0.6f * size.Height);
                    }
                    else
                    {
                        location.X = start.X - (int)(0.8f * size.Width);
                        location.Y = start.Y - (int)(1.2f * size.Height);
                    }
                }
                g.DrawString(text, font, brush, location);
            }

            // The font is disposed only when it was created above; the layer's own font stays in
            // use.
            pen.Dispose();
            brush.Dispose();
            if (ownsFont)
                font.Dispose();
        }
    }
}
