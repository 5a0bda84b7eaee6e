/*
 * Draws a rubber-band frame with ControlPaint.DrawReversibleFrame, which inverts screen pixels, so
 * drawing the same rectangle again removes it. The last frame is kept in canvas client
 * coordinates, and isDrawn records whether it is on screen. Each DrawFrame first erases the
 * previous frame, and EraseFrame does nothing when no frame is showing.
 */
namespace App.Drawing
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	public class FrameRubberBand
	{
		private DrawingCanvas canvas;
		private string className = StringDecoder.Decode("");
		private Rectangle frame = new Rectangle();
		private Color frameColor = Color.Black;
		private FrameStyle frameStyle = FrameStyle.Dashed;
		private bool isDrawn = false;
		public FrameRubberBand(DrawingCanvas canvas, Color color, FrameStyle style)
		{
			this.canvas = canvas;
			frameColor = color;
			frameStyle = style;
		}
		public string ClassName
		{
			get
			{
				string name = className;
				return name;
			}
		}
		public void DrawFrame(Rectangle rect)
		{
			Point start = rect.Location;
			Point end = new Point(start.X + rect.Width, start.Y + rect.Height);
			DrawFrame(start, end);
		}
		public void DrawFrame(Point start, Point end)
		{
			EraseFrame();
			Point location = new Point(start.X, start.Y);
			Size size;
			int endX;
			// Normalises the corners so the size is non-negative whichever way the drag went. For
			// example, start (50,40) and end (10,20) give location (10,20) and size (40,20).
			if (end.X < start.X)
			{
				location.X = end.X;
			}
			if (end.Y < start.Y)
			{
				location.Y = end.Y;
			}
			endX = end.X;
			size = new Size(Math.Abs(endX - start.X), Math.Abs(end.Y - start.Y));
			frame.Location = location;
			frame.Size = size;
			ControlPaint.DrawReversibleFrame(canvas.RectangleToScreen(frame), frameColor, frameStyle);
			isDrawn = true;
		}
		public void EraseFrame()
		{
			bool drawn = isDrawn;
			if (drawn)
			{
				ControlPaint.DrawReversibleFrame(canvas.RectangleToScreen(frame), frameColor, frameStyle);
				isDrawn = false;
			}
		}
	}
}
