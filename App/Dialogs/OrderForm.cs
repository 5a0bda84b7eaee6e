/*
 * Shows a modal order-entry dialog whose field values are read and written through public
 * properties that pass straight through to the controls. InitializeComponent lays out the controls
 * and hooks Load. The Load handler sets the title and then wires hover and button handlers.
 * Hovering a field shows a status-bar hint chosen through a shared name-to-index map. OK runs
 * ValidateInput, which checks every field and clears the Cancel flag only when all of them pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Microsoft.VisualBasic;
namespace App.Dialogs
{
	public class OrderForm : Form
	{
		/// <summary>
		/// Stored by the constructor for the dialog's lifetime.
		/// </summary>
		private SolarQuote quote = null;
		/// <summary>
		/// Starts true and is set false only by a successful OK, so closing by Cancel, the window's
		/// close box or a failed OK all leave Cancel reporting true.
		/// </summary>
		private bool cancelled = true;
		/// <summary>
		/// Owns the error provider and context menu, which are created with it, so disposing it in
		/// Dispose releases them.
		/// </summary>
		private IContainer components = null;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		private ErrorProvider errorProvider;
		private Button cancelButton;
		private Button okButton;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem contextMenuItem1;
		private ToolStripMenuItem contextMenuItem2;
		private ToolStripMenuItem contextMenuItem3;
		private OpenFileDialog openFileDialog;
		private DateTimePicker deliveryDatePicker;
		private Label deliveryDateLabel;
		private TextBox customerAddressTextBox;
		private Label customerAddressLabel;
		private TextBox orderNumberTextBox;
		private Label orderNumberLabel;
		private Label customerNameLabel;
		private DateTimePicker orderDatePicker;
		private TextBox staffTextBox;
		private Label staffLabel;
		private TextBox branchTextBox;
		private Label branchLabel;
		private TextBox companyTextBox;
		private TextBox memoTextBox;
		private TextBox jobTitleTextBox;
		private Label companyLabel;
		private Label memoLabel;
		private Label orderDateLabel;
		private Label jobTitleLabel;
		private TextBox customerPhoneTextBox;
		private Label customerPhoneLabel;
		private TextBox customerNameTextBox;
		private Label headerLabel;
		/// <summary>
		/// Disposes the component container before the base form, which disposes the controls added
		/// to Controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds every control, then sets its position, size, tab order and IME mode. Inputs take
		/// TabIndex 0 to 10 in top-to-bottom, left-to-right order, then OK takes 11 and Cancel 12.
		/// Layout is suspended around the setup so the controls are arranged once. Cancel has
		/// CausesValidation off, so leaving a field by pressing it runs no control validation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OrderForm));
			this.statusStrip = new StatusStrip();
			this.statusLabel = new ToolStripStatusLabel();
			this.errorProvider = new ErrorProvider(this.components);
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.contextMenu = new ContextMenuStrip(this.components);
			this.contextMenuItem1 = new ToolStripMenuItem();
			this.contextMenuItem2 = new ToolStripMenuItem();
			this.contextMenuItem3 = new ToolStripMenuItem();
			this.openFileDialog = new OpenFileDialog();
			this.deliveryDatePicker = new DateTimePicker();
			this.deliveryDateLabel = new Label();
			this.customerAddressTextBox = new TextBox();
			this.customerAddressLabel = new Label();
			this.orderNumberTextBox = new TextBox();
			this.orderNumberLabel = new Label();
			this.customerNameLabel = new Label();
			this.orderDatePicker = new DateTimePicker();
			this.staffTextBox = new TextBox();
			this.staffLabel = new Label();
			this.branchTextBox = new TextBox();
			this.branchLabel = new Label();
			this.companyTextBox = new TextBox();
			this.memoTextBox = new TextBox();
			this.jobTitleTextBox = new TextBox();
			this.companyLabel = new Label();
			this.memoLabel = new Label();
			this.orderDateLabel = new Label();
			this.jobTitleLabel = new Label();
			this.headerLabel = new Label();
			this.customerNameTextBox = new TextBox();
			this.customerPhoneTextBox = new TextBox();
			this.customerPhoneLabel = new Label();
			this.statusStrip.SuspendLayout();
			((ISupportInitialize)this.errorProvider).BeginInit();
			this.contextMenu.SuspendLayout();
			base.SuspendLayout();
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.statusLabel
			});
			this.statusStrip.Location = new Point(0, 300);
			this.statusStrip.Name = StringDecoder.Decode("pŶɲ");
			this.statusStrip.Size = new Size(494, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 25;
			this.statusLabel.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.statusLabel.Name = StringDecoder.Decode("qŭ");
			this.statusLabel.Size = new Size(0, 17);
			this.errorProvider.ContainerControl = this;
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(410, 265);
			this.cancelButton.Name = StringDecoder.Decode("");
			this.cancelButton.Size = new Size(70, 25);
			this.cancelButton.TabIndex = 12;
			this.cancelButton.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.FlatStyle = FlatStyle.System;
			this.okButton.Location = new Point(335, 265);
			this.okButton.Name = StringDecoder.Decode("gŰɭ͍Ѫ");
			this.okButton.Size = new Size(70, 25);
			this.okButton.TabIndex = 11;
			this.okButton.Text = StringDecoder.Decode("MŊ");
			this.contextMenu.Items.AddRange(new ToolStripItem[]
			{
				this.contextMenuItem1,
				this.contextMenuItem2,
				this.contextMenuItem3
			});
			this.contextMenu.Name = StringDecoder.Decode("");
			this.contextMenu.Size = new Size(181, 70);
			this.contextMenuItem1.Name = StringDecoder.Decode("");
			this.contextMenuItem1.Size = new Size(180, 22);
			this.contextMenuItem1.Text = StringDecoder.Decode("");
			this.contextMenuItem2.Name = StringDecoder.Decode("");
			this.contextMenuItem2.Size = new Size(180, 22);
			this.contextMenuItem2.Text = StringDecoder.Decode("");
			this.contextMenuItem3.Name = StringDecoder.Decode("");
			this.contextMenuItem3.Size = new Size(180, 22);
			this.contextMenuItem3.Text = StringDecoder.Decode("");
			this.deliveryDatePicker.CustomFormat = StringDecoder.Decode("");
			this.deliveryDatePicker.Format = DateTimePickerFormat.Custom;
			this.deliveryDatePicker.Location = new Point(80, 185);
			this.deliveryDatePicker.Name = StringDecoder.Decode("");
			this.deliveryDatePicker.Size = new Size(150, 19);
			this.deliveryDatePicker.TabIndex = 9;
			this.deliveryDatePicker.Value = new DateTime(2013, 9, 6, 15, 13, 3, 0);
			this.deliveryDateLabel.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Underline, GraphicsUnit.Point, 128);
			this.deliveryDateLabel.Location = new Point(5, 185);
			this.deliveryDateLabel.Name = StringDecoder.Decode("");
			this.deliveryDateLabel.Size = new Size(75, 20);
			this.deliveryDateLabel.TabIndex = 23;
			this.deliveryDateLabel.Text = StringDecoder.Decode("紎昝Ȼ");
			this.deliveryDateLabel.TextAlign = ContentAlignment.MiddleRight;
			this.customerAddressTextBox.ImeMode = ImeMode.Hiragana;
			this.customerAddressTextBox.Location = new Point(80, 160);
			this.customerAddressTextBox.Name = StringDecoder.Decode("");
			this.customerAddressTextBox.Size = new Size(400, 19);
			this.customerAddressTextBox.TabIndex = 8;
			this.customerAddressLabel.Location = new Point(5, 160);
			this.customerAddressLabel.Name = StringDecoder.Decode("");
			this.customerAddressLabel.Size = new Size(75, 20);
			this.customerAddressLabel.TabIndex = 22;
			this.customerAddressLabel.Text = StringDecoder.Decode("");
			this.customerAddressLabel.TextAlign = ContentAlignment.MiddleRight;
			this.orderNumberTextBox.ImeMode = ImeMode.Off;
			this.orderNumberTextBox.Location = new Point(330, 35);
			this.orderNumberTextBox.Name = StringDecoder.Decode("");
			this.orderNumberTextBox.Size = new Size(150, 19);
			this.orderNumberTextBox.TabIndex = 1;
			this.orderNumberLabel.Location = new Point(255, 35);
			this.orderNumberLabel.Name = StringDecoder.Decode("");
			this.orderNumberLabel.Size = new Size(75, 20);
			this.orderNumberLabel.TabIndex = 15;
			this.orderNumberLabel.Text = StringDecoder.Decode("叒淬睩僵л");
			this.orderNumberLabel.TextAlign = ContentAlignment.MiddleRight;
			this.customerNameLabel.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Underline, GraphicsUnit.Point, 128);
			this.customerNameLabel.Location = new Point(5, 135);
			this.customerNameLabel.Name = StringDecoder.Decode("");
			this.customerNameLabel.Size = new Size(75, 20);
			this.customerNameLabel.TabIndex = 20;
			this.customerNameLabel.Text = StringDecoder.Decode("顣媡嘏̻");
			this.customerNameLabel.TextAlign = ContentAlignment.MiddleRight;
			this.orderDatePicker.CustomFormat = StringDecoder.Decode("");
			this.orderDatePicker.Format = DateTimePickerFormat.Custom;
			this.orderDatePicker.Location = new Point(80, 35);
			this.orderDatePicker.Name = StringDecoder.Decode("");
			this.orderDatePicker.Size = new Size(150, 19);
			this.orderDatePicker.TabIndex = 0;
			this.orderDatePicker.Value = new DateTime(2013, 9, 6, 15, 13, 11, 0);
			this.staffTextBox.ImeMode = ImeMode.Hiragana;
			this.staffTextBox.Location = new Point(80, 85);
			this.staffTextBox.Name = StringDecoder.Decode("");
			this.staffTextBox.Size = new Size(150, 19);
			this.staffTextBox.TabIndex = 4;
			this.staffLabel.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Underline, GraphicsUnit.Point, 128);
			this.staffLabel.Location = new Point(5, 85);
			this.staffLabel.Name = StringDecoder.Decode("");
			this.staffLabel.Size = new Size(75, 20);
			this.staffLabel.TabIndex = 18;
			this.staffLabel.Text = StringDecoder.Decode("拁幐與̻");
			this.staffLabel.TextAlign = ContentAlignment.MiddleRight;
			this.branchTextBox.ImeMode = ImeMode.Hiragana;
			this.branchTextBox.Location = new Point(330, 60);
			this.branchTextBox.Name = StringDecoder.Decode("");
			this.branchTextBox.Size = new Size(150, 19);
			this.branchTextBox.TabIndex = 3;
			this.branchLabel.Location = new Point(255, 60);
			this.branchLabel.Name = StringDecoder.Decode("");
			this.branchLabel.Size = new Size(75, 20);
			this.branchLabel.TabIndex = 17;
			this.branchLabel.Text = StringDecoder.Decode("攪砺岔圏л");
			this.branchLabel.TextAlign = ContentAlignment.MiddleRight;
			this.companyTextBox.ImeMode = ImeMode.Hiragana;
			this.companyTextBox.Location = new Point(80, 60);
			this.companyTextBox.Name = StringDecoder.Decode("");
			this.companyTextBox.Size = new Size(150, 19);
			this.companyTextBox.TabIndex = 2;
			this.memoTextBox.ImeMode = ImeMode.Hiragana;
			this.memoTextBox.Location = new Point(80, 210);
			this.memoTextBox.Multiline = true;
			this.memoTextBox.Name = StringDecoder.Decode("");
			this.memoTextBox.ScrollBars = ScrollBars.Vertical;
			this.memoTextBox.Size = new Size(400, 45);
			this.memoTextBox.TabIndex = 10;
			this.jobTitleTextBox.ImeMode = ImeMode.Hiragana;
			this.jobTitleTextBox.Location = new Point(80, 110);
			this.jobTitleTextBox.Name = StringDecoder.Decode("");
			this.jobTitleTextBox.Size = new Size(400, 19);
			this.jobTitleTextBox.TabIndex = 5;
			this.companyLabel.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Underline, GraphicsUnit.Point, 128);
			this.companyLabel.Location = new Point(5, 60);
			this.companyLabel.Name = StringDecoder.Decode("");
			this.companyLabel.Size = new Size(75, 20);
			this.companyLabel.TabIndex = 16;
			this.companyLabel.Text = StringDecoder.Decode("伞砽嘏̻");
			this.companyLabel.TextAlign = ContentAlignment.MiddleRight;
			this.memoLabel.Location = new Point(5, 210);
			this.memoLabel.Name = StringDecoder.Decode("");
			this.memoLabel.Size = new Size(75, 20);
			this.memoLabel.TabIndex = 24;
			this.memoLabel.Text = StringDecoder.Decode("傚脁Ȼ");
			this.memoLabel.TextAlign = ContentAlignment.MiddleRight;
			this.orderDateLabel.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Underline, GraphicsUnit.Point, 128);
			this.orderDateLabel.Location = new Point(5, 35);
			this.orderDateLabel.Name = StringDecoder.Decode("");
			this.orderDateLabel.Size = new Size(75, 20);
			this.orderDateLabel.TabIndex = 14;
			this.orderDateLabel.Text = StringDecoder.Decode("叓淫柧̻");
			this.orderDateLabel.TextAlign = ContentAlignment.MiddleRight;
			this.jobTitleLabel.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Underline, GraphicsUnit.Point, 128);
			this.jobTitleLabel.Location = new Point(5, 110);
			this.jobTitleLabel.Name = StringDecoder.Decode("");
			this.jobTitleLabel.Size = new Size(75, 20);
			this.jobTitleLabel.TabIndex = 19;
			this.jobTitleLabel.Text = StringDecoder.Decode("巠侏嘎竲л");
			this.jobTitleLabel.TextAlign = ContentAlignment.MiddleRight;
			this.headerLabel.AutoSize = true;
			this.headerLabel.Location = new Point(10, 10);
			this.headerLabel.Name = StringDecoder.Decode("");
			this.headerLabel.Size = new Size(293, 12);
			this.headerLabel.TabIndex = 13;
			this.headerLabel.Text = StringDecoder.Decode("");
			this.headerLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.customerNameTextBox.ImeMode = ImeMode.Hiragana;
			this.customerNameTextBox.Location = new Point(80, 135);
			this.customerNameTextBox.Name = StringDecoder.Decode("");
			this.customerNameTextBox.Size = new Size(150, 19);
			this.customerNameTextBox.TabIndex = 6;
			this.customerPhoneTextBox.ImeMode = ImeMode.Off;
			this.customerPhoneTextBox.Location = new Point(330, 135);
			this.customerPhoneTextBox.Name = StringDecoder.Decode("");
			this.customerPhoneTextBox.Size = new Size(150, 19);
			this.customerPhoneTextBox.TabIndex = 7;
			this.customerPhoneLabel.Location = new Point(255, 135);
			this.customerPhoneLabel.Name = StringDecoder.Decode("");
			this.customerPhoneLabel.Size = new Size(75, 20);
			this.customerPhoneLabel.TabIndex = 21;
			this.customerPhoneLabel.Text = StringDecoder.Decode("顡媧鈧繢啊Ի");
			this.customerPhoneLabel.TextAlign = ContentAlignment.MiddleRight;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(494, 322);
			base.Controls.Add(this.customerPhoneTextBox);
			base.Controls.Add(this.customerPhoneLabel);
			base.Controls.Add(this.customerNameTextBox);
			base.Controls.Add(this.headerLabel);
			base.Controls.Add(this.deliveryDatePicker);
			base.Controls.Add(this.deliveryDateLabel);
			base.Controls.Add(this.customerAddressTextBox);
			base.Controls.Add(this.customerAddressLabel);
			base.Controls.Add(this.orderNumberTextBox);
			base.Controls.Add(this.orderNumberLabel);
			base.Controls.Add(this.customerNameLabel);
			base.Controls.Add(this.orderDatePicker);
			base.Controls.Add(this.staffTextBox);
			base.Controls.Add(this.staffLabel);
			base.Controls.Add(this.branchTextBox);
			base.Controls.Add(this.branchLabel);
			base.Controls.Add(this.companyTextBox);
			base.Controls.Add(this.memoTextBox);
			base.Controls.Add(this.jobTitleTextBox);
			base.Controls.Add(this.companyLabel);
			base.Controls.Add(this.memoLabel);
			base.Controls.Add(this.orderDateLabel);
			base.Controls.Add(this.jobTitleLabel);
			base.Controls.Add(this.statusStrip);
			base.Controls.Add(this.cancelButton);
			base.Controls.Add(this.okButton);
			base.Font = new Font(StringDecoder.Decode(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject(StringDecoder.Decode(""));
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = StringDecoder.Decode("");
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += new EventHandler(this.OrderForm_Load);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((ISupportInitialize)this.errorProvider).EndInit();
			this.contextMenu.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Runs InitializeComponent first so the controls behind the properties exist before any
		/// caller sets them.
		/// </summary>
		public OrderForm(SolarQuote quote)
		{
			this.InitializeComponent();
			this.quote = quote;
		}
		/// <summary>
		/// Read this after the dialog closes. False means OK was pressed and ValidateInput passed.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.cancelled;
			}
		}
		/// <summary>
		/// Setting a date outside the picker's MinDate/MaxDate range throws
		/// ArgumentOutOfRangeException, as DateTimePicker does.
		/// </summary>
		public DateTime OrderDate
		{
			get
			{
				return this.orderDatePicker.Value;
			}
			set
			{
				this.orderDatePicker.Value = value;
			}
		}
		/// <summary>
		/// Like the other properties, this reads and writes the control directly. Set it before
		/// showing to pre-fill the field. Read it after ShowDialog returns, since closing a modal
		/// form hides it without disposing it.
		/// </summary>
		public string OrderNumber
		{
			get
			{
				return this.orderNumberTextBox.Text;
			}
			set
			{
				this.orderNumberTextBox.Text = value;
			}
		}
		public string Company
		{
			get
			{
				return this.companyTextBox.Text;
			}
			set
			{
				this.companyTextBox.Text = value;
			}
		}
		public string Branch
		{
			get
			{
				return this.branchTextBox.Text;
			}
			set
			{
				this.branchTextBox.Text = value;
			}
		}
		public string Staff
		{
			get
			{
				return this.staffTextBox.Text;
			}
			set
			{
				this.staffTextBox.Text = value;
			}
		}
		public string JobTitle
		{
			get
			{
				return this.jobTitleTextBox.Text;
			}
			set
			{
				this.jobTitleTextBox.Text = value;
			}
		}
		public string CustomerName
		{
			get
			{
				return this.customerNameTextBox.Text;
			}
			set
			{
				this.customerNameTextBox.Text = value;
			}
		}
		public string CustomerPhone
		{
			get
			{
				return this.customerPhoneTextBox.Text;
			}
			set
			{
				this.customerPhoneTextBox.Text = value;
			}
		}
		public string CustomerAddress
		{
			get
			{
				return this.customerAddressTextBox.Text;
			}
			set
			{
				this.customerAddressTextBox.Text = value;
			}
		}
		public DateTime DeliveryDate
		{
			get
			{
				return this.deliveryDatePicker.Value;
			}
			set
			{
				this.deliveryDatePicker.Value = value;
			}
		}
		public string Memo
		{
			get
			{
				return this.memoTextBox.Text;
			}
			set
			{
				this.memoTextBox.Text = value;
			}
		}
		/// <summary>
		/// Fires once, before the form is first shown. The wait cursor covers setting the title,
		/// and any exception is reported in a message box instead of failing the load.
		/// </summary>
		private void OrderForm_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + StringDecoder.Decode("?獭䳵揇尰");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Sits in finally so hover hints and button clicks are wired even when setting the
				// title throws. Because Load runs once, each handler is attached only once.
				this.AttachEventHandlers();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Looks up the hovered control's Name in a map from names to hint indices. The map is
		/// built on the first hover and kept in LookupTables, so later instances reuse it. A
		/// matched index picks the text for the first status-strip item. Any name or index with no
		/// case falls through and clears the text.
		/// </summary>
		private void Control_MouseEnter(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			string name = control.Name;
			if (name != null)
			{
				// Lazy, unsynchronised set-up; it runs on the UI thread, where hover events
				// arrive.
				if (LookupTables.OrderFormStatusHints == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(13);
					dictionary.Add(StringDecoder.Decode(""), 0);
					dictionary.Add(StringDecoder.Decode("gŰɭ͍Ѫ"), 11);
					LookupTables.OrderFormStatusHints = dictionary;
				}
				int index;
				if (LookupTables.OrderFormStatusHints.TryGetValue(name, out index))
				{
					switch (index)
					{
					case 0:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("叝淡柭㎕鑾枛㙓㝽㡛㤃");
						return;
					case 1:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("叜淢督僿㒕呣咞㝓㡽㥛㨃");
						return;
					case 2:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("伐砷嘅㎕啣垞㙓㝽㡛㤃");
						return;
					case 3:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("攤破岞圅㒕呣咞㝓㡽㥛㨃");
						return;
					case 4:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("拎幙舌圅㒕呣咞㝓㡽㥛㨃");
						return;
					case 5:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("差侁嘄竸㒕呣咞㝓㡽㥛㨃");
						return;
					case 6:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("顭媫嘅㎕啣垞㙓㝽㡛㤃");
						return;
					case 7:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("顪媮铰襻煣囿㚕噣媞㥓㩽㭛㰃");
						return;
					case 8:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("");
						return;
					case 9:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("");
						return;
					case 10:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("");
						return;
					case 11:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("");
						return;
					case 12:
						this.statusStrip.Items[0].Text = StringDecoder.Decode("");
						return;
					}
				}
			}
			this.statusStrip.Items[0].Text = string.Empty;
		}
		/// <summary>
		/// Clears the hint so it never outlives the hover.
		/// </summary>
		private void Control_MouseLeave(object sender, EventArgs e)
		{
			this.statusStrip.Items[0].Text = string.Empty;
		}
		/// <summary>
		/// On failure the form stays open and the error provider marks the bad fields. On success
		/// Cancel becomes false before Close, so callers see the result once ShowDialog returns.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			if (this.ValidateInput())
			{
				this.cancelled = false;
				this.Close();
				return;
			}
			MessageBox.Show(StringDecoder.Decode(""), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		/// <summary>
		/// The button also has DialogResult.Cancel, which already ends a modal dialog. Cancel stays
		/// true either way.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Every input field plus both buttons gets the same enter and leave handlers.
		/// Control_MouseEnter tells them apart by Name.
		/// </summary>
		private void AttachEventHandlers()
		{
			this.orderDatePicker.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.orderNumberTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.companyTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.branchTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.staffTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.jobTitleTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.customerNameTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.customerPhoneTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.customerAddressTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.deliveryDatePicker.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.memoTextBox.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.okButton.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cancelButton.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.orderDatePicker.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.orderNumberTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.companyTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.branchTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.staffTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.jobTitleTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.customerNameTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.customerPhoneTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.customerAddressTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.deliveryDatePicker.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.memoTextBox.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.okButton.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cancelButton.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.okButton.Click += new EventHandler(this.OkButton_Click);
			this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
		}
		/// <summary>
		/// Checks every field without stopping at the first failure, so all errors get an
		/// error-provider mark in one pass. Company, staff, job title and customer name are
		/// required. Order number, branch, phone, address and memo are checked only when non-empty.
		/// </summary>
		private bool ValidateInput()
		{
			bool result = true;
			// Length limits count EUC-JP bytes rather than characters. ASCII letters take one byte
			// and common kanji take two. For example, a 16-kanji company name is 32 bytes and
			// fails the 30-byte limit, while 30 ASCII letters pass.
			Encoding encoding = Encoding.GetEncoding("EUC-JP");
			if (!Information.IsDate(this.orderDatePicker.Value))
			{
				result = false;
				this.errorProvider.SetError(this.orderDatePicker, StringDecoder.Decode(""));
			}
			if (this.orderNumberTextBox.Text != string.Empty)
			{
				// Order number and phone must first pass SolarQuote.IsSingleByteString. The byte
				// limit is checked only when that passes, so each field gets one error message.
				if (!SolarQuote.IsSingleByteString(this.orderNumberTextBox.Text))
				{
					result = false;
					this.errorProvider.SetError(this.orderNumberTextBox, StringDecoder.Decode(""));
				}
				else if (encoding.GetByteCount(this.orderNumberTextBox.Text) > 10)
				{
					result = false;
					this.errorProvider.SetError(this.orderNumberTextBox, StringDecoder.Decode(""));
				}
			}
			if (this.companyTextBox.Text != string.Empty)
			{
				if (encoding.GetByteCount(this.companyTextBox.Text) > 30)
				{
					result = false;
					this.errorProvider.SetError(this.companyTextBox, StringDecoder.Decode(""));
				}
			}
			else
			{
				result = false;
				this.errorProvider.SetError(this.companyTextBox, StringDecoder.Decode(""));
			}
			// Optional field: an empty branch skips the check entirely.
			if (this.branchTextBox.Text != string.Empty && encoding.GetByteCount(this.branchTextBox.Text) > 30)
			{
				result = false;
				this.errorProvider.SetError(this.branchTextBox, StringDecoder.Decode(""));
			}
			if (this.staffTextBox.Text != string.Empty)
			{
				if (encoding.GetByteCount(this.staffTextBox.Text) > 20)
				{
					result = false;
					this.errorProvider.SetError(this.staffTextBox, StringDecoder.Decode(""));
				}
			}
			else
			{
				result = false;
				this.errorProvider.SetError(this.staffTextBox, StringDecoder.Decode(""));
			}
			if (this.jobTitleTextBox.Text != string.Empty)
			{
				if (encoding.GetByteCount(this.jobTitleTextBox.Text) > 60)
				{
					result = false;
					this.errorProvider.SetError(this.jobTitleTextBox, StringDecoder.Decode(""));
				}
			}
			else
			{
				result = false;
				this.errorProvider.SetError(this.jobTitleTextBox, StringDecoder.Decode(""));
			}
			if (this.customerNameTextBox.Text != string.Empty)
			{
				if (encoding.GetByteCount(this.customerNameTextBox.Text) > 20)
				{
					result = false;
					this.errorProvider.SetError(this.customerNameTextBox, StringDecoder.Decode(""));
				}
			}
			else
			{
				result = false;
				this.errorProvider.SetError(this.customerNameTextBox, StringDecoder.Decode(""));
			}
			if (this.customerPhoneTextBox.Text != string.Empty)
			{
				if (!SolarQuote.IsSingleByteString(this.customerPhoneTextBox.Text))
				{
					result = false;
					this.errorProvider.SetError(this.customerPhoneTextBox, StringDecoder.Decode(""));
				}
				else if (encoding.GetByteCount(this.customerPhoneTextBox.Text) > 15)
				{
					result = false;
					this.errorProvider.SetError(this.customerPhoneTextBox, StringDecoder.Decode(""));
				}
			}
			if (this.customerAddressTextBox.Text != string.Empty && encoding.GetByteCount(this.customerAddressTextBox.Text) > 60)
			{
				result = false;
				this.errorProvider.SetError(this.customerAddressTextBox, StringDecoder.Decode(""));
			}
			// Same check as the order date, applied to the delivery picker.
			if (!Information.IsDate(this.deliveryDatePicker.Value))
			{
				result = false;
				this.errorProvider.SetError(this.deliveryDatePicker, StringDecoder.Decode(""));
			}
			// Memo allows the most, 100 bytes, which is about 50 two-byte characters, matching its
			// multiline box.
			if (this.memoTextBox.Text != string.Empty && encoding.GetByteCount(this.memoTextBox.Text) > 100)
			{
				result = false;
				this.errorProvider.SetError(this.memoTextBox, StringDecoder.Decode(""));
			}
			return result;
		}
	}
}
