/*
 * Builds the main window's menus, toolbar, status strip, radio and check groups, tabs and drawing
 * canvas, then hooks the Load and FormClosing handlers.
 */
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
		/// <summary>
		/// Layout is suspended on each container before its properties are set and resumed at the
		/// end, so each container lays out once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.subLineRadio = new System.Windows.Forms.RadioButton();
			this.baseLineLayerCheck = new System.Windows.Forms.CheckBox();
			this.outlineRadio = new System.Windows.Forms.RadioButton();
			this.panelRadio = new System.Windows.Forms.RadioButton();
			this.hardwareRadio = new System.Windows.Forms.RadioButton();
			this.railRadio = new System.Windows.Forms.RadioButton();
			this.textRadio = new System.Windows.Forms.RadioButton();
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
			this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.orderInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.roofInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.licenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.companySetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.productCatalogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.areaSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.areaMoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.areaCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.areaDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiMoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allVisibleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveOffsetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyOffsetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAllLayersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hideAllLayersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.baseLineLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.outlineLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.railLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hardwareLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.textLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dimensionLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.documentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.estimateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.siteDrawingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.measureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.measurePointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.measureLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.measureAngleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomAndPickMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.areaZoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nearestPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nearestLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cursorPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.systemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionDetailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.helpDialogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.websiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.mainToolButtonNew = new System.Windows.Forms.ToolStripButton();
			this.mainToolButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.saveAsToolButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolButton = new System.Windows.Forms.ToolStripButton();
			this.printToolButton = new System.Windows.Forms.ToolStripButton();
			this.orderInfoToolButton = new System.Windows.Forms.ToolStripButton();
			this.roofInfoToolButton = new System.Windows.Forms.ToolStripButton();
			this.mainToolSeparatorA = new System.Windows.Forms.ToolStripSeparator();
			this.areaSelectDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.areaMoveToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.areaCopyToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.areaDeleteToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiSelectDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.multiMoveToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiCopyToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiDeleteToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allVisibleDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.moveOffsetToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyOffsetToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAllToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolSeparatorC = new System.Windows.Forms.ToolStripSeparator();
			this.panelListToolButton = new System.Windows.Forms.ToolStripButton();
			this.estimateToolButton = new System.Windows.Forms.ToolStripButton();
			this.siteDrawingToolButton = new System.Windows.Forms.ToolStripButton();
			this.mainToolSeparatorB = new System.Windows.Forms.ToolStripSeparator();
			this.measureDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.measurePointToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.measureLineToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.measureAngleToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomAndPickDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.areaZoomToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nearestPointToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nearestLineToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cursorPointToolItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.undoToolButton = new System.Windows.Forms.ToolStripButton();
			this.redoButton = new System.Windows.Forms.ToolStripButton();
			this.coordinatesLabel = new System.Windows.Forms.ToolStripLabel();
			this.ViewTabs = new System.Windows.Forms.TabControl();
			this.drawingTab = new System.Windows.Forms.TabPage();
			this.settingsTab = new System.Windows.Forms.TabPage();
			this.tooltipTimer = new System.Windows.Forms.Timer(this.components);
			this.modeGroup = new System.Windows.Forms.GroupBox();
			this.railLayerCheck = new System.Windows.Forms.CheckBox();
			this.panelLayerCheck = new System.Windows.Forms.CheckBox();
			this.dimensionLayerCheck = new System.Windows.Forms.CheckBox();
			this.textLayerCheck = new System.Windows.Forms.CheckBox();
			this.hardwareLayerCheck = new System.Windows.Forms.CheckBox();
			this.outlineLayerCheck = new System.Windows.Forms.CheckBox();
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
			// subLineRadio
			// 
			this.subLineRadio.Appearance = System.Windows.Forms.Appearance.Button;
			this.subLineRadio.Checked = true;
			this.subLineRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.subLineRadio.Location = new System.Drawing.Point(5, 20);
			this.subLineRadio.Name = StringDecoder.Decode("囜囌団因図囅囏団囓囒因圜圞囃囒囆囅圕囏囅囋囏図囅圞囅団因図囅圮圬圵圦囎四圕四団団囌囒囓");
			this.subLineRadio.Size = new System.Drawing.Size(70, 24);
			this.subLineRadio.TabIndex = 22;
			this.subLineRadio.TabStop = true;
			this.subLineRadio.Text = "RDPt_1";
			this.subLineRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.subLineRadio, "マウスを単独で移動可");
			this.subLineRadio.UseVisualStyleBackColor = true;
			// 
			// baseLineLayerCheck
			// 
			this.baseLineLayerCheck.Checked = true;
			this.baseLineLayerCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.baseLineLayerCheck.Location = new System.Drawing.Point(80, 25);
			this.baseLineLayerCheck.Name = "CHK_1";
			this.baseLineLayerCheck.Size = new System.Drawing.Size(15, 15);
			this.baseLineLayerCheck.TabIndex = 24;
			this.infoToolTip.SetToolTip(this.baseLineLayerCheck, "RDを使用");
			this.baseLineLayerCheck.UseVisualStyleBackColor = true;
			// 
			// outlineRadio
			// 
			this.outlineRadio.Appearance = System.Windows.Forms.Appearance.Button;
			this.outlineRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.outlineRadio.Location = new System.Drawing.Point(5, 45);
			this.outlineRadio.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙");
			this.outlineRadio.Size = new System.Drawing.Size(70, 24);
			this.outlineRadio.TabIndex = 25;
			this.outlineRadio.Text = "RDPt_0";
			this.outlineRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.outlineRadio, "Ａ線のみを移動可能");
			this.outlineRadio.UseVisualStyleBackColor = true;
			// 
			// panelRadio
			// 
			this.panelRadio.Appearance = System.Windows.Forms.Appearance.Button;
			this.panelRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.panelRadio.Location = new System.Drawing.Point(5, 70);
			this.panelRadio.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偡偝偞偐倶偓偑偟倻偅倿傅傀偱");
			this.panelRadio.Size = new System.Drawing.Size(70, 24);
			this.panelRadio.TabIndex = 26;
			this.panelRadio.Text = "RDPt_3";
			this.panelRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.panelRadio, "寸法が固定で位置変更不可");
			this.panelRadio.UseVisualStyleBackColor = true;
			// 
			// hardwareRadio
			// 
			this.hardwareRadio.Appearance = System.Windows.Forms.Appearance.Button;
			this.hardwareRadio.Enabled = false;
			this.hardwareRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.hardwareRadio.Location = new System.Drawing.Point(5, 120);
			this.hardwareRadio.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偡偕偐偳倻偙倳偟倻偓倻傆傎傅傈");
			this.hardwareRadio.Size = new System.Drawing.Size(70, 24);
			this.hardwareRadio.TabIndex = 27;
			this.hardwareRadio.Text = "RDPt_4";
			this.hardwareRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.hardwareRadio, "Ｌ寸法のみ移動可");
			this.hardwareRadio.UseVisualStyleBackColor = true;
			// 
			// railRadio
			// 
			this.railRadio.Appearance = System.Windows.Forms.Appearance.Button;
			this.railRadio.Enabled = false;
			this.railRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.railRadio.Location = new System.Drawing.Point(5, 95);
			this.railRadio.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偮偱倻傅傁倿倻傇傃傅偉倻傈傄傅偐傐偝");
			this.railRadio.Size = new System.Drawing.Size(70, 24);
			this.railRadio.TabIndex = 29;
			this.railRadio.Text = "RDPt_2";
			this.railRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.railRadio, "Ｒ寸法のみ移動可");
			this.railRadio.UseVisualStyleBackColor = true;
			// 
			// textRadio
			// 
			this.textRadio.Appearance = System.Windows.Forms.Appearance.Button;
			this.textRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.textRadio.Location = new System.Drawing.Point(5, 145);
			this.textRadio.Name = StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偮偐偝偐偭");
			this.textRadio.Size = new System.Drawing.Size(70, 24);
			this.textRadio.TabIndex = 30;
			this.textRadio.Text = "RDPt_5";
			this.textRadio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.infoToolTip.SetToolTip(this.textRadio, "ヨ寸法の移動不可な選択誌");
			this.textRadio.UseVisualStyleBackColor = true;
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
            this.editMenuItem,
            this.layersMenuItem,
            this.documentsMenuItem,
            this.supportMenuItem,
            this.systemMenuItem});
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
            this.newMenuItem,
            this.openMenuItem,
            this.saveAsMenuItem,
            this.saveMenuItem,
            this.printMenuItem,
            this.orderInfoMenuItem,
            this.roofInfoMenuItem,
            this.viewMenuSeparator,
            this.licenseMenuItem,
            this.companySetupMenuItem,
            this.productCatalogMenuItem,
            this.toolsMenuSeparator,
            this.exitMenuItem});
			this.fileMenuItem.Name = "MnuM1";
			this.fileMenuItem.Size = new System.Drawing.Size(60, 20);
			this.fileMenuItem.Text = "ファイル";
			// 
			// newMenuItem
			// 
			this.newMenuItem.AutoToolTip = true;
			this.newMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_FOpen.Image")));
			this.newMenuItem.Name = "MnuM1_FOpen";
			this.newMenuItem.Size = new System.Drawing.Size(180, 22);
			this.newMenuItem.Text = "読込み";
			this.newMenuItem.ToolTipText = "元データ反映";
			// 
			// openMenuItem
			// 
			this.openMenuItem.AutoToolTip = true;
			this.openMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_Save.Image")));
			this.openMenuItem.Name = "MnuM1_Save";
			this.openMenuItem.Size = new System.Drawing.Size(180, 22);
			this.openMenuItem.Text = "保存";
			this.openMenuItem.ToolTipText = "保存";
			// 
			// saveAsMenuItem
			// 
			this.saveAsMenuItem.AutoToolTip = true;
			this.saveAsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_SaveAs.Image")));
			this.saveAsMenuItem.Name = "MnuM1_SaveAs";
			this.saveAsMenuItem.Size = new System.Drawing.Size(180, 22);
			this.saveAsMenuItem.Text = "名前を付けて保存";
			this.saveAsMenuItem.ToolTipText = "別名保存";
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.AutoToolTip = true;
			this.saveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputInsert.Image")));
			this.saveMenuItem.Name = "MnuM1_InputInsert";
			this.saveMenuItem.Size = new System.Drawing.Size(180, 22);
			this.saveMenuItem.Text = "入力取込み";
			this.saveMenuItem.ToolTipText = "入力欄に新規データ取込み";
			// 
			// printMenuItem
			// 
			this.printMenuItem.AutoToolTip = true;
			this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputDelete.Image")));
			this.printMenuItem.Name = "MnuM1_InputDelete";
			this.printMenuItem.Size = new System.Drawing.Size(180, 22);
			this.printMenuItem.Text = "取消し";
			this.printMenuItem.ToolTipText = "入力欄に新規データ取消し";
			// 
			// orderInfoMenuItem
			// 
			this.orderInfoMenuItem.AutoToolTip = true;
			this.orderInfoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputCorrect.Image")));
			this.orderInfoMenuItem.Name = "MnuM1_InputCorrect";
			this.orderInfoMenuItem.Size = new System.Drawing.Size(180, 22);
			this.orderInfoMenuItem.Text = "入力ﾃﾞｰﾀ演算";
			this.orderInfoMenuItem.ToolTipText = "入力されている製品誌を修正";
			// 
			// roofInfoMenuItem
			// 
			this.roofInfoMenuItem.AutoToolTip = true;
			this.roofInfoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_InputDsoku.Image")));
			this.roofInfoMenuItem.Name = "MnuM1_InputDsoku";
			this.roofInfoMenuItem.Size = new System.Drawing.Size(180, 22);
			this.roofInfoMenuItem.Text = "入力ﾃﾞｰﾀ寸法変更";
			this.roofInfoMenuItem.ToolTipText = "入力ﾃﾞｰﾀの寸法を変更";
			// 
			// viewMenuSeparator
			// 
			this.viewMenuSeparator.Name = "toolStripSeparator28";
			this.viewMenuSeparator.Size = new System.Drawing.Size(177, 6);
			// 
			// licenseMenuItem
			// 
			this.licenseMenuItem.AutoToolTip = true;
			this.licenseMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_ToPrint.Image")));
			this.licenseMenuItem.Name = "MnuM1_ToPrint";
			this.licenseMenuItem.Size = new System.Drawing.Size(180, 22);
			this.licenseMenuItem.Text = "印刷ﾌｧｲﾙ作成";
			this.licenseMenuItem.ToolTipText = "印刷ﾌｧｲﾙ作成";
			// 
			// companySetupMenuItem
			// 
			this.companySetupMenuItem.AutoToolTip = true;
			this.companySetupMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_Print.Image")));
			this.companySetupMenuItem.Name = "MnuM1_Print";
			this.companySetupMenuItem.Size = new System.Drawing.Size(180, 22);
			this.companySetupMenuItem.Text = "印刷";
			this.companySetupMenuItem.ToolTipText = "シート印刷工程";
			// 
			// productCatalogMenuItem
			// 
			this.productCatalogMenuItem.AutoToolTip = true;
			this.productCatalogMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_QuitExcel.Image")));
			this.productCatalogMenuItem.Name = "MnuM1_QuitExcel";
			this.productCatalogMenuItem.Size = new System.Drawing.Size(180, 22);
			this.productCatalogMenuItem.Text = "Excel終了";
			this.productCatalogMenuItem.ToolTipText = "Excel終了";
			// 
			// toolsMenuSeparator
			// 
			this.toolsMenuSeparator.Name = "toolStripSeparator30";
			this.toolsMenuSeparator.Size = new System.Drawing.Size(177, 6);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.AutoToolTip = true;
			this.exitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM1_Quit.Image")));
			this.exitMenuItem.Name = "MnuM1_Quit";
			this.exitMenuItem.Size = new System.Drawing.Size(180, 22);
			this.exitMenuItem.Text = "終了";
			this.exitMenuItem.ToolTipText = "終了";
			// 
			// editMenuItem
			// 
			this.editMenuItem.AutoToolTip = true;
			this.editMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.areaSelectMenuItem,
            this.multiSelectMenuItem,
            this.allVisibleMenuItem,
            this.helpSeparator,
            this.undoMenuItem,
            this.redoMenuItem});
			this.editMenuItem.Name = "exportPdfItem";
			this.editMenuItem.Size = new System.Drawing.Size(60, 20);
			this.editMenuItem.Text = "exportPdfItem";
			this.editMenuItem.ToolTipText = "exportPdfItem";
			// 
			// areaSelectMenuItem
			// 
			this.areaSelectMenuItem.AutoToolTip = true;
			this.areaSelectMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.areaMoveMenuItem,
            this.areaCopyMenuItem,
            this.areaDeleteMenuItem});
			this.areaSelectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportSvgItem.Image")));
			this.areaSelectMenuItem.Name = "exportSvgItem";
			this.areaSelectMenuItem.Size = new System.Drawing.Size(152, 22);
			this.areaSelectMenuItem.Text = "exportSvgItem";
			this.areaSelectMenuItem.ToolTipText = "exportSvgItem";
			// 
			// areaMoveMenuItem
			// 
			this.areaMoveMenuItem.AutoToolTip = true;
			this.areaMoveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportDxfItem.Image")));
			this.areaMoveMenuItem.Name = "exportDxfItem";
			this.areaMoveMenuItem.Size = new System.Drawing.Size(152, 22);
			this.areaMoveMenuItem.Text = "exportDxfItem";
			this.areaMoveMenuItem.ToolTipText = "exportDxfItem";
			// 
			// areaCopyMenuItem
			// 
			this.areaCopyMenuItem.AutoToolTip = true;
			this.areaCopyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportPngItem.Image")));
			this.areaCopyMenuItem.Name = "exportPngItem";
			this.areaCopyMenuItem.Size = new System.Drawing.Size(152, 22);
			this.areaCopyMenuItem.Text = "exportPngItem";
			this.areaCopyMenuItem.ToolTipText = "exportPngItem";
			// 
			// areaDeleteMenuItem
			// 
			this.areaDeleteMenuItem.AutoToolTip = true;
			this.areaDeleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewItem.Image")));
			this.areaDeleteMenuItem.Name = "printPreviewItem";
			this.areaDeleteMenuItem.Size = new System.Drawing.Size(152, 22);
			this.areaDeleteMenuItem.Text = "printPreviewItem";
			this.areaDeleteMenuItem.ToolTipText = "printPreviewItem";
			// 
			// multiSelectMenuItem
			// 
			this.multiSelectMenuItem.AutoToolTip = true;
			this.multiSelectMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiMoveMenuItem,
            this.multiCopyMenuItem,
            this.multiDeleteMenuItem});
			this.multiSelectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printSetupItem.Image")));
			this.multiSelectMenuItem.Name = "printSetupItem";
			this.multiSelectMenuItem.Size = new System.Drawing.Size(152, 22);
			this.multiSelectMenuItem.Text = "printSetupItem";
			this.multiSelectMenuItem.ToolTipText = "printSetupItem";
			// 
			// multiMoveMenuItem
			// 
			this.multiMoveMenuItem.AutoToolTip = true;
			this.multiMoveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pageSizeItem.Image")));
			this.multiMoveMenuItem.Name = "pageSizeItem";
			this.multiMoveMenuItem.Size = new System.Drawing.Size(152, 22);
			this.multiMoveMenuItem.Text = "pageSizeItem";
			this.multiMoveMenuItem.ToolTipText = "pageSizeItem";
			// 
			// multiCopyMenuItem
			// 
			this.multiCopyMenuItem.AutoToolTip = true;
			this.multiCopyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pageOrientationItem.Image")));
			this.multiCopyMenuItem.Name = "pageOrientationItem";
			this.multiCopyMenuItem.Size = new System.Drawing.Size(152, 22);
			this.multiCopyMenuItem.Text = "pageOrientationItem";
			this.multiCopyMenuItem.ToolTipText = "pageOrientationItem";
			// 
			// multiDeleteMenuItem
			// 
			this.multiDeleteMenuItem.AutoToolTip = true;
			this.multiDeleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pageMarginItem.Image")));
			this.multiDeleteMenuItem.Name = "pageMarginItem";
			this.multiDeleteMenuItem.Size = new System.Drawing.Size(152, 22);
			this.multiDeleteMenuItem.Text = "pageMarginItem";
			this.multiDeleteMenuItem.ToolTipText = "pageMarginItem";
			// 
			// allVisibleMenuItem
			// 
			this.allVisibleMenuItem.AutoToolTip = true;
			this.allVisibleMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveOffsetMenuItem,
            this.copyOffsetMenuItem,
            this.deleteAllMenuItem});
			this.allVisibleMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpAboutItem.Image")));
			this.allVisibleMenuItem.Name = "helpAboutItem";
			this.allVisibleMenuItem.Size = new System.Drawing.Size(152, 22);
			this.allVisibleMenuItem.Text = "helpAboutItem";
			this.allVisibleMenuItem.ToolTipText = "helpAboutItem";
			// 
			// moveOffsetMenuItem
			// 
			this.moveOffsetMenuItem.AutoToolTip = true;
			this.moveOffsetMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpOnlineItem.Image")));
			this.moveOffsetMenuItem.Name = "helpOnlineItem";
			this.moveOffsetMenuItem.Size = new System.Drawing.Size(152, 22);
			this.moveOffsetMenuItem.Text = "helpOnlineItem";
			this.moveOffsetMenuItem.ToolTipText = "helpOnlineItem";
			// 
			// copyOffsetMenuItem
			// 
			this.copyOffsetMenuItem.AutoToolTip = true;
			this.copyOffsetMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpUpdateItem.Image")));
			this.copyOffsetMenuItem.Name = "helpUpdateItem";
			this.copyOffsetMenuItem.Size = new System.Drawing.Size(152, 22);
			this.copyOffsetMenuItem.Text = "helpUpdateItem";
			this.copyOffsetMenuItem.ToolTipText = "helpUpdateItem";
			// 
			// deleteAllMenuItem
			// 
			this.deleteAllMenuItem.AutoToolTip = true;
			this.deleteAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpLicenseItem.Image")));
			this.deleteAllMenuItem.Name = "helpLicenseItem";
			this.deleteAllMenuItem.Size = new System.Drawing.Size(152, 22);
			this.deleteAllMenuItem.Text = "helpLicenseItem";
			this.deleteAllMenuItem.ToolTipText = "helpLicenseItem";
			// 
			// helpSeparator
			// 
			this.helpSeparator.Name = "toolStripSeparator26";
			this.helpSeparator.Size = new System.Drawing.Size(149, 6);
			// 
			// undoMenuItem
			// 
			this.undoMenuItem.AutoToolTip = true;
			this.undoMenuItem.Enabled = false;
			this.undoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_AutoAdjust.Image")));
			this.undoMenuItem.Name = "MnuM2_AutoAdjust";
			this.undoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.undoMenuItem.Size = new System.Drawing.Size(152, 22);
			this.undoMenuItem.Text = "自動調整";
			this.undoMenuItem.ToolTipText = "自動調整";
			// 
			// redoMenuItem
			// 
			this.redoMenuItem.Enabled = false;
			this.redoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_ProductionOutput.Image")));
			this.redoMenuItem.Name = "MnuM2_ProductionOutput";
			this.redoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.redoMenuItem.Size = new System.Drawing.Size(152, 22);
			this.redoMenuItem.Text = "生産指示書作成";
			this.redoMenuItem.ToolTipText = "生産指示書作成";
			// 
			// layersMenuItem
			// 
			this.layersMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllLayersMenuItem,
            this.hideAllLayersMenuItem,
            this.statusSeparator,
            this.baseLineLayerMenuItem,
            this.outlineLayerMenuItem,
            this.panelLayerMenuItem,
            this.railLayerMenuItem,
            this.hardwareLayerMenuItem,
            this.textLayerMenuItem,
            this.dimensionLayerMenuItem});
			this.layersMenuItem.Name = "MnuM2";
			this.layersMenuItem.Size = new System.Drawing.Size(61, 20);
			this.layersMenuItem.Text = "編集";
			// 
			// showAllLayersMenuItem
			// 
			this.showAllLayersMenuItem.AutoToolTip = true;
			this.showAllLayersMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_UndoInput.Image")));
			this.showAllLayersMenuItem.Name = "MnuM2_UndoInput";
			this.showAllLayersMenuItem.Size = new System.Drawing.Size(152, 22);
			this.showAllLayersMenuItem.Text = "元へ戻す";
			this.showAllLayersMenuItem.ToolTipText = "直前の入力をキャンセル";
			// 
			// hideAllLayersMenuItem
			// 
			this.hideAllLayersMenuItem.AutoToolTip = true;
			this.hideAllLayersMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_RedoInput.Image")));
			this.hideAllLayersMenuItem.Name = "MnuM2_RedoInput";
			this.hideAllLayersMenuItem.Size = new System.Drawing.Size(152, 22);
			this.hideAllLayersMenuItem.Text = "やり直す";
			this.hideAllLayersMenuItem.ToolTipText = "前のアンドゥをキャンセル";
			// 
			// statusSeparator
			// 
			this.statusSeparator.Name = "toolStripMenuItem6";
			this.statusSeparator.Size = new System.Drawing.Size(149, 6);
			// 
			// baseLineLayerMenuItem
			// 
			this.baseLineLayerMenuItem.AutoToolTip = true;
			this.baseLineLayerMenuItem.Checked = true;
			this.baseLineLayerMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.baseLineLayerMenuItem.Name = "MnuM2_LocUp";
			this.baseLineLayerMenuItem.Size = new System.Drawing.Size(152, 22);
			this.baseLineLayerMenuItem.Text = "寸法値増加";
			this.baseLineLayerMenuItem.ToolTipText = "寸法値増加";
			// 
			// outlineLayerMenuItem
			// 
			this.outlineLayerMenuItem.AutoToolTip = true;
			this.outlineLayerMenuItem.Checked = true;
			this.outlineLayerMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outlineLayerMenuItem.Name = "MnuM2_LocDown";
			this.outlineLayerMenuItem.Size = new System.Drawing.Size(152, 22);
			this.outlineLayerMenuItem.Text = "寸法値減少";
			this.outlineLayerMenuItem.ToolTipText = "寸法値減少";
			// 
			// panelLayerMenuItem
			// 
			this.panelLayerMenuItem.AutoToolTip = true;
			this.panelLayerMenuItem.Checked = true;
			this.panelLayerMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.panelLayerMenuItem.Name = "MnuM2_Oshi5";
			this.panelLayerMenuItem.Size = new System.Drawing.Size(152, 22);
			this.panelLayerMenuItem.Text = "押寸法５０手前";
			this.panelLayerMenuItem.ToolTipText = "押寸法５０手前";
			// 
			// railLayerMenuItem
			// 
			this.railLayerMenuItem.AutoToolTip = true;
			this.railLayerMenuItem.Name = "MnuM2_Round";
			this.railLayerMenuItem.Size = new System.Drawing.Size(152, 22);
			this.railLayerMenuItem.Text = "隣りの値合わす";
			this.railLayerMenuItem.ToolTipText = "隣りの値合わす";
			// 
			// hardwareLayerMenuItem
			// 
			this.hardwareLayerMenuItem.AutoToolTip = true;
			this.hardwareLayerMenuItem.Name = "MnuM2_TenUp";
			this.hardwareLayerMenuItem.Size = new System.Drawing.Size(152, 22);
			this.hardwareLayerMenuItem.Text = "点数増加";
			this.hardwareLayerMenuItem.ToolTipText = "点数増加";
			// 
			// textLayerMenuItem
			// 
			this.textLayerMenuItem.AutoToolTip = true;
			this.textLayerMenuItem.Checked = true;
			this.textLayerMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.textLayerMenuItem.Name = "MnuM2_TenDown";
			this.textLayerMenuItem.Size = new System.Drawing.Size(152, 22);
			this.textLayerMenuItem.Text = "点数減少";
			this.textLayerMenuItem.ToolTipText = "点数減少";
			// 
			// dimensionLayerMenuItem
			// 
			this.dimensionLayerMenuItem.AutoToolTip = true;
			this.dimensionLayerMenuItem.Checked = true;
			this.dimensionLayerMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dimensionLayerMenuItem.Name = "MnuM2_Reverse";
			this.dimensionLayerMenuItem.Size = new System.Drawing.Size(152, 22);
			this.dimensionLayerMenuItem.Text = "寸法値切替";
			this.dimensionLayerMenuItem.ToolTipText = "Ｌ寸法とＨ・Ｄｉの寸法切替";
			// 
			// documentsMenuItem
			// 
			this.documentsMenuItem.AutoToolTip = true;
			this.documentsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panelListMenuItem,
            this.estimateMenuItem,
            this.siteDrawingMenuItem});
			this.documentsMenuItem.Name = "toolMenuSelectItem";
			this.documentsMenuItem.Size = new System.Drawing.Size(62, 20);
			this.documentsMenuItem.Text = "toolMenuSelectItem";
			this.documentsMenuItem.ToolTipText = "toolMenuSelectItem";
			// 
			// panelListMenuItem
			// 
			this.panelListMenuItem.AutoToolTip = true;
			this.panelListMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_GroupUp.Image")));
			this.panelListMenuItem.Name = "MnuM2_GroupUp";
			this.panelListMenuItem.Size = new System.Drawing.Size(152, 22);
			this.panelListMenuItem.Text = "グループ上へ";
			this.panelListMenuItem.ToolTipText = "グループ間を入れ替え↑";
			// 
			// estimateMenuItem
			// 
			this.estimateMenuItem.AutoToolTip = true;
			this.estimateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_GroupDown.Image")));
			this.estimateMenuItem.Name = "MnuM2_GroupDown";
			this.estimateMenuItem.Size = new System.Drawing.Size(152, 22);
			this.estimateMenuItem.Text = "グループ下へ";
			this.estimateMenuItem.ToolTipText = "グループ間を入れ替え↓";
			// 
			// siteDrawingMenuItem
			// 
			this.siteDrawingMenuItem.AutoToolTip = true;
			this.siteDrawingMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM2_GroupSwap.Image")));
			this.siteDrawingMenuItem.Name = "MnuM2_GroupSwap";
			this.siteDrawingMenuItem.Size = new System.Drawing.Size(139, 22);
			this.siteDrawingMenuItem.Text = "グループ交換";
			this.siteDrawingMenuItem.ToolTipText = "グループ間を交換";
			// 
			// supportMenuItem
			// 
			this.supportMenuItem.AutoToolTip = true;
			this.supportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measureMenuItem,
            this.zoomAndPickMenuItem});
			this.supportMenuItem.Name = "MnuM3";
			this.supportMenuItem.Size = new System.Drawing.Size(55, 20);
			this.supportMenuItem.Text = "メニュー";
			this.supportMenuItem.ToolTipText = "MnuM3";
			// 
			// measureMenuItem
			// 
			this.measureMenuItem.AutoToolTip = true;
			this.measureMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measurePointMenuItem,
            this.measureLineMenuItem,
            this.measureAngleMenuItem});
			this.measureMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChk.Image")));
			this.measureMenuItem.Name = "MnuM3_HenkouChk";
			this.measureMenuItem.Size = new System.Drawing.Size(118, 22);
			this.measureMenuItem.Text = "変更チェック";
			this.measureMenuItem.ToolTipText = "変更チェック";
			// 
			// measurePointMenuItem
			// 
			this.measurePointMenuItem.AutoToolTip = true;
			this.measurePointMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChk01.Image")));
			this.measurePointMenuItem.Name = "MnuM3_HenkouChk01";
			this.measurePointMenuItem.Size = new System.Drawing.Size(147, 22);
			this.measurePointMenuItem.Text = "MnuM3_HenkouChk01";
			this.measurePointMenuItem.ToolTipText = "MnuM3_HenkouChk01";
			// 
			// measureLineMenuItem
			// 
			this.measureLineMenuItem.AutoToolTip = true;
			this.measureLineMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChkSel.Image")));
			this.measureLineMenuItem.Name = "MnuM3_HenkouChkSel";
			this.measureLineMenuItem.Size = new System.Drawing.Size(147, 22);
			this.measureLineMenuItem.Text = "MnuM3_HenkouChkSel";
			this.measureLineMenuItem.ToolTipText = "MnuM3_HenkouChkSel";
			// 
			// measureAngleMenuItem
			// 
			this.measureAngleMenuItem.AutoToolTip = true;
			this.measureAngleMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM3_HenkouChkRef.Image")));
			this.measureAngleMenuItem.Name = "MnuM3_HenkouChkRef";
			this.measureAngleMenuItem.Size = new System.Drawing.Size(147, 22);
			this.measureAngleMenuItem.Text = "MnuM3_HenkouChkRef";
			this.measureAngleMenuItem.ToolTipText = "MnuM3_HenkouChkRef";
			// 
			// zoomAndPickMenuItem
			// 
			this.zoomAndPickMenuItem.AutoToolTip = true;
			this.zoomAndPickMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.areaZoomMenuItem,
            this.nearestPointMenuItem,
            this.nearestLineMenuItem,
            this.cursorPointMenuItem});
			this.zoomAndPickMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu.Image")));
			this.zoomAndPickMenuItem.Name = "descMenu";
			this.zoomAndPickMenuItem.Size = new System.Drawing.Size(118, 22);
			this.zoomAndPickMenuItem.Text = "入力サポート";
			this.zoomAndPickMenuItem.ToolTipText = "入力サポート";
			// 
			// areaZoomMenuItem
			// 
			this.areaZoomMenuItem.AutoToolTip = true;
			this.areaZoomMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu01.Image")));
			this.areaZoomMenuItem.Name = "descMenu01";
			this.areaZoomMenuItem.Size = new System.Drawing.Size(135, 22);
			this.areaZoomMenuItem.Text = "descMenu01";
			this.areaZoomMenuItem.ToolTipText = "descMenu01";
			// 
			// nearestPointMenuItem
			// 
			this.nearestPointMenuItem.AutoToolTip = true;
			this.nearestPointMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu02.Image")));
			this.nearestPointMenuItem.Name = "descMenu02";
			this.nearestPointMenuItem.Size = new System.Drawing.Size(135, 22);
			this.nearestPointMenuItem.Text = "descMenu02";
			this.nearestPointMenuItem.ToolTipText = "descMenu02";
			// 
			// nearestLineMenuItem
			// 
			this.nearestLineMenuItem.AutoToolTip = true;
			this.nearestLineMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu03.Image")));
			this.nearestLineMenuItem.Name = "descMenu03";
			this.nearestLineMenuItem.Size = new System.Drawing.Size(135, 22);
			this.nearestLineMenuItem.Text = "descMenu03";
			this.nearestLineMenuItem.ToolTipText = "descMenu03";
			// 
			// cursorPointMenuItem
			// 
			this.cursorPointMenuItem.AutoToolTip = true;
			this.cursorPointMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("descMenu04.Image")));
			this.cursorPointMenuItem.Name = "descMenu04";
			this.cursorPointMenuItem.Size = new System.Drawing.Size(135, 22);
			this.cursorPointMenuItem.Text = "descMenu04";
			this.cursorPointMenuItem.ToolTipText = "descMenu04";
			// 
			// systemMenuItem
			// 
			this.systemMenuItem.AutoToolTip = true;
			this.systemMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpFileMenuItem,
            this.aboutMenuItem,
            this.versionDetailsMenuItem,
            this.fileSeparator,
            this.helpDialogMenuItem,
            this.websiteMenuItem});
			this.systemMenuItem.Name = "MnuM4";
			this.systemMenuItem.Size = new System.Drawing.Size(62, 20);
			this.systemMenuItem.Text = "システム";
			this.systemMenuItem.ToolTipText = "MnuM4";
			// 
			// helpFileMenuItem
			// 
			this.helpFileMenuItem.AutoToolTip = true;
			this.helpFileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM4_Help.Image")));
			this.helpFileMenuItem.Name = "MnuM4_Help";
			this.helpFileMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.helpFileMenuItem.Size = new System.Drawing.Size(165, 22);
			this.helpFileMenuItem.Text = "ヘルプ";
			this.helpFileMenuItem.ToolTipText = "ヘルプ";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.AutoToolTip = true;
			this.aboutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM4_Check.Image")));
			this.aboutMenuItem.Name = "MnuM4_Check";
			this.aboutMenuItem.Size = new System.Drawing.Size(165, 22);
			this.aboutMenuItem.Text = "製品検査";
			this.aboutMenuItem.ToolTipText = "製品検査";
			// 
			// versionDetailsMenuItem
			// 
			this.versionDetailsMenuItem.AutoToolTip = true;
			this.versionDetailsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MnuM4_DayChk.Image")));
			this.versionDetailsMenuItem.Name = "MnuM4_DayChk";
			this.versionDetailsMenuItem.Size = new System.Drawing.Size(165, 22);
			this.versionDetailsMenuItem.Text = "当日出荷検査";
			this.versionDetailsMenuItem.ToolTipText = "当日出荷検査";
			// 
			// fileSeparator
			// 
			this.fileSeparator.Name = "toolStripSeparator31";
			this.fileSeparator.Size = new System.Drawing.Size(162, 6);
			// 
			// helpDialogMenuItem
			// 
			this.helpDialogMenuItem.AutoToolTip = true;
			this.helpDialogMenuItem.Name = "MnuM4_Debug";
			this.helpDialogMenuItem.Size = new System.Drawing.Size(165, 22);
			this.helpDialogMenuItem.Text = "デバッグ";
			this.helpDialogMenuItem.ToolTipText = "デバッグ";
			// 
			// websiteMenuItem
			// 
			this.websiteMenuItem.AutoToolTip = true;
			this.websiteMenuItem.Name = "MnuM4_DtSaveAs";
			this.websiteMenuItem.Size = new System.Drawing.Size(165, 22);
			this.websiteMenuItem.Text = "単専集計データ出力";
			this.websiteMenuItem.ToolTipText = "単専集計データ出力";
			// 
			// mainToolStrip
			// 
			this.mainToolStrip.AutoSize = false;
			this.mainToolStrip.BackColor = System.Drawing.Color.AliceBlue;
			this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolButtonNew,
            this.mainToolButtonOpen,
            this.saveAsToolButton,
            this.saveToolButton,
            this.printToolButton,
            this.orderInfoToolButton,
            this.roofInfoToolButton,
            this.mainToolSeparatorA,
            this.areaSelectDropDown,
            this.multiSelectDropDown,
            this.allVisibleDropDown,
            this.toolSeparatorC,
            this.panelListToolButton,
            this.estimateToolButton,
            this.siteDrawingToolButton,
            this.mainToolSeparatorB,
            this.measureDropDown,
            this.zoomAndPickDropDown,
            this.editMenuSeparator,
            this.undoToolButton,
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
			// saveAsToolButton
			// 
			this.saveAsToolButton.AutoSize = false;
			this.saveAsToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveAsToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnFileSave.Image")));
			this.saveAsToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveAsToolButton.Name = "toolBtnFileSave";
			this.saveAsToolButton.Size = new System.Drawing.Size(40, 40);
			this.saveAsToolButton.Text = "保存";
			// 
			// saveToolButton
			// 
			this.saveToolButton.AutoSize = false;
			this.saveToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnSaveAs.Image")));
			this.saveToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolButton.Name = "toolBtnSaveAs";
			this.saveToolButton.Size = new System.Drawing.Size(40, 40);
			this.saveToolButton.Text = "別名保存";
			// 
			// printToolButton
			// 
			this.printToolButton.AutoSize = false;
			this.printToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrint.Image")));
			this.printToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printToolButton.Name = "toolBtnPrint";
			this.printToolButton.Size = new System.Drawing.Size(40, 40);
			this.printToolButton.Text = "印刷";
			// 
			// orderInfoToolButton
			// 
			this.orderInfoToolButton.AutoSize = false;
			this.orderInfoToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.orderInfoToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrintPrev.Image")));
			this.orderInfoToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.orderInfoToolButton.Name = "toolBtnPrintPrev";
			this.orderInfoToolButton.Size = new System.Drawing.Size(40, 40);
			this.orderInfoToolButton.Text = "印刷プレビュー";
			// 
			// roofInfoToolButton
			// 
			this.roofInfoToolButton.AutoSize = false;
			this.roofInfoToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.roofInfoToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrintSet.Image")));
			this.roofInfoToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.roofInfoToolButton.Name = "toolBtnPrintSet";
			this.roofInfoToolButton.Size = new System.Drawing.Size(40, 40);
			this.roofInfoToolButton.ToolTipText = "印刷時の設定";
			// 
			// mainToolSeparatorA
			// 
			this.mainToolSeparatorA.Name = "toolStripSeparator1";
			this.mainToolSeparatorA.Size = new System.Drawing.Size(6, 40);
			// 
			// areaSelectDropDown
			// 
			this.areaSelectDropDown.AutoSize = false;
			this.areaSelectDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.areaSelectDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.areaMoveToolItem,
            this.areaCopyToolItem,
            this.areaDeleteToolItem});
			this.areaSelectDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJump.Image")));
			this.areaSelectDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.areaSelectDropDown.Name = "toolBtnJump";
			this.areaSelectDropDown.Size = new System.Drawing.Size(40, 35);
			this.areaSelectDropDown.ToolTipText = "ジャンプ";
			// 
			// areaMoveToolItem
			// 
			this.areaMoveToolItem.AutoToolTip = true;
			this.areaMoveToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJump01.Image")));
			this.areaMoveToolItem.Name = "toolBtnJump01";
			this.areaMoveToolItem.Size = new System.Drawing.Size(126, 30);
			this.areaMoveToolItem.Text = "Fオン位置";
			this.areaMoveToolItem.ToolTipText = "Fオン位置へジャンプ";
			// 
			// areaCopyToolItem
			// 
			this.areaCopyToolItem.AutoToolTip = true;
			this.areaCopyToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJump02.Image")));
			this.areaCopyToolItem.Name = "toolBtnJump02";
			this.areaCopyToolItem.Size = new System.Drawing.Size(126, 30);
			this.areaCopyToolItem.Text = "Sオン位置";
			this.areaCopyToolItem.ToolTipText = "Sオン位置へジャンプ";
			// 
			// areaDeleteToolItem
			// 
			this.areaDeleteToolItem.AutoToolTip = true;
			this.areaDeleteToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnJumpUser.Image")));
			this.areaDeleteToolItem.Name = "toolBtnJumpUser";
			this.areaDeleteToolItem.Size = new System.Drawing.Size(126, 30);
			this.areaDeleteToolItem.Text = "任意位置";
			this.areaDeleteToolItem.ToolTipText = "任意の位置へジャンプ";
			// 
			// multiSelectDropDown
			// 
			this.multiSelectDropDown.AutoSize = false;
			this.multiSelectDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.multiSelectDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiMoveToolItem,
            this.multiCopyToolItem,
            this.multiDeleteToolItem});
			this.multiSelectDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnGroup.Image")));
			this.multiSelectDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.multiSelectDropDown.Name = "toolBtnGroup";
			this.multiSelectDropDown.Size = new System.Drawing.Size(40, 35);
			this.multiSelectDropDown.ToolTipText = "グループ間";
			// 
			// multiMoveToolItem
			// 
			this.multiMoveToolItem.AutoToolTip = true;
			this.multiMoveToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnEditInsert.Image")));
			this.multiMoveToolItem.Name = "toolBtnEditInsert";
			this.multiMoveToolItem.Size = new System.Drawing.Size(126, 30);
			this.multiMoveToolItem.Text = "取込";
			this.multiMoveToolItem.ToolTipText = "取込み";
			// 
			// multiCopyToolItem
			// 
			this.multiCopyToolItem.AutoToolTip = true;
			this.multiCopyToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnEditDelete.Image")));
			this.multiCopyToolItem.Name = "toolBtnEditDelete";
			this.multiCopyToolItem.Size = new System.Drawing.Size(126, 30);
			this.multiCopyToolItem.Text = "取消";
			this.multiCopyToolItem.ToolTipText = "取消し";
			// 
			// multiDeleteToolItem
			// 
			this.multiDeleteToolItem.AutoToolTip = true;
			this.multiDeleteToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnEditComment.Image")));
			this.multiDeleteToolItem.Name = "toolBtnEditComment";
			this.multiDeleteToolItem.Size = new System.Drawing.Size(126, 30);
			this.multiDeleteToolItem.Text = "備考";
			this.multiDeleteToolItem.ToolTipText = "備考";
			// 
			// allVisibleDropDown
			// 
			this.allVisibleDropDown.AutoSize = false;
			this.allVisibleDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.allVisibleDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveOffsetToolItem,
            this.copyOffsetToolItem,
            this.deleteAllToolItem});
			this.allVisibleDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInputInfSel.Image")));
			this.allVisibleDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.allVisibleDropDown.Name = "toolBtnInputInfSel";
			this.allVisibleDropDown.Size = new System.Drawing.Size(40, 35);
			this.allVisibleDropDown.ToolTipText = "入力誌情報";
			// 
			// moveOffsetToolItem
			// 
			this.moveOffsetToolItem.AutoToolTip = true;
			this.moveOffsetToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnItemSel01.Image")));
			this.moveOffsetToolItem.Name = "toolBtnItemSel01";
			this.moveOffsetToolItem.Size = new System.Drawing.Size(126, 30);
			this.moveOffsetToolItem.Text = "玉突検査ﾃﾞｰﾀ選択";
			this.moveOffsetToolItem.ToolTipText = "玉突検査ﾃﾞｰﾀ選択";
			// 
			// copyOffsetToolItem
			// 
			this.copyOffsetToolItem.AutoToolTip = true;
			this.copyOffsetToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnItemSel02.Image")));
			this.copyOffsetToolItem.Name = "toolBtnItemSel02";
			this.copyOffsetToolItem.Size = new System.Drawing.Size(126, 30);
			this.copyOffsetToolItem.Text = "流動ﾃﾞｰﾀ選択";
			this.copyOffsetToolItem.ToolTipText = "流動ﾃﾞｰﾀ選択";
			// 
			// deleteAllToolItem
			// 
			this.deleteAllToolItem.AutoToolTip = true;
			this.deleteAllToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnItemSel03.Image")));
			this.deleteAllToolItem.Name = "toolBtnItemSel03";
			this.deleteAllToolItem.Size = new System.Drawing.Size(126, 30);
			this.deleteAllToolItem.Text = "基本情報ﾃﾞｰﾀ選択";
			this.deleteAllToolItem.ToolTipText = "基本情報ﾃﾞｰﾀ選択";
			// 
			// toolSeparatorC
			// 
			this.toolSeparatorC.Name = "toolStripSeparator2";
			this.toolSeparatorC.Size = new System.Drawing.Size(6, 40);
			// 
			// panelListToolButton
			// 
			this.panelListToolButton.AutoSize = false;
			this.panelListToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.panelListToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnTtnAsSaveL.Image")));
			this.panelListToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.panelListToolButton.Name = "toolBtnTtnAsSaveL";
			this.panelListToolButton.Size = new System.Drawing.Size(40, 40);
			this.panelListToolButton.ToolTipText = "外形寸法の読み込み";
			// 
			// estimateToolButton
			// 
			this.estimateToolButton.AutoSize = false;
			this.estimateToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.estimateToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnTtnAsReadL.Image")));
			this.estimateToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.estimateToolButton.Name = "toolBtnTtnAsReadL";
			this.estimateToolButton.Size = new System.Drawing.Size(40, 40);
			this.estimateToolButton.Text = "toolBtnTtnAsReadL";
			this.estimateToolButton.ToolTipText = "外形寸法の保存";
			// 
			// siteDrawingToolButton
			// 
			this.siteDrawingToolButton.AutoSize = false;
			this.siteDrawingToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.siteDrawingToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnZeroCut.Image")));
			this.siteDrawingToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.siteDrawingToolButton.Name = "toolBtnZeroCut";
			this.siteDrawingToolButton.Size = new System.Drawing.Size(40, 40);
			this.siteDrawingToolButton.ToolTipText = "自動調整";
			// 
			// mainToolSeparatorB
			// 
			this.mainToolSeparatorB.Name = "toolStripSeparator3";
			this.mainToolSeparatorB.Size = new System.Drawing.Size(6, 40);
			// 
			// measureDropDown
			// 
			this.measureDropDown.AutoSize = false;
			this.measureDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.measureDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measurePointToolItem,
            this.measureLineToolItem,
            this.measureAngleToolItem});
			this.measureDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInkeyOption.Image")));
			this.measureDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.measureDropDown.Name = "toolBtnInkeyOption";
			this.measureDropDown.Size = new System.Drawing.Size(50, 40);
			this.measureDropDown.Text = "キー入力";
			// 
			// measurePointToolItem
			// 
			this.measurePointToolItem.AutoToolTip = true;
			this.measurePointToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOpt01.Image")));
			this.measurePointToolItem.Name = "toolBtnInOpt01";
			this.measurePointToolItem.Size = new System.Drawing.Size(155, 30);
			this.measurePointToolItem.Text = "現在値";
			this.measurePointToolItem.ToolTipText = "現在値";
			// 
			// measureLineToolItem
			// 
			this.measureLineToolItem.AutoToolTip = true;
			this.measureLineToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOpt02.Image")));
			this.measureLineToolItem.Name = "toolBtnInOpt02";
			this.measureLineToolItem.Size = new System.Drawing.Size(155, 30);
			this.measureLineToolItem.Text = "前回値";
			this.measureLineToolItem.ToolTipText = "前回値";
			// 
			// measureAngleToolItem
			// 
			this.measureAngleToolItem.AutoToolTip = true;
			this.measureAngleToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOpt03.Image")));
			this.measureAngleToolItem.Name = "toolBtnInOpt03";
			this.measureAngleToolItem.Size = new System.Drawing.Size(155, 30);
			this.measureAngleToolItem.Text = "無し";
			this.measureAngleToolItem.ToolTipText = "無し";
			// 
			// zoomAndPickDropDown
			// 
			this.zoomAndPickDropDown.AutoSize = false;
			this.zoomAndPickDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomAndPickDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.areaZoomToolItem,
            this.nearestPointToolItem,
            this.nearestLineToolItem,
            this.cursorPointToolItem});
			this.zoomAndPickDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel.Image")));
			this.zoomAndPickDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoomAndPickDropDown.Name = "toolBtnInOptSel";
			this.zoomAndPickDropDown.Size = new System.Drawing.Size(50, 40);
			this.zoomAndPickDropDown.Text = "toolBtnInOptSel";
			// 
			// areaZoomToolItem
			// 
			this.areaZoomToolItem.AutoToolTip = true;
			this.areaZoomToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel01.Image")));
			this.areaZoomToolItem.Name = "toolBtnInOptSel01";
			this.areaZoomToolItem.Size = new System.Drawing.Size(143, 30);
			this.areaZoomToolItem.Text = "新規";
			this.areaZoomToolItem.ToolTipText = "新規";
			// 
			// nearestPointToolItem
			// 
			this.nearestPointToolItem.AutoToolTip = true;
			this.nearestPointToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel02.Image")));
			this.nearestPointToolItem.Name = "toolBtnInOptSel02";
			this.nearestPointToolItem.Size = new System.Drawing.Size(143, 30);
			this.nearestPointToolItem.Text = "再計算";
			this.nearestPointToolItem.ToolTipText = "再計算";
			// 
			// nearestLineToolItem
			// 
			this.nearestLineToolItem.AutoToolTip = true;
			this.nearestLineToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel03.Image")));
			this.nearestLineToolItem.Name = "toolBtnInOptSel03";
			this.nearestLineToolItem.Size = new System.Drawing.Size(143, 30);
			this.nearestLineToolItem.Text = "管理値.入力値";
			this.nearestLineToolItem.ToolTipText = "管理値.入力値";
			// 
			// cursorPointToolItem
			// 
			this.cursorPointToolItem.AutoToolTip = true;
			this.cursorPointToolItem.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInOptSel04.Image")));
			this.cursorPointToolItem.Name = "toolBtnInOptSel04";
			this.cursorPointToolItem.Size = new System.Drawing.Size(143, 30);
			this.cursorPointToolItem.Text = "自動実行";
			this.cursorPointToolItem.ToolTipText = "管理値.自動実行";
			// 
			// editMenuSeparator
			// 
			this.editMenuSeparator.Name = "toolStripSeparator4";
			this.editMenuSeparator.Size = new System.Drawing.Size(6, 40);
			// 
			// undoToolButton
			// 
			this.undoToolButton.AutoSize = false;
			this.undoToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.undoToolButton.Enabled = false;
			this.undoToolButton.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnInsIkkatsu.Image")));
			this.undoToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.undoToolButton.Name = "toolBtnInsIkkatsu";
			this.undoToolButton.Size = new System.Drawing.Size(40, 35);
			this.undoToolButton.ToolTipText = "印刷時の設定";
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
			this.modeGroup.Controls.Add(this.textRadio);
			this.modeGroup.Controls.Add(this.railRadio);
			this.modeGroup.Controls.Add(this.railLayerCheck);
			this.modeGroup.Controls.Add(this.hardwareRadio);
			this.modeGroup.Controls.Add(this.panelRadio);
			this.modeGroup.Controls.Add(this.outlineRadio);
			this.modeGroup.Controls.Add(this.subLineRadio);
			this.modeGroup.Controls.Add(this.baseLineLayerCheck);
			this.modeGroup.Controls.Add(this.panelLayerCheck);
			this.modeGroup.Controls.Add(this.dimensionLayerCheck);
			this.modeGroup.Controls.Add(this.textLayerCheck);
			this.modeGroup.Controls.Add(this.hardwareLayerCheck);
			this.modeGroup.Controls.Add(this.outlineLayerCheck);
			this.modeGroup.Location = new System.Drawing.Point(5, 80);
			this.modeGroup.Name = "GrpS";
			this.modeGroup.Size = new System.Drawing.Size(100, 250);
			this.modeGroup.TabIndex = 12;
			this.modeGroup.TabStop = false;
			this.modeGroup.Text = "位置移動制御";
			// 
			// railLayerCheck
			// 
			this.railLayerCheck.Location = new System.Drawing.Point(80, 100);
			this.railLayerCheck.Name = "CbS_Auto";
			this.railLayerCheck.Size = new System.Drawing.Size(15, 15);
			this.railLayerCheck.TabIndex = 28;
			this.railLayerCheck.UseVisualStyleBackColor = true;
			// 
			// panelLayerCheck
			// 
			this.panelLayerCheck.Checked = true;
			this.panelLayerCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.panelLayerCheck.Location = new System.Drawing.Point(80, 75);
			this.panelLayerCheck.Name = "CbS_DirL";
			this.panelLayerCheck.Size = new System.Drawing.Size(15, 15);
			this.panelLayerCheck.TabIndex = 20;
			this.panelLayerCheck.UseVisualStyleBackColor = true;
			// 
			// dimensionLayerCheck
			// 
			this.dimensionLayerCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.dimensionLayerCheck.Checked = true;
			this.dimensionLayerCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dimensionLayerCheck.Location = new System.Drawing.Point(10, 175);
			this.dimensionLayerCheck.Name = "CbS_DirR";
			this.dimensionLayerCheck.Size = new System.Drawing.Size(85, 20);
			this.dimensionLayerCheck.TabIndex = 18;
			this.dimensionLayerCheck.Text = "Ｒ方向を移動";
			this.dimensionLayerCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dimensionLayerCheck.UseVisualStyleBackColor = true;
			// 
			// textLayerCheck
			// 
			this.textLayerCheck.Checked = true;
			this.textLayerCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.textLayerCheck.Location = new System.Drawing.Point(80, 150);
			this.textLayerCheck.Name = "CbS_DirD";
			this.textLayerCheck.Size = new System.Drawing.Size(15, 15);
			this.textLayerCheck.TabIndex = 19;
			this.textLayerCheck.UseVisualStyleBackColor = true;
			// 
			// hardwareLayerCheck
			// 
			this.hardwareLayerCheck.Location = new System.Drawing.Point(80, 125);
			this.hardwareLayerCheck.Name = "CbS_DirU";
			this.hardwareLayerCheck.Size = new System.Drawing.Size(15, 15);
			this.hardwareLayerCheck.TabIndex = 15;
			this.hardwareLayerCheck.UseVisualStyleBackColor = true;
			// 
			// outlineLayerCheck
			// 
			this.outlineLayerCheck.Checked = true;
			this.outlineLayerCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.outlineLayerCheck.Location = new System.Drawing.Point(80, 50);
			this.outlineLayerCheck.Name = "DimensionOption";
			this.outlineLayerCheck.Size = new System.Drawing.Size(15, 15);
			this.outlineLayerCheck.TabIndex = 13;
			this.outlineLayerCheck.UseVisualStyleBackColor = true;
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
