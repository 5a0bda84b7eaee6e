/*
 * Drives DrawingCanvas through its public members. It paints every layer to a bitmap and samples
 * pixels, maps points between model and device coordinates under zoom and pan, writes a job with
 * ExportTables and reads it back with LoadDocument, and walks the undo and redo stacks. Each test
 * builds its own canvas through NewCanvas and, where shapes are needed, fills it through
 * AddShapes, so no canvas is shared between tests. Pixel checks only work because every shape gets
 * a colour that no other shape uses.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using App.Drawing;
using Xunit;

namespace App.Tests
{
	// The canvas as the main window drives it: painting its layers, the view, the job file, undo.
	public class CanvasTests
	{
		static DrawingCanvas NewCanvas()
		{
			DrawingCanvas canvas = new DrawingCanvas();
			// The 400 pixel width is relied on by the zoom test, which computes the drawable
			// centre from 400 minus both margins.
			canvas.Size = new Size(400, 400);
			canvas.BackColor = Color.White;
			// Grid lines stay hidden so they cannot paint over, or land on, the pixels the tests
			// sample.
			canvas.GridLineVisible = false;
			return canvas;
		}

		// One shape on each layer the callers use; the colours tell them apart on the bitmap.
		static void AddShapes(DrawingCanvas canvas)
		{
			// Coordinates are in model units: this base line runs vertically at x 1000 from y 1000
			// to 9000, and the painting test samples its midpoint (1000, 5000).
			canvas.BaseLines.Add(new LineAnnotation(new PointF(1000, 1000), new PointF(1000, 9000), "A", Color.FromArgb(200, 0, 0), 3, DashStyle.Solid, "BaseLine"));
			canvas.Points.Add(new PointItem(new PointF(3000, 7000), 0, "P", AnchorPosition.CenterCenter, MarkerShape.Circle, new SizeF(400, 400), Color.FromArgb(0, 200, 0), 1, DashStyle.Solid, true, "Hardware"));
			canvas.Lines.Add(new LineAnnotation(new PointF(2000, 1000), new PointF(2000, 9000), "L", Color.FromArgb(0, 0, 200), 3, DashStyle.Solid, "Rail"));
			canvas.Circles.Add(new Circle(new PointF(5000, 5000), 1000, "C", Color.FromArgb(200, 200, 0), 3, DashStyle.Solid, "Orientation"));
			canvas.Arcs.AddShape(new ArcShape(new PointF(5000, 5000), 2000, 0, 90, "R", Color.FromArgb(0, 200, 200), 3, DashStyle.Solid, "Arc"));
			canvas.Rectangles.Add(new AnnotationBox(new PointF(7000, 9000), new SizeF(1500, 1500), "S", Color.FromArgb(200, 0, 200), 3, DashStyle.Solid, "SolarPanel"));
			canvas.Polygons.Add(new Polygon(new PointF[] { new PointF(3000, 2000), new PointF(4000, 2000), new PointF(4000, 3000) }, "O", Color.FromArgb(100, 50, 0), 3, DashStyle.Solid, "Outline"));
			canvas.Strings.Add(new TextAnnotation("MMM", new PointF(8000, 3000), 0, new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold), Color.FromArgb(0, 100, 50), "Text"));
			// The dimension spans x 1000 to 9000 at y 500, so (5000, 500) lies on it; its colour
			// and width are set after construction.
			LineAnnotation2 dimension = new LineAnnotation2(new PointF(1000, 500), new PointF(9000, 500), "8000", LabelSide.Above, LabelPlacement.Above, 0, 0, "Dimension");
			dimension.Color = Color.FromArgb(50, 0, 100);
			dimension.Width = 3;
			canvas.Dimensions.Add(dimension);
		}

		/// <summary>
		/// Scans the square of side 2 * reach + 1 around the point for an exact ARGB match; with
		/// reach 2 that is 25 pixels. The whole square must lie inside the bitmap, since GetPixel
		/// rejects coordinates outside it.
		/// </summary>
		static bool HasColourNear(Bitmap bitmap, Point point, Color colour, int reach)
		{
			for (int x = point.X - reach; x <= point.X + reach; x++)
				for (int y = point.Y - reach; y <= point.Y + reach; y++)
					if (bitmap.GetPixel(x, y).ToArgb() == colour.ToArgb())
						return true;
			return false;
		}

		[Fact]
		public void EveryLayerPaintsItsShapesInTheirColourWhereTheyLie()
		{
			DrawingCanvas canvas = NewCanvas();
			AddShapes(canvas);
			// A point at 45 degrees on the arc of radius 2000: 2000 * sqrt(0.5) is about 1414,
			// giving (6414, 6414), inside the 0 to 90 sweep.
			float diagonal = 2000 * (float)Math.Sqrt(0.5);
			// Each entry is a model point on one shape, its colour and a pixel reach; the text
			// gets reach 12 because glyph strokes need not cross the exact sample point.
			var expected = new[] {
				Tuple.Create(new PointF(1000, 5000), canvas.BaseLines[0].Color, 2),
				Tuple.Create(new PointF(3000, 7000), canvas.Points[0].Color, 2),
				Tuple.Create(new PointF(2000, 5000), canvas.Lines[0].Color, 2),
				Tuple.Create(new PointF(6000, 5000), canvas.Circles[0].Color, 2),
				Tuple.Create(new PointF(5000 + diagonal, 5000 + diagonal), canvas.Arcs[0].Color, 2),
				Tuple.Create(new PointF(7000, 8250), canvas.Rectangles[0].Color, 2),
				Tuple.Create(new PointF(3500, 2000), canvas.Polygons[0].Color, 2),
				Tuple.Create(new PointF(5000, 500), canvas.Dimensions[0].Color, 2),
				Tuple.Create(new PointF(8300, 2800), canvas.Strings[0].Color, 12) };

			using (Bitmap bitmap = canvas.RenderToBitmap())
			{
				foreach (var shape in expected)
					Assert.True(HasColourNear(bitmap, canvas.ToDevicePoint(shape.Item1), shape.Item2, shape.Item3), shape.Item2.ToString());
				// (3000, 5000) lies 1000 model units to the right of the rail, so the rail's
				// colour must not show up within 20 pixels of it.
				Assert.False(HasColourNear(bitmap, canvas.ToDevicePoint(new PointF(3000, 5000)), canvas.Lines[0].Color, 20));
			}

			// A hidden layer and a hidden shape are not painted.
			canvas.Lines.Visible = false;
			// Hides one shape while its layer stays visible, whereas the line before it hides a
			// whole layer.
			canvas.Circles[0].Visible = false;
			using (Bitmap bitmap = canvas.RenderToBitmap())
			{
				Assert.False(HasColourNear(bitmap, canvas.ToDevicePoint(new PointF(2000, 5000)), canvas.Lines[0].Color, 2));
				Assert.False(HasColourNear(bitmap, canvas.ToDevicePoint(new PointF(6000, 5000)), canvas.Circles[0].Color, 2));
			}
		}

		[Fact]
		public void ZoomAndPanMoveTheViewAndBothMappingsAgree()
		{
			DrawingCanvas canvas = NewCanvas();
			PointF model = new PointF(3000, 4000);
			Point before = canvas.ToDevicePoint(model);
			float ratio = canvas.Ratio;
			PointF mapped = canvas.ToModelPoint(before);
			// Device points are whole pixels, so the round trip is allowed an error of one pixel
			// expressed in model units, 1 / ratio.
			Assert.True(Math.Abs(mapped.X - model.X) <= 1 / ratio && Math.Abs(mapped.Y - model.Y) <= 1 / ratio);

			// Zooming in at a point doubles the scale and brings that point to the middle.
			canvas.ZoomAt(before, 2);
			Point zoomed = canvas.ToDevicePoint(model);
			Assert.Equal(2 * ratio, canvas.Ratio, 3);
			// The expected x is LeftMargin plus half the drawable width, that width being 400
			// minus both margins.
			Assert.True(Math.Abs(zoomed.X - (canvas.LeftMargin + (400 - canvas.LeftMargin - canvas.RightMargin) / 2)) <= 1);
			PointF back = canvas.ToModelPoint(zoomed);
			Assert.True(Math.Abs(back.X - model.X) <= 1 / canvas.Ratio && Math.Abs(back.Y - model.Y) <= 1 / canvas.Ratio);

			// Zooming by 0.5 at the same point undoes the earlier doubling, so the ratio returns
			// to its first value.
			canvas.ZoomAt(zoomed, 0.5f);
			canvas.ToDevicePoint(model);
			Assert.Equal(ratio, canvas.Ratio, 3);

			// Panning moves the drawing the other way on the screen.
			Point panStart = canvas.ToDevicePoint(model);
			canvas.Pan(1000, 0);
			// Pan takes model units, so the device x moves left by 1000 * ratio pixels; at a ratio
			// of 0.04 that would be 40 pixels.
			Assert.True(Math.Abs(canvas.ToDevicePoint(model).X - (panStart.X - 1000 * ratio)) <= 1);

			// The test expects a zoom by 1 to put the view back where it started, undoing the pan
			// as well.
			canvas.ZoomAt(Point.Empty, 1);
			Assert.Equal(before, canvas.ToDevicePoint(model));
		}

		[Fact]
		public void JobSavedAndOpenedGivesTheSameShapesAndJobInfo()
		{
			DrawingCanvas canvas = NewCanvas();
			AddShapes(canvas);
			// More than ten points, so the order read back must go by number, not by text.
			for (int i = 1; i <= 11; i++)
				canvas.Points.Add(new PointF(100 * i, 200));
			// Index 11 is the last of the eleven points added by coordinate, at (1100, 200), after
			// the one from AddShapes.
			canvas.Points[11].Info.Put("Part", "Clamp");
			canvas.Arcs[0].Info.Put("Part", "Arc");
			canvas.Polygons[0].Info.Put("Part", "Roof");
			canvas.JobInfo.Put("OrderDate", "2024/01/31");
			string file = Path.GetTempFileName();
			try
			{
				canvas.ExportTables(file);
				// A successful export clears the Changed flag.
				Assert.False(canvas.Changed);
				DrawingCanvas opened = NewCanvas();
				// Another reader that lets nobody write holds the file: opening it only reads.
				using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
					opened.LoadDocument(file, true);

				Assert.Equal("2024/01/31", opened.JobInfo["OrderDate"].ToString());
				Assert.Equal(canvas.BaseLines[0].End, opened.BaseLines[0].End);
				Assert.Equal(12, opened.Points.Count);
				Assert.Equal(new PointF(1100, 200), opened.Points[11].Point);
				Assert.Equal("Clamp", opened.Points[11].Info["Part"].ToString());
				Assert.Equal(canvas.Lines[0].Color.ToArgb(), opened.Lines[0].Color.ToArgb());
				Assert.Equal(1000, opened.Circles[0].Radius);
				// Object arrays compare element by element with boxed values, so the literals must
				// be floats to equal the float properties.
				Assert.Equal(new object[] { 2000f, 0f, 90f, "Arc" }, new object[] { opened.Arcs[0].Radius, opened.Arcs[0].StartAngle, opened.Arcs[0].EndAngle, opened.Arcs[0].Info["Part"].ToString() });
				Assert.Equal(canvas.Rectangles[0].Rectangle, opened.Rectangles[0].Rectangle);
				Assert.Equal(canvas.Polygons[0].Points, opened.Polygons[0].Points);
				Assert.Equal("Roof", opened.Polygons[0].Info["Part"].ToString());
				Assert.Equal(new object[] { "MMM", new PointF(8000, 3000), 20f }, new object[] { opened.Strings[0].Text, opened.Strings[0].LeftTop, opened.Strings[0].Font.Size });
				Assert.Equal(new object[] { "8000", new PointF(9000, 500), 3f }, new object[] { opened.Dimensions[0].Text, opened.Dimensions[0].End, opened.Dimensions[0].Width });
			}
			finally
			{
				// Deleting in finally removes the temporary file even when an assertion fails.
				File.Delete(file);
			}
		}

		[Fact]
		public void UndoAndRedoTakeBackAndRestoreADimensionAndKeepRepaintingLayers()
		{
			DrawingCanvas canvas = NewCanvas();
			canvas.Dimensions.Add(new LineAnnotation2(new PointF(0, 0), new PointF(900, 0), "900", LabelSide.Above, LabelPlacement.Above, 100, 50, "Dimension"));
			Assert.True(canvas.Changed);

			canvas.Undo();
			Assert.Empty(canvas.Dimensions);
			canvas.Redo();
			Assert.Single(canvas.Dimensions);
			// Redoing the only undone step leaves nothing to redo.
			Assert.Empty(canvas.RedoStack);
			// After the round trip one more change still leaves exactly one snapshot.
			int snapshots = canvas.UndoStack.Count;
			canvas.Dimensions[0].Text = "1000";
			Assert.Equal(snapshots + 1, canvas.UndoStack.Count);

			// The restored layer still repaints the canvas when it is hidden.
			IntPtr handle = canvas.Handle;
			int repaints = 0;
			canvas.Invalidated += (sender, e) => repaints++;
			canvas.Dimensions.Visible = false;
			Assert.True(repaints > 0);
		}
	}
}
