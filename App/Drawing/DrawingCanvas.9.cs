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
        /// stacks exist, or while measuring or avoidUndoFlag is set. A new edit made after an undo
        /// clears both stacks, so the old redo branch is dropped and the history starts over from
        /// this snapshot.
        /// </summary>
        private void OnStrokesChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            // A clone is pushed rather than the live collection, so later edits do not change
            // entries already in the history.
            GridLineSettings snapshot = Lines2.Clone();
            undoStack.Push(snapshot);
        }

        private void OnLabelsChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            BaseLineShape snapshot = labels.Clone();
            undoStack.Push(snapshot);
        }

        private void OnFramesChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            ItemList snapshot = Markers.Clone();
            undoStack.Push(snapshot);
        }

        private void OnGuidesChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            LineCollection snapshot = Segments.Clone();
            undoStack.Push(snapshot);
        }

        private void OnHighlightsChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            Block snapshot = Polylines2.Clone();
            undoStack.Push(snapshot);
        }

        private void OnArrowsChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            CircleCollection snapshot = Circles2.Clone();
            undoStack.Push(snapshot);
        }

        private void OnShapesChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            ShapeCollection snapshot = Curves.Clone();
            undoStack.Push(snapshot);
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            RectangleCollection snapshot = Polygons2.Clone();
            undoStack.Push(snapshot);
        }

        private void OnNotesChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            PolygonCollection snapshot = Outlines.Clone();
            undoStack.Push(snapshot);
        }

        private void OnMarkersChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            EntityCollection snapshot = Images.Clone();
            undoStack.Push(snapshot);
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (redoStack == null || undoStack == null)
                return;
            if (measuring || avoidUndoFlag)
                return;
            if (redoStack.Count > 0)
            {
                undoStack.Clear();
                redoStack.Clear();
            }
            DimensionCollection snapshot = dimensions.Clone();
            undoStack.Push(snapshot);
        }

        /// <summary>
        /// The Redraw* handlers repaint on the next paint cycle and set dragging, but do nothing
        /// while measuring, so a bulk rebuild does not cause one repaint per line.
        /// </summary>
        private void RedrawStrokes(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawLabels(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawFrames(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawGuides(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawHighlights(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawArrows(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawShapes(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawText(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawNotes(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawMarkers(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void RedrawSelection(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
            dragging = true;
        }

        private void NotifyUndoAvailable(object sender, EventArgs e)
        {
            if (measuring)
                return;
            OnUndoStackChanged();
        }

        private void NotifyUndoChanged(object sender, EventArgs e)
        {
            if (measuring)
                return;
            OnUndoStackChanged();
        }

        private void NotifyRedoChanged(object sender, EventArgs e)
        {
            if (measuring)
                return;
            OnRedoStackChanged();
        }

        /// <summary>
        /// Unlike the other redraw handlers, this one leaves dragging unchanged.
        /// </summary>
        private void RedrawCanvas(object sender, EventArgs e)
        {
            if (measuring)
                return;
            this.Invalidate();
        }

        /// <summary>
        /// Rebuilds the grid from rowCount and columnCount: rowCount + 1 horizontal lines and
        /// columnCount + 1 vertical lines, so a 3 by 4 grid yields 4 + 5 = 9 lines. With zero rows
        /// and zero columns, one zero-length horizontal line and one zero-length vertical line at
        /// the origin are still added.
        /// </summary>
        private void BuildGrid()
        {
            // measuring stays true for the whole rebuild so that every change raised by Clear and
            // AddLine skips the undo snapshot, the redraw and the stack notifications; it must be
            // reset at the end, or every later edit is ignored.
            measuring = true;
            Lines2.Clear();
            PointF start = default(PointF);
            PointF end = default(PointF);
            for (int row = 0; row <= rowCount; row++)
            {
                start.X = 0f;
                start.Y = row * cellHeight;
                end.X = columnCount * cellWidth;
                end.Y = start.Y;
                Lines2.AddLine(start, end);
            }
            for (int column = 0; column <= columnCount; column++)
            {
                start.X = column * cellWidth;
                start.Y = 0f;
                end.X = start.X;
                end.Y = rowCount * cellHeight;
                Lines2.AddLine(start, end);
            }
            // ZoomLevel and ZoomTarget receive the grid's full width and height; for example, 4
            // columns of width 25 give 100.
            ZoomLevel = columnCount * cellWidth;
            ZoomTarget = rowCount * cellHeight;
            measuring = false;
        }

        /// <summary>
        /// Draws only grid lines that start on the X = 0 or Y = 0 edge; any line starting elsewhere
        /// is skipped, because neither branch applies to it.
        /// </summary>
        private void DrawStrokes(Graphics g)
        {
            if (Lines2.Count == 0 || !Lines2.Visible)
                return;

            Point start = default(Point);
            Point end = default(Point);
            Pen pen = new Pen(Lines2.Color, Lines2.Width);
            pen.DashStyle = gridDashStyle;
            Pen shadowPen = new Pen(Lines2.ShadowColor, Lines2.Width);
            shadowPen.DashStyle = gridDashStyle;

            for (int i = 0; i < Lines2.Count; i++)
            {
                if (!Lines2[i].Visible)
                    continue;

                start = ToDevicePoint(Lines2[i].Start);
                end = ToDevicePoint(Lines2[i].End);
                // Horizontal grid lines all begin at X = 0, so this branch draws them: the main
                // pen is shifted one pixel down and the shadow pen is drawn over the exact
                // position.
                if (Lines2[i].Start.X == 0f)
                {
                    g.DrawLine(pen, start.X, start.Y + 1, end.X, end.Y + 1);
                    g.DrawLine(shadowPen, start, end);
                }
                // Vertical grid lines all begin at Y = 0, so this branch draws them with a
                // one-pixel shift to the right. The line starting at (0, 0) matches both tests and
                // is drawn twice.
                if (Lines2[i].Start.Y == 0f)
                {
                    g.DrawLine(pen, start.X + 1, start.Y, end.X + 1, end.Y);
                    g.DrawLine(shadowPen, start, end);
                }
            }

            pen.Dispose();
            shadowPen.Dispose();
        }

        /// <summary>
        /// Draws each visible reference line in its own colour, width and dash style, then places
        /// its name according to the line's direction.
        /// </summary>
        private void DrawLabels(Graphics g)
        {
            if (labels.Count == 0 || !labels.Visible)
                return;

            Point start = default(Point);
            Point end = default(Point);
            Pen pen = new Pen(labels.Color, labels.Width);
            pen.DashStyle = labels.Style;
            SolidBrush brush = new SolidBrush(labels.FontColor);
            Font font = labels.Font;
            // The label font size follows ScaleFactor; at 1 the shared font is used unchanged.
            bool ownsFont = ScaleFactor != 1f;
            if (ownsFont)
                font = new Font(font.Name, ScaleFactor * font.Size);

            for (int i = 0; i < labels.Count; i++)
            {
                if (!labels[i].Visible)
                    continue;

                LineAnnotation line = labels[i];
                start = ToDevicePoint(line.Left);
                end = ToDevicePoint(line.Right);
                pen.Color = line.Color;
                pen.Width = line.Width;
                pen.DashStyle = line.Style;
                g.DrawLine(pen, start, end);

                // Names are shown only when both the collection and the individual line allow it.
                if (!labels.ShowName || !line.ShowName)
                    continue;

                string text = labels[i].Name;
                SizeF size = g.MeasureString(text, font);
                Point location = default(Point);
                // Offsets are fractions of the measured text size, so labels keep their position
                // relative to the line at any font size. A horizontal label ends 10% of its width
                // left of the start point and is centred vertically; with a width of 50, X =
                // start.X - 55.
                if (line.IsHorizontal)
                {
                    location.X = start.X - (int)(1.1f * size.Width);
                    location.Y = start.Y - (int)(0.5f * size.Height);
                }
                else if (line.IsVertical)
                {
                    location.X = start.X - (int)(0.5f * size.Width);
                    location.Y = start.Y + (int)(0.2f * size.Height);
                }
                else if (line.Slope > 0f)
                {
                    // For upward lines, an angle in (0, 45] puts the label further left and
                    // slightly above; any other angle puts it closer and below.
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
                    // For the remaining lines, an angle of 315 or more puts the label left and
                    // just above; otherwise it sits a full 1.2 text heights above the start.
                    float angle = line.AngleTo(line.Left);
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

            pen.Dispose();
            brush.Dispose();
            if (ownsFont)
                font.Dispose();
        }
    }
}
