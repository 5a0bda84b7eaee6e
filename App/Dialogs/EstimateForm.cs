/*
 * Builds an editable quote and delivery-spec table from the drawing on the canvas and saves it as
 * XML or fills an Excel template with it. The constructor copies the header values from the quote
 * and creates two DataTables: a one-row header table and a work table of item lines. On Load,
 * LoadProducts counts the panels, rails and hardware in the drawing into the work table,
 * AddBlankRows appends rows for manual entry, and ShowGrid binds the table to the grid with a
 * grand-total row. Grid edit handlers look up prices through the quote, recompute line totals and
 * set the isModified flag, which the save handlers clear and FormClosing checks. ReadFile and
 * WriteFile round-trip both tables as a DataSet, and CreateSheet copies a workbook template and
 * writes the same rows into it through Excel COM interop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using App.Drawing;

namespace App.Dialogs
{
	public class EstimateForm : Form
	{
		private SYRALIO.C1FlexGridEx grid;
		private ErrorProvider errorProvider;
		private ToolStrip toolStrip;
		private ToolStripButton openButton;
		private ToolStripButton saveAsButton;
		private ToolStripButton saveButton;
		private ToolStripButton printButton;
		private ToolStripButton createSheetButton;
		private ToolStripLabel taxRateCaptionLabel;
		private ToolStripLabel taxRateLabel;
		private ToolStripButton taxRateButton;
		private MenuStrip menuStrip;
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem openMenuItem;
		private ToolStripMenuItem saveMenuItem;
		private ToolStripMenuItem saveAsMenuItem;
		private ToolStripMenuItem printMenuItem;
		private ToolStripMenuItem taxRateMenuItem;
		private ToolStripMenuItem createSheetMenuItem;
		private ToolStripSeparator fileSeparator;
		private ToolStripMenuItem exitMenuItem;
		private ToolStripMenuItem editMenu;
		private ToolStripMenuItem copyMenuItem;
		private ToolStripMenuItem otherMenu;
		private ToolStripMenuItem workFolderMenuItem;
		private ToolStripMenuItem aboutMenuItem;
		private OpenFileDialog openFileDialog;
		private ContextMenuStrip gridContextMenu;
		private ToolStripMenuItem copyContextMenuItem;
		private SaveFileDialog saveFileDialog;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		/// <summary>
		/// Supplies the header values, folders, tax rate, price lookups and combo lists; the tax
		/// rate is written back to it from TaxRate_Click.
		/// </summary>
		private SolarQuote quote = null;
		/// <summary>
		/// Drawing whose rectangles, lines and points LoadProducts turns into work-table rows; it
		/// is only read.
		/// </summary>
		private DrawingCanvas canvas = null;
		/// <summary>
		/// Holds at most one meaningful row, always row 0, with the save date, staff, tax rate and
		/// delivery details; ReadFile fills it and WriteFile creates or updates it.
		/// </summary>
		private DataTable headerTable = null;
		/// <summary>
		/// Grid data source; its column order defines grid columns 1 to 8, which handlers address
		/// both by index and by name.
		/// </summary>
		private DataTable workTable = null;
		/// <summary>
		/// File name passed in by the caller; used only to suggest names in the save dialogs, never
		/// written to.
		/// </summary>
		private string sourceFileName = string.Empty;
		/// <summary>
		/// Path of the last file opened or saved here; empty until then, which makes Save_Click
		/// fall through to SaveAs_Click.
		/// </summary>
		private string currentFileName = string.Empty;
		private DateTime savedDate = DateTime.Today;
		private string staffName = string.Empty;
		private string orderNumber = string.Empty;
		private string jobTitle = string.Empty;
		private string customerName = string.Empty;
		private string customerAddress = string.Empty;
		private DateTime deliveryDate = DateTime.Today;
		private DateTime issueDate = DateTime.Today;
		/// <summary>
		/// Set by grid edits and Unlock_Click, cleared after each successful write; when true,
		/// FormClosing asks before closing.
		/// </summary>
		private bool isModified = false;
		private ToolStripMenuItem unlockMenuItem;
		private ToolStripMenuItem unlockContextMenuItem;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because taxRateLabel is set here, and CreateTables
		/// must run before Load because LoadProducts and AddBlankRows return early on a null work
		/// table.
		/// </summary>
		public EstimateForm(SolarQuote quote, DrawingCanvas canvas, string fileName)
		{
			this.InitializeComponent();
			this.quote = quote;
			this.canvas = canvas;
			this.sourceFileName = fileName;
			this.staffName = this.quote.MyName;
			this.orderNumber = this.quote.OrderNumber;
			this.jobTitle = this.quote.JobTitle;
			this.customerName = this.quote.CustomerName;
			this.customerAddress = this.quote.CustomerAddress;
			this.deliveryDate = this.quote.DeliveryDate;
			this.taxRateLabel.Text = this.quote.ConsumptionTaxRate.ToString();
			this.CreateTables();
		}

		/// <summary>
		/// Order matters: products are counted into the table first, blank rows are appended after
		/// them, and only then is the table bound to the grid. Any failure is shown as a warning
		/// and the form stays open with whatever was loaded.
		/// </summary>
		private void EstimateForm_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.LoadProducts();
				this.AddBlankRows();
				this.ShowGrid();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Handlers are attached in finally so the menus work even after a failed load, and
				// only after ShowGrid so the grid's edit events do not fire during the initial
				// binding.
				this.AttachEvents();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Closing goes through without a prompt when nothing has changed; otherwise choosing
		/// Cancel in the prompt keeps the form open.
		/// </summary>
		private void EstimateForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.isModified == false) return;

			if (MessageBox.Show("保存されていません、\n閉じますか？", Application.ProductName,
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) e.Cancel = true;
		}

		#region MouseEnter

		/// <summary>
		/// マウスが入ったら
		/// </summary>
		private void MenuItem_MouseEnter(object sender, EventArgs e)
		{
			// The switch keys on each item's Name as set in InitializeComponent, so renaming an
			// item there silently blanks its status text. A menu item and its toolbar button share
			// one case and therefore one message.
			ToolStripItem tsi = (ToolStripItem)sender;
			string name = tsi.Name;

			switch (name)
			{
				case "toolStripMenuItem1_1":
				case "toolStripButton1":
					statusStrip.Items[0].Text = "書類を開く";
					break;
				case "toolStripMenuItem1_2":
				case "toolStripButton2":
					statusStrip.Items[0].Text = "保存されている内容に戻す";
					break;
				case "toolStripMenuItem1_3":
				case "toolStripButton3":
					statusStrip.Items[0].Text = "上書き保存";
					break;
				case "toolStripMenuItem1_4":
				case "toolStripButton4":
					statusStrip.Items[0].Text = "書類を印刷する";
					break;
				case "toolStripMenuItem1_5":
				case "toolStripButton5":
					statusStrip.Items[0].Text = "見積書を作成する";
					break;
				case "toolStripMenuItem1_6":
				case "toolStripButton6":
					statusStrip.Items[0].Text = "消費税の税率を変更する";
					break;
				case "toolStripMenuItem1_8":
					statusStrip.Items[0].Text = "書類を閉じる";
					break;
				case "toolStripMenuItem2_1":
					statusStrip.Items[0].Text = "書類をコピーする";
					break;
				case "nZkuE":
					statusStrip.Items[0].Text = "全セルのロックを解除する";
					break;
				case "toolStripMenuItem3_1":
					statusStrip.Items[0].Text = "作業フォルダを開く";
					break;
				case "toolStripMenuItem3_2":
					statusStrip.Items[0].Text = "バージョン情報を確認する";
					break;
				default:
					statusStrip.Items[0].Text = string.Empty;
					break;
			}
		}

		#endregion

		#region MouseLeave

		/// <summary>
		/// マウスが出たら
		/// </summary>
		private void MenuItem_MouseLeave(object sender, EventArgs e)
		{
			// Clears the first status item on leave so a hint never outlives the pointer.
			statusStrip.Items[0].Text = string.Empty;
		}

		#endregion

		#region OpenFile

		/// <summary>
		/// 書類を開く
		/// </summary>
		private void OpenFile_Click(object sender, EventArgs e)
		{
			try
			{
				// The folder falls back from the current job folder to the job folder to the
				// desktop, taking the first that exists.
				this.openFileDialog.FileName = string.Empty;
				this.openFileDialog.Filter = "A01データ(*.A01)|*.A01";

				if (Directory.Exists(this.quote.CurrentJobFolder) == true) this.openFileDialog.InitialDirectory = this.quote.CurrentJobFolder;
				else if (Directory.Exists(this.quote.JobFolder) == true) this.openFileDialog.InitialDirectory = this.quote.JobFolder;
				else this.openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

				// Cancelling returns before the wait cursor is set; finally still resets it to the
				// default.
				if (this.openFileDialog.ShowDialog() != DialogResult.OK) return;
				this.Cursor = Cursors.WaitCursor;
				// ReadFile replaces the tables and rebinds the grid; if it throws, the title and
				// currentFileName below are not updated.
				this.ReadFile(this.openFileDialog.FileName);
				this.Text = Application.ProductName + " - " + SolarQuote.GetFirstPathSegment(this.openFileDialog.FileName) + "(";
				this.currentFileName = this.openFileDialog.FileName;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		#region SaveFile

		/// <summary>
		/// 名前を付けて保存する
		/// </summary>
		private void SaveAs_Click(object sender, EventArgs e)
		{
			try
			{
				// Validation runs first so no file is written while a row has missing price or
				// quantity; the errors it sets stay visible in the grid.
				if (this.ValidateTable() == false)
				{
					MessageBox.Show("保存できません\nエラーがあります。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				this.saveFileDialog.Filter = "A01データ(*.A01)|*.A01";

				if (Directory.Exists(this.quote.CurrentJobFolder)) this.saveFileDialog.InitialDirectory = this.quote.CurrentJobFolder;
				else if (Directory.Exists(this.quote.JobFolder)) this.saveFileDialog.InitialDirectory = this.quote.JobFolder;
				else this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

				// The suggested name is the first path segment of the source file followed by this
				// suffix; with no source file the name field starts empty.
				string title_extention = "工事見積用";
				if (File.Exists(this.sourceFileName)) this.saveFileDialog.FileName = SolarQuote.GetFirstPathSegment(this.sourceFileName) + title_extention;
				else this.saveFileDialog.FileName = string.Empty;

				if (this.saveFileDialog.ShowDialog() != DialogResult.OK) return;
				this.Cursor = Cursors.WaitCursor;

				// The suffix is searched case-insensitively. If the text from that point on is not
				// exactly the suffix, the name is cut there and rebuilt as prefix, suffix and
				// original extension, so "A工事見積用_2.A01" becomes "A工事見積用.A01".
				int pos = this.saveFileDialog.FileName.ToUpper().IndexOf(title_extention.ToUpper());

				if (pos != -1) {
					if ((this.saveFileDialog.FileName.Substring(pos)) != title_extention)
					{
						this.saveFileDialog.FileName = this.saveFileDialog.FileName.Substring(0, pos) + title_extention + Path.GetExtension(this.saveFileDialog.FileName);
					}
				}
				else {
					// When the suffix is absent, a literal match of the product name followed by
					// "*" is replaced by the suffix, with no extension appended.
					pos = this.saveFileDialog.FileName.ToUpper().IndexOf((Application.ProductName + "*").ToUpper());
					if (pos != -1)
					{
						this.saveFileDialog.FileName = this.saveFileDialog.FileName.Substring(0, pos) + title_extention;
					}
				}
				this.WriteFile(this.saveFileDialog.FileName);
				this.Text = Application.ProductName + " - " + SolarQuote.GetFirstPathSegment(this.saveFileDialog.FileName) + "(";
				this.currentFileName = this.saveFileDialog.FileName;
				// Cleared only after WriteFile returns; a failed write leaves the flag set so the
				// closing prompt still appears.
				this.isModified = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 上書き保存する
		/// </summary>
		private void Save_Click(object sender, EventArgs e)
		{
			try
			{
				// Same validation as SaveAs_Click, so neither path can write an invalid table.
				if (this.ValidateTable() == false)
				{
					MessageBox.Show("保存できません\nエラーがあります。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Overwriting needs a file that already exists at currentFileName; with no such
				// file the save goes through SaveAs_Click, which has its own error handling and
				// cursor reset.
				if (File.Exists(this.currentFileName))
				{
					DialogResult dr;
					dr = MessageBox.Show(this.currentFileName + "\nへ上書きしますか？",
						Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					// Cancelling the confirmation writes nothing and leaves isModified set.
					if (dr == DialogResult.OK)
					{
						this.Cursor = Cursors.WaitCursor;
						this.WriteFile(this.currentFileName);
						this.isModified = false;
					}
				}
				else this.SaveAs_Click(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		/// <summary>
		/// 印刷する
		/// </summary>
		private void Print_Click(object sender, EventArgs e)
		{
			try
			{
				// Redrawing is suspended and the cursor hidden so the printed grid shows no
				// selection; finally restores both even when printing throws.
				this.grid.Redraw = false;
				this.grid.ShowCursor = false;
				string str = this.quote.JobTitle + "　担当者：" + this.staffName;

				// PrintDocument margins are in hundredths of an inch, so 100 gives a one-inch
				// margin on each side.
				this.grid.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 100;
				this.grid.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 100;
				this.grid.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 100;
				this.grid.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 100;
				this.grid.PrintParameters.HeaderFont = new Font("ＭＳ ゴシック", 12, FontStyle.Bold);
				// The header line is the job title and staff name; "{0}" and "{1}" in the footer
				// are filled with the page number and page count.
				this.grid.PrintGrid(Application.ProductName, PrintGridFlags.ShowPreviewDialog, str, "Page {0} of {1}");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this.grid.ShowCursor = true;
				this.grid.Redraw = true;
			}
		}

		/// <summary>
		/// 納入仕様書の作成
		/// </summary>
		private void CreateSheet_Click(object sender, EventArgs e)
		{
			// The dialogs and every COM object are declared outside the try so finally can dispose
			// and release whichever of them were created.
			DateDialog cwd = null;
			ProgressDialog cqo = null;
			Microsoft.Office.Interop.Excel.Application exa = null;
			Microsoft.Office.Interop.Excel.Workbooks xbs = null;
			Microsoft.Office.Interop.Excel.Workbook xbk = null;
			Microsoft.Office.Interop.Excel.Sheets xss = null;
			Microsoft.Office.Interop.Excel.Worksheet xst = null;
			string str = string.Empty;

			try
			{
				#region 条件チェック

				// Checks run from cheapest to costliest, and each returns before Excel is started:
				// job title, table validation, template presence, then the user's confirmation.
				if (this.quote.JobTitle == string.Empty)
				{
					MessageBox.Show("工事名が未入力です。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if (this.ValidateTable() == false)
				{
					MessageBox.Show("作成不可です。\nエラーがあります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				string filename_form = this.quote.CommonFolder + @"\納入仕様書ひな形.XLSX";
				if (File.Exists(filename_form) == false)
				{
					MessageBox.Show("納入仕様書ひな形.XLSX\nが見つかりません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The question asks whether to cancel; Cancel stops here and OK goes on to start
				// Excel.
				DialogResult dr = MessageBox.Show("Excelが自動的に起動します。取り消しますか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.Cancel) return;
				#endregion

				// The date chosen here becomes issueDate, which FillSheet1 writes; cancelling the
				// dialog ends the command.
				cwd = new DateDialog();
				cwd.ShowDialog();
				if (cwd.Cancel == true) return;
				this.issueDate = cwd.Date;

				#region 保存先のファイル名・フォルダを決める

				this.saveFileDialog.Filter = "ExcelファイルXLSX(*.XLSX)|*.XLSX";

				if (Directory.Exists(this.quote.CurrentJobFolder) == true) this.saveFileDialog.InitialDirectory = this.quote.CurrentJobFolder;
				else if (Directory.Exists(this.quote.JobFolder) == true) this.saveFileDialog.InitialDirectory = this.quote.JobFolder;
				else this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

				// The suggested output name comes from the source file, else from the current
				// file, with the delivery-spec suffix appended.
				if (File.Exists(this.sourceFileName)) this.saveFileDialog.FileName = SolarQuote.GetFirstPathSegment(this.sourceFileName) + "納入仕様書";
				else if (File.Exists(this.currentFileName)) this.saveFileDialog.FileName = SolarQuote.GetFirstPathSegment(this.currentFileName) + "納入仕様書";
				else this.saveFileDialog.FileName = string.Empty;

				if (this.saveFileDialog.ShowDialog() != DialogResult.OK) return;
				#endregion

				// The bar runs 0 to 4: 1 after the template copy, 2 after the workbook opens, then
				// one step per worksheet.
				cqo = new ProgressDialog();
				cqo.ShowCancelButton = false;
				cqo.PgbMin = 0;
				cqo.PgbMax = 4;
				cqo.Show();
				cqo.Refresh();

				#region ひな形ファイルをコピーして開く

				// Any existing output file is deleted before the template is copied over its path,
				// so the workbook always starts from a fresh template.
				if (File.Exists(this.saveFileDialog.FileName)) File.Delete(this.saveFileDialog.FileName);

				str = this.saveFileDialog.FileName;

				File.Copy(filename_form, str, true);

				cqo.PgbValue = 1;

				// Excel stays hidden and alerts are off so SaveAs and Close below overwrite
				// without prompting.
				exa = new Microsoft.Office.Interop.Excel.Application();
				exa.Visible = false;
				exa.DisplayAlerts = false;

				xbs = exa.Workbooks;

				xbk = xbs.Open(str,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

				xss = xbk.Worksheets;
				cqo.PgbValue = 2;


				// The Worksheets collection is 1-based, hence i + 1. Only sheets with these exact
				// names are filled; any others are left as in the template.
				for (int i = 0; i < xss.Count; i++)
				{
					cqo.PgbValue += 1;
					cqo.Refresh();

					xst = (Microsoft.Office.Interop.Excel.Worksheet)xss[i + 1];
					if (xst.Name == "仕様納入様式１") this.FillSheet1(xst);
					else if (xst.Name == "仕様納入様式２") this.FillSheet2(xst);
				}

				#endregion

				// Saved back to the same path in the default workbook format; Close in finally
				// then saves again to that path.
				xbk.SaveAs(str, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookDefault, null, null, null, null, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Cleanup releases child COM objects before their parents (sheet, sheets,
				// workbook, workbooks, then the application) and restores alerts before Quit so
				// the Excel process can exit.
				if (cqo != null)
					cqo.Dispose();
				if (cwd != null)
					cwd.Dispose();

				this.ReleaseComObject(xst);
				this.ReleaseComObject(xss);

				if (xbk != null)
					xbk.Close(true, str, false);

				this.ReleaseComObject(xbk);
				this.ReleaseComObject(xbs);

				if (exa != null)
				{
					exa.DisplayAlerts = true;
					exa.Quit();
				}

				this.ReleaseComObject(exa);
			}
		}

		/// <summary>
		/// 消費税の税率を変更する
		/// </summary>
		private void TaxRate_Click(object sender, EventArgs e)
		{
			// The dialog is seeded with the current rate only when the label holds a number;
			// otherwise it keeps its own default.
			ValueInputForm teb = null;

			try
			{
				teb = new ValueInputForm();

				if (Information.IsNumeric(taxRateLabel.Text) == true)
					teb.Value = Convert.ToDecimal(taxRateLabel.Text);

				teb.ShowDialog();

				if (teb.Cancel == true) return;
				// Both the label and the quote are updated. WriteFile and FillSheet1 read the rate
				// from the label text, not from the quote.
				taxRateLabel.Text = teb.Value.ToString();
				this.quote.ConsumptionTaxRate = teb.Value;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (teb != null)
					teb.Dispose();
			}
		}

		/// <summary>
		/// 書類を閉じる
		/// </summary>
		private void Exit_Click(object sender, EventArgs e)
		{
			// Close goes through FormClosing, so unsaved changes still prompt.
			this.Close();
		}

		/// <summary>
		/// コピーする
		/// </summary>
		private void Copy_Click(object sender, EventArgs e)
		{
			// Puts the result of the grid's SetClipEx(true) on the clipboard; reachable from the
			// Edit menu and the grid's context menu.
			Clipboard.SetDataObject(this.grid.SetClipEx(true));
		}

		/// <summary>
		/// 作業エリアのすべてのセルのロックを解除する
		/// </summary>
		private void Unlock_Click(object sender, EventArgs e)
		{
			// Column 7 is made editable only for the ClearEx call and locked again right after, so
			// users still cannot type into the computed total column.
			this.grid.Cols[7].AllowEditing = true;
			this.grid.ClearEx(true);
			this.grid.Cols[7].AllowEditing = false;
			this.isModified = true;

			// After clearing, each row in the normalized selection (r1 <= r2) gets the same ID
			// value that AddBlankRows gives to blank rows.
			CellRange sc = this.grid.Selection;

			if (sc.IsValid == false) return;

			sc.Normalize();
			for (int i = sc.r1; i <= sc.r2; i++)
			{
				this.grid[i, "ID"] = "穁窜穃";
			}
			// Rebinding rebuilds the grand-total row and captions, and TopRow = 1 scrolls back to
			// the first data row.
			this.ShowGrid();
			this.grid.TopRow = 1;
		}

		/// <summary>
		/// 作業フォルダを開く
		/// </summary>
		private void WorkFolder_Click(object sender, EventArgs e)
		{
			try
			{
				// The folder is the "work" subfolder of the executable's folder; Process.Start on
				// a folder path opens it in the shell.
				string folder = Application.StartupPath + @"\work";
				if (Directory.Exists(folder))
				{
					System.Diagnostics.Process.Start(folder);
				}
				else
				{
					MessageBox.Show(folder + "\nが見つかりません。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// バージョン情報を表示する
		/// </summary>
		private void About_Click(object sender, EventArgs e)
		{
			// Shown modally and disposed as soon as it closes.
			AboutForm cwb = new AboutForm(this.quote);
			cwb.ShowDialog();
			cwb.Dispose();
		}

		#region 商品仕様書作成・入力補助用

		/// <summary>
		/// マウスが移動したら
		/// </summary>
		private void Grid_MouseMove(object sender, MouseEventArgs e)
		{
			int row = this.grid.MouseRow;
			int col = this.grid.MouseCol;

			// Row 0 (captions) and column 0 (row headers) are skipped, so hovering there leaves
			// the last hint in place.
			if (row > 0 && col > 0)
			{
				switch (col)
				{
					case 1:
						statusStrip.Items[0].Text = "入力対象製品を全て表示";
						break;
					case 2:
						statusStrip.Items[0].Text = "＋印は取消（数を増やす）";
						break;
					case 3:
						statusStrip.Items[0].Text = "−印は取消（数を減らす）";
						break;
					case 4:
						statusStrip.Items[0].Text = string.Empty;
						break;
					case 5:
						statusStrip.Items[0].Text = string.Empty;
						break;
					case 6:
						statusStrip.Items[0].Text = string.Empty;
						break;
					case 7:
						statusStrip.Items[0].Text = "すべてのセルのロックを解除する";
						break;
					default:
						statusStrip.Items[0].Text = string.Empty;
						break;
				}
			}
		}

		/// <summary>
		/// マウスが外へ出たら
		/// </summary>
		private void Grid_MouseLeave(object sender, EventArgs e)
		{
			statusStrip.Items[0].Text = string.Empty;
		}

		/// <summary>
		/// 行・列が変わったら
		/// </summary>
		private void Grid_RowColChange(object sender, EventArgs e)
		{
			// Columns 1 to 3 hold Japanese text, so the IME switches to Hiragana there and is
			// turned off in the numeric columns.
			if (this.grid.Col < 4) this.grid.ImeMode = ImeMode.Hiragana;
			else this.grid.ImeMode = ImeMode.Off;
		}

		/// <summary>
		/// コンボボックスを編集するかどうか
		/// </summary>
		private void Grid_SetupEditor(object sender, RowColEventArgs e)
		{
			// Only combo editors are adjusted; the drop-down is made as wide as the column so long
			// names stay readable.
			if ((this.grid.Editor is ComboBox) == false) return;
			ComboBox cb = (ComboBox)this.grid.Editor;
			cb.DropDownWidth = this.grid.Cols[e.Col].WidthDisplay;
		}

		/// <summary>
		/// 編集する前に
		/// </summary>
		private void Grid_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Rows 0 and 1 are skipped. A column's ComboList is shared by every row, so it is
			// rebuilt here from the current row's values each time editing starts.
			if (e.Row < 2) return;

			string item, klass = string.Empty;

			// Column 2 (機種) lists the distinct names for this row's category; with no category the
			// previous list stays.
			if (e.Col == 2)
			{
				item = this.grid[e.Row, "仕様漏れ項目"].ToString();
				if (item != string.Empty)
				{
					this.grid.Cols["機種"].ComboList = this.quote.BuildBracedList(this.quote.GetDistinctProductNames(item), false);
				}
			}
			else if (e.Col == 3)
			{
				item = this.grid[e.Row, "仕様漏れ項目"].ToString();
				klass = this.grid[e.Row, "機種"].ToString();
				if (item != string.Empty && klass != string.Empty)
				{
					// Column 3 (品名) lists names filtered by both category and 機種, so both must be
					// chosen first.
					this.grid.Cols["品名"].ComboList = this.quote.BuildBracedList(this.quote.GetFilteredProductNames(item, klass), false);
				}
			}
		}

		/// <summary>
		/// 編集した後に
		/// </summary>
		private void Grid_AfterEdit(object sender, RowColEventArgs e)
		{
			// Same row guard as BeforeEdit; any edit below it marks the form as modified, even if
			// the value did not change.
			if (e.Row < 2) return;

			this.isModified = true;

			string item = this.grid[e.Row, "仕様漏れ項目"].ToString();
			string klass = this.grid[e.Row, "機種"].ToString();
			string name = this.grid[e.Row, "品名"].ToString();

			// Only a 品名 edit (column 3) fetches the unit price, and only when category, 機種 and 品名
			// are all filled.
			if (e.Col == 3)
			{
				if (item != string.Empty && klass != string.Empty && name != string.Empty)
					this.grid[e.Row, "単価"] = this.quote.GetMatchedPrice(item, klass, name);
			}

			if (item != string.Empty)
			{
				// The ID always follows the row's category, so changing the category also changes
				// its ID.
				this.grid[e.Row, "ID"] = this.GetItemId(item);
			}

			// The total is recomputed only when both price and quantity are numeric, e.g. 1,200 ×
			// 3 = 3,600. The grand total is then cleared and rebuilt over column 7 so it reflects
			// the new total without stacking a second total row.
			if (Information.IsNumeric(this.grid[e.Row, "単価"]) == true &&
				Information.IsNumeric(this.grid[e.Row, "数量"]) == true)
			{
				decimal tanka = Convert.ToDecimal(this.grid[e.Row, "単価"]);
				int kazu = Convert.ToInt32(this.grid[e.Row, "数量"]);
				this.grid[e.Row, "合計（税抜き）"] = tanka * kazu;
				this.grid.Subtotal(AggregateEnum.Clear);
				this.grid.Subtotal(AggregateEnum.Sum, 0, 0, 0, 7, "合　計");
			}
		}

		/// <summary>
		/// イベントを割り当てる
		/// </summary>
		private void AttachEvents()
		{
			// All grid and menu handlers are wired here rather than in the designer; called once
			// from Load's finally, so calling it again would attach every handler twice.
			this.openMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.openButton.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.saveAsMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.saveAsButton.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.saveMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.saveButton.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.printMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.printButton.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.createSheetMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.createSheetButton.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.taxRateMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.taxRateButton.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.exitMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.copyMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.unlockMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.workFolderMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
			this.aboutMenuItem.MouseEnter += new EventHandler(MenuItem_MouseEnter);

			this.openMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.openButton.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.saveAsMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.saveAsButton.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.saveMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.saveButton.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.printMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.printButton.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.createSheetMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.createSheetButton.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.taxRateMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.taxRateButton.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.exitMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.copyMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.unlockMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.workFolderMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
			this.aboutMenuItem.MouseLeave += new EventHandler(MenuItem_MouseLeave);

			this.openMenuItem.Click += new EventHandler(OpenFile_Click);
			this.openButton.Click += new EventHandler(OpenFile_Click);

			this.saveAsMenuItem.Click += new EventHandler(SaveAs_Click);
			this.saveAsButton.Click += new EventHandler(SaveAs_Click);

			this.saveMenuItem.Click += new EventHandler(Save_Click);
			this.saveButton.Click += new EventHandler(Save_Click);

			this.printMenuItem.Click += new EventHandler(Print_Click);
			this.printButton.Click += new EventHandler(Print_Click);

			this.createSheetMenuItem.Click += new EventHandler(CreateSheet_Click);
			this.createSheetButton.Click += new EventHandler(CreateSheet_Click);

			this.taxRateMenuItem.Click += new EventHandler(TaxRate_Click);
			this.taxRateButton.Click += new EventHandler(TaxRate_Click);

			this.exitMenuItem.Click += new EventHandler(Exit_Click);

			this.copyMenuItem.Click += new EventHandler(Copy_Click);
			this.copyContextMenuItem.Click += new EventHandler(Copy_Click);

			this.unlockMenuItem.Click += new EventHandler(Unlock_Click);
			this.unlockContextMenuItem.Click += new EventHandler(Unlock_Click);

			this.workFolderMenuItem.Click += new EventHandler(WorkFolder_Click);

			this.aboutMenuItem.Click += new EventHandler(About_Click);

			this.grid.MouseMove += new MouseEventHandler(Grid_MouseMove);
			this.grid.MouseLeave += new EventHandler(Grid_MouseLeave);
			this.grid.RowColChange += new EventHandler(Grid_RowColChange);
			this.grid.SetupEditor += new RowColEventHandler(Grid_SetupEditor);
			this.grid.BeforeEdit += new RowColEventHandler(Grid_BeforeEdit);
			this.grid.AfterEdit += new RowColEventHandler(Grid_AfterEdit);
		}

		#endregion

		/// <summary>
		/// ワーク用テーブルを作る
		/// </summary>
		private void CreateTables()
		{
			// Column names must match the names used by grid lookups, Select filters and ReadFile,
			// because saved files are matched to these tables by table and column name.
			DataColumn dco = null;

			try
			{
				this.headerTable = new DataTable("見積納入仕様書");
				dco = new DataColumn("保存日付", typeof(string));
				this.headerTable.Columns.Add(dco);
				dco = new DataColumn("担当者", typeof(string));
				this.headerTable.Columns.Add(dco);
				dco = new DataColumn("消費税", typeof(decimal));
				this.headerTable.Columns.Add(dco);

				dco = new DataColumn("図面番号", typeof(string));
				this.headerTable.Columns.Add(dco);
				dco = new DataColumn("工事名", typeof(string));
				this.headerTable.Columns.Add(dco);
				dco = new DataColumn("納入先", typeof(string));
				this.headerTable.Columns.Add(dco);
				dco = new DataColumn("納入先住所", typeof(string));
				this.headerTable.Columns.Add(dco);
				dco = new DataColumn("納期", typeof(DateTime));
				this.headerTable.Columns.Add(dco);

				// 作業エリアのテーブル
				this.workTable = new DataTable("Prf");
				dco = new DataColumn("仕様漏れ項目", typeof(string));
				this.workTable.Columns.Add(dco);
				dco = new DataColumn("機種", typeof(string));
				this.workTable.Columns.Add(dco);
				dco = new DataColumn("品名", typeof(string));
				this.workTable.Columns.Add(dco);
				dco = new DataColumn("型番", typeof(string));
				this.workTable.Columns.Add(dco);
				dco = new DataColumn("単価", typeof(decimal));
				this.workTable.Columns.Add(dco);
				dco = new DataColumn("数量", typeof(int));
				this.workTable.Columns.Add(dco);
				dco = new DataColumn("合計（税抜き）", typeof(decimal));
				this.workTable.Columns.Add(dco);
				dco = new DataColumn("ID", typeof(string));
				this.workTable.Columns.Add(dco);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 製品リストをワーク用テーブルに入れる
		/// </summary>
		private void LoadProducts()
		{
			// Each loop keeps only items on one layer and merges duplicates: a matching row gets
			// its quantity raised by one and its total reset to quantity × unit price. Three
			// identical panels thus end as one row with 数量 3 and 3 × price.
			try
			{
				if (this.workTable == null)
					return;

				int li = 0;

				// ソーラーパネル
				for (li = 0; li < this.canvas.Rectangles.Count; li++)
				{
					AnnotationBox crt = this.canvas.Rectangles[li];
					if (crt.Layer == RoofPart.SolarPanel.ToString())
					{
						// The category text is the same value that GetItemId compares against, so
						// the row's ID matches the category.
						string o0 = StringDecoder.Decode("夭靻卌ﲎﮜ慠輦");
						string o1 = Convert.ToString(crt.Info["品番"]);
						string o2 = crt.Name;
						decimal o3 = this.quote.GetMatchedPrice(o0, o1, o2);

						// Model and name come from the drawing and are quote-escaped before going
						// into the filter expression.
						string cmd = "[仕様漏れ項目]='" + o0 + "' and [機種]='" + EscapeFilterValue(o1) + "' and [品名]='" + EscapeFilterValue(o2) + "'";
						DataRow[] dr = this.workTable.Select(cmd, string.Empty, DataViewRowState.CurrentRows);
						if (dr.Length == 0)
						{
							DataRow drNew = this.workTable.NewRow();
							drNew["仕様漏れ項目"] = o0;
							drNew["機種"] = o1;
							drNew["品名"] = o2;
							drNew["単価"] = o3;
							drNew["数量"] = 1;
							drNew["合計（税抜き）"] = o3;
							drNew["ID"] = this.GetItemId(o0);
							this.workTable.Rows.Add(drNew);
						}
						else
						{
							int suryo = Convert.ToInt32(dr[0]["数量"]) + 1;
							dr[0]["数量"] = suryo;
							dr[0]["合計（税抜き）"] = suryo * o3;
						}
					}
				}

				// 電線（レール）
				for (li = 0; li < this.canvas.Lines.Count; li++)
				{
					LineAnnotation cpl = this.canvas.Lines[li];
					if (cpl.Layer == RoofPart.Rail.ToString())
					{
						string o0 = "棧瓦";
						string o1 = Convert.ToString(cpl.Info[StringDecoder.Decode("Hťɨͧѳ")]);
						string o2 = cpl.Name;
						// A rail is sized by its drawn length unless its Info holds 直径, which then
						// takes precedence.
						float osec = cpl.Length();
						if (cpl.Info.ContainsKey("直径")) osec = Convert.ToSingle(cpl.Info["直径"]);

						decimal o3 = this.quote.GetMatchedPrice(o0, o1, o2);
						string o4 = this.quote.FindMatchingValue(o0, o1, o2);

						// When the matched unit is "ｍ", the price is scaled by size / 1000: a size
						// of 2500 at 800 per unit gives 800 × 2.5 = 2,000.
						if (o4 == "ｍ") o3 = o3 * (decimal)(osec / 1000f);

						// Rails also match on 型番, which holds the size text, so rails of different
						// sizes get separate rows.
						string cmd = "[仕様漏れ項目]='" + o0 + "' and [機種]='" + EscapeFilterValue(o1) + "' and [品名]='" + EscapeFilterValue(o2) + "' and [型番]='" + osec.ToString() + "'";
						DataRow[] dr = this.workTable.Select(cmd, string.Empty, DataViewRowState.CurrentRows);
						if (dr.Length == 0)
						{
							DataRow drNew = this.workTable.NewRow();
							drNew["仕様漏れ項目"] = o0;
							drNew["機種"] = o1;
							drNew["品名"] = o2;
							drNew["型番"] = osec.ToString();
							drNew["単価"] = o3;
							drNew["数量"] = 1;
							drNew["合計（税抜き）"] = o3;
							drNew["ID"] = this.GetItemId(o0);
							this.workTable.Rows.Add(drNew);
						}
						else
						{
							int suryo = Convert.ToInt32(dr[0]["数量"]) + 1;
							dr[0]["数量"] = suryo;
							dr[0]["合計（税抜き）"] = suryo * o3;
						}
					}
				}

				// 電気機器
				for (li = 0; li < this.canvas.Points.Count; li++)
				{
					PointItem cpt = this.canvas.Points[li];
					if (cpt.Layer == RoofPart.Hardware.ToString())
					{
						string o0 = "鋼板瓦";
						string o1 = Convert.ToString(cpt.Info["品番"]);
						string o2 = cpt.Name;
						decimal o3 = this.quote.GetMatchedPrice(o0, o1, o2);

						string cmd = "[仕様漏れ項目]='" + o0 + "' and [機種]='" + EscapeFilterValue(o1) + "' and [品名]='" + EscapeFilterValue(o2) + "'";
						DataRow[] dr = this.workTable.Select(cmd, string.Empty, DataViewRowState.CurrentRows);

						if (dr.Length == 0)
						{
							DataRow drNew = this.workTable.NewRow();
							drNew["仕様漏れ項目"] = o0;
							drNew["機種"] = o1;
							drNew["品名"] = o2;
							drNew["単価"] = o3;
							drNew["数量"] = 1;
							drNew["合計（税抜き）"] = o3;
							drNew["ID"] = this.GetItemId(o0);
							this.workTable.Rows.Add(drNew);
						}
						else
						{
							int suryo = Convert.ToInt32(dr[0]["数量"]) + 1;
							dr[0]["数量"] = suryo;
							dr[0]["合計（税抜き）"] = suryo * o3;
						}
					}
				}
			}
			catch (Exception ex2)
			{
				// Errors are rethrown with the form name so EstimateForm_Load can show them in one
				// warning box.
				throw new ApplicationException(ex2.Message + ")" + this.Name + ".");
			}
			finally
			{
				// AcceptChanges marks the counted rows as unchanged, whether or not the loops
				// finished.
				this.workTable.AcceptChanges();
			}
		}

		/// <summary>
		/// 編集用に空行を追加する
		/// </summary>
		private void AddBlankRows()
		{
			try
			{
				if (this.workTable == null)
					return;

				// Twenty empty rows are added because ShowGrid turns off AllowAddNew; they are the
				// only place to type new lines. Each gets the blank-row ID, so FillSheet1 and
				// FillSheet2, which select rows whose ID is not null, include them.
				int max = 20;
				for (int li = 0; li < max; li++)
				{
					DataRow drNew = this.workTable.NewRow();
					drNew["ID"] = "穁窜穃";
					this.workTable.Rows.Add(drNew);
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + ")" + this.Name + ".");
			}
		}

		/// <summary>
		/// 納入仕様書1
		/// </summary>
		private void FillSheet1(Microsoft.Office.Interop.Excel.Worksheet xst)
		{
			// Writes to fixed cell addresses in the template, and releases each Range right after
			// its write so no cell reference is held on the COM side.
			Microsoft.Office.Interop.Excel.Range rg = null;

			try
			{
				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[4, 2];
				rg.Value2 = this.customerName;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[6, 7];
				rg.Value2 = this.orderNumber;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[8, 7];
				rg.Value2 = this.jobTitle;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[10, 7];
				rg.Value2 = this.customerAddress;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[12, 7];
				rg.Value2 = this.deliveryDate.ToString("yyyy年MM月dd日");
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[21, 38];
				rg.Value2 = this.issueDate.ToString("yyyy年MM月dd日");
				this.ReleaseComObject(rg);

				// Item rows start at sheet row 24; on reaching row 68 the output jumps to row 74,
				// and page and pos each go up by one.
				int no = 1;
				int row = 24;
				int pos = 1;
				int page = 1;

				DataRow[] dr = this.workTable.Select("ID is not Null", string.Empty, DataViewRowState.CurrentRows);

				for (int li = 0; li < dr.Length; li++)
				{
					DataRow drNew = dr[li];

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 2];
					rg.Value2 = no.ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 4];
					rg.Value2 = drNew["品名"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 12];
					rg.Value2 = drNew["機種"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 27];
					rg.Value2 = drNew["型番"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 32];
					rg.Value2 = drNew["数量"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 37];
					rg.Value2 = drNew["単価"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 42];
					rg.Value2 = drNew["合計（税抜き）"].ToString();
					this.ReleaseComObject(rg);

					no++;
					row = row + 1;
					if (row == 68)
					{
						row = 74;
						page++;
						pos++;
					}
				}

				// The tax is the value already in cell (19,14) times the rate / 100, e.g. 100,000
				// × 10 / 100 = 10,000, written to (21,14). A non-numeric rate label throws here
				// and is rethrown below.
				decimal kazei = Convert.ToDecimal(this.taxRateLabel.Text);
				decimal sokei = new decimal(0);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[19, 14];
				if (Information.IsNumeric(rg.Value2)) sokei = Convert.ToDecimal(rg.Value2);
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[21, 14];
				rg.Value2 = (sokei * kazei / 100).ToString();
				this.ReleaseComObject(rg);

				// A label "i.page" goes in column 37 at row 68 + 68 × (i − 1); with two pages that
				// gives "1.2" at row 68 and "2.2" at row 136.
				for (int i = 1; i <= pos; i++)
				{
					row = 68 + (68 * (i - 1));
					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 37];
					rg.Value2 = i.ToString() + "." + page.ToString();
					this.ReleaseComObject(rg);
				}
			}
			catch (Exception ex2)
			{
				throw new ApplicationException(ex2.Message + ")" + this.Name + ".");
			}
			finally
			{
				this.ReleaseComObject(rg);
			}
		}

		/// <summary>
		/// 納入仕様書2
		/// </summary>
		private void FillSheet2(Microsoft.Office.Interop.Excel.Worksheet xst)
		{
			// Same header cells as FillSheet1 but without the issue date; item rows start at 17,
			// wrap at 67 and omit price and total.
			Microsoft.Office.Interop.Excel.Range rg = null;

			try
			{
				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[4, 2];
				rg.Value2 = this.customerName;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[6, 7];
				rg.Value2 = this.orderNumber;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[8, 7];
				rg.Value2 = this.jobTitle;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[10, 7];
				rg.Value2 = this.customerAddress;
				this.ReleaseComObject(rg);

				rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[12, 7];
				rg.Value2 = this.deliveryDate.ToString("yyyy年MM月dd日");
				this.ReleaseComObject(rg);

				int no = 1;
				int row = 17;
				int pos = 1;
				int page = 1;

				DataRow[] dr = this.workTable.Select("ID is not Null", string.Empty, DataViewRowState.CurrentRows);

				for (int li = 0; li < dr.Length; li++)
				{
					DataRow drNew = dr[li];

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 2];
					rg.Value2 = no.ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 4];
					rg.Value2 = drNew["品名"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 12];
					rg.Value2 = drNew["機種"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 27];
					rg.Value2 = drNew["型番"].ToString();
					this.ReleaseComObject(rg);

					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 32];
					rg.Value2 = drNew["数量"].ToString();
					this.ReleaseComObject(rg);

					no++;
					row = row + 1;
					if (row == 67)
					{
						row = 74;
						page++;
						pos++;
					}
				}

				for (int i = 1; i <= pos; i++)
				{
					row = 67 + (68 * (i - 1));
					rg = (Microsoft.Office.Interop.Excel.Range)xst.Cells[row, 37];
					rg.Value2 = i.ToString() + "." + page.ToString();
					this.ReleaseComObject(rg);
				}
			}
			catch (Exception ex2)
			{
				throw new ApplicationException(ex2.Message + ")" + this.Name + ".");
			}
			finally
			{
				this.ReleaseComObject(rg);
			}
		}

		/// <summary>
		/// id
		/// </summary>
		private string GetItemId(string str)
		{
			// Returns a fixed code for each known category text and one fallback code for any
			// other text, including empty.
			string wkID;
			if (str == StringDecoder.Decode("夭靻卌ﲎﮜ慠輦")) wkID = "2İ";
			else if (str == "棧瓦") wkID = "2ĳ";
			else if (str == "鋼板瓦") wkID = "2Ĳ";
			else if (str == "蓄電池") wkID = "2ĵ";
			else if (str == "蓄電池コントローラ") wkID = "2Ĵ";
			else if (str == "パワーコンデショナ") wkID = "2ķ";
			else wkID = "3ı";
			return wkID;
		}

		/// <summary>
		/// 抽出条件の値を引用符付きで使えるようにする
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			// Doubles single quotes so a value can sit inside '...' in a DataTable filter: O'Neil
			// becomes O''Neil. Null becomes an empty string.
			if (value == null) return string.Empty;
			return value.Replace("'", "''");
		}

		/// <summary>
		/// テンポラリファイルを読み込む
		/// </summary>
		private void ReadFile(string str)
		{
			// Reads a DataSet saved by WriteFile. DTD processing is turned off, and the schema
			// file next to the executable, when present, is loaded before the data so column types
			// come from it.
			DataSet ds = null;
			FileStream cfs = null;
			XmlTextReader xre = null;

			try
			{
				ds = new DataSet("NetEner");
				cfs = new FileStream(str, FileMode.Open, FileAccess.Read);
				xre = new XmlTextReader(cfs);
				xre.DtdProcessing = DtdProcessing.Prohibit;

				string sf = Application.StartupPath + @"\NetEner.xsd";
				if (File.Exists(sf) == true) ds.ReadXmlSchema(sf);
				ds.ReadXml(xre);
				xre.Close();
				cfs.Close();

				#region 画面の設定

				// The header table is replaced only when the file contains one; its first row then
				// overwrites the staff, tax label and delivery fields. Convert.ToDateTime throws
				// on a missing or unparsable date, which aborts the read.
				if (ds.Tables.Contains("見積納入仕様書") == true)
				{
					this.headerTable.Clear();

					for (int li = 0; li < ds.Tables["見積納入仕様書"].Rows.Count; li++)
					{
						DataRow drNew = ds.Tables["見積納入仕様書"].Rows[li];
						this.headerTable.ImportRow(drNew);
					}

					if (this.headerTable.Rows.Count > 0)
					{
						DataRow dr = this.headerTable.Rows[0];
						this.savedDate = Convert.ToDateTime(dr["保存日付"]);
						this.staffName = dr["担当者"].ToString();

						this.taxRateLabel.Text = dr["消費税"].ToString();

						this.orderNumber = dr["図面番号"].ToString();
						this.jobTitle = dr["工事名"].ToString();
						this.customerName = dr["納入先"].ToString();
						this.customerAddress = dr["納入先住所"].ToString();
						this.deliveryDate = Convert.ToDateTime(dr["納期"]);
					}
				}

				#endregion

				#region ワーク用テーブルを作る

				// ImportRow copies each row into the existing work table, matching columns by
				// name, so the grid's column layout stays as CreateTables defined it.
				if (ds.Tables.Contains("Prf") == true)
				{
					this.workTable.Clear();

					for (int li = 0; li < ds.Tables["Prf"].Rows.Count; li++)
					{
						DataRow drNew = ds.Tables["Prf"].Rows[li];
						this.workTable.ImportRow(drNew);
					}
					this.ShowGrid();
				}

				#endregion
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + ")" + this.Name + ".");
			}
			finally
			{
				// The reader and stream are closed here too in case an exception came before the
				// explicit Close calls.
				if (ds != null)
					ds.Dispose();
				if (xre != null)
					if (xre.ReadState != ReadState.Closed) xre.Close();
				if (cfs != null)
					cfs.Close();
			}
		}

		/// <summary>
		/// 見積納入仕様書をテンポラリファイルに保存する
		/// </summary>
		private void WriteFile(string str)
		{
			DataSet ds = null;
			FileStream cfs = null;
			XmlTextWriter xwr = null;

			try
			{
				#region 日付と担当者を最新にする

				// On a first save a full header row is built from the form fields; afterwards only
				// the save date, staff and tax rate are refreshed, and the other header values
				// keep whatever ReadFile loaded.
				if (this.headerTable.Rows.Count == 0)
				{
					DataRow drNew = this.headerTable.NewRow();
					drNew["保存日付"] = System.DateTime.Today.ToString("yyyy/MM/dd");
					drNew["担当者"] = this.quote.MyName;
					drNew["消費税"] = Convert.ToDecimal(this.taxRateLabel.Text);
					drNew["図面番号"] = this.orderNumber;
					drNew["工事名"] = this.jobTitle;
					drNew["納入先"] = this.customerName;
					drNew["納入先住所"] = this.customerAddress;
					drNew["納期"] = this.deliveryDate;
					this.headerTable.Rows.Add(drNew);
				}
				else
				{
					DataRow drNew = this.headerTable.Rows[0];
					drNew["保存日付"] = System.DateTime.Today.ToString("yyyy/MM/dd");
					drNew["担当者"] = this.quote.MyName;
					drNew["消費税"] = Convert.ToDecimal(this.taxRateLabel.Text);
				}
				#endregion

				// 書き込むデータを用意する
				ds = new DataSet("NetEner");
				// Copies are added because a DataTable can belong to only one DataSet; disposing
				// ds afterwards leaves the form's own tables untouched.
				ds.Tables.Add(this.headerTable.Copy());		//見積納入仕様書
				ds.Tables.Add(this.workTable.Copy());		//作業エリアのテーブル

				// 書込
				cfs = new FileStream(str, FileMode.Create);
				xwr = new XmlTextWriter(cfs, Encoding.GetEncoding("UTF-8"));
				xwr.Formatting = System.Xml.Formatting.Indented;
				xwr.WriteStartDocument();
				ds.WriteXml(xwr);
				xwr.Close();
				cfs.Close();
			}
			catch (Exception ex2)
			{
				throw new ApplicationException(ex2.Message + ")" + this.Name + ".");
			}
			finally
			{
				if (ds != null)
					ds.Dispose();
				if (xwr != null)
					if (xwr.WriteState != WriteState.Closed) xwr.Close();
				if (cfs != null)
					cfs.Close();
			}
		}

		/// <summary>
		/// ワーク用テーブルへ必要データを追加して画面に表示する
		/// </summary>
		private void ShowGrid()
		{
			try
			{
				// Redrawing stays off while the data view is rebound and styled; finally turns it
				// back on even after a failure.
				this.grid.Redraw = false;

				string filter = string.Empty;
				string sort = "仕様漏れ項目";
				// The view sorts by category and shows current rows only; edits made through the
				// grid go straight into workTable.
				DataView dv = new DataView(this.workTable, filter, sort, DataViewRowState.CurrentRows);
				this.grid.DataSource = dv;

				#region 表示設定

				this.grid.ShowCursor = true;
				this.grid.ShowErrors = true;
				this.grid.HighLight = HighLightEnum.Always;
				this.grid.Styles.Alternate.BackColor = Color.Ivory;
				this.grid.AllowAddNew = false;
				this.grid.AllowEditing = true;
				this.grid.AllowDelete = false;
				this.grid.AllowSorting = AllowSortingEnum.None;
				this.grid.AllowDragging = AllowDraggingEnum.None;

				this.grid.Subtotal(AggregateEnum.Clear);
				this.grid.SubtotalPosition = SubtotalPositionEnum.BelowData;
				this.grid.Subtotal(AggregateEnum.Sum, 0, 0, 0, 7, "合　計");
				this.grid[0, 0] = "　";
				this.grid[0, 1] = "仕様漏れ項目";
				this.grid[0, 2] = "機　種";
				this.grid[0, 3] = "品　名";
				this.grid[0, 4] = "型　番";
				this.grid[0, 5] = "単　価";
				this.grid[0, 6] = "数　量";
				this.grid[0, 7] = "四捨五入";
				this.grid[0, 8] = "保存サイン";
				// Positive values show with thousands separators, negatives in parentheses and
				// zero as blank: 3600 → "3,600", −50 → "(50)", 0 → "".
				this.grid.Cols[5].Format = "#,##0;(#,##0);''";
				this.grid.Cols[7].Format = "#,##0;(#,##0);''";

				for (int li = 1; li < this.grid.Cols.Count; li++)
				{
					this.grid.Cols[li].TextAlignFixed = TextAlignEnum.CenterCenter;
					this.grid.Cols[li].TextAlign = TextAlignEnum.RightCenter;
				}

				this.grid.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
				this.grid.Cols[2].TextAlign = TextAlignEnum.LeftCenter;
				this.grid.Cols[3].TextAlign = TextAlignEnum.LeftCenter;
				this.grid.Cols["仕様漏れ項目"].ComboList = this.quote.BuildBracedList(this.quote.GetOtherProductNames(), false);
				// The total column is read-only because AfterEdit computes it from price and
				// quantity.
				this.grid.Cols["合計（税抜き）"].AllowEditing = false;
				this.grid.Cols[0].Width = 20;
				this.grid.Cols[1].Width = 100;
				this.grid.Cols[2].Width = 100;
				this.grid.Cols[3].Width = 150;
				this.grid.Cols[4].Width = 70;
				this.grid.Cols[5].Width = 70;
				this.grid.Cols[6].Width = 70;
				this.grid.Cols[7].Width = 70;
				this.grid.Cols[8].Visible = false;
				this.grid.Rows.MinSize = 19;
				#endregion
			}
			catch (Exception ex)
			{
				// The original exception is kept as the inner exception.
				string str = ex.Message + ")" + this.Name + ".";
				throw new ApplicationException(str, ex);
			}
			finally
			{
				this.grid.Redraw = true;
			}
		}

		/// <summary>
		/// 実体の開放
		/// </summary>
		private void ReleaseComObject(object obj)
		{
			// Null and non-COM objects are ignored, so callers can pass any of their references
			// without checking. Marshal.ReleaseComObject decrements the wrapper's reference count.
			if (obj == null || !Marshal.IsComObject(obj)) return;
			Marshal.ReleaseComObject(obj);
			obj = null;
		}

		/// <summary>
		/// 作業エリアのテーブルのチェックテスト
		/// </summary>
		private bool ValidateTable()
		{
			// Stale errors are cleared first. A row fails only when it has a category but no total
			// and its price or quantity is not numeric; for example a chosen category with an
			// empty 数量 gets a column error, which the grid shows through ShowErrors.
			bool flg = true;

			SolarQuote.ClearTableErrors(this.workTable);

			for (int li = 0; li < this.workTable.Rows.Count; li++)
			{
				DataRow drNew = this.workTable.Rows[li];
				if (drNew["合計（税抜き）"].ToString() == string.Empty && drNew["仕様漏れ項目"].ToString() != string.Empty)
				{
					if (Information.IsNumeric(drNew["単価"]) == false)
					{
						flg = false;
						drNew.SetColumnError("単価", "単価未入力です");
					}

					if (Information.IsNumeric(drNew["数量"]) == false)
					{
						flg = false;
						drNew.SetColumnError("数量", "数量未入力です");
					}
				}
			}
			// False when any row failed; the save and sheet commands stop on false.
			return flg;
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((this.components != null))
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);

			// The two tables are not owned by components, so they are disposed here after the base
			// form.
			if (this.headerTable != null) this.headerTable.Dispose();
			if (this.workTable != null) this.workTable.Dispose();
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateForm));
			this.grid = new SYRALIO.C1FlexGridEx();
			this.gridContextMenu = new ContextMenuStrip(this.components);
			this.copyContextMenuItem = new ToolStripMenuItem();
			this.unlockContextMenuItem = new ToolStripMenuItem();
			this.errorProvider = new ErrorProvider(this.components);
			this.openFileDialog = new OpenFileDialog();
			this.toolStrip = new ToolStrip();
			this.openButton = new ToolStripButton();
			this.saveAsButton = new ToolStripButton();
			this.saveButton = new ToolStripButton();
			this.printButton = new ToolStripButton();
			this.createSheetButton = new ToolStripButton();
			this.taxRateCaptionLabel = new ToolStripLabel();
			this.taxRateLabel = new ToolStripLabel();
			this.taxRateButton = new ToolStripButton();
			this.menuStrip = new MenuStrip();
			this.fileMenu = new ToolStripMenuItem();
			this.openMenuItem = new ToolStripMenuItem();
			this.saveAsMenuItem = new ToolStripMenuItem();
			this.saveMenuItem = new ToolStripMenuItem();
			this.printMenuItem = new ToolStripMenuItem();
			this.createSheetMenuItem = new ToolStripMenuItem();
			this.taxRateMenuItem = new ToolStripMenuItem();
			this.fileSeparator = new ToolStripSeparator();
			this.exitMenuItem = new ToolStripMenuItem();
			this.editMenu = new ToolStripMenuItem();
			this.copyMenuItem = new ToolStripMenuItem();
			this.unlockMenuItem = new ToolStripMenuItem();
			this.otherMenu = new ToolStripMenuItem();
			this.workFolderMenuItem = new ToolStripMenuItem();
			this.aboutMenuItem = new ToolStripMenuItem();
			this.saveFileDialog = new SaveFileDialog();
			this.statusStrip = new StatusStrip();
			this.statusLabel = new ToolStripStatusLabel();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.gridContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			base.SuspendLayout();
			this.grid.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			this.grid.ColumnInfo = resources.GetString("this.ajg.ColumnInfo");
			this.grid.ContextMenuStrip = this.gridContextMenu;
			this.grid.Location = new System.Drawing.Point(5, 70);
			this.grid.Name = "ajg";
			this.grid.Rows.DefaultSize = 18;
			this.grid.Size = new System.Drawing.Size(690, 390);
			this.grid.StyleInfo = resources.GetString("ajg.StyleInfo");
			this.grid.TabIndex = 0;
			this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
									this.copyContextMenuItem,
									this.unlockContextMenuItem});
			this.gridContextMenu.Name = "contextMenuStrip1";
			this.gridContextMenu.Size = new System.Drawing.Size(166, 48);
			this.copyContextMenuItem.Name = "toolStripMenuItem5";
			this.copyContextMenuItem.ShortcutKeys = (Keys.C | Keys.Control);
			this.copyContextMenuItem.Size = new System.Drawing.Size(165, 22);
			this.copyContextMenuItem.Text = "コピー(&C)";
			this.unlockContextMenuItem.Name = "toolStripMenuItem6";
			this.unlockContextMenuItem.ShortcutKeys = (Keys.L | Keys.Control);
			this.unlockContextMenuItem.Size = new System.Drawing.Size(165, 22);
			this.unlockContextMenuItem.Text = "全セルのロックを解除(&L)";
			this.errorProvider.ContainerControl = this;
			this.toolStrip.AutoSize = false;
			this.toolStrip.BackColor = System.Drawing.Color.SeaShell;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
									this.openButton,
									this.saveAsButton,
									this.saveButton,
									this.printButton,
									this.createSheetButton,
									this.taxRateCaptionLabel,
									this.taxRateLabel,
									this.taxRateButton});
			this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip.Location = new System.Drawing.Point(0, 26);
			this.toolStrip.Name = "toolStrip1";
			this.toolStrip.RenderMode = ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(704, 40);
			this.toolStrip.TabIndex = 2;
			this.openButton.AutoSize = false;
			this.openButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.openButton.Image = ((System.Drawing.Image)(resources.GetObject("ajj.Image")));
			this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openButton.Name = "toolStripButton1";
			this.openButton.Size = new System.Drawing.Size(40, 40);
			this.openButton.ToolTipText = "書類を開く";
			this.saveAsButton.AutoSize = false;
			this.saveAsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.saveAsButton.Image = ((System.Drawing.Image)(resources.GetObject("ajk.Image")));
			this.saveAsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveAsButton.Name = "toolStripButton2";
			this.saveAsButton.Size = new System.Drawing.Size(40, 40);
			this.saveAsButton.ToolTipText = "保存されている内容に戻す";
			this.saveButton.AutoSize = false;
			this.saveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("ajl.Image")));
			this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveButton.Name = "toolStripButton3";
			this.saveButton.Size = new System.Drawing.Size(40, 40);
			this.saveButton.ToolTipText = "上書き保存";
			this.printButton.AutoSize = false;
			this.printButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("ajm.Image")));
			this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printButton.Name = "toolStripButton4";
			this.printButton.Size = new System.Drawing.Size(40, 40);
			this.printButton.ToolTipText = "書類を印刷";
			this.createSheetButton.AutoSize = false;
			this.createSheetButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.createSheetButton.Image = ((System.Drawing.Image)(resources.GetObject("ajn.Image")));
			this.createSheetButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.createSheetButton.Name = "toolStripButton5";
			this.createSheetButton.Size = new System.Drawing.Size(40, 40);
			this.createSheetButton.ToolTipText = "見積書を作成する";
			this.taxRateCaptionLabel.AutoSize = false;
			this.taxRateCaptionLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.taxRateCaptionLabel.Name = "toolStripLabel1";
			this.taxRateCaptionLabel.Size = new System.Drawing.Size(80, 25);
			this.taxRateCaptionLabel.Text = "消費税率%";
			this.taxRateCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.taxRateLabel.AutoSize = false;
			this.taxRateLabel.AutoToolTip = true;
			this.taxRateLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.taxRateLabel.Name = "toolStripLabel2";
			this.taxRateLabel.Size = new System.Drawing.Size(20, 25);
			this.taxRateLabel.Text = "4";
			this.taxRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.taxRateLabel.ToolTipText = "消費税率を変更";
			this.taxRateButton.AutoSize = false;
			this.taxRateButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.taxRateButton.Image = ((System.Drawing.Image)(resources.GetObject("ajq.Image")));
			this.taxRateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.taxRateButton.Name = "toolStripButton6";
			this.taxRateButton.Size = new System.Drawing.Size(25, 25);
			this.taxRateButton.ToolTipText = "消費税率を変更";
			this.menuStrip.BackColor = System.Drawing.Color.SeaShell;
			this.menuStrip.Items.AddRange(new ToolStripItem[] {
									this.fileMenu,
									this.editMenu,
									this.otherMenu});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip1";
			this.menuStrip.RenderMode = ToolStripRenderMode.System;
			this.menuStrip.Size = new System.Drawing.Size(704, 26);
			this.menuStrip.TabIndex = 1;
			this.menuStrip.Text = "menuStrip1";
			this.fileMenu.AutoToolTip = true;
			this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
									this.openMenuItem,
									this.saveAsMenuItem,
									this.saveMenuItem,
									this.printMenuItem,
									this.createSheetMenuItem,
									this.taxRateMenuItem,
									this.fileSeparator,
									this.exitMenuItem});
			this.fileMenu.Name = "toolStripMenuItem1";
			this.fileMenu.Size = new System.Drawing.Size(61, 22);
			this.fileMenu.Text = "ファイル";
			this.fileMenu.ToolTipText = "ファイル";
			this.openMenuItem.AutoToolTip = true;
			this.openMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ajt.Image")));
			this.openMenuItem.Name = "toolStripMenuItem1_1";
			this.openMenuItem.Size = new System.Drawing.Size(190, 22);
			this.openMenuItem.Text = "書類を開く(&O)";
			this.openMenuItem.ToolTipText = "書類を開く";
			this.saveAsMenuItem.AutoToolTip = true;
			this.saveAsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ajv.Image")));
			this.saveAsMenuItem.Name = "toolStripMenuItem1_2";
			this.saveAsMenuItem.Size = new System.Drawing.Size(190, 22);
			this.saveAsMenuItem.Text = "保存されている内容に戻す(&W)";
			this.saveAsMenuItem.ToolTipText = "保存されている内容に戻す";
			this.saveMenuItem.AutoToolTip = true;
			this.saveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aju.Image")));
			this.saveMenuItem.Name = "toolStripMenuItem1_3";
			this.saveMenuItem.Size = new System.Drawing.Size(190, 22);
			this.saveMenuItem.Text = "上書き保存(&S)";
			this.saveMenuItem.ToolTipText = "上書き保存";
			this.printMenuItem.AutoToolTip = true;
			this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ajw.Image")));
			this.printMenuItem.Name = "toolStripMenuItem1_4";
			this.printMenuItem.Size = new System.Drawing.Size(190, 22);
			this.printMenuItem.Text = "書類を印刷(&P)";
			this.printMenuItem.ToolTipText = "書類を印刷";
			this.createSheetMenuItem.AutoToolTip = true;
			this.createSheetMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ajy.Image")));
			this.createSheetMenuItem.Name = "toolStripMenuItem1_5";
			this.createSheetMenuItem.Size = new System.Drawing.Size(190, 22);
			this.createSheetMenuItem.Text = "見積書を作成する(&Q)";
			this.createSheetMenuItem.ToolTipText = "見積書を作成する";
			this.taxRateMenuItem.AutoToolTip = true;
			this.taxRateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ajx.Image")));
			this.taxRateMenuItem.Name = "toolStripMenuItem1_6";
			this.taxRateMenuItem.Size = new System.Drawing.Size(190, 22);
			this.taxRateMenuItem.Text = "消費税の税率を変更する(&D)";
			this.taxRateMenuItem.ToolTipText = "";
			this.fileSeparator.Name = "toolStripSeparator2";
			this.fileSeparator.Size = new System.Drawing.Size(187, 6);
			this.exitMenuItem.AutoToolTip = true;
			this.exitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aka.Image")));
			this.exitMenuItem.Name = "toolStripMenuItem1_8";
			this.exitMenuItem.Size = new System.Drawing.Size(190, 22);
			this.exitMenuItem.Text = "終了(&X)";
			this.exitMenuItem.ToolTipText = "終了";
			this.editMenu.AutoToolTip = true;
			this.editMenu.DropDownItems.AddRange(new ToolStripItem[] {
									this.copyMenuItem,
									this.unlockMenuItem});
			this.editMenu.Name = "toolStripMenuItem2";
			this.editMenu.Size = new System.Drawing.Size(61, 22);
			this.editMenu.Text = "編集";
			this.editMenu.ToolTipText = "編集";
			this.copyMenuItem.AutoToolTip = true;
			this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("akc.Image")));
			this.copyMenuItem.Name = "toolStripMenuItem2_1";
			this.copyMenuItem.ShortcutKeys = (Keys.C | Keys.Control);
			this.copyMenuItem.Size = new System.Drawing.Size(165, 22);
			this.copyMenuItem.Text = "コピー(&C)";
			this.copyMenuItem.ToolTipText = "\'コピー\'";
			this.unlockMenuItem.AutoToolTip = true;
			this.unlockMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("akm.Image")));
			this.unlockMenuItem.Name = "nZkuE";
			this.unlockMenuItem.ShortcutKeys = (Keys.L | Keys.Control);
			this.unlockMenuItem.Size = new System.Drawing.Size(165, 22);
			this.unlockMenuItem.Text = "全セルのロックを解除(&L)";
			this.unlockMenuItem.ToolTipText = "全セルのロックを解除";
			this.otherMenu.AutoToolTip = true;
			this.otherMenu.DropDownItems.AddRange(new ToolStripItem[] {
									this.workFolderMenuItem,
									this.aboutMenuItem});
			this.otherMenu.Name = "toolStripMenuItem3";
			this.otherMenu.Size = new System.Drawing.Size(63, 22);
			this.otherMenu.Text = "その他";
			this.otherMenu.ToolTipText = "その他";
			this.workFolderMenuItem.AutoToolTip = true;
			this.workFolderMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ake.Image")));
			this.workFolderMenuItem.Name = "toolStripMenuItem3_1";
			this.workFolderMenuItem.ShortcutKeys = Keys.F1;
			this.workFolderMenuItem.Size = new System.Drawing.Size(160, 22);
			this.workFolderMenuItem.Text = "作業フォルダを開く(&F)";
			this.workFolderMenuItem.ToolTipText = "作業フォルダを開く";
			this.aboutMenuItem.AutoToolTip = true;
			this.aboutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("akf.Image")));
			this.aboutMenuItem.Name = "toolStripMenuItem3_2";
			this.aboutMenuItem.Size = new System.Drawing.Size(160, 22);
			this.aboutMenuItem.Text = "バージョン情報(&A)";
			this.aboutMenuItem.ToolTipText = "バージョン情報";
			this.statusStrip.BackColor = System.Drawing.Color.SeaShell;
			this.statusStrip.Items.AddRange(new ToolStripItem[] {
									this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 440);
			this.statusStrip.Name = "statusStrip1";
			this.statusStrip.Size = new System.Drawing.Size(704, 22);
			this.statusStrip.TabIndex = 3;
			this.statusLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.statusLabel.Name = "toolStripStatusLabel1";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SeaShell;
			base.ClientSize = new System.Drawing.Size(704, 462);
			base.Controls.Add(this.statusStrip);
			base.Controls.Add(this.toolStrip);
			base.Controls.Add(this.menuStrip);
			base.Controls.Add(this.grid);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			base.Name = "EstimateForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += new EventHandler(this.EstimateForm_Load);
			base.FormClosing += new FormClosingEventHandler(this.EstimateForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.gridContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		#endregion

	}
}
