namespace App.Dialogs {
	using App.Drawing;
	using System;
	using System.Drawing;
	using Microsoft.VisualBasic;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	public partial class MainForm : Form {
		private void OnStringSelected(Object sender, IndexCancelEventArgs e) {
			TextDrawingDialog dialog = null;
			TextAnnotation copied;
			try {
				switch(canvas.Mode) {
						// 文字 //
					case EditCommand.TagetingString:  // 選択 //
						//時計の砂時計 //
						Cursor = Cursors.WaitCursor;
						dialog = new TextDrawingDialog();
						dialog.Text = Application.ProductName + StringDecoder.Decode("＊ﺅﵲﱹﮇ呧咚");
						dialog.DrawingText = canvas.Strings[e.Index].Text;
						dialog.DrawingFont = canvas.Strings[e.Index].Font;
						dialog.DrawingAngle = canvas.Strings[e.Index].Angle;
						//標準の矢印 //
						Cursor = Cursors.Default;
						dialog.ShowDialog();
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
						copied = canvas.Strings[e.Index];
						canvas.StringBuffer.Add(copied);
						break;
					case EditCommand.MovingString:  // 移動 //
						break;
					case EditCommand.DeleteString:  // 削除 //
						canvas.Strings.RemoveAt(e.Index);
						break;
				}
				//例外エラー//
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				//開放操作//
			} finally {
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

		private void OnObjectSelected(Object sender, IndexCancelEventArgs e) {
			CoordinateDialog dialog = null;
			float offsetX;
			float offsetY;
			DialogResult result;
			try {
				switch(canvas.Mode) {
					case EditCommand.TagetingPoint:  // 選択 //
						//時計の砂時計 //
						Cursor = Cursors.WaitCursor;
						dialog = new CoordinateDialog();
						dialog.Text = Application.ProductName + StringDecoder.Decode("．磹僔");
						dialog.Prompt = StringDecoder.Decode("");
						dialog.X = lastX; // X //
						dialog.Y = lastY; // Y //
						dialog.ShowDialog();
						if(dialog.Cancel == false) {
							offsetX = dialog.X;
							offsetY = dialog.Y;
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
					case EditCommand.MovingPoint:  // 移動 //
						//時計の砂時計 //
						Cursor = Cursors.WaitCursor;
						dialog = new CoordinateDialog();
						dialog.Text = Application.ProductName + StringDecoder.Decode("．蠅厘");
						dialog.Prompt = StringDecoder.Decode("");
						dialog.X = lastX; // X //
						dialog.Y = lastY; // Y //
						dialog.ShowDialog();
						if(dialog.Cancel == false) {
							offsetX = dialog.X;
							offsetY = dialog.Y;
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
						result = MessageBox.Show(StringDecoder.Decode(""), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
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
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				//開放操作//
			} finally {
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

		private void OnMeasurementFinished(Object sender, ResultEventArgs e) {
			String format;
			float supplement;
			// バルーンを有効 //
			infoToolTip.IsBalloon = true;
			// タイマーの間隔 //
			refreshTimer.Interval = 3 * 1000; // ミリ秒 //
			// タイマーをリセットして開始
			refreshTimer.Start();
			format = e.Result - (int)e.Result != 0 ? StringDecoder.Decode("5Īȳ̲б") : StringDecoder.Decode("1");
			switch(canvas.Mode) {
				case EditCommand.MeasuringLtoL:
					if(e.Result < 0) {
						infoToolTip.SetToolTip(canvas, String.Empty);
					} else {
						infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("#ůɬ"));
					}
					break;
				case EditCommand.MeasuringPtoP:
					infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("#ůɬ"));
					break;
				case EditCommand.MeasuringAngle:
					supplement = 180.0f - e.Result;
					if(supplement != e.Result) {
						infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("²ĩ") + supplement.ToString(format) + StringDecoder.Decode("²Ĩ"));
					} else {
						infoToolTip.SetToolTip(canvas, StringDecoder.Decode("") + e.Result.ToString(format) + StringDecoder.Decode("±"));
					}
					break;
				default:
					return;
			}
		}

		private void OnTooltipTimerTick(Object sender, EventArgs e) {
			// テキストの削除 //
			infoToolTip.SetToolTip(canvas, String.Empty);
			// バルーンを無効 //
			infoToolTip.IsBalloon = false;
			refreshTimer.Stop(); // タイマーの停止
		}

		private void OnCanvasMouseMove(Object sender, MouseEventArgs e) {
			PointF point = canvas.ToModelPoint(new Point(e.X, e.Y));
			// 座標表示 //
			statusPositionLabel.Text = point.X.ToString("0") + ", " + point.Y.ToString("0");
		}

		private void OnCanvasMouseUp(Object sender, MouseEventArgs e) {
			PointF point = canvas.ToModelPoint(new Point(e.X, e.Y));
			float distance = float.MaxValue;
			selectedPoint = null;
			activeTool = null;
			// 最近点 //
			for(int i = 0; i < canvas.Points.Count && cancelPending; i++) {
				if(canvas.Points[i].Visible && canvas.GetDistance(point, canvas.Points[i].Point) < distance) {
					distance = canvas.GetDistance(point, canvas.Points[i].Point);
					selectedPoint = canvas.Points[i];
				}
			}
			// 最近線 //
			for(int i = 0; i < canvas.Lines.Count && nearestLineMode; i++) {
				if(canvas.Lines[i].Visible && canvas.DistanceToSegment(point, canvas.Lines[i]) < distance) {
					distance = canvas.DistanceToSegment(point, canvas.Lines[i]);
					activeTool = canvas.Lines[i];
				}
			}
		}

		private void ShowHoverTip(Object sender, EventArgs e) {
			if(selectedPoint == null && activeTool == null) {
				return;
			}
			// バルーンを有効 //
			infoToolTip.IsBalloon = true;
			refreshTimer.Interval = 3 * 1000; // ミリ秒 //
			refreshTimer.Start();
			if(selectedPoint != null) {
				infoToolTip.SetToolTip(canvas, selectedPoint.X.ToString() + ", " + selectedPoint.Y.ToString());
			} else {
				infoToolTip.SetToolTip(canvas, activeTool.Length().ToString("0"));
			}
		}

		private void UpdateUndoState(Object sender, EventArgs e) {
			// 元に戻す //
			toolButtonLayers.Enabled = canvas.UndoStack.Count > 0;
			languageMenuItem.Enabled = toolButtonLayers.Enabled;
		}

		private void UpdateRedoState(Object sender, EventArgs e) {
			// やり直し //
			redoButton.Enabled = canvas.RedoStack.Count > 0;
			languageEnglishItem.Enabled = redoButton.Enabled;
		}

		private void EditBaseLine(Object sender, IndexCancelEventArgs e) {
			ApplySelectedAction(e);
		}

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
			if(CurrentAction == DisplayMode.Edit) {
				EditPoint(this, new IndexEventArgs(e.Index));
			} else {
				ApplySelectedAction(e);
			}
		}

		private void EditLine(Object sender, IndexEventArgs e) {
			EditDialog dialog = null;
			LineAnnotation line;
			try {
				dialog = new EditDialog(CurrentOrder);
				// 選択した図形の変更 //
				if(sender == this) {
					dialog.Index = e.Index;
				}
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
				canvas.Deselect();
				canvas.Refresh();
			}
		}

		private void EditLineOrMove(Object sender, IndexCancelEventArgs e) {
			if(CurrentAction == DisplayMode.Edit) {
				EditLine(this, new IndexEventArgs(e.Index));
			} else {
				ApplySelectedAction(e);
			}
		}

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
			if(CurrentAction == DisplayMode.Edit) {
				EditRectangle(this, new IndexEventArgs(e.Index));
			} else {
				ApplySelectedAction(e);
			}
		}

		private void ApplyRoofPolygon(Object sender, IndexEventArgs e) {
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			PointF[] points = canvas.Polygons[e.Index].Points;
			// 屋根形状 //
			for(int i = 0; i < points.Length; i++) {
				builder.Append(points[i].X.ToString() + "," + points[i].Y.ToString());
				if(i < points.Length - 1) builder.Append("|");
			}
			canvas.JobInfo["RoofPoints"] = builder.ToString();
			CurrentOrder.RoofPoints = points;
		}

		// 選択図形を移動・複写・削除します //
		private void ApplySelectedAction(IndexCancelEventArgs e) {
			CoordinateDialog dialog = null;
			try {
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
				dialog = new CoordinateDialog();
				dialog.Text = Application.ProductName;
				dialog.X = lastX;
				dialog.Y = lastY;
				dialog.ShowDialog();
				if(dialog.Cancel) {
					e.Cancel = true;
					return;
				}
				//アンドゥ記録 //
				canvas.AvoidUndo = true;
				canvas.ExportTables(undoFilePath, false);
				canvas.UndoStack.Push(undoFilePath);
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
				canvas.AvoidUndo = false;
				ApplyLayerChecks();
			}
		}

		private void AttachEventHandlers() {
			//イベントハンドラの登録//
			fileExportItem.MouseEnter += new EventHandler(ApplyLanguage);
			mainToolButtonNew.MouseEnter += new EventHandler(ApplyLanguage);
			fileImportItem.MouseEnter += new EventHandler(ApplyLanguage);
			mainToolButtonOpen.MouseEnter += new EventHandler(ApplyLanguage);
			fileCloseItem.MouseEnter += new EventHandler(ApplyLanguage);
			mainToolButtonSave.MouseEnter += new EventHandler(ApplyLanguage);
			fileRecentItem.MouseEnter += new EventHandler(ApplyLanguage);
			mainToolButtonPrint.MouseEnter += new EventHandler(ApplyLanguage);
			viewMenuItem.MouseEnter += new EventHandler(ApplyLanguage);
			mainToolButtonUndo.MouseEnter += new EventHandler(ApplyLanguage);
			viewZoomItem.MouseEnter += new EventHandler(ApplyLanguage);
			mainToolButtonRedo.MouseEnter += new EventHandler(ApplyLanguage);
			alignMenuTopItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolButtonZoom.MouseEnter += new EventHandler(ApplyLanguage);
			fileSaveAsItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolsMenuItem.MouseEnter += new EventHandler(ApplyLanguage);
			alignMenuRightItem.MouseEnter += new EventHandler(ApplyLanguage);
			helpMenuItem.MouseEnter += new EventHandler(ApplyLanguage);
			exportSvgItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolDropDownUnits.MouseEnter += new EventHandler(ApplyLanguage);
			exportDxfItem.MouseEnter += new EventHandler(ApplyLanguage);
			unitsMillimeterItem.MouseEnter += new EventHandler(ApplyLanguage);
			exportPngItem.MouseEnter += new EventHandler(ApplyLanguage);
			unitsInchItem.MouseEnter += new EventHandler(ApplyLanguage);
			printPreviewItem.MouseEnter += new EventHandler(ApplyLanguage);
			unitsPixelItem.MouseEnter += new EventHandler(ApplyLanguage);
			printSetupItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolDropDownScale.MouseEnter += new EventHandler(ApplyLanguage);
			pageSizeItem.MouseEnter += new EventHandler(ApplyLanguage);
			scaleFitItem.MouseEnter += new EventHandler(ApplyLanguage);
			pageOrientationItem.MouseEnter += new EventHandler(ApplyLanguage);
			scale100Item.MouseEnter += new EventHandler(ApplyLanguage);
			pageMarginItem.MouseEnter += new EventHandler(ApplyLanguage);
			scaleCustomItem.MouseEnter += new EventHandler(ApplyLanguage);
			helpAboutItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolDropDownGrid.MouseEnter += new EventHandler(ApplyLanguage);
			helpOnlineItem.MouseEnter += new EventHandler(ApplyLanguage);
			gridSmallItem.MouseEnter += new EventHandler(ApplyLanguage);
			helpUpdateItem.MouseEnter += new EventHandler(ApplyLanguage);
			gridMediumItem.MouseEnter += new EventHandler(ApplyLanguage);
			helpLicenseItem.MouseEnter += new EventHandler(ApplyLanguage);
			gridLargeItem.MouseEnter += new EventHandler(ApplyLanguage);
			languageMenuItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolButtonLayers.MouseEnter += new EventHandler(ApplyLanguage);
			languageEnglishItem.MouseEnter += new EventHandler(ApplyLanguage);
			redoButton.MouseEnter += new EventHandler(ApplyLanguage);
			showRulerItem.MouseEnter += new EventHandler(ApplyLanguage);
			selectAllLink.MouseEnter += new EventHandler(ApplyLanguage);
			showGuidesItem.MouseEnter += new EventHandler(ApplyLanguage);
			clearAllLink.MouseEnter += new EventHandler(ApplyLanguage);
			MenuGrid.MouseEnter += new EventHandler(ApplyLanguage);
			GridCheck.MouseEnter += new EventHandler(ApplyLanguage);
			MenuLabels.MouseEnter += new EventHandler(ApplyLanguage);
			DimensionOption.MouseEnter += new EventHandler(ApplyLanguage);
			MenuHatch.MouseEnter += new EventHandler(ApplyLanguage);
			HatchOption.MouseEnter += new EventHandler(ApplyLanguage);
			MenuDimensions.MouseEnter += new EventHandler(ApplyLanguage);
			DimensionCheck.MouseEnter += new EventHandler(ApplyLanguage);
			MenuOutline.MouseEnter += new EventHandler(ApplyLanguage);
			LabelOption.MouseEnter += new EventHandler(ApplyLanguage);
			MenuSnap.MouseEnter += new EventHandler(ApplyLanguage);
			GridOption.MouseEnter += new EventHandler(ApplyLanguage);
			MenuAnnotations.MouseEnter += new EventHandler(ApplyLanguage);
			SnapOption.MouseEnter += new EventHandler(ApplyLanguage);
			helpQuickItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolButtonHelp.MouseEnter += new EventHandler(ApplyLanguage);
			toolMenuLineItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolButtonSelect.MouseEnter += new EventHandler(ApplyLanguage);
			toolMenuRectItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolButtonDraw.MouseEnter += new EventHandler(ApplyLanguage);
			layerAddItem.MouseEnter += new EventHandler(ApplyLanguage);
			fileDropDown.MouseEnter += new EventHandler(ApplyLanguage);
			layerRemoveItem.MouseEnter += new EventHandler(ApplyLanguage);
			fileNewItem.MouseEnter += new EventHandler(ApplyLanguage);
			layerMoveUpItem.MouseEnter += new EventHandler(ApplyLanguage);
			fileOpenItem.MouseEnter += new EventHandler(ApplyLanguage);
			layerMoveDownItem.MouseEnter += new EventHandler(ApplyLanguage);
			fileSaveItem.MouseEnter += new EventHandler(ApplyLanguage);
			gridMenuItem.MouseEnter += new EventHandler(ApplyLanguage);
			editDropDown.MouseEnter += new EventHandler(ApplyLanguage);
			gridShowItem.MouseEnter += new EventHandler(ApplyLanguage);
			editUndoItem.MouseEnter += new EventHandler(ApplyLanguage);
			gridSnapItem.MouseEnter += new EventHandler(ApplyLanguage);
			editRedoItem.MouseEnter += new EventHandler(ApplyLanguage);
			zoomMenuItem.MouseEnter += new EventHandler(ApplyLanguage);
			editCutItem.MouseEnter += new EventHandler(ApplyLanguage);
			zoomFitItem.MouseEnter += new EventHandler(ApplyLanguage);
			editCopyItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolMenuArcItem.MouseEnter += new EventHandler(ApplyLanguage);
			filePageSetupItem.MouseEnter += new EventHandler(ApplyLanguage);
			toolMenuTextItem.MouseEnter += new EventHandler(ApplyLanguage);
			fileExitItem.MouseEnter += new EventHandler(ApplyLanguage);
			filePrintItem.MouseEnter += new EventHandler(ApplyLanguage);
			radioUnitsImperial.MouseEnter += new EventHandler(ApplyLanguage);
			radioUnitsMetric.MouseEnter += new EventHandler(ApplyLanguage);
			hardwareRadio.MouseEnter += new EventHandler(ApplyLanguage);
			radioScaleHalf.MouseEnter += new EventHandler(ApplyLanguage);
			radioOriginTop.MouseEnter += new EventHandler(ApplyLanguage);
			radioScaleFull.MouseEnter += new EventHandler(ApplyLanguage);
			AddButton.MouseEnter += new EventHandler(ApplyLanguage);
			EditButton.MouseEnter += new EventHandler(ApplyLanguage);
			MoveButton.MouseEnter += new EventHandler(ApplyLanguage);
			CopyButton.MouseEnter += new EventHandler(ApplyLanguage);
			DeleteButton.MouseEnter += new EventHandler(ApplyLanguage);
			fileExportItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonNew.MouseLeave += new EventHandler(ClearStatus);
			fileImportItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonOpen.MouseLeave += new EventHandler(ClearStatus);
			fileCloseItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonSave.MouseLeave += new EventHandler(ClearStatus);
			fileRecentItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonPrint.MouseLeave += new EventHandler(ClearStatus);
			viewMenuItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonUndo.MouseLeave += new EventHandler(ClearStatus);
			viewZoomItem.MouseLeave += new EventHandler(ClearStatus);
			mainToolButtonRedo.MouseLeave += new EventHandler(ClearStatus);
			alignMenuTopItem.MouseLeave += new EventHandler(ClearStatus);
			toolButtonZoom.MouseLeave += new EventHandler(ClearStatus);
			fileSaveAsItem.MouseLeave += new EventHandler(ClearStatus);
			toolsMenuItem.MouseLeave += new EventHandler(ClearStatus);
			alignMenuRightItem.MouseLeave += new EventHandler(ClearStatus);
			helpMenuItem.MouseLeave += new EventHandler(ClearStatus);
			exportSvgItem.MouseLeave += new EventHandler(ClearStatus);
			toolDropDownUnits.MouseLeave += new EventHandler(ClearStatus);
			exportDxfItem.MouseLeave += new EventHandler(ClearStatus);
			unitsMillimeterItem.MouseLeave += new EventHandler(ClearStatus);
			exportPngItem.MouseLeave += new EventHandler(ClearStatus);
			unitsInchItem.MouseLeave += new EventHandler(ClearStatus);
			printPreviewItem.MouseLeave += new EventHandler(ClearStatus);
			unitsPixelItem.MouseLeave += new EventHandler(ClearStatus);
			printSetupItem.MouseLeave += new EventHandler(ClearStatus);
			toolDropDownScale.MouseLeave += new EventHandler(ClearStatus);
			pageSizeItem.MouseLeave += new EventHandler(ClearStatus);
			scaleFitItem.MouseLeave += new EventHandler(ClearStatus);
			pageOrientationItem.MouseLeave += new EventHandler(ClearStatus);
			scale100Item.MouseLeave += new EventHandler(ClearStatus);
			pageMarginItem.MouseLeave += new EventHandler(ClearStatus);
			scaleCustomItem.MouseLeave += new EventHandler(ClearStatus);
			helpAboutItem.MouseLeave += new EventHandler(ClearStatus);
			toolDropDownGrid.MouseLeave += new EventHandler(ClearStatus);
			helpOnlineItem.MouseLeave += new EventHandler(ClearStatus);
			gridSmallItem.MouseLeave += new EventHandler(ClearStatus);
			helpUpdateItem.MouseLeave += new EventHandler(ClearStatus);
			gridMediumItem.MouseLeave += new EventHandler(ClearStatus);
			helpLicenseItem.MouseLeave += new EventHandler(ClearStatus);
			gridLargeItem.MouseLeave += new EventHandler(ClearStatus);
			languageMenuItem.MouseLeave += new EventHandler(ClearStatus);
			toolButtonLayers.MouseLeave += new EventHandler(ClearStatus);
			languageEnglishItem.MouseLeave += new EventHandler(ClearStatus);
			redoButton.MouseLeave += new EventHandler(ClearStatus);
			showRulerItem.MouseLeave += new EventHandler(ClearStatus);
			selectAllLink.MouseLeave += new EventHandler(ClearStatus);
			showGuidesItem.MouseLeave += new EventHandler(ClearStatus);
			clearAllLink.MouseLeave += new EventHandler(ClearStatus);
			MenuGrid.MouseLeave += new EventHandler(ClearStatus);
			GridCheck.MouseLeave += new EventHandler(ClearStatus);
			MenuLabels.MouseLeave += new EventHandler(ClearStatus);
			DimensionOption.MouseLeave += new EventHandler(ClearStatus);
			MenuHatch.MouseLeave += new EventHandler(ClearStatus);
			HatchOption.MouseLeave += new EventHandler(ClearStatus);
			MenuDimensions.MouseLeave += new EventHandler(ClearStatus);
			DimensionCheck.MouseLeave += new EventHandler(ClearStatus);
			MenuOutline.MouseLeave += new EventHandler(ClearStatus);
			LabelOption.MouseLeave += new EventHandler(ClearStatus);
			MenuSnap.MouseLeave += new EventHandler(ClearStatus);
			GridOption.MouseLeave += new EventHandler(ClearStatus);
			MenuAnnotations.MouseLeave += new EventHandler(ClearStatus);
			SnapOption.MouseLeave += new EventHandler(ClearStatus);
			helpQuickItem.MouseLeave += new EventHandler(ClearStatus);
			toolButtonHelp.MouseLeave += new EventHandler(ClearStatus);
			toolMenuLineItem.MouseLeave += new EventHandler(ClearStatus);
			toolButtonSelect.MouseLeave += new EventHandler(ClearStatus);
			toolMenuRectItem.MouseLeave += new EventHandler(ClearStatus);
			toolButtonDraw.MouseLeave += new EventHandler(ClearStatus);
			layerAddItem.MouseLeave += new EventHandler(ClearStatus);
			fileDropDown.MouseLeave += new EventHandler(ClearStatus);
			layerRemoveItem.MouseLeave += new EventHandler(ClearStatus);
			fileNewItem.MouseLeave += new EventHandler(ClearStatus);
			layerMoveUpItem.MouseLeave += new EventHandler(ClearStatus);
			fileOpenItem.MouseLeave += new EventHandler(ClearStatus);
			layerMoveDownItem.MouseLeave += new EventHandler(ClearStatus);
			fileSaveItem.MouseLeave += new EventHandler(ClearStatus);
			gridMenuItem.MouseLeave += new EventHandler(ClearStatus);
			editDropDown.MouseLeave += new EventHandler(ClearStatus);
			gridShowItem.MouseLeave += new EventHandler(ClearStatus);
			editUndoItem.MouseLeave += new EventHandler(ClearStatus);
			gridSnapItem.MouseLeave += new EventHandler(ClearStatus);
			editRedoItem.MouseLeave += new EventHandler(ClearStatus);
			zoomMenuItem.MouseLeave += new EventHandler(ClearStatus);
			editCutItem.MouseLeave += new EventHandler(ClearStatus);
			zoomFitItem.MouseLeave += new EventHandler(ClearStatus);
			editCopyItem.MouseLeave += new EventHandler(ClearStatus);
			toolMenuArcItem.MouseLeave += new EventHandler(ClearStatus);
			filePageSetupItem.MouseLeave += new EventHandler(ClearStatus);
			toolMenuTextItem.MouseLeave += new EventHandler(ClearStatus);
			fileExitItem.MouseLeave += new EventHandler(ClearStatus);
			filePrintItem.MouseLeave += new EventHandler(ClearStatus);
			radioUnitsImperial.MouseLeave += new EventHandler(ClearStatus);
			radioUnitsMetric.MouseLeave += new EventHandler(ClearStatus);
			hardwareRadio.MouseLeave += new EventHandler(ClearStatus);
			radioScaleHalf.MouseLeave += new EventHandler(ClearStatus);
			radioOriginTop.MouseLeave += new EventHandler(ClearStatus);
			radioScaleFull.MouseLeave += new EventHandler(ClearStatus);
			AddButton.MouseLeave += new EventHandler(ClearStatus);
			EditButton.MouseLeave += new EventHandler(ClearStatus);
			MoveButton.MouseLeave += new EventHandler(ClearStatus);
			CopyButton.MouseLeave += new EventHandler(ClearStatus);
			DeleteButton.MouseLeave += new EventHandler(ClearStatus);
			MouseWheel += new MouseEventHandler(HandleMouseWheel);
			ViewTabs.SelectedIndexChanged += new EventHandler(OnTabSelectionChanged);
			radioUnitsImperial.CheckedChanged += new EventHandler(OnModeChanged);
			radioUnitsMetric.CheckedChanged += new EventHandler(OnModeChanged);
			hardwareRadio.CheckedChanged += new EventHandler(OnModeChanged);
			radioScaleHalf.CheckedChanged += new EventHandler(OnModeChanged);
			radioOriginTop.CheckedChanged += new EventHandler(OnModeChanged);
			radioScaleFull.CheckedChanged += new EventHandler(OnModeChanged);
			MenuGrid.Click += new EventHandler(OnMenuCheckedChanged);
			GridCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			MenuLabels.Click += new EventHandler(OnMenuCheckedChanged);
			DimensionOption.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			MenuHatch.Click += new EventHandler(OnMenuCheckedChanged);
			HatchOption.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			MenuDimensions.Click += new EventHandler(OnMenuCheckedChanged);
			DimensionCheck.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			MenuOutline.Click += new EventHandler(OnMenuCheckedChanged);
			LabelOption.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			MenuSnap.Click += new EventHandler(OnMenuCheckedChanged);
			GridOption.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			MenuAnnotations.Click += new EventHandler(OnMenuCheckedChanged);
			SnapOption.CheckedChanged += new EventHandler(OnMenuCheckedChanged);
			fileExportItem.Click += new EventHandler(OnNewClick);
			mainToolButtonNew.Click += new EventHandler(OnNewClick);
			fileImportItem.Click += new EventHandler(OpenJob);
			mainToolButtonOpen.Click += new EventHandler(OpenJob);
			fileCloseItem.Click += new EventHandler(SaveJobAs);
			mainToolButtonSave.Click += new EventHandler(SaveJobAs);
			fileRecentItem.Click += new EventHandler(SaveJob);
			mainToolButtonPrint.Click += new EventHandler(SaveJob);
			viewMenuItem.Click += new EventHandler(PrintJob);
			mainToolButtonUndo.Click += new EventHandler(PrintJob);
			viewZoomItem.Click += new EventHandler(EditOrderClick);
			mainToolButtonRedo.Click += new EventHandler(EditOrderClick);
			alignMenuTopItem.Click += new EventHandler(EditRoofClick);
			toolButtonZoom.Click += new EventHandler(EditRoofClick);
			fileSaveAsItem.Click += new EventHandler(ShowLicenseDialog);
			toolsMenuItem.Click += new EventHandler(OnCompanyInfoClick);
			alignMenuRightItem.Click += new EventHandler(OnProfileClick);
			helpMenuItem.Click += new EventHandler(OnExitClick);
			exportDxfItem.Click += new EventHandler(OnAreaMoveClick);
			unitsMillimeterItem.Click += new EventHandler(OnAreaMoveClick);
			exportPngItem.Click += new EventHandler(OnAreaCopyClick);
			unitsInchItem.Click += new EventHandler(OnAreaCopyClick);
			printPreviewItem.Click += new EventHandler(OnAreaRemoveClick);
			unitsPixelItem.Click += new EventHandler(OnAreaRemoveClick);
			pageSizeItem.Click += new EventHandler(OnMultiMoveClick);
			scaleFitItem.Click += new EventHandler(OnMultiMoveClick);
			pageOrientationItem.Click += new EventHandler(OnMultiCopyClick);
			scale100Item.Click += new EventHandler(OnMultiCopyClick);
			pageMarginItem.Click += new EventHandler(OnMultiRemoveClick);
			scaleCustomItem.Click += new EventHandler(OnMultiRemoveClick);
			helpOnlineItem.Click += new EventHandler(OnMoveOffsetClick);
			gridSmallItem.Click += new EventHandler(OnMoveOffsetClick);
			helpUpdateItem.Click += new EventHandler(OnCopyOffsetClick);
			gridMediumItem.Click += new EventHandler(OnCopyOffsetClick);
			helpLicenseItem.Click += new EventHandler(OnDeleteSelectedClick);
			gridLargeItem.Click += new EventHandler(OnDeleteSelectedClick);
			languageMenuItem.Click += new EventHandler(OnMirrorHorizontalClick);
			toolButtonLayers.Click += new EventHandler(OnMirrorHorizontalClick);
			languageEnglishItem.Click += new EventHandler(OnMirrorVerticalClick);
			redoButton.Click += new EventHandler(OnMirrorVerticalClick);
			showRulerItem.Click += new EventHandler(OnSelectAllLayersClick);
			selectAllLink.Click += new EventHandler(OnSelectAllLayersClick);
			showGuidesItem.Click += new EventHandler(OnClearAllLayersClick);
			clearAllLink.Click += new EventHandler(OnClearAllLayersClick);
			helpQuickItem.Click += new EventHandler(OnSelectionDialogClick);
			toolButtonHelp.Click += new EventHandler(OnSelectionDialogClick);
			toolMenuLineItem.Click += new EventHandler(OnDrawingDialogClick);
			toolButtonSelect.Click += new EventHandler(OnDrawingDialogClick);
			toolMenuRectItem.Click += new EventHandler(OnScaledDrawingClick);
			toolButtonDraw.Click += new EventHandler(OnScaledDrawingClick);
			layerRemoveItem.Click += new EventHandler(OnMeasurePointClick);
			fileNewItem.Click += new EventHandler(OnMeasurePointClick);
			layerMoveUpItem.Click += new EventHandler(OnMeasureLineClick);
			fileOpenItem.Click += new EventHandler(OnMeasureLineClick);
			layerMoveDownItem.Click += new EventHandler(OnMeasureAngleClick);
			fileSaveItem.Click += new EventHandler(OnMeasureAngleClick);
			gridShowItem.Click += new EventHandler(OnAreaZoomClick);
			editUndoItem.Click += new EventHandler(OnAreaZoomClick);
			gridSnapItem.Click += new EventHandler(OnNearestPointClick);
			editRedoItem.Click += new EventHandler(OnNearestPointClick);
			zoomMenuItem.Click += new EventHandler(OnNearestLineClick);
			editCutItem.Click += new EventHandler(OnNearestLineClick);
			zoomFitItem.Click += new EventHandler(OnCursorPointClick);
			editCopyItem.Click += new EventHandler(OnCursorPointClick);
			toolMenuArcItem.Click += new EventHandler(OnOpenHelpFileClick);
			filePageSetupItem.Click += new EventHandler(OnAboutClick);
			toolMenuTextItem.Click += new EventHandler(OnOptionsClick);
			fileExitItem.Click += new EventHandler(OnHelpClick);
			filePrintItem.Click += new EventHandler(ShowHelp);
			AddButton.Click += new EventHandler(OnAddClick);
			EditButton.Click += new EventHandler(OnEditClick);
			MoveButton.Click += new EventHandler(OnMoveClick);
			CopyButton.Click += new EventHandler(OnCopyClick);
			DeleteButton.Click += new EventHandler(OnDeleteClick);
			printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(DrawPrintPage);
			refreshTimer.Tick += new EventHandler(OnTooltipTimerTick);

			//ペイントの登録 //
			canvas.MouseMove += new MouseEventHandler(OnCanvasMouseMove);
			canvas.MouseUp += new MouseEventHandler(OnCanvasMouseUp);
			canvas.UndoStackChanged += new EventHandler(UpdateUndoState);
			canvas.RedoStackChanged += new EventHandler(UpdateRedoState);
			canvas.Click += new EventHandler(ShowHoverTip);
			canvas.BaseLineSelected += new DrawingCanvas.SelectedHandler(EditBaseLine);
			canvas.PointDrawn += new DrawingCanvas.DrawnHandler(EditPoint);
			canvas.PointSelected += new DrawingCanvas.SelectedHandler(EditPointOrMove);
			canvas.LineDrawn += new DrawingCanvas.DrawnHandler(EditLine);
			canvas.LineSelected += new DrawingCanvas.SelectedHandler(EditLineOrMove);
			canvas.RectangleDrawn += new DrawingCanvas.DrawnHandler(EditRectangle);
			canvas.RectangleSelected += new DrawingCanvas.SelectedHandler(EditRectangleOrMove);
			canvas.PolygonDrawn += new DrawingCanvas.DrawnHandler(ApplyRoofPolygon);
			canvas.StringSelected += new DrawingCanvas.SelectedHandler(OnStringSelected);
			canvas.ObjectSelected += new DrawingCanvas.SelectedHandler(OnObjectSelected);
			canvas.FinishMeasuring += new DrawingCanvas.MeasuringEventHandler(OnMeasurementFinished);
		}

		private void UpdateGridSize(SizeF size) {
			// 表示枠の計算 //
			canvas.XGrid = (int)(size.Width / canvas.XPitch) + 3;
			canvas.YGrid = (int)(size.Height / canvas.YPitch) + 3;
		}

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
			lineColor = Color.SkyBlue; // 基準線の色;
			lineWidth = 0.5f; // 基準線の幅;
			dashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; // 基準線の線種;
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
