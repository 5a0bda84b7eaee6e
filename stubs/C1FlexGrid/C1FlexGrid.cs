// Stand-in for the commercial C1FlexGrid control, which cannot be had: a small working grid written
// from this program's calls only (SYRALIO.C1FlexGridEx/C1FlexGridEx.cs and the App dialogs), with just
// the members they use. It keeps its own cells (fixed header row and column, subtotal rows) or shows
// the rows of a bound DataTable/DataView, paints its cells, selects with the mouse and the arrow keys,
// edits a cell by typing, adds Sum subtotal rows and prints its cells through a PrintDocument.
// Members that the program only sets (Redraw, ShowErrors, AllowSorting...) just keep their value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
	public enum HighLightEnum { Always, WithFocus }
	public enum AllowSortingEnum { None, SingleColumn }
	public enum AllowDraggingEnum { None }
	public enum AggregateEnum { Clear, Sum }
	public enum SubtotalPositionEnum { AboveData, BelowData }

	/// <summary>Without either flag PrintGrid prints straight away.</summary>
	[Flags]
	public enum PrintGridFlags { ShowPreviewDialog = 1, ShowPrintDialog = 2 }

	public delegate void RowColEventHandler(object sender, RowColEventArgs e);
	public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col)
		{
			this.Row = row;
			this.Col = col;
		}

		public int Row { get; }
		public int Col { get; }
		public bool Cancel { get; set; }
	}

	public class ValidateEditEventArgs : RowColEventArgs
	{
		public ValidateEditEventArgs(int row, int col) : base(row, col)
		{
		}
	}

	/// <summary>
	/// A block of cells from (r1, c1) to (r2, c2); the corners may come in any order until Normalize.
	/// </summary>
	public struct CellRange
	{
		public int r1, c1, r2, c2;

		public CellRange(int r1, int c1, int r2, int c2)
		{
			this.r1 = r1;
			this.c1 = c1;
			this.r2 = r2;
			this.c2 = c2;
		}

		public bool IsValid
		{
			get { return r1 >= 0 && c1 >= 0 && r2 >= 0 && c2 >= 0; }
		}

		public void Normalize()
		{
			int swap;
			if (r1 > r2) { swap = r1; r1 = r2; r2 = swap; }
			if (c1 > c2) { swap = c1; c1 = c2; c2 = swap; }
		}

		internal bool Contains(int r, int c)
		{
			return r >= r1 && r <= r2 && c >= c1 && c <= c2;
		}
	}

	public class Row
	{
		// Values of the cells that the grid keeps itself, by column index: header cells, the fixed
		// column, subtotal rows. The cells of a data row under a bound column live in the data row.
		internal readonly Dictionary<int, object> Cells = new Dictionary<int, object>();

		internal Row(int dataIndex, int subtotalLevel)
		{
			this.DataIndex = dataIndex;
			this.SubtotalLevel = subtotalLevel;
		}

		/// <summary>Rows are never hidden in this grid.</summary>
		public bool Visible
		{
			get { return true; }
		}

		/// <summary>Subtotal rows are computed, so they are not edited.</summary>
		public bool AllowEditing
		{
			get { return this.SubtotalLevel < 0; }
		}

		/// <summary>Index into the bound DataTable's Rows or DataView; -1 for rows without data.</summary>
		public int DataIndex { get; }

		internal int SubtotalLevel { get; }
	}

	public class Column
	{
		private const int DefaultWidth = 75;
		private string comboList = string.Empty;

		internal Column(string name, DataColumn dataColumn)
		{
			this.Name = name;
			this.DataColumn = dataColumn;
			this.Width = -1;
			this.Visible = true;
			this.AllowEditing = true;
			this.Format = string.Empty;
		}

		public string Name { get; }

		/// <summary>The bound column shown here, null for the fixed column.</summary>
		internal DataColumn DataColumn { get; }

		/// <summary>Width in pixels; -1 gives the default width.</summary>
		public int Width { get; set; }

		public int WidthDisplay
		{
			get { return this.Width < 0 ? DefaultWidth : this.Width; }
		}

		public bool Visible { get; set; }
		public bool AllowEditing { get; set; }

		/// <summary>Choices for the cell editor as the program builds them, "{a,b,c" (a leading '{', items separated by ','); "..." raises CellButtonClick instead.</summary>
		public string ComboList
		{
			get { return this.comboList; }
			set { this.comboList = value ?? string.Empty; }
		}

		/// <summary>Format string applied to IFormattable values by GetDataDisplay.</summary>
		public string Format { get; set; }
		public TextAlignEnum TextAlign { get; set; }
		public TextAlignEnum TextAlignFixed { get; set; }
	}

	public class RowCollection
	{
		internal readonly List<Row> List = new List<Row>();

		internal RowCollection()
		{
			this.DefaultSize = 17;
		}

		public int Count
		{
			get { return this.List.Count; }
		}

		/// <summary>The header rows at the top; always one here.</summary>
		public int Fixed
		{
			get { return 1; }
		}

		public int MinSize { get; set; }
		public int DefaultSize { get; set; }

		public Row this[int index]
		{
			get { return this.List[index]; }
		}

		/// <summary>Every row is drawn this high.</summary>
		internal int Height
		{
			get { return Math.Max(1, Math.Max(this.DefaultSize, this.MinSize)); }
		}
	}

	public class ColumnCollection
	{
		internal readonly List<Column> List = new List<Column>();

		public int Count
		{
			get { return this.List.Count; }
		}

		/// <summary>The header columns at the left; always one here.</summary>
		public int Fixed
		{
			get { return 1; }
		}

		public Column this[int index]
		{
			get { return this.List[index]; }
		}

		public Column this[string name]
		{
			get { return this.List[IndexOf(name)]; }
		}

		internal int IndexOf(string name)
		{
			for (int i = 0; i < this.List.Count; i++)
			{
				if (this.List[i].Name == name)
					return i;
			}
			throw new ArgumentException("The grid has no column named '" + name + "'.", "name");
		}
	}

	public class CellStyle
	{
		/// <summary>Color.Empty leaves the cells in the grid's BackColor.</summary>
		public Color BackColor { get; set; }
	}

	public class CellStyleCollection
	{
		internal CellStyleCollection()
		{
			this.Alternate = new CellStyle();
		}

		/// <summary>The style of every second scrollable row.</summary>
		public CellStyle Alternate { get; }
	}

	public class GridPrintParameters
	{
		private PrintDocument document;

		public PrintDocument PrintDocument
		{
			get
			{
				if (this.document == null)
					this.document = new PrintDocument();
				return this.document;
			}
		}

		/// <summary>Font of the page header; null prints it in the grid's Font.</summary>
		public Font HeaderFont { get; set; }

		internal void Dispose()
		{
			if (this.document != null)
				this.document.Dispose();
		}
	}

	public class C1FlexGrid : Control, ISupportInitialize
	{
		// A Sum asked for through Subtotal, laid out again whenever the bound rows are rebuilt.
		private class SubtotalInfo
		{
			public int Level, GroupFrom, GroupTo, TotalOn;
			public string Caption;
		}

		private readonly RowCollection rows = new RowCollection();
		private readonly ColumnCollection cols = new ColumnCollection();
		private readonly CellStyleCollection styles = new CellStyleCollection();
		private readonly GridPrintParameters printParameters = new GridPrintParameters();
		private readonly List<SubtotalInfo> subtotals = new List<SubtotalInfo>();
		private readonly VScrollBar vScroll = new VScrollBar();
		private readonly HScrollBar hScroll = new HScrollBar();
		private bool vNeeded, hNeeded, updatingBars;

		private object dataSource;
		private DataTable table;	// the bound table, also when a DataView is bound
		private DataView view;		// the bound view; null when a DataTable is bound

		private int cursorRow = -1, cursorCol = -1, selRow = -1, selCol = -1;
		private int topRow = 1, leftCol = 1;
		private int mouseRow = -1, mouseCol = -1;
		private bool dragging;

		private Control editor;		// the editor on show, null when no cell is edited
		private int editRow, editCol;
		private TextBox textEditor;
		private ComboBox comboEditor;

		public event EventHandler RowColChange;
		public event RowColEventHandler BeforeEdit;
		public event RowColEventHandler SetupEditor;
		public event RowColEventHandler AfterEdit;
		public event RowColEventHandler CellButtonClick;
		public event ValidateEditEventHandler ValidateEdit;

		public C1FlexGrid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			this.BackColor = SystemColors.Window;
			this.AllowEditing = true;
			this.Redraw = true;
			this.ShowCursor = true;

			this.vScroll.Dock = DockStyle.Right;
			this.hScroll.Dock = DockStyle.Bottom;
			this.vScroll.Visible = false;
			this.hScroll.Visible = false;
			this.vScroll.ValueChanged += delegate { if (!this.updatingBars) this.TopRow = this.vScroll.Value; };
			this.hScroll.ValueChanged += delegate { if (!this.updatingBars) this.LeftCol = this.hScroll.Value; };
			this.Controls.Add(this.vScroll);
			this.Controls.Add(this.hScroll);

			this.DataSource = null;
		}

		#region Properties

		public RowCollection Rows
		{
			get { return this.rows; }
		}

		public ColumnCollection Cols
		{
			get { return this.cols; }
		}

		public CellStyleCollection Styles
		{
			get { return this.styles; }
		}

		public GridPrintParameters PrintParameters
		{
			get { return this.printParameters; }
		}

		public bool Redraw { get; set; }
		public bool ShowCursor { get; set; }
		public bool ShowErrors { get; set; }
		public HighLightEnum HighLight { get; set; }
		public bool AllowAddNew { get; set; }
		public bool AllowEditing { get; set; }
		public bool AllowDelete { get; set; }
		public AllowSortingEnum AllowSorting { get; set; }
		public AllowDraggingEnum AllowDragging { get; set; }
		public SubtotalPositionEnum SubtotalPosition { get; set; }
		public string ColumnInfo { get; set; }
		public string StyleInfo { get; set; }

		/// <summary>The cursor row; -1 when there is no cell.</summary>
		public int Row
		{
			get { return this.cursorRow; }
		}

		/// <summary>The cursor column; -1 when there is no cell.</summary>
		public int Col
		{
			get { return this.cursorCol; }
		}

		/// <summary>From the cursor to the other corner of the selection, not normalized.</summary>
		public CellRange Selection
		{
			get { return new CellRange(this.cursorRow, this.cursorCol, this.selRow, this.selCol); }
		}

		/// <summary>The row under the mouse, -1 outside the cells.</summary>
		public int MouseRow
		{
			get { return this.mouseRow; }
		}

		/// <summary>The column under the mouse, -1 outside the cells.</summary>
		public int MouseCol
		{
			get { return this.mouseCol; }
		}

		/// <summary>The cell editor on show, null when no cell is edited.</summary>
		public Control Editor
		{
			get { return this.editor; }
		}

		/// <summary>The first scrollable row shown below the fixed rows.</summary>
		public int TopRow
		{
			get { return this.topRow; }
			set
			{
				int top = Math.Max(this.rows.Fixed, Math.Min(value, MaxTopRow()));
				if (top == this.topRow)
					return;
				FinishEdit(true);
				this.topRow = top;
				Invalidate();
			}
		}

		/// <summary>The first scrollable column shown right of the fixed columns.</summary>
		public int LeftCol
		{
			get { return this.leftCol; }
			set
			{
				int left = Math.Max(this.cols.Fixed, Math.Min(value, MaxLeftCol()));
				if (left == this.leftCol)
					return;
				FinishEdit(true);
				this.leftCol = left;
				Invalidate();
			}
		}

		/// <summary>
		/// A DataTable or DataView (or null). Binding makes one column per DataColumn, captioned in
		/// the header row, and one row per data row; the grid follows later changes of the rows.
		/// </summary>
		public object DataSource
		{
			get { return this.dataSource; }
			set
			{
				DataTable newTable = value as DataTable;
				DataView newView = value as DataView;
				if (value != null && newTable == null && newView == null)
					throw new ArgumentException("The grid shows a DataTable or a DataView only.", "value");

				FinishEdit(false);
				Unhook();
				this.dataSource = value;
				this.view = newView;
				this.table = newView != null ? newView.Table : newTable;
				Hook();

				this.cols.List.Clear();
				this.cols.List.Add(new Column(string.Empty, null));
				if (this.table != null)
				{
					foreach (DataColumn dc in this.table.Columns)
						this.cols.List.Add(new Column(dc.ColumnName, dc));
				}
				this.rows.List.Clear();
				Row header = new Row(-1, -1);
				for (int c = this.cols.Fixed; c < this.cols.Count; c++)
					header.Cells[c] = this.cols[c].DataColumn.Caption;
				this.rows.List.Add(header);

				this.subtotals.Clear();
				this.topRow = this.rows.Fixed;
				this.leftCol = this.cols.Fixed;
				RebuildRows();
				bool cells = this.rows.Count > this.rows.Fixed && this.cols.Count > this.cols.Fixed;
				SetCursor(cells ? this.rows.Fixed : -1, cells ? this.cols.Fixed : -1);
			}
		}

		#endregion

		#region Cells

		public object this[int row, int col]
		{
			get
			{
				Row r = this.rows[row];
				Column c = this.cols[col];
				if (r.DataIndex >= 0 && c.DataColumn != null)
					return DataRowAt(r.DataIndex)[c.DataColumn];
				object value;
				return r.Cells.TryGetValue(col, out value) ? value : null;
			}
			set
			{
				Row r = this.rows[row];
				Column c = this.cols[col];
				if (r.DataIndex >= 0 && c.DataColumn != null)
				{
					// An empty text means no value in a column that does not hold text.
					string text = value as string;
					if (value == null || (text != null && text.Length == 0 && c.DataColumn.DataType != typeof(string)))
						value = DBNull.Value;
					DataRowAt(r.DataIndex)[c.DataColumn] = value;
				}
				else
				{
					r.Cells[col] = value;
				}
				Invalidate();
			}
		}

		public object this[int row, string colName]
		{
			get { return this[row, this.cols.IndexOf(colName)]; }
			set { this[row, this.cols.IndexOf(colName)] = value; }
		}

		public object GetData(int row, int col)
		{
			return this[row, col];
		}

		/// <summary>The cell as shown: empty for no value, IFormattable values in the column's Format.</summary>
		public string GetDataDisplay(int row, int col)
		{
			object value = this[row, col];
			if (value == null || value == DBNull.Value)
				return string.Empty;
			string format = this.cols[col].Format;
			IFormattable formattable = value as IFormattable;
			if (formattable != null && !string.IsNullOrEmpty(format))
				return formattable.ToString(format, CultureInfo.CurrentCulture);
			return value.ToString();
		}

		/// <summary>Removes a row; a data row is deleted from the bound data too.</summary>
		public void RemoveItem(int row)
		{
			if (row < this.rows.Fixed || row >= this.rows.Count)
				throw new ArgumentOutOfRangeException("row");
			FinishEdit(false);
			int index = this.rows[row].DataIndex;
			if (index >= 0)
			{
				// The change event of the data rebuilds the rows.
				DataRowAt(index).Delete();
				return;
			}
			this.rows.List.RemoveAt(row);
			ClampCursor();
			Invalidate();
		}

		private DataRow DataRowAt(int index)
		{
			return this.view != null ? this.view[index].Row : this.table.Rows[index];
		}

		#endregion

		#region Bound rows

		private void Hook()
		{
			if (this.view != null)
			{
				this.view.ListChanged += View_ListChanged;
			}
			else if (this.table != null)
			{
				this.table.RowChanged += Table_RowChanged;
				this.table.RowDeleted += Table_RowChanged;
				this.table.TableCleared += Table_TableCleared;
			}
		}

		private void Unhook()
		{
			if (this.view != null)
			{
				this.view.ListChanged -= View_ListChanged;
			}
			else if (this.table != null)
			{
				this.table.RowChanged -= Table_RowChanged;
				this.table.RowDeleted -= Table_RowChanged;
				this.table.TableCleared -= Table_TableCleared;
			}
		}

		private void View_ListChanged(object sender, ListChangedEventArgs e)
		{
			// A changed value only needs painting; added, removed or moved rows shift the row indexes.
			if (e.ListChangedType == ListChangedType.ItemChanged)
				Invalidate();
			else
				RebuildRows();
		}

		private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Change)
				Invalidate();
			else
				RebuildRows();
		}

		private void Table_TableCleared(object sender, DataTableClearEventArgs e)
		{
			RebuildRows();
		}

		/// <summary>
		/// Makes the rows below the fixed ones again: one per row of the view, or per row of the table
		/// that is not deleted (DataIndex into table.Rows), then the subtotal rows.
		/// </summary>
		private void RebuildRows()
		{
			FinishEdit(false);
			this.rows.List.RemoveRange(this.rows.Fixed, this.rows.Count - this.rows.Fixed);
			if (this.view != null)
			{
				for (int i = 0; i < this.view.Count; i++)
					this.rows.List.Add(new Row(i, -1));
			}
			else if (this.table != null)
			{
				for (int i = 0; i < this.table.Rows.Count; i++)
				{
					DataRowState state = this.table.Rows[i].RowState;
					if (state != DataRowState.Deleted && state != DataRowState.Detached)
						this.rows.List.Add(new Row(i, -1));
				}
			}
			foreach (SubtotalInfo info in this.subtotals)
				AddSubtotalRows(info);
			ClampCursor();
			Invalidate();
		}

		#endregion

		#region Subtotals

		/// <summary>AggregateEnum.Clear removes every subtotal row.</summary>
		public void Subtotal(AggregateEnum function)
		{
			if (function != AggregateEnum.Clear)
				throw new ArgumentException("Sum needs the group and total columns.", "function");
			this.subtotals.Clear();
			this.rows.List.RemoveAll(r => r.SubtotalLevel >= 0);
			ClampCursor();
			Invalidate();
		}

		/// <summary>
		/// Sum: a subtotal row for each run of rows with equal values in the columns groupFrom to groupTo,
		/// holding the sum of the numbers in column totalOn and the caption in column groupFrom. Group
		/// columns among the fixed ones give one run, so one grand total. The rows of the same level
		/// made before are replaced. Clear removes the rows of that level.
		/// </summary>
		public void Subtotal(AggregateEnum function, int level, int groupFrom, int groupTo, int totalOn, string caption)
		{
			this.subtotals.RemoveAll(s => s.Level == level);
			this.rows.List.RemoveAll(r => r.SubtotalLevel == level);
			if (function == AggregateEnum.Sum)
			{
				SubtotalInfo info = new SubtotalInfo();
				info.Level = level;
				info.GroupFrom = groupFrom;
				info.GroupTo = groupTo;
				info.TotalOn = totalOn;
				info.Caption = caption;
				this.subtotals.Add(info);
				AddSubtotalRows(info);
			}
			ClampCursor();
			Invalidate();
		}

		private void AddSubtotalRows(SubtotalInfo info)
		{
			// Runs as (first row, last row, sum), over the data rows; other subtotal rows are skipped.
			List<int> firsts = new List<int>();
			List<int> lasts = new List<int>();
			List<decimal> sums = new List<decimal>();
			string key = null;
			for (int r = this.rows.Fixed; r < this.rows.Count; r++)
			{
				if (this.rows[r].SubtotalLevel >= 0)
					continue;
				string rowKey = GroupKey(r, info);
				if (key == null || rowKey != key)
				{
					firsts.Add(r);
					lasts.Add(r);
					sums.Add(0m);
					key = rowKey;
				}
				int last = sums.Count - 1;
				lasts[last] = r;
				object value = this[r, info.TotalOn];
				if (IsNumber(value))
					sums[last] += Convert.ToDecimal(value, CultureInfo.InvariantCulture);
			}

			// From the bottom up, so the rows of the runs above keep their indexes.
			for (int i = sums.Count - 1; i >= 0; i--)
			{
				Row total = new Row(-1, info.Level);
				total.Cells[info.GroupFrom] = info.Caption;
				total.Cells[info.TotalOn] = sums[i];
				int at = this.SubtotalPosition == SubtotalPositionEnum.BelowData ? lasts[i] + 1 : firsts[i];
				this.rows.List.Insert(at, total);
			}
		}

		private string GroupKey(int row, SubtotalInfo info)
		{
			string key = string.Empty;
			for (int c = Math.Max(info.GroupFrom, this.cols.Fixed); c <= info.GroupTo; c++)
				key += Convert.ToString(this[row, c], CultureInfo.InvariantCulture) + "\t";
			return key;
		}

		private static bool IsNumber(object value)
		{
			if (value == null)
				return false;
			switch (Type.GetTypeCode(value.GetType()))
			{
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Decimal:
					return true;
				case TypeCode.Single:
				case TypeCode.Double:
					double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
					return !double.IsNaN(d) && !double.IsInfinity(d);
				default:
					return false;
			}
		}

		#endregion

		#region Cursor and selection

		/// <summary>Puts the cursor on (row1, col1) and selects up to (row2, col2).</summary>
		public void Select(int row1, int col1, int row2, int col2)
		{
			CheckCell(row1, col1);
			CheckCell(row2, col2);
			SetCursor(row1, col1);
			this.selRow = row2;
			this.selCol = col2;
			Invalidate();
		}

		private void CheckCell(int row, int col)
		{
			if (row < 0 || row >= this.rows.Count)
				throw new ArgumentOutOfRangeException("row");
			if (col < 0 || col >= this.cols.Count)
				throw new ArgumentOutOfRangeException("col");
		}

		/// <summary>Moves the cursor and makes it the whole selection; raises RowColChange on a move.</summary>
		private void SetCursor(int row, int col)
		{
			bool moved = row != this.cursorRow || col != this.cursorCol;
			this.cursorRow = row;
			this.cursorCol = col;
			this.selRow = row;
			this.selCol = col;
			Invalidate();
			if (moved && this.RowColChange != null)
				this.RowColChange(this, EventArgs.Empty);
		}

		/// <summary>Keeps the cursor, the selection and the scroll position inside the rows and columns.</summary>
		private void ClampCursor()
		{
			if (this.cursorRow >= this.rows.Count || this.cursorCol >= this.cols.Count)
			{
				bool cells = this.rows.Count > this.rows.Fixed && this.cols.Count > this.cols.Fixed;
				SetCursor(cells ? Math.Min(this.cursorRow, this.rows.Count - 1) : -1,
					cells ? Math.Min(this.cursorCol, this.cols.Count - 1) : -1);
			}
			this.selRow = Math.Min(this.selRow, this.rows.Count - 1);
			this.selCol = Math.Min(this.selCol, this.cols.Count - 1);
			this.topRow = Math.Max(this.rows.Fixed, Math.Min(this.topRow, MaxTopRow()));
			this.leftCol = Math.Max(this.cols.Fixed, Math.Min(this.leftCol, MaxLeftCol()));
		}

		/// <summary>Moves the cursor to a scrollable cell and scrolls it into view.</summary>
		private void MoveTo(int row, int col)
		{
			if (this.rows.Count <= this.rows.Fixed || this.cols.Count <= this.cols.Fixed)
				return;
			row = Math.Max(this.rows.Fixed, Math.Min(row, this.rows.Count - 1));
			col = Math.Max(this.cols.Fixed, Math.Min(col, this.cols.Count - 1));
			SetCursor(row, col);

			int page = PageRows();
			if (row < this.topRow)
				this.TopRow = row;
			else if (row >= this.topRow + page)
				this.TopRow = row - page + 1;
			if (col < this.leftCol)
				this.LeftCol = col;
			while (col > this.leftCol && ColumnRight(col) > CellArea.Width)
			{
				int left = this.leftCol;
				this.LeftCol = left + 1;
				if (this.leftCol == left)
					break;
			}
		}

		/// <summary>The next visible column in the direction step, or col itself at the edge.</summary>
		private int NextVisibleCol(int col, int step)
		{
			for (int c = col + step; c >= this.cols.Fixed && c < this.cols.Count; c += step)
			{
				if (this.cols[c].Visible)
					return c;
			}
			return col;
		}

		#endregion

		#region Layout

		/// <summary>The client area less the scroll bars.</summary>
		private Rectangle CellArea
		{
			get
			{
				return new Rectangle(0, 0,
					Math.Max(0, this.ClientSize.Width - (this.vNeeded ? this.vScroll.Width : 0)),
					Math.Max(0, this.ClientSize.Height - (this.hNeeded ? this.hScroll.Height : 0)));
			}
		}

		/// <summary>How many scrollable rows fit below the fixed rows (at least one).</summary>
		private int PageRows()
		{
			return Math.Max(1, (CellArea.Height - this.rows.Fixed * this.rows.Height) / this.rows.Height);
		}

		private int MaxTopRow()
		{
			return Math.Max(this.rows.Fixed, this.rows.Count - PageRows());
		}

		/// <summary>The left column from which the last columns fill the width.</summary>
		private int MaxLeftCol()
		{
			int room = CellArea.Width;
			for (int c = 0; c < this.cols.Fixed && c < this.cols.Count; c++)
			{
				if (this.cols[c].Visible)
					room -= this.cols[c].WidthDisplay;
			}
			int width = 0;
			int left = this.cols.Count - 1;
			for (; left >= this.cols.Fixed; left--)
			{
				if (!this.cols[left].Visible)
					continue;
				width += this.cols[left].WidthDisplay;
				if (width > room)
					break;
			}
			return Math.Max(this.cols.Fixed, Math.Min(left + 1, this.cols.Count - 1));
		}

		/// <summary>The rows on screen, top down: the fixed rows, then the scrollable ones from TopRow.</summary>
		private List<int> ShownRows()
		{
			List<int> list = new List<int>();
			int room = CellArea.Height / this.rows.Height + 1;
			for (int r = 0; r < this.rows.Fixed && r < this.rows.Count; r++)
				list.Add(r);
			for (int r = this.topRow; r < this.rows.Count && list.Count < room; r++)
				list.Add(r);
			return list;
		}

		/// <summary>The visible columns on screen, left to right: the fixed ones, then from LeftCol.</summary>
		private List<int> ShownCols()
		{
			List<int> list = new List<int>();
			int x = 0;
			int room = CellArea.Width;
			for (int c = 0; c < this.cols.Count && x < room; c++)
			{
				if (c == this.cols.Fixed)
					c = Math.Max(c, this.leftCol);
				if (c >= this.cols.Count || !this.cols[c].Visible)
					continue;
				list.Add(c);
				x += this.cols[c].WidthDisplay;
			}
			return list;
		}

		/// <summary>The right edge of a column on screen; int.MaxValue when it is scrolled off.</summary>
		private int ColumnRight(int col)
		{
			int x = 0;
			foreach (int c in ShownCols())
			{
				x += this.cols[c].WidthDisplay;
				if (c == col)
					return x;
			}
			return int.MaxValue;
		}

		/// <summary>Where a cell is on screen; Rectangle.Empty when it is not shown.</summary>
		private Rectangle CellRect(int row, int col)
		{
			int y = ShownRows().IndexOf(row);
			if (y < 0)
				return Rectangle.Empty;
			int x = 0;
			foreach (int c in ShownCols())
			{
				if (c == col)
					return new Rectangle(x, y * this.rows.Height, this.cols[c].WidthDisplay, this.rows.Height);
				x += this.cols[c].WidthDisplay;
			}
			return Rectangle.Empty;
		}

		/// <summary>The cell at a point of the client area; -1, -1 outside the cells.</summary>
		private void HitTest(Point point, out int row, out int col)
		{
			row = -1;
			col = -1;
			if (!CellArea.Contains(point))
				return;
			List<int> shownRows = ShownRows();
			int index = point.Y / this.rows.Height;
			if (index >= shownRows.Count)
				return;
			int x = 0;
			foreach (int c in ShownCols())
			{
				x += this.cols[c].WidthDisplay;
				if (point.X < x)
				{
					row = shownRows[index];
					col = c;
					return;
				}
			}
		}

		/// <summary>Shows the scroll bars that the cells need and sets their ranges.</summary>
		private void UpdateScrollBars()
		{
			int height = this.rows.Count * this.rows.Height;
			int width = 0;
			foreach (Column c in this.cols.List)
			{
				if (c.Visible)
					width += c.WidthDisplay;
			}
			// Twice, since each bar takes room from the other direction.
			for (int i = 0; i < 2; i++)
			{
				this.vNeeded = height > this.ClientSize.Height - (this.hNeeded ? this.hScroll.Height : 0);
				this.hNeeded = width > this.ClientSize.Width - (this.vNeeded ? this.vScroll.Width : 0);
			}
			this.topRow = Math.Max(this.rows.Fixed, Math.Min(this.topRow, MaxTopRow()));
			this.leftCol = Math.Max(this.cols.Fixed, Math.Min(this.leftCol, MaxLeftCol()));

			this.updatingBars = true;
			try
			{
				this.vScroll.Visible = this.vNeeded;
				this.hScroll.Visible = this.hNeeded;
				if (this.vNeeded)
				{
					// A scroll bar reaches Maximum - LargeChange + 1, which is the last TopRow.
					this.vScroll.Minimum = this.rows.Fixed;
					this.vScroll.LargeChange = PageRows();
					this.vScroll.Maximum = MaxTopRow() + PageRows() - 1;
					this.vScroll.Value = this.topRow;
				}
				if (this.hNeeded)
				{
					this.hScroll.Minimum = this.cols.Fixed;
					this.hScroll.LargeChange = 1;
					this.hScroll.Maximum = MaxLeftCol();
					this.hScroll.Value = this.leftCol;
				}
			}
			finally
			{
				this.updatingBars = false;
			}
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			UpdateScrollBars();
			CellRange sel = this.Selection;
			sel.Normalize();
			bool showSelection = sel.IsValid && (this.HighLight == HighLightEnum.Always || this.ContainsFocus);
			int y = 0;
			foreach (int r in ShownRows())
			{
				int x = 0;
				foreach (int c in ShownCols())
				{
					int w = this.cols[c].WidthDisplay;
					DrawCell(e.Graphics, new Rectangle(x, y, w, this.rows.Height), r, c, showSelection && sel.Contains(r, c));
					x += w;
				}
				y += this.rows.Height;
			}
			base.OnPaint(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			using (SolidBrush back = new SolidBrush(this.BackColor))
				e.Graphics.FillRectangle(back, this.ClientRectangle);
		}

		/// <summary>Draws one cell: shading, the right and bottom grid lines, the aligned display text.</summary>
		private void DrawCell(Graphics g, Rectangle rect, int row, int col, bool selected)
		{
			bool isFixed = row < this.rows.Fixed || col < this.cols.Fixed;
			Color back = this.BackColor;
			Color fore = this.ForeColor;
			if (isFixed)
			{
				back = SystemColors.Control;
				fore = SystemColors.ControlText;
			}
			else if (selected)
			{
				back = SystemColors.Highlight;
				fore = SystemColors.HighlightText;
			}
			else if ((row - this.rows.Fixed) % 2 == 1 && !this.styles.Alternate.BackColor.IsEmpty)
			{
				back = this.styles.Alternate.BackColor;
			}
			using (SolidBrush brush = new SolidBrush(back))
				g.FillRectangle(brush, rect);
			g.DrawLine(SystemPens.ControlDark, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
			g.DrawLine(SystemPens.ControlDark, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);

			TextAlignEnum align = isFixed ? this.cols[col].TextAlignFixed : this.cols[col].TextAlign;
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			using (SolidBrush brush = new SolidBrush(fore))
			{
				format.LineAlignment = StringAlignment.Center;
				format.Alignment = align == TextAlignEnum.LeftCenter ? StringAlignment.Near :
					align == TextAlignEnum.CenterCenter ? StringAlignment.Center : StringAlignment.Far;
				format.Trimming = StringTrimming.EllipsisCharacter;
				RectangleF text = new RectangleF(rect.Left + 2, rect.Top, rect.Width - 5, rect.Height - 1);
				g.DrawString(GetDataDisplay(row, col), this.Font, brush, text, format);
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			Invalidate();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			Invalidate();
		}

		#endregion

		#region Mouse and keys

		protected override void OnMouseDown(MouseEventArgs e)
		{
			FinishEdit(true);
			Focus();
			int r, c;
			HitTest(e.Location, out r, out c);
			if (e.Button == MouseButtons.Left && r >= this.rows.Fixed && c >= this.cols.Fixed)
			{
				if ((Control.ModifierKeys & Keys.Shift) != 0 && this.Selection.IsValid)
				{
					this.selRow = r;
					this.selCol = c;
					Invalidate();
				}
				else
				{
					SetCursor(r, c);
				}
				this.dragging = true;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			HitTest(e.Location, out this.mouseRow, out this.mouseCol);
			// Dragging extends the selection from the cursor to the cell under the mouse.
			if (this.dragging && this.mouseRow >= this.rows.Fixed && this.mouseCol >= this.cols.Fixed &&
				(this.mouseRow != this.selRow || this.mouseCol != this.selCol))
			{
				this.selRow = this.mouseRow;
				this.selCol = this.mouseCol;
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.dragging = false;
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			this.mouseRow = -1;
			this.mouseCol = -1;
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			int r, c;
			HitTest(e.Location, out r, out c);
			if (e.Button == MouseButtons.Left && r == this.cursorRow && c == this.cursorCol)
				StartEdit(null);
			base.OnMouseDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			this.TopRow -= e.Delta / 120 * 3;
			base.OnMouseWheel(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			switch (e.KeyCode)
			{
				case Keys.Up:
					MoveTo(this.cursorRow - 1, this.cursorCol);
					break;
				case Keys.Down:
					MoveTo(this.cursorRow + 1, this.cursorCol);
					break;
				case Keys.Left:
					MoveTo(this.cursorRow, NextVisibleCol(this.cursorCol, -1));
					break;
				case Keys.Right:
					MoveTo(this.cursorRow, NextVisibleCol(this.cursorCol, 1));
					break;
				default:
					return;
			}
			e.Handled = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Typing a character starts editing the cursor cell with that character.
			if (!e.Handled && !char.IsControl(e.KeyChar))
			{
				StartEdit(e.KeyChar.ToString());
				e.Handled = true;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			FinishEdit(true);
			base.OnResize(e);
		}

		#endregion

		#region Editing

		private bool CanEdit(int row, int col)
		{
			return this.AllowEditing &&
				row >= this.rows.Fixed && row < this.rows.Count && this.rows[row].AllowEditing &&
				col >= this.cols.Fixed && col < this.cols.Count && this.cols[col].AllowEditing && this.cols[col].Visible;
		}

		/// <summary>
		/// Opens the editor on the cursor cell: BeforeEdit (Cancel stops), then a TextBox, or a ComboBox
		/// filled from the column's ComboList, then SetupEditor. ComboList "..." raises CellButtonClick.
		/// </summary>
		private void StartEdit(string typed)
		{
			int row = this.cursorRow;
			int col = this.cursorCol;
			if (this.editor != null || !CanEdit(row, col))
				return;
			MoveTo(row, col);
			RowColEventArgs before = new RowColEventArgs(row, col);
			if (this.BeforeEdit != null)
				this.BeforeEdit(this, before);
			if (before.Cancel)
				return;

			string list = this.cols[col].ComboList;
			if (list == "...")
			{
				if (this.CellButtonClick != null)
					this.CellButtonClick(this, new RowColEventArgs(row, col));
				return;
			}
			if (list.Length > 0)
			{
				if (this.comboEditor == null)
					this.comboEditor = (ComboBox)AddEditor(new ComboBox());
				this.comboEditor.Items.Clear();
				foreach (string item in list.Substring(list.StartsWith("{") ? 1 : 0).Split(','))
				{
					if (item.Length > 0)
						this.comboEditor.Items.Add(item);
				}
				this.editor = this.comboEditor;
			}
			else
			{
				if (this.textEditor == null)
					this.textEditor = (TextBox)AddEditor(new TextBox());
				this.editor = this.textEditor;
			}

			this.editRow = row;
			this.editCol = col;
			object value = this[row, col];
			this.editor.Text = typed ?? (value == null ? string.Empty : value.ToString());
			this.editor.Bounds = CellRect(row, col);
			this.editor.Visible = true;
			this.editor.Focus();
			// A typed character goes on after the caret; otherwise the old text is selected.
			int start = typed != null ? this.editor.Text.Length : 0;
			int length = typed != null ? 0 : this.editor.Text.Length;
			if (this.editor == this.textEditor)
				this.textEditor.Select(start, length);
			else
				this.comboEditor.Select(start, length);
			if (this.SetupEditor != null)
				this.SetupEditor(this, new RowColEventArgs(row, col));
		}

		private Control AddEditor(Control control)
		{
			control.Visible = false;
			control.PreviewKeyDown += Editor_PreviewKeyDown;
			control.KeyDown += Editor_KeyDown;
			control.Leave += Editor_Leave;
			this.Controls.Add(control);
			return control;
		}

		private void Editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Enter and Escape belong to the editor, not to the form's accept and cancel buttons.
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
				e.IsInputKey = true;
		}

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
				return;
			e.Handled = true;
			e.SuppressKeyPress = true;
			FinishEdit(e.KeyCode == Keys.Enter);
			Focus();
		}

		private void Editor_Leave(object sender, EventArgs e)
		{
			FinishEdit(true);
		}

		/// <summary>
		/// Closes the editor. Committing raises ValidateEdit (Cancel keeps the old value), writes the
		/// text when it changed (a value the column cannot take keeps the old one), then AfterEdit.
		/// </summary>
		private void FinishEdit(bool commit)
		{
			Control done = this.editor;
			if (done == null)
				return;
			this.editor = null;
			done.Visible = false;
			Invalidate();
			if (!commit)
				return;

			int row = this.editRow;
			int col = this.editCol;
			ValidateEditEventArgs validate = new ValidateEditEventArgs(row, col);
			if (this.ValidateEdit != null)
				this.ValidateEdit(this, validate);
			if (validate.Cancel)
				return;

			Row edited = this.rows[row];
			DataRow dataRow = edited.DataIndex >= 0 ? DataRowAt(edited.DataIndex) : null;
			object old = this[row, col];
			if (done.Text != (old == null ? string.Empty : old.ToString()))
			{
				try
				{
					this[row, col] = done.Text;
				}
				catch (Exception ex) when (ex is ArgumentException || ex is FormatException ||
					ex is InvalidCastException || ex is DataException)
				{
					return;
				}
			}
			// The new value may have moved the data row in a sorted view, or out of a filtered one.
			if (dataRow != null && !ShowsDataRow(row, dataRow))
			{
				row = -1;
				for (int r = this.rows.Fixed; r < this.rows.Count && row < 0; r++)
				{
					if (ShowsDataRow(r, dataRow))
						row = r;
				}
				if (row < 0)
					return;
				SetCursor(row, col);
			}
			if (this.AfterEdit != null)
				this.AfterEdit(this, new RowColEventArgs(row, col));
		}

		private bool ShowsDataRow(int row, DataRow dataRow)
		{
			return row < this.rows.Count && this.rows[row].DataIndex >= 0 && DataRowAt(this.rows[row].DataIndex) == dataRow;
		}

		#endregion

		#region Printing

		/// <summary>
		/// Prints the visible cells page by page through PrintParameters.PrintDocument: the header on
		/// top in HeaderFont, the fixed rows on every page, the columns narrowed to the page width, and
		/// the footer below with "{0}" and "{1}" replaced by the page number and the page count.
		/// </summary>
		public void PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
		{
			FinishEdit(true);
			PrintDocument document = this.printParameters.PrintDocument;
			document.DocumentName = docName;
			int page = 0;
			List<int> firstRows = null;		// the first scrollable row of each page
			PrintEventHandler begin = delegate
			{
				page = 0;
				firstRows = null;
			};
			PrintPageEventHandler print = delegate(object sender, PrintPageEventArgs e)
			{
				if (firstRows == null)
					firstRows = PageStarts(e.Graphics, e.MarginBounds, header, footer);
				PrintPage(e.Graphics, e.MarginBounds, firstRows, page, header, footer);
				page++;
				e.HasMorePages = page < firstRows.Count;
			};
			document.BeginPrint += begin;
			document.PrintPage += print;
			try
			{
				if ((flags & PrintGridFlags.ShowPrintDialog) != 0)
				{
					using (PrintDialog dialog = new PrintDialog())
					{
						dialog.Document = document;
						dialog.UseEXDialog = true;
						if (dialog.ShowDialog() != DialogResult.OK)
							return;
					}
				}
				if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
				{
					using (PrintPreviewDialog preview = new PrintPreviewDialog())
					{
						preview.Document = document;
						preview.ShowDialog();
					}
				}
				else
				{
					document.Print();
				}
			}
			finally
			{
				document.BeginPrint -= begin;
				document.PrintPage -= print;
			}
		}

		private List<int> PageStarts(Graphics g, Rectangle bounds, string header, string footer)
		{
			float scale = PrintScale(bounds);
			float room = (bounds.Height - LineHeight(g, header, HeaderFont()) - LineHeight(g, footer, this.Font)) / scale;
			int perPage = Math.Max(1, (int)(room / this.rows.Height) - this.rows.Fixed);
			List<int> starts = new List<int>();
			for (int r = this.rows.Fixed; r < this.rows.Count; r += perPage)
				starts.Add(r);
			if (starts.Count == 0)
				starts.Add(this.rows.Count);	// one page with the fixed rows only
			return starts;
		}

		private void PrintPage(Graphics g, Rectangle bounds, List<int> starts, int page, string header, string footer)
		{
			float top = bounds.Top;
			if (!string.IsNullOrEmpty(header))
			{
				g.DrawString(header, HeaderFont(), Brushes.Black, bounds.Left, top);
				top += LineHeight(g, header, HeaderFont());
			}
			if (!string.IsNullOrEmpty(footer))
			{
				string text = footer.Replace("{0}", (page + 1).ToString()).Replace("{1}", starts.Count.ToString());
				using (StringFormat format = new StringFormat())
				{
					format.Alignment = StringAlignment.Center;
					float height = this.Font.GetHeight(g);
					g.DrawString(text, this.Font, Brushes.Black, new RectangleF(bounds.Left, bounds.Bottom - height, bounds.Width, height), format);
				}
			}

			List<int> pageRows = new List<int>();
			for (int r = 0; r < this.rows.Fixed && r < this.rows.Count; r++)
				pageRows.Add(r);
			int end = page + 1 < starts.Count ? starts[page + 1] : this.rows.Count;
			for (int r = starts[page]; r < end; r++)
				pageRows.Add(r);

			GraphicsState state = g.Save();
			g.TranslateTransform(bounds.Left, top);
			float scale = PrintScale(bounds);
			g.ScaleTransform(scale, scale);
			int y = 0;
			foreach (int r in pageRows)
			{
				int x = 0;
				for (int c = 0; c < this.cols.Count; c++)
				{
					if (!this.cols[c].Visible)
						continue;
					DrawCell(g, new Rectangle(x, y, this.cols[c].WidthDisplay, this.rows.Height), r, c, false);
					x += this.cols[c].WidthDisplay;
				}
				y += this.rows.Height;
			}
			g.Restore(state);
		}

		/// <summary>Shrinks the visible columns to the page width when they are wider.</summary>
		private float PrintScale(Rectangle bounds)
		{
			int width = 0;
			foreach (Column c in this.cols.List)
			{
				if (c.Visible)
					width += c.WidthDisplay;
			}
			return width > bounds.Width ? (float)bounds.Width / width : 1f;
		}

		private Font HeaderFont()
		{
			return this.printParameters.HeaderFont ?? this.Font;
		}

		private static float LineHeight(Graphics g, string text, Font font)
		{
			return string.IsNullOrEmpty(text) ? 0f : font.GetHeight(g) + 10f;
		}

		#endregion

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Unhook();
				this.printParameters.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
