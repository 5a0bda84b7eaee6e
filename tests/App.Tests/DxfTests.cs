/*
 * Builds a small DXF source file section by section, reads it with DxfReader, writes it out again
 * and reads that copy back. It then compares each section's group-code and value pairs with the
 * arrays the source was built from. Section and WriteSource produce the text. Read always calls
 * InitSections before ReadFile. Pairs flattens a section's DxfValue list into alternating code and
 * data strings, so a section can be compared with a plain string array. Other tests first add
 * entities and a dimension through the program's collections, or switch the thread culture, and
 * then check the pairs as written.
 */
using System.Collections;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using App.Drawing;
using Xunit;

namespace App.Tests
{
	// DXF files in the reader's own format: the group codes and section names as the program writes them.
	public class DxfTests
	{
		/// <summary>
		/// Each array alternates group code and value: even indices are codes, odd indices are
		/// their values. Section writes one element per line, so a section read back unchanged
		/// gives the same array.
		/// </summary>
		static readonly string[] Classes = { "1", "CLASS", "0", "AcDbRasterVariables" };
		static readonly string[] Tables = { "1", "TABLE", "3", "IŅɚ͇ѓ", "1", "IŅɚ͇ѓ", "3", "Roof" };
		static readonly string[] Blocks = { "1", "GňɌ́ъ", "4", "20", "9", "0", "3", "Panel", "1", "LINE", "9", "0", "3ı", "0", "0ı", "0", "3İ", "1700", "0İ", "0" };
		static readonly string[] Entities = {
			"1", "LINE", "4", "21", "9", "Roof", "3ı", "10.5", "0ı", "20", "3İ", "110.5", "0İ", "20",
			"1", "CIRCLE", "4", "22", "9", "Rail", "3ı", "50", "0ı", "60", "6ı", "5",
			"1", "ARC", "4", "23", "9", "Rail", "3ı", "50", "0ı", "60", "6ı", "5", "7ı", "0", "7İ", "90",
			"1", "TEXT", "4", "24", "9", "Text", "3ı", "1", "0ı", "2", "6ı", "3.5", "0", "南面 4kW",
			"1", "UŋɊ͌ѕ", "4", "25", "9", "Point", "3ı", "7", "0ı", "8" };
		static readonly string[] Objects = { "1", "DICTIONARY", "4", "C" };

		static string Section(string name, params string[] pairs)
		{
			// Four marker lines open the section, the pairs follow, and two lines close it. For
			// Objects that makes 4 + 4 + 2 = 10 lines. The trailing newline keeps concatenated
			// sections on line boundaries.
			return string.Join("\n", new[] { "1", "SECTION", "3", name }.Concat(pairs).Concat(new[] { "1", "ENDSEC" })) + "\n";
		}

		static string WriteSource()
		{
			string file = Path.GetTempFileName();
			// The header holds a single pair. The file ends with an end-of-file pair after the
			// last section and is written in the platform's default encoding.
			File.WriteAllText(file, Section("HEADER", "4", "2F") + Section("CLASSES", Classes) + Section("TABLES", Tables)
				+ Section("BLOCKS", Blocks) + Section("ENTITIES", Entities) + Section("OBJECTS", Objects) + "1\nFōɇ\n", Encoding.Default);
			return file;
		}

		static DxfReader Read(string file)
		{
			// InitSections must run before ReadFile so that every section object the tests read
			// from exists.
			DxfReader dxf = new DxfReader();
			dxf.InitSections();
			dxf.ReadFile(file);
			return dxf;
		}

		static string[] Pairs(ArrayList data)
		{
			// Each DxfValue becomes two strings, its code and then its data, in list order.
			return data.Cast<DxfValue>().SelectMany(v => new[] { v.GCode, v.Data }).ToArray();
		}

		static DxfReader WriteAndReadBack(DxfReader dxf)
		{
			string file = Path.GetTempFileName();
			dxf.WriteFile(file);
			return Read(file);
		}

		[Fact]
		public void ReadWrittenAndReadAgainGivesEverySectionBack()
		{
			// the source ends with a blank line after the end marker, so its line count is odd
			string source = WriteSource();
			File.AppendAllText(source, "\n");
			DxfReader back = WriteAndReadBack(Read(source));

			Assert.Equal(Entities, Pairs(back.Entities.Data));
			Assert.Equal(Blocks, Pairs(back.Blocks.Data));
			Assert.Equal(Tables, Pairs(back.Tables.Data));
			Assert.Equal(Classes, Pairs(back.Classes.Data));
			Assert.Equal(Objects, Pairs(back.Objects.Data));
			// the header's handle seed is the next free handle: one past the highest handle read
			Assert.Equal(new[] { "4", "30" }, Pairs(back.Header.Data));
		}

		[Fact]
		public void EntitiesAndDimensionAddedByTheProgramAreReadBack()
		{
			DxfReader dxf = Read(WriteSource());
			// The scale of 50 turns paper sizes into drawing sizes: the text added below with
			// height 4 is expected at 4 × 50 = 200.
			dxf.Scale = 50;
			dxf.Entities.Lines.AddLine("Roof", "", new PointF(0, 0), new PointF(300, 0));
			dxf.Entities.Circles.AddCircle("Rail", "", new PointF(5, 6), 2);
			// A start angle of -90 is expected back as 270, which is -90 + 360.
			dxf.Entities.Arcs.AddArc("Rail", "", 3, new PointF(5, 6), 2, -90, 90);
			dxf.Entities.Texts.Add("Text", "屋根", 4, 1, new PointF(1, 2), "STANDARD", 0);
			dxf.Blocks.Dimensions.Add(LabelSide.Below, 0, 1, "Dim", new PointF(0, 0), new PointF(300, 0), "300", "", 4, LabelPlacement.Above);

			DxfReader back = WriteAndReadBack(dxf);
			string entities = string.Join("|", Pairs(back.Entities.Data));

			// The added entities take handles 30 to 33 in the order they were added, following on
			// from the highest handle read from the source.
			Assert.Contains("|LINE|4|30|2Ĳȱ||9|Roof|2Ĳȱ|AcDbLine|3ı|0|0ı|0|1ı|3Ĭȱ|3İ|300|0İ|0|", entities);
			Assert.Contains("|CIRCLE|4|31|2Ĳȱ||9|Rail|2Ĳȱ||3ı|5|0ı|6|1ı|3Ĭȱ|6ı|2|", entities);
			Assert.Contains("|ARC|4|32|2Ĳȱ||9|Rail|4ĳ|3|2Ĳȱ||3ı|5|0ı|6|1ı|3Ĭȱ|6ı|2|2Ĳȱ||7ı|270|7İ|90|", entities);
			// text heights are given on paper and drawn at the drawing scale
			Assert.Contains("|TEXT|4|33|2Ĳȱ||9|Text|2Ĳȱ||3ı|1|0ı|2|1ı|3Ĭȱ|6ı|200|0|屋根|7ı|0|6İ|1|6|STANDARD|", entities);
			// The dimension shows up in the blocks section under the name it was given.
			Assert.Contains("Dim", Pairs(back.Blocks.Data));
			// the dimension's block name gives its number back, so the next dimension gets a new one
			Assert.Equal(0, back.DimIndex);
		}

		[Fact]
		public void FractionsAreWrittenWithAPointWhereTheCultureWritesAComma()
		{
			// The current culture is saved so the finally block can restore it for later tests.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// German formatting writes 0.5 as "0,5", so any culture-dependent formatting would
			// show up in the written pairs.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				DxfReader dxf = Read(WriteSource());
				dxf.Entities.Lines.AddLine("Roof", "", new PointF(0.5f, 0), new PointF(300, 0));
				dxf.Entities.Circles.AddCircle("Rail", "", new PointF(5, 6), 2.5f);
				string entities = string.Join("|", Pairs(WriteAndReadBack(dxf).Entities.Data));

				Assert.Contains("|AcDbLine|3ı|0.5|", entities);
				// The circle was added last, so its pairs end the entities section; 2.5 must keep
				// a point.
				Assert.EndsWith("|CIRCLE|4|31|2Ĳȱ||9|Rail|2Ĳȱ||3ı|5|0ı|6|1ı|3Ĭȱ|6ı|2.5", entities);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
