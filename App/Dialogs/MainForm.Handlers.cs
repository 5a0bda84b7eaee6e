/*
 * Event handlers for the main form that connect the drawing canvas and the menus and tool buttons
 * to modal editing dialogs, undo snapshots and tooltips. The canvas raises selected and drawn
 * events that carry an index into one of its collections. The handlers read that entry, show a
 * dialog, write the accepted values back, and then always deselect in a finally block. Before any
 * move or delete they set canvas.AvoidUndo, export the tables to undoFilePath and push that path
 * onto UndoStack, and they clear AvoidUndo again in finally. The fields lastX and lastY carry the
 * last offset into the next coordinate dialog, and selectedPoint and nearestLine carry the
 * OnCanvasMouseUp pick into the Click tooltip. AttachEventHandlers has to run before any of these
 * handlers can fire.
 */
namespace App.Dialogs {
	using App.Drawing;
	using System;
	using System.Drawing;
	using Microsoft.VisualBasic;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	public partial class MainForm : Form {
		/// <summary>
		/// Handles StringSelected according to canvas.Mode, where e.Index must be a valid position
		/// in canvas.Strings. Setting e.Cancel tells the canvas that the user abandoned the action.
		/// The finally block deselects, repaints and restores the cursor on every path, including
		/// after an exception. It also disposes the dialog, but only if one was created.
		/// </summary>
		private void OnStringSelected(Object sender, IndexCancelEventArgs e) {
			// Starts as null so that finally can tell whether this call created a dialog that
			// needs disposing; the copy, move and delete branches never create one.
			TextDrawingDialog dialog = null;
			TextAnnotation copied;
			try {
				switch(canvas.Mode) {
						// 文字 //
					case EditCommand.TagetingString:  // 選択 //
						//時計の砂時計 //
						Cursor = Cursors.WaitCursor;
						// The wait cursor covers building and filling the dialog, and it is set
						// back to the default before ShowDialog so the user edits with the normal
						// pointer.
						dialog = new TextDrawingDialog();
						// The title is the product name joined to a decoded suffix; the dialog is
						// then filled from the selected entry's text, font and angle.
						dialog.Text = Application.ProductName + StringDecoder.Decode("＊ﺅﵲﱹﮇ呧咚");
						dialog.DrawingText = canvas.Strings[e.Index].Text;
						dialog.DrawingFont = canvas.Strings[e.Index].Font;
						dialog.DrawingAngle = canvas.Strings[e.Index].Angle;
						//標準の矢印 //
						Cursor = Cursors.Default;
						// ShowDialog blocks until the dialog closes; the outcome is read from the
						// dialog's Cancel flag, not from the returned DialogResult.
						dialog.ShowDialog();
						// An edit is applied only if the dialog was not cancelled and its text is
						// not blank after trimming, so input such as "   " is rejected and the
						// event is cancelled. Trim is used only in this test, and the untrimmed
						// text is what gets stored.
						if(dialog.Cancel == false && dialog.DrawingText.Trim() != String.Empty) {
							// 編集 //
							canvas.Strings[e.Index].Text = dialog.DrawingText;
							canvas.Strings[e.Index].Font = dialog.DrawingFont;
							canvas.Strings[e.Index].Angle = dialog.DrawingAngle;
						} else {
							//処理中止//
							e.Cancel = true;
						}
						break;
					case EditCommand.CopyString:  // 複写 //
						// Copy mode adds the selected entry to canvas.StringBuffer; this branch
						// shows no dialog and writes no undo snapshot.
						copied = canvas.Strings[e.Index];
						canvas.StringBuffer.Add(copied);
						break;
					case EditCommand.MovingString:  // 移動 //
						// Move mode does nothing in this handler, although finally still deselects
						// and repaints.
						break;
					case EditCommand.DeleteString:  // 削除 //
						// RemoveAt shifts every later entry down one index, so an index held from
						// before the delete now points to the next string.
						canvas.Strings.RemoveAt(e.Index);
						break;
				}
				//例外エラー//
			} catch(Exception ex) {
				// Any exception is shown as a warning box and is not rethrown, so the event
				// returns normally with e.Cancel as it was last set.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				//開放操作//
			} finally {
				// Runs on success, on cancel and after an exception.
				if(dialog != null) {
					//メモリー解放//
					dialog.Dispose();
				}
				//選択しない//
				canvas.Deselect();
				//再表示//
				canvas.Refresh();
				//標準の矢印 //
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Handles ObjectSelected by mode. TagetingPoint moves the selected shapes through
		/// MoveShapes, MovingPoint applies OffsetAll, and DeletePoint asks for confirmation and
		/// then removes the selection. Unlike OnStringSelected, its finally block refreshes the UI
		/// through ApplyLayerChecks instead of canvas.Refresh, and it also resets AvoidUndo.
		/// </summary>
		private void OnObjectSelected(Object sender, IndexCancelEventArgs e) {
			// Null until a coordinate dialog is built; the delete branch never builds one, so
			// finally skips Dispose in that case.
			CoordinateDialog dialog = null;
			float offsetX;
			float offsetY;
			DialogResult result;
			try {
				switch(canvas.Mode) {
					case EditCommand.TagetingPoint:  // 選択 //
						//時計の砂時計 //
						Cursor = Cursors.WaitCursor;
						// The dialog is pre-filled with lastX and lastY, so the offset used last
						// time is offered again.
						dialog = new CoordinateDialog();
						dialog.Text = Application.ProductName + StringDecoder.Decode("．磹僔");
						dialog.Prompt = StringDecoder.Decode("");
						dialog.X = lastX; // X //
						dialog.Y = lastY; // Y //
						dialog.ShowDialog();
						// A cancelled dialog sets e.Cancel and leaves the shapes, the undo stack
						// and lastX/lastY unchanged.
						if(dialog.Cancel == false) {
							offsetX = dialog.X;
							offsetY = dialog.Y;
							// An offset of (0, 0) is treated as accepted but changes nothing: no
							// snapshot is written, nothing moves, lastX/lastY keep their values
							// and e.Cancel stays false. Otherwise AvoidUndo is raised, the tables
							// are exported to undoFilePath before the move so the file holds the
							// state before the change, and that path is pushed onto UndoStack. The
							// move happens after that, and the offset is remembered. AvoidUndo
							// stays raised until finally.
							if(offsetX != 0 || offsetY != 0) {
								//アンドゥ記録禁止//
								canvas.AvoidUndo = true;
								//アンドゥ記録 //
								canvas.ExportTables(undoFilePath, false);
								//アンドゥスタックに記録 //
								canvas.UndoStack.Push(undoFilePath);
								//移動 //
								canvas.MoveShapes(offsetX, offsetY);
								// 移動量//
								lastX = offsetX;
								lastY = offsetY;
							}
						} else {
							//処理中止//
							e.Cancel = true;
						}
						break;
					// Same sequence as the branch above, except that an accepted non-zero offset
					// goes to canvas.OffsetAll instead of MoveShapes.
					case EditCommand.MovingPoint:  // 移動 //
						//時計の砂時計 //
						Cursor = Cursors.WaitCursor;
						// Pre-filled from the same lastX/lastY pair as the other branch, so an
						// offset entered in either mode becomes the default in both.
						dialog = new CoordinateDialog();
						dialog.Text = Application.ProductName + StringDecoder.Decode("．蠅厘");
						dialog.Prompt = StringDecoder.Decode("");
						dialog.X = lastX; // X //
						dialog.Y = lastY; // Y //
						dialog.ShowDialog();
						if(dialog.Cancel == false) {
							offsetX = dialog.X;
							offsetY = dialog.Y;
							// Again (0, 0) skips both the undo snapshot and the OffsetAll call.
							if(offsetX != 0 || offsetY != 0) {
								//アンドゥ記録禁止//
								canvas.AvoidUndo = true;
								//アンドゥ記録 //
								canvas.ExportTables(undoFilePath, false);
								//アンドゥスタックに記録 //
								canvas.UndoStack.Push(undoFilePath);
								//移動 //
								canvas.OffsetAll(offsetX, offsetY);
								// 移動量//
								lastX = offsetX;
								lastY = offsetY;
							}
						} else {
							//処理中止//
							e.Cancel = true;
						}
						break;
					case EditCommand.DeletePoint:  // 削除 //
						// Delete needs only an OK/Cancel confirmation, so no dialog object exists
						// here.
						result = MessageBox.Show(StringDecoder.Decode(""), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						// On OK the snapshot is exported and pushed before RemoveSelectedShapes,
						// so the removed shapes are in the undo file; any other answer cancels the
						// event.
						if(result == DialogResult.OK) {
							//アンドゥ記録禁止//
							canvas.AvoidUndo = true;
							//アンドゥ記録 //
							canvas.ExportTables(undoFilePath, false);
							//アンドゥスタックに記録 //
							canvas.UndoStack.Push(undoFilePath);
							//削除 //
							canvas.RemoveSelectedShapes();
						} else {
							//処理中止//
							e.Cancel = true;
						}
						break;
				}
				//例外エラー//
			} catch(Exception ex) {
				// Reports the error and keeps the form running; finally still resets AvoidUndo.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				//開放操作//
			} finally {
				// AvoidUndo is set back to false here on every path, so a flag raised before a
				// failing export or move does not stay set. ApplyLayerChecks then runs with the
				// selection already cleared.
				if(dialog != null) {
					//メモリー解放//
					dialog.Dispose();
				}
				//選択しない//
				canvas.Deselect();
				//アンドゥ記録を許可//
				canvas.AvoidUndo = false;
				// ボタン状態取得//
				ApplyLayerChecks();
				//標準の矢印 //
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows a finished measurement as a balloon tooltip on the canvas, and starts tooltipTimer
		/// so OnTooltipTimerTick clears it after 3000 ms. The balloon is enabled and the timer
		/// started before the mode is checked, so this also happens on the early-return path.
		/// </summary>
		private void OnMeasurementFinished(Object sender, ResultEventArgs e) {
			String format;
			float supplement;
			// バルーンを有効 //
			infoToolTip.IsBalloon = true;
			// タイマーの間隔 //
			tooltipTimer.Interval = 3 * 1000; // ミリ秒 //
			// タイマーをリセットして開始
			tooltipTimer.Start();
			// Picks the number format from the fractional part of the result. For 12.0, 12.0 - 12
			// = 0 gives the second format; for 12.5 the difference is 0.5, so the first is used.
			// The cast truncates toward zero, so -2.5 also counts as fractional (-2.5 - -2 =
			// -0.5).
			format = e.Result - (int)e.Result != 0 ? StringDecoder.Decode("5Īȳ̲б") : StringDecoder.Decode("1");
			switch(canvas.Mode) {
				case EditCommand.MeasuringLtoL:
					// In line-to-line mode a negative result clears the tooltip text instead of
					// showing a number; the timer has still been started.
					if(e.Result < 0) {
						infoToolTip.SetToolTip(canvas, String.Empty);
					} else {
						infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("#ůɬ"));
					}
					break;
				// Point-to-point results are shown without any sign check.
				case EditCommand.MeasuringPtoP:
					infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("#ůɬ"));
					break;
				case EditCommand.MeasuringAngle:
					// The supplement completes the angle to 180. For 60 it is 120 and both values
					// are shown; for exactly 90 the supplement equals the result, so only one
					// value is shown.
					supplement = 180.0f - e.Result;
					if(supplement != e.Result) {
						infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("²ĩ") + supplement.ToString(format) + StringDecoder.Decode("²Ĩ"));
					} else {
						infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("±"));
					}
					break;
				// Any other mode leaves the tooltip text untouched and returns.
				default:
					return;
			}
		}

		/// <summary>
		/// Clears the measurement or hover balloon and stops the timer, so each Start produces a
		/// single tick.
		/// </summary>
		private void OnTooltipTimerTick(Object sender, EventArgs e) {
			// テキストの削除 //
			infoToolTip.SetToolTip(canvas, String.Empty);
			// バルーンを無効 //
			infoToolTip.IsBalloon = false;
			tooltipTimer.Stop(); // タイマーの停止
		}

		private void OnCanvasMouseMove(Object sender, MouseEventArgs e) {
			// Converts the mouse position from client pixels to model coordinates and shows them
			// rounded with the "0" format, so 12.6 appears as 13.
			PointF point = canvas.ToModelPoint(new Point(e.X, e.Y));
			// 座標表示 //
			statusPositionLabel.Text = point.X.ToString("0") + ", " + point.Y.ToString("0");
		}

		/// <summary>
		/// Picks the object nearest to the release point. Points are searched first, when
		/// nearestPointMode is on, then lines, when nearestLineMode is on. Both loops share one
		/// best distance, so a line is picked only if it is strictly closer than the best point. In
		/// that case both fields are set, and ShowHoverTip still prefers selectedPoint.
		/// </summary>
		private void OnCanvasMouseUp(Object sender, MouseEventArgs e) {
			PointF point = canvas.ToModelPoint(new Point(e.X, e.Y));
			// Starting at float.MaxValue lets the first visible candidate always win; the strict
			// comparison keeps the earlier item on ties.
			float distance = float.MaxValue;
			// Both picks are cleared on every release, so a release with the modes off or nothing
			// visible leaves ShowHoverTip with nothing to show.
			selectedPoint = null;
			nearestLine = null;
			// 最近点 //
			for(int i = 0; i < canvas.Points.Count && nearestPointMode; i++) {
				// Hidden points are skipped; the distance is computed once to compare and again to
				// store.
				if(canvas.Points[i].Visible && canvas.GetDistance(point, canvas.Points[i].Point) < distance) {
					distance = canvas.GetDistance(point, canvas.Points[i].Point);
					selectedPoint = canvas.Points[i];
				}
			}
			// 最近線 //
			for(int i = 0; i < canvas.Lines.Count && nearestLineMode; i++) {
				// Uses distance to the segment rather than to its endpoints, and skips lines that
				// are not visible.
				if(canvas.Lines[i].Visible && canvas.DistanceToSegment(point, canvas.Lines[i]) < distance) {
					distance = canvas.DistanceToSegment(point, canvas.Lines[i]);
					nearestLine = canvas.Lines[i];
				}
			}
		}

		/// <summary>
		/// Runs on canvas Click and shows whatever OnCanvasMouseUp last stored. It returns without
		/// touching the tooltip or the timer when nothing was picked.
		/// </summary>
		private void ShowHoverTip(Object sender, EventArgs e) {
			if(selectedPoint == null && nearestLine == null) {
				return;
			}
			// バルーンを有効 //
			infoToolTip.IsBalloon = true;
			tooltipTimer.Interval = 3 * 1000; // ミリ秒 //
			tooltipTimer.Start();
			if(selectedPoint != null) {
				// Point coordinates use the default float formatting, while the line branch rounds
				// the length to a whole number.
				infoToolTip.SetToolTip(canvas, selectedPoint.X.ToString() + ", " + selectedPoint.Y.ToString());
			} else {
				infoToolTip.SetToolTip(canvas, nearestLine.Length().ToString("0"));
			}
		}

		private void UpdateUndoState(Object sender, EventArgs e) {
			// 元に戻す //
			undoToolButton.Enabled = canvas.UndoStack.Count > 0;
			undoMenuItem.Enabled = undoToolButton.Enabled;
		}

		private void UpdateRedoState(Object sender, EventArgs e) {
			// やり直し //
			redoButton.Enabled = canvas.RedoStack.Count > 0;
			redoMenuItem.Enabled = redoButton.Enabled;
		}

		private void EditBaseLine(Object sender, IndexCancelEventArgs e) {
			// Base lines have no edit dialog; a selection always goes straight to the move, copy
			// or delete path.
			ApplySelectedAction(e);
		}

		/// <summary>
		/// Handles PointDrawn, and is also called directly from EditPointOrMove. The dialog opens
		/// with the point's current X and Y, and on accept the point is replaced with the entered
		/// values. No undo snapshot is written here. Errors are shown and swallowed, and finally
		/// deselects and repaints.
		/// </summary>
		private void EditPoint(Object sender, IndexEventArgs e) {
			CoordinateDialog dialog = null;
			try {
				dialog = new CoordinateDialog();
				dialog.Text = Application.ProductName;
				dialog.X = canvas.Points[e.Index].X;
				dialog.Y = canvas.Points[e.Index].Y;
				dialog.ShowDialog();
				if(dialog.Cancel == false) {
					// 座標 //
					canvas.Points[e.Index].Point = new PointF(dialog.X, dialog.Y);
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				if(dialog != null) {
					dialog.Dispose();
				}
				canvas.Deselect();
				canvas.Refresh();
			}
		}

		private void EditPointOrMove(Object sender, IndexCancelEventArgs e) {
			// In Edit mode the coordinate dialog opens. The new IndexEventArgs carries only the
			// index, so this path never sets e.Cancel. Any other mode goes to ApplySelectedAction.
			if(CurrentAction == DisplayMode.Edit) {
				EditPoint(this, new IndexEventArgs(e.Index));
			} else {
				ApplySelectedAction(e);
			}
		}

		/// <summary>
		/// Opens the line edit dialog for canvas.Lines[e.Index], built with the current order. It
		/// handles LineDrawn and is also called directly from EditLineOrMove.
		/// </summary>
		private void EditLine(Object sender, IndexEventArgs e) {
			EditDialog dialog = null;
			LineAnnotation line;
			try {
				dialog = new EditDialog(CurrentOrder);
				// 選択した図形の変更 //
				if(sender == this) {
					dialog.Index = e.Index;
				}
				// The dialog receives the line at the given index; e.Index must be within
				// canvas.Lines.
				dialog.Object = canvas.Lines[e.Index];
				dialog.ShowDialog();
				if(dialog.Cancel == false) {
					// 品目 //
					line = dialog.Object;
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				if(dialog != null) {
					dialog.Dispose();
				}
				// Deselect and repaint run even when the dialog was cancelled or an exception was
				// shown.
				canvas.Deselect();
				canvas.Refresh();
			}
		}

		private void EditLineOrMove(Object sender, IndexCancelEventArgs e) {
			// Edit mode opens the line dialog with this form as sender, so the dialog's Index is
			// set. Other modes use the shared move/copy/delete routine.
			if(CurrentAction == DisplayMode.Edit) {
				EditLine(this, new IndexEventArgs(e.Index));
			} else {
				ApplySelectedAction(e);
			}
		}

		/// <summary>
		/// Edits canvas.Rectangles[e.Index] with a dialog built from the current order. On accept
		/// the dialog's Object replaces the entry at the same index. As with EditLine, Index is
		/// passed only when this form is the sender.
		/// </summary>
		private void EditRectangle(Object sender, IndexEventArgs e) {
			RecordEditDialog dialog = null;
			try {
				dialog = new RecordEditDialog(CurrentOrder);
				// 選択した図形の変更 //
				if(sender == this) {
					dialog.Index = e.Index;
				}
				dialog.Object = canvas.Rectangles[e.Index];
				dialog.ShowDialog();
				if(dialog.Cancel == false) {
					// パネル //
					canvas.Rectangles[e.Index] = dialog.Object;
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				if(dialog != null) {
					dialog.Dispose();
				}
				canvas.Deselect();
				canvas.Refresh();
			}
		}

		private void EditRectangleOrMove(Object sender, IndexCancelEventArgs e) {
			// Edit mode edits the rectangle in place; other modes go to ApplySelectedAction with
			// the original cancel-capable args.
			if(CurrentAction == DisplayMode.Edit) {
				EditRectangle(this, new IndexEventArgs(e.Index));
			} else {
				ApplySelectedAction(e);
			}
		}

		/// <summary>
		/// Stores a drawn polygon as the roof shape in two forms. One is a text entry in
		/// canvas.JobInfo under "RoofPoints"; the other is the point array on CurrentOrder. The
		/// polygon at e.Index is used, and the text is rebuilt from its points on every call.
		/// </summary>
		private void ApplyRoofPolygon(Object sender, IndexEventArgs e) {
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			PointF[] points = canvas.Polygons[e.Index].Points;
			// 屋根形状 //
			for(int i = 0; i < points.Length; i++) {
				builder.Append(points[i].X.ToString() + "," + points[i].Y.ToString());
				if(i < points.Length - 1) builder.Append("|");
			}
			canvas.JobInfo["RoofPoints"] = builder.ToString();
			// The array read from the polygon is assigned as is, with no conversion.
			CurrentOrder.RoofPoints = points;
		}

		// 選択図形を移動・複写・削除します //
		private void ApplySelectedAction(IndexCancelEventArgs e) {
			// Null until the coordinate dialog is built; the delete path returns before that, so
			// finally skips Dispose.
			CoordinateDialog dialog = null;
			try {
				// Delete asks for confirmation. On OK it writes the undo snapshot before removing
				// the selection; otherwise it cancels the event. The return exits inside try, so
				// finally still deselects, resets AvoidUndo and refreshes the layer checks.
				if(CurrentAction == DisplayMode.Delete) {
					if(MessageBox.Show("選択図形を消去しますか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
						//アンドゥ記録 //
						canvas.AvoidUndo = true;
						canvas.ExportTables(undoFilePath, false);
						canvas.UndoStack.Push(undoFilePath);
						//削除 //
						canvas.RemoveSelectedShapes();
					} else {
						e.Cancel = true;
					}
					return;
				}
				// Move and every other non-delete action ask for an offset, pre-filled with the
				// last one used.
				dialog = new CoordinateDialog();
				dialog.Text = Application.ProductName;
				dialog.X = lastX;
				dialog.Y = lastY;
				dialog.ShowDialog();
				// A cancelled dialog sets e.Cancel and returns before any snapshot is written.
				if(dialog.Cancel) {
					e.Cancel = true;
					return;
				}
				//アンドゥ記録 //
				canvas.AvoidUndo = true;
				canvas.ExportTables(undoFilePath, false);
				canvas.UndoStack.Push(undoFilePath);
				// Only Move uses MoveShapes; every other action that reaches this point, including
				// a call from EditBaseLine in Edit mode, goes to OffsetAll.
				if(CurrentAction == DisplayMode.Move) {
					canvas.MoveShapes(dialog.X, dialog.Y);
				} else {
					canvas.OffsetAll(dialog.X, dialog.Y);
				}
				// 移動量//
				lastX = dialog.X;
				lastY = dialog.Y;
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} finally {
				if(dialog != null) {
					dialog.Dispose();
				}
				canvas.Deselect();
				// AvoidUndo is cleared here on every path, matching the raise before each export
				// above.
				canvas.AvoidUndo = false;
				ApplyLayerChecks();
			}
		}

		/// <summary>
		/// Subscribes every menu item, tool button and canvas event to its handler. Each += adds
		/// another subscription, so calling this more than once would make each handler run once
		/// per call. Every control given ShowStatusHint on MouseEnter is also given ClearStatus on
		/// MouseLeave, so the two lists must be kept item for item in step.
		/// </summary>
		private void AttachEventHandlers() {
			//イベントハンドラの登録//
			newMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			mainToolButtonNew.MouseEnter += new EventHandler(ShowStatusHint);
			openMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			mainToolButtonOpen.MouseEnter += new EventHandler(ShowStatusHint);
			saveAsMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			saveAsToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			saveMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			saveToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			printMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			printToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			orderInfoMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			orderInfoToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			roofInfoMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			roofInfoToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			licenseMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			companySetupMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			productCatalogMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			exitMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaSelectMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaSelectDropDown.MouseEnter += new EventHandler(ShowStatusHint);
			areaMoveMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaMoveToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaCopyMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaCopyToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaDeleteMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaDeleteToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			multiSelectMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			multiSelectDropDown.MouseEnter += new EventHandler(ShowStatusHint);
			multiMoveMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			multiMoveToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			multiCopyMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			multiCopyToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			multiDeleteMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			multiDeleteToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			allVisibleMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			allVisibleDropDown.MouseEnter += new EventHandler(ShowStatusHint);
			moveOffsetMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			moveOffsetToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			copyOffsetMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			copyOffsetToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			deleteAllMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			deleteAllToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			undoMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			undoToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			redoMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			redoButton.MouseEnter += new EventHandler(ShowStatusHint);
			showAllLayersMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			selectAllLink.MouseEnter += new EventHandler(ShowStatusHint);
			hideAllLayersMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			clearAllLink.MouseEnter += new EventHandler(ShowStatusHint);
			baseLineLayerMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			baseLineLayerCheck.MouseEnter += new EventHandler(ShowStatusHint);
			outlineLayerMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			outlineLayerCheck.MouseEnter += new EventHandler(ShowStatusHint);
			panelLayerMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			panelLayerCheck.MouseEnter += new EventHandler(ShowStatusHint);
			railLayerMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			railLayerCheck.MouseEnter += new EventHandler(ShowStatusHint);
			hardwareLayerMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			hardwareLayerCheck.MouseEnter += new EventHandler(ShowStatusHint);
			textLayerMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			textLayerCheck.MouseEnter += new EventHandler(ShowStatusHint);
			dimensionLayerMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			dimensionLayerCheck.MouseEnter += new EventHandler(ShowStatusHint);
			panelListMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			panelListToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			estimateMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			estimateToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			siteDrawingMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			siteDrawingToolButton.MouseEnter += new EventHandler(ShowStatusHint);
			measureMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			measureDropDown.MouseEnter += new EventHandler(ShowStatusHint);
			measurePointMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			measurePointToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			measureLineMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			measureLineToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			measureAngleMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			measureAngleToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			zoomAndPickMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			zoomAndPickDropDown.MouseEnter += new EventHandler(ShowStatusHint);
			areaZoomMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			areaZoomToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			nearestPointMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			nearestPointToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			nearestLineMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			nearestLineToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			cursorPointMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			cursorPointToolItem.MouseEnter += new EventHandler(ShowStatusHint);
			helpFileMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			aboutMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			versionDetailsMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			helpDialogMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			websiteMenuItem.MouseEnter += new EventHandler(ShowStatusHint);
			subLineRadio.MouseEnter += new EventHandler(ShowStatusHint);
			outlineRadio.MouseEnter += new EventHandler(ShowStatusHint);
			panelRadio.MouseEnter += new EventHandler(ShowStatusHint);
			railRadio.MouseEnter += new EventHandler(ShowStatusHint);
			hardwareRadio.MouseEnter += new EventHandler(ShowStatusHint);
			textRadio.MouseEnter += new EventHandler(ShowStatusHint);
			AddButton.MouseEnter += new EventHandler(ShowStatusHint);
			EditButton.MouseEnter += new EventHandler(ShowStatusHint);
			MoveButton.MouseEnter += new EventHandler(ShowStatusHint);
			CopyButton.MouseEnter += new EventHandler(ShowStatusHint);
			DeleteButton.MouseEnter += new EventHandler(ShowStatusHint);
			// The MouseLeave list repeats the MouseEnter list in the same order, so the status
			// text set on hover is cleared when the pointer leaves.
			newMenuItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonNew.MouseLeave += new EventHandler(ClearStatus);
			openMenuItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonOpen.MouseLeave += new EventHandler(ClearStatus);
			saveAsMenuItem.MouseLeave += new EventHandler(ClearStatus);
			saveAsToolButton.MouseLeave += new EventHandler(ClearStatus);
			saveMenuItem.MouseLeave += new EventHandler(ClearStatus);
			saveToolButton.MouseLeave += new EventHandler(ClearStatus);
			printMenuItem.MouseLeave += new EventHandler(ClearStatus);
			printToolButton.MouseLeave += new EventHandler(ClearStatus);
			orderInfoMenuItem.MouseLeave += new EventHandler(ClearStatus);
			orderInfoToolButton.MouseLeave += new EventHandler(ClearStatus);
			roofInfoMenuItem.MouseLeave += new EventHandler(ClearStatus);
			roofInfoToolButton.MouseLeave += new EventHandler(ClearStatus);
			licenseMenuItem.MouseLeave += new EventHandler(ClearStatus);
			companySetupMenuItem.MouseLeave += new EventHandler(ClearStatus);
			productCatalogMenuItem.MouseLeave += new EventHandler(ClearStatus);
			exitMenuItem.MouseLeave += new EventHandler(ClearStatus);
			areaSelectMenuItem.MouseLeave += new EventHandler(ClearStatus);
			areaSelectDropDown.MouseLeave += new EventHandler(ClearStatus);
			areaMoveMenuItem.MouseLeave += new EventHandler(ClearStatus);
			areaMoveToolItem.MouseLeave += new EventHandler(ClearStatus);
			areaCopyMenuItem.MouseLeave += new EventHandler(ClearStatus);
			areaCopyToolItem.MouseLeave += new EventHandler(ClearStatus);
			areaDeleteMenuItem.MouseLeave += new EventHandler(ClearStatus);
			areaDeleteToolItem.MouseLeave += new EventHandler(ClearStatus);
			multiSelectMenuItem.MouseLeave += new EventHandler(ClearStatus);
			multiSelectDropDown.MouseLeave += new EventHandler(ClearStatus);
			multiMoveMenuItem.MouseLeave += new EventHandler(ClearStatus);
			multiMoveToolItem.MouseLeave += new EventHandler(ClearStatus);
			multiCopyMenuItem.MouseLeave += new EventHandler(ClearStatus);
			multiCopyToolItem.MouseLeave += new EventHandler(ClearStatus);
			multiDeleteMenuItem.MouseLeave += new EventHandler(ClearStatus);
			multiDeleteToolItem.MouseLeave += new EventHandler(ClearStatus);
			allVisibleMenuItem.MouseLeave += new EventHandler(ClearStatus);
			allVisibleDropDown.MouseLeave += new EventHandler(ClearStatus);
			moveOffsetMenuItem.MouseLeave += new EventHandler(ClearStatus);
			moveOffsetToolItem.MouseLeave += new EventHandler(ClearStatus);
			copyOffsetMenuItem.MouseLeave += new EventHandler(ClearStatus);
			copyOffsetToolItem.MouseLeave += new EventHandler(ClearStatus);
			deleteAllMenuItem.MouseLeave += new EventHandler(ClearStatus);
			deleteAllToolItem.MouseLeave += new EventHandler(ClearStatus);
			undoMenuItem.MouseLeave += new EventHandler(ClearStatus);
			undoToolButton.MouseLeave += new EventHandler(ClearStatus);
			redoMenuItem.MouseLeave += new EventHandler(ClearStatus);
			redoButton.MouseLeave += new EventHandler(ClearStatus);
			showAllLayersMenuItem.MouseLeave += new EventHandler(ClearStatus);
			selectAllLink.MouseLeave += new EventHandler(ClearStatus);
			hideAllLayersMenuItem.MouseLeave += new EventHandler(ClearStatus);
			clearAllLink.MouseLeave += new EventHandler(ClearStatus);
			baseLineLayerMenuItem.MouseLeave += new EventHandler(ClearStatus);
			baseLineLayerCheck.MouseLeave += new EventHandler(ClearStatus);
			outlineLayerMenuItem.MouseLeave += new EventHandler(ClearStatus);
			outlineLayerCheck.MouseLeave += new EventHandler(ClearStatus);
			panelLayerMenuItem.MouseLeave += new EventHandler(ClearStatus);
			panelLayerCheck.MouseLeave += new EventHandler(ClearStatus);
			railLayerMenuItem.MouseLeave += new EventHandler(ClearStatus);
			railLayerCheck.MouseLeave += new EventHandler(ClearStatus);
			hardwareLayerMenuItem.MouseLeave += new EventHandler(ClearStatus);
			hardwareLayerCheck.MouseLeave += new EventHandler(ClearStatus);
			textLayerMenuItem.MouseLeave += new EventHandler(ClearStatus);
			textLayerCheck.MouseLeave += new EventHandler(ClearStatus);
			dimensionLayerMenuItem.MouseLeave += new EventHandler(ClearStatus);
			dimensionLayerCheck.MouseLeave += new EventHandler(ClearStatus);
			panelListMenuItem.MouseLeave += new EventHandler(ClearStatus);
			panelListToolButton.MouseLeave += new EventHandler(ClearStatus);
			estimateMenuItem.MouseLeave += new EventHandler(ClearStatus);
			estimateToolButton.MouseLeave += new EventHandler(ClearStatus);
			siteDrawingMenuItem.MouseLeave += new EventHandler(ClearStatus);
			siteDrawingToolButton.MouseLeave += new EventHandler(ClearStatus);
			measureMenuItem.MouseLeave += new EventHandler(ClearStatus);
			measureDropDown.MouseLeave += new EventHandler(ClearStatus);
			measurePointMenuItem.MouseLeave += new EventHandler(ClearStatus);
			measurePointToolItem.MouseLeave += new EventHandler(ClearStatus);
			measureLineMenuItem.MouseLeave += new EventHandler(ClearStatus);
			measureLineToolItem.MouseLeave += new EventHandler(ClearStatus);
			measureAngleMenuItem.MouseLeave += new EventHandler(ClearStatus);
			measureAngleToolItem.MouseLeave += new EventHandler(ClearStatus);
			zoomAndPickMenuItem.MouseLeave += new EventHandler(ClearStatus);
			zoomAndPickDropDown.MouseLeave += new EventHandler(ClearStatus);
			areaZoomMenuItem.MouseLeave += new EventHandler(ClearStatus);
			areaZoomToolItem.MouseLeave += new EventHandler(ClearStatus);
			nearestPointMenuItem.MouseLeave += new EventHandler(ClearStatus);
			nearestPointToolItem.MouseLeave += new EventHandler(ClearStatus);
			nearestLineMenuItem.MouseLeave += new EventHandler(ClearStatus);
			nearestLineToolItem.MouseLeave += new EventHandler(ClearStatus);
			cursorPointMenuItem.MouseLeave += new EventHandler(ClearStatus);
			cursorPointToolItem.MouseLeave += new EventHandler(ClearStatus);
			helpFileMenuItem.MouseLeave += new EventHandler(ClearStatus);
			aboutMenuItem.MouseLeave += new EventHandler(ClearStatus);
			versionDetailsMenuItem.MouseLeave += new EventHandler(ClearStatus);
			helpDialogMenuItem.MouseLeave += new EventHandler(ClearStatus);
			websiteMenuItem.MouseLeave += new EventHandler(ClearStatus);
			subLineRadio.MouseLeave += new EventHandler(ClearStatus);
			outlineRadio.MouseLeave += new EventHandler(ClearStatus);
			panelRadio.MouseLeave += new EventHandler(ClearStatus);
			railRadio.MouseLeave += new EventHandler(ClearStatus);
			hardwareRadio.MouseLeave += new EventHandler(ClearStatus);
			textRadio.MouseLeave += new EventHandler(ClearStatus);
			AddButton.MouseLeave += new EventHandler(ClearStatus);
			EditButton.MouseLeave += new EventHandler(ClearStatus);
			MoveButton.MouseLeave += new EventHandler(ClearStatus);
			CopyButton.MouseLeave += new EventHandler(ClearStatus);
			DeleteButton.MouseLeave += new EventHandler(ClearStatus);
			// The wheel handler is attached to the form itself, not to the canvas.
			MouseWheel += new MouseEventHandler(HandleMouseWheel);
			ViewTabs.SelectedIndexChanged += new EventHandler(OnTabSelectionChanged);
			// All six category radios share one handler, which is called when a radio is checked
			// and also when it is unchecked.
			subLineRadio.CheckedChanged += new EventHandler(OnModeChanged);
			outlineRadio.CheckedChanged += new EventHandler(OnModeChanged);
			panelRadio.CheckedChanged += new EventHandler(OnModeChanged);
			railRadio.CheckedChanged += new EventHandler(OnModeChanged);
			hardwareRadio.CheckedChanged += new EventHandler(OnModeChanged);
			textRadio.CheckedChanged += new EventHandler(OnModeChanged);
			// Each layer has a menu item wired through Click and a check box wired through
			// CheckedChanged, both going to the same handler.
			baseLineLayerMenuItem.Click += new EventHandler(OnMenuCheckedChanged);
			baseLineLayerCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			outlineLayerMenuItem.Click += new EventHandler(OnMenuCheckedChanged);
			outlineLayerCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			panelLayerMenuItem.Click += new EventHandler(OnMenuCheckedChanged);
			panelLayerCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			railLayerMenuItem.Click += new EventHandler(OnMenuCheckedChanged);
			railLayerCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			hardwareLayerMenuItem.Click += new EventHandler(OnMenuCheckedChanged);
			hardwareLayerCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			textLayerMenuItem.Click += new EventHandler(OnMenuCheckedChanged);
			textLayerCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			dimensionLayerMenuItem.Click += new EventHandler(OnMenuCheckedChanged);
			dimensionLayerCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			// From here on the menu item and the tool button for each command share one Click
			// handler, so both entry points behave the same.
			newMenuItem.Click += new EventHandler(OnNewClick);
			mainToolButtonNew.Click += new EventHandler(OnNewClick);
			openMenuItem.Click += new EventHandler(OpenJob);
			mainToolButtonOpen.Click += new EventHandler(OpenJob);
			saveAsMenuItem.Click += new EventHandler(SaveJobAs);
			saveAsToolButton.Click += new EventHandler(SaveJobAs);
			saveMenuItem.Click += new EventHandler(SaveJob);
			saveToolButton.Click += new EventHandler(SaveJob);
			printMenuItem.Click += new EventHandler(PrintJob);
			printToolButton.Click += new EventHandler(PrintJob);
			orderInfoMenuItem.Click += new EventHandler(EditOrderClick);
			orderInfoToolButton.Click += new EventHandler(EditOrderClick);
			roofInfoMenuItem.Click += new EventHandler(EditRoofClick);
			roofInfoToolButton.Click += new EventHandler(EditRoofClick);
			licenseMenuItem.Click += new EventHandler(ShowLicenseDialog);
			companySetupMenuItem.Click += new EventHandler(OnCompanyInfoClick);
			productCatalogMenuItem.Click += new EventHandler(OnProductCatalogClick);
			exitMenuItem.Click += new EventHandler(OnExitClick);
			areaMoveMenuItem.Click += new EventHandler(OnAreaMoveClick);
			areaMoveToolItem.Click += new EventHandler(OnAreaMoveClick);
			areaCopyMenuItem.Click += new EventHandler(OnAreaCopyClick);
			areaCopyToolItem.Click += new EventHandler(OnAreaCopyClick);
			areaDeleteMenuItem.Click += new EventHandler(OnAreaRemoveClick);
			areaDeleteToolItem.Click += new EventHandler(OnAreaRemoveClick);
			multiMoveMenuItem.Click += new EventHandler(OnMultiMoveClick);
			multiMoveToolItem.Click += new EventHandler(OnMultiMoveClick);
			multiCopyMenuItem.Click += new EventHandler(OnMultiCopyClick);
			multiCopyToolItem.Click += new EventHandler(OnMultiCopyClick);
			multiDeleteMenuItem.Click += new EventHandler(OnMultiRemoveClick);
			multiDeleteToolItem.Click += new EventHandler(OnMultiRemoveClick);
			moveOffsetMenuItem.Click += new EventHandler(OnMoveOffsetClick);
			moveOffsetToolItem.Click += new EventHandler(OnMoveOffsetClick);
			copyOffsetMenuItem.Click += new EventHandler(OnCopyOffsetClick);
			copyOffsetToolItem.Click += new EventHandler(OnCopyOffsetClick);
			deleteAllMenuItem.Click += new EventHandler(OnDeleteSelectedClick);
			deleteAllToolItem.Click += new EventHandler(OnDeleteSelectedClick);
			undoMenuItem.Click += new EventHandler(OnUndoClick);
			undoToolButton.Click += new EventHandler(OnUndoClick);
			redoMenuItem.Click += new EventHandler(OnRedoClick);
			redoButton.Click += new EventHandler(OnRedoClick);
			showAllLayersMenuItem.Click += new EventHandler(OnSelectAllLayersClick);
			selectAllLink.Click += new EventHandler(OnSelectAllLayersClick);
			hideAllLayersMenuItem.Click += new EventHandler(OnClearAllLayersClick);
			clearAllLink.Click += new EventHandler(OnClearAllLayersClick);
			panelListMenuItem.Click += new EventHandler(OnPanelListClick);
			panelListToolButton.Click += new EventHandler(OnPanelListClick);
			estimateMenuItem.Click += new EventHandler(OnEstimateClick);
			estimateToolButton.Click += new EventHandler(OnEstimateClick);
			siteDrawingMenuItem.Click += new EventHandler(OnScaledDrawingClick);
			siteDrawingToolButton.Click += new EventHandler(OnScaledDrawingClick);
			measurePointMenuItem.Click += new EventHandler(OnMeasurePointClick);
			measurePointToolItem.Click += new EventHandler(OnMeasurePointClick);
			measureLineMenuItem.Click += new EventHandler(OnMeasureLineClick);
			measureLineToolItem.Click += new EventHandler(OnMeasureLineClick);
			measureAngleMenuItem.Click += new EventHandler(OnMeasureAngleClick);
			measureAngleToolItem.Click += new EventHandler(OnMeasureAngleClick);
			areaZoomMenuItem.Click += new EventHandler(OnAreaZoomClick);
			areaZoomToolItem.Click += new EventHandler(OnAreaZoomClick);
			nearestPointMenuItem.Click += new EventHandler(OnNearestPointClick);
			nearestPointToolItem.Click += new EventHandler(OnNearestPointClick);
			nearestLineMenuItem.Click += new EventHandler(OnNearestLineClick);
			nearestLineToolItem.Click += new EventHandler(OnNearestLineClick);
			cursorPointMenuItem.Click += new EventHandler(OnCursorPointClick);
			cursorPointToolItem.Click += new EventHandler(OnCursorPointClick);
			helpFileMenuItem.Click += new EventHandler(OnOpenHelpFileClick);
			aboutMenuItem.Click += new EventHandler(OnAboutClick);
			versionDetailsMenuItem.Click += new EventHandler(OnVersionDetailsClick);
			helpDialogMenuItem.Click += new EventHandler(OnHelpClick);
			websiteMenuItem.Click += new EventHandler(OpenWebsite);
			AddButton.Click += new EventHandler(OnAddClick);
			EditButton.Click += new EventHandler(OnEditClick);
			MoveButton.Click += new EventHandler(OnMoveClick);
			CopyButton.Click += new EventHandler(OnCopyClick);
			DeleteButton.Click += new EventHandler(OnDeleteClick);
			// Pages of printDocument are drawn by DrawPrintPage when printing runs.
			printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(DrawPrintPage);
			// The tick handler stops the timer, so tooltips from measurements and clicks each
			// clear once after the interval set when they were shown.
			tooltipTimer.Tick += new EventHandler(OnTooltipTimerTick);

			//ペイントの登録 //
			canvas.MouseMove += new MouseEventHandler(OnCanvasMouseMove);
			// MouseUp stores the nearest point or line that the Click handler below turns into a
			// tooltip.
			canvas.MouseUp += new MouseEventHandler(OnCanvasMouseUp);
			// The canvas reports undo and redo stack changes so the buttons and menu items follow
			// the stack counts.
			canvas.UndoStackChanged += new EventHandler(UpdateUndoState);
			canvas.RedoStackChanged += new EventHandler(UpdateRedoState);
			canvas.Click += new EventHandler(ShowHoverTip);
			// Selected events pass IndexCancelEventArgs, so handlers can cancel; Drawn events pass
			// IndexEventArgs, with no cancel flag.
			canvas.BaseLineSelected += new DrawingCanvas.SelectedHandler(EditBaseLine);
			canvas.PointDrawn += new DrawingCanvas.DrawnHandler(EditPoint);
			canvas.PointSelected += new DrawingCanvas.SelectedHandler(EditPointOrMove);
			canvas.LineDrawn += new DrawingCanvas.DrawnHandler(EditLine);
			canvas.LineSelected += new DrawingCanvas.SelectedHandler(EditLineOrMove);
			canvas.RectangleDrawn += new DrawingCanvas.DrawnHandler(EditRectangle);
			canvas.RectangleSelected += new DrawingCanvas.SelectedHandler(EditRectangleOrMove);
			// A finished polygon becomes the roof shape, not an editable shape with a dialog.
			canvas.PolygonDrawn += new DrawingCanvas.DrawnHandler(ApplyRoofPolygon);
			canvas.StringSelected += new DrawingCanvas.SelectedHandler(OnStringSelected);
			canvas.ObjectSelected += new DrawingCanvas.SelectedHandler(OnObjectSelected);
			// Measurement results arrive here for display as a tooltip.
			canvas.FinishMeasuring += new DrawingCanvas.MeasuringEventHandler(OnMeasurementFinished);
		}

		/// <summary>
		/// Sizes the grid to cover the given area plus three extra cells on each axis. For a width
		/// of 1000 and an XPitch of 300, the cast truncates 3.33 to 3, so XGrid is 6.
		/// </summary>
		private void UpdateGridSize(SizeF size) {
			// 表示枠の計算 //
			canvas.XGrid = (int)(size.Width / canvas.XPitch) + 3;
			canvas.YGrid = (int)(size.Height / canvas.YPitch) + 3;
		}

		/// <summary>
		/// Rebuilds canvas.BaseLines as two dash-dot sky-blue axis lines through the model origin,
		/// with names hidden. The margins and canvas size are converted from display lengths to
		/// model lengths first.
		/// </summary>
		private void CreateAxisBaseLines() {
			float leftMargin;
			float bottomMargin;
			float width;
			float height;
			Color lineColor;
			float lineWidth;
			System.Drawing.Drawing2D.DashStyle dashStyle;
			String partName;
			PointF startPoint;
			PointF endPoint;
			// 基準線の削除 //
			canvas.BaseLines.Clear();
			// 基準線の追加 //
			leftMargin = canvas.ToModelLength(canvas.LeftMargin);
			bottomMargin = canvas.ToModelLength(canvas.BottomMargin);
			width = canvas.ToModelLength(canvas.Width);
			height = canvas.ToModelLength(canvas.Height);
			// Both axes share one color, width, line style and part name; only the start and end
			// points and the name differ.
			lineColor = Color.SkyBlue; // 基準線の色;
			lineWidth = 0.5f; // 基準線の幅;
			dashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; // 基準線の線種;
			// The part name is the enum member's name as a string, giving both lines the base-line
			// part.
			partName = RoofPart.BaseLine.ToString(); // 基準線の番号;
			// 縦線;
			startPoint = new PointF(0, -0.4f * bottomMargin);
			endPoint = new PointF(0, height);
			LineAnnotation verticalLine = new LineAnnotation(startPoint, endPoint, StringDecoder.Decode("Y"), lineColor, lineWidth, dashStyle, partName);
			verticalLine.ShowName = false;
			canvas.BaseLines.Add(verticalLine);

			// 横線 //
			startPoint = new PointF(-0.4f * leftMargin, 0);
			endPoint = new PointF(width, 0);
			LineAnnotation horizontalLine = new LineAnnotation(startPoint, endPoint, StringDecoder.Decode("X"), lineColor, lineWidth, dashStyle, partName);
			horizontalLine.ShowName = false;
			canvas.BaseLines.Add(horizontalLine);
		}
	}
}
