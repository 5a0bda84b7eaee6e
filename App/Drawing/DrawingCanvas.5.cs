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
        public void ApplyPendingEdit()
        {
            if (redoStack.Count == 0)
                return;
            Deselect();
            // A copy of the snapshot is restored, so the handlers attached below are its only ones.
            switch (redoStack.GetKind(redoStack.Count - 1))
            {
                case ObjectKind.GridLines: undoStack.Push(Lines2);
                    Lines2 = (redoStack[redoStack.Count - 1] as GridLineSettings).Clone();
                    if (Lines2 != null)
                    {
                        Lines2.Color = (undoStack[undoStack.Count - 1] as GridLineSettings).Color;
                        Lines2.ShadowColor = (undoStack[undoStack.Count - 1] as GridLineSettings).ShadowColor;
                        Lines2.Width = (undoStack[undoStack.Count - 1] as GridLineSettings).Width;
                        Lines2.Style = (undoStack[undoStack.Count - 1] as GridLineSettings).Style;
                        Lines2.Visible = (undoStack[undoStack.Count - 1] as GridLineSettings).Visible;
                        Lines2.Enabled = (undoStack[undoStack.Count - 1] as GridLineSettings).Enabled;
                        Lines2.BeforeChange += new EventHandler(OnStrokesChanged);
                        Lines2.Changed += new EventHandler(RedrawStrokes);
                        Lines2.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.BaseLines: undoStack.Push(labels);
                    labels = (redoStack[redoStack.Count - 1] as BaseLineShape).Clone();
                    if (labels != null)
                    {
                        labels.Color = (undoStack[undoStack.Count - 1] as BaseLineShape).Color;
                        labels.Width = (undoStack[undoStack.Count - 1] as BaseLineShape).Width;
                        labels.Style = (undoStack[undoStack.Count - 1] as BaseLineShape).Style;
                        labels.Font = (undoStack[undoStack.Count - 1] as BaseLineShape).Font;
                        labels.FontColor = (undoStack[undoStack.Count - 1] as BaseLineShape).FontColor;
                        labels.Visible = (undoStack[undoStack.Count - 1] as BaseLineShape).Visible;
                        labels.Enabled = (undoStack[undoStack.Count - 1] as BaseLineShape).Enabled;
                        labels.ShowName = (undoStack[undoStack.Count - 1] as BaseLineShape).ShowName;
                        labels.BeforeChange += new EventHandler(OnLabelsChanged);
                        labels.Changed += new EventHandler(RedrawLabels);
                        labels.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Points: undoStack.Push(Markers);
                    Markers = (redoStack[redoStack.Count - 1] as ItemList).Clone();
                    if (Markers != null)
                    {
                        Markers.Shape = (undoStack[undoStack.Count - 1] as ItemList).Shape;
                        Markers.Size = (undoStack[undoStack.Count - 1] as ItemList).Size;
                        Markers.Color = (undoStack[undoStack.Count - 1] as ItemList).Color;
                        Markers.Width = (undoStack[undoStack.Count - 1] as ItemList).Width;
                        Markers.Style = (undoStack[undoStack.Count - 1] as ItemList).Style;
                        Markers.Style = (undoStack[undoStack.Count - 1] as ItemList).Style;
                        Markers.IsFill = (undoStack[undoStack.Count - 1] as ItemList).IsFill;
                        Markers.Visible = (undoStack[undoStack.Count - 1] as ItemList).Visible;
                        Markers.Enabled = (undoStack[undoStack.Count - 1] as ItemList).Enabled;
                        Markers.BeforeChange += new EventHandler(OnFramesChanged);
                        Markers.Changed += new EventHandler(RedrawFrames);
                        Markers.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Lines: undoStack.Push(Segments);
                    Segments = (redoStack[redoStack.Count - 1] as LineCollection).Clone();
                    if (Segments != null)
                    {
                        Segments.Color = (undoStack[undoStack.Count - 1] as LineCollection).Color;
                        Segments.Width = (undoStack[undoStack.Count - 1] as LineCollection).Width;
                        Segments.Style = (undoStack[undoStack.Count - 1] as LineCollection).Style;
                        Segments.Layer = (undoStack[undoStack.Count - 1] as LineCollection).Layer;
                        Segments.Visible = (undoStack[undoStack.Count - 1] as LineCollection).Visible;
                        Segments.Enabled = (undoStack[undoStack.Count - 1] as LineCollection).Enabled;
                        Segments.MaxLength = (undoStack[undoStack.Count - 1] as LineCollection).MaxLength;
                        Segments.MinLength = (undoStack[undoStack.Count - 1] as LineCollection).MinLength;
                        Segments.StartShape = (undoStack[undoStack.Count - 1] as LineCollection).StartShape;
                        Segments.EndShape = (undoStack[undoStack.Count - 1] as LineCollection).EndShape;
                        Segments.StartSize = (undoStack[undoStack.Count - 1] as LineCollection).StartSize;
                        Segments.EndSize = (undoStack[undoStack.Count - 1] as LineCollection).EndSize;
                        Segments.StartColor = (undoStack[undoStack.Count - 1] as LineCollection).StartColor;
                        Segments.EndColor = (undoStack[undoStack.Count - 1] as LineCollection).EndColor;
                        Segments.StartFill = (undoStack[undoStack.Count - 1] as LineCollection).StartFill;
                        Segments.EndFill = (undoStack[undoStack.Count - 1] as LineCollection).EndFill;
                        Segments.StartWidth = (undoStack[undoStack.Count - 1] as LineCollection).StartWidth;
                        Segments.EndWidth = (undoStack[undoStack.Count - 1] as LineCollection).EndWidth;
                        Segments.BeforeChange += new EventHandler(OnGuidesChanged);
                        Segments.Changed += new EventHandler(RedrawGuides);
                        Segments.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Polylines: undoStack.Push(Polylines2);
                    Polylines2 = (redoStack[redoStack.Count - 1] as Block).Clone();
                    if (Polylines2 != null)
                    {
                        Polylines2.Color = (undoStack[undoStack.Count - 1] as Block).Color;
                        Polylines2.Width = (undoStack[undoStack.Count - 1] as Block).Width;
                        Polylines2.Style = (undoStack[undoStack.Count - 1] as Block).Style;
                        Polylines2.Layer = (undoStack[undoStack.Count - 1] as Block).Layer;
                        Polylines2.Visible = (undoStack[undoStack.Count - 1] as Block).Visible;
                        Polylines2.Enabled = (undoStack[undoStack.Count - 1] as Block).Enabled;
                        Polylines2.StartShape = (undoStack[undoStack.Count - 1] as Block).StartShape;
                        Polylines2.EndShape = (undoStack[undoStack.Count - 1] as Block).EndShape;
                        Polylines2.StartSize = (undoStack[undoStack.Count - 1] as Block).StartSize;
                        Polylines2.EndSize = (undoStack[undoStack.Count - 1] as Block).EndSize;
                        Polylines2.StartColor = (undoStack[undoStack.Count - 1] as Block).StartColor;
                        Polylines2.EndColor = (undoStack[undoStack.Count - 1] as Block).EndColor;
                        Polylines2.StartFill = (undoStack[undoStack.Count - 1] as Block).StartFill;
                        Polylines2.EndFill = (undoStack[undoStack.Count - 1] as Block).EndFill;
                        Polylines2.StartWidth = (undoStack[undoStack.Count - 1] as Block).StartWidth;
                        Polylines2.EndWidth = (undoStack[undoStack.Count - 1] as Block).EndWidth;
                        Polylines2.BeforeChange += new EventHandler(OnHighlightsChanged);
                        Polylines2.Changed += new EventHandler(RedrawHighlights);
                        Polylines2.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Circles: undoStack.Push(Circles2);
                    Circles2 = (redoStack[redoStack.Count - 1] as CircleCollection).Clone();
                    if (Circles2 != null)
                    {
                        Circles2.Color = (undoStack[undoStack.Count - 1] as CircleCollection).Color;
                        Circles2.Width = (undoStack[undoStack.Count - 1] as CircleCollection).Width;
                        Circles2.Style = (undoStack[undoStack.Count - 1] as CircleCollection).Style;
                        Circles2.Layer = (undoStack[undoStack.Count - 1] as CircleCollection).Layer;
                        Circles2.Visible = (undoStack[undoStack.Count - 1] as CircleCollection).Visible;
                        Circles2.Enabled = (undoStack[undoStack.Count - 1] as CircleCollection).Enabled;
                        Circles2.BeforeChange += new EventHandler(OnArrowsChanged);
                        Circles2.Changed += new EventHandler(RedrawArrows);
                        Circles2.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Arcs: undoStack.Push(Curves);
                    Curves = (redoStack[redoStack.Count - 1] as ShapeCollection).Clone();
                    if (Curves != null)
                    {
                        Curves.Color = (undoStack[undoStack.Count - 1] as ShapeCollection).Color;
                        Curves.Width = (undoStack[undoStack.Count - 1] as ShapeCollection).Width;
                        Curves.Style = (undoStack[undoStack.Count - 1] as ShapeCollection).Style;
                        Curves.Layer = (undoStack[undoStack.Count - 1] as ShapeCollection).Layer;
                        Curves.Visible = (undoStack[undoStack.Count - 1] as ShapeCollection).Visible;
                        Curves.Enabled = (undoStack[undoStack.Count - 1] as ShapeCollection).Enabled;
                        Curves.BeforeChange += new EventHandler(OnShapesChanged);
                        Curves.Changed += new EventHandler(RedrawShapes);
                        Curves.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Rectangles: undoStack.Push(Polygons2);
                    Polygons2 = (redoStack[redoStack.Count - 1] as RectangleCollection).Clone();
                    if (Polygons2 != null)
                    {
                        Polygons2.Color = (undoStack[undoStack.Count - 1] as RectangleCollection).Color;
                        Polygons2.Width = (undoStack[undoStack.Count - 1] as RectangleCollection).Width;
                        Polygons2.Style = (undoStack[undoStack.Count - 1] as RectangleCollection).Style;
                        Polygons2.Layer = (undoStack[undoStack.Count - 1] as RectangleCollection).Layer;
                        Polygons2.Visible = (undoStack[undoStack.Count - 1] as RectangleCollection).Visible;
                        Polygons2.Enabled = (undoStack[undoStack.Count - 1] as RectangleCollection).Enabled;
                        Polygons2.MaxSize = (undoStack[undoStack.Count - 1] as RectangleCollection).MaxSize;
                        Polygons2.MinSize = (undoStack[undoStack.Count - 1] as RectangleCollection).MinSize;
                        Polygons2.ShowCrossLine = (undoStack[undoStack.Count - 1] as RectangleCollection).ShowCrossLine;
                        Polygons2.CrossColor = (undoStack[undoStack.Count - 1] as RectangleCollection).CrossColor;
                        Polygons2.CrossWidth = (undoStack[undoStack.Count - 1] as RectangleCollection).CrossWidth;
                        Polygons2.CrossStyle = (undoStack[undoStack.Count - 1] as RectangleCollection).CrossStyle;
                        Polygons2.BeforeChange += new EventHandler(OnTextChanged);
                        Polygons2.Changed += new EventHandler(RedrawText);
                        Polygons2.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Polygons: undoStack.Push(Outlines);
                    Outlines = (redoStack[redoStack.Count - 1] as PolygonCollection).Clone();
                    if (Outlines != null)
                    {
                        Outlines.Color = (undoStack[undoStack.Count - 1] as PolygonCollection).Color;
                        Outlines.Width = (undoStack[undoStack.Count - 1] as PolygonCollection).Width;
                        Outlines.Style = (undoStack[undoStack.Count - 1] as PolygonCollection).Style;
                        Outlines.Layer = (undoStack[undoStack.Count - 1] as PolygonCollection).Layer;
                        Outlines.Visible = (undoStack[undoStack.Count - 1] as PolygonCollection).Visible;
                        Outlines.Enabled = (undoStack[undoStack.Count - 1] as PolygonCollection).Enabled;
                        Outlines.BeforeChange += new EventHandler(OnNotesChanged);
                        Outlines.Changed += new EventHandler(RedrawNotes);
                        Outlines.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.Strings:
                    undoStack.Push(Images);
                    Images = (redoStack[redoStack.Count - 1] as EntityCollection).Clone();
                    if (Images != null)
                    {
                        Images.Font = (undoStack[undoStack.Count - 1] as EntityCollection).Font;
                        Images.Color = (undoStack[undoStack.Count - 1] as EntityCollection).Color;
                        Images.Layer = (undoStack[undoStack.Count - 1] as EntityCollection).Layer;
                        Images.Visible = (undoStack[undoStack.Count - 1] as EntityCollection).Visible;
                        Images.Enabled = (undoStack[undoStack.Count - 1] as EntityCollection).Enabled;
                        Images.BeforeChange += new EventHandler(OnMarkersChanged);
                        Images.Changed += new EventHandler(RedrawMarkers);
                        Images.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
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
                        dimensions.BeforeChange += new EventHandler(OnSelectionChanged);
                        dimensions.Changed += new EventHandler(RedrawSelection);
                        dimensions.LayerStatusChanged += new EventHandler(RedrawCanvas);
                    }
                    break;
                case ObjectKind.FileName:
                    ExportTables(fileName, false);
                    undoStack.Push(fileName);
                    if (File.Exists(fileName2))
                        LoadDocument(fileName2, false);
                    break;
                default:
                    return;
            }
            redoStack.RemoveItemAt(redoStack.Count - 1);
            Invalidate();
        }
        #endregion

        #region ChangeUndoList
        public void ReplacePoints(PointItem item)
        {
            leaderHost.Clear();
            leaderHost.Add(item);
            Invalidate();
        }
        public void ReplaceLines(LineAnnotation line)
        {
            baseLines.Clear();
            baseLines.Add(line);
            Invalidate();
        }
        #endregion

        #region Undo & Redo
        public void RemoveLastPoint()
        {
            if (hoverTexts.Count == 0)
                return;
            gridLayer.EraseLine();
            changeLog.EraseFrame();
            hoverTexts.RemoveAt(hoverTexts.Count - 1);
            Invalidate();
        }
        public void RemoveLastString()
        {
            if (hoverMarkers.Count == 0)
                return;
            gridLayer.EraseLine();
            changeLog.EraseFrame();
            hoverMarkers.Remove(hoverMarkers.Count - 1);
            Invalidate();
        }
        #endregion

        #region System
        public DataTable BuildSystemInfoTable()
        {
            DataTable table = new DataTable(StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌"));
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
                    row[StringDecoder.Decode("ͷϨӷӇؚיѲܷ·آԳ")] = Environment.OSVersion.ToString();
                    row[StringDecoder.Decode("ͽϺӻӃؗת")] = Environment.Version.ToString();
                    Rectangle bounds = Screen.PrimaryScreen.Bounds;
                    row[StringDecoder.Decode("ͻϻӲӇ")] = bounds.Width.ToString() + StringDecoder.Decode("") + bounds.Height.ToString();
                    row[StringDecoder.Decode("͓ϾӶӢؚטѵܺΘتԉӗԋעڐϜ樥럾庼騿")] = Application.ProductName;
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
                if (column != null)
                    column.Dispose();
            }
        }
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
                foreach (DictionaryEntry entry in drawingState)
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
        public void OffsetAll(float dx, float dy)
        {
            for (int i = 0; i < gridClipboard.Count; i++)
            {
                LineAnnotation source = gridClipboard[i];
                LineAnnotation copy = source.Clone();
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                Lines2.Add(copy);
            }
            for (int i = 0; i < baseClipboard.Count; i++)
            {
                LineAnnotation source = baseClipboard[i];
                LineAnnotation copy = source.Clone();
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                labels.Add(copy);
            }
            for (int i = 0; i < leaderHost.Count; i++)
            {
                PointItem source = leaderHost[i];
                PointItem copy = source.Clone();
                copy.Point = new PointF(copy.Point.X + dx, copy.Point.Y + dy);
                Markers.Add(copy);
            }
            for (int i = 0; i < baseLines.Count; i++)
            {
                LineAnnotation source = baseLines[i];
                LineAnnotation copy = source.Clone();
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                Segments.Add(copy);
            }
            for (int i = 0; i < arrowHeadHost.Count; i++)
            {
                Polyline source = arrowHeadHost[i];
                Polyline copy = source.Clone();
                PointF[] points = new PointF[source.Points.Length];
                for (int j = 0; j < source.Points.Length; j++)
                {
                    points[j].X = source.Points[j].X + dx;
                    points[j].Y = source.Points[j].Y + dy;
                }
                copy.Points = points;
                Polylines2.Add(copy);
            }
            for (int i = 0; i < circleClipboard.Count; i++)
            {
                Circle source = circleClipboard[i];
                Circle copy = source.Clone();
                copy.Center = new PointF(copy.Center.X + dx, copy.Center.Y + dy);
                Circles2.Add(copy);
            }
            for (int i = 0; i < arcClipboard.Count; i++)
            {
                ArcShape source = arcClipboard[i];
                ArcShape copy = source.Clone();
                copy.Center = new PointF(copy.Center.X + dx, copy.Center.Y + dy);
                copy.Start = new PointF(source.StartX + dx, source.StartY + dy);
                copy.End = new PointF(source.EndX + dx, source.EndY + dy);
                Curves.AddShape(copy);
            }
            for (int i = 0; i < markHost.Count; i++)
            {
                AnnotationBox source = markHost[i];
                AnnotationBox copy = source.Clone();
                copy.LeftTop = new PointF(copy.LeftTop.X + dx, copy.LeftTop.Y + dy);
                Polygons2.Add(copy);
            }
            for (int i = 0; i < polygonClipboard.Count; i++)
            {
                Polygon source = polygonClipboard[i];
                Polygon copy = source.Clone();
                PointF[] points = new PointF[source.Points.Length];
                for (int j = 0; j < source.Points.Length; j++)
                {
                    points[j].X = source.Points[j].X + dx;
                    points[j].Y = source.Points[j].Y + dy;
                }
                copy.Points = points;
                Outlines.Add(copy);
            }
            for (int i = 0; i < frameHost.Count; i++)
            {
                TextAnnotation source = frameHost[i];
                TextAnnotation copy = source.Clone();
                copy.LeftTop = new PointF(copy.LeftTop.X + dx, copy.LeftTop.Y + dy);
                Images.Add(copy);
            }
            for (int i = 0; i < gridLines.Count; i++)
            {
                LineAnnotation2 source = gridLines[i];
                LineAnnotation2 copy = source.Clone();
                copy.Start = new PointF(copy.Start.X + dx, copy.Start.Y + dy);
                copy.End = new PointF(copy.End.X + dx, copy.End.Y + dy);
                dimensions.Add(copy);
            }
        }
        #endregion
    }
}
