/*
 * Main window of a roof drawing and quotation editor, holding the toolbar, menus, layer and mode
 * controls around a drawing canvas and the current SolarQuote order. At load, RunStartup fades a
 * splash screen in and out, loads company settings and products, sets up the canvas and its axis
 * base lines, and then attaches the remaining event handlers. On closing, ConfirmClose asks the
 * user to confirm and saves the company settings. Keyboard and mouse-wheel input move or zoom the
 * canvas view and reapply the layer check boxes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using App.Drawing;

namespace App.Dialogs
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private ToolTip infoToolTip;
		private ErrorProvider validation;
		private ToolStrip mainToolStrip;
		private ToolStripButton mainToolButtonNew;
		private ToolStripButton mainToolButtonOpen;
		private ToolStripButton saveAsToolButton;
		private ToolStripButton saveToolButton;
		private ToolStripButton printToolButton;
		private ToolStripButton orderInfoToolButton;
		private ToolStripSeparator mainToolSeparatorA;
		private ToolStripSeparator mainToolSeparatorB;
		private ToolStripDropDownButton measureDropDown;
		private ToolStripMenuItem measurePointToolItem;
		private ToolStripMenuItem measureLineToolItem;
		private ToolStripMenuItem measureAngleToolItem;
		private ToolStripDropDownButton zoomAndPickDropDown;
		private ToolStripMenuItem areaZoomToolItem;
		private ToolStripMenuItem nearestPointToolItem;
		private ToolStripMenuItem nearestLineToolItem;
		private ToolStripMenuItem cursorPointToolItem;
		private ToolStripSeparator editMenuSeparator;
		private MenuStrip menuBar;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem newMenuItem;
		private ToolStripMenuItem openMenuItem;
		private ToolStripMenuItem saveAsMenuItem;
		private ToolStripMenuItem saveMenuItem;
		private ToolStripMenuItem printMenuItem;
		private ToolStripMenuItem orderInfoMenuItem;
		private ToolStripSeparator viewMenuSeparator;
		private ToolStripMenuItem companySetupMenuItem;
		private ToolStripSeparator toolsMenuSeparator;
		private ToolStripMenuItem exitMenuItem;
		private TabControl ViewTabs;
		private TabPage drawingTab;
		private TabPage settingsTab;
		private DrawingCanvas canvas;
		private ToolStripMenuItem supportMenuItem;
		private ToolStripMenuItem measureMenuItem;
		private ToolStripMenuItem measurePointMenuItem;
		private ToolStripMenuItem measureLineMenuItem;
		private ToolStripMenuItem measureAngleMenuItem;
		private ToolStripMenuItem zoomAndPickMenuItem;
		private ToolStripMenuItem areaZoomMenuItem;
		private ToolStripMenuItem nearestPointMenuItem;
		private ToolStripMenuItem nearestLineMenuItem;
		private ToolStripMenuItem cursorPointMenuItem;
		private System.Windows.Forms.Timer tooltipTimer;
		private GroupBox modeGroup;
		private CheckBox textLayerCheck;
		private CheckBox dimensionLayerCheck;
		private CheckBox hardwareLayerCheck;
		private CheckBox outlineLayerCheck;
		private CheckBox panelLayerCheck;
		private ToolStripButton estimateToolButton;
		private ToolStripButton siteDrawingToolButton;
		private ToolStripMenuItem documentsMenuItem;
		private ToolStripMenuItem estimateMenuItem;
		private ToolStripMenuItem siteDrawingMenuItem;
		private ToolStripMenuItem systemMenuItem;
		private ToolStripMenuItem helpFileMenuItem;
		private ToolStripMenuItem versionDetailsMenuItem;
		private ToolStripMenuItem layersMenuItem;
		private ToolStripMenuItem baseLineLayerMenuItem;
		private ToolStripMenuItem outlineLayerMenuItem;
		private ToolStripMenuItem panelLayerMenuItem;
		private ToolStripMenuItem railLayerMenuItem;
		private ToolStripMenuItem hardwareLayerMenuItem;
		private ToolStripMenuItem textLayerMenuItem;
		private ToolStripMenuItem dimensionLayerMenuItem;
		private ToolStripMenuItem productCatalogMenuItem;
		private ToolStripMenuItem roofInfoMenuItem;
		private RadioButton outlineRadio;
		private RadioButton subLineRadio;
		private CheckBox baseLineLayerCheck;
		private RadioButton textRadio;
		private RadioButton railRadio;
		private CheckBox railLayerCheck;
		private RadioButton hardwareRadio;
		private RadioButton panelRadio;
		private GroupBox buttonGroup;
		private Button DeleteButton;
		private Button CopyButton;
		private Button MoveButton;
		private Button EditButton;
		private Button AddButton;
		private ToolStripButton roofInfoToolButton;
		private ToolStripMenuItem editMenuItem;
		private ToolStripMenuItem areaSelectMenuItem;
		private ToolStripMenuItem areaMoveMenuItem;
		private ToolStripMenuItem areaCopyMenuItem;
		private ToolStripMenuItem areaDeleteMenuItem;
		private ToolStripMenuItem multiSelectMenuItem;
		private ToolStripMenuItem multiMoveMenuItem;
		private ToolStripMenuItem multiCopyMenuItem;
		private ToolStripMenuItem multiDeleteMenuItem;
		private ToolStripMenuItem allVisibleMenuItem;
		private ToolStripMenuItem moveOffsetMenuItem;
		private ToolStripMenuItem copyOffsetMenuItem;
		private ToolStripMenuItem deleteAllMenuItem;
		private ToolStripSeparator helpSeparator;
		private ToolStripMenuItem undoMenuItem;
		private ToolStripMenuItem redoMenuItem;
		private ToolStripButton undoToolButton;
		private ToolStripButton redoButton;
		private ToolStripLabel coordinatesLabel;
		private ToolStripDropDownButton areaSelectDropDown;
		private ToolStripMenuItem areaMoveToolItem;
		private ToolStripMenuItem areaCopyToolItem;
		private ToolStripMenuItem areaDeleteToolItem;
		private ToolStripDropDownButton multiSelectDropDown;
		private ToolStripMenuItem multiMoveToolItem;
		private ToolStripMenuItem multiCopyToolItem;
		private ToolStripMenuItem multiDeleteToolItem;
		private ToolStripDropDownButton allVisibleDropDown;
		private ToolStripMenuItem moveOffsetToolItem;
		private ToolStripMenuItem copyOffsetToolItem;
		private ToolStripMenuItem deleteAllToolItem;
		private ToolStripSeparator toolSeparatorC;
		private ToolStripButton panelListToolButton;
		private ToolStripMenuItem panelListMenuItem;
		private LinkLabel clearAllLink;
		private LinkLabel selectAllLink;
		private ToolStripMenuItem showAllLayersMenuItem;
		private ToolStripMenuItem hideAllLayersMenuItem;
		private ToolStripSeparator statusSeparator;
		private StatusStrip StatusBar;
		private ToolStripStatusLabel statusMessageLabel;
		private ToolStripStatusLabel statusPositionLabel;
		private ToolStripStatusLabel statusStateLabel;
		private OpenFileDialog openDialog;
		private SaveFileDialog saveDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private ToolStripMenuItem licenseMenuItem;
		private ToolStripMenuItem aboutMenuItem;
		private ToolStripSeparator fileSeparator;
		private ToolStripMenuItem helpDialogMenuItem;
		private ToolStripMenuItem websiteMenuItem;

		/// <summary>
		/// The order passed to the constructor; RunStartup and ConfirmClose both call into it, so
		/// the form expects a non-null quote.
		/// </summary>
		private SolarQuote CurrentOrder = null;				// 응용 프로그램
		private string currentLayerName = RoofPart.BaseLine.ToString();
		private ElementKind CurrentTarget = ElementKind.SubLine;			// 보조선 유형
		private DisplayMode CurrentAction = DisplayMode.Neutral;
		private string currentFilePath = string.Empty;
		/// <summary>
		/// Each form instance creates two temporary files while it is being constructed; RunStartup
		/// hands these paths to the canvas as its undo and redo files.
		/// </summary>
		private string undoFilePath = System.IO.Path.GetTempFileName();				// 실행취소 파일 이름
		private string redoFilePath = System.IO.Path.GetTempFileName();				// 재실행취소 파일 이름
		private float lastX = 0.0F;
		private float lastY = 0.0F;
		private PointItem selectedPoint = null;
		private LineAnnotation nearestLine = null;
		private AnnotationBox layerSet = null;
		private bool suppressLayerSync = false;
		/// <summary>
		/// The Escape key in ProcessCmdKey clears both of these flags.
		/// </summary>
		private bool nearestPointMode = false;
		private bool nearestLineMode = false;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only stores the quote; no settings or products are loaded until RunStartup runs.
		/// </summary>
		public MainForm(SolarQuote quote)
		{
			InitializeComponent();
			CurrentOrder = quote;
		}
		#region 이벤트
		/// <summary>응용 프로그램을 시작할 준비가 되었습니다.</summary>
		private void RunStartup(object sender, System.EventArgs e)
		{
			// Startup order matters: company settings and products are loaded before the canvas is
			// configured, and the undo and redo stacks are cleared only after CreateAxisBaseLines,
			// so the axis lines are neither an undoable step nor an unsaved change. The splash is
			// declared outside the try so that finally can dispose it even when a step throws.
			SplashForm splash = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				Text = Application.ProductName + StringDecoder.Decode(".撲讎");
				Refresh();

				splash = new SplashForm();
				splash.Edition = SolarQuote.Edition + StringDecoder.Decode("");
				splash.SerialCode = SolarQuote.SerialCode;
				splash.LicenseKey = SolarQuote.LicenseKey;
				splash.Expiration = SolarQuote.ExpirationDate.ToString(StringDecoder.Decode(""));
				splash.Opacity = 0.0;
				splash.Show();
				// Fades the splash in over 301 steps, from opacity 0/300 to 300/300. Refresh and
				// DoEvents let each step paint while this handler still holds the UI thread.
				for (int step = 0; step <= 300; step++)
				{
					splash.Opacity = step / 300.0;
					splash.Refresh();
					Application.DoEvents();
				}

				// 공용 폴더 읽기 확인
				CurrentOrder.LoadCompanySettings();
				// A blank or whitespace-only common folder opens the company information dialog
				// straight away, so the user can set the folder before startup goes on.
				if (CurrentOrder.CommonFolder.Trim() == string.Empty)
				{
					MessageBox.Show(StringDecoder.Decode(""), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					OnCompanyInfoClick(this, System.EventArgs.Empty);
				}

				// 응용 프로그램 버전에 따른 제한 설정
				if (SolarQuote.Edition == StringDecoder.Decode(""))
					CurrentOrder.LoadProductsFile();
				else
					CurrentOrder.SeedDefaultProducts();

				// 디자인 탭 페이지 초기화
				canvas.CheckApplicationName = false;
				canvas.SnapPointObject = true;
				canvas.SnapRectangleVertex = true;
				canvas.SnapPolygonVertex = true;
				canvas.SnapDimensionEnd = true;
				canvas.BaseLines.Color = Color.Navy;
				canvas.BaseLines.Style = DashStyle.DashDot;
				canvas.BaseLines.Width = 1.0F;
				canvas.BaseLines.ShowName = false;
				canvas.UndoFileName = undoFilePath;
				canvas.RedoFileName = redoFilePath;
				canvas.MaxUndo = 50;

				// 디자인 초기화
				CreateAxisBaseLines();

				// 작업 참조
				canvas.Changed = false;
				// Clearing both stacks after Changed is reset leaves nothing from the startup work
				// to undo or redo.
				canvas.UndoStack.Clear();
				canvas.RedoStack.Clear();

				// 라이선스 잔여 기간이 0일 이상 30일 이하이면 표시
				if (SolarQuote.Edition == StringDecoder.Decode(""))
				{
					// The int cast truncates the days left to whole days; 12.7 days gives 12 and
					// shows the label. An expiration date already past gives a negative count and
					// leaves the label hidden.
					TimeSpan @in = SolarQuote.ExpirationDate - DateTime.Today;
					int @is = (int) @in.TotalDays;
					if (@is >= 0 && @is <= 30)
					{
						coordinatesLabel.Visible = true;
						coordinatesLabel.Text = StringDecoder.Decode("ﾘﹼﵳﲑﭶ墳凉态媾渙鱕㭺㱤暉㺋") + @is.ToString() + StringDecoder.Decode("旤");
					}
				}

				// Fades the splash out over the same 301 steps in reverse before closing it.
				for (int step = 300; step >= 0; step--)
				{
					splash.Opacity = step / 300.0;
					splash.Refresh();
					Application.DoEvents();
				}
				splash.Close();
			}
			catch (System.Exception ex)
			{
				// A failure is shown to the user instead of ending the application; every startup
				// step after the one that threw is skipped.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// AttachEventHandlers runs even after a failure, so the controls are wired up
				// however much of startup completed.
				AttachEventHandlers();
				if (splash != null)
					splash.Dispose();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>응용 프로그램을 종료할 준비가 되었습니다.</summary>
		private void ConfirmClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Both branches ask an OK/Cancel question, with a different message depending on
			// whether the canvas has unsaved changes; Cancel stops the form from closing. The
			// return inside try still runs finally, so company settings are saved even when the
			// user cancels closing.
			try
			{
				DialogResult answer;

				// 변경 참조
				if (canvas.Changed)
				{
					answer = MessageBox.Show(StringDecoder.Decode(""),
						Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (answer == DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
				}
				else
				{
					answer = MessageBox.Show(StringDecoder.Decode(""),
						Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (answer == DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// 설정을 저장하지 못해도 알리고 닫습니다.
				try
				{
					CurrentOrder.SaveCompanySettings();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}
		/// <summary>마우스 휠이 굴려졌습니다.</summary>
		private void HandleMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Pans on the vertical axis only, by five times the wheel delta. One standard notch of
			// 120 pans 600 units, and rolling the other way gives -120 and pans -600.
			canvas.Pan(0.0F, 5.0F * e.Delta);
		}
		#endregion
		#region 함수
		/// <summary>메시지 개체를 처리합니다.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Keys are handled here, before the focused control sees them, so navigation keys
			// drive the canvas from anywhere in the form; returning true consumes the key.
			bool handled;
			// Converts the pointer's screen position into canvas client coordinates so that each
			// zoom is centred on the point under the pointer.
			Point mousePoint = canvas.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
			// Masking with KeyCode drops Shift, Ctrl and Alt, so Ctrl+Left, for example, pans just
			// as Left does.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Home:
					// Home zooms at the pointer with factor 1, Page Up (Prior) with 2 and Page
					// Down (Next) with 0.5. After each zoom the cursor moves to a point computed
					// from the canvas size and top, and the layer checks are reapplied, as they
					// are after every pan.
					canvas.ZoomAt(mousePoint, 1.0F);
					Cursor.Position = new Point(canvas.Width / 2, canvas.Top + canvas.Height / 2);
					ApplyLayerChecks();
					handled = true;
					break;
				case Keys.Prior:
					canvas.ZoomAt(mousePoint, 2.0F);
					Cursor.Position = new Point(canvas.Width / 2, canvas.Top + canvas.Height / 2);
					ApplyLayerChecks();
					handled = true;
					break;
				case Keys.Next:
					canvas.ZoomAt(mousePoint, 0.5F);
					Cursor.Position = new Point(canvas.Width / 2, canvas.Top + canvas.Height / 2);
					ApplyLayerChecks();
					handled = true;
					break;
				case Keys.Left:
					// Arrow keys pan by a fixed 1000 units, with left and down negative.
					canvas.Pan(-1000.0F, 0.0F);
					ApplyLayerChecks();
					handled = true;
					break;
				case Keys.Right:
					canvas.Pan(1000.0F, 0.0F);
					ApplyLayerChecks();
					handled = true;
					break;
				case Keys.Up:
					canvas.Pan(0.0F, 1000.0F);
					ApplyLayerChecks();
					handled = true;
					break;
				case Keys.Down:
					canvas.Pan(0.0F, -1000.0F);
					ApplyLayerChecks();
					handled = true;
					break;
				case Keys.Escape:
					// Escape leaves both the nearest point and nearest line picking modes and
					// removes every tooltip from infoToolTip.
					nearestPointMode = false;
					nearestLineMode = false;
					infoToolTip.RemoveAll();
					handled = true;
					break;
				default:
					// Every other key goes to the base form, which handles keys such as menu
					// shortcuts and reports whether it used the key.
					handled = base.ProcessCmdKey(ref msg, keyData);
					break;
			}
			return handled;
		}
		#endregion
	}
}
