/*
 * Drives DrawingCanvas through ToolCanvas, which turns model points into mouse clicks, and checks
 * what each tool leaves in the shape lists. Clicks snap to the 455 grid unless a snap setting
 * draws them to a nearby shape. A rectangle's location is its corner of least x and greatest y.
 * Undo and redo are checked after drawing, moving and stretching, and handlers answer the
 * selection, measuring and trimming events.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Drawing;
using Xunit;

namespace App.Tests
{
	// The canvas tools driven by the mouse as the control receives it; the selection events are
	// answered as the main window answers them (MainForm.Handlers.cs). The grid pitch is 455.
	public class CanvasToolTests
	{
		class ToolCanvas : DrawingCanvas
		{
			public ToolCanvas()
			{
				Size = new Size(400, 400);
				GridLineVisible = false;
				// Named as the main window names it, apart from the grid's layer.
				Lines.Layer = "Rail";
			}

			// A press, a move and a release at the pixel of a model point.
			public void Click(float x, float y, MouseButtons button = MouseButtons.Left)
			{
				// Down, move and up share one event at one pixel, so each call is a click with no
				// drag, mapped through the canvas's current view.
				Point point = ToDevicePoint(new PointF(x, y));
				MouseEventArgs e = new MouseEventArgs(button, 1, point.X, point.Y, 0);
				OnMouseDown(e);
				OnMouseMove(e);
				OnMouseUp(e);
			}
		}

		[Fact]
		public void LineRectangleAndPolygonToolsAddTheirShapesWhereTheClicksWereAndUndoRedoThem()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.MaxUndo = 2;
			canvas.Mode = EditCommand.DrawLine;
			canvas.Click(910, 910);
			canvas.Click(930, 3620);
			// (930, 3620) snaps to the nearest grid points, 2 × 455 = 910 and 8 × 455 = 3640.
			Assert.Equal(new[] { new PointF(910, 910), new PointF(910, 3640) }, new[] { canvas.Lines[0].Start, canvas.Lines[0].End });

			canvas.Mode = EditCommand.DrawRectangle;
			canvas.Click(1820, 910);
			canvas.Click(3640, 2730);
			// The location takes y = 2730, the greater of the two clicks, and both sides are 3640
			// - 1820 = 1820.
			Assert.Equal(new RectangleF(1820, 2730, 1820, 1820), canvas.Rectangles[0].Rectangle);

			// A polygon is closed by clicking its first vertex again.
			canvas.Mode = EditCommand.DrawPolygon;
			foreach (PointF point in new[] { new PointF(4550, 910), new PointF(6370, 910), new PointF(6370, 2730), new PointF(4550, 910) })
				canvas.Click(point.X, point.Y);
			// Only three vertices are kept, because the closing click is not stored again.
			Assert.Equal(new[] { new PointF(4550, 910), new PointF(6370, 910), new PointF(6370, 2730) }, canvas.Polygons[0].Points);

			canvas.Undo();
			Assert.Empty(canvas.Polygons);
			canvas.Undo();
			Assert.Empty(canvas.Rectangles);
			// Only the last MaxUndo changes are kept.
			canvas.Undo();
			Assert.Single(canvas.Lines);
			canvas.Redo();
			canvas.Redo();
			Assert.Equal(new[] { 1, 1, 1 }, new[] { canvas.Lines.Count, canvas.Rectangles.Count, canvas.Polygons.Count });
		}

		[Fact]
		public void AreaZoomFitsTheBoxOfTwoClicksAndABoxOfNoSizeLeavesNoCorner()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.AreaZoom = true;
			// Two clicks on one point give a box of no size, and the zoom still ends.
			canvas.Click(910, 910);
			canvas.Click(910, 910);
			Assert.False(canvas.AreaZoom);

			// A new area zoom waits for both corners again.
			canvas.AreaZoom = true;
			canvas.Click(910, 910);
			Assert.True(canvas.AreaZoom);
			canvas.Click(2730, 2730);
			Assert.False(canvas.AreaZoom);
			// The box from 910 to 2730 is fitted to the view, so its middle, 1820, lands near
			// pixel 200 of the 400 pixel canvas.
			Point middle = canvas.ToDevicePoint(new PointF(1820, 1820));
			Assert.InRange(middle.X, 199, 201);
			Assert.InRange(middle.Y, 199, 201);
		}

		[Fact]
		public void ClicksSnapToTheGridAndToTheShapesTheSnapSettingsName()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.Points.Add(new PointF(1000, 1000));
			canvas.Rectangles.Add(new RectangleF(2800, 3100, 1000, 1000));
			canvas.Polygons.Add(new Polygon(new[] { new PointF(5100, 1000), new PointF(6100, 1000), new PointF(6100, 2000) }));
			canvas.Dimensions.Add(new LineAnnotation2(new PointF(7100, 3000), new PointF(8100, 3000), "1000", LabelSide.Above, LabelPlacement.Above, 0, 0, "Dimension"));
			// Each expected point is the shape point nearest a click: the rectangle vertex is
			// (2800 + 1000, 3100 - 1000), and the dimension's point is its first end.
			PointF[] shapes = { new PointF(1000, 1000), new PointF(3800, 2100), new PointF(6100, 1000), new PointF(7100, 3000) };
			PointF[] clicks = { new PointF(1080, 1050), new PointF(3760, 2140), new PointF(6050, 1100), new PointF(7150, 3020) };
			canvas.Mode = EditCommand.DrawPoint;
			canvas.SnapPointObject = canvas.SnapRectangleVertex = canvas.SnapPolygonVertex = canvas.SnapDimensionEnd = true;
			foreach (PointF click in clicks)
				canvas.Click(click.X, click.Y);
			Assert.Equal(shapes, canvas.Points.ToPointArray().Skip(1));

			canvas.SnapPointObject = canvas.SnapRectangleVertex = canvas.SnapPolygonVertex = canvas.SnapDimensionEnd = false;
			foreach (PointF click in clicks)
				canvas.Click(click.X, click.Y);
			// With snapping off, each click goes to the nearest grid point: 1080 / 455 ≈ 2.4 gives
			// 910, and 2140 / 455 ≈ 4.7 gives 2275. Skip(5) passes over the first point and the
			// four snapped ones.
			Assert.Equal(new[] { new PointF(910, 910), new PointF(3640, 2275), new PointF(5915, 910), new PointF(7280, 3185) }, canvas.Points.ToPointArray().Skip(5));
		}

		[Fact]
		public void SelectedShapesAreMovedByTheOffsetAndTheMoveIsUndoneAndRedone()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.Lines.Add(new PointF(910, 910), new PointF(910, 2730));
			canvas.Rectangles.Add(new RectangleF(1820, 2730, 910, 910));
			canvas.Polygons.Add(new Polygon(new[] { new PointF(1820, 455), new PointF(2730, 455), new PointF(2730, 1365) }));
			canvas.Polygons.Add(new Polygon(new[] { new PointF(5460, 455), new PointF(6370, 455), new PointF(6370, 1365) }));

			// One click on a rail selects it for its edit dialog.
			int edited = -1;
			canvas.LineSelected += (sender, e) => edited = e.Index;
			canvas.Mode = EditCommand.SelectLine;
			// (930, 1800) lies 20 units from the rail at x = 910, between its ends.
			canvas.Click(930, 1800);
			Assert.Equal(0, edited);
			Assert.Same(canvas.Lines[0], canvas.SelectedLines[0]);

			// Two clicks span the area; what lies inside is moved as the main window does it.
			string undoFile = Path.GetTempFileName(), redoFile = Path.GetTempFileName();
			canvas.UndoFileName = undoFile;
			canvas.RedoFileName = redoFile;
			// The handler saves the tables as the undo snapshot and pushes it, then moves with
			// AvoidUndo set, so one Undo below reverses the whole move.
			canvas.ObjectSelected += (sender, e) =>
			{
				Assert.Equal(new[] { 1, 1, 1 }, new[] { canvas.SelectedLines.Count, canvas.SelectedRectangles.Count, canvas.SelectedPolygons.Count });
				canvas.AvoidUndo = true;
				canvas.ExportTables(undoFile, false);
				canvas.UndoStack.Push(undoFile);
				canvas.MoveShapes(455, -455);
				canvas.AvoidUndo = false;
			};
			try
			{
				canvas.SelectMode = App.Drawing.SelectionMode.Area;
				canvas.Mode = EditCommand.MoveEntities;
				// The corners (700, 3700) and (2900, 300) enclose the rail, the rectangle and the
				// first outline, but not the second outline at x 5460 and beyond.
				canvas.Click(700, 3700);
				canvas.Click(2900, 300);
				// Every selected shape moves by (455, -455): the line start (910, 910) becomes
				// (1365, 455), and the corner (1820, 2730) becomes (2275, 2275).
				Assert.Equal(new[] { new PointF(1365, 455), new PointF(2275, 2275) }, new[] { canvas.Lines[0].Start, canvas.Rectangles[0].LeftTop });

				canvas.Undo();
				Assert.Equal(new[] { new PointF(910, 910), new PointF(1820, 2730) }, new[] { canvas.Lines[0].Start, canvas.Rectangles[0].LeftTop });
				canvas.Redo();
				Assert.Equal(new[] { new PointF(1365, 455), new PointF(2275, 2275), new PointF(2275, 0) }, new[] { canvas.Lines[0].Start, canvas.Rectangles[0].LeftTop, canvas.Polygons[0].Points[0] });

				// The snapshot taken when the second outline was added still has the first where it was.
				canvas.Undo();
				canvas.Undo();
				Assert.Single(canvas.Polygons);
				Assert.Equal(new PointF(1820, 455), canvas.Polygons[0].Points[0]);
			}
			finally
			{
				File.Delete(undoFile);
				File.Delete(redoFile);
			}
		}

		[Fact]
		public void MultiSelectionEndedByTheRightButtonIsCopiedAtTheOffsetOrDeleted()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.Lines.Add(new PointF(910, 910), new PointF(910, 2730));
			canvas.Rectangles.Add(new RectangleF(1820, 2730, 910, 910));
			canvas.ObjectSelected += (sender, e) =>
			{
				// This handler runs when the right button ends the selection. Copy mode adds the
				// moved copy, and any other mode deletes the selection.
				if (canvas.Mode == EditCommand.CopyEntities)
					canvas.OffsetAll(1365, 0);
				else
					canvas.RemoveSelectedShapes();
			};

			canvas.SelectMode = App.Drawing.SelectionMode.Multi;
			canvas.Mode = EditCommand.CopyEntities;
			canvas.Click(930, 1800);
			canvas.Click(0, 0, MouseButtons.Right);
			Assert.Equal(2, canvas.Lines.Count);
			// The copy is the line shifted by 1365 in x, since 910 + 1365 = 2275.
			Assert.Equal(new[] { new PointF(2275, 910), new PointF(2275, 2730) }, new[] { canvas.Lines[1].Start, canvas.Lines[1].End });

			canvas.Mode = EditCommand.RemoveEntities;
			// (1900, 2600) falls inside the rectangle, which spans 1820 to 2730 on both axes, and
			// (930, 1800) picks the original rail.
			canvas.Click(1900, 2600);
			canvas.Click(930, 1800);
			canvas.Click(0, 0, MouseButtons.Right);
			Assert.Empty(canvas.Rectangles);
			Assert.Equal(new PointF(2275, 910), canvas.Lines[0].Start);
		}

		[Fact]
		public void MeasuringReportsTheDistanceOfTwoPointsAndOfTwoLinesAndTheirAngle()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.Lines.Add(new PointF(0, 910), new PointF(3640, 910));
			canvas.Lines.Add(new PointF(0, 2730), new PointF(3640, 2730));
			canvas.Lines.Add(new PointF(4550, 0), new PointF(4550, 3640));
			float measured = -1;
			canvas.FinishMeasuring += (sender, e) => measured = e.Result;

			canvas.Mode = EditCommand.MeasuringPtoP;
			canvas.Click(910, 910);
			canvas.Click(3640, 4550);
			// From (910, 910) to (3640, 4550) the offsets are 2730 and 3640, so the distance is
			// their 3:4:5 hypotenuse, 4550, checked to one decimal.
			Assert.Equal(4550, measured, 1);

			canvas.Mode = EditCommand.MeasuringLtoL;
			canvas.Click(1820, 930);
			canvas.Click(1820, 2700);
			// Clicks near the rails at y = 910 and y = 2730 measure the gap between them, which is
			// 1820.
			Assert.Equal(1820, measured, 1);

			canvas.Mode = EditCommand.MeasuringAngle;
			canvas.Click(1820, 2700);
			// The second pick is near the vertical rail at x = 4550, which lies at right angles to
			// the horizontal rail at y = 2730.
			canvas.Click(4530, 1820);
			Assert.Equal(90, measured, 1);
		}

		[Fact]
		public void TrimmingTwoCrossingLinesCutsBothAtTheCrossingKeepingThePickedParts()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.Lines.Add(new PointF(0, 1820), new PointF(3640, 1820));
			canvas.Lines.Add(new PointF(1820, 0), new PointF(1820, 3640));
			int trimmed = 0;
			canvas.FinishTrimming += (sender, e) => trimmed++;

			canvas.Mode = EditCommand.LTrim;
			// The picks fall on the left part of the horizontal line and on the part of the
			// vertical line beyond y = 1820. The two lines cross at (1820, 1820).
			canvas.Click(910, 1840);
			canvas.Click(1840, 2730);
			Assert.Equal(1, trimmed);
			Assert.Equal(new[] { new PointF(0, 1820), new PointF(1820, 1820), new PointF(1820, 1820), new PointF(1820, 3640) },
				new[] { canvas.Lines[0].Start, canvas.Lines[0].End, canvas.Lines[1].Start, canvas.Lines[1].End });
		}

		[Fact]
		public void StretchMovesEveryVertexInTheAreaOnceAndTheChangeIsUndone()
		{
			ToolCanvas canvas = new ToolCanvas();
			canvas.Lines.Add(new PointF(910, 910), new PointF(1820, 910));
			canvas.Lines.Add(new PointF(1820, 910), new PointF(2730, 910));
			canvas.Polygons.Add(new Polygon(new[] { new PointF(2730, 910), new PointF(2730, 2730), new PointF(3640, 2730) }));
			// The handler shifts whatever the area selected by 910 in x.
			canvas.ObjectSelected += (sender, e) => canvas.TranslateShapes(910, 0);

			int before = canvas.UndoStack.Count;
			canvas.Mode = EditCommand.Stretch;
			// The area spans x 1600 to 2900 and y 600 to 1200, so it holds the vertices at (1820,
			// 910) and (2730, 910) but not (2730, 2730).
			canvas.Click(1600, 1200);
			canvas.Click(2900, 600);
			// Shared vertices move only once, by 910: 1820 becomes 2730, and 2730 becomes 3640.
			Assert.Equal(new[] { new PointF(2730, 910), new PointF(2730, 910), new PointF(3640, 910), new PointF(3640, 910) },
				new[] { canvas.Lines[0].End, canvas.Lines[1].Start, canvas.Lines[1].End, canvas.Polygons[0].Points[0] });

			// Each change of a shape is one undo step.
			while (canvas.UndoStack.Count > before)
				canvas.Undo();
			// Undoing down to the count taken before the stretch puts every vertex back.
			Assert.Equal(new[] { new PointF(1820, 910), new PointF(1820, 910), new PointF(2730, 910), new PointF(2730, 910) },
				new[] { canvas.Lines[0].End, canvas.Lines[1].Start, canvas.Lines[1].End, canvas.Polygons[0].Points[0] });
		}
	}
}
