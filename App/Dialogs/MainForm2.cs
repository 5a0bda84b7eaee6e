/*
 * Builds and shows a read-only grid of quote entries, one row per "ID,type" pair passed in through
 * the List setter, with print, copy, folder-open and dialog-launch menus. The constructor creates
 * the empty twelve-column DataTable, so List must be set before the form is shown, because the
 * Load handler DispSCB reads it. On Load, DispListaoutGrid runs a PanelLayout for each pair on a
 * scratch canvas to fill the table, DispGrid binds it through a DataView sorted by C.ID, and
 * EventAction then attaches every menu, link and grid handler. Once a row is selected, the link
 * opens a DetailForm for it, and later row changes push the new row to an open form named ホームForm.
 */
namespace App.Dialogs
{
	using C1.Win.C1FlexGrid;
	using Microsoft.VisualBasic;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;


	/// <summary>見積計算長さ一覧</summary>
	public class MainForm2: System.Windows.Forms.Form
	{
		/// <summary>ステータスストリップ</summary>
		private System.Windows.Forms.StatusStrip statusStrip1;
		/// <summary>ステータスラベル</summary>
		private System.Windows.Forms.ToolStripStatusLabel スラベル;
		/// <summary>メニュー</summary>
		private System.Windows.Forms.MenuStrip メニュ;
		/// <summary>メニューファイル</summary>
		private System.Windows.Forms.ToolStripMenuItem メニューファイル;
		/// <summary>印刷</summary>
		private System.Windows.Forms.ToolStripMenuItem メニュー印刷;
		/// <summary>閉じる</summary>
		private System.Windows.Forms.ToolStripMenuItem メニュー閉じる;
		/// <summary>見積汎計</summary>
		private System.Windows.Forms.ToolStripMenuItem メニュー汎計;
		/// <summary>見積構造計板情報作成</summary>
		private System.Windows.Forms.ToolStripMenuItem メニュー汎計寸法書作成;
		/// <summary>共通項目一括登録</summary>
		private System.Windows.Forms.ToolStripMenuItem メニュー汎計共通項目一括登録;
		/// <summary>編集</summary>
		private System.Windows.Forms.ToolStripMenuItem メニュー編集;
		/// <summary>見積一覧コピー</summary>
		private System.Windows.Forms.ToolStripMenuItem メニュー編集コピー;
		/// <summary>グリッド</summary>
		private SYRALIO.C1FlexGridEx c1FlexGridEx1;
		/// <summary>見積商品</summary>
		private System.Windows.Forms.LinkLabel 印刷;
		/// <summary>見積データ</summary>
		private SolarQuote pData = null;
		/// <summary>見積データテーブル</summary>
		private DataTable dataTable = null;
		/// <summary>見積データリスト</summary>
		private string strList = string.Empty;
		/// <summary>コンテナ</summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>コンストラクタ</summary>
		/// <param name="p">見積</param>
		public MainForm2(SolarQuote p)
		{
			InitializeComponent();
			// Kept for the PanelLayout runs and for the AboutForm and DetailForm dialogs opened
			// from this form.
			this.pData = p;

			// 見積一覧テーブルの作成
			this.CreateListaoutTable();
		} // End MainForm2


		#region メソッド

		/// <summary>見積データリスト</summary>
		public string List
		{
			// 参照
			set
			{
				// Write-only. The value is split on '|' into entries and each entry on ',' into ID
				// and type, as in "A1,X|B2,Y". It is read only during Load, so setting it
				// afterwards changes nothing on screen.
				this.strList = value;
			} // End set
		} // End List

		/// <summary>フォームロード時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DispSCB(object sender, System.EventArgs e)
		{
			// Errors from filling or binding the grid are shown in a message box instead of ending
			// the Load, so the form still opens, possibly with an empty grid.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + " - 見積一覧";
				// Repaints now so the wait cursor and new title appear before the slow per-entry
				// layout loop starts.
				this.Refresh();

				// 見積一覧データの作成
				this.DispListaoutGrid();

				// 画面に明細表示
				this.DispGrid();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// イベント処理
				this.EventAction();

				// Handlers are attached in finally, so the menus and grid events work even when
				// filling the grid failed.
				this.Cursor = Cursors.Default;
			}
		} // End フォームロード時

		/// <summary>スラベルマウスエンター時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void s印刷_MouseEnter(object sender, System.EventArgs e)
		{
			// The sender's Name decides the hint, so it matches only the link label whose Name is
			// set to 印刷. Items[0] is the single status label スラベル.
			Control ctl = (Control)sender;
			string strName = ctl.Name;

			switch (strName)
			{
				case ("印刷"):
					statusStrip1.Items[0].Text = "印刷する";
					break;
				default:
					statusStrip1.Items[0].Text = string.Empty;
					break;
			} // End switch
		} // End 印刷はマウスエンター時

		/// <summary>スラベルマウスリーブ時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void s印刷_MouseLeave(object sender, System.EventArgs e)
		{
			statusStrip1.Items[0].Text = string.Empty;
		} // End 印刷はマウスリーブ時

		/// <summary>印刷</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PrintGrid(object sender, System.EventArgs e)
		{
			try
			{
				string printHeader = "見積一覧";

				// Redraw and the cursor are turned off while printing and restored in finally,
				// even if the print dialog or printing throws.
				c1FlexGridEx1.Redraw = false;
				c1FlexGridEx1.ShowCursor = false;

				// 余白の設定
				c1FlexGridEx1.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 100;
				// PageSettings margins are in hundredths of an inch, so 100 gives one inch on each
				// side.
				c1FlexGridEx1.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 100;
				c1FlexGridEx1.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 100;
				c1FlexGridEx1.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 100;

				// 印刷時のフォント
				c1FlexGridEx1.PrintParameters.HeaderFont = new Font("ＭＳ 明朝", 12, FontStyle.Bold);

				// 印刷
				c1FlexGridEx1.PrintGrid(Application.ProductName, PrintGridFlags.ShowPrintDialog, printHeader, string.Empty);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				c1FlexGridEx1.ShowCursor = true;
				c1FlexGridEx1.Redraw = true;
			}
		} // End メニュー印刷

		/// <summary>閉じる</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Close(object sender, System.EventArgs e)
		{
			// Resolves to the parameterless Form.Close, not back to this two-argument handler, so
			// it does not recurse.
			this.Close();
		} // End メニュー閉じる

		/// <summary>見積リストコピーする</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CopyMeniu(object sender, System.EventArgs e)
		{
			// Puts whatever the grid's SetClipEx(true) returns on the clipboard. The menu item is
			// bound to Ctrl+C.
			Clipboard.SetDataObject(c1FlexGridEx1.SetClipEx(true));
		} // End メニュー編集コピー

		/// <summary>計板寸法書フォルダを開く</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenKFolder(object sender, System.EventArgs e)
		{
			try
			{
				// The folder is fixed as "holder" under the executable's directory. A missing
				// folder gives a message, not an exception.
				string dir = System.Windows.Forms.Application.StartupPath + "\\holder";
				if (System.IO.Directory.Exists(dir))
				{
					// A directory path passed to Process.Start is opened by the shell, usually in
					// a file-manager window.
					System.Diagnostics.Process.Start(dir);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(dir + "がありません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		} // End 計板寸法書フォルダを開く

		/// <summary>共通項目一括登録</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EntryCommandItem(object sender, System.EventArgs e)
		{
			AboutForm form = new AboutForm(this.pData);

			// Modal, so this form waits until the dialog is closed.
			form.ShowDialog();

			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// explicitly.
			form.Dispose();
		} // End メニュー汎計共通項目一括登録

		/// <summary>商品ボタンクリック時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ShohinShowForm(object sender, System.EventArgs e)
		{
			// 子フォーム
			DetailForm ホームForm = null;

			try
			{
				// 見積も選択していない場合
				if (this.c1FlexGridEx1.Row < 1)
				{
					// Row 0 is the header and -1 means no selection, so nothing opens until a data
					// row is current.
					return;
				}

				// 画面情報を取得
				string spName = this.c1FlexGridEx1[this.c1FlexGridEx1.Row, "C.Name"].ToString();
				// Cells are read by the bound column names from CreateListaoutTable. A null cell
				// makes ToString throw, and the catch below reports it.
				string spID = this.c1FlexGridEx1[this.c1FlexGridEx1.Row, "C.ID"].ToString();
				// Every click creates a new DetailForm, so repeated clicks can leave several open.
				ホームForm = new DetailForm(this.pData);
				// With this form as Owner, the detail form stays above it and is minimized and
				// closed along with it.
				ホームForm.Owner = this;
				ホームForm.Show();
				// Called after Show so the form's controls exist when shohin fills them.
				ホームForm.shohin(spName, spID);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		} // End アイコン商品画面

		/// <summary>グリッドマウス移動時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void c1FlexGridEx1_MouseMove(object sender, MouseEventArgs e)
		{
			// MouseCol is the grid column under the pointer. Columns 1 to 12 are the bound table
			// columns in CreateListaoutTable order, and -1 or 0 falls through to the clear at the
			// end.
			switch (c1FlexGridEx1.MouseCol)
			{
				case 1:
					// コード区分
					statusStrip1.Items[0].Text = "コード区分";
					return;
				case 2:
					// 名称
					statusStrip1.Items[0].Text = "名称";
					return;
				case 3:
					// W
					statusStrip1.Items[0].Text = string.Empty;
					return;
				case 4:
					// H
					statusStrip1.Items[0].Text = string.Empty;
					return;
				case 5:
					// 面積【W×H】
					statusStrip1.Items[0].Text = string.Empty;
					return;
				case 6:
					// 板厚
					statusStrip1.Items[0].Text = string.Empty;
					return;
				case 7:
					// 色
					statusStrip1.Items[0].Text = "色";
					return;
				case 8:
					// 個数
					statusStrip1.Items[0].Text = string.Empty;
					return;
				case 9:
					// 重量【W×H×t】
					statusStrip1.Items[0].Text = string.Empty;
					return;
				case 10:
					// 最大発電量【W×H×t】
					statusStrip1.Items[0].Text = string.Empty;
					return;
				case 11:
					// 個数×単価
					statusStrip1.Items[0].Text = "個数×単価";
					return;
				case 12:
					// W
					statusStrip1.Items[0].Text = string.Empty;
					return;
			} // End switch
			// Reached only for columns that no case handles, so the hint from a previous column
			// does not stay.
			statusStrip1.Items[0].Text = string.Empty;
		} // End c1FlexGridEx1_MouseMove

		/// <summary>グリッドマウスリーブ時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void c1FlexGridEx1_MouseLeave(object sender, System.EventArgs e)
		{
			statusStrip1.Items[0].Text = string.Empty;
		} // End c1FlexGridEx1_MouseLeave

		/// <summary>選択行変更時</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void c1FlexGridEx1_RowColChange(object sender, System.EventArgs e)
		{
			// Fires for column changes as well as row changes, so the open detail form may be
			// refreshed with the same row again.
			try
			{
				// 見積も選択していない場合
				if (this.c1FlexGridEx1.Row < 1)
				{
					return;
				}

				// 子フォームを取得
				Form fm = Application.OpenForms["ホームForm"];
				if (fm != null)
				{
					DetailForm ホームForm = (DetailForm)fm;

					// 画面情報を取得
					string spName = this.c1FlexGridEx1[this.c1FlexGridEx1.Row, "C.Name"].ToString();
					string spID = this.c1FlexGridEx1[this.c1FlexGridEx1.Row, "C.ID"].ToString();
					ホームForm.shohin(spName, spID);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		} // End c1FlexGridEx1_RowColChange

		/// <summary>イベント処理</summary>
		private void EventAction()
		{
			// Runs once per Load. A second call would subscribe every handler twice, and each
			// click would then run twice.
			印刷.MouseEnter += new EventHandler(s印刷_MouseEnter);
			印刷.MouseLeave += new EventHandler(s印刷_MouseLeave);
			メニュー印刷.Click += new EventHandler(PrintGrid);
			メニュー閉じる.Click += new EventHandler(Close);
			メニュー編集コピー.Click += new EventHandler(CopyMeniu);
			メニュー汎計寸法書作成.Click += new EventHandler(OpenKFolder);
			メニュー汎計共通項目一括登録.Click += new EventHandler(EntryCommandItem);
			// Clicking the link opens the detail form for the current row, not a print. Printing
			// is on the File menu.
			印刷.Click += new EventHandler(ShohinShowForm);

			// C1FlexGridEx1
			c1FlexGridEx1.MouseMove += new System.Windows.Forms.MouseEventHandler(c1FlexGridEx1_MouseMove);
			c1FlexGridEx1.MouseLeave += new System.EventHandler(c1FlexGridEx1_MouseLeave);
			c1FlexGridEx1.RowColChange += new System.EventHandler(c1FlexGridEx1_RowColChange);
		} // End イベント処理

		/// <summary>見積一覧テーブルの作成</summary>
		private void CreateListaoutTable()
		{
			DataColumn column = null;

			try
			{
				// The column order here fixes the grid column indices used by the MouseMove hints
				// and by every Cols[n] setting in DispGrid.
				dataTable = new DataTable();

				// 列１
				column = new DataColumn("C.ID", System.Type.GetType("System.String"));
				dataTable.Columns.Add(column);
				// 列２
				column = new DataColumn("C.Name", System.Type.GetType("System.String"));
				dataTable.Columns.Add(column);
				// 列３
				column = new DataColumn("CM.BuildingType", System.Type.GetType("System.String"));
				dataTable.Columns.Add(column);
				// 列４
				column = new DataColumn("CM.A", System.Type.GetType("System.Single"));
				dataTable.Columns.Add(column);
				// 列５
				column = new DataColumn("CM.B", System.Type.GetType("System.Single"));
				dataTable.Columns.Add(column);
				// 列６
				column = new DataColumn("CM.AB", System.Type.GetType("System.Decimal"));
				dataTable.Columns.Add(column);
				// 列７
				column = new DataColumn("CM.Color", System.Type.GetType("System.Int32"));
				// Int32 because DispListaoutGrid stores the integer count from DrawLayout in this
				// column.
				dataTable.Columns.Add(column);
				// 列８
				column = new DataColumn("CM.t", System.Type.GetType("System.Single"));
				dataTable.Columns.Add(column);
				// 列９
				column = new DataColumn("CM.Weight", System.Type.GetType("System.Single"));
				dataTable.Columns.Add(column);
				// 列１０
				column = new DataColumn("Watt.MaxWatt", System.Type.GetType("System.Single"));
				dataTable.Columns.Add(column);
				// 列１１
				column = new DataColumn("CM.Price", System.Type.GetType("System.Decimal"));
				dataTable.Columns.Add(column);
				// 列１２
				column = new DataColumn("■W/単 円", System.Type.GetType("System.Single"));
				dataTable.Columns.Add(column);
			}
			catch (Exception ex)
			{
				// Rethrown with ")", the form Name ("listaout" from InitializeComponent) and
				// "_motion" appended to the message. The constructor does not catch it, so the
				// form is not created.
				throw new System.ApplicationException(ex.Message + ")" + this.Name + "_motion");
			}
			finally
			{
				// 後始末
				if (column != null)
				{
					// Only the last column created is referenced here. It is still held in the
					// table's column collection.
					column.Dispose();
				}
			}
		} // End 見積一覧テーブルの作成

		/// <summary>見積一覧データを作成</summary>
		private void DispListaoutGrid()
		{
			ProgressDialog proForm = null;
			App.Drawing.DrawingCanvas scratchCanvas = null;

			try
			{
				// DrawLayout needs a canvas to draw on even though nothing is shown. One canvas is
				// reused for all entries and disposed in finally.
				scratchCanvas = new App.Drawing.DrawingCanvas();
				// データ件数分行う
				string[] sKeys = this.strList.Split('|');
				// プログレスバー
				proForm = new ProgressDialog();
				proForm.ShowCancelButton = false;
				proForm.PgbMin = 0;
				// The maximum counts every '|' entry, including malformed ones that are later
				// skipped, so the bar still ends at its maximum. An empty list gives one empty
				// entry, which is skipped.
				proForm.PgbMax = sKeys.Length;
				proForm.PgbValue = 0;
				proForm.Show();

				for (int i = 0; i < sKeys.Length; ++i)
				{
					proForm.PgbValue = i + 1;
					// Refresh forces a repaint because this loop blocks the message loop.
					proForm.Refresh();

					string[] sKey = sKeys[i].Split(',');
					// Entries without exactly one comma, such as "C3" or "A,B,C", are skipped and
					// add no row.
					if (sKey.Length != 2)
					{
						continue;
					}

					string sID = sKey[0];
					string sCMBuildingType = sKey[1];

					// The ID and type come from the list entry. The roof geometry, clearances and
					// layout options are copied from the shared quote for every row.
					PanelLayout keispan = new PanelLayout(this.pData, sID, sCMBuildingType);
					{
						keispan.RoofShape = this.pData.RoofShape;
						keispan.ALength = this.pData.ALength;
						keispan.BLength = this.pData.BLength;
						keispan.CLength = this.pData.CLength;
						keispan.RoofPoints = this.pData.RoofPoints;
						keispan.LeftClearance = this.pData.LeftClearance;
						keispan.RightClearance = this.pData.RightClearance;
						keispan.LowerClearance = this.pData.LowerClearance;
						keispan.UpperClearance = this.pData.UpperClearance;
						keispan.Zigzag = this.pData.Zigzag;
						keispan.LayoutStart = this.pData.LayoutStart;
						keispan.HClearance = this.pData.HClearance;
						keispan.VClearance = this.pData.VClearance;
					}

					// The returned value is used below as the number of panels placed, and it
					// multiplies every total column.
					int arrangeNum = keispan.DrawLayout(scratchCanvas, false);

					// データ行作成
					DataRow dr = dataTable.NewRow();

					dr["C.ID"] = sID;
					dr["C.Name"] = sCMBuildingType;
					dr["CM.BuildingType"] = keispan.SizeString;
					// Per-unit values go into CM.A, CM.B and CM.AB, and the totals follow. For
					// example, 10 panels with Area 1.5 give CM.t = 15.
					dr["CM.A"] = keispan.Weight;
					dr["CM.B"] = keispan.MaxWatt;
					dr["CM.AB"] = keispan.Price;
					dr["CM.Color"] = arrangeNum;
					dr["CM.t"] = arrangeNum * keispan.Area;
					dr["CM.Weight"] = arrangeNum * keispan.Weight;
					dr["Watt.MaxWatt"] = arrangeNum * keispan.MaxWatt;
					dr["CM.Price"] = arrangeNum * keispan.Price;
					// Watts per 1000 yen per unit. MaxWatt 250 and Price 50000 give 1000 × 250 /
					// 50000 = 5. The division is floating point, so a zero price stores infinity
					// or NaN instead of throwing.
					dr["■W/単 円"] = (1000 * keispan.MaxWatt) / (float)keispan.Price;

					// レコードを追加
					dataTable.Rows.Add(dr);
				} // End for
			}
			catch (Exception ex)
			{
				// Any failure ends the loop, but rows already added stay in the table. The
				// exception propagates to DispSCB, which shows it.
				throw new System.ApplicationException(ex.Message + ")" + this.Name + "_motion");
			}
			finally
			{
				// 後始末
				if (proForm != null)
				{
					proForm.Dispose();
				}
				if (scratchCanvas != null)
				{
					scratchCanvas.Dispose();
				}
			}
		} // End 見積一覧データを作成

		/// <summary>画面に見積区分明細を設定する</summary>
		private void DispGrid()
		{
			try
			{
				// 一時停止する
				c1FlexGridEx1.Redraw = false;

				// 画面情報を設定
				DataView dw = new DataView(dataTable, string.Empty, "C.ID", DataViewRowState.CurrentRows);

				// Binding rebuilds the grid columns from the view, so the captions, alignments and
				// formats below must be set after this line.
				c1FlexGridEx1.DataSource = dw;
				c1FlexGridEx1.ShowCursor = true;
				c1FlexGridEx1.ShowErrors = true;
				// 選択行を分かりやすく表示する
				c1FlexGridEx1.HighLight = HighLightEnum.WithFocus;
				// 隔行を塗る
				c1FlexGridEx1.Styles.Alternate.BackColor = Color.LemonChiffon;
				// 新規行を表示させない
				c1FlexGridEx1.AllowAddNew = false;
				// 編集を行わせない
				c1FlexGridEx1.AllowEditing = false;
				// 削除行わない
				c1FlexGridEx1.AllowDelete = false;
				c1FlexGridEx1.AllowSorting = AllowSortingEnum.SingleColumn;
				// グリッド表示タイトル
				c1FlexGridEx1[0, 1] = "コード区分";
				c1FlexGridEx1[0, 2] = "名称";
				c1FlexGridEx1[0, 3] = "W";
				c1FlexGridEx1[0, 4] = "H";
				c1FlexGridEx1[0, 5] = "面積【W×H】";
				c1FlexGridEx1[0, 6] = "板厚";
				c1FlexGridEx1[0, 7] = "色";
				c1FlexGridEx1[0, 8] = "個数";
				c1FlexGridEx1[0, 9] = "重量【W×H×t】";
				c1FlexGridEx1[0, 10] = "最大発電量【W×H×t】";
				c1FlexGridEx1[0, 11] = "個数×単価";
				c1FlexGridEx1[0, 12] = "W";
				// Starts at 1 to leave the fixed column 0 unchanged. The indices up to 12 below
				// assume binding produced exactly twelve data columns.
				for (int i = 1; i < c1FlexGridEx1.Cols.Count; ++i)
				{
					// ヘッダ行を中央寄せ
					c1FlexGridEx1.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
					// グリッド行情報を右寄せ
					c1FlexGridEx1.Cols[i].TextAlign = TextAlignEnum.RightCenter;
				}

				// 表示フォーマットを設定する
				c1FlexGridEx1.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
				c1FlexGridEx1.Cols[2].TextAlign = TextAlignEnum.LeftCenter;
				c1FlexGridEx1.Cols[3].TextAlign = TextAlignEnum.LeftCenter;
				c1FlexGridEx1.Cols[6].Format = "#,##0.00";
				// "#,##0" rounds to whole numbers, so 1234.6 shows as "1,235".
				c1FlexGridEx1.Cols[8].Format = "#,##0";
				c1FlexGridEx1.Cols[9].Format = "#,##0";
				c1FlexGridEx1.Cols[10].Format = "#,##0";
				c1FlexGridEx1.Cols[11].Format = "#,##0.00";
				c1FlexGridEx1.Cols[12].Format = "#,##0.00";
				// 列幅を設定する
				c1FlexGridEx1.Cols[0].Width = 20;
				c1FlexGridEx1.Cols[1].Width = 120;
				c1FlexGridEx1.Cols[2].Width = 120;
				c1FlexGridEx1.Cols[3].Width = 70;
				c1FlexGridEx1.Cols[4].Width = 70;
				c1FlexGridEx1.Cols[5].Width = 70;
				c1FlexGridEx1.Cols[6].Width = 70;
				c1FlexGridEx1.Cols[7].Width = 70;
				c1FlexGridEx1.Cols[8].Width = 70;
				c1FlexGridEx1.Cols[9].Width = 70;
				c1FlexGridEx1.Cols[10].Width = 70;
				c1FlexGridEx1.Cols[11].Width = 70;
				c1FlexGridEx1.Cols[12].Width = 70;
				// 行の高さを設定する
				c1FlexGridEx1.Rows.MinSize = 19;
			}
			catch (Exception ex)
			{
				throw new System.ApplicationException(ex.Message + ")" + this.Name + "_motion");
			}
			finally
			{
				// 再表示する
				c1FlexGridEx1.Redraw = true;
			}
		} // End 画面に見積区分明細を設定する


		#region Disposeの実装

		/// <summary>後始末</summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The grid is disposed through base.Dispose as a child control, and the table is
			// disposed after it in every case, whatever the disposing flag.
			if (disposing == true && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);

			if (this.dataTable != null)
			{
				this.dataTable.Dispose();
			}
		} // End Dispose

		#endregion


		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。 
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.スラベル = new System.Windows.Forms.ToolStripStatusLabel();
			this.メニュ = new System.Windows.Forms.MenuStrip();
			this.メニューファイル = new System.Windows.Forms.ToolStripMenuItem();
			this.メニュー印刷 = new System.Windows.Forms.ToolStripMenuItem();
			this.メニュー閉じる = new System.Windows.Forms.ToolStripMenuItem();
			this.メニュー編集 = new System.Windows.Forms.ToolStripMenuItem();
			this.メニュー編集コピー = new System.Windows.Forms.ToolStripMenuItem();
			this.メニュー汎計 = new System.Windows.Forms.ToolStripMenuItem();
			this.メニュー汎計寸法書作成 = new System.Windows.Forms.ToolStripMenuItem();
			this.メニュー汎計共通項目一括登録 = new System.Windows.Forms.ToolStripMenuItem();
			this.c1FlexGridEx1 = new SYRALIO.C1FlexGridEx();
			this.印刷 = new System.Windows.Forms.LinkLabel();
			this.statusStrip1.SuspendLayout();
			this.メニュ.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGridEx1)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.スラベル});
			this.statusStrip1.Location = new System.Drawing.Point(0, 340);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(624, 22);
			this.statusStrip1.TabIndex = 34;
			// 
			// スラベル
			// 
			this.スラベル.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.スラベル.Name = "スラベル";
			this.スラベル.Size = new System.Drawing.Size(0, 17);
			// 
			// メニュ
			// 
			this.メニュ.BackColor = System.Drawing.SystemColors.Control;
			this.メニュ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.メニューファイル,
            this.メニュー編集,
            this.メニュー汎計});
			this.メニュ.Location = new System.Drawing.Point(0, 0);
			this.メニュ.Name = "メニュ";
			this.メニュ.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.メニュ.Size = new System.Drawing.Size(624, 26);
			this.メニュ.TabIndex = 35;
			this.メニュ.Text = "menuStrip1";
			// 
			// メニューファイル
			// 
			this.メニューファイル.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.メニュー印刷,
            this.メニュー閉じる});
			this.メニューファイル.Name = "メニューファイル";
			this.メニューファイル.Size = new System.Drawing.Size(61, 22);
			this.メニューファイル.Text = "ファイル";
			// 
			// メニュー印刷
			// 
			this.メニュー印刷.AutoToolTip = true;
			this.メニュー印刷.Image = ((System.Drawing.Image)(resources.GetObject("メニュー印刷.Image")));
			this.メニュー印刷.Name = "メニュー印刷";
			this.メニュー印刷.Size = new System.Drawing.Size(130, 22);
			this.メニュー印刷.Text = "印刷(&P)";
			this.メニュー印刷.ToolTipText = "印刷する";
			// 
			// メニュー閉じる
			// 
			this.メニュー閉じる.AutoToolTip = true;
			this.メニュー閉じる.Image = ((System.Drawing.Image)(resources.GetObject("メニュー閉じる.Image")));
			this.メニュー閉じる.Name = "メニュー閉じる";
			this.メニュー閉じる.Size = new System.Drawing.Size(130, 22);
			this.メニュー閉じる.Text = "閉じる(C)";
			this.メニュー閉じる.ToolTipText = "閉じる";
			// 
			// メニュー編集
			// 
			this.メニュー編集.AutoToolTip = true;
			this.メニュー編集.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.メニュー編集コピー});
			this.メニュー編集.Name = "メニュー編集";
			this.メニュー編集.Size = new System.Drawing.Size(61, 22);
			this.メニュー編集.Text = "編集";
			this.メニュー編集.ToolTipText = "編集";
			// 
			// メニュー編集コピー
			// 
			this.メニュー編集コピー.AutoToolTip = true;
			this.メニュー編集コピー.Name = "メニュー編集コピー";
			this.メニュー編集コピー.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.メニュー編集コピー.Size = new System.Drawing.Size(165, 22);
			this.メニュー編集コピー.Text = "見積一覧コピーする(&C)";
			this.メニュー編集コピー.ToolTipText = "見積一覧コピーする";
			// 
			// メニュー汎計
			// 
			this.メニュー汎計.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.メニュー汎計寸法書作成,
            this.メニュー汎計共通項目一括登録});
			this.メニュー汎計.Name = "メニュー汎計";
			this.メニュー汎計.Size = new System.Drawing.Size(63, 22);
			this.メニュー汎計.Text = "見積汎計";
			// 
			// メニュー汎計寸法書作成
			// 
			this.メニュー汎計寸法書作成.AutoToolTip = true;
			this.メニュー汎計寸法書作成.Name = "メニュー汎計寸法書作成";
			this.メニュー汎計寸法書作成.Size = new System.Drawing.Size(160, 22);
			this.メニュー汎計寸法書作成.Text = "見積構造計板情報作成(&K)";
			this.メニュー汎計寸法書作成.ToolTipText = "見積構造計板情報をExcelに書き出し致します";
			// 
			// メニュー汎計共通項目一括登録
			// 
			this.メニュー汎計共通項目一括登録.AutoToolTip = true;
			this.メニュー汎計共通項目一括登録.Name = "メニュー汎計共通項目一括登録";
			this.メニュー汎計共通項目一括登録.Size = new System.Drawing.Size(160, 22);
			this.メニュー汎計共通項目一括登録.Text = "共通項目一括登録(&U)";
			this.メニュー汎計共通項目一括登録.ToolTipText = "共通項目一括登録を行います";
			// 
			// c1FlexGridEx1
			// 
			this.c1FlexGridEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.c1FlexGridEx1.ColumnInfo = "18,2,0,0,0,105,Columns:";
			this.c1FlexGridEx1.Location = new System.Drawing.Point(5, 30);
			this.c1FlexGridEx1.Name = "c1FlexGridEx1";
			this.c1FlexGridEx1.Rows.DefaultSize = 18;
			this.c1FlexGridEx1.Size = new System.Drawing.Size(610, 305);
			this.c1FlexGridEx1.StyleInfo = resources.GetString("c1FlexGridEx1.StyleInfo");
			this.c1FlexGridEx1.TabIndex = 36;
			// 
			// 印刷
			// 
			this.印刷.AutoSize = true;
			this.印刷.Location = new System.Drawing.Point(225, 7);
			this.印刷.Name = "印刷";
			this.印刷.Size = new System.Drawing.Size(65, 12);
			this.印刷.TabIndex = 37;
			this.印刷.TabStop = true;
			this.印刷.Text = "見積商品に";
			// 
			// MainForm2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 362);
			this.Controls.Add(this.印刷);
			this.Controls.Add(this.c1FlexGridEx1);
			this.Controls.Add(this.メニュ);
			this.Controls.Add(this.statusStrip1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "listaout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.DispSCB);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.メニュ.ResumeLayout(false);
			this.メニュ.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGridEx1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		} // End InitializeComponent
		#endregion

		#endregion


	} // End MainForm2
} // End App.Dialogs
