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
		private int FindNearestItem(PointF point)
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
		public float GetDistance(PointF first, PointF second)
		{
			double squared = Math.Pow(second.X - first.X, 2) + Math.Pow(second.Y - first.Y, 2);
			double root = Math.Sqrt(squared);
			float distance = (float)root;
			return distance;
		}
		public void ClearHighlights()
		{
			int index;
			for (index = 0; index < labels.Count; index++)
			{
				if (labels[index].HighLight)
				{
					labels[index].HighLight = false;
				}
			}
			for (index = 0; index < Markers.Count; index++)
			{
				if (Markers[index].HighLight)
				{
					Markers[index].HighLight = false;
				}
			}
			for (index = 0; index < Segments.Count; index++)
			{
				if (Segments[index].HighLight)
				{
					Segments[index].HighLight = false;
				}
			}
			for (index = 0; index < Circles2.Count; index++)
			{
				if (Circles2[index].HighLight)
				{
					Circles2[index].HighLight = false;
				}
			}
			for (index = 0; index < Curves.Count; index++)
			{
				if (Curves[index].HighLight)
				{
					Curves[index].HighLight = false;
				}
			}
			for (index = 0; index < Polygons2.Count; index++)
			{
				if (Polygons2[index].HighLight)
				{
					Polygons2[index].HighLight = false;
				}
			}
			for (index = 0; index < Outlines.Count; index++)
			{
				if (Outlines[index].HighLight)
				{
					Outlines[index].HighLight = false;
				}
			}
			for (index = 0; index < Images.Count; index++)
			{
				if (Images[index].HighLight)
				{
					Images[index].HighLight = false;
				}
			}
		}
		private void ClearAllItems()
		{
			Lines2.Clear();
			labels.Clear();
			Markers.Clear();
			Segments.Clear();
			Polylines2.Clear();
			Circles2.Clear();
			Curves.Clear();
			Polygons2.Clear();
			Outlines.Clear();
			Images.Clear();
			dimensions.Clear();
			selectedTexts.Clear();
			selectedLines.Clear();
			selectedArcs.Clear();
			selectedCurves.Clear();
		}
		private void ClearHoverItems()
		{
			hoverTexts.Clear();
			hoverLines.Clear();
			hoverMarkers.Clear();
			anchorItems.Clear();
		}
	}
}
