/*
 * Tests C1FlexGridEx's block copy, clipboard paste, row removal and clearing on a grid bound to a
 * fresh DataTable from NewGrid. Grid row 0 holds the headers and column 0 is fixed, so grid row r
 * shows table row r - 1, and results are read back from the table.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace App.Tests
{
	public class C1FlexGridExTests
	{
		// Grid columns: 0 fixed, 1 Name, 2 Qty, 3 Price, 4 Note (not editable).
		private static C1FlexGridEx NewGrid(DataTable table)
		{
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Qty", typeof(int));
			table.Columns.Add("Price", typeof(decimal));
			table.Columns.Add("Note", typeof(string));
			table.Rows.Add("a", 1, 1234.5m, "x");
			table.Rows.Add("b", 2, 2000m, "y");
			table.Rows.Add("c", 3, 10m, "z");
			C1FlexGridEx grid = new C1FlexGridEx();
			grid.DataSource = table;
			grid.Cols["Price"].Format = "#,##0";
			grid.Cols["Note"].AllowEditing = false;
			return grid;
		}

		// The Windows Forms clipboard wants a single-threaded apartment.
		private static void RunSta(Action action)
		{
			// The exception is caught here so the worker thread does not end the process, then
			// rethrown on the test thread with its original stack.
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				try { action(); }
				catch (Exception ex) { error = ex; }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		[Fact]
		public void SetClipExCopiesTheSelectedBlockFormattedOrRaw()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// This fixes the group separator and decimal point that the expected strings use.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				C1FlexGridEx grid = NewGrid(new DataTable());
				// The corners are given bottom-right first, yet the copy still spans rows a and b
				// from Name to Price, with each row ending in CRLF.
				grid.Select(2, 3, 1, 1);

				// Formatted text applies "#,##0", so 1234.5 shows as 1,235, while raw text keeps
				// 1234.5.
				Assert.Equal("a\t1\t1,235\r\nb\t2\t2,000\r\n", grid.SetClipEx(true));
				Assert.Equal("a\t1\t1234.5\r\nb\t2\t2000\r\n", grid.SetClipEx(false));
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void PasteClipPastesClipboardTextIntoTheEditableCellsOfTheSelection()
		{
			DataTable table = new DataTable();
			C1FlexGridEx grid = NewGrid(table);
			// Header row 0 and fixed column 0 take the clipboard's first line and first field
			// without changing. Empty fields leave their cells as they were, and Note stays
			// because it is not editable.
			grid.Select(0, 0, 2, 4);

			RunSta(() =>
			{
				Clipboard.SetDataObject("H0\tH1\tH2\tH3\tH4\r\nF1\tA\t10\t\tX\r\nF2\t\t20\t5\tY\r\n", true);
				grid.PasteClip();
			});

			Assert.Equal("Name", grid[0, 1]);
			Assert.Null(grid[1, 0]);
			Assert.Equal(new object[] { "A", 10, 1234.5m, "x" }, table.Rows[0].ItemArray);
			Assert.Equal(new object[] { "b", 20, 5m, "y" }, table.Rows[1].ItemArray);
			Assert.Equal(new object[] { "c", 3, 10m, "z" }, table.Rows[2].ItemArray);

			// A last row shorter than the first still leaves every column of the first row pasted.
			grid.Select(1, 0, 2, 4);
			RunSta(() =>
			{
				Clipboard.SetDataObject("F1\tB\t30\t7\r\nF2\tC", true);
				grid.PasteClip();
			});

			Assert.Equal(new object[] { "B", 30, 7m, "x" }, table.Rows[0].ItemArray);
			Assert.Equal(new object[] { "C", 20, 5m, "y" }, table.Rows[1].ItemArray);
		}

		[Fact]
		public void RemoveItemExRemovesTheSelectedRowsDownToTheLast()
		{
			DataTable table = new DataTable();
			C1FlexGridEx grid = NewGrid(table);
			// Grid rows 2 and 3 are table rows b and c, and the number of rows removed is
			// returned.
			grid.Select(2, 1, 3, 4);

			Assert.Equal(2, grid.RemoveItemEx());
			Assert.Equal(new object[] { "a", 1, 1234.5m, "x" }, Assert.Single(table.Rows.Cast<DataRow>()).ItemArray);
		}

		[Fact]
		public void ClearExClearsTheEditableCellsOfTheSelection()
		{
			DataTable table = new DataTable();
			C1FlexGridEx grid = NewGrid(table);
			// Rows a and b are selected. Note is not editable and keeps its text, and row c lies
			// outside the selection.
			grid.Select(1, 1, 2, 4);

			grid.ClearEx(true);

			Assert.Equal(new object[] { DBNull.Value, DBNull.Value, DBNull.Value, "x" }, table.Rows[0].ItemArray);
			Assert.Equal(new object[] { DBNull.Value, DBNull.Value, DBNull.Value, "y" }, table.Rows[1].ItemArray);
			Assert.Equal(new object[] { "c", 3, 10m, "z" }, table.Rows[2].ItemArray);
		}
	}
}
