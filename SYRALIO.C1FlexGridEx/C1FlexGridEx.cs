/*
 * Extends the C1FlexGrid control with copy, paste, clear and row-delete actions over the current
 * selection that respect hidden and read-only rows and columns. SetClipEx turns the selection into
 * tab-separated, CRLF-terminated text. PasteClipEx and PasteClip parse such text, from the m_Clip
 * field or from the system clipboard, into a 2D array and write it over visible, editable cells.
 * Each editing action drops the add-new row from the selection and skips fixed rows and columns
 * found through GetTop and GetLeft. After a row is written, cleared or removed, EndEdit commits
 * the matching DataRow when DataSource is a DataTable or DataView.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using C1.Win.C1FlexGrid;

namespace SYRALIO
{
	[LicenseProvider(typeof(LicenseProvider))]
	public class C1FlexGridEx:C1.Win.C1FlexGrid.C1FlexGrid
	{
		/// <summary>
		/// Holds text in the same tab and CRLF layout that SetClipEx builds; PasteClipEx reads it
		/// and does nothing while it is empty.
		/// </summary>
		private string m_Clip = string.Empty;	// 擬似Clipboard

		public C1FlexGridEx()
		{
		}

		//
		// メソッド =====================================================================
		//
		#region 全て選択
		/// <summary>
		/// 全てを選択するﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action"),Description("全てを選択するﾒｿｯﾄﾞ")]
		public void SelectAllEx()
		{
			//DataTable ﾃﾞｨｽﾌﾟﾚｲ行列
			this.Select(0, 0, this.Rows.Count - 1, this.Cols.Count - 1);
			// Scrolls back to the first row and column so the start of the selection is in view.
			this.TopRow = 0;
			this.LeftCol = 0;
		}
		#endregion

		#region クリップ処理
		/// <summary>
		/// 選択範囲のﾃﾞｰﾀをｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰするﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action"),Description("選択範囲のﾃﾞｰﾀをｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰするﾒｿｯﾄﾞ")]
		public string SetClipEx(bool display)
		{
			StringBuilder ret = new StringBuilder(string.Empty);
			if (!this.Selection.IsValid)
				return(string.Empty);

			CellRange sel = this.Selection;
			sel.Normalize();
			// A selection covering every non-fixed cell is widened to include the fixed header
			// rows and columns, so the copied text carries the headers as well.
			if (sel.r1 == this.Rows.Fixed && sel.r2 == this.Rows.Count -1 &&
				sel.c1 == this.Cols.Fixed && sel.c2 == this.Cols.Count -1)
			{
				sel.r1 = 0;
				sel.c1 = 0;
			}
			// AddNewRowの扱い
			if (this.AllowAddNew &&
				sel.r2 == this.Rows.Count - 1)
			{
				// With AllowAddNew the last row is the empty new-row placeholder, so it is left
				// out.
				sel.r2 = sel.r2 - 1;
			}

			// When display is true, formatted text comes from GetDataDisplay; otherwise raw values
			// come from GetData, and null cells become empty fields.
			if (display)
			{
				for (int r = sel.r1; r <= sel.r2; r++)
				{
					if (this.Rows[r].Visible)
					{
						for (int c = sel.c1; c <= sel.c2; c++)
						{
							if (this.Cols[c].Visible)
								ret = ret.Append(this.GetDataDisplay(r, c) + "\t");
						}
						if (ret.Length > 0)
						{
							// The trailing tab is swapped for CRLF, so a 2x2 selection holding a,
							// b, c and d yields "a\tb\r\nc\td\r\n".
							ret = ret.Remove(ret.Length - 1, 1);
							ret = ret.Append("\r\n");
						}
					}
				}
			}
			else
			{
				for (int r = sel.r1; r <= sel.r2; r++)
				{
					if (this.Rows[r].Visible)
					{
						for (int c = sel.c1; c <= sel.c2; c++)
						{
							if (this.Cols[c].Visible)
							{
								if (this[r, c] != null)
									ret = ret.Append(this.GetData(r, c).ToString() + "\t");
								else
									ret = ret.Append(string.Empty + "\t");
							}
						}
						if (ret.Length > 0)
						{
							ret = ret.Remove(ret.Length - 1, 1);
							ret = ret.Append("\r\n");
						}
					}
				}
			}
			return(ret.ToString());
		}

		/// <summary>
		/// 擬似ｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action"),Description("擬似ｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ")]
		public void PasteClipEx()
		{
			// クリップデータ入出力用
			if (!this.Selection.IsValid || m_Clip == string.Empty)
				return;

			// Line breaks become LF only and a trailing break is removed before the rows are
			// split.
			string clip = m_Clip.Replace("\r\n", "\n");
			if (clip.EndsWith("\n"))
				clip = clip.Remove(clip.Length - 1, 1);
			string[] row = clip.Split('\n');
			string[] col = row[0].Split('\t');
			// The array's width comes from the field count of the first row; later rows with fewer
			// fields leave nulls in their remaining slots.
			string[,] paste = new string[row.Length, col.Length];

			for (int r = 0; r < row.Length; r ++)
			{
				col = row[r].Split('\t');
				for (int c = 0; c < col.Length; c ++)
					paste[r, c] = col[c];
			}

			CellRange range = this.Selection;
			range.Normalize();

			if (range.r1 == this.Rows.Fixed && range.r2 == this.Rows.Count -1 &&
				range.c1 == this.Cols.Fixed && range.c2 == this.Cols.Count -1)
			{
				range.r1 = 0;
				range.c1 = 0;
			}
			// AddNewRowの扱い
			if (this.AllowAddNew &&
				range.r2 == this.Rows.Count - 1)
			{
				range.r2 = range.r2 - 1;
			}
			// Rows above top and columns left of left are fixed and never receive data.
			int top = GetTop();
			int left = GetLeft();
			int pasteRow = 0;

			// Only cells inside the selection are written, with source rows and fields mapped in
			// order onto visible rows and columns; a one-cell selection takes just the first
			// field, and selected cells beyond the end of the text stay untouched.
			for (int r = range.r1; r <= range.r2; r ++)
			{
				if (this.Rows[r].Visible)
				{
					int pasteCol =0;
					for (int c = range.c1; c <= range.c2; c ++)
					{
						if (this.Cols[c].Visible)
						{
							// Fixed or non-editable cells are skipped, but pasteCol still advances so
							// source fields stay lined up with visible columns.
							if (r >= top && this.Rows[r].AllowEditing &&
								c >= left && this.Cols[c].AllowEditing )
							{
								// An empty or missing field keeps the cell's current value instead
								// of clearing it.
								if (paste[pasteRow, pasteCol] != null && paste[pasteRow, pasteCol] != string.Empty)
									this[r, c] = paste[pasteRow, pasteCol];
							}
							pasteCol ++;
							if (pasteCol > paste.GetLength(1) - 1)
								break;
						}
					}
					// Commits the bound row's edit before moving on; pasteRow advances only for
					// visible rows.
					EndEdit(this.Rows[r].DataIndex);
					pasteRow ++;
					if (pasteRow > row.Length - 1)
						break;
				}
			}
		}

		/// <summary>
		/// ｼｽﾃﾑｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action"),Description("ｼｽﾃﾑｸﾘｯﾌﾟﾎﾞｰﾄﾞのﾃﾞｰﾀを選択範囲に貼り付けるﾒｿｯﾄﾞ")]
		public void PasteClip()
		{
			// Any exception, such as Substring(-1) on an empty clipboard string, is swallowed and
			// ends the paste; rows already written keep their new values.
			try
			{
				if (!this.Selection.IsValid || !Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
					return;

				// クリップボードの情報読み込み
				IDataObject ido = Clipboard.GetDataObject();
				string cb = ido.GetData(DataFormats.Text).ToString().Replace("\r\n","\n");
				// 改行で終わってたら一つ削除
				if (cb.Substring(cb.Length-1) == "\n")
					cb = cb.Remove(cb.Length-1, 1);

				string[] row_split;
				string[] col_split;
				row_split = cb.Split('\n');

				// maxFields is the widest row, so ragged text such as "a\tb\r\nc\r\n" becomes the
				// rows {a, b} and {c, ""}, with shorter rows padded by empty strings.
				int maxFields = int.MinValue;
				for (int r = 0; r < row_split.Length; r ++)
				{
					col_split = row_split[r].Split('\t');
					if (maxFields < col_split.Length)
						maxFields = col_split.Length;
				}

				col_split = row_split[0].Split('\t');
				string[,] paste = new string[row_split.Length, maxFields];
				for (int r = 0; r < row_split.Length; r ++)
				{
					col_split = row_split[r].Split('\t');
					for (int c = 0; c < maxFields; c ++)
					{
						if (c < col_split.Length)
							paste[r, c] = col_split[c];
						else
							paste[r, c] = string.Empty;
					}
				}

				// Unlike PasteClipEx, a selection of every non-fixed cell is not widened to the
				// headers here.
				CellRange range = this.Selection;
				range.Normalize();

				// AddNewRowの扱い
				if (this.AllowAddNew &&
					range.r2 == this.Rows.Count - 1)
				{
					range.r2 = range.r2 - 1;
				}

				int top = GetTop();
				int left = GetLeft();
				int pasteRow = 0;
				for (int r = range.r1; r <= range.r2; r ++)
				{
					if (this.Rows[r].Visible)
					{
						int pasteCol = 0;
						for (int c = range.c1; c <= range.c2; c ++)
						{
							if (this.Cols[c].Visible)
							{

								if (r >= top  && this.Rows[r].AllowEditing
									&& c >= left && this.Cols[c].AllowEditing )
								{
									if (paste[pasteRow, pasteCol] != string.Empty)
										this[r, c] =  paste[pasteRow, pasteCol];
								}
								pasteCol ++;

								if (pasteCol > maxFields - 1)
									break;
							}
						}
						EndEdit(this.Rows[r].DataIndex);
						pasteRow ++;
						if (pasteRow > row_split.Length - 1)
							break;
					}
				}

			}
			catch
			{
			}
		}
		#endregion

		#region クリア
		/// <summary>
		/// 選択範囲のﾃﾞｰﾀをｸﾘｱするﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action"),Description("選択範囲のﾃﾞｰﾀをｸﾘｱするﾒｿｯﾄﾞ")]
		public void ClearEx(bool display)
		{
			if (!this.Selection.IsValid)
				return;

			CellRange range = this.Selection;
			range.Normalize();
			// AddNewRowの扱い
			if (this.AllowAddNew &&
				range.r2 == this.Rows.Count - 1)
			{
				range.r2 = range.r2 - 1;
			}

			int top = this.GetTop();
			int left = this.GetLeft();
			for (int r = range.r1; r <= range.r2; r ++)
			{
				// With display false, hidden rows and columns are cleared as well; with display
				// true only visible ones are. Fixed and non-editable cells are skipped in both
				// cases.
				if ((!display && this.Rows[r].AllowEditing) ||
					(display && this.Rows[r].Visible && this.Rows[r].AllowEditing))
				{
					for (int c = range.c1; c <= range.c2; c ++)
					{
						if ((!display && this.Cols[c].AllowEditing) ||
							(display && this.Cols[c].Visible && this.Cols[c].AllowEditing))
						{
							if (r >= top && c >= left)
							{
								// Non-null cells are set to DBNull.Value, which a bound DataTable
								// stores as a null field.
								if (this[r, c] != null)
									this[r, c] = DBNull.Value;
							}
						}
					}
				}
				// EndEdit runs for every row in the range, including rows that were skipped.
				EndEdit(this.Rows[r].DataIndex);
			}
			return;
		}
		#endregion

		#region 削除
		/// <summary>
		/// 選択範囲の行を削除するﾒｿｯﾄﾞ
		/// </summary>
		[Category("Action"),Description("選択範囲の行を削除するﾒｿｯﾄﾞ")]
		public int RemoveItemEx()
		{
			if (!this.Selection.IsValid)
				return(0);

			CellRange range = this.Selection;
			range.Normalize();

			// AddNewRowの扱い
			if (this.AllowAddNew &&
				range.r2 == this.Rows.Count - 1)
			{
				range.r2 = range.r2 - 1;
			}

			int top = GetTop();
			int count = 0;

			// Walks bottom-up so that removing a row does not shift the indices of rows still to
			// visit; deleting rows 3 to 5 removes 5, then 4, then 3.
			for (int r = range.r2; r >= range.r1; r --)
			{
				if (this.Rows[r].Visible && this.Rows[r].AllowEditing)
				{
					if (r >= top)
					{
						// The data index is read before RemoveItem because the grid row no longer
						// exists afterwards.
						int row = this.Rows[r].DataIndex;
						this.RemoveItem(r);
						EndEdit(row);
						count ++;
					}
				}
			}
			// Counts only the visible, editable, non-fixed rows that were actually removed.
			return(count);
		}
		#endregion

		#region コンボ判定
		/// <summary>
		/// コンボリスト内のアイテムか判定
		/// </summary>
		public bool ComboListContains(C1.Win.C1FlexGrid.Column col, string item)
		{
			// Items are the '|'-separated entries of ComboList, compared exactly and
			// case-sensitively, so a partial match or an item in different case returns false.
			string[] clist =  col.ComboList.Split('|');
			for (int i = 0; i < clist.Length; i ++)
			{
				if (clist[i] == item)
					return(true);
			}
			return(false);
		}
		#endregion
		//
		// 非メソッド =====================================================================
		//
		#region Top
		private int GetTop()
		{
			//DataTableｽﾀｲﾙは固定行での列非表示は行わない
			return(this.Rows.Fixed);
		}
		#endregion

		#region Left
		/// <summary>
		/// Together with GetTop, the fixed-column count marks the first column the editing actions
		/// may touch.
		/// </summary>
		private int GetLeft()
		{
			return(this.Cols.Fixed);
		}
		#endregion

		#region EndEdit
		private void EndEdit(int index)
		{
			// A negative index has no data row to commit.
			if (index < 0)
				return;

			// Only DataTable and DataView sources are committed; for any other DataSource, or
			// none, the call does nothing, and an index past the source's row count is ignored as
			// well.
			switch (this.DataSourceType)
			{
				case "DataTable":
					DataTable tbl = (DataTable)this.DataSource;
					if (tbl.Rows.Count > index)
						tbl.Rows[index].EndEdit();
					return;

				case "DataView":
					DataView view = (DataView)this.DataSource;
					if (view.Count > index)
						view[index].EndEdit();
					return;

				default:
					return;
			}
		}
		/// <summary>
		/// Classifies DataSource as "DataTable", "DataView" or an empty string, which EndEdit
		/// switches on.
		/// </summary>
		private string DataSourceType
		{
			get
			{
				// DataTableとDataViewしか対象としない
				if (this.DataSource as DataTable != null)
					return("DataTable");

				DataView view = this.DataSource as DataView;
				if (view != null)
					return("DataView");

				return (string.Empty);
			}
		}
		#endregion
	}
}
