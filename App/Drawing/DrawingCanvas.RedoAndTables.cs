/*
 * Implements redo for the drawing canvas's layered undo model and exports canvas state as
 * DataTables. Redo pops the newest redo entry and swaps in a clone of it as the live layer. Before
 * the swap, the current layer is pushed onto the undo stack. Its display settings are then copied
 * onto the clone, so the redone geometry keeps the appearance the user has now. The table builders
 * wrap any failure in MissingDataException. OffsetAll duplicates every selected item at a shifted
 * position and adds the copies to the matching layers.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.Drawing
{
    public partial class DrawingCanvas : PictureBox
    {
        #region Constant
        /// <summary>
        /// Restores the newest redo snapshot. The branch is chosen by the kind recorded for the top
        /// redo entry. The live layer of that kind is pushed onto the undo stack, so a later undo
        /// can bring it back. Only after a branch completes is the redo entry removed and the
        /// control repainted.
        /// </summary>
        public void Redo()
        {
            // With nothing to redo this is a no-op, and the current selection is left alone.
            if (redoStack.Count == 0)
                return;
            // Clears the selection before any layer field is reassigned. Doing it later would
            // leave it running against the new layer objects.
            Deselect();
            // A copy of the snapshot is restored, so the handlers attached below are its only ones.
            switch (redoStack.GetKind(redoStack.Count - 1))
            {
                // The push must come first. The property copies below read the old layer back
                // through undoStack[undoStack.Count - 1] after the field has been overwritten by
                // the clone.
                case ObjectKind.GridLines: undoStack.Push(gridLineLayer);
                    // The redo entry itself is not installed. A clone becomes the live layer, so
                    // later edits do not alter the stored snapshot.
                    gridLineLayer = (redoStack[redoStack.Count - 1] as GridLineSettings).Clone();
                    if (gridLineLayer != null)
                    {
                        // Settings come from the layer just replaced, not from the snapshot. For
                        // example, if the grid is currently drawn in red at width 2 and the
                        // snapshot was taken while it was blue, the redone grid is drawn red at
                        // width 2.
                        gridLineLayer.Color = (undoStack[undoStack.Count - 1] as GridLineSettings).Color;
                        gridLineLayer.ShadowColor = (undoStack[undoStack.Count - 1] as GridLineSettings).ShadowColor;
                        gridLineLayer.Width = (undoStack[undoStack.Count - 1] as GridLineSettings).Width;
                        gridLineLayer.Style = (undoStack[undoStack.Count - 1] as GridLineSettings).Style;
                        gridLineLayer.Visible = (undoStack[undoStack.Count - 1] as GridLineSettings).Visible;
                        gridLineLayer.Enabled = (undoStack[undoStack.Count - 1] as GridLineSettings).Enabled;
                        // The three events route edits back into the canvas. BeforeChange lets the
                        // canvas record state before a change, Changed redraws this layer, and
                        // LayerStatusChanged redraws the whole canvas.
                        gridLineLayer.BeforeChange += new EventHandler(OnGridLinesChanging);
                        gridLineLayer.Changed += new EventHandler(RedrawGridLines);
                        gridLineLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Same pattern as the grid branch. This one also carries over the label font, its
                // color and the ShowName flag.
                case ObjectKind.BaseLines: undoStack.Push(baseLineLayer);
                    baseLineLayer = (redoStack[redoStack.Count - 1] as BaseLineShape).Clone();
                    if (baseLineLayer != null)
                    {
                        baseLineLayer.Color = (undoStack[undoStack.Count - 1] as BaseLineShape).Color;
                        baseLineLayer.Width = (undoStack[undoStack.Count - 1] as BaseLineShape).Width;
                        baseLineLayer.Style = (undoStack[undoStack.Count - 1] as BaseLineShape).Style;
                        baseLineLayer.Font = (undoStack[undoStack.Count - 1] as BaseLineShape).Font;
                        baseLineLayer.FontColor = (undoStack[undoStack.Count - 1] as BaseLineShape).FontColor;
                        baseLineLayer.Visible = (undoStack[undoStack.Count - 1] as BaseLineShape).Visible;
                        baseLineLayer.Enabled = (undoStack[undoStack.Count - 1] as BaseLineShape).Enabled;
                        baseLineLayer.ShowName = (undoStack[undoStack.Count - 1] as BaseLineShape).ShowName;
                        baseLineLayer.BeforeChange += new EventHandler(OnBaseLinesChanging);
                        baseLineLayer.Changed += new EventHandler(RedrawBaseLines);
                        baseLineLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Point layers additionally keep the marker Shape, Size and IsFill setting of the
                // current layer.
                case ObjectKind.Points: undoStack.Push(pointLayer);
                    pointLayer = (redoStack[redoStack.Count - 1] as ItemList).Clone();
                    if (pointLayer != null)
                    {
                        pointLayer.Shape = (undoStack[undoStack.Count - 1] as ItemList).Shape;
                        pointLayer.Size = (undoStack[undoStack.Count - 1] as ItemList).Size;
                        pointLayer.Color = (undoStack[undoStack.Count - 1] as ItemList).Color;
                        pointLayer.Width = (undoStack[undoStack.Count - 1] as ItemList).Width;
                        pointLayer.Style = (undoStack[undoStack.Count - 1] as ItemList).Style;
                        pointLayer.Style = (undoStack[undoStack.Count - 1] as ItemList).Style;
                        pointLayer.IsFill = (undoStack[undoStack.Count - 1] as ItemList).IsFill;
                        pointLayer.Visible = (undoStack[undoStack.Count - 1] as ItemList).Visible;
                        pointLayer.Enabled = (undoStack[undoStack.Count - 1] as ItemList).Enabled;
                        pointLayer.BeforeChange += new EventHandler(OnPointsChanging);
                        pointLayer.Changed += new EventHandler(RedrawPoints);
                        pointLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Line layers carry the most state. Besides pen settings and the Layer value, the
                // length limits and the shape, size, color, fill and width of both line ends are
                // taken from the current layer.
                case ObjectKind.Lines: undoStack.Push(lineLayer);
                    lineLayer = (redoStack[redoStack.Count - 1] as LineCollection).Clone();
                    if (lineLayer != null)
                    {
                        lineLayer.Color = (undoStack[undoStack.Count - 1] as LineCollection).Color;
                        lineLayer.Width = (undoStack[undoStack.Count - 1] as LineCollection).Width;
                        lineLayer.Style = (undoStack[undoStack.Count - 1] as LineCollection).Style;
                        lineLayer.Layer = (undoStack[undoStack.Count - 1] as LineCollection).Layer;
                        lineLayer.Visible = (undoStack[undoStack.Count - 1] as LineCollection).Visible;
                        lineLayer.Enabled = (undoStack[undoStack.Count - 1] as LineCollection).Enabled;
                        lineLayer.MaxLength = (undoStack[undoStack.Count - 1] as LineCollection).MaxLength;
                        lineLayer.MinLength = (undoStack[undoStack.Count - 1] as LineCollection).MinLength;
                        lineLayer.StartShape = (undoStack[undoStack.Count - 1] as LineCollection).StartShape;
                        lineLayer.EndShape = (undoStack[undoStack.Count - 1] as LineCollection).EndShape;
                        lineLayer.StartSize = (undoStack[undoStack.Count - 1] as LineCollection).StartSize;
                        lineLayer.EndSize = (undoStack[undoStack.Count - 1] as LineCollection).EndSize;
                        lineLayer.StartColor = (undoStack[undoStack.Count - 1] as LineCollection).StartColor;
                        lineLayer.EndColor = (undoStack[undoStack.Count - 1] as LineCollection).EndColor;
                        lineLayer.StartFill = (undoStack[undoStack.Count - 1] as LineCollection).StartFill;
                        lineLayer.EndFill = (undoStack[undoStack.Count - 1] as LineCollection).EndFill;
                        lineLayer.StartWidth = (undoStack[undoStack.Count - 1] as LineCollection).StartWidth;
                        lineLayer.EndWidth = (undoStack[undoStack.Count - 1] as LineCollection).EndWidth;
                        lineLayer.BeforeChange += new EventHandler(OnLinesChanging);
                        lineLayer.Changed += new EventHandler(RedrawLines);
                        lineLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Polylines keep the same end-decoration settings as lines but have no length
                // limits to carry over.
                case ObjectKind.Polylines: undoStack.Push(polylineLayer);
                    polylineLayer = (redoStack[redoStack.Count - 1] as Block).Clone();
                    if (polylineLayer != null)
                    {
                        polylineLayer.Color = (undoStack[undoStack.Count - 1] as Block).Color;
                        polylineLayer.Width = (undoStack[undoStack.Count - 1] as Block).Width;
                        polylineLayer.Style = (undoStack[undoStack.Count - 1] as Block).Style;
                        polylineLayer.Layer = (undoStack[undoStack.Count - 1] as Block).Layer;
                        polylineLayer.Visible = (undoStack[undoStack.Count - 1] as Block).Visible;
                        polylineLayer.Enabled = (undoStack[undoStack.Count - 1] as Block).Enabled;
                        polylineLayer.StartShape = (undoStack[undoStack.Count - 1] as Block).StartShape;
                        polylineLayer.EndShape = (undoStack[undoStack.Count - 1] as Block).EndShape;
                        polylineLayer.StartSize = (undoStack[undoStack.Count - 1] as Block).StartSize;
                        polylineLayer.EndSize = (undoStack[undoStack.Count - 1] as Block).EndSize;
                        polylineLayer.StartColor = (undoStack[undoStack.Count - 1] as Block).StartColor;
                        polylineLayer.EndColor = (undoStack[undoStack.Count - 1] as Block).EndColor;
                        polylineLayer.StartFill = (undoStack[undoStack.Count - 1] as Block).StartFill;
                        polylineLayer.EndFill = (undoStack[undoStack.Count - 1] as Block).EndFill;
                        polylineLayer.StartWidth = (undoStack[undoStack.Count - 1] as Block).StartWidth;
                        polylineLayer.EndWidth = (undoStack[undoStack.Count - 1] as Block).EndWidth;
                        polylineLayer.BeforeChange += new EventHandler(OnPolylinesChanging);
                        polylineLayer.Changed += new EventHandler(RedrawPolylines);
                        polylineLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Circles, and the arcs, rectangles and polygons that follow, share the basic set
                // of color, width, style, Layer, Visible and Enabled.
                case ObjectKind.Circles: undoStack.Push(circleLayer);
                    circleLayer = (redoStack[redoStack.Count - 1] as CircleCollection).Clone();
                    if (circleLayer != null)
                    {
                        circleLayer.Color = (undoStack[undoStack.Count - 1] as CircleCollection).Color;
                        circleLayer.Width = (undoStack[undoStack.Count - 1] as CircleCollection).Width;
                        circleLayer.Style = (undoStack[undoStack.Count - 1] as CircleCollection).Style;
                        circleLayer.Layer = (undoStack[undoStack.Count - 1] as CircleCollection).Layer;
                        circleLayer.Visible = (undoStack[undoStack.Count - 1] as CircleCollection).Visible;
                        circleLayer.Enabled = (undoStack[undoStack.Count - 1] as CircleCollection).Enabled;
                        circleLayer.BeforeChange += new EventHandler(OnCirclesChanging);
                        circleLayer.Changed += new EventHandler(RedrawCircles);
                        circleLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Arcs: undoStack.Push(arcLayer);
                    arcLayer = (redoStack[redoStack.Count - 1] as ShapeCollection).Clone();
                    if (arcLayer != null)
                    {
                        arcLayer.Color = (undoStack[undoStack.Count - 1] as ShapeCollection).Color;
                        arcLayer.Width = (undoStack[undoStack.Count - 1] as ShapeCollection).Width;
                        arcLayer.Style = (undoStack[undoStack.Count - 1] as ShapeCollection).Style;
                        arcLayer.Layer = (undoStack[undoStack.Count - 1] as ShapeCollection).Layer;
                        arcLayer.Visible = (undoStack[undoStack.Count - 1] as ShapeCollection).Visible;
                        arcLayer.Enabled = (undoStack[undoStack.Count - 1] as ShapeCollection).Enabled;
                        arcLayer.BeforeChange += new EventHandler(OnArcsChanging);
                        arcLayer.Changed += new EventHandler(RedrawArcs);
                        arcLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Rectangle layers also keep the size limits and the cross-line settings, which
                // are whether the cross is shown and its color, width and style.
                case ObjectKind.Rectangles: undoStack.Push(rectangleLayer);
                    rectangleLayer = (redoStack[redoStack.Count - 1] as RectangleCollection).Clone();
                    if (rectangleLayer != null)
                    {
                        rectangleLayer.Color = (undoStack[undoStack.Count - 1] as RectangleCollection).Color;
                        rectangleLayer.Width = (undoStack[undoStack.Count - 1] as RectangleCollection).Width;
                        rectangleLayer.Style = (undoStack[undoStack.Count - 1] as RectangleCollection).Style;
                        rectangleLayer.Layer = (undoStack[undoStack.Count - 1] as RectangleCollection).Layer;
                        rectangleLayer.Visible = (undoStack[undoStack.Count - 1] as RectangleCollection).Visible;
                        rectangleLayer.Enabled = (undoStack[undoStack.Count - 1] as RectangleCollection).Enabled;
                        rectangleLayer.MaxSize = (undoStack[undoStack.Count - 1] as RectangleCollection).MaxSize;
                        rectangleLayer.MinSize = (undoStack[undoStack.Count - 1] as RectangleCollection).MinSize;
                        rectangleLayer.ShowCrossLine = (undoStack[undoStack.Count - 1] as RectangleCollection).ShowCrossLine;
                        rectangleLayer.CrossColor = (undoStack[undoStack.Count - 1] as RectangleCollection).CrossColor;
                        rectangleLayer.CrossWidth = (undoStack[undoStack.Count - 1] as RectangleCollection).CrossWidth;
                        rectangleLayer.CrossStyle = (undoStack[undoStack.Count - 1] as RectangleCollection).CrossStyle;
                        rectangleLayer.BeforeChange += new EventHandler(OnRectanglesChanging);
                        rectangleLayer.Changed += new EventHandler(RedrawRectangles);
                        rectangleLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Polygons: undoStack.Push(polygonLayer);
                    polygonLayer = (redoStack[redoStack.Count - 1] as PolygonCollection).Clone();
                    if (polygonLayer != null)
                    {
                        polygonLayer.Color = (undoStack[undoStack.Count - 1] as PolygonCollection).Color;
                        polygonLayer.Width = (undoStack[undoStack.Count - 1] as PolygonCollection).Width;
                        polygonLayer.Style = (undoStack[undoStack.Count - 1] as PolygonCollection).Style;
                        polygonLayer.Layer = (undoStack[undoStack.Count - 1] as PolygonCollection).Layer;
                        polygonLayer.Visible = (undoStack[undoStack.Count - 1] as PolygonCollection).Visible;
                        polygonLayer.Enabled = (undoStack[undoStack.Count - 1] as PolygonCollection).Enabled;
                        polygonLayer.BeforeChange += new EventHandler(OnPolygonsChanging);
                        polygonLayer.Changed += new EventHandler(RedrawPolygons);
                        polygonLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Text layers keep font, color, Layer and the visibility and enabled flags. They
                // have no pen width or style to carry.
                case ObjectKind.Strings:
                    undoStack.Push(stringLayer);
                    stringLayer = (redoStack[redoStack.Count - 1] as EntityCollection).Clone();
                    if (stringLayer != null)
                    {
                        stringLayer.Font = (undoStack[undoStack.Count - 1] as EntityCollection).Font;
                        stringLayer.Color = (undoStack[undoStack.Count - 1] as EntityCollection).Color;
                        stringLayer.Layer = (undoStack[undoStack.Count - 1] as EntityCollection).Layer;
                        stringLayer.Visible = (undoStack[undoStack.Count - 1] as EntityCollection).Visible;
                        stringLayer.Enabled = (undoStack[undoStack.Count - 1] as EntityCollection).Enabled;
                        stringLayer.BeforeChange += new EventHandler(OnStringsChanging);
                        stringLayer.Changed += new EventHandler(RedrawStrings);
                        stringLayer.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // Dimension layers keep their layout, text placement, offset, extension length,
                // number format, font, pen and end-shape settings from the current layer.
                case (ObjectKind.Dimensions):
                    undoStack.Push(dimensions);
                    dimensions = (redoStack[redoStack.Count - 1] as DimensionCollection).Clone();
                    if (dimensions != null)
                    {
                        dimensions.Layout = (undoStack[undoStack.Count - 1] as DimensionCollection).Layout;
                        dimensions.TextLocation = (undoStack[undoStack.Count - 1] as DimensionCollection).TextLocation;
                        dimensions.Offset = (undoStack[undoStack.Count - 1] as DimensionCollection).Offset;
                        dimensions.ExtLength = (undoStack[undoStack.Count - 1] as DimensionCollection).ExtLength;
                        dimensions.Layer = (undoStack[undoStack.Count - 1] as DimensionCollection).Layer;
                        dimensions.Font = (undoStack[undoStack.Count - 1] as DimensionCollection).Font;
                        dimensions.Color = (undoStack[undoStack.Count - 1] as DimensionCollection).Color;
                        dimensions.Width = (undoStack[undoStack.Count - 1] as DimensionCollection).Width;
                        dimensions.Style = (undoStack[undoStack.Count - 1] as DimensionCollection).Style;
                        dimensions.StartShape = (undoStack[undoStack.Count - 1] as DimensionCollection).StartShape;
                        dimensions.EndShape = (undoStack[undoStack.Count - 1] as DimensionCollection).EndShape;
                        dimensions.StartSize = (undoStack[undoStack.Count - 1] as DimensionCollection).StartSize;
                        dimensions.EndSize = (undoStack[undoStack.Count - 1] as DimensionCollection).EndSize;
                        dimensions.Format = (undoStack[undoStack.Count - 1] as DimensionCollection).Format;
                        dimensions.Visible = (undoStack[undoStack.Count - 1] as DimensionCollection).Visible;
                        dimensions.Enabled = (undoStack[undoStack.Count - 1] as DimensionCollection).Enabled;
                        dimensions.BeforeChange += new EventHandler(OnDimensionsChanging);
                        dimensions.Changed += new EventHandler(RedrawDimensions);
                        dimensions.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                // The FileName entry redoes a document-level change instead of a layer. The
                // current tables are first written to fileName, and that name is pushed so an undo
                // can return to it. fileName2 is then loaded only if the file exists, so when it
                // is missing the step still exports and pushes.
                case ObjectKind.FileName:
                    ExportTables(fileName, false);
                    undoStack.Push(fileName);
                    if (File.Exists(fileName2))
                        LoadDocument(fileName2, false);
                    break;
                // An unrecognised kind returns here, before the redo entry is removed and before
                // repainting. Both stacks stay unchanged, but Deselect has already run.
                default:
                    return;
            }
            // Reached only after a branch completes. This keeps each redo entry and the undo entry
            // pushed for it in step.
            redoStack.RemoveItemAt(redoStack.Count - 1);
            Invalidate();
        }
        #endregion

        #region ChangeUndoList
        /// <summary>
        /// Makes the given point the only selected point, then repaints so the selection highlight
        /// moves at once.
        /// </summary>
        public void ReplacePoints(PointItem item)
        {
            pointSelection.Clear();
            pointSelection.Add(item);
            Invalidate();
        }
        /// <summary>
        /// Same as ReplacePoints but for the line selection: whatever was selected before is
        /// dropped, leaving exactly this line.
        /// </summary>
        public void ReplaceLines(LineAnnotation line)
        {
            lineSelection.Clear();
            lineSelection.Add(line);
            Invalidate();
        }
        #endregion

        #region Undo & Redo
        /// <summary>
        /// Undoes the most recent pick while a shape is being entered point by point. Calling it
        /// with no picked points does nothing.
        /// </summary>
        public void RemoveLastPoint()
        {
            if (pickedPoints.Count == 0)
                return;
            // Both rubber-band previews are erased before the point goes. This stops them from
            // staying on screen anchored to a point that no longer exists.
            lineRubberBand.EraseLine();
            frameRubberBand.EraseFrame();
            pickedPoints.RemoveAt(pickedPoints.Count - 1);
            Invalidate();
        }
        /// <summary>
        /// Text-entry counterpart of RemoveLastPoint. An empty buffer is a no-op.
        /// </summary>
        public void RemoveLastString()
        {
            if (stringBuffer.Count == 0)
                return;
            lineRubberBand.EraseLine();
            frameRubberBand.EraseFrame();
            // Passes the last index to stringBuffer.Remove, after the same preview erasing as in
            // RemoveLastPoint.
            stringBuffer.Remove(stringBuffer.Count - 1);
            Invalidate();
        }
        #endregion

        #region System
        /// <summary>
        /// Builds a one-row table of environment facts. These are the OS version, the runtime
        /// version, the primary screen size, the product name and version, and this canvas's
        /// Version value. Any failure while building it surfaces as a MissingDataException carrying
        /// the original message and ClassName.
        /// </summary>
        public DataTable BuildSystemInfoTable()
        {
            DataTable table = new DataTable(StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌"));
            // Declared outside the try blocks so the finally can reach it. It is reassigned for
            // each new column, so at the end it holds only the last one created.
            DataColumn column = null;
            try
            {
                try
                {
                    column = new DataColumn(StringDecoder.Decode("ͷϨӷӇؚיѲܷ·آԳ"), typeof(string));
                    table.Columns.Add(column);
                    column = new DataColumn(StringDecoder.Decode("ͽϺӻӃؗת"), typeof(string));
                    table.Columns.Add(column);
                    column = new DataColumn(StringDecoder.Decode("ͻϻӲӇ"), typeof(string));
                    table.Columns.Add(column);
                    column = new DataColumn(StringDecoder.Decode("͓ϾӶӢؚטѵܺΘتԉӗԋעڐϜ樥럾庼騿"), typeof(string));
                    table.Columns.Add(column);
                    column = new DataColumn(StringDecoder.Decode(""), typeof(string));
                    table.Columns.Add(column);
                    column = new DataColumn(StringDecoder.Decode(""), typeof(string));
                    table.Columns.Add(column);
                    DataRow row = table.NewRow();
                    // Rows are addressed by the same decoded names used when the columns were
                    // created. The names must match exactly, or the indexer throws and the failure
                    // is wrapped below.
                    row[StringDecoder.Decode("ͷϨӷӇؚיѲܷ·آԳ")] = Environment.OSVersion.ToString();
                    row[StringDecoder.Decode("ͽϺӻӃؗת")] = Environment.Version.ToString();
                    // Screen.PrimaryScreen.Bounds gives the primary display's full size in pixels.
                    // Width and height are joined into one string with a decoded separator between
                    // them.
                    Rectangle bounds = Screen.PrimaryScreen.Bounds;
                    row[StringDecoder.Decode("ͻϻӲӇ")] = bounds.Width.ToString() + StringDecoder.Decode("") + bounds.Height.ToString();
                    row[StringDecoder.Decode("͓ϾӶӢؚטѵܺΘتԉӗԋעڐϜ樥럾庼騿")] = Application.ProductName;
                    // The fifth and sixth columns are filled by position rather than by name. The
                    // order in which the columns were added above therefore matters.
                    row[4] = Application.ProductVersion;
                    row[5] = Version;
                    table.Rows.Add(row);
                    return table;
                }
                catch (Exception ex)
                {
                    string message = ex.Message + StringDecoder.Decode("") + ClassName + StringDecoder.Decode("");
                    throw new MissingDataException(message, StringDecoder.Decode(""));
                }
            }
            finally
            {
                // Runs after both success and failure. Only the column object last held by the
                // variable is passed to Dispose.
                if (column != null)
                    column.Dispose();
            }
        }
        /// <summary>
        /// Turns the jobInfo dictionary into a two-column key/value table with one row per entry.
        /// Both columns are typed object, so keys and values are stored as they are, without
        /// conversion.
        /// </summary>
        public DataTable BuildSettingsTable()
        {
            DataTable table = new DataTable(StringDecoder.Decode("͍ϼӶӞآלѡݿΛءԛӝԁצړϣ樬"));
            DataColumn column = null;
            try
            {
                column = new DataColumn(StringDecoder.Decode("Hŧɸ"), typeof(object));
                table.Columns.Add(column);
                column = new DataColumn(StringDecoder.Decode("͇ϲӱ"), typeof(object));
                table.Columns.Add(column);
                // Each element must be a DictionaryEntry. An empty jobInfo gives a table with both
                // columns and no rows, and row order follows jobInfo's own enumeration order.
                foreach (DictionaryEntry entry in jobInfo)
                {
                    DataRow row = table.NewRow();
                    row[StringDecoder.Decode("Hŧɸ")] = entry.Key;
                    row[StringDecoder.Decode("͇ϲӱ")] = entry.Value;
                    table.Rows.Add(row);
                }
                return table;
            }
            catch (Exception ex)
            {
                string message = ex.Message + StringDecoder.Decode("") + ClassName + StringDecoder.Decode("");
                throw new MissingDataException(message, StringDecoder.Decode(""));
            }
            finally
            {
                if (column != null)
                    column.Dispose();
            }
        }
        #endregion

        #region Import
        /// <summary>
        /// Duplicates every currently selected item, across all eleven selection lists, shifted by
        /// dx and dy. Each copy is added to the layer of the same kind while the original stays
        /// where it is. With dx and dy both zero, this places an exact duplicate on top of each
        /// selected item.
        /// </summary>
        public void OffsetAll(float dx, float dy)
        {
            for (int i = 0; i < gridLineSelection.Count; i++)
            {
                LineAnnotation source = gridLineSelection[i];
                // Working on a clone leaves the selected original unchanged. Only the copy's
                // endpoints are moved, for example a line from (0,0) to (20,0) with dx = 10 and dy
                // = -5 is copied to (10,-5) and (30,-5).
                LineAnnotation copy = source.Clone();
                // PointF is a struct returned by a property, so its X and Y cannot be set in
                // place. A new PointF has to be assigned instead.
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                gridLineLayer.Add(copy);
            }
            for (int i = 0; i < baseLineSelection.Count; i++)
            {
                LineAnnotation source = baseLineSelection[i];
                LineAnnotation copy = source.Clone();
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                baseLineLayer.Add(copy);
            }
            for (int i = 0; i < pointSelection.Count; i++)
            {
                PointItem source = pointSelection[i];
                PointItem copy = source.Clone();
                // A point item is defined by one location, so shifting it moves the whole marker.
                copy.Point = new PointF(copy.Point.X + dx, copy.Point.Y + dy);
                pointLayer.Add(copy);
            }
            for (int i = 0; i < lineSelection.Count; i++)
            {
                LineAnnotation source = lineSelection[i];
                LineAnnotation copy = source.Clone();
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                lineLayer.Add(copy);
            }
            for (int i = 0; i < polylineSelection.Count; i++)
            {
                Polyline source = polylineSelection[i];
                Polyline copy = source.Clone();
                // A fresh array is filled from the source's points and then assigned to the copy.
                // Because nothing writes into an existing array, the source polyline keeps its
                // coordinates whatever Clone does with the array.
                PointF[] points = new PointF[source.Points.Length];
                for (int j = 0; j < source.Points.Length; j++)
                {
                    // Array elements are variables, so unlike the properties above the struct
                    // fields can be written directly. For example, the vertex (5,5) with dx = 1
                    // and dy = 2 becomes (6,7).
                    points[j].X = source.Points[j].X + dx;
                    points[j].Y = source.Points[j].Y + dy;
                }
                copy.Points = points;
                polylineLayer.Add(copy);
            }
            for (int i = 0; i < circleSelection.Count; i++)
            {
                Circle source = circleSelection[i];
                Circle copy = source.Clone();
                // Only the center is moved. A radius is not a position, so the circle keeps its
                // size.
                copy.Center = new PointF(copy.Center.X + dx, copy.Center.Y + dy);
                circleLayer.Add(copy);
            }
            for (int i = 0; i < arcSelection.Count; i++)
            {
                ArcShape source = arcSelection[i];
                ArcShape copy = source.Clone();
                copy.Center = new PointF(copy.Center.X + dx, copy.Center.Y + dy);
                // The arc's start and end are rebuilt from the source's StartX/StartY and
                // EndX/EndY plus the offset. They move together with the center, so the arc's
                // sweep is unchanged.
                copy.Start = new PointF(source.StartX + dx, source.StartY + dy);
                copy.End = new PointF(source.EndX + dx, source.EndY + dy);
                // Arcs are added through AddShape, while every other layer in this method uses
                // Add.
                arcLayer.AddShape(copy);
            }
            for (int i = 0; i < rectangleSelection.Count; i++)
            {
                AnnotationBox source = rectangleSelection[i];
                AnnotationBox copy = source.Clone();
                // Only the top-left corner is shifted, which moves the box without resizing it.
                copy.LeftTop = new PointF(copy.LeftTop.X + dx, copy.LeftTop.Y + dy);
                rectangleLayer.Add(copy);
            }
            for (int i = 0; i < polygonSelection.Count; i++)
            {
                Polygon source = polygonSelection[i];
                Polygon copy = source.Clone();
                // Same fresh-array approach as for polylines, so the source polygon's vertices are
                // never written.
                PointF[] points = new PointF[source.Points.Length];
                for (int j = 0; j < source.Points.Length; j++)
                {
                    points[j].X = source.Points[j].X + dx;
                    points[j].Y = source.Points[j].Y + dy;
                }
                copy.Points = points;
                polygonLayer.Add(copy);
            }
            for (int i = 0; i < stringSelection.Count; i++)
            {
                TextAnnotation source = stringSelection[i];
                TextAnnotation copy = source.Clone();
                // Text is positioned by its top-left corner, so shifting that corner moves the
                // whole label.
                copy.LeftTop = new PointF(copy.LeftTop.X + dx, copy.LeftTop.Y + dy);
                stringLayer.Add(copy);
            }
            for (int i = 0; i < dimensionSelection.Count; i++)
            {
                LineAnnotation2 source = dimensionSelection[i];
                LineAnnotation2 copy = source.Clone();
                // Both measured endpoints of the dimension are shifted by the same amount. The
                // measured distance stays the same in the copy.
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                dimensions.Add(copy);
            }
        }
        #endregion
    }
}
