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
		private ToolStripButton mainToolButtonSave;
		private ToolStripButton mainToolButtonPrint;
		private ToolStripButton mainToolButtonUndo;
		private ToolStripButton mainToolButtonRedo;
		private ToolStripSeparator mainToolSeparatorA;
		private ToolStripSeparator mainToolSeparatorB;
		private ToolStripDropDownButton fileDropDown;
		private ToolStripMenuItem fileNewItem;
		private ToolStripMenuItem fileOpenItem;
		private ToolStripMenuItem fileSaveItem;
		private ToolStripDropDownButton editDropDown;
		private ToolStripMenuItem editUndoItem;
		private ToolStripMenuItem editRedoItem;
		private ToolStripMenuItem editCutItem;
		private ToolStripMenuItem editCopyItem;
		private ToolStripSeparator editMenuSeparator;
		private MenuStrip menuBar;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem fileExportItem;
		private ToolStripMenuItem fileImportItem;
		private ToolStripMenuItem fileCloseItem;
		private ToolStripMenuItem fileRecentItem;
		private ToolStripMenuItem viewMenuItem;
		private ToolStripMenuItem viewZoomItem;
		private ToolStripSeparator viewMenuSeparator;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripSeparator toolsMenuSeparator;
		private ToolStripMenuItem helpMenuItem;
		private TabControl ViewTabs;
		private TabPage drawingTab;
		private TabPage settingsTab;
		private DrawingCanvas canvas;
		private ToolStripMenuItem layerMenuItem;
		private ToolStripMenuItem layerAddItem;
		private ToolStripMenuItem layerRemoveItem;
		private ToolStripMenuItem layerMoveUpItem;
		private ToolStripMenuItem layerMoveDownItem;
		private ToolStripMenuItem gridMenuItem;
		private ToolStripMenuItem gridShowItem;
		private ToolStripMenuItem gridSnapItem;
		private ToolStripMenuItem zoomMenuItem;
		private ToolStripMenuItem zoomFitItem;
		private System.Windows.Forms.Timer refreshTimer;
		private GroupBox modeGroup;
		private CheckBox GridOption;
		private CheckBox SnapOption;
		private CheckBox LabelOption;
		private CheckBox DimensionOption;
		private CheckBox HatchOption;
		private ToolStripButton toolButtonSelect;
		private ToolStripButton toolButtonDraw;
		private ToolStripMenuItem toolMenuSelectItem;
		private ToolStripMenuItem toolMenuLineItem;
		private ToolStripMenuItem toolMenuRectItem;
		private ToolStripMenuItem toolMenuCircleItem;
		private ToolStripMenuItem toolMenuArcItem;
		private ToolStripMenuItem toolMenuTextItem;
		private ToolStripMenuItem toolMenuPolygonItem;
		private ToolStripMenuItem MenuGrid;
		private ToolStripMenuItem MenuLabels;
		private ToolStripMenuItem MenuHatch;
		private ToolStripMenuItem MenuDimensions;
		private ToolStripMenuItem MenuOutline;
		private ToolStripMenuItem MenuSnap;
		private ToolStripMenuItem MenuAnnotations;
		private ToolStripMenuItem alignMenuRightItem;
		private ToolStripMenuItem alignMenuTopItem;
		private RadioButton radioUnitsMetric;
		private RadioButton radioUnitsImperial;
		private CheckBox GridCheck;
		private RadioButton radioScaleFull;
		private RadioButton radioScaleHalf;
		private CheckBox DimensionCheck;
		private RadioButton radioOriginTop;
		private RadioButton hardwareRadio;
		private GroupBox buttonGroup;
		private Button DeleteButton;
		private Button CopyButton;
		private Button MoveButton;
		private Button EditButton;
		private Button AddButton;
		private ToolStripButton toolButtonZoom;
		private ToolStripMenuItem exportPdfItem;
		private ToolStripMenuItem exportSvgItem;
		private ToolStripMenuItem exportDxfItem;
		private ToolStripMenuItem exportPngItem;
		private ToolStripMenuItem printPreviewItem;
		private ToolStripMenuItem printSetupItem;
		private ToolStripMenuItem pageSizeItem;
		private ToolStripMenuItem pageOrientationItem;
		private ToolStripMenuItem pageMarginItem;
		private ToolStripMenuItem helpAboutItem;
		private ToolStripMenuItem helpOnlineItem;
		private ToolStripMenuItem helpUpdateItem;
		private ToolStripMenuItem helpLicenseItem;
		private ToolStripSeparator helpSeparator;
		private ToolStripMenuItem languageMenuItem;
		private ToolStripMenuItem languageEnglishItem;
		private ToolStripButton toolButtonLayers;
		private ToolStripButton redoButton;
		private ToolStripLabel coordinatesLabel;
		private ToolStripDropDownButton toolDropDownUnits;
		private ToolStripMenuItem unitsMillimeterItem;
		private ToolStripMenuItem unitsInchItem;
		private ToolStripMenuItem unitsPixelItem;
		private ToolStripDropDownButton toolDropDownScale;
		private ToolStripMenuItem scaleFitItem;
		private ToolStripMenuItem scale100Item;
		private ToolStripMenuItem scaleCustomItem;
		private ToolStripDropDownButton toolDropDownGrid;
		private ToolStripMenuItem gridSmallItem;
		private ToolStripMenuItem gridMediumItem;
		private ToolStripMenuItem gridLargeItem;
		private ToolStripSeparator toolSeparatorC;
		private ToolStripButton toolButtonHelp;
		private ToolStripMenuItem helpQuickItem;
		private LinkLabel clearAllLink;
		private LinkLabel selectAllLink;
		private ToolStripMenuItem showRulerItem;
		private ToolStripMenuItem showGuidesItem;
		private ToolStripSeparator statusSeparator;
		private StatusStrip StatusBar;
		private ToolStripStatusLabel statusMessageLabel;
		private ToolStripStatusLabel statusPositionLabel;
		private ToolStripStatusLabel statusStateLabel;
		private OpenFileDialog openDialog;
		private SaveFileDialog saveDialog;
		private System.Drawing.Printing.PrintDocument printDocument;
		private ToolStripMenuItem fileSaveAsItem;
		private ToolStripMenuItem filePageSetupItem;
		private ToolStripSeparator fileSeparator;
		private ToolStripMenuItem fileExitItem;
		private ToolStripMenuItem filePrintItem;

		private SolarQuote CurrentOrder = null;				// 응용 프로그램
		private string baseLineName = RoofPart.BaseLine.ToString();
		private ElementKind CurrentTarget = ElementKind.SubLine;			// 보조선 유형
		private DisplayMode CurrentAction = DisplayMode.Neutral;
		private string currentFilePath = string.Empty;
		private string undoFilePath = System.IO.Path.GetTempFileName();				// 실행취소 파일 이름
		private string redoFilePath = System.IO.Path.GetTempFileName();				// 재실행취소 파일 이름
		private float lastX = 0.0F;
		private float lastY = 0.0F;
		private PointItem selectedPoint = null;
		private LineAnnotation activeTool = null;
		private AnnotationBox layerSet = null;
		private bool isDirty = false;
		private bool cancelPending = false;
		private bool nearestLineMode = false;
		private System.ComponentModel.IContainer components = null;

		public MainForm(SolarQuote @as)
		{
			InitializeComponent();
			CurrentOrder = @as;
		}
		#region 이벤트
		/// <summary>응용 프로그램을 시작할 준비가 되었습니다.</summary>
		private void RunStartup(object @as, System.EventArgs by)
		{
			SplashForm @do = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				Text = Application.ProductName + StringDecoder.Decode(".撲讎");
				Refresh();

				@do = new SplashForm();
				@do.Edition = SolarQuote.Edition + StringDecoder.Decode("");
				@do.SerialCode = SolarQuote.SerialCode;
				@do.LicenseKey = SolarQuote.LicenseKey;
				@do.Expiration = SolarQuote.ExpirationDate.ToString(StringDecoder.Decode(""));
				@do.Opacity = 0.0;
				@do.Show();
				for (int @if = 0; @if <= 300; @if++)
				{
					@do.Opacity = @if / 300.0;
					@do.Refresh();
					Application.DoEvents();
				}

				// 공용 폴더 읽기 확인
				CurrentOrder.LoadCompanySettings();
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
				canvas.UndoStack.Clear();
				canvas.RedoStack.Clear();

				// 라이선스 잔여 기간이 0일 이상 30일 이하이면 표시
				if (SolarQuote.Edition == StringDecoder.Decode(""))
				{
					TimeSpan @in = SolarQuote.ExpirationDate - DateTime.Today;
					int @is = (int) @in.TotalDays;
					if (@is >= 0 && @is <= 30)
					{
						coordinatesLabel.Visible = true;
						coordinatesLabel.Text = StringDecoder.Decode("ﾘﹼﵳﲑﭶ墳凉态媾渙鱕㭺㱤暉㺋") + @is.ToString() + StringDecoder.Decode("旤");
					}
				}

				for (int @if = 300; @if >= 0; @if--)
				{
					@do.Opacity = @if / 300.0;
					@do.Refresh();
					Application.DoEvents();
				}
				@do.Close();
			}
			catch (System.Exception on)
			{
				MessageBox.Show(on.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				AttachEventHandlers();
				if (@do != null)
					@do.Dispose();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>응용 프로그램을 종료할 준비가 되었습니다.</summary>
		private void ConfirmClose(object @as, System.Windows.Forms.FormClosingEventArgs by)
		{
			try
			{
				DialogResult @in;

				// 변경 참조
				if (canvas.Changed)
				{
					@in = MessageBox.Show(StringDecoder.Decode(""),
						Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (@in == DialogResult.Cancel)
					{
						by.Cancel = true;
						return;
					}
				}
				else
				{
					@in = MessageBox.Show(StringDecoder.Decode(""),
						Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (@in == DialogResult.Cancel)
					{
						by.Cancel = true;
						return;
					}
				}
			}
			catch (System.Exception @if)
			{
				MessageBox.Show(@if.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				CurrentOrder.SaveCompanySettings();
			}
		}
		/// <summary>마우스 휠이 굴려졌습니다.</summary>
		private void HandleMouseWheel(object @as, System.Windows.Forms.MouseEventArgs by)
		{
			canvas.Pan(0.0F, 5.0F * by.Delta);
		}
		#endregion
		#region 함수
		/// <summary>메시지 개체를 처리합니다.</summary>
		protected override bool ProcessCmdKey(ref Message @as, Keys by)
		{
			bool @in;
			Point @do = canvas.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
			switch (by & Keys.KeyCode)
			{
				case Keys.Home:
					canvas.ZoomAt(@do, 1.0F);
					Cursor.Position = new Point(canvas.Width / 2, canvas.Top + canvas.Height / 2);
					ApplyLayerChecks();
					@in = true;
					break;
				case Keys.Prior:
					canvas.ZoomAt(@do, 2.0F);
					Cursor.Position = new Point(canvas.Width / 2, canvas.Top + canvas.Height / 2);
					ApplyLayerChecks();
					@in = true;
					break;
				case Keys.Next:
					canvas.ZoomAt(@do, 0.5F);
					Cursor.Position = new Point(canvas.Width / 2, canvas.Top + canvas.Height / 2);
					ApplyLayerChecks();
					@in = true;
					break;
				case Keys.Left:
					canvas.Pan(-1000.0F, 0.0F);
					ApplyLayerChecks();
					@in = true;
					break;
				case Keys.Right:
					canvas.Pan(1000.0F, 0.0F);
					ApplyLayerChecks();
					@in = true;
					break;
				case Keys.Up:
					canvas.Pan(0.0F, 1000.0F);
					ApplyLayerChecks();
					@in = true;
					break;
				case Keys.Down:
					canvas.Pan(0.0F, -1000.0F);
					ApplyLayerChecks();
					@in = true;
					break;
				case Keys.Escape:
					cancelPending = false;
					nearestLineMode = false;
					infoToolTip.RemoveAll();
					@in = true;
					break;
				default:
					@in = base.ProcessCmdKey(ref @as, by);
					break;
			}
			return @in;
		}
		#endregion
	}
}
