/*
 * Draws a temporary rubber-band line with ControlPaint.DrawReversibleLine, where drawing the same
 * line again restores the pixels beneath it. DrawLine erases any previous line before drawing and
 * stores the client-coordinate endpoints. EraseLine redraws those endpoints to remove the line,
 * but only while isDrawn is set.
 */
namespace App.Drawing
{
	using System.Drawing;
	using System.Windows.Forms;
	public class LineRubberBand
	{
		private DrawingCanvas canvas;
		private string className = StringDecoder.Decode("");
		private Point startPoint = new Point();
		private Point endPoint = new Point();
		private Color lineColor = Color.Black;
		private bool isDrawn = false;
		public LineRubberBand(DrawingCanvas canvas, Color color)
		{
			this.canvas = canvas;
			lineColor = color;
		}
		public string ClassName
		{
			get
			{
				string name = className;
				return name;
			}
		}
		public Color Color
		{
			get
			{
				Color color = lineColor;
				return color;
			}
			set
			{
				lineColor = value;
			}
		}
		public void DrawLine(Point start, Point end)
		{
			EraseLine();
			ControlPaint.DrawReversibleLine(canvas.PointToScreen(start), canvas.PointToScreen(end), lineColor);
			startPoint = start;
			endPoint = end;
			isDrawn = true;
		}
		public void EraseLine()
		{
			bool drawn = isDrawn;
			if (drawn)
			{
				// The stored client points are converted to screen coordinates the same way
				// DrawLine converted them, so the inverted pixels line up.
				Point screenStart = canvas.PointToScreen(startPoint);
				Point screenEnd = canvas.PointToScreen(endPoint);
				ControlPaint.DrawReversibleLine(screenStart, screenEnd, lineColor);
				isDrawn = false;
			}
		}
	}
}
