using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;
using SYRALIO;
using Xunit;
using static App.Tests.Modal;

namespace App.Tests
{
	// The product catalogue as the main window opens it: ProductEditorForm, MakerNameDialog, the products file.
	public class ProductCatalogueTests
	{
		static Action<Form> MakerName(string name)
		{
			return f =>
			{
				Field<TextBox>(f, "mkrTextBox").Text = name;
				Field<Button>(f, "button1").PerformClick();
			};
		}

		[Fact]
		public void MakerAndProductsSavedAreThereAgainWhenTheFileIsLoaded()
		{
			string common = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			try
			{
				// The start of the full edition loads the products file of the common folder.
				File.Copy(Path.Combine(Application.StartupPath, "Products.xml"), Path.Combine(common, "Products.xml"));
				SolarQuote quote = new SolarQuote();
				quote.CommonFolder = common;
				quote.LoadProductsFile();
				ProductEditorForm form = new ProductEditorForm(quote);
				form.Show();
				C1FlexGridEx grid = Field<C1FlexGridEx>(form, "一覧");
				Action<Form> url = f =>
				{
					Field<TextBox>(f, "urlTextBox").Text = "http://example.jp/b";
					Ok(f);
				};
				using (Answer(MakerName("テスト電機"), url, MakerName("X"), Ok, Ok))
				{
					Field<Button>(form, "追加").PerformClick();
					// The grid's menu: nothing to paste from an empty clipboard. Then three products pasted into
					// the maker's empty rows (Mono's clipboard gives its Text format in Latin-1: the maker name carries the Japanese).
					ContextMenuStrip menu = Field<ContextMenuStrip>(form, "フレックスのコンテキストメニュー");
					ToolStripMenuItem paste = Field<ToolStripMenuItem>(form, "データの貼り付け");
					Clipboard.Clear();
					menu.Show(grid, Point.Empty);
					Assert.False(paste.Enabled);
					grid.Select(1, 2, 3, 12);
					Clipboard.SetDataObject("PV-250A\t1650\t990\t37.5\t8.9\t18.5\t250\t153\t98000\thttp://example.jp/a\r\n" +
						"PV-200B\t1320\t990\t30.2\t8.1\t15\t200\t153.1\t79000\t\r\nPV-X\t1\t1\t1\t1\t1\t1\t1\t1\t\r\n", true);
					menu.Show(grid, Point.Empty);
					paste.PerformClick();
					// The second one's URL entered through the menu's UrlForm.
					grid.Select(2, 11, 2, 11);
					Field<ToolStripMenuItem>(form, "ホームページ編集").PerformClick();
					// A maker added and deleted again, the third product cleared, then saved.
					Field<Button>(form, "追加").PerformClick();
					Field<Button>(form, "削除").PerformClick();
					grid.Select(3, 2, 3, 12);
					Field<ToolStripMenuItem>(form, "最初から入力").PerformClick();
					Field<Button>(form, "保存").PerformClick();
					form.Close();
				}

				SolarQuote next = new SolarQuote();
				next.CommonFolder = common;
				next.LoadProductsFile();
				ProductEditorForm again = new ProductEditorForm(next);
				again.Show();
				grid = Field<C1FlexGridEx>(again, "一覧");
				Assert.Equal(new[] { "テスト電機" }, Field<ListBox>(again, "メーカー名称").Items.Cast<string>());
				// Below the maker's 20 empty input rows, which have no management number yet.
				int row = grid.Rows.Count - 2;
				Assert.Equal(new object[] { "PV-250A", "1650", "990", "37.5", "8.9", 18.5f, 250f, 153f, 98000m, "http://example.jp/a" }, Enumerable.Range(2, 10).Select(c => grid[row, c]));
				Assert.Equal(new object[] { "PV-200B", "1320", "990", "30.2", "8.1", 15f, 200f, 153.1f, 79000m, "http://example.jp/b" }, Enumerable.Range(2, 10).Select(c => grid[row + 1, c]));
				again.Close();
			}
			finally
			{
				Directory.Delete(common, true);
			}
		}

		[Fact]
		public void ADuplicateMakerIsRefusedTheTrialEditionSavesNothingAndClosingAsksFirst()
		{
			string common = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			try
			{
				SolarQuote.Edition = "体験版";
				SolarQuote quote = new SolarQuote();
				quote.CommonFolder = common;
				ProductEditorForm form = new ProductEditorForm(quote);
				form.Show();
				using (Answer(MakerName("Sharp"), MakerName("Sharp"), Ok, Close, Ok, Close, Ok))
				{
					// The second time refused with a message; the dialog stays open until cancelled.
					Field<Button>(form, "追加").PerformClick();
					Field<Button>(form, "追加").PerformClick();
					Assert.Equal(new[] { "Sharp" }, Field<ListBox>(form, "メーカー名称").Items.Cast<string>());

					Field<Button>(form, "保存").PerformClick();
					Assert.False(File.Exists(quote.ProductsFile));

					// The unsaved maker: cancelled, the form stays; confirmed, it closes.
					form.Close();
					Assert.True(form.Visible);
					form.Close();
					Assert.True(form.IsDisposed);
				}
			}
			finally
			{
				SolarQuote.Edition = "";
				Directory.Delete(common, true);
			}
		}
	}
}
