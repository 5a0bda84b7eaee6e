using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;
using App.Drawing;
using Xunit;
using static App.Tests.Modal;

namespace App.Tests
{
	// The scaled site drawing: ExportForm's OK has SiteSheetDrawer draw the job into a CadDrawing and write the DXF beside the job file.
	public class SiteDrawingTests
	{
		// The entities read back: type, layer, and the codes of the reader's format (3ı/0ı start, 3İ/0İ end, 0 text, 6ı height).
		static List<Dictionary<string, string>> Entities(string file)
		{
			DxfReader dxf = new DxfReader();
			dxf.InitSections();
			dxf.ReadFile(file);
			var entities = new List<Dictionary<string, string>>();
			foreach (DxfValue v in dxf.Entities.Data)
			{
				if (v.GCode == "1") entities.Add(new Dictionary<string, string> { { "type", v.Data } });
				else entities.Last()[v.GCode] = v.Data;
			}
			return entities;
		}

		// A line as its two ends, the smaller first, so that the order the drawer wrote them in does not count.
		static string Segment(float x1, float y1, float x2, float y2)
		{
			string a = x1 + "," + y1, b = x2 + "," + y2;
			return string.CompareOrdinal(a, b) < 0 ? a + " " + b : b + " " + a;
		}

		static string[] Lines(List<Dictionary<string, string>> entities, string layer)
		{
			return entities.Where(e => e["type"] == "LINE" && e["9"] == layer)
				.Select(e => Segment(float.Parse(e["3ı"]), float.Parse(e["0ı"]), float.Parse(e["3İ"]), float.Parse(e["0İ"]))).OrderBy(s => s).ToArray();
		}

		static string[] Rectangle(float left, float bottom, float right, float top)
		{
			return new[] { Segment(left, bottom, right, bottom), Segment(right, bottom, right, top), Segment(right, top, left, top), Segment(left, top, left, bottom) };
		}

		// The roof dialog's five shapes with A and C lengths and the corners it gives them for a B length of 4000.
		public static IEnumerable<object[]> Roofs()
		{
			yield return new object[] { StringDecoder.Decode("镴撻嵣"), 6000f, 0f, new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 4000), new PointF(0, 4000) } };
			yield return new object[] { StringDecoder.Decode("史幣"), 6000f, 2000f, new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(4000, 4000), new PointF(2000, 4000) } };
			yield return new object[] { StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न"), 4000f, 2000f, new[] { new PointF(0, 0), new PointF(4000, 0), new PointF(6000, 4000), new PointF(2000, 4000) } };
			yield return new object[] { StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"), 4000f, 2000f, new[] { new PointF(2000, 0), new PointF(6000, 0), new PointF(4000, 4000), new PointF(0, 4000) } };
			yield return new object[] { StringDecoder.Decode("逅勲嵣"), 2000f, 6000f, new[] { new PointF(2000, 0), new PointF(4000, 0), new PointF(6000, 4000), new PointF(0, 4000) } };
		}

		[Theory]
		[MemberData(nameof(Roofs))]
		public void OkWritesTheJobAtTheScaleAsADxfBesideTheJobFile(string shape, float a, float c, PointF[] roof)
		{
			DrawingCanvas canvas = new DrawingCanvas();
			canvas.Polygons.Add(new Polygon(new[] { new PointF(0, 0), new PointF(6000, 0), new PointF(6000, 4000), new PointF(0, 4000) }, "O", Color.Black, 1, DashStyle.Solid, "Outline"));
			canvas.Rectangles.Add(new AnnotationBox(new PointF(500, 2500), new SizeF(1000, 1500), "P1", Color.Black, 1, DashStyle.Solid, "SolarPanel"));
			canvas.Rectangles.Add(new AnnotationBox(new PointF(1500, 2500), new SizeF(1000, 1500), "P1", Color.Black, 1, DashStyle.Solid, "SolarPanel"));
			canvas.Lines.Add(new LineAnnotation(new PointF(500, 1500), new PointF(2500, 1500), "R1", Color.Black, 1, DashStyle.Solid, "Rail"));
			canvas.Lines.Add(new LineAnnotation(new PointF(3000, 2500), new PointF(3000, 500), "R1", Color.Black, 1, DashStyle.Solid, "Rail"));
			canvas.Points.Add(new PointItem(new PointF(1000, 1500), 0, "H1", AnchorPosition.CenterCenter, MarkerShape.Circle, new SizeF(100, 100), Color.Black, 1, DashStyle.Solid, true, "Hardware"));
			canvas.Points.Add(new PointItem(new PointF(2000, 1500), 0, "H1", AnchorPosition.CenterCenter, MarkerShape.Circle, new SizeF(100, 100), Color.Black, 1, DashStyle.Solid, true, "Hardware"));
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			try
			{
				SolarQuote quote = new SolarQuote();
				quote.RoofShape = shape;
				quote.ALength = a;
				quote.BLength = 4000;
				quote.CLength = c;
				quote.RoofPoints = roof;
				ExportForm form = new ExportForm(quote, canvas, Path.Combine(folder, "job.xml"));
				form.DrawingScale = 20;
				form.Show();
				// A failure shows in a modal box: answer it, so that the test fails instead of waiting.
				using (Answer())
					Field<Button>(form, "button1").PerformClick();
				var entities = Entities(Path.Combine(folder, "job.dxf"));

				// The sheet is 1:20: the job's origin lies 150 x 88.5 paper mm from the sheet's centre, and texts are 2.5 paper mm high.
				float dx = 150 * 20, dy = 88.5f * 20;
				Assert.Superset(new HashSet<string>(Rectangle(0 - dx, 0 - dy, 6000 - dx, 4000 - dy)), new HashSet<string>(Lines(entities, "OUTLINE")));
				Assert.Equal(Rectangle(500 - dx, 1000 - dy, 1500 - dx, 2500 - dy).Concat(Rectangle(1500 - dx, 1000 - dy, 2500 - dx, 2500 - dy)).OrderBy(s => s), Lines(entities, "SOLARPANEL"));
				Assert.Equal(Rectangle(500 - dx, 1470 - dy, 2500 - dx, 1530 - dy).Concat(Rectangle(2970 - dx, 500 - dy, 3030 - dx, 2500 - dy)).OrderBy(s => s), Lines(entities, "RAIL"));
				Assert.Equal(8, Lines(entities, "HARDWARE").Length);
				// The roof's eaves are dimensioned: a dimension's measured points are its 3Ĳ/0Ĳ and 3ĵ/0ĵ codes.
				Assert.Contains(Segment(roof[0].X - dx, -dy, roof[1].X - dx, -dy), entities.Where(e => e["9"] == "OUTLINE" && e.ContainsKey("3ĵ"))
					.Select(e => Segment(float.Parse(e["3Ĳ"]), float.Parse(e["0Ĳ"]), float.Parse(e["3ĵ"]), float.Parse(e["0ĵ"]))));
				var texts = entities.Where(e => e["type"] == "TEXT" && e["9"] == "TEXT").ToDictionary(e => e["0"] + "@" + e["3ı"] + "," + e["0ı"], e => e["6ı"]);
				Assert.Equal("50", texts["NO@" + 82 * 20 + "," + 130 * 20]);
				Assert.Equal("50", texts["2.태양광모듈@" + 82 * 20 + "," + 118 * 20]);
				Assert.Equal("50", texts["_P1@" + 112 * 20 + "," + 118 * 20]);
				Assert.Equal("50", texts["2@" + 186 * 20 + "," + 118 * 20]);
				Assert.Equal("50", texts["3.지지대레일@" + 82 * 20 + "," + 112 * 20]);
				Assert.Equal("50", texts["4.고정철물@" + 82 * 20 + "," + 106 * 20]);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void MirroringTheLinesIntoADrawingAddsTheirMirrorImagesAlone()
		{
			CadDrawing drawing = new CadDrawing();
			drawing.AddLine("ROOF", "", new PointF(10, 0), new PointF(10, 50));
			drawing.AddCircle("RAIL", "", new PointF(5, 5), 2);
			new CadDrawing().MirrorLinesInto(drawing, new LineAnnotation(new PointF(0, 0), new PointF(0, 100)));
			Assert.Equal(2, drawing.LineTable.Rows.Count);
			Assert.Equal(1, drawing.CircleTable.Rows.Count);
		}
	}
}
