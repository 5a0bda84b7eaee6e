/*
 * Menu command handlers for the main drawing form: each responds to a menu click by opening a
 * modal dialog, switching the canvas editing mode, or editing canvas entities directly. The dialog
 * handlers share one pattern: set a wait cursor, show the dialog, copy results back into
 * CurrentOrder only when the dialog's Cancel is false, then in finally dispose the dialog and
 * restore the default cursor; any exception becomes a warning message box. Several dialogs require
 * CurrentOrder.MyName, and sometimes the job title, roof type or currentFilePath, to be non-empty,
 * and return early with a message otherwise. The offset and delete commands gather every visible
 * entity into the canvas selection lists, save an undo snapshot before changing anything, and
 * clear the selection afterwards whatever happens. The select-all and clear-all layer commands
 * keep the layer menu checks and layer check boxes in step.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using App.Drawing;

namespace App.Dialogs
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Edits company and folder settings through SetupForm. CurrentOrder values are copied into
		/// the dialog before it opens and copied back only on accept, so cancelling leaves
		/// CurrentOrder unchanged.
		/// </summary>
		private void OnCompanyInfoClick(object sender, System.EventArgs e)
		{
			SetupForm SetupDlg = null;
			String SourcePath, DestinationPath;

			try
			{
				this.Cursor = Cursors.WaitCursor;
				SetupDlg = new SetupForm();
				SetupDlg.Company = CurrentOrder.MyCompany;
				SetupDlg.Branch = CurrentOrder.MyBranch;
				SetupDlg.CompanyAddress = CurrentOrder.MyCompanyAddress;
				SetupDlg.CompanyPhone = CurrentOrder.MyCompanyPhone;
				SetupDlg.CompanyUrl = CurrentOrder.MyCompanyUrl;
				SetupDlg.User = CurrentOrder.MyName;
				SetupDlg.CommonFolder = CurrentOrder.CommonFolder;
				SetupDlg.JobFolder = CurrentOrder.JobFolder;
				SetupDlg.Cad = CurrentOrder.Cad;
				SetupDlg.ShowDialog();

				if (SetupDlg.Cancel == false)
				{
					CurrentOrder.MyCompany = SetupDlg.Company;
					CurrentOrder.MyBranch = SetupDlg.Branch;
					CurrentOrder.MyCompanyAddress = SetupDlg.CompanyAddress;
					CurrentOrder.MyCompanyPhone = SetupDlg.CompanyPhone;
					CurrentOrder.MyCompanyUrl = SetupDlg.CompanyUrl;
					CurrentOrder.MyName = SetupDlg.User;
					CurrentOrder.CommonFolder = SetupDlg.CommonFolder;
					CurrentOrder.JobFolder = SetupDlg.JobFolder;
					CurrentOrder.Cad = SetupDlg.Cad;
					// Settings are saved before the file copies below, so a copy failure, which
					// lands in the catch, still leaves the new settings saved.
					CurrentOrder.SaveCompanySettings();

					// When CommonFolder does not exist, no folder is created and both copies are
					// skipped without a message.
					if (Directory.Exists(CurrentOrder.CommonFolder))
					{
						SourcePath = Application.StartupPath + @"\Products.xml";
						DestinationPath = CurrentOrder.CommonFolder + @"\Products.xml";
						// Copies only when the destination is absent, so an existing Products.xml
						// in the common folder is never replaced; File.Copy with false would throw
						// if it existed anyway. A missing source under the startup folder throws
						// and is reported by the catch.
						if (!File.Exists(DestinationPath))
						{
							File.Copy(SourcePath, DestinationPath, false);
						}

						// The delivery specification template spreadsheet follows the same
						// copy-if-absent rule.
						SourcePath = Application.StartupPath + @"\納入仕様書ひな形.XLSX";
						DestinationPath = CurrentOrder.CommonFolder + @"\納入仕様書ひな形.XLSX";
						if (!File.Exists(DestinationPath))
						{
							File.Copy(SourcePath, DestinationPath, false);
						}
					}
				}
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				// SetupDlg stays null if the constructor throws, hence the check before Dispose.
				if (SetupDlg != null)
				{
					SetupDlg.Dispose();
				}

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens the product editor for CurrentOrder; a user name must be registered first, and the
		/// message asks for it to be registered in the property dialog.
		/// </summary>
		private void OnProductCatalogClick(object sender, System.EventArgs e)
		{
			ProductEditorForm PropertyReadDlg = null;

			try
			{
				// Returning here, before WaitCursor is set, still runs finally, which only resets
				// the cursor.
				if (CurrentOrder.MyName == String.Empty)
				{
					MessageBox.Show
						("プロパティダイアログで使用者を登録して下さい。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// When the edition matches, an information box is shown, but the method carries on
				// and still opens the editor.
				if (SolarQuote.Edition == StringDecoder.Decode(""))
				{
					MessageBox.Show
						(StringDecoder.Decode(""),
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				this.Cursor = Cursors.WaitCursor;
				PropertyReadDlg = new ProductEditorForm(CurrentOrder);
				PropertyReadDlg.ShowDialog();
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				if (PropertyReadDlg != null)
				{
					PropertyReadDlg.Dispose();
				}

				this.Cursor = Cursors.Default;
			}
		}

		private void OnExitClick(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The six area and multi handlers differ only in selection mode and edit command: each
		/// sets both, enables layer String.Empty on all six entity collections, and then calls
		/// ApplyFontToButtons.
		/// </summary>
		private void OnAreaMoveClick(object sender, System.EventArgs e)
		{
			// SelectMode is set before Mode, the same order every handler below follows.
			canvas.SelectMode = App.Drawing.SelectionMode.Area;
			canvas.Mode = EditCommand.MoveEntities;

			// Points, Lines and Rectangles use EnableLayer while Polygons, Strings and Dimensions
			// use SetLayerEnabled; all receive the same arguments.
			canvas.Points.EnableLayer(String.Empty, true);
			canvas.Lines.EnableLayer(String.Empty, true);
			canvas.Rectangles.EnableLayer(String.Empty, true);
			canvas.Polygons.SetLayerEnabled(String.Empty, true);
			canvas.Strings.SetLayerEnabled(String.Empty, true);
			canvas.Dimensions.SetLayerEnabled(String.Empty, true);

			ApplyFontToButtons();
		}

		private void OnAreaCopyClick(object sender, System.EventArgs e)
		{
			canvas.SelectMode = App.Drawing.SelectionMode.Area;
			canvas.Mode = EditCommand.CopyEntities;

			canvas.Points.EnableLayer(String.Empty, true);
			canvas.Lines.EnableLayer(String.Empty, true);
			canvas.Rectangles.EnableLayer(String.Empty, true);
			canvas.Polygons.SetLayerEnabled(String.Empty, true);
			canvas.Strings.SetLayerEnabled(String.Empty, true);
			canvas.Dimensions.SetLayerEnabled(String.Empty, true);

			ApplyFontToButtons();
		}

		private void OnAreaRemoveClick(object sender, System.EventArgs e)
		{
			canvas.SelectMode = App.Drawing.SelectionMode.Area;
			canvas.Mode = EditCommand.RemoveEntities;

			canvas.Points.EnableLayer(String.Empty, true);
			canvas.Lines.EnableLayer(String.Empty, true);
			canvas.Rectangles.EnableLayer(String.Empty, true);
			canvas.Polygons.SetLayerEnabled(String.Empty, true);
			canvas.Strings.SetLayerEnabled(String.Empty, true);
			canvas.Dimensions.SetLayerEnabled(String.Empty, true);

			ApplyFontToButtons();
		}

		private void OnMultiMoveClick(object sender, System.EventArgs e)
		{
			canvas.SelectMode = App.Drawing.SelectionMode.Multi;
			canvas.Mode = EditCommand.MoveEntities;

			canvas.Points.EnableLayer(String.Empty, true);
			canvas.Lines.EnableLayer(String.Empty, true);
			canvas.Rectangles.EnableLayer(String.Empty, true);
			canvas.Polygons.SetLayerEnabled(String.Empty, true);
			canvas.Strings.SetLayerEnabled(String.Empty, true);
			canvas.Dimensions.SetLayerEnabled(String.Empty, true);

			ApplyFontToButtons();
		}

		private void OnMultiCopyClick(object sender, System.EventArgs e)
		{
			canvas.SelectMode = App.Drawing.SelectionMode.Multi;
			canvas.Mode = EditCommand.CopyEntities;

			canvas.Points.EnableLayer(String.Empty, true);
			canvas.Lines.EnableLayer(String.Empty, true);
			canvas.Rectangles.EnableLayer(String.Empty, true);
			canvas.Polygons.SetLayerEnabled(String.Empty, true);
			canvas.Strings.SetLayerEnabled(String.Empty, true);
			canvas.Dimensions.SetLayerEnabled(String.Empty, true);

			ApplyFontToButtons();
		}

		private void OnMultiRemoveClick(object sender, System.EventArgs e)
		{
			canvas.SelectMode = App.Drawing.SelectionMode.Multi;
			canvas.Mode = EditCommand.RemoveEntities;

			canvas.Points.EnableLayer(String.Empty, true);
			canvas.Lines.EnableLayer(String.Empty, true);
			canvas.Rectangles.EnableLayer(String.Empty, true);
			canvas.Polygons.SetLayerEnabled(String.Empty, true);
			canvas.Strings.SetLayerEnabled(String.Empty, true);
			canvas.Dimensions.SetLayerEnabled(String.Empty, true);

			ApplyFontToButtons();
		}

		/// <summary>
		/// Moves every visible entity by an offset typed into CoordinateDialog. The user's own
		/// selection is not used: each of the six collections is scanned, and every entity whose
		/// Visible is true is added to the matching Selected list. The canvas is then refreshed, so
		/// the selection shows while the dialog is open.
		/// </summary>
		private void OnMoveOffsetClick(object sender, System.EventArgs e)
		{
			CoordinateDialog MoveModeMDlg = null;

			try
			{
				this.Cursor = Cursors.WaitCursor;

				Int32 PointCount = 0;
				PointItem Point;
				// Index loop over the collection; the same scan repeats for lines, rectangles,
				// polygons, strings and dimensions. Hidden entities are never added, so they are
				// not moved.
				while (PointCount < canvas.Points.Count)
				{
					Point = canvas.Points[PointCount];
					if (Point.Visible == true)
					{
						canvas.SelectedPoints.Add(Point);
					}
					PointCount++;
				}

				Int32 LineCount = 0;
				LineAnnotation Line;
				while (LineCount < canvas.Lines.Count)
				{
					Line = canvas.Lines[LineCount];
					if (Line.Visible == true)
					{
						canvas.SelectedLines.Add(Line);
					}
					LineCount++;
				}

				Int32 RectCount = 0;
				AnnotationBox Rect;
				while (RectCount < canvas.Rectangles.Count)
				{
					Rect = canvas.Rectangles[RectCount];
					if (Rect.Visible == true)
					{
						canvas.SelectedRectangles.Add(Rect);
					}
					RectCount++;
				}

				Int32 PolygonCount = 0;
				Polygon Polygon;
				while (PolygonCount < canvas.Polygons.Count)
				{
					Polygon = canvas.Polygons[PolygonCount];
					if (Polygon.Visible == true)
					{
						canvas.SelectedPolygons.Add(Polygon);
					}
					PolygonCount++;
				}

				Int32 StringCount = 0;
				TextAnnotation JString;
				while (StringCount < canvas.Strings.Count)
				{
					JString = canvas.Strings[StringCount];
					if (JString.Visible == true)
					{
						canvas.SelectedStrings.Add(JString);
					}
					StringCount++;
				}

				Int32 DimensionCount = 0;
				LineAnnotation2 Dimension;
				while (DimensionCount < canvas.Dimensions.Count)
				{
					Dimension = canvas.Dimensions[DimensionCount];
					if (Dimension.Visible == true)
					{
						canvas.SelectedDimensions.Add(Dimension);
					}
					DimensionCount++;
				}

				canvas.Refresh();

				MoveModeMDlg = new CoordinateDialog();
				MoveModeMDlg.ShowDialog();

				// On cancel nothing changes, and finally still clears the selection built above.
				if (MoveModeMDlg.Cancel == false)
				{
					Single TranslationX, TranslationY;
					TranslationX = MoveModeMDlg.X;
					TranslationY = MoveModeMDlg.Y;

					// A zero offset on both axes is skipped, so no undo snapshot is pushed for a
					// no-op; for example, X=0 and Y=12.5 still moves everything 12.5 along Y.
					if ((TranslationX != 0f) || (TranslationY != 0f))
					{

						//Undo
						canvas.AvoidUndo = true;
						// The tables are exported to undoFilePath and that path is pushed before
						// MoveShapes runs, so the stacked entry holds the state from before the
						// move.
						canvas.ExportTables(undoFilePath, false);
						canvas.UndoStack.Push(undoFilePath);

						canvas.MoveShapes(TranslationX, TranslationY);
					}
				}
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				if (MoveModeMDlg != null)
				{
					MoveModeMDlg.Dispose();
				}

				// Runs on every outcome (accept, cancel, zero offset or exception), so the
				// temporary all-visible selection never outlives the command and AvoidUndo always
				// ends as false.
				canvas.ClearSelectedEntity();
				canvas.AvoidUndo = false;

				canvas.Refresh();

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as OnMoveOffsetClick, selecting every visible entity and taking an undo
		/// snapshot first, but applies the offset through canvas.OffsetAll instead of MoveShapes.
		/// </summary>
		private void OnCopyOffsetClick(object sender, System.EventArgs e)
		{
			CoordinateDialog MoveModeMDlg = null;

			try
			{
				this.Cursor = Cursors.WaitCursor;

				Int32 PointCount = 0;
				PointItem Point;
				while (PointCount < canvas.Points.Count)
				{
					Point = canvas.Points[PointCount];
					if (Point.Visible == true)
					{
						canvas.SelectedPoints.Add(Point);
					}
					PointCount++;
				}

				Int32 LineCount = 0;
				LineAnnotation Line;
				while (LineCount < canvas.Lines.Count)
				{
					Line = canvas.Lines[LineCount];
					if (Line.Visible == true)
					{
						canvas.SelectedLines.Add(Line);
					}
					LineCount++;
				}

				Int32 RectCount = 0;
				AnnotationBox Rect;
				while (RectCount < canvas.Rectangles.Count)
				{
					Rect = canvas.Rectangles[RectCount];
					if (Rect.Visible == true)
					{
						canvas.SelectedRectangles.Add(Rect);
					}
					RectCount++;
				}

				Int32 PolygonCount = 0;
				Polygon Polygon;
				while (PolygonCount < canvas.Polygons.Count)
				{
					Polygon = canvas.Polygons[PolygonCount];
					if (Polygon.Visible == true)
					{
						canvas.SelectedPolygons.Add(Polygon);
					}
					PolygonCount++;
				}

				Int32 StringCount = 0;
				TextAnnotation JString;
				while (StringCount < canvas.Strings.Count)
				{
					JString = canvas.Strings[StringCount];
					if (JString.Visible == true)
					{
						canvas.SelectedStrings.Add(JString);
					}
					StringCount++;
				}

				Int32 DimensionCount = 0;
				LineAnnotation2 Dimension;
				while (DimensionCount < canvas.Dimensions.Count)
				{
					Dimension = canvas.Dimensions[DimensionCount];
					if (Dimension.Visible == true)
					{
						canvas.SelectedDimensions.Add(Dimension);
					}
					DimensionCount++;
				}

				canvas.Refresh();

				MoveModeMDlg = new CoordinateDialog();
				MoveModeMDlg.ShowDialog();

				if (MoveModeMDlg.Cancel == false)
				{
					Single TranslationX, TranslationY;
					TranslationX = MoveModeMDlg.X;
					TranslationY = MoveModeMDlg.Y;

					// When both values are zero, the snapshot and the OffsetAll call are skipped,
					// as in the move handler.
					if ((TranslationX != 0f) || (TranslationY != 0f))
					{

						//Undo
						canvas.AvoidUndo = true;
						canvas.ExportTables(undoFilePath, false);
						canvas.UndoStack.Push(undoFilePath);

						canvas.OffsetAll(TranslationX, TranslationY);
					}
				}
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				if (MoveModeMDlg != null)
				{
					MoveModeMDlg.Dispose();
				}

				canvas.ClearSelectedEntity();
				canvas.AvoidUndo = false;

				canvas.Refresh();

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes every visible entity after confirmation. The selection is built and drawn first,
		/// so the user sees what will be removed before answering the OK/Cancel prompt, which asks
		/// whether to erase the selected shapes.
		/// </summary>
		private void OnDeleteSelectedClick(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				Int32 PointCount = 0;
				PointItem Point;
				while (PointCount < canvas.Points.Count)
				{
					Point = canvas.Points[PointCount];
					if (Point.Visible == true)
					{
						canvas.SelectedPoints.Add(Point);
					}
					PointCount++;
				}

				Int32 LineCount = 0;
				LineAnnotation Line;
				while (LineCount < canvas.Lines.Count)
				{
					Line = canvas.Lines[LineCount];
					if (Line.Visible == true)
					{
						canvas.SelectedLines.Add(Line);
					}
					LineCount++;
				}

				Int32 RectCount = 0;
				AnnotationBox Rect;
				while (RectCount < canvas.Rectangles.Count)
				{
					Rect = canvas.Rectangles[RectCount];
					if (Rect.Visible == true)
					{
						canvas.SelectedRectangles.Add(Rect);
					}
					RectCount++;
				}

				Int32 PolygonCount = 0;
				Polygon Polygon;
				while (PolygonCount < canvas.Polygons.Count)
				{
					Polygon = canvas.Polygons[PolygonCount];
					if (Polygon.Visible == true)
					{
						canvas.SelectedPolygons.Add(Polygon);
					}
					PolygonCount++;
				}

				Int32 StringCount = 0;
				TextAnnotation JString;
				while (StringCount < canvas.Strings.Count)
				{
					JString = canvas.Strings[StringCount];
					if (JString.Visible == true)
					{
						canvas.SelectedStrings.Add(JString);
					}
					StringCount++;
				}

				Int32 DimensionCount = 0;
				LineAnnotation2 Dimension;
				while (DimensionCount < canvas.Dimensions.Count)
				{
					Dimension = canvas.Dimensions[DimensionCount];
					if (Dimension.Visible == true)
					{
						canvas.SelectedDimensions.Add(Dimension);
					}
					DimensionCount++;
				}

				canvas.Refresh();

				DialogResult DR = MessageBox.Show
					("選択図形を消去しますか？", Application.ProductName,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				// Only OK takes the snapshot and removes the shapes; Cancel leaves the drawing and
				// the undo stack untouched.
				if (DR == DialogResult.OK)
				{
					//Undo
					canvas.AvoidUndo = true;
					canvas.ExportTables(undoFilePath, false);
					canvas.UndoStack.Push(undoFilePath);

					canvas.RemoveSelectedShapes();
				}
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				// This handler has no dialog object, so finally only clears the selection, resets
				// AvoidUndo and redraws.
				canvas.ClearSelectedEntity();
				canvas.AvoidUndo = false;

				canvas.Refresh();

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The canvas restores its state first and ApplyLayerChecks runs after it, an order that
		/// undo and redo both keep.
		/// </summary>
		private void OnUndoClick(object sender, System.EventArgs e)
		{
			canvas.Undo();
			ApplyLayerChecks();
		}

		private void OnRedoClick(object sender, System.EventArgs e)
		{
			canvas.Redo();
			ApplyLayerChecks();
		}

		/// <summary>
		/// Checks all seven layer menu items and their seven matching check boxes, then calls
		/// OnMenuCheckedChanged once, with selectAllLink as sender, instead of once per change.
		/// </summary>
		private void OnSelectAllLayersClick(object sender, System.EventArgs e)
		{
			baseLineLayerMenuItem.Checked = true;
			outlineLayerMenuItem.Checked = true;
			panelLayerMenuItem.Checked = true;
			railLayerMenuItem.Checked = true;
			hardwareLayerMenuItem.Checked = true;
			textLayerMenuItem.Checked = true;
			dimensionLayerMenuItem.Checked = true;

			// suppressLayerSync is true only while the check boxes are set, and it is cleared
			// before the final call, so that call runs with it false.
			suppressLayerSync = true;
			baseLineLayerCheck.Checked = true;
			outlineLayerCheck.Checked = true;
			panelLayerCheck.Checked = true;
			railLayerCheck.Checked = true;
			hardwareLayerCheck.Checked = true;
			textLayerCheck.Checked = true;
			dimensionLayerCheck.Checked = true;
			suppressLayerSync = false;

			OnMenuCheckedChanged(selectAllLink, System.EventArgs.Empty);
		}

		/// <summary>
		/// Mirror of select-all: unchecks the same fourteen controls and passes clearAllLink as
		/// sender.
		/// </summary>
		private void OnClearAllLayersClick(object sender, System.EventArgs e)
		{
			baseLineLayerMenuItem.Checked = false;
			outlineLayerMenuItem.Checked = false;
			panelLayerMenuItem.Checked = false;
			railLayerMenuItem.Checked = false;
			hardwareLayerMenuItem.Checked = false;
			textLayerMenuItem.Checked = false;
			dimensionLayerMenuItem.Checked = false;

			suppressLayerSync = true;
			baseLineLayerCheck.Checked = false;
			outlineLayerCheck.Checked = false;
			panelLayerCheck.Checked = false;
			railLayerCheck.Checked = false;
			hardwareLayerCheck.Checked = false;
			textLayerCheck.Checked = false;
			dimensionLayerCheck.Checked = false;
			suppressLayerSync = false;

			OnMenuCheckedChanged(clearAllLink, System.EventArgs.Empty);
		}

		/// <summary>
		/// Two-step panel list: PanelForm is shown for CurrentOrder, and only if it is accepted
		/// does MainForm2 open with its List. A user name and a roof type must both be registered,
		/// and they are checked in that order.
		/// </summary>
		private void OnPanelListClick(object sender, System.EventArgs e)
		{
			PanelForm PropertyReadxmlDlg = null;
			MainForm2 ListDlg = null;

			try
			{
				if (CurrentOrder.MyName == String.Empty)
				{
					MessageBox.Show
						("プロパティダイアログで使用者を登録して下さい。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (CurrentOrder.RoofType == String.Empty)
				{
					MessageBox.Show
						("プロパティダイアログで屋根形状を登録して下さい。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				this.Cursor = Cursors.WaitCursor;
				PropertyReadxmlDlg = new PanelForm(CurrentOrder);
				PropertyReadxmlDlg.ShowDialog();

				if (PropertyReadxmlDlg.Cancel == false)
				{
					ListDlg = new MainForm2(CurrentOrder);
					// List is assigned before ShowDialog, so MainForm2 already holds it when
					// shown.
					ListDlg.List = PropertyReadxmlDlg.List;
					ListDlg.ShowDialog();
				}
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				if (PropertyReadxmlDlg != null)
				{
					PropertyReadxmlDlg.Dispose();
				}
				// Either dialog may be null here; ListDlg is never created when PanelForm is
				// cancelled or throws.
				if (ListDlg != null)
				{
					ListDlg.Dispose();
				}

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens the estimate dialog with the order, the canvas and the current file. It requires a
		/// user name and a non-empty currentFilePath, whose message says there is no CAD save
		/// destination.
		/// </summary>
		private void OnEstimateClick(object sender, System.EventArgs e)
		{
			EstimateForm EstimateDlg = null;

			try
			{
				if (CurrentOrder.MyName == String.Empty)
				{
					MessageBox.Show
						("プロパティダイアログで使用者を登録して下さい。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (currentFilePath == String.Empty)
				{
					MessageBox.Show
						("保存先CADがありません。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				this.Cursor = Cursors.WaitCursor;
				EstimateDlg = new EstimateForm(CurrentOrder, canvas, currentFilePath);
				EstimateDlg.ShowDialog();
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				if (EstimateDlg != null)
				{
					EstimateDlg.Dispose();
				}

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens ExportForm for the scaled drawing. Four preconditions are checked in order (user
		/// name, job title, roof type, saved file path), and the first failure shows its message
		/// and returns.
		/// </summary>
		private void OnScaledDrawingClick(object sender, System.EventArgs e)
		{
			ExportForm PropertyWriteDlg = null;

			try
			{
				if (CurrentOrder.MyName == String.Empty)
				{
					MessageBox.Show
						("プロパティダイアログで使用者を登録して下さい。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (CurrentOrder.JobTitle == String.Empty)
				{
					MessageBox.Show
						("プロパティダイアログで案件名を登録して下さい。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (CurrentOrder.RoofType == String.Empty)
				{
					MessageBox.Show
						("プロパティダイアログで屋根形状を登録して下さい。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (currentFilePath == String.Empty)
				{
					MessageBox.Show
						("保存先CADがありません。",
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				this.Cursor = Cursors.WaitCursor;
				PropertyWriteDlg = new ExportForm(CurrentOrder, canvas, currentFilePath);
				// DrawingScale is set from the order's span-based rate before ShowDialog, so the
				// dialog opens with it.
				PropertyWriteDlg.DrawingScale = CurrentOrder.GetSpanBasedRate();
				PropertyWriteDlg.ShowDialog();
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				if (PropertyWriteDlg != null)
				{
					PropertyWriteDlg.Dispose();
				}

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The three measure commands only switch the canvas edit mode; nothing else is reset.
		/// </summary>
		private void OnMeasurePointClick(object sender, System.EventArgs e)
		{
			canvas.Mode = EditCommand.MeasuringPtoP;
		}
		private void OnMeasureLineClick(object sender, System.EventArgs e)
		{
			canvas.Mode = EditCommand.MeasuringLtoL;
		}
		private void OnMeasureAngleClick(object sender, System.EventArgs e)
		{
			canvas.Mode = EditCommand.MeasuringAngle;
		}

		/// <summary>
		/// Sets only the AreaZoom flag; Mode is left as it was.
		/// </summary>
		private void OnAreaZoomClick(object sender, System.EventArgs e)
		{
			canvas.AreaZoom = true;
		}

		/// <summary>
		/// The nearest-point and nearest-line flags are kept mutually exclusive, and both commands
		/// put the canvas back into Neutral first.
		/// </summary>
		private void OnNearestPointClick(object sender, System.EventArgs e)
		{
			canvas.Mode = EditCommand.Neutral;
			nearestPointMode = true;
			nearestLineMode = false;
		}

		private void OnNearestLineClick(object sender, System.EventArgs e)
		{
			canvas.Mode = EditCommand.Neutral;
			nearestPointMode = false;
			nearestLineMode = true;
		}

		private void OnCursorPointClick(object sender, System.EventArgs e)
		{
			// Cursor.Position is in screen coordinates, so it is converted to canvas client
			// coordinates before zooming there with factor 1f.
			Point ScreenCentre = canvas.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			canvas.ZoomAt(ScreenCentre, 1f);
		}

		private void OnOpenHelpFileClick(object sender, System.EventArgs e)
		{
			try
			{
				// The help text file is looked up in a fixed subfolder of the startup folder.
				String info_cad_path =
					Application.StartupPath + "\\A-社員mfc\\1-common\\info\\info_cad.txt";
				if (File.Exists(info_cad_path))
				{
					// Process.Start on a .txt path opens it with the program the shell associates
					// with that extension; a missing file instead gets a not-found message naming
					// the full path.
					Process.Start(info_cad_path);
				}
				else
				{
					MessageBox.Show
						(info_cad_path + "が見つかりません。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void OnAboutClick(object sender, System.EventArgs e)
		{
			AboutDialog InformationDlg = null;

			try
			{
				this.Cursor = Cursors.WaitCursor;
				InformationDlg = new AboutDialog();
				InformationDlg.ShowDialog();
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			finally
			{
				if (InformationDlg != null)
				{
					InformationDlg.Dispose();
				}

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The modal dialog is disposed as soon as ShowDialog returns; this handler has no catch
		/// block of its own.
		/// </summary>
		private void OnVersionDetailsClick(object sender, System.EventArgs e)
		{
			AboutForm EnvironmentDlg = new AboutForm(CurrentOrder);
			EnvironmentDlg.ShowDialog();
			EnvironmentDlg.Dispose();
		}

		/// <summary>
		/// Opens SolarQuote.Url through the shell; any exception from Process.Start is shown as a
		/// warning.
		/// </summary>
		private void OpenWebsite(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start(SolarQuote.Url);
			}

			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Same show-then-dispose pattern as the version details handler.
		/// </summary>
		private void OnHelpClick(object sender, System.EventArgs e)
		{
			HelpDialog AccountDlg = new HelpDialog();
			AccountDlg.ShowDialog();
			AccountDlg.Dispose();
		}
	}
}
