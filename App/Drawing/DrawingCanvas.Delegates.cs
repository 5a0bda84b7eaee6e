/*
 * Declares the canvas's event delegate types and a set of geometry and housekeeping helpers. These
 * cover hit-testing dimension annotations against a point, point-in-rectangle and point-in-polygon
 * tests built on Polygon, and straight-line distance. Other helpers clear highlight flags or empty
 * the drawing layers and the transient pick buffers. The helpers read and change the canvas's
 * layer fields and keep no state of their own.
 */
namespace App.Drawing
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.Office.Interop.Excel;
	
	public partial class DrawingCanvas : System.Windows.Forms.PictureBox
	{
		public delegate void DrawnHandler(object sender, IndexEventArgs e);
		public delegate void MovedHandler(object sender, IndexReversedEventArgs e);
		public delegate void CopiedHandler(object sender, IndexReversedEventArgs e);
		public delegate void SelectedHandler(object sender, IndexCancelEventArgs e);
		public delegate void TrimmingEventHandler(object sender, LineArcEventArgs e);
		public delegate void MeasuringEventHandler(object sender, ResultEventArgs e);
		/// <summary>
		/// Returns the index of the visible, enabled dimension whose dimension line is nearest the
		/// point and within hitTolerance. Returns -1 when the dimension layer is hidden or
		/// disabled, or when nothing is close enough.
		/// </summary>
		private int FindNearestDimensionIndex(PointF point)
		{
			int nearest = -1;
			if (!dimensions.Visible || !dimensions.Enabled)
			{
				return nearest;
			}
			bool hasHighlight = false;
			float minDistance = float.MaxValue;
			int index;
			LineAnnotation2 item;
			float distance;
			for (index = 0; index < dimensions.Count; index++)
			{
				item = dimensions[index];
				if (!item.Visible || !item.Enabled)
				{
					continue;
				}
				if (item.HighLight)
				{
					hasHighlight = true;
				}
				distance = DistanceToSegment(point, item.DimLine);
				if ((distance < hitTolerance) && (distance < minDistance))
				{
					minDistance = distance;
					nearest = index;
				}
			}
			// A second pass lets a highlighted dimension win a tie. If item 0 (plain) and item 1
			// (highlighted) are both 2.0 away, the first pass keeps 0 because its comparison is
			// strict, and this pass switches to 1. Among several tied highlighted items the last
			// index wins.
			if (hasHighlight)
			{
				for (index = 0; index < dimensions.Count; index++)
				{
					item = dimensions[index];
					if (!item.Visible || !item.Enabled || !item.HighLight)
					{
						continue;
					}
					distance = DistanceToSegment(point, item.DimLine);
					if (distance == minDistance)
					{
						nearest = index;
					}
				}
			}
			return nearest;
		}
		/// <summary>
		/// The corners run from rect.Top down to rect.Top - rect.Height, so Y is treated as growing
		/// upward; the test itself is delegated to Polygon.ContainsPoint.
		/// </summary>
		public bool IsPointInRectangle(PointF point, RectangleF rect)
		{
			PointF[] corners = new PointF[4];
			corners[0].X = rect.Left;
			corners[0].Y = rect.Top;
			corners[1].X = rect.Left + rect.Width;
			corners[1].Y = rect.Top;
			corners[2].X = rect.Left + rect.Width;
			corners[2].Y = rect.Top - rect.Height;
			corners[3].X = rect.Left;
			corners[3].Y = rect.Top - rect.Height;
			Polygon polygon = new Polygon(corners);
			bool inside = polygon.ContainsPoint(point);
			return inside;
		}
		public bool IsPointInPolygon(PointF point, PointF[] vertices)
		{
			Polygon polygon = new Polygon(vertices);
			bool inside = polygon.ContainsPoint(point);
			return inside;
		}
		/// <summary>
		/// Euclidean distance computed in double and narrowed to float; for (0,0) and (3,4) it
		/// returns 5.
		/// </summary>
		public float GetDistance(PointF first, PointF second)
		{
			double squared = Math.Pow(second.X - first.X, 2) + Math.Pow(second.Y - first.Y, 2);
			double root = Math.Sqrt(squared);
			float distance = (float)root;
			return distance;
		}
		/// <summary>
		/// Resets the highlight flag on the base line, point, line, circle, arc, rectangle, polygon
		/// and string layers. Polyline, grid line and dimension items are not visited.
		/// </summary>
		public void ClearHighlights()
		{
			int index;
			for (index = 0; index < baseLineLayer.Count; index++)
			{
				if (baseLineLayer[index].HighLight)
				{
					baseLineLayer[index].HighLight = false;
				}
			}
			for (index = 0; index < pointLayer.Count; index++)
			{
				if (pointLayer[index].HighLight)
				{
					pointLayer[index].HighLight = false;
				}
			}
			for (index = 0; index < lineLayer.Count; index++)
			{
				if (lineLayer[index].HighLight)
				{
					lineLayer[index].HighLight = false;
				}
			}
			for (index = 0; index < circleLayer.Count; index++)
			{
				if (circleLayer[index].HighLight)
				{
					circleLayer[index].HighLight = false;
				}
			}
			for (index = 0; index < arcLayer.Count; index++)
			{
				if (arcLayer[index].HighLight)
				{
					arcLayer[index].HighLight = false;
				}
			}
			for (index = 0; index < rectangleLayer.Count; index++)
			{
				if (rectangleLayer[index].HighLight)
				{
					rectangleLayer[index].HighLight = false;
				}
			}
			for (index = 0; index < polygonLayer.Count; index++)
			{
				if (polygonLayer[index].HighLight)
				{
					polygonLayer[index].HighLight = false;
				}
			}
			for (index = 0; index < stringLayer.Count; index++)
			{
				if (stringLayer[index].HighLight)
				{
					stringLayer[index].HighLight = false;
				}
			}
		}
		/// <summary>
		/// Empties the drawing layers, the dimensions, and the selection and guide lists.
		/// </summary>
		private void ClearAllItems()
		{
			gridLineLayer.Clear();
			baseLineLayer.Clear();
			pointLayer.Clear();
			lineLayer.Clear();
			polylineLayer.Clear();
			circleLayer.Clear();
			arcLayer.Clear();
			rectangleLayer.Clear();
			polygonLayer.Clear();
			stringLayer.Clear();
			dimensions.Clear();
			selectedTexts.Clear();
			selectedLines.Clear();
			guideRectangles.Clear();
			selectedCurves.Clear();
		}
		/// <summary>
		/// Empties only transient input state: picked points and lines, the string buffer and the
		/// zoom corners. Drawn content stays in place.
		/// </summary>
		private void ClearHoverItems()
		{
			pickedPoints.Clear();
			pickedLines.Clear();
			stringBuffer.Clear();
			zoomCorners.Clear();
		}
	}
}
