/*
 * Handlers for the main form's edit controls: view tabs, element-kind radios, the action buttons
 * (Add, Edit, Move, Copy, Delete), layer checkboxes and their menu items, and New. Two fields
 * drive the editing state: CurrentTarget holds the kind of element and CurrentAction holds the
 * operation. Each action handler combines these into one EditCommand on the canvas. The radio
 * handler sets CurrentTarget and then calls an action handler directly, so choosing a kind also
 * starts an operation. Layer checkboxes and menu items copy their state to each other before
 * ApplyLayerChecks runs.
 */
using App.Drawing;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	public partial class MainForm : Form
	{
		private void ClearStatus(object sender, EventArgs e)
		{
			// Only the first status bar item is cleared; any other items keep their text.
			this.StatusBar.Items[0].Text = string.Empty;
		}

		private void OnTabSelectionChanged(object sender, EventArgs e)
		{
			// Tab 0 shows only the panel layer. Every other tab shows the rail and hardware layers
			// instead. The three checkbox states are set before ApplyLayerStyle, ApplyLayerChecks
			// and UpdateModeRadios run, so those calls see the new layer set.
			if (this.ViewTabs.SelectedIndex == 0)
			{
				this.panelLayerCheck.Checked = true;
				this.railLayerCheck.Checked = false;
				this.hardwareLayerCheck.Checked = false;
			}
			else
			{
				this.panelLayerCheck.Checked = false;
				this.railLayerCheck.Checked = true;
				this.hardwareLayerCheck.Checked = true;
			}
			this.ApplyLayerStyle();
			this.ApplyLayerChecks();
			this.UpdateModeRadios();
		}

		private void OnModeChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)sender;
			// A radio group raises this event both for the button being unchecked and for the one
			// being checked. Only the checked one is handled, so the work runs once per change.
			if (radioButton.Checked)
			{
				// Fonts on all radios are reset first, then the chosen radio alone is set in bold
				// at 9 points. The font family name comes from StringDecoder.Decode.
				this.ApplyFontToModeRadios();
				this.EnableGroupButtons();
				Font font = new Font(StringDecoder.Decode("囜囌団因図囅囏四囕囆囂圡圶圧圦圥圡囃圐圕圉圑圇囄囏囄因囅囎囒四囕四囓囏圕図囅圞図囅圓団因図囅囏団因囓囆團囅"), 9f, FontStyle.Bold);
				radioButton.Font = font;
				string name = radioButton.Name;
				// The radio's Name is compared with decoded names to choose CurrentTarget. Each
				// match then starts a default action: SubLine starts Copy, Outline starts Add, and
				// SolarPanel, Rail, Hardware and Text start Edit. If no name matches,
				// CurrentTarget and the canvas mode stay as they were.
				if (name != null)
				{
					if (name == StringDecoder.Decode("囜囌団因図囅囏団囓囒因圜圞囃囒囆囅圕囏囅囋囏図囅圞囅団因図囅圮圬圵圦囎四圕四団団囌囒囓"))
					{
						this.CurrentTarget = ElementKind.SubLine;
						this.UncheckModeRadios();
						this.OnCopyClick(this.CopyButton, EventArgs.Empty);
					}
					else if (name == StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙"))
					{
						this.CurrentTarget = ElementKind.Outline;
						this.UncheckModeRadios();
						this.OnAddClick(this.AddButton, EventArgs.Empty);
					}
					else if (name == StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偡偝偞偐倶偓偑偟倻偅倿傅傀偱"))
					{
						this.CurrentTarget = ElementKind.SolarPanel;
						this.UncheckModeRadios();
						this.OnEditClick(this.EditButton, EventArgs.Empty);
					}
					else if (name == StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偮偱倻傅傁倿倻傇傃傅偉倻傈傄傅偐傐偝"))
					{
						this.CurrentTarget = ElementKind.Rail;
						this.UncheckModeRadios();
						this.OnEditClick(this.EditButton, EventArgs.Empty);
					}
					else if (name == StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偡偕偐偳倻偙倳偟倻偓倻傆傎傅傈"))
					{
						this.CurrentTarget = ElementKind.Hardware;
						this.UncheckModeRadios();
						this.OnEditClick(this.EditButton, EventArgs.Empty);
					}
					else if (name == StringDecoder.Decode("倲倰倿倳倻俉倳倧倉俇俅俙倰俈倻倿倻俅俙偟倻偊倉倻倈偊偝偐傆傃值像偮偐偝偐偭"))
					{
						this.CurrentTarget = ElementKind.Text;
						this.UncheckModeRadios();
						this.OnEditClick(this.EditButton, EventArgs.Empty);
					}
				}
				// These run after any action handler has set CurrentAction, so the radios and
				// buttons reflect the target and action just chosen.
				this.UpdateModeRadios();
				this.UpdateButtonStates();
			}
		}

		private void OnAddClick(object sender, EventArgs e)
		{
			this.CurrentAction = DisplayMode.Add;
			// Every action handler follows the same pattern: set CurrentAction, reset the button
			// fonts, bold its own button, and call ApplyLayerStyle. It then maps CurrentTarget to
			// a canvas mode, and a kind without a case leaves canvas.Mode as it was.
			this.ApplyFontToButtons();
			Font font = new Font(StringDecoder.Decode("囍囁囎囍四団図図囄囜因圜圞囃囒囆囅圕囏囅囋囏図囅圞囅団因図囅囏団囏囋団在囅圚囎囪団圴圥圕団図団囎囓"), 9f, FontStyle.Bold);
			this.AddButton.Font = font;
			this.ApplyLayerStyle();
			switch (this.CurrentTarget)
			{
			case ElementKind.Hardware:
				this.canvas.Mode = EditCommand.DrawPoint;
				return;
			case ElementKind.Rail:
				this.canvas.Mode = EditCommand.DrawLine;
				return;
			case ElementKind.SolarPanel:
				this.canvas.Mode = EditCommand.DrawRectangle;
				return;
			case ElementKind.Outline:
				this.canvas.Mode = EditCommand.DrawPolygon;
				return;
			// Text is not drawn by pointer input. A modal dialog collects the text, angle and
			// font, and the annotation is added straight to the canvas StringBuffer.
			case ElementKind.Text:
			{
				this.Cursor = Cursors.WaitCursor;
				this.canvas.Mode = EditCommand.DrawString;
				TextDrawingDialog textDialog = new TextDrawingDialog();
				textDialog.Text = Application.ProductName + StringDecoder.Decode("倕傇傁傃倳傆倬");
				textDialog.ShowDialog();
				if (!textDialog.Cancel)
				{
					TextAnnotation item = new TextAnnotation();
					item.Text = textDialog.DrawingText;
					item.Angle = textDialog.DrawingAngle;
					item.Font = textDialog.DrawingFont;
					// The annotation is tagged with the selected tab's caption, which links it to
					// the view that was active when it was created.
					item.Tag = this.ViewTabs.SelectedTab.Text;
					this.canvas.StringBuffer.Add(item);
				}
				// The dialog is disposed whether or not the user cancelled, and the cursor returns
				// to Default afterwards.
				if (textDialog != null)
				{
					textDialog.Dispose();
				}
				this.Cursor = Cursors.Default;
				break;
			}
			default:
				return;
			}
		}

		private void OnEditClick(object sender, EventArgs e)
		{
			this.CurrentAction = DisplayMode.Edit;
			this.ApplyFontToButtons();
			Font font = new Font(StringDecoder.Decode("囋囇囒囋図図図囖囐圐圑因囜囌団因図囅囏図囅囒囓圯圱圱地圧因図囅圐囎地團團囋囎圮圬圵圤圥圕圓圉圓因図囅囏團圎圌圂囼圕囏囅囋囏圁因囓因図囅囏^"), 9f, FontStyle.Bold);
			this.EditButton.Font = font;
			this.ApplyLayerStyle();
			// Each kind maps to its Select command, which puts the canvas into selection for that
			// kind of element.
			switch (this.CurrentTarget)
			{
			case ElementKind.Hardware:
				this.canvas.Mode = EditCommand.SelectPoint;
				return;
			case ElementKind.Rail:
				this.canvas.Mode = EditCommand.SelectLine;
				return;
			case ElementKind.SolarPanel:
				this.canvas.Mode = EditCommand.SelectRectangle;
				return;
			case ElementKind.Outline:
				this.canvas.Mode = EditCommand.SelectPolygon;
				return;
			case ElementKind.Text:
				this.canvas.Mode = EditCommand.SelectString;
				return;
			default:
				return;
			}
		}

		private void OnMoveClick(object sender, EventArgs e)
		{
			this.CurrentAction = DisplayMode.Move;
			this.ApplyFontToButtons();
			Font font = new Font(StringDecoder.Decode("囌囒囓四団図図囄囜因圜圞囃囒囆囅圕囏囅囋囏図囅圞囅団因図囅囏團囌囒囓団囏囋囓圼囅團囎四囎囓"), 9f, FontStyle.Bold);
			this.MoveButton.Font = font;
			this.ApplyLayerStyle();
			// SubLine appears here and in Copy and Delete as MoveBaseLine, CopyBaseLine and
			// RemoveBaseLine, but it has no case in Add or Edit.
			switch (this.CurrentTarget)
			{
			case ElementKind.SubLine:
				this.canvas.Mode = EditCommand.MoveBaseLine;
				return;
			case ElementKind.Hardware:
				this.canvas.Mode = EditCommand.MovePoint;
				return;
			case ElementKind.Rail:
				this.canvas.Mode = EditCommand.MoveLine;
				return;
			case ElementKind.SolarPanel:
				this.canvas.Mode = EditCommand.MoveRectangle;
				return;
			case ElementKind.Outline:
				break;
			case ElementKind.Text:
				this.canvas.Mode = EditCommand.MoveString;
				break;
			default:
				return;
			}
		}

		private void OnCopyClick(object sender, EventArgs e)
		{
			this.CurrentAction = DisplayMode.Copy;
			this.ApplyFontToButtons();
			Font font = new Font(StringDecoder.Decode("囑囉団団囄囜因圜圞囃囒囆囅圕囏囅囋囏図囅圞囅団因図囅囏囑団囁囎仿囻四圵圐圩囜図囓囒囄图囃图"), 9f, FontStyle.Bold);
			this.CopyButton.Font = font;
			this.ApplyLayerStyle();
			// Each element kind maps to its Copy command. Copy is also the action that
			// OnModeChanged starts for SubLine.
			switch (this.CurrentTarget)
			{
			case ElementKind.SubLine:
				this.canvas.Mode = EditCommand.CopyBaseLine;
				return;
			case ElementKind.Hardware:
				this.canvas.Mode = EditCommand.CopyPoint;
				return;
			case ElementKind.Rail:
				this.canvas.Mode = EditCommand.CopyLine;
				return;
			case ElementKind.SolarPanel:
				this.canvas.Mode = EditCommand.CopyRectangle;
				return;
			case ElementKind.Outline:
				break;
			case ElementKind.Text:
				this.canvas.Mode = EditCommand.CopyString;
				break;
			default:
				return;
			}
		}

		private void OnDeleteClick(object sender, EventArgs e)
		{
			this.CurrentAction = DisplayMode.Delete;
			this.ApplyFontToButtons();
			Font font = new Font(StringDecoder.Decode("囒囓図图团囄囜囏囋团囍囝团图圐囋囉囎囑団囜因圜圞囃囒囆囅圕囏囅囋囏図囅圞囅団因図囅囏囒囓図图团囍囝"), 9f, FontStyle.Bold);
			this.DeleteButton.Font = font;
			this.ApplyLayerStyle();
			// Each element kind maps to its Remove command, so the canvas deletes the matching
			// element type.
			switch (this.CurrentTarget)
			{
			case ElementKind.SubLine:
				this.canvas.Mode = EditCommand.RemoveBaseLine;
				return;
			case ElementKind.Hardware:
				this.canvas.Mode = EditCommand.RemovePoint;
				return;
			case ElementKind.Rail:
				this.canvas.Mode = EditCommand.RemoveLine;
				return;
			case ElementKind.SolarPanel:
				this.canvas.Mode = EditCommand.RemoveRectangle;
				return;
			case ElementKind.Outline:
				break;
			case ElementKind.Text:
				this.canvas.Mode = EditCommand.RemoveString;
				break;
			default:
				return;
			}
		}

		/// <summary>
		/// Both the layer checkboxes and the layer menu items share this handler, and the sender's
		/// type decides which way the state is copied. While suppressLayerSync is set, nothing is
		/// copied and ApplyLayerChecks is skipped.
		/// </summary>
		private void OnMenuCheckedChanged(object sender, EventArgs e)
		{
			if (!this.suppressLayerSync)
			{
				CheckBox checkBox = sender as CheckBox;
				ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
				if (checkBox != null)
				{
					if (checkBox == this.baseLineLayerCheck)
					{
						this.baseLineLayerMenuItem.Checked = this.baseLineLayerCheck.Checked;
					}
					if (checkBox == this.outlineLayerCheck)
					{
						this.outlineLayerMenuItem.Checked = this.outlineLayerCheck.Checked;
					}
					if (checkBox == this.panelLayerCheck)
					{
						this.panelLayerMenuItem.Checked = this.panelLayerCheck.Checked;
					}
					if (checkBox == this.railLayerCheck)
					{
						this.railLayerMenuItem.Checked = this.railLayerCheck.Checked;
					}
					if (checkBox == this.hardwareLayerCheck)
					{
						this.hardwareLayerMenuItem.Checked = this.hardwareLayerCheck.Checked;
					}
					if (checkBox == this.textLayerCheck)
					{
						this.textLayerMenuItem.Checked = this.textLayerCheck.Checked;
					}
					if (checkBox == this.dimensionLayerCheck)
					{
						this.dimensionLayerMenuItem.Checked = this.dimensionLayerCheck.Checked;
					}
				}
				else if (toolStripMenuItem != null)
				{
					// The menu item's Checked is toggled here by hand before it is copied to the
					// paired checkbox. Removing this line would copy back the unchanged state.
					toolStripMenuItem.Checked = !toolStripMenuItem.Checked;
					if (toolStripMenuItem == this.baseLineLayerMenuItem)
					{
						this.baseLineLayerCheck.Checked = this.baseLineLayerMenuItem.Checked;
					}
					if (toolStripMenuItem == this.outlineLayerMenuItem)
					{
						this.outlineLayerCheck.Checked = this.outlineLayerMenuItem.Checked;
					}
					if (toolStripMenuItem == this.panelLayerMenuItem)
					{
						this.panelLayerCheck.Checked = this.panelLayerMenuItem.Checked;
					}
					if (toolStripMenuItem == this.railLayerMenuItem)
					{
						this.railLayerCheck.Checked = this.railLayerMenuItem.Checked;
					}
					if (toolStripMenuItem == this.hardwareLayerMenuItem)
					{
						this.hardwareLayerCheck.Checked = this.hardwareLayerMenuItem.Checked;
					}
					if (toolStripMenuItem == this.textLayerMenuItem)
					{
						this.textLayerCheck.Checked = this.textLayerMenuItem.Checked;
					}
					if (toolStripMenuItem == this.dimensionLayerMenuItem)
					{
						this.dimensionLayerCheck.Checked = this.dimensionLayerMenuItem.Checked;
					}
				}
				// Runs for either sender type, and also when the sender is neither a CheckBox nor
				// a ToolStripMenuItem.
				this.ApplyLayerChecks();
			}
		}

		private void OnNewClick(object sender, EventArgs e)
		{
			try
			{
				// Unsaved changes prompt OK/Cancel. Cancel returns before anything is reset, but
				// the finally block still refreshes the canvas and restores the cursor.
				if (this.canvas.Changed)
				{
					DialogResult dialogResult = MessageBox.Show(StringDecoder.Decode("偼倿傅傆傊倶僽倻傆倰傅倹倯倻傆傆倳倻傔傄傅傊倵偃倯傂倯倥倳倲倳倳倳傉倸倿倩倞倐倗倳倿倯倮倕倸倳僾倸傅傁倻修倭個倄候倌倚倉傀倊傁倉個倱倦倦倹倯倱倂候倌傟債傠傍傊傈傎偧僿倻傍傅傄傊傅傀僿倻僳傅傊偼倶倳倻傈傂傅借"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if (dialogResult == DialogResult.Cancel)
					{
						return;
					}
				}
				this.Cursor = Cursors.WaitCursor;
				// The order is reset field by field. Both dates become today, company and branch
				// are copied from the user's own MyCompany and MyBranch, text fields become empty,
				// measurements become 0, flags become false, RoofSize becomes empty and RoofPoints
				// becomes null.
				this.CurrentOrder.OrderDate = DateTime.Today;
				this.CurrentOrder.OrderNumber = string.Empty;
				this.CurrentOrder.Company = this.CurrentOrder.MyCompany;
				this.CurrentOrder.Branch = this.CurrentOrder.MyBranch;
				this.CurrentOrder.Staff = string.Empty;
				this.CurrentOrder.JobTitle = string.Empty;
				this.CurrentOrder.CustomerName = string.Empty;
				this.CurrentOrder.CustomerPhone = string.Empty;
				this.CurrentOrder.CustomerAddress = string.Empty;
				this.CurrentOrder.DeliveryDate = DateTime.Today;
				this.CurrentOrder.Memo = string.Empty;
				this.CurrentOrder.RoofType = string.Empty;
				this.CurrentOrder.RoofPitch = string.Empty;
				this.CurrentOrder.RoofShape = string.Empty;
				this.CurrentOrder.UseDesignValue = false;
				this.CurrentOrder.LongSpan = 0f;
				this.CurrentOrder.ExtLeft = 0f;
				this.CurrentOrder.ExtRight = 0f;
				this.CurrentOrder.ShortSpan = 0f;
				this.CurrentOrder.LowerEave = 0f;
				this.CurrentOrder.UpperEave = 0f;
				this.CurrentOrder.ALength = 0f;
				this.CurrentOrder.BLength = 0f;
				this.CurrentOrder.CLength = 0f;
				this.CurrentOrder.LeftClearance = 0f;
				this.CurrentOrder.RightClearance = 0f;
				this.CurrentOrder.LowerClearance = 0f;
				this.CurrentOrder.UpperClearance = 0f;
				this.CurrentOrder.Zigzag = false;
				this.CurrentOrder.LayoutStart = string.Empty;
				this.CurrentOrder.PanelMaker = string.Empty;
				this.CurrentOrder.Panel = string.Empty;
				this.CurrentOrder.HClearance = 0f;
				this.CurrentOrder.VClearance = 0f;
				this.CurrentOrder.RoofSize = SizeF.Empty;
				this.CurrentOrder.RoofPoints = null;
				this.CurrentOrder.CurrentJobFolder = string.Empty;
				// Axis base lines are created after the document is cleared. Changed is set to
				// false after that, so the new document does not count as modified and the next
				// New or close will not prompt.
				this.canvas.ClearDocument(true);
				this.CreateAxisBaseLines();
				this.canvas.Changed = false;
				// Both stacks are emptied so undo and redo cannot reach edits from the previous
				// document.
				this.canvas.UndoStack.Clear();
				this.canvas.RedoStack.Clear();
				// An empty path means the new document has no file yet, and the title is rebuilt
				// from the product name.
				this.currentFilePath = string.Empty;
				this.Text = Application.ProductName + StringDecoder.Decode("倔倉倕高倒倗倩倎倉高倕伜倛伬伓伽伬伷伜倀倒倉倎伱伜伷伛伜倈倗倩倞倐倗倉倻倗倉倿倩倞倉倌高");
			}
			catch (Exception ex)
			{
				// Any exception during the reset is shown in a message box and not rethrown, so
				// part of the order may already have been reset.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				this.canvas.Refresh();
				this.Cursor = Cursors.Default;
			}
		}
	}
}
