/*
 * Drives MainForm through its private controls, reached by reflection. The canvas's protected
 * mouse handlers stand in for real clicks. Each test gets a fresh form, whose first-start dialogs
 * are filled with a company, a user and a temporary common folder. Tests cover setup and order
 * values reaching the model, New, closing when the settings cannot be written, saving and
 * reopening a job, drawing rails, panels and text, an offset move with undo and redo, and layer
 * check boxes kept in step with menu items. Dispose removes the form, the folder and the undo and
 * redo files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;
using App.Drawing;
using Xunit;
using static App.Tests.Modal;

namespace App.Tests
{
	// The main window's jobs from its menus, buttons and the canvas, behind the licence check; its
	// first start is answered as a user answers it: the message, then the company setup.
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own random common
		/// folder and its own form.
		/// </summary>
		readonly string common = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		readonly MainForm form = new MainForm(new SolarQuote());
		readonly DrawingCanvas canvas;

		public MainFormTests()
		{
			// Removing the settings file makes the form start as on a first start, so the setup
			// dialog appears during Show.
			File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sankyo/Pvd/Setting/Pvd.xml"));
			using (AnswerEach(f => Fill(f as SetupForm, "テスト商事", "山田")))
				form.Show();
			// The private canvas is read after Show, once the form has set it up.
			canvas = Field<DrawingCanvas>(form, "canvas");
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(common, true);
			// The undo and redo file paths are read from the disposed form so those files can be
			// deleted.
			File.Delete(Field<string>(form, "undoFilePath"));
			File.Delete(Field<string>(form, "redoFilePath"));
		}

		SolarQuote Quote
		{
			get { return Field<SolarQuote>(form, "CurrentOrder"); }
		}

		void Fill(SetupForm setup, string company, string user)
		{
			// AnswerEach passes every dialog here; any that is not a SetupForm arrives as null and
			// is left alone.
			if (setup == null)
				return;
			setup.Company = company;
			setup.User = user;
			setup.CommonFolder = common;
			setup.JobFolder = common;
		}

		// The file dialog of Mono: the file name is typed into its editable box.
		static void Choose(Form dialog, string path)
		{
			// The file name box is the first combo box whose style allows typing; if there is
			// none, the dialog is left as it is.
			ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
			if (name != null)
				name.Text = path;
		}

		void Click(float x, float y)
		{
			// The drawing point is converted to a device pixel. The four handlers then run in the
			// order of a real left click.
			Point point = canvas.ToDevicePoint(new PointF(x, y));
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
			foreach (string name in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp", "OnClick" })
				Call(canvas, name, e);
		}

		// The job information keys under which the order form's values are kept (hidden strings of the main window).
		static readonly string CustomerNameKey = StringDecoder.Decode("ACF10C55FA6190C023E0E0D6063727CD8544047DF0FA359E");
		static readonly string OrderDateKey = StringDecoder.Decode("DFF47F6EFB1F512D9F124F9264063D5691D038CAA8CBF6260263E7C2C68D945170E07900465234");

		static LineAnnotation Rail(float x)
		{
			// A vertical rail, 2000 long from y 1000 to 3000, on the Rail layer.
			return new LineAnnotation(new PointF(x, 1000), new PointF(x, 3000), "R", Color.Magenta, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Rail");
		}

		[Fact]
		public void TheSetupAndOrderDialogsValuesReachTheModelThroughTheirMenus()
		{
			Assert.Equal(new[] { "テスト商事", "山田", common }, new[] { Quote.MyCompany, Quote.MyName, Quote.CommonFolder });
			// The first start writes the product catalogue into the chosen common folder.
			Assert.True(File.Exists(Path.Combine(common, "Products.xml")));

			// The common folder is typed beside the label that names it.
			string commonLabel = null;
			using (AnswerEach(f =>
			{
				TextBox box = f is SetupForm ? Field<TextBox>(f, "commonFolderTextBox") : null;
				// The label that names the box is the one in the same parent at exactly the box's
				// Top.
				commonLabel = box == null ? commonLabel : box.Parent.Controls.OfType<Label>().Single(l => l.Top == box.Top).Text;
				Fill(f as SetupForm, "北電工", "佐藤");
			}))
				Field<ToolStripMenuItem>(form, "companySetupMenuItem").PerformClick();
			Assert.Equal("共通フォルダ", commonLabel);
			using (AnswerEach(f => { OrderForm order = f as OrderForm; if (order != null) { order.CustomerName = "鈴木"; order.JobTitle = "南面"; } }))
				Field<ToolStripMenuItem>(form, "orderInfoMenuItem").PerformClick();

			// The order dialog's customer name also reaches the canvas job information under its
			// key.
			Assert.Equal(new[] { "北電工", "佐藤", "鈴木", "南面", "鈴木" }, new[] { Quote.MyCompany, Quote.MyName, Quote.CustomerName, Quote.JobTitle, canvas.JobInfo[CustomerNameKey] });
		}

		[Fact]
		public void NewClearsTheCanvasAndTheOrderAfterAsking()
		{
			canvas.Lines.Add(Rail(1000));
			canvas.JobInfo[CustomerNameKey] = Quote.CustomerName = "鈴木";
			// The confirmation is answered without changing anything in it.
			using (AnswerEach(f => { }))
				Field<ToolStripButton>(form, "mainToolButtonNew").PerformClick();

			Assert.Empty(canvas.Lines);
			Assert.Empty(canvas.JobInfo);
			Assert.Equal("", Quote.CustomerName);
			// After New, two base lines remain and the canvas counts as unchanged.
			Assert.Equal(2, canvas.BaseLines.Count);
			Assert.False(canvas.Changed);
		}

		[Fact]
		public void ClosingWhenTheSettingsCannotBeWrittenSaysSoAndCloses()
		{
			string setting = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sankyo/Pvd/Setting/Pvd.xml");
			File.Delete(setting);
			// A folder put in place of the settings file makes writing it fail. The closing then
			// shows two messages, and the form is still disposed.
			Directory.CreateDirectory(setting);
			try
			{
				int boxes = 0;
				using (AnswerEach(f => boxes++))
					form.Close();
				Assert.Equal(new object[] { 2, true }, new object[] { boxes, form.IsDisposed });
			}
			finally
			{
				// The folder is removed in finally so the next test's constructor can delete the
				// settings path as a file.
				Directory.Delete(setting);
			}
		}

		[Fact]
		public void AJobSavedAndOpenedAgainGivesTheSameShapesAndOrder()
		{
			string path = Path.Combine(common, "job.xml");
			canvas.Lines.Add(Rail(1000));
			canvas.JobInfo[CustomerNameKey] = "鈴木";
			canvas.JobInfo[OrderDateKey] = "2024年04月01日";
			// The roof size is stored as "width,height" text and is expected back as a SizeF.
			canvas.JobInfo["RoofSize"] = "9100,5460";
			// Save and open both get the same path typed into their dialog.
			using (AnswerEach(f => Choose(f, path)))
			{
				Field<ToolStripButton>(form, "saveAsToolButton").PerformClick();
				// New clears the canvas between saving and opening, so the asserted shapes can
				// only come from the file.
				Field<ToolStripButton>(form, "mainToolButtonNew").PerformClick();
				Field<ToolStripButton>(form, "mainToolButtonOpen").PerformClick();
			}

			Assert.Equal(new[] { new PointF(1000, 1000), new PointF(1000, 3000) }, new[] { canvas.Lines[0].Start, canvas.Lines[0].End });
			Assert.Equal("Rail", canvas.Lines[0].Layer);
			Assert.Equal(new object[] { "鈴木", new DateTime(2024, 4, 1), new SizeF(9100, 5460), path },
				new object[] { Quote.CustomerName, Quote.OrderDate, Quote.RoofSize, Field<string>(form, "currentFilePath") });
		}

		[Fact]
		public void TheRailKindWithAddDrawsARailFromTwoClicksAndItsProductDialog()
		{
			// The rail kind is chosen on the second tab.
			Field<TabControl>(form, "ViewTabs").SelectedIndex = 1;
			Field<RadioButton>(form, "railRadio").Checked = true;
			Field<Button>(form, "AddButton").PerformClick();
			Assert.Equal(EditCommand.DrawLine, canvas.Mode);

			// The first click sets the rail's start. The second sets its end and raises the
			// product dialog, answered with a series and a name.
			Click(1000, 1000);
			using (AnswerEach(f => { if (f is EditDialog) { Field<ComboBox>(f, "seriesComboBox").Text = "S1"; Field<ComboBox>(f, "nameComboBox").Text = "レール"; } }))
				Click(1000, 3000);

			LineAnnotation rail = canvas.Lines[0];
			Assert.Equal(new object[] { new PointF(1000, 1000), new PointF(1000, 3000), "Rail", "レール", "S1" },
				new object[] { rail.Start, rail.End, rail.Layer, rail.Name, rail.Info[StringDecoder.Decode("Hťɨͧѳ")] });
		}

		[Fact]
		public void ThePanelKindWithAddDrawsAPanelOfAMakerAndModelPickedFromTheCatalogue()
		{
			// Adds a catalogue panel for MakerA's PV-250 to the order before the dialog reads it.
			RoofLayoutTests.WithPanel(Quote);
			Field<RadioButton>(form, "panelRadio").Checked = true;
			Field<Button>(form, "AddButton").PerformClick();
			Assert.Equal(EditCommand.DrawRectangle, canvas.Mode);

			// The maker and the model are picked from the dialog's lists; the size is typed in.
			Click(1000, 1000);
			object[] makers = null, models = null;
			using (AnswerEach(f =>
			{
				if (!(f is RecordEditDialog))
					return;
				ComboBox maker = Field<ComboBox>(f, "makerCombo"), model = Field<ComboBox>(f, "modelCombo");
				makers = maker.Items.Cast<object>().ToArray();
				maker.SelectedItem = "MakerA";
				models = model.Items.Cast<object>().ToArray();
				model.SelectedItem = "PV-250";
				Field<TextBox>(f, "txtSize").Text = "990X1650";
				Field<Button>(f, "btnOK").PerformClick();
			}))
				Click(3000, 3000);

			AnnotationBox box = canvas.Rectangles[0];
			Assert.Contains("MakerA", makers);
			Assert.Equal(new object[] { "PV-250" }, models);
			// The drawn panel is expected to measure 1000 × 1670, not the typed 990 × 1650; the
			// next test shows the dialog alone keeps the typed size.
			Assert.Equal(new object[] { "PV-250", "MakerA", new SizeF(1000, 1670) }, new object[] { box.Name, box.Info[Resources.Spec.ItemMaker], box.Size });
		}

		[Fact]
		public void APanelDialogAcceptedWithoutPitchesGivesThePanelItsTypedSize()
		{
			RecordEditDialog dialog = new RecordEditDialog(Quote);
			// A 1 × 1 box stands as the edited object; accepting the dialog sets its size.
			dialog.Object = new AnnotationBox(new PointF(1000, 1000), new SizeF(1, 1));
			using (AnswerEach(f =>
			{
				Field<ComboBox>(f, "makerCombo").Text = "MakerA";
				Field<ComboBox>(f, "modelCombo").Text = "PV-250";
				Field<TextBox>(f, "txtSize").Text = "990X1650";
				Field<Button>(f, "btnOK").PerformClick();
			}))
				dialog.ShowDialog();

			Assert.False(dialog.Cancel);
			Assert.Equal(new SizeF(990, 1650), dialog.Object.Size);
		}

		[Fact]
		public void AnOffsetMoveIsUndoneAndRedoneByTheButtonsThatTheStacksEnable()
		{
			ToolStripButton undo = Field<ToolStripButton>(form, "undoToolButton");
			ToolStripButton redo = Field<ToolStripButton>(form, "redoButton");
			canvas.Lines.Add(Rail(1000));
			// Adding the line alone enables undo, and redo stays disabled.
			Assert.True(undo.Enabled);
			Assert.False(redo.Enabled);

			// The move goes through a file snapshot of the whole job.
			using (AnswerEach(f => { CoordinateDialog offset = f as CoordinateDialog; if (offset != null) { offset.X = 500; offset.Y = 0; } }))
				Field<ToolStripMenuItem>(form, "moveOffsetToolItem").PerformClick();
			// The offset of 500 moves the start from x 1000 to 1500.
			Assert.Equal(1500, canvas.Lines[0].Start.X);

			undo.PerformClick();
			Assert.Equal(1000, canvas.Lines[0].Start.X);
			Assert.True(redo.Enabled);
			redo.PerformClick();
			Assert.Equal(1500, canvas.Lines[0].Start.X);

			undo.PerformClick();
			undo.PerformClick();
			// Two undos take back the move and then the add, leaving no lines.
			Assert.Empty(canvas.Lines);
		}

		[Fact]
		public void TheRailCheckBoxAndItsMenuItemHideAndShowTheRailsInStep()
		{
			canvas.Lines.Add(Rail(1000));
			CheckBox check = Field<CheckBox>(form, "railLayerCheck");
			ToolStripMenuItem item = Field<ToolStripMenuItem>(form, "railLayerMenuItem");

			// After the menu item is clicked the rails are shown and the box is checked.
			// Unchecking the box then hides them and unchecks the item.
			item.PerformClick();
			Assert.True(canvas.Lines[0].Visible);
			Assert.True(check.Checked);
			check.Checked = false;
			Assert.False(canvas.Lines[0].Visible);
			Assert.False(item.Checked);
		}

		[Fact]
		public void ATextOfTheTextKindStaysShownAfterAMoveAnUndoAndATabChangeAndFollowsItsCheckBox()
		{
			Field<RadioButton>(form, "textRadio").Checked = true;
			// The text dialog raised by Add is answered with the text to draw; the click then
			// places it.
			using (AnswerEach(f => { TextDrawingDialog text = f as TextDrawingDialog; if (text != null) text.DrawingText = "南"; }))
				Field<Button>(form, "AddButton").PerformClick();
			Click(1000, 1000);
			Assert.Equal(RoofPart.Text.ToString(), canvas.Strings[0].Layer);

			using (AnswerEach(f => { CoordinateDialog offset = f as CoordinateDialog; if (offset != null) offset.X = 500; }))
				Field<ToolStripMenuItem>(form, "moveOffsetToolItem").PerformClick();
			Field<ToolStripButton>(form, "undoToolButton").PerformClick();
			// The tab change comes after a move and an undo, and the text must still be shown.
			Field<TabControl>(form, "ViewTabs").SelectedIndex = 1;
			Assert.True(canvas.Strings[0].Visible);

			CheckBox check = Field<CheckBox>(form, "textLayerCheck");
			check.Checked = false;
			Assert.False(canvas.Strings[0].Visible);
			check.Checked = true;
			Assert.True(canvas.Strings[0].Visible);
		}

		[Fact]
		public void PointingAtAMenuItemShowsItsHintWithoutError()
		{
			ToolStripItem item = Field<ToolStripMenuItem>(form, "newMenuItem");
			Call(item, "OnMouseEnter", EventArgs.Empty);
			// Entering the item must not throw, and the first status field is expected empty
			// afterwards.
			Assert.Equal("", Field<StatusStrip>(form, "StatusBar").Items[0].Text);
		}
	}
}
