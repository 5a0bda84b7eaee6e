/*
 * Drives the estimate window without a user. NewEstimate seeds the catalogue, places panels, rails
 * and hardware points on a canvas, and shows an EstimateForm over them. Rows reads the form's
 * private work table through reflection. Tests check the counted and priced rows and the total,
 * edit a cell through the grid's own key handlers, save and reopen the estimate file, and build
 * the spec sheet from an Excel template, reading it back with ClosedXML. They also print through
 * the preview, validate the tax-rate dialog and open the estimate list. Dialogs the forms raise
 * are answered inside Answer scopes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;
using App.Drawing;
using ClosedXML.Excel;
using SYRALIO;
using Xunit;
using static App.Tests.Modal;

namespace App.Tests
{
	// The estimate: the canvas parts counted and priced, the estimate file, the spec sheet, printing, the tax rate, the estimate list.
	public class EstimateTests
	{
		// The catalogue seeded at the first start with a hardware row; on the canvas 3 panels, 2 rails of 2 m and 4 hardware points.
		static EstimateForm NewEstimate(SolarQuote quote, string fileName)
		{
			// The hardware row is added after seeding, so it joins the default catalogue rather
			// than replacing it.
			quote.SeedDefaultProducts();
			DataRow hardware = quote.RailData.NewRow();
			hardware["Parts"] = "金具";
			hardware["Maker"] = "鋼板瓦";
			hardware["Remarks"] = "K-1";
			hardware["Price"] = 400m;
			quote.RailData.Rows.Add(hardware);

			DrawingCanvas canvas = new DrawingCanvas();
			for (int i = 0; i < 3; i++)
			{
				// Three panels of 1000 × 1500 sit side by side. Each has the same name and maker
				// entry, so they are expected to count as one row with quantity 3.
				AnnotationBox panel = new AnnotationBox(new PointF(i * 1000, 0), new SizeF(1000, 1500), "Panel1-1", Color.Blue, 1, DashStyle.Solid, RoofPart.SolarPanel.ToString());
				panel.Info.Add(Resources.Spec.ItemMaker, "PanelGroup1");
				canvas.Rectangles.Add(panel);
			}
			for (int i = 0; i < 2; i++)
			{
				LineAnnotation rail = new LineAnnotation(new PointF(0, i * 500), new PointF(2000, i * 500), "", Color.Magenta, 1, DashStyle.Solid, RoofPart.Rail.ToString());
				rail.Info.Add(StringDecoder.Decode("Hťɨͧѳ"), "RailGroup1");
				canvas.Lines.Add(rail);
			}
			for (int i = 0; i < 4; i++)
			{
				// The hardware points are named K-1, which matches the catalogue row's Remarks and
				// its price of 400.
				PointItem point = new PointItem(new PointF(i * 500, 250), 0, "K-1", AnchorPosition.CenterCenter, MarkerShape.Square, new SizeF(150, 150), Color.Red, 2, DashStyle.Solid, false, RoofPart.Hardware.ToString());
				point.Info.Add("品番", "金具");
				canvas.Points.Add(point);
			}
			EstimateForm form = new EstimateForm(quote, canvas, fileName);
			// Showing the form builds the estimate, and any dialog it raises meanwhile is answered
			// by the surrounding Answer scope.
			using (Answer())
				form.Show();
			return form;
		}

		static object[][] Rows(EstimateForm form)
		{
			// Select() without a filter returns every row of the private work table; each row
			// becomes its array of cell values.
			return Array.ConvertAll(Field<DataTable>(form, "workTable").Select(), r => r.ItemArray);
		}

		[Fact]
		public void CanvasPartsAreCountedPricedAndSubtotalled()
		{
			EstimateForm form = NewEstimate(new SolarQuote(), "");

			object[][] rows = Rows(form);
			// Three item rows are expected, followed by twenty more rows.
			Assert.Equal(3 + 20, rows.Length);
			// Panel total: unit price 180000 × quantity 3 = 540000.
			Assert.Equal(new object[] { StringDecoder.Decode("夭靻卌ﲎﮜ慠輦"), "PanelGroup1", "Panel1-1", DBNull.Value, 180000m, 3, 540000m, "2İ" }, rows[0]);
			// Both rails are 2000 long and share a group. At 1000 each, 1000 × 2 = 2000.
			Assert.Equal(new object[] { "棧瓦", "RailGroup1", "", "2000", 1000m, 2, 2000m, "2ĳ" }, rows[1]);
			// Hardware total: 400 × 4 points = 1600.
			Assert.Equal(new object[] { "鋼板瓦", "金具", "K-1", DBNull.Value, 400m, 4, 1600m, "2Ĳ" }, rows[2]);
			C1FlexGridEx grid = Field<C1FlexGridEx>(form, "grid");
			// The grid's last row is the total: 540000 + 2000 + 1600 = 543600, read from column 7.
			Assert.Equal(new object[] { "合　計", 543600m }, new[] { grid[grid.Rows.Count - 1, 0], grid[grid.Rows.Count - 1, 7] });
		}

		[Fact]
		public void AModelPickedFromTheDropDownTakesItsCataloguePrice()
		{
			SolarQuote quote = new SolarQuote();
			EstimateForm form = NewEstimate(quote, "");
			DataRow hardware = quote.RailData.NewRow();
			hardware["Parts"] = "金具";
			hardware["Remarks"] = "K-2";
			hardware["Price"] = 700m;
			quote.RailData.Rows.Add(hardware);

			// The hardware row's name cell (the last row above the total), edited as a user types into it.
			C1FlexGridEx grid = Field<C1FlexGridEx>(form, "grid");
			// The row just above the total row is the hardware row.
			int row = grid.Rows.Count - 2;
			grid.Select(row, 3, row, 3);
			// Calling the protected key handler opens the cell editor the same way typing does.
			// For this cell the editor is a combo box of catalogue names.
			Call(grid, "OnKeyPress", new KeyPressEventArgs('K'));
			ComboBox names = (ComboBox)grid.Editor;
			// K-2 was added to the catalogue after the form was shown and still appears, so the
			// list is built when editing starts.
			Assert.Equal(new object[] { "K-1", "K-2" }, names.Items.Cast<object>().ToArray());
			names.SelectedIndex = 1;
			Call(names, "OnKeyDown", new KeyEventArgs(Keys.Enter));

			// Picking K-2 brings in its price of 700, and the total becomes 700 × 4 = 2800.
			Assert.Equal(new object[] { "K-2", 700m, 2800m }, new[] { grid[row, "品名"], grid[row, "単価"], grid[row, "合計（税抜き）"] });
		}

		[Fact]
		public void RailDrawnWithoutAProductIsCountedUnpriced()
		{
			DrawingCanvas canvas = new DrawingCanvas();
			canvas.Lines.Layer = RoofPart.Rail.ToString();
			// The layer is set before Add, so the line lands on the rail layer with no product
			// information attached.
			canvas.Lines.Add(new PointF(0, 0), new PointF(3000, 0));
			EstimateForm form = new EstimateForm(new SolarQuote(), canvas, "");
			using (Answer())
				form.Show();

			// The rail is still counted: length 3000, quantity 1, unit price 0, total 0.
			Assert.Equal(new object[] { "棧瓦", "", "", "3000", 0m, 1, 0m, "2ĳ" }, Rows(form)[0]);
		}

		[Fact]
		public void EstimateSavedAndOpenedAgainGivesTheSameRows()
		{
			string file = Path.GetTempFileName();
			try
			{
				EstimateForm form = NewEstimate(new SolarQuote(), "");
				Call(form, "WriteFile", file);
				EstimateForm opened = new EstimateForm(new SolarQuote(), new DrawingCanvas(), "");
				opened.Show();
				// Another reader that lets nobody write holds the file: opening it only reads.
				using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
					Call(opened, "ReadFile", file);

				// The reopened form must produce the same rows, compared cell by cell.
				Assert.Equal(Rows(form), Rows(opened));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void EstimateSavedAsTheProposedNameKeepsTheEstimateExtension()
		{
			// A fresh random folder keeps this test's files apart from others; it is deleted in
			// finally.
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			try
			{
				SolarQuote quote = new SolarQuote();
				quote.JobFolder = folder;
				// A job saved without an extension: the dialog adds the estimate's to the proposed name.
				File.WriteAllText(Path.Combine(folder, "job"), "");
				EstimateForm form = NewEstimate(quote, Path.Combine(folder, "job"));
				using (Answer())
					Call(form, "SaveAs_Click", form, EventArgs.Empty);

				// The folder should hold just the job file and the estimate, whose name is the job
				// name plus a suffix and extension.
				Assert.Equal(new[] { "job", "job工事見積用.A01" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray());
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void SpecSheetHoldsTheHeaderTheItemsAndTheTax()
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			try
			{
				SolarQuote quote = new SolarQuote();
				quote.JobTitle = "南面屋根";
				quote.OrderNumber = "A-100";
				quote.CustomerName = "鈴木";
				quote.CustomerAddress = "札幌市";
				quote.DeliveryDate = new DateTime(2024, 5, 10);
				quote.CommonFolder = quote.JobFolder = folder;
				// The spec-sheet template is copied from the application folder into the common
				// folder for the form to use.
				File.Copy(Path.Combine(Application.StartupPath, "納入仕様書ひな形.XLSX"), Path.Combine(folder, "納入仕様書ひな形.XLSX"));
				File.WriteAllText(Path.Combine(folder, "job.pvd"), "");
				EstimateForm form = NewEstimate(quote, Path.Combine(folder, "job.pvd"));
				// Excel's prompt, the issue date, the file name proposed from the job: all accepted.
				using (Answer())
					Call(form, "CreateSheet_Click", form, EventArgs.Empty);

				// The workbook is loaded from an in-memory copy of the file's bytes, so the file
				// itself is not kept open.
				using (XLWorkbook book = new XLWorkbook(new MemoryStream(File.ReadAllBytes(Path.Combine(folder, "job.pvd納入仕様書")))))
				{
					IXLWorksheet sheet1 = book.Worksheet("仕様納入様式１"), sheet2 = book.Worksheet("仕様納入様式２");
					// The tax figure 27180 is 5% of the 543600 total.
					Assert.Equal(new object[] { "鈴木", "A-100", "南面屋根", "札幌市", "2024年05月10日", DateTime.Today.ToString("yyyy年MM月dd日"), 27180.0 },
						new object[] { sheet1.Cell(4, 2).Value.GetText(), sheet1.Cell(6, 7).Value.GetText(), sheet1.Cell(8, 7).Value.GetText(), sheet1.Cell(10, 7).Value.GetText(), sheet1.Cell(12, 7).Value.GetText(), sheet1.Cell(21, 38).Value.GetText(), sheet1.Cell(21, 14).Value.GetNumber() });
					// The first item row of the first sheet is row 24: item number, name, maker,
					// quantity 3, unit price and total.
					Assert.Equal(new object[] { 1.0, "Panel1-1", "PanelGroup1", 3.0, 180000.0, 540000.0 },
						new object[] { sheet1.Cell(24, 2).Value.GetNumber(), sheet1.Cell(24, 4).Value.GetText(), sheet1.Cell(24, 12).Value.GetText(), sheet1.Cell(24, 32).Value.GetNumber(), sheet1.Cell(24, 37).Value.GetNumber(), sheet1.Cell(24, 42).Value.GetNumber() });
					// The second sheet repeats the customer and lists the rail group from row 18,
					// with its length 2000 and quantity 2.
					Assert.Equal(new object[] { "鈴木", 2.0, "RailGroup1", 2000.0, 2.0 },
						new object[] { sheet2.Cell(4, 2).Value.GetText(), sheet2.Cell(18, 2).Value.GetNumber(), sheet2.Cell(18, 12).Value.GetText(), sheet2.Cell(18, 27).Value.GetNumber(), sheet2.Cell(18, 32).Value.GetNumber() });
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void EstimatePrintsThroughThePreview()
		{
			EstimateForm form = NewEstimate(new SolarQuote(), "");
			int pages = 0;
			// The handler counts each page the preview renders.
			Field<C1FlexGridEx>(form, "grid").PrintParameters.PrintDocument.PrintPage += delegate { pages++; };
			using (Answer())
				Call(form, "Print_Click", form, EventArgs.Empty);

			Assert.Equal(1, pages);
		}

		[Fact]
		public void TaxRateRefusesANegativeOrNonNumericRate()
		{
			ValueInputForm input = new ValueInputForm();
			input.Show();
			TextBox rate = Field<TextBox>(input, "txtUnitPower");
			// Each refused rate raises a message, which the Answer scope dismisses.
			using (Answer())
			{
				foreach (string text in new[] { "-1", "abc" })
				{
					rate.Text = text;
					Field<Button>(input, "button1").PerformClick();
					// A refused value leaves the dialog cancelled.
					Assert.True(input.Cancel);
				}
			}
			rate.Text = "8";
			Field<Button>(input, "button1").PerformClick();
			// A valid rate clears Cancel and is returned as a decimal.
			Assert.Equal(new object[] { false, 8m }, new object[] { input.Cancel, input.Value });
		}

		[Fact]
		public void EstimateListShowsThePickedPanelsAndOpensTheDetail()
		{
			SolarQuote quote = new SolarQuote();
			quote.SeedDefaultProducts();
			DataRow panel = quote.SolarPanelData.NewRow();
			panel["PartsType"] = "M1";
			panel["Maker"] = "P-200";
			panel["Remarks"] = "1000";
			panel["Model"] = "1500";
			panel["Price"] = 50000m;
			quote.SolarPanelData.Rows.Add(panel);
			quote.RoofShape = StringDecoder.Decode("镴撻嵣");
			quote.ALength = 5000;
			quote.BLength = 3000;

			PanelForm pick = new PanelForm(quote);
			pick.Show();
			CheckedListBox panels = Field<CheckedListBox>(pick, "panelListBox");
			// The list item text is the panel's PartsType and Maker joined by a comma.
			panels.SetItemChecked(panels.Items.IndexOf("M1,P-200"), true);
			Field<Button>(pick, "button1").PerformClick();
			MainForm2 list = new MainForm2(quote);
			list.List = pick.List;
			using (Answer())
				list.Show();

			C1FlexGridEx grid = Field<C1FlexGridEx>(list, "c1FlexGridEx1");
			// The grid holds a header row plus one panel row. Its size text joins Remarks and
			// Model with an X, and its total is 10 × 50000 = 500000.
			Assert.Equal(new object[] { false, 2, "M1", "P-200", "1000X1500", 10, 500000m },
				new object[] { pick.Cancel, grid.Rows.Count, grid[1, "C.ID"], grid[1, "C.Name"], grid[1, "CM.BuildingType"], grid[1, "CM.Color"], grid[1, "CM.Price"] });
			grid.Select(1, 1, 1, 2);
			// Copying the selected cells gives them tab-separated, with a CRLF at the end of the
			// row.
			Assert.Equal("M1\tP-200\r\n", grid.SetClipEx(true));
			Call(list, "ShohinShowForm", list, EventArgs.Empty);
			// The detail window is looked up by its form name among the open forms.
			Form detail = Application.OpenForms["ホームForm"];
			Assert.Equal(new[] { "M1", "P-200", "50,000" }, new[] { Field<Label>(detail, "makerLabel").Text, Field<Label>(detail, "modelLabel").Text, Field<Label>(detail, "priceLabel").Text });
			detail.Close();
		}
	}
}
