// Stand-in for Excel, a host program that cannot be had here: a plain class library with only the
// types and members that this program calls (App/Dialogs/EstimateForm.cs, the spec sheet).
// No Excel runs: the workbook work is handed to ClosedXML. Workbooks.Open loads the .xlsx,
// Range.Value2 reads and writes a cell, SaveAs and Close(true, ...) write the .xlsx. As in Excel, the
// file's name need not end in .xlsx: the workbook is read and written through streams.
using System.Globalization;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlFileFormat { xlWorkbookDefault = 51 }

	public enum XlSaveAsAccessMode { xlNoChange = 1 }

	public class Application
	{
		private readonly Workbooks workbooks = new Workbooks();

		public bool Visible { get; set; }

		public bool DisplayAlerts { get; set; }

		public Workbooks Workbooks
		{
			get { return this.workbooks; }
		}

		public void Quit()
		{
			// no Excel process to end
		}
	}

	public class Workbooks
	{
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			return new Workbook(new XLWorkbook(new MemoryStream(File.ReadAllBytes(Filename))));
		}
	}

	public class Workbook
	{
		private readonly XLWorkbook book;

		internal Workbook(XLWorkbook book)
		{
			this.book = book;
		}

		public Sheets Worksheets
		{
			get { return new Sheets(this.book); }
		}

		public void SaveAs(string Filename, XlFileFormat FileFormat, object Password, object WriteResPassword,
			object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
			object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
		{
			this.Write(Filename);
		}

		public void Close(bool SaveChanges, string Filename, bool RouteWorkbook)
		{
			if (SaveChanges) this.Write(Filename);
			this.book.Dispose();
		}

		private void Write(string Filename)
		{
			MemoryStream stream = new MemoryStream();
			this.book.SaveAs(stream);
			File.WriteAllBytes(Filename, stream.ToArray());
		}
	}

	public class Sheets
	{
		private readonly XLWorkbook book;

		internal Sheets(XLWorkbook book)
		{
			this.book = book;
		}

		public int Count
		{
			get { return this.book.Worksheets.Count; }
		}

		// 1-based, as in Excel
		public Worksheet this[int Index]
		{
			get { return new Worksheet(this.book.Worksheet(Index)); }
		}
	}

	public class Worksheet
	{
		private readonly IXLWorksheet sheet;

		internal Worksheet(IXLWorksheet sheet)
		{
			this.sheet = sheet;
		}

		public string Name
		{
			get { return this.sheet.Name; }
		}

		public Range Cells
		{
			get { return new Range(this.sheet.AsRange()); }
		}
	}

	public class Range
	{
		private readonly IXLRange range;

		internal Range(IXLRange range)
		{
			this.range = range;
		}

		// 1-based row and column, as in Excel
		public Range this[int RowIndex, int ColumnIndex]
		{
			get { return new Range(this.range.Cell(RowIndex, ColumnIndex).AsRange()); }
		}

		// the first cell's value: null when empty, a double for numbers and dates, as Excel gives it;
		// a text set is read as Excel reads a typed entry (a number stays a number)
		public object Value2
		{
			get
			{
				XLCellValue value = this.range.FirstCell().Value;
				if (value.IsBlank) return null;
				if (value.IsBoolean) return value.GetBoolean();
				if (value.IsUnifiedNumber) return value.GetUnifiedNumber();
				return value.ToString();
			}
			set
			{
				double number;
				if (value is string && double.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out number)) value = number;
				this.range.FirstCell().Value = XLCellValue.FromObject(value);
			}
		}
	}
}
