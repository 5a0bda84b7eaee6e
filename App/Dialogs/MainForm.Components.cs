using System;
using System.Drawing ;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms ;
using System.Threading;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;

using SYRALIO;
using SYRALIO ;
using Microsoft.Win32 ;

using System.Management;

//C1FlexGrid-2.dll

using C1.Win.C1FlexGrid;

namespace App.Dialogs
{
	public partial class MainForm : Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.radioUnitsImperial = new System.Windows.Forms.RadioButton();
			this.GridCheck = new System.Windows.Forms.CheckBox();
			this.radioUnitsMetric = new System.Windows.Forms.RadioButton();
			this.hardwareRadio = new System.Windows.Forms.RadioButton();
			this.radioOriginTop = new System.Windows.Forms.RadioButton();
			this.radioScaleHalf = new System.Windows.Forms.RadioButton();
			this.radioScaleFull = new System.Windows.Forms.RadioButton();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.CopyButton = new System.Windows.Forms.Button();
			this.MoveButton = new System.Windows.Forms.Button();
			this.EditButton = new System.Windows.Forms.Button();
			this.AddButton = new System.Windows.Forms.Button();
			this.clearAllLink = new System.Windows.Forms.LinkLabel();
			this.selectAllLink = new System.Windows.Forms.LinkLabel();
			this.validation = new System.Windows.Forms.ErrorProvider(this.components);
			this.menuBar = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileExportItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileImportItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileCloseItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileRecentItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewZoomItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alignMenuTopItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.fileSaveAsItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alignMenuRightItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportPdfItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportSvgItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportDxfItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportPngItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printPreviewItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printSetupItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pageSizeItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pageOrientationItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pageMarginItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpAboutItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpOnlineItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpUpdateItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpLicenseItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageEnglishItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenuPolygonItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showRulerItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showGuidesItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.MenuGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuLabels = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuHatch = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuDimensions = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuOutline = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuSnap = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuAnnotations = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenuSelectItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpQuickItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenuLineItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenuRectItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerAddItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerMoveUpItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerMoveDownItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridShowItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridSnapItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomFitItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenuCircleItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenuArcItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filePageSetupItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolMenuTextItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.fileExitItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filePrintItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.mainToolButtonNew = new System.Windows.Forms.ToolStripButton();
			this.mainToolButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.mainToolButtonSave = new System.Windows.Forms.ToolStripButton();
			this.mainToolButtonPrint = new System.Windows.Forms.ToolStripButton();
			this.mainToolButtonUndo = new System.Windows.Forms.ToolStripButton();
			this.mainToolButtonRedo = new System.Windows.Forms.ToolStripButton();
			this.toolButtonZoom = new System.Windows.Forms.ToolStripButton();
			this.mainToolSeparatorA = new System.Windows.Forms.ToolStripSeparator();
			this.toolDropDownUnits = new System.Windows.Forms.ToolStripDropDownButton();
			this.unitsMillimeterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unitsInchItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unitsPixelItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolDropDownScale = new System.Windows.Forms.ToolStripDropDownButton();
			this.scaleFitItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scale100Item = new System.Windows.Forms.ToolStripMenuItem();
			this.scaleCustomItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolDropDownGrid = new System.Windows.Forms.ToolStripDropDownButton();
			this.gridSmallItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridMediumItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLargeItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolSeparatorC = new System.Windows.Forms.ToolStripSeparator();
			this.toolButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.toolButtonSelect = new System.Windows.Forms.ToolStripButton();
			this.toolButtonDraw = new System.Windows.Forms.ToolStripButton();
			this.mainToolSeparatorB = new System.Windows.Forms.ToolStripSeparator();
			this.fileDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.fileNewItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileOpenItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSaveItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.editUndoItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editRedoItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editCutItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editCopyItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.toolButtonLayers = new System.Windows.Forms.ToolStripButton();
			this.redoButton = new System.Windows.Forms.ToolStripButton();
			this.coordinatesLabel = new System.Windows.Forms.ToolStripLabel();
			this.ViewTabs = new System.Windows.Forms.TabControl();
			this.drawingTab = new System.Windows.Forms.TabPage();
			this.settingsTab = new System.Windows.Forms.TabPage();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.modeGroup = new System.Windows.Forms.GroupBox();
			this.DimensionCheck = new System.Windows.Forms.CheckBox();
			this.HatchOption = new System.Windows.Forms.CheckBox();
			this.SnapOption = new System.Windows.Forms.CheckBox();
			this.GridOption = new System.Windows.Forms.CheckBox();
			this.LabelOption = new System.Windows.Forms.CheckBox();
			this.DimensionOption = new System.Windows.Forms.CheckBox();
			this.buttonGroup = new System.Windows.Forms.GroupBox();
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.statusMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusPositionLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStateLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.openDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveDialog = new System.Windows.Forms.SaveFileDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.canvas = new App.Drawing.DrawingCanvas();
			((System.ComponentModel.ISupportInitialize)(this.validation)).BeginInit();
			this.menuBar.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			this.ViewTabs.SuspendLayout();
			this.modeGroup.SuspendLayout();
			this.buttonGroup.SuspendLayout();
			this.StatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
			this.SuspendLayout();
			// 
			// radioUnitsImperial
			// 
			this.radioUnitsImperial.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioUnitsImperial.Checked = true;
			this.radioUnitsImperial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioUnitsImperial.Location = new System.Drawing.Point(5, 20);
			this.radioUnitsImperial.Name = StringDecoder.Decode("囜囌団因図囅囏団囓囒因圜圞囃囒囆囅圕囏囅囋囏図囅圞囅団因図囅圮圬圵圦囎四圕四団団囌囒囓");
			this.radioUnitsImperial.Size = new System.Drawing.Size(70, 24);
			this.radioUnitsImperial.TabIndex = 22;
			this.radioUnitsImperial.TabStop = true;
			this.radioUnitsImperial.Text = "RDPt_1";
			this.radioUnitsImperial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.radioUnitsImperial, "マウスを単独で移動可");
			this.radioUnitsImperial.UseVisualStyleBackColor = true;
			// 
			// GridCheck
			// 
			this.GridCheck.Checked = true;
			this.GridCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.GridCheck.Location = new System.Drawing.Point(80, 25);
			this.GridCheck.Name = "CHK_1";
			this.GridCheck.Size = new System.Drawing.Size(15, 15);
			this.GridCheck.TabIndex = 24;
			this.infoToolTip.SetToolTip(this.GridCheck, "RDを使用");
			this.GridCheck.UseVisualStyleBackColor = true;
			// 
			// radioUnitsMetric
			// 
			this.radioUnitsMetric.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioUnitsMetric.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioUnitsMetric.Location = new System.Drawing.Point(5, 45);
			this.radioUnitsMetric.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙");
			this.radioUnitsMetric.Size = new System.Drawing.Size(70, 24);
			this.radioUnitsMetric.TabIndex = 25;
			this.radioUnitsMetric.Text = "RDPt_0";
			this.radioUnitsMetric.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.radioUnitsMetric, "Ａ線のみを移動可能");
			this.radioUnitsMetric.UseVisualStyleBackColor = true;
			// 
			// hardwareRadio
			// 
			this.hardwareRadio.Appearance = System.Windows.Forms.Appearance.Button;
			this.hardwareRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.hardwareRadio.Location = new System.Drawing.Point(5, 70);
			this.hardwareRadio.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偡偝偞偐倶偓偑偟倻偅倿傅傀偱");
			this.hardwareRadio.Size = new System.Drawing.Size(70, 24);
			this.hardwareRadio.TabIndex = 26;
			this.hardwareRadio.Text = "RDPt_3";
			this.hardwareRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.hardwareRadio, "寸法が固定で位置変更不可");
			this.hardwareRadio.UseVisualStyleBackColor = true;
			// 
			// radioOriginTop
			// 
			this.radioOriginTop.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioOriginTop.Enabled = false;
			this.radioOriginTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioOriginTop.Location = new System.Drawing.Point(5, 120);
			this.radioOriginTop.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偡偕偐偳倻偙倳偟倻偓倻傆傎傅傈");
			this.radioOriginTop.Size = new System.Drawing.Size(70, 24);
			this.radioOriginTop.TabIndex = 27;
			this.radioOriginTop.Text = "RDPt_4";
			this.radioOriginTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.radioOriginTop, "Ｌ寸法のみ移動可");
			this.radioOriginTop.UseVisualStyleBackColor = true;
			// 
			// radioScaleHalf
			// 
			this.radioScaleHalf.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioScaleHalf.Enabled = false;
			this.radioScaleHalf.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioScaleHalf.Location = new System.Drawing.Point(5, 95);
			this.radioScaleHalf.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偮偱倻傅傁倿倻傇傃傅偉倻傈傄傅偐傐偝");
			this.radioScaleHalf.Size = new System.Drawing.Size(70, 24);
			this.radioScaleHalf.TabIndex = 29;
			this.radioScaleHalf.Text = "RDPt_2";
			this.radioScaleHalf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.radioScaleHalf, "Ｒ寸法のみ移動可");
			this.radioScaleHalf.UseVisualStyleBackColor = true;
			// 
			// radioScaleFull
			// 
			this.radioScaleFull.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioScaleFull.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioScaleFull.Location = new System.Drawing.Point(5, 145);
			this.radioScaleFull.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偮偐偝偐偭");
			this.radioScaleFull.Size = new System.Drawing.Size(70, 24);
			this.radioScaleFull.TabIndex = 30;
			this.radioScaleFull.Text = "RDPt_5";
			this.radioScaleFull.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.radioScaleFull, "ヨ寸法の移動不可な選択誌");
			this.radioScaleFull.UseVisualStyleBackColor = true;
			// 
			// DeleteButton
			// 
			this.DeleteButton.Location = new System.Drawing.Point(15, 120);
			this.DeleteButton.Name = "cmbAll";
			this.DeleteButton.Size = new System.Drawing.Size(75, 23);
			this.DeleteButton.TabIndex = 4;
			this.DeleteButton.Text = "元データ";
			this.infoToolTip.SetToolTip(this.DeleteButton, "現在のデータバッファに読み込み");
			this.DeleteButton.UseVisualStyleBackColor = true;
			// 
			// CopyButton
			// 
			this.CopyButton.Location = new System.Drawing.Point(15, 95);
			this.CopyButton.Name = "cmbToHyouka";
			this.CopyButton.Size = new System.Drawing.Size(75, 23);
			this.CopyButton.TabIndex = 3;
			this.CopyButton.Text = "評価用";
			this.infoToolTip.SetToolTip(this.CopyButton, "現在のデータバッファに読み込み");
			this.CopyButton.UseVisualStyleBackColor = true;
			// 
			// MoveButton
			// 
			this.MoveButton.Location = new System.Drawing.Point(15, 70);
			this.MoveButton.Name = "cmbToDoubt";
			this.MoveButton.Size = new System.Drawing.Size(75, 23);
			this.MoveButton.TabIndex = 2;
			this.MoveButton.Text = "不同線";
			this.infoToolTip.SetToolTip(this.MoveButton, "現在のデータバッファに読み込み");
			this.MoveButton.UseVisualStyleBackColor = true;
			// 
			// EditButton
			// 
			this.EditButton.Location = new System.Drawing.Point(15, 45);
			this.EditButton.Name = "cmbToNearD";
			this.EditButton.Size = new System.Drawing.Size(75, 23);
			this.EditButton.TabIndex = 1;
			this.EditButton.Text = "近似線";
			this.infoToolTip.SetToolTip(this.EditButton, "現在のデータバッファに読み込み");
			this.EditButton.UseVisualStyleBackColor = true;
			// 
			// AddButton
			// 
			this.AddButton.BackColor = System.Drawing.Color.WhiteSmoke;
			this.AddButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AddButton.Location = new System.Drawing.Point(15, 20);
			this.AddButton.Name = "cmbToShine";
			this.AddButton.Size = new System.Drawing.Size(75, 23);
			this.AddButton.TabIndex = 0;
			this.AddButton.Text = "真円線";
			this.infoToolTip.SetToolTip(this.AddButton, "現在のデータバッファに読み込み");
			this.AddButton.UseVisualStyleBackColor = false;
			// 
			// clearAllLink
			// 
			this.clearAllLink.Location = new System.Drawing.Point(10, 220);
			this.clearAllLink.Name = "LHCFileOpen";
			this.clearAllLink.Size = new System.Drawing.Size(70, 15);
			this.clearAllLink.TabIndex = 35;
			this.clearAllLink.TabStop = true;
			this.clearAllLink.Text = "読込";
			this.infoToolTip.SetToolTip(this.clearAllLink, "外形寸法のファイルの読み込み");
			// 
			// selectAllLink
			// 
			this.selectAllLink.Location = new System.Drawing.Point(10, 200);
			this.selectAllLink.Name = "LHCFileSave";
			this.selectAllLink.Size = new System.Drawing.Size(60, 15);
			this.selectAllLink.TabIndex = 34;
			this.selectAllLink.TabStop = true;
			this.selectAllLink.Text = "書込";
			this.infoToolTip.SetToolTip(this.selectAllLink, "外形寸法のファイルのセーブ");
			// 
			// validation
			// 
			this.validation.ContainerControl = this;
			// 
			// menuBar
			// 
			this.menuBar.BackColor = System.Drawing.Color.AliceBlue;
			this.menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.exportPdfItem,
            this.toolMenuPolygonItem,
            this.toolMenuSelectItem,
            this.layerMenuItem,
            this.toolMenuCircleItem});
			this.menuBar.Location = new System.Drawing.Point(0, 0);
			this.menuBar.Name = "mm1";
			this.menuBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuBar.Size = new System.Drawing.Size(804, 24);
			this.menuBar.TabIndex = 8;
			this.menuBar.Text = "mainMenu";
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileExportItem,
            this.fileImportItem,
            this.fileCloseItem,
            this.fileRecentItem,
            this.viewMenuItem,
            this.viewZoomItem,
            this.alignMenuTopItem,
            this.viewMenuSeparator,
            this.fileSaveAsItem,
            this.toolsMenuItem,
            this.alignMenuRightItem,
            this.toolsMenuSeparator,
            this.helpMenuItem});
			this.fileMenuItem.Name = "MnuM1";
			this.fileMenuItem.Size = new System.Drawing.Size(60, 20);
			this.fileMenuItem.Text = "ファイル";
			// 
			// fileExportItem
			// 
			this.fileExportItem.AutoToolTip = true;
			this.fileExportItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_FOpen.Image")));
			this.fileExportItem.Name = "MnuM1_FOpen";
			this.fileExportItem.Size = new System.Drawing.Size(180, 22);
			this.fileExportItem.Text = "読込み";
			this.fileExportItem.ToolTipText = "元データ反映";
			// 
			// fileImportItem
			// 
			this.fileImportItem.AutoToolTip = true;
			this.fileImportItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_Save.Image")));
			this.fileImportItem.Name = "MnuM1_Save";
			this.fileImportItem.Size = new System.Drawing.Size(180, 22);
			this.fileImportItem.Text = "保存";
			this.fileImportItem.ToolTipText = "保存";
			// 
			// fileCloseItem
			// 
			this.fileCloseItem.AutoToolTip = true;
			this.fileCloseItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_SaveAs.Image")));
			this.fileCloseItem.Name = "MnuM1_SaveAs";
			this.fileCloseItem.Size = new System.Drawing.Size(180, 22);
			this.fileCloseItem.Text = "名前を付けて保存";
			this.fileCloseItem.ToolTipText = "別名保存";
			// 
			// fileRecentItem
			// 
			this.fileRecentItem.AutoToolTip = true;
			this.fileRecentItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputInsert.Image")));
			this.fileRecentItem.Name = "MnuM1_InputInsert";
			this.fileRecentItem.Size = new System.Drawing.Size(180, 22);
			this.fileRecentItem.Text = "入力取込み";
			this.fileRecentItem.ToolTipText = "入力欄に新規データ取込み";
			// 
			// viewMenuItem
			// 
			this.viewMenuItem.AutoToolTip = true;
			this.viewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputDelete.Image")));
			this.viewMenuItem.Name = "MnuM1_InputDelete";
			this.viewMenuItem.Size = new System.Drawing.Size(180, 22);
			this.viewMenuItem.Text = "取消し";
			this.viewMenuItem.ToolTipText = "入力欄に新規データ取消し";
			// 
			// viewZoomItem
			// 
			this.viewZoomItem.AutoToolTip = true;
			this.viewZoomItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputCorrect.Image")));
			this.viewZoomItem.Name = "MnuM1_InputCorrect";
			this.viewZoomItem.Size = new System.Drawing.Size(180, 22);
			this.viewZoomItem.Text = "入力ﾃﾞｰﾀ演算";
			this.viewZoomItem.ToolTipText = "入力されている製品誌を修正";
			// 
			// alignMenuTopItem
			// 
			this.alignMenuTopItem.AutoToolTip = true;
			this.alignMenuTopItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputDsoku.Image")));
			this.alignMenuTopItem.Name = "MnuM1_InputDsoku";
			this.alignMenuTopItem.Size = new System.Drawing.Size(180, 22);
			this.alignMenuTopItem.Text = "入力ﾃﾞｰﾀ寸法変更";
			this.alignMenuTopItem.ToolTipText = "入力ﾃﾞｰﾀの寸法を変更";
			// 
			// viewMenuSeparator
			// 
			this.viewMenuSeparator.Name = "toolStripSeparator28";
			this.viewMenuSeparator.Size = new System.Drawing.Size(177, 6);
			// 
			// fileSaveAsItem
			// 
			this.fileSaveAsItem.AutoToolTip = true;
			this.fileSaveAsItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_ToPrint.Image")));
			this.fileSaveAsItem.Name = "MnuM1_ToPrint";
			this.fileSaveAsItem.Size = new System.Drawing.Size(180, 22);
			this.fileSaveAsItem.Text = "印刷ﾌｧｲﾙ作成";
			this.fileSaveAsItem.ToolTipText = "印刷ﾌｧｲﾙ作成";
			// 
			// toolsMenuItem
			// 
			this.toolsMenuItem.AutoToolTip = true;
			this.toolsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_Print.Image")));
			this.toolsMenuItem.Name = "MnuM1_Print";
			this.toolsMenuItem.Size = new System.Drawing.Size(180, 22);
			this.toolsMenuItem.Text = "印刷";
			this.toolsMenuItem.ToolTipText = "シート印刷工程";
			// 
			// alignMenuRightItem
			// 
			this.alignMenuRightItem.AutoToolTip = true;
			this.alignMenuRightItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_QuitExcel.Image")));
			this.alignMenuRightItem.Name = "MnuM1_QuitExcel";
			this.alignMenuRightItem.Size = new System.Drawing.Size(180, 22);
			this.alignMenuRightItem.Text = "Excel終了";
			this.alignMenuRightItem.ToolTipText = "Excel終了";
			// 
			// toolsMenuSeparator
			// 
			this.toolsMenuSeparator.Name = "toolStripSeparator30";
			this.toolsMenuSeparator.Size = new System.Drawing.Size(177, 6);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.AutoToolTip = true;
			this.helpMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_Quit.Image")));
			this.helpMenuItem.Name = "MnuM1_Quit";
			this.helpMenuItem.Size = new System.Drawing.Size(180, 22);
			this.helpMenuItem.Text = "終了";
			this.helpMenuItem.ToolTipText = "終了";
			// 
			// exportPdfItem
			// 
			this.exportPdfItem.AutoToolTip = true;
			this.exportPdfItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportSvgItem,
            this.printSetupItem,
            this.helpAboutItem,
            this.helpSeparator,
            this.languageMenuItem,
            this.languageEnglishItem});
			this.exportPdfItem.Name = "exportPdfItem";
			this.exportPdfItem.Size = new System.Drawing.Size(60, 20);
			this.exportPdfItem.Text = "exportPdfItem";
			this.exportPdfItem.ToolTipText = "exportPdfItem";
			// 
			// exportSvgItem
			// 
			this.exportSvgItem.AutoToolTip = true;
			this.exportSvgItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportDxfItem,
            this.exportPngItem,
            this.printPreviewItem});
			this.exportSvgItem.Image = ((System.Drawing.Image)(resources.GetObject("exportSvgItem.Image")));
			this.exportSvgItem.Name = "exportSvgItem";
			this.exportSvgItem.Size = new System.Drawing.Size(152, 22);
			this.exportSvgItem.Text = "exportSvgItem";
			this.exportSvgItem.ToolTipText = "exportSvgItem";
			// 
			// exportDxfItem
			// 
			this.exportDxfItem.AutoToolTip = true;
			this.exportDxfItem.Image = ((System.Drawing.Image)(resources.GetObject("exportDxfItem.Image")));
			this.exportDxfItem.Name = "exportDxfItem";
			this.exportDxfItem.Size = new System.Drawing.Size(152, 22);
			this.exportDxfItem.Text = "exportDxfItem";
			this.exportDxfItem.ToolTipText = "exportDxfItem";
			// 
			// exportPngItem
			// 
			this.exportPngItem.AutoToolTip = true;
			this.exportPngItem.Image = ((System.Drawing.Image)(resources.GetObject("exportPngItem.Image")));
			this.exportPngItem.Name = "exportPngItem";
			this.exportPngItem.Size = new System.Drawing.Size(152, 22);
			this.exportPngItem.Text = "exportPngItem";
			this.exportPngItem.ToolTipText = "exportPngItem";
			// 
			// printPreviewItem
			// 
			this.printPreviewItem.AutoToolTip = true;
			this.printPreviewItem.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewItem.Image")));
			this.printPreviewItem.Name = "printPreviewItem";
			this.printPreviewItem.Size = new System.Drawing.Size(152, 22);
			this.printPreviewItem.Text = "printPreviewItem";
			this.printPreviewItem.ToolTipText = "printPreviewItem";
			// 
			// printSetupItem
			// 
			this.printSetupItem.AutoToolTip = true;
			this.printSetupItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageSizeItem,
            this.pageOrientationItem,
            this.pageMarginItem});
			this.printSetupItem.Image = ((System.Drawing.Image)(resources.GetObject("printSetupItem.Image")));
			this.printSetupItem.Name = "printSetupItem";
			this.printSetupItem.Size = new System.Drawing.Size(152, 22);
			this.printSetupItem.Text = "printSetupItem";
			this.printSetupItem.ToolTipText = "printSetupItem";
			// 
			// pageSizeItem
			// 
			this.pageSizeItem.AutoToolTip = true;
			this.pageSizeItem.Image = ((System.Drawing.Image)(resources.GetObject("pageSizeItem.Image")));
			this.pageSizeItem.Name = "pageSizeItem";
			this.pageSizeItem.Size = new System.Drawing.Size(152, 22);
			this.pageSizeItem.Text = "pageSizeItem";
			this.pageSizeItem.ToolTipText = "pageSizeItem";
			// 
			// pageOrientationItem
			// 
			this.pageOrientationItem.AutoToolTip = true;
			this.pageOrientationItem.Image = ((System.Drawing.Image)(resources.GetObject("pageOrientationItem.Image")));
			this.pageOrientationItem.Name = "pageOrientationItem";
			this.pageOrientationItem.Size = new System.Drawing.Size(152, 22);
			this.pageOrientationItem.Text = "pageOrientationItem";
			this.pageOrientationItem.ToolTipText = "pageOrientationItem";
			// 
			// pageMarginItem
			// 
			this.pageMarginItem.AutoToolTip = true;
			this.pageMarginItem.Image = ((System.Drawing.Image)(resources.GetObject("pageMarginItem.Image")));
			this.pageMarginItem.Name = "pageMarginItem";
			this.pageMarginItem.Size = new System.Drawing.Size(152, 22);
			this.pageMarginItem.Text = "pageMarginItem";
			this.pageMarginItem.ToolTipText = "pageMarginItem";
			// 
			// helpAboutItem
			// 
			this.helpAboutItem.AutoToolTip = true;
			this.helpAboutItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpOnlineItem,
            this.helpUpdateItem,
            this.helpLicenseItem});
			this.helpAboutItem.Image = ((System.Drawing.Image)(resources.GetObject("helpAboutItem.Image")));
			this.helpAboutItem.Name = "helpAboutItem";
			this.helpAboutItem.Size = new System.Drawing.Size(152, 22);
			this.helpAboutItem.Text = "helpAboutItem";
			this.helpAboutItem.ToolTipText = "helpAboutItem";
			// 
			// helpOnlineItem
			// 
			this.helpOnlineItem.AutoToolTip = true;
			this.helpOnlineItem.Image = ((System.Drawing.Image)(resources.GetObject("helpOnlineItem.Image")));
			this.helpOnlineItem.Name = "helpOnlineItem";
			this.helpOnlineItem.Size = new System.Drawing.Size(152, 22);
			this.helpOnlineItem.Text = "helpOnlineItem";
			this.helpOnlineItem.ToolTipText = "helpOnlineItem";
			// 
			// helpUpdateItem
			// 
			this.helpUpdateItem.AutoToolTip = true;
			this.helpUpdateItem.Image = ((System.Drawing.Image)(resources.GetObject("helpUpdateItem.Image")));
			this.helpUpdateItem.Name = "helpUpdateItem";
			this.helpUpdateItem.Size = new System.Drawing.Size(152, 22);
			this.helpUpdateItem.Text = "helpUpdateItem";
			this.helpUpdateItem.ToolTipText = "helpUpdateItem";
			// 
			// helpLicenseItem
			// 
			this.helpLicenseItem.AutoToolTip = true;
			this.helpLicenseItem.Image = ((System.Drawing.Image)(resources.GetObject("helpLicenseItem.Image")));
			this.helpLicenseItem.Name = "helpLicenseItem";
			this.helpLicenseItem.Size = new System.Drawing.Size(152, 22);
			this.helpLicenseItem.Text = "helpLicenseItem";
			this.helpLicenseItem.ToolTipText = "helpLicenseItem";
			// 
			// helpSeparator
			// 
			this.helpSeparator.Name = "toolStripSeparator26";
			this.helpSeparator.Size = new System.Drawing.Size(149, 6);
			// 
			// languageMenuItem
			// 
			this.languageMenuItem.AutoToolTip = true;
			this.languageMenuItem.Enabled = false;
			this.languageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_AutoAdjust.Image")));
			this.languageMenuItem.Name = "MnuM2_AutoAdjust";
			this.languageMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.languageMenuItem.Size = new System.Drawing.Size(152, 22);
			this.languageMenuItem.Text = "自動調整";
			this.languageMenuItem.ToolTipText = "自動調整";
			// 
			// languageEnglishItem
			// 
			this.languageEnglishItem.Enabled = false;
			this.languageEnglishItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_ProductionOutput.Image")));
			this.languageEnglishItem.Name = "MnuM2_ProductionOutput";
			this.languageEnglishItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.languageEnglishItem.Size = new System.Drawing.Size(152, 22);
			this.languageEnglishItem.Text = "生産指示書作成";
			this.languageEnglishItem.ToolTipText = "生産指示書作成";
			// 
			// toolMenuPolygonItem
			// 
			this.toolMenuPolygonItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showRulerItem,
            this.showGuidesItem,
            this.statusSeparator,
            this.MenuGrid,
            this.MenuLabels,
            this.MenuHatch,
            this.MenuDimensions,
            this.MenuOutline,
            this.MenuSnap,
            this.MenuAnnotations});
			this.toolMenuPolygonItem.Name = "MnuM2";
			this.toolMenuPolygonItem.Size = new System.Drawing.Size(61, 20);
			this.toolMenuPolygonItem.Text = "編集";
			// 
			// showRulerItem
			// 
			this.showRulerItem.AutoToolTip = true;
			this.showRulerItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_UndoInput.Image")));
			this.showRulerItem.Name = "MnuM2_UndoInput";
			this.showRulerItem.Size = new System.Drawing.Size(152, 22);
			this.showRulerItem.Text = "元へ戻す";
			this.showRulerItem.ToolTipText = "直前の入力をキャンセル";
			// 
			// showGuidesItem
			// 
			this.showGuidesItem.AutoToolTip = true;
			this.showGuidesItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_RedoInput.Image")));
			this.showGuidesItem.Name = "MnuM2_RedoInput";
			this.showGuidesItem.Size = new System.Drawing.Size(152, 22);
			this.showGuidesItem.Text = "やり直す";
			this.showGuidesItem.ToolTipText = "前のアンドゥをキャンセル";
			// 
			// statusSeparator
			// 
			this.statusSeparator.Name = "toolStripMenuItem6";
			this.statusSeparator.Size = new System.Drawing.Size(149, 6);
			// 
			// MenuGrid
			// 
			this.MenuGrid.AutoToolTip = true;
			this.MenuGrid.Checked = true;
			this.MenuGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuGrid.Name = "MnuM2_LocUp";
			this.MenuGrid.Size = new System.Drawing.Size(152, 22);
			this.MenuGrid.Text = "寸法値増加";
			this.MenuGrid.ToolTipText = "寸法値増加";
			// 
			// MenuLabels
			// 
			this.MenuLabels.AutoToolTip = true;
			this.MenuLabels.Checked = true;
			this.MenuLabels.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuLabels.Name = "MnuM2_LocDown";
			this.MenuLabels.Size = new System.Drawing.Size(152, 22);
			this.MenuLabels.Text = "寸法値減少";
			this.MenuLabels.ToolTipText = "寸法値減少";
			// 
			// MenuHatch
			// 
			this.MenuHatch.AutoToolTip = true;
			this.MenuHatch.Checked = true;
			this.MenuHatch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuHatch.Name = "MnuM2_Oshi5";
			this.MenuHatch.Size = new System.Drawing.Size(152, 22);
			this.MenuHatch.Text = "押寸法５０手前";
			this.MenuHatch.ToolTipText = "押寸法５０手前";
			// 
			// MenuDimensions
			// 
			this.MenuDimensions.AutoToolTip = true;
			this.MenuDimensions.Name = "MnuM2_Round";
			this.MenuDimensions.Size = new System.Drawing.Size(152, 22);
			this.MenuDimensions.Text = "隣りの値合わす";
			this.MenuDimensions.ToolTipText = "隣りの値合わす";
			// 
			// MenuOutline
			// 
			this.MenuOutline.AutoToolTip = true;
			this.MenuOutline.Name = "MnuM2_TenUp";
			this.MenuOutline.Size = new System.Drawing.Size(152, 22);
			this.MenuOutline.Text = "点数増加";
			this.MenuOutline.ToolTipText = "点数増加";
			// 
			// MenuSnap
			// 
			this.MenuSnap.AutoToolTip = true;
			this.MenuSnap.Checked = true;
			this.MenuSnap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuSnap.Name = "MnuM2_TenDown";
			this.MenuSnap.Size = new System.Drawing.Size(152, 22);
			this.MenuSnap.Text = "点数減少";
			this.MenuSnap.ToolTipText = "点数減少";
			// 
			// MenuAnnotations
			// 
			this.MenuAnnotations.AutoToolTip = true;
			this.MenuAnnotations.Checked = true;
			this.MenuAnnotations.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuAnnotations.Name = "MnuM2_Reverse";
			this.MenuAnnotations.Size = new System.Drawing.Size(152, 22);
			this.MenuAnnotations.Text = "寸法値切替";
			this.MenuAnnotations.ToolTipText = "Ｌ寸法とＨ・Ｄｉの寸法切替";
			// 
			// toolMenuSelectItem
			// 
			this.toolMenuSelectItem.AutoToolTip = true;
			this.toolMenuSelectItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpQuickItem,
            this.toolMenuLineItem,
            this.toolMenuRectItem});
			this.toolMenuSelectItem.Name = "toolMenuSelectItem";
			this.toolMenuSelectItem.Size = new System.Drawing.Size(62, 20);
			this.toolMenuSelectItem.Text = "toolMenuSelectItem";
			this.toolMenuSelectItem.ToolTipText = "toolMenuSelectItem";
			// 
			// helpQuickItem
			// 
			this.helpQuickItem.AutoToolTip = true;
			this.helpQuickItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_GroupUp.Image")));
			this.helpQuickItem.Name = "MnuM2_GroupUp";
			this.helpQuickItem.Size = new System.Drawing.Size(152, 22);
			this.helpQuickItem.Text = "グループ上へ";
			this.helpQuickItem.ToolTipText = "グループ間を入れ替え↑";
			// 
			// toolMenuLineItem
			// 
			this.toolMenuLineItem.AutoToolTip = true;
			this.toolMenuLineItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_GroupDown.Image")));
			this.toolMenuLineItem.Name = "MnuM2_GroupDown";
			this.toolMenuLineItem.Size = new System.Drawing.Size(152, 22);
			this.toolMenuLineItem.Text = "グループ下へ";
			this.toolMenuLineItem.ToolTipText = "グループ間を入れ替え↓";
			// 
			// toolMenuRectItem
			// 
			this.toolMenuRectItem.AutoToolTip = true;
			this.toolMenuRectItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_GroupSwap.Image")));
			this.toolMenuRectItem.Name = "MnuM2_GroupSwap";
			this.toolMenuRectItem.Size = new System.Drawing.Size(139, 22);
			this.toolMenuRectItem.Text = "グループ交換";
			this.toolMenuRectItem.ToolTipText = "グループ間を交換";
			// 
			// layerMenuItem
			// 
			this.layerMenuItem.AutoToolTip = true;
			this.layerMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.layerAddItem,
            this.gridMenuItem});
			this.layerMenuItem.Name = "MnuM3";
			this.layerMenuItem.Size = new System.Drawing.Size(55, 20);
			this.layerMenuItem.Text = "メニュー";
			this.layerMenuItem.ToolTipText = "MnuM3";
			// 
			// layerAddItem
			// 
			this.layerAddItem.AutoToolTip = true;
			this.layerAddItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.layerRemoveItem,
            this.layerMoveUpItem,
            this.layerMoveDownItem});
			this.layerAddItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChk.Image")));
			this.layerAddItem.Name = "MnuM3_HenkouChk";
			this.layerAddItem.Size = new System.Drawing.Size(118, 22);
			this.layerAddItem.Text = "変更チェック";
			this.layerAddItem.ToolTipText = "変更チェック";
			// 
			// layerRemoveItem
			// 
			this.layerRemoveItem.AutoToolTip = true;
			this.layerRemoveItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChk01.Image")));
			this.layerRemoveItem.Name = "MnuM3_HenkouChk01";
			this.layerRemoveItem.Size = new System.Drawing.Size(147, 22);
			this.layerRemoveItem.Text = "MnuM3_HenkouChk01";
			this.layerRemoveItem.ToolTipText = "MnuM3_HenkouChk01";
			// 
			// layerMoveUpItem
			// 
			this.layerMoveUpItem.AutoToolTip = true;
			this.layerMoveUpItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChkSel.Image")));
			this.layerMoveUpItem.Name = "MnuM3_HenkouChkSel";
			this.layerMoveUpItem.Size = new System.Drawing.Size(147, 22);
			this.layerMoveUpItem.Text = "MnuM3_HenkouChkSel";
			this.layerMoveUpItem.ToolTipText = "MnuM3_HenkouChkSel";
			// 
			// layerMoveDownItem
			// 
			this.layerMoveDownItem.AutoToolTip = true;
			this.layerMoveDownItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChkRef.Image")));
			this.layerMoveDownItem.Name = "MnuM3_HenkouChkRef";
			this.layerMoveDownItem.Size = new System.Drawing.Size(147, 22);
			this.layerMoveDownItem.Text = "MnuM3_HenkouChkRef";
			this.layerMoveDownItem.ToolTipText = "MnuM3_HenkouChkRef";
			// 
			// gridMenuItem
			// 
			this.gridMenuItem.AutoToolTip = true;
			this.gridMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridShowItem,
            this.gridSnapItem,
            this.zoomMenuItem,
            this.zoomFitItem});
			this.gridMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu.Image")));
			this.gridMenuItem.Name = "descMenu";
			this.gridMenuItem.Size = new System.Drawing.Size(118, 22);
			this.gridMenuItem.Text = "入力サポート";
			this.gridMenuItem.ToolTipText = "入力サポート";
			// 
			// gridShowItem
			// 
			this.gridShowItem.AutoToolTip = true;
			this.gridShowItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu01.Image")));
			this.gridShowItem.Name = "descMenu01";
			this.gridShowItem.Size = new System.Drawing.Size(135, 22);
			this.gridShowItem.Text = "descMenu01";
			this.gridShowItem.ToolTipText = "descMenu01";
			// 
			// gridSnapItem
			// 
			this.gridSnapItem.AutoToolTip = true;
			this.gridSnapItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu02.Image")));
			this.gridSnapItem.Name = "descMenu02";
			this.gridSnapItem.Size = new System.Drawing.Size(135, 22);
			this.gridSnapItem.Text = "descMenu02";
			this.gridSnapItem.ToolTipText = "descMenu02";
			// 
			// zoomMenuItem
			// 
			this.zoomMenuItem.AutoToolTip = true;
			this.zoomMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu03.Image")));
			this.zoomMenuItem.Name = "descMenu03";
			this.zoomMenuItem.Size = new System.Drawing.Size(135, 22);
			this.zoomMenuItem.Text = "descMenu03";
			this.zoomMenuItem.ToolTipText = "descMenu03";
			// 
			// zoomFitItem
			// 
			this.zoomFitItem.AutoToolTip = true;
			this.zoomFitItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu04.Image")));
			this.zoomFitItem.Name = "descMenu04";
			this.zoomFitItem.Size = new System.Drawing.Size(135, 22);
			this.zoomFitItem.Text = "descMenu04";
			this.zoomFitItem.ToolTipText = "descMenu04";
			// 
			// toolMenuCircleItem
			// 
			this.toolMenuCircleItem.AutoToolTip = true;
			this.toolMenuCircleItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuArcItem,
            this.filePageSetupItem,
            this.toolMenuTextItem,
            this.fileSeparator,
            this.fileExitItem,
            this.filePrintItem});
			this.toolMenuCircleItem.Name = "MnuM4";
			this.toolMenuCircleItem.Size = new System.Drawing.Size(62, 20);
			this.toolMenuCircleItem.Text = "システム";
			this.toolMenuCircleItem.ToolTipText = "MnuM4";
			// 
			// toolMenuArcItem
			// 
			this.toolMenuArcItem.AutoToolTip = true;
			this.toolMenuArcItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM4_Help.Image")));
			this.toolMenuArcItem.Name = "MnuM4_Help";
			this.toolMenuArcItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.toolMenuArcItem.Size = new System.Drawing.Size(165, 22);
			this.toolMenuArcItem.Text = "ヘルプ";
			this.toolMenuArcItem.ToolTipText = "ヘルプ";
			// 
			// filePageSetupItem
			// 
			this.filePageSetupItem.AutoToolTip = true;
			this.filePageSetupItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM4_Check.Image")));
			this.filePageSetupItem.Name = "MnuM4_Check";
			this.filePageSetupItem.Size = new System.Drawing.Size(165, 22);
			this.filePageSetupItem.Text = "製品検査";
			this.filePageSetupItem.ToolTipText = "製品検査";
			// 
			// toolMenuTextItem
			// 
			this.toolMenuTextItem.AutoToolTip = true;
			this.toolMenuTextItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM4_DayChk.Image")));
			this.toolMenuTextItem.Name = "MnuM4_DayChk";
			this.toolMenuTextItem.Size = new System.Drawing.Size(165, 22);
			this.toolMenuTextItem.Text = "当日出荷検査";
			this.toolMenuTextItem.ToolTipText = "当日出荷検査";
			// 
			// fileSeparator
			// 
			this.fileSeparator.Name = "toolStripSeparator31";
			this.fileSeparator.Size = new System.Drawing.Size(162, 6);
			// 
			// fileExitItem
			// 
			this.fileExitItem.AutoToolTip = true;
			this.fileExitItem.Name = "MnuM4_Debug";
			this.fileExitItem.Size = new System.Drawing.Size(165, 22);
			this.fileExitItem.Text = "デバッグ";
			this.fileExitItem.ToolTipText = "デバッグ";
			// 
			// filePrintItem
			// 
			this.filePrintItem.AutoToolTip = true;
			this.filePrintItem.Name = "MnuM4_DtSaveAs";
			this.filePrintItem.Size = new System.Drawing.Size(165, 22);
			this.filePrintItem.Text = "単専集計データ出力";
			this.filePrintItem.ToolTipText = "単専集計データ出力";
			// 
			// mainToolStrip
			// 
			this.mainToolStrip.AutoSize = false;
			this.mainToolStrip.BackColor = System.Drawing.Color.AliceBlue;
			this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolButtonNew,
            this.mainToolButtonOpen,
            this.mainToolButtonSave,
            this.mainToolButtonPrint,
            this.mainToolButtonUndo,
            this.mainToolButtonRedo,
            this.toolButtonZoom,
            this.mainToolSeparatorA,
            this.toolDropDownUnits,
            this.toolDropDownScale,
            this.toolDropDownGrid,
            this.toolSeparatorC,
            this.toolButtonHelp,
            this.toolButtonSelect,
            this.toolButtonDraw,
            this.mainToolSeparatorB,
            this.fileDropDown,
            this.editDropDown,
            this.editMenuSeparator,
            this.toolButtonLayers,
            this.redoButton,
            this.coordinatesLabel});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
			this.mainToolStrip.Name = "Stb";
			this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.mainToolStrip.Size = new System.Drawing.Size(804, 40);
			this.mainToolStrip.TabIndex = 9;
			// 
			// mainToolButtonNew
			// 
			this.mainToolButtonNew.AutoSize = false;
			this.mainToolButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mainToolButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnFileNew.Image")));
			this.mainToolButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainToolButtonNew.Name = "toolBtnFileNew";
			this.mainToolButtonNew.Size = new System.Drawing.Size(40, 40);
			this.mainToolButtonNew.Text = "新規";
			// 
			// mainToolButtonOpen
			// 
			this.mainToolButtonOpen.AutoSize = false;
			this.mainToolButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mainToolButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnFileOpen.Image")));
			this.mainToolButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainToolButtonOpen.Name = "toolBtnFileOpen";
			this.mainToolButtonOpen.Size = new System.Drawing.Size(40, 40);
			this.mainToolButtonOpen.Text = "読込み";
			// 
			// mainToolButtonSave
			// 
			this.mainToolButtonSave.AutoSize = false;
			this.mainToolButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mainToolButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnFileSave.Image")));
			this.mainToolButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainToolButtonSave.Name = "toolBtnFileSave";
			this.mainToolButtonSave.Size = new System.Drawing.Size(40, 40);
			this.mainToolButtonSave.Text = "保存";
			// 
			// mainToolButtonPrint
			// 
			this.mainToolButtonPrint.AutoSize = false;
			this.mainToolButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mainToolButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnSaveAs.Image")));
			this.mainToolButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainToolButtonPrint.Name = "toolBtnSaveAs";
			this.mainToolButtonPrint.Size = new System.Drawing.Size(40, 40);
			this.mainToolButtonPrint.Text = "別名保存";
			// 
			// mainToolButtonUndo
			// 
			this.mainToolButtonUndo.AutoSize = false;
			this.mainToolButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mainToolButtonUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrint.Image")));
			this.mainToolButtonUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainToolButtonUndo.Name = "toolBtnPrint";
			this.mainToolButtonUndo.Size = new System.Drawing.Size(40, 40);
			this.mainToolButtonUndo.Text = "印刷";
			// 
			// mainToolButtonRedo
			// 
			this.mainToolButtonRedo.AutoSize = false;
			this.mainToolButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mainToolButtonRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrintPrev.Image")));
			this.mainToolButtonRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainToolButtonRedo.Name = "toolBtnPrintPrev";
			this.mainToolButtonRedo.Size = new System.Drawing.Size(40, 40);
			this.mainToolButtonRedo.Text = "印刷プレビュー";
			// 
			// toolButtonZoom
			// 
			this.toolButtonZoom.AutoSize = false;
			this.toolButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrintSet.Image")));
			this.toolButtonZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButtonZoom.Name = "toolBtnPrintSet";
			this.toolButtonZoom.Size = new System.Drawing.Size(40, 40);
			this.toolButtonZoom.ToolTipText = "印刷時の設定";
			// 
			// mainToolSeparatorA
			// 
			this.mainToolSeparatorA.Name = "toolStripSeparator1";
			this.mainToolSeparatorA.Size = new System.Drawing.Size(6, 40);
			// 
			// toolDropDownUnits
			// 
			this.toolDropDownUnits.AutoSize = false;
			this.toolDropDownUnits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolDropDownUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.unitsMillimeterItem,
            this.unitsInchItem,
            this.unitsPixelItem});
			this.toolDropDownUnits.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJump.Image")));
			this.toolDropDownUnits.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolDropDownUnits.Name = "toolBtnJump";
			this.toolDropDownUnits.Size = new System.Drawing.Size(40, 35);
			this.toolDropDownUnits.ToolTipText = "ジャンプ";
			// 
			// unitsMillimeterItem
			// 
			this.unitsMillimeterItem.AutoToolTip = true;
			this.unitsMillimeterItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJump01.Image")));
			this.unitsMillimeterItem.Name = "toolBtnJump01";
			this.unitsMillimeterItem.Size = new System.Drawing.Size(126, 30);
			this.unitsMillimeterItem.Text = "Fオン位置";
			this.unitsMillimeterItem.ToolTipText = "Fオン位置へジャンプ";
			// 
			// unitsInchItem
			// 
			this.unitsInchItem.AutoToolTip = true;
			this.unitsInchItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJump02.Image")));
			this.unitsInchItem.Name = "toolBtnJump02";
			this.unitsInchItem.Size = new System.Drawing.Size(126, 30);
			this.unitsInchItem.Text = "Sオン位置";
			this.unitsInchItem.ToolTipText = "Sオン位置へジャンプ";
			// 
			// unitsPixelItem
			// 
			this.unitsPixelItem.AutoToolTip = true;
			this.unitsPixelItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJumpUser.Image")));
			this.unitsPixelItem.Name = "toolBtnJumpUser";
			this.unitsPixelItem.Size = new System.Drawing.Size(126, 30);
			this.unitsPixelItem.Text = "任意位置";
			this.unitsPixelItem.ToolTipText = "任意の位置へジャンプ";
			// 
			// toolDropDownScale
			// 
			this.toolDropDownScale.AutoSize = false;
			this.toolDropDownScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolDropDownScale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scaleFitItem,
            this.scale100Item,
            this.scaleCustomItem});
			this.toolDropDownScale.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnGroup.Image")));
			this.toolDropDownScale.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolDropDownScale.Name = "toolBtnGroup";
			this.toolDropDownScale.Size = new System.Drawing.Size(40, 35);
			this.toolDropDownScale.ToolTipText = "グループ間";
			// 
			// scaleFitItem
			// 
			this.scaleFitItem.AutoToolTip = true;
			this.scaleFitItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnEditInsert.Image")));
			this.scaleFitItem.Name = "toolBtnEditInsert";
			this.scaleFitItem.Size = new System.Drawing.Size(126, 30);
			this.scaleFitItem.Text = "取込";
			this.scaleFitItem.ToolTipText = "取込み";
			// 
			// scale100Item
			// 
			this.scale100Item.AutoToolTip = true;
			this.scale100Item.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnEditDelete.Image")));
			this.scale100Item.Name = "toolBtnEditDelete";
			this.scale100Item.Size = new System.Drawing.Size(126, 30);
			this.scale100Item.Text = "取消";
			this.scale100Item.ToolTipText = "取消し";
			// 
			// scaleCustomItem
			// 
			this.scaleCustomItem.AutoToolTip = true;
			this.scaleCustomItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnEditComment.Image")));
			this.scaleCustomItem.Name = "toolBtnEditComment";
			this.scaleCustomItem.Size = new System.Drawing.Size(126, 30);
			this.scaleCustomItem.Text = "備考";
			this.scaleCustomItem.ToolTipText = "備考";
			// 
			// toolDropDownGrid
			// 
			this.toolDropDownGrid.AutoSize = false;
			this.toolDropDownGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolDropDownGrid.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridSmallItem,
            this.gridMediumItem,
            this.gridLargeItem});
			this.toolDropDownGrid.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInputInfSel.Image")));
			this.toolDropDownGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolDropDownGrid.Name = "toolBtnInputInfSel";
			this.toolDropDownGrid.Size = new System.Drawing.Size(40, 35);
			this.toolDropDownGrid.ToolTipText = "入力誌情報";
			// 
			// gridSmallItem
			// 
			this.gridSmallItem.AutoToolTip = true;
			this.gridSmallItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnItemSel01.Image")));
			this.gridSmallItem.Name = "toolBtnItemSel01";
			this.gridSmallItem.Size = new System.Drawing.Size(126, 30);
			this.gridSmallItem.Text = "玉突検査ﾃﾞｰﾀ選択";
			this.gridSmallItem.ToolTipText = "玉突検査ﾃﾞｰﾀ選択";
			// 
			// gridMediumItem
			// 
			this.gridMediumItem.AutoToolTip = true;
			this.gridMediumItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnItemSel02.Image")));
			this.gridMediumItem.Name = "toolBtnItemSel02";
			this.gridMediumItem.Size = new System.Drawing.Size(126, 30);
			this.gridMediumItem.Text = "流動ﾃﾞｰﾀ選択";
			this.gridMediumItem.ToolTipText = "流動ﾃﾞｰﾀ選択";
			// 
			// gridLargeItem
			// 
			this.gridLargeItem.AutoToolTip = true;
			this.gridLargeItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnItemSel03.Image")));
			this.gridLargeItem.Name = "toolBtnItemSel03";
			this.gridLargeItem.Size = new System.Drawing.Size(126, 30);
			this.gridLargeItem.Text = "基本情報ﾃﾞｰﾀ選択";
			this.gridLargeItem.ToolTipText = "基本情報ﾃﾞｰﾀ選択";
			// 
			// toolSeparatorC
			// 
			this.toolSeparatorC.Name = "toolStripSeparator2";
			this.toolSeparatorC.Size = new System.Drawing.Size(6, 40);
			// 
			// toolButtonHelp
			// 
			this.toolButtonHelp.AutoSize = false;
			this.toolButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnTtnAsSaveL.Image")));
			this.toolButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButtonHelp.Name = "toolBtnTtnAsSaveL";
			this.toolButtonHelp.Size = new System.Drawing.Size(40, 40);
			this.toolButtonHelp.ToolTipText = "外形寸法の読み込み";
			// 
			// toolButtonSelect
			// 
			this.toolButtonSelect.AutoSize = false;
			this.toolButtonSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButtonSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnTtnAsReadL.Image")));
			this.toolButtonSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButtonSelect.Name = "toolBtnTtnAsReadL";
			this.toolButtonSelect.Size = new System.Drawing.Size(40, 40);
			this.toolButtonSelect.Text = "toolBtnTtnAsReadL";
			this.toolButtonSelect.ToolTipText = "外形寸法の保存";
			// 
			// toolButtonDraw
			// 
			this.toolButtonDraw.AutoSize = false;
			this.toolButtonDraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButtonDraw.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnZeroCut.Image")));
			this.toolButtonDraw.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButtonDraw.Name = "toolBtnZeroCut";
			this.toolButtonDraw.Size = new System.Drawing.Size(40, 40);
			this.toolButtonDraw.ToolTipText = "自動調整";
			// 
			// mainToolSeparatorB
			// 
			this.mainToolSeparatorB.Name = "toolStripSeparator3";
			this.mainToolSeparatorB.Size = new System.Drawing.Size(6, 40);
			// 
			// fileDropDown
			// 
			this.fileDropDown.AutoSize = false;
			this.fileDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.fileDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNewItem,
            this.fileOpenItem,
            this.fileSaveItem});
			this.fileDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInkeyOption.Image")));
			this.fileDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.fileDropDown.Name = "toolBtnInkeyOption";
			this.fileDropDown.Size = new System.Drawing.Size(50, 40);
			this.fileDropDown.Text = "キー入力";
			// 
			// fileNewItem
			// 
			this.fileNewItem.AutoToolTip = true;
			this.fileNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOpt01.Image")));
			this.fileNewItem.Name = "toolBtnInOpt01";
			this.fileNewItem.Size = new System.Drawing.Size(155, 30);
			this.fileNewItem.Text = "現在値";
			this.fileNewItem.ToolTipText = "現在値";
			// 
			// fileOpenItem
			// 
			this.fileOpenItem.AutoToolTip = true;
			this.fileOpenItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOpt02.Image")));
			this.fileOpenItem.Name = "toolBtnInOpt02";
			this.fileOpenItem.Size = new System.Drawing.Size(155, 30);
			this.fileOpenItem.Text = "前回値";
			this.fileOpenItem.ToolTipText = "前回値";
			// 
			// fileSaveItem
			// 
			this.fileSaveItem.AutoToolTip = true;
			this.fileSaveItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOpt03.Image")));
			this.fileSaveItem.Name = "toolBtnInOpt03";
			this.fileSaveItem.Size = new System.Drawing.Size(155, 30);
			this.fileSaveItem.Text = "無し";
			this.fileSaveItem.ToolTipText = "無し";
			// 
			// editDropDown
			// 
			this.editDropDown.AutoSize = false;
			this.editDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.editDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editUndoItem,
            this.editRedoItem,
            this.editCutItem,
            this.editCopyItem});
			this.editDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel.Image")));
			this.editDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.editDropDown.Name = "toolBtnInOptSel";
			this.editDropDown.Size = new System.Drawing.Size(50, 40);
			this.editDropDown.Text = "toolBtnInOptSel";
			// 
			// editUndoItem
			// 
			this.editUndoItem.AutoToolTip = true;
			this.editUndoItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel01.Image")));
			this.editUndoItem.Name = "toolBtnInOptSel01";
			this.editUndoItem.Size = new System.Drawing.Size(143, 30);
			this.editUndoItem.Text = "新規";
			this.editUndoItem.ToolTipText = "新規";
			// 
			// editRedoItem
			// 
			this.editRedoItem.AutoToolTip = true;
			this.editRedoItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel02.Image")));
			this.editRedoItem.Name = "toolBtnInOptSel02";
			this.editRedoItem.Size = new System.Drawing.Size(143, 30);
			this.editRedoItem.Text = "再計算";
			this.editRedoItem.ToolTipText = "再計算";
			// 
			// editCutItem
			// 
			this.editCutItem.AutoToolTip = true;
			this.editCutItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel03.Image")));
			this.editCutItem.Name = "toolBtnInOptSel03";
			this.editCutItem.Size = new System.Drawing.Size(143, 30);
			this.editCutItem.Text = "管理値.入力値";
			this.editCutItem.ToolTipText = "管理値.入力値";
			// 
			// editCopyItem
			// 
			this.editCopyItem.AutoToolTip = true;
			this.editCopyItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel04.Image")));
			this.editCopyItem.Name = "toolBtnInOptSel04";
			this.editCopyItem.Size = new System.Drawing.Size(143, 30);
			this.editCopyItem.Text = "自動実行";
			this.editCopyItem.ToolTipText = "管理値.自動実行";
			// 
			// editMenuSeparator
			// 
			this.editMenuSeparator.Name = "toolStripSeparator4";
			this.editMenuSeparator.Size = new System.Drawing.Size(6, 40);
			// 
			// toolButtonLayers
			// 
			this.toolButtonLayers.AutoSize = false;
			this.toolButtonLayers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButtonLayers.Enabled = false;
			this.toolButtonLayers.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInsIkkatsu.Image")));
			this.toolButtonLayers.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButtonLayers.Name = "toolBtnInsIkkatsu";
			this.toolButtonLayers.Size = new System.Drawing.Size(40, 35);
			this.toolButtonLayers.ToolTipText = "印刷時の設定";
			// 
			// redoButton
			// 
			this.redoButton.AutoSize = false;
			this.redoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoButton.Enabled = false;
			this.redoButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInsNext.Image")));
			this.redoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.redoButton.Name = "toolBtnInsNext";
			this.redoButton.Size = new System.Drawing.Size(40, 35);
			this.redoButton.ToolTipText = "toolBtnInsNext";
			// 
			// coordinatesLabel
			// 
			this.coordinatesLabel.ForeColor = System.Drawing.Color.Red;
			this.coordinatesLabel.Name = "lblHyouji";
			this.coordinatesLabel.Size = new System.Drawing.Size(27, 37);
			this.coordinatesLabel.Text = "?";
			this.coordinatesLabel.Visible = false;
			// 
			// ViewTabs
			// 
			this.ViewTabs.Controls.Add(this.drawingTab);
			this.ViewTabs.Controls.Add(this.settingsTab);
			this.ViewTabs.Location = new System.Drawing.Point(110, 65);
			this.ViewTabs.Name = "TAB";
			this.ViewTabs.SelectedIndex = 0;
			this.ViewTabs.ShowToolTips = true;
			this.ViewTabs.Size = new System.Drawing.Size(100, 20);
			this.ViewTabs.TabIndex = 10;
			// 
			// drawingTab
			// 
			this.drawingTab.BackColor = System.Drawing.Color.Transparent;
			this.drawingTab.Location = new System.Drawing.Point(4, 22);
			this.drawingTab.Name = "TAB1";
			this.drawingTab.Size = new System.Drawing.Size(92, 0);
			this.drawingTab.TabIndex = 0;
			this.drawingTab.Text = "1枚目";
			this.drawingTab.UseVisualStyleBackColor = true;
			// 
			// settingsTab
			// 
			this.settingsTab.BackColor = System.Drawing.Color.Transparent;
			this.settingsTab.Location = new System.Drawing.Point(4, 22);
			this.settingsTab.Name = "TAB2";
			this.settingsTab.Size = new System.Drawing.Size(92, 0);
			this.settingsTab.TabIndex = 1;
			this.settingsTab.Text = "2枚目";
			this.settingsTab.UseVisualStyleBackColor = true;
			// 
			// modeGroup
			// 
			this.modeGroup.Controls.Add(this.clearAllLink);
			this.modeGroup.Controls.Add(this.selectAllLink);
			this.modeGroup.Controls.Add(this.radioScaleFull);
			this.modeGroup.Controls.Add(this.radioScaleHalf);
			this.modeGroup.Controls.Add(this.DimensionCheck);
			this.modeGroup.Controls.Add(this.radioOriginTop);
			this.modeGroup.Controls.Add(this.hardwareRadio);
			this.modeGroup.Controls.Add(this.radioUnitsMetric);
			this.modeGroup.Controls.Add(this.radioUnitsImperial);
			this.modeGroup.Controls.Add(this.GridCheck);
			this.modeGroup.Controls.Add(this.HatchOption);
			this.modeGroup.Controls.Add(this.SnapOption);
			this.modeGroup.Controls.Add(this.GridOption);
			this.modeGroup.Controls.Add(this.LabelOption);
			this.modeGroup.Controls.Add(this.DimensionOption);
			this.modeGroup.Location = new System.Drawing.Point(5, 80);
			this.modeGroup.Name = "GrpS";
			this.modeGroup.Size = new System.Drawing.Size(100, 250);
			this.modeGroup.TabIndex = 12;
			this.modeGroup.TabStop = false;
			this.modeGroup.Text = "位置移動制御";
			// 
			// DimensionCheck
			// 
			this.DimensionCheck.Location = new System.Drawing.Point(80, 100);
			this.DimensionCheck.Name = "CbS_Auto";
			this.DimensionCheck.Size = new System.Drawing.Size(15, 15);
			this.DimensionCheck.TabIndex = 28;
			this.DimensionCheck.UseVisualStyleBackColor = true;
			// 
			// HatchOption
			// 
			this.HatchOption.Checked = true;
			this.HatchOption.CheckState = System.Windows.Forms.CheckState.Checked;
			this.HatchOption.Location = new System.Drawing.Point(80, 75);
			this.HatchOption.Name = "CbS_DirL";
			this.HatchOption.Size = new System.Drawing.Size(15, 15);
			this.HatchOption.TabIndex = 20;
			this.HatchOption.UseVisualStyleBackColor = true;
			// 
			// SnapOption
			// 
			this.SnapOption.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.SnapOption.Checked = true;
			this.SnapOption.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SnapOption.Location = new System.Drawing.Point(10, 175);
			this.SnapOption.Name = "CbS_DirR";
			this.SnapOption.Size = new System.Drawing.Size(85, 20);
			this.SnapOption.TabIndex = 18;
			this.SnapOption.Text = "Ｒ方向を移動";
			this.SnapOption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.SnapOption.UseVisualStyleBackColor = true;
			// 
			// GridOption
			// 
			this.GridOption.Checked = true;
			this.GridOption.CheckState = System.Windows.Forms.CheckState.Checked;
			this.GridOption.Location = new System.Drawing.Point(80, 150);
			this.GridOption.Name = "CbS_DirD";
			this.GridOption.Size = new System.Drawing.Size(15, 15);
			this.GridOption.TabIndex = 19;
			this.GridOption.UseVisualStyleBackColor = true;
			// 
			// LabelOption
			// 
			this.LabelOption.Location = new System.Drawing.Point(80, 125);
			this.LabelOption.Name = "CbS_DirU";
			this.LabelOption.Size = new System.Drawing.Size(15, 15);
			this.LabelOption.TabIndex = 15;
			this.LabelOption.UseVisualStyleBackColor = true;
			// 
			// DimensionOption
			// 
			this.DimensionOption.Checked = true;
			this.DimensionOption.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DimensionOption.Location = new System.Drawing.Point(80, 50);
			this.DimensionOption.Name = "DimensionOption";
			this.DimensionOption.Size = new System.Drawing.Size(15, 15);
			this.DimensionOption.TabIndex = 13;
			this.DimensionOption.UseVisualStyleBackColor = true;
			// 
			// buttonGroup
			// 
			this.buttonGroup.Controls.Add(this.DeleteButton);
			this.buttonGroup.Controls.Add(this.CopyButton);
			this.buttonGroup.Controls.Add(this.MoveButton);
			this.buttonGroup.Controls.Add(this.EditButton);
			this.buttonGroup.Controls.Add(this.AddButton);
			this.buttonGroup.Location = new System.Drawing.Point(5, 370);
			this.buttonGroup.Name = "GrpB";
			this.buttonGroup.Size = new System.Drawing.Size(100, 160);
			this.buttonGroup.TabIndex = 13;
			this.buttonGroup.TabStop = false;
			this.buttonGroup.Text = "元データ";
			// 
			// StatusBar
			// 
			this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMessageLabel,
            this.statusPositionLabel,
            this.statusStateLabel});
			this.StatusBar.Location = new System.Drawing.Point(0, 538);
			this.StatusBar.Name = "sts";
			this.StatusBar.Size = new System.Drawing.Size(804, 23);
			this.StatusBar.TabIndex = 14;
			// 
			// statusMessageLabel
			// 
			this.statusMessageLabel.AutoSize = false;
			this.statusMessageLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.statusMessageLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.statusMessageLabel.Name = "x_val";
			this.statusMessageLabel.Size = new System.Drawing.Size(389, 18);
			this.statusMessageLabel.Spring = true;
			this.statusMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusPositionLabel
			// 
			this.statusPositionLabel.AutoSize = false;
			this.statusPositionLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.statusPositionLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.statusPositionLabel.Name = "y_val";
			this.statusPositionLabel.Size = new System.Drawing.Size(200, 18);
			this.statusPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusStateLabel
			// 
			this.statusStateLabel.AutoSize = false;
			this.statusStateLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.statusStateLabel.Name = "toolStripStatusLabel3";
			this.statusStateLabel.Size = new System.Drawing.Size(200, 18);
			this.statusStateLabel.Text = "ＶＥＲ　1.01";
			this.statusStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// canvas
			// 
			this.canvas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.canvas.AreaZoom = false;
			this.canvas.BackColor = System.Drawing.Color.GhostWhite;
			this.canvas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.canvas.BottomMargin = 80;
			this.canvas.CheckApplicationName = false;
			this.canvas.DrawingMode = App.Drawing.RenderQuality.Default;
			this.canvas.GridLineColor = System.Drawing.Color.White;
			this.canvas.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.canvas.GridLineVisible = false;
			this.canvas.GridLineWidth = 1F;
			this.canvas.GridShadowColor = System.Drawing.Color.DarkGray;
			this.canvas.HighSpeedSnap = true;
			this.canvas.LeftMargin = 80;
			this.canvas.Location = new System.Drawing.Point(110, 85);
			this.canvas.MaxUndo = 100;
			this.canvas.MaxVertex = 100;
			this.canvas.Mode = App.Drawing.EditCommand.Neutral;
			this.canvas.Name = "shuin";
			this.canvas.OffsetX = 0F;
			this.canvas.OffsetY = 0F;
			this.canvas.RedoFileName = "";
			this.canvas.RightAngleOnly = false;
			this.canvas.RightMargin = 10;
			this.canvas.SelectMode = App.Drawing.SelectionMode.Single;
			this.canvas.Size = new System.Drawing.Size(690, 450);
			this.canvas.SnapCrossPoint = false;
			this.canvas.SnapDimensionEnd = false;
			this.canvas.SnapGuideRectangleVertex = false;
			this.canvas.SnapLineEnd = false;
			this.canvas.SnapPointObject = false;
			this.canvas.SnapPolygonVertex = false;
			this.canvas.SnapRectangleVertex = false;
			this.canvas.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
			this.canvas.TabIndex = 11;
			this.canvas.TabStop = false;
			this.canvas.TopMargin = 10;
			this.canvas.TrimR = 500F;
			this.canvas.UndoFileName = "";
			this.canvas.XGrid = 12;
			this.canvas.XMax = 6000F;
			this.canvas.XPitch = 500F;
			this.canvas.YGrid = 7;
			this.canvas.YMax = 3500F;
			this.canvas.YPitch = 500F;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(804, 561);
			this.Controls.Add(this.StatusBar);
			this.Controls.Add(this.buttonGroup);
			this.Controls.Add(this.modeGroup);
			this.Controls.Add(this.ViewTabs);
			this.Controls.Add(this.mainToolStrip);
			this.Controls.Add(this.menuBar);
			this.Controls.Add(this.canvas);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.RunStartup);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
			((System.ComponentModel.ISupportInitialize)(this.validation)).EndInit();
			this.menuBar.ResumeLayout(false);
			this.menuBar.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.ViewTabs.ResumeLayout(false);
			this.modeGroup.ResumeLayout(false);
			this.buttonGroup.ResumeLayout(false);
			this.StatusBar.ResumeLayout(false);
			this.StatusBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
