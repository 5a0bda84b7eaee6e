/*
 * Exercises the shape collections and shapes directly, without a window. On rectangles it covers
 * adding, finding, moving, duplicating, locking and removing by layer. On point lists it covers
 * showing and enabling layers and holding back change events. Point rows are written to XML and
 * read back, polygon and box geometry is tested, and the last tests check how highlighting and
 * cloning treat colour, width, fills and change events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using App.Drawing;
using Xunit;

namespace App.Tests
{
	// The canvas layers as the canvas and the main window use them.
	public class LayerCollectionTests
	{
		[Fact]
		public void PanelLayerAddsFindsMovesCopiesLocksAndRemovesPanels()
		{
			RectangleCollection panels = new RectangleCollection(Color.Blue, 1f, DashStyle.Solid, "SolarPanel");
			panels.Add(new PointF(0, 400), new SizeF(700, 400), "P1");
			// The second panel goes on another layer, so the layer lookup below returns only index
			// 0.
			panels.Add(new RectangleF(700, 400, 700, 400), "P2", Color.Blue, 1f, DashStyle.Solid, "Rail");
			panels[0].Info.Put("Maker", "A");
			Assert.Same(panels[1], panels.FindByName("P2"));
			Assert.Equal(new[] { 0 }, panels.GetIndicesByLayer("SolarPanel"));

			// Moving by (10, 20) takes (0, 400) to (10, 420). The duplicate of it, offset by 700,
			// is appended at index 2 at (710, 420).
			panels.MoveAt(0, 10, 20);
			panels.DuplicateAt(0, 700, 0);
			Assert.Equal(new PointF(10, 420), panels[0].LeftTop);
			Assert.Equal(new PointF(710, 420), panels[2].LeftTop);
			// The copy carries the original's Info but owns it: changing the copy leaves the
			// original at A.
			Assert.Equal("A", panels[2].Info["Maker"]);
			int changes = 0;
			panels.Changed += (sender, e) => changes++;
			panels[2].Info.Put("Maker", "B");
			Assert.Equal("A", panels[0].Info["Maker"]);
			// Changing the Info of a member raises the collection's Changed event once.
			Assert.Equal(1, changes);

			// The layer name is given in lower case yet still locks both SolarPanel items, so
			// layer matching ignores case.
			panels.LockLayer("solarpanel");
			Assert.True(panels[0].Locked && panels[2].Locked && !panels[1].Locked);
			panels.RemoveAt(1);
			Assert.Equal(-1, panels.IndexOfName("P2"));
			// After one of three items is removed only indices 0 and 1 remain, and removing index
			// 2 throws.
			Assert.Throws<DataFormatException>(() => panels.RemoveAt(2));
		}

		[Fact]
		public void ShowingOnlyTheCheckedLayerAndEnablingTheEditedOne()
		{
			ItemList points = new ItemList(MarkerShape.Square, new SizeF(150, 150), Color.Red, 2f, DashStyle.Solid);
			points.Layer = "Hardware";
			points.Add(new PointF(1, 2));
			points.Layer = "Text";
			points.Add(new PointF(3, 4));
			int repaints = 0;
			points.LayerStatusChanged += (sender, e) => repaints++;

			points.HideAll();
			points.ShowLayer("Hardware");
			points.EnableLayer("text", false);
			Assert.True(points[0].Visible && !points[1].Visible);
			Assert.True(points[0].Enabled && !points[1].Enabled);
			// ShowLayer and EnableLayer each raise one status event; HideAll raised none before
			// them.
			Assert.Equal(2, repaints);
			points.ShowLayer("Rail");
			// Showing a layer that holds no items raises no event.
			Assert.Equal(2, repaints);
		}

		[Fact]
		public void ClickBufferHoldsBackChangesWhileRestrained()
		{
			ItemList clicks = new ItemList();
			int changes = 0;
			clicks.Changed += (sender, e) => changes++;
			// While RestrainChange is set, the two adds raise no Changed event. The removal after
			// it is cleared gives the single counted change.
			clicks.RestrainChange = true;
			clicks.Add(new PointF(1, 2));
			clicks.Add(new PointF(3, 4));
			clicks.RestrainChange = false;
			clicks.RemoveAt(clicks.Count - 1);
			Assert.Equal(new[] { new PointF(1, 2) }, clicks.ToPointArray());
			Assert.Equal(1, changes);
		}

		[Fact]
		public void SavedPointRowsReadBackAsTheDocumentLoaderReadsThem()
		{
			ItemList points = new ItemList(MarkerShape.Square, new SizeF(150, 120), Color.Red, 2f, DashStyle.Dash);
			points.Layer = "Hardware";
			points.Add(new PointF(100, 200));
			points[0].Info.Put("Part", "K-1");
			points[0].HighLight = true;

			DataSet saved = new DataSet("Doc");
			// Both tables go into one DataSet and through XML, so every value comes back as a
			// string. Numbers are therefore compared as text and enums are parsed.
			saved.Tables.Add(points.ToDataTable());
			saved.Tables.Add(points.InfoToDataTable());
			StringWriter xml = new StringWriter();
			saved.WriteXml(xml);
			DataSet read = new DataSet("Doc");
			read.ReadXml(new StringReader(xml.ToString()));

			DataRow row = read.Tables[StringDecoder.Decode("Uūɪͬѵ")].Rows[0];
			Assert.Equal("100", row[StringDecoder.Decode("Y")]);
			Assert.Equal("200", row[StringDecoder.Decode("X")]);
			Assert.Equal(MarkerShape.Square, Enum.Parse(typeof(MarkerShape), row[StringDecoder.Decode("͇ϾӶӃ")].ToString()));
			// The height 120 comes from the marker size of 150 × 120.
			Assert.Equal("120", row[StringDecoder.Decode("ͅϾӶӷ׬ܿڱ")]);
			// The colour is stored as the text of its ARGB integer.
			Assert.Equal(Color.Red.ToArgb().ToString(), row[StringDecoder.Decode("Fūɯͭѳ")]);
			Assert.Equal(DashStyle.Dash, Enum.Parse(typeof(DashStyle), row[StringDecoder.Decode("͌ϪӰӖԣ")].ToString()));
			Assert.Equal("Hardware", row[StringDecoder.Decode("Iťɺͧѳ")]);
			DataRow info = read.Tables[StringDecoder.Decode("輶蘐跬賏难跣ⶵ贺")].Rows[0];
			Assert.Equal("K-1", info[StringDecoder.Decode("͇ϲӱ")]);
		}

		[Fact]
		public void OutlineTellsAPointInsideFromOneOutside()
		{
			// The outline is a trapezoid: base at y 5000 from x 0 to 6760, top at y 7000 from x
			// 1732 to 5028.
			Polygon roof = new Polygon(new[] { new PointF(0, 5000), new PointF(6760, 5000), new PointF(5028, 7000), new PointF(1732, 7000) });
			Assert.True(roof.ContainsPoint(new PointF(3000, 6000)));
			// At y 6900 the left edge from (0, 5000) to (1732, 7000) is at x = 1732 × 1900 / 2000
			// ≈ 1645, so x 500 lies outside.
			Assert.False(roof.ContainsPoint(new PointF(500, 6900)));
			Assert.False(roof.ContainsPoint(new PointF(3000, 7100)));

			AnnotationBox area = new AnnotationBox(new PointF(-10, 810), new SizeF(1000, 1000));
			// The area spans x from -10 to 990. A 700-wide box at x 0 fits inside it, while one at
			// x 500 reaches 1200 and does not.
			Assert.True(area.ContainsAllSides(new AnnotationBox(new PointF(0, 400), new SizeF(700, 400))));
			Assert.False(area.ContainsAllSides(new AnnotationBox(new PointF(500, 400), new SizeF(700, 400))));
			// A box from x 490 to 1490 is cut at the area's right edge 990, leaving width 500; its
			// height of 200 lies wholly inside.
			Assert.Equal(new RectangleF(490, 400, 500, 200), area.Intersect(new AnnotationBox(new PointF(490, 400), new SizeF(1000, 200))).Rectangle);
			// Crossed like a plus sign: no corner of either lies inside the other.
			Assert.True(new AnnotationBox(new PointF(0, 600), new SizeF(1000, 200)).OverlapsBox(new AnnotationBox(new PointF(400, 1000), new SizeF(200, 1000))));
		}

		[Fact]
		public void CopiedArcsAndCirclesKeepTheirEndsAndReportTheirInfoAndAColourSetWhileSelectedStays()
		{
			ArcShape arc = new ArcShape(new PointF(0, 0), 10, 0, 90);
			// Start and End are set explicitly, so the check below shows the clone keeps them.
			arc.Start = new PointF(10, 0);
			arc.End = new PointF(0, 10);
			ArcShape arcCopy = arc.Clone();
			Circle circle = new Circle(new PointF(0, 0), 10);
			Circle circleCopy = circle.Clone();
			int changes = 0;
			arcCopy.DataChanged += (sender, e) => changes++;
			circleCopy.DataChanged += (sender, e) => changes++;
			arcCopy.HighLight = true;
			arcCopy.Info.Put("Part", "A");
			circleCopy.Info.Put("Part", "C");
			Assert.Equal(new[] { arc.Start, arc.End }, new[] { arcCopy.Start, arcCopy.End });
			// The three edits to the copies raise two DataChanged events in all.
			Assert.Equal(2, changes);
			Assert.False(arcCopy.HighLight);

			circle.HighLight = true;
			circle.Color = Color.Red;
			circle.HighLight = false;
			// A colour set while highlighted survives removing the highlight.
			Assert.Equal(Color.Red, circle.Color);
		}

		[Fact]
		public void ShapesKeepTheirOwnStyleThroughHighlightingAndCopying()
		{
			LineAnnotation line = new LineAnnotation(new PointF(0, 0), new PointF(10, 0), "L", Color.Red, 2, DashStyle.Solid, "Rail");
			line.StartFill = line.EndFill = line.ShowName = false;
			line.HighLight = true;
			LineAnnotation lineCopy = line.Clone();
			// A clone of a highlighted line has the line's own red and width 2, and keeps its
			// three false flags.
			Assert.Equal(new object[] { Color.Red, 2f, false, false, false }, new object[] { lineCopy.Color, lineCopy.Width, lineCopy.StartFill, lineCopy.EndFill, lineCopy.ShowName });
			ArcShape arc = new ArcShape(new PointF(0, 0), 10, 0, 90, "A", Color.Red, 2, DashStyle.Solid, "Arc");
			arc.HighLight = true;
			ArcShape arcCopy = arc.Clone();
			Assert.Equal(new object[] { Color.Red, 2f }, new object[] { arcCopy.Color, arcCopy.Width });

			// A polyline as wide as the highlight, with an open start; its width changed while highlighted.
			Polyline polyline = new Polyline(new[] { new PointF(0, 0), new PointF(10, 0), new PointF(10, 10) }, "P", Color.Red, 4, DashStyle.Solid, "Outline", true, true);
			polyline.StartFill = false;
			Assert.False(polyline.Clone().StartFill);
			polyline.HighLight = true;
			polyline.Width = 3;
			polyline.HighLight = false;
			Circle circle = new Circle(new PointF(0, 0), 10);
			circle.HighLight = true;
			circle.Width = 5;
			circle.HighLight = false;
			// Widths set while highlighted are kept once the highlight is removed: 3 for the
			// polyline and 5 for the circle.
			Assert.Equal(new object[] { Color.Red, 3f, 5f }, new object[] { polyline.Color, polyline.Width, circle.Width });
		}

		[Fact]
		public void ATextReplacedInItsLayerReportsItsChangesAndTheOldOneNoLonger()
		{
			EntityCollection texts = new EntityCollection();
			TextAnnotation old = new TextAnnotation("A", new PointF(0, 0), 0);
			texts.Add(old);
			TextAnnotation replacement = old.Clone();
			// Replacing an item through the indexer moves change reporting to the new item. Edits
			// to the old one no longer reach Changed.
			texts[0] = replacement;
			int changes = 0;
			texts.Changed += (sender, e) => changes++;
			replacement.Color = Color.Red;
			Assert.Equal(1, changes);
			old.Color = Color.Blue;
			Assert.Equal(1, changes);
		}
	}
}
