/*
 * Edits the series, name and value of a LineAnnotation in a small dialog. The constructor fills
 * the series list from the quote. Setting Object copies the annotation's stored entries into the
 * controls and reloads the name list for that series. Reading Object writes the control text back
 * into the same annotation. Event handlers are wired only in Load, so the Object setter calls the
 * series handler itself. OK validates the input and clears the cancel flag before closing, and any
 * other way of closing leaves Cancel true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using App.Drawing;
using App.Dialogs;

namespace App.Dialogs
{
	public class EditDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.ComboBox nameComboBox;
		private System.Windows.Forms.ComboBox seriesComboBox;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label seriesLabel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.TextBox valueTextBox;
		private System.Windows.Forms.Label valueLabel;
		private SolarQuote quote = null;
		private App.Drawing.LineAnnotation annotation = null;
		/// <summary>
		/// A value of -1 gives the new-entry title in Load; any other value is shown in the title.
		/// </summary>
		private int index = -1;
		/// <summary>
		/// Only a successful OK sets this to false, so the Close button and the window frame both
		/// report a cancel.
		/// </summary>
		private bool cancel = true;
		private System.ComponentModel.IContainer components = null;

		public EditDialog(SolarQuote quote)
		{
			InitializeComponent();
			this.quote = quote;
			seriesComboBox.Items.AddRange(this.quote.GetDistinctProductNames(StringDecoder.Decode("枴勱")));
		}

		public bool Cancel
		{
			get
			{
				return cancel;
			}
		}

		public int Index
		{
			set
			{
				index = value;
			}
		}

		/// <summary>
		/// The getter writes into the same instance the setter received and returns that instance.
		/// </summary>
		public LineAnnotation Object
		{
			get
			{
				annotation.Name = nameComboBox.Text;
				annotation.Info.Put(StringDecoder.Decode("Hťɨͧѳ"), seriesComboBox.Text);
				annotation.Info.Put("", valueTextBox.Text);
				return annotation;
			}
			set
			{
				annotation = value;

				if (annotation.Info.ContainsKey(StringDecoder.Decode("Hťɨͧѳ")))
				{
					seriesComboBox.Text = annotation.Info[StringDecoder.Decode("Hťɨͧѳ")].ToString();
					// The handler is called directly because it is not yet attached when Object is
					// set before Load. It reloads the name list for this series before the name is
					// filled in.
					SeriesComboBox_SelectedIndexChanged(seriesComboBox, new EventArgs());
				}
				nameComboBox.Text = annotation.Name;

				if (annotation.Info.ContainsKey(""))
				{
					valueTextBox.Text = annotation.Info[""].ToString();
				}
				else
				{
					// With no stored value, the field falls back to the annotation's computed
					// length.
					valueTextBox.Text = annotation.Length().ToString(StringDecoder.Decode("1"));
				}
			}
		}

		/// <summary>
		/// AttachEvents sits in finally, so the handlers are wired even if building the title
		/// throws. For example, Index 3 puts "3" inside the title's brackets.
		/// </summary>
		private void EditDialog_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				if (index == -1)
				{
					this.Text = Application.ProductName + StringDecoder.Decode("9暴凱");
				}
				else
				{
					this.Text = Application.ProductName + "の変更(" + index.ToString() + StringDecoder.Decode("(");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				AttachEvents();
				this.Cursor = Cursors.Default;
			}
		}

		private void SeriesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				nameComboBox.Items.Clear();
				// The name list is cleared and refilled with the names that match the current
				// series text. A failure is shown as a warning and does not escape.
				nameComboBox.Items.AddRange(quote.GetFilteredProductNames(StringDecoder.Decode("枴勱"), seriesComboBox.Text));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// On failure the dialog stays open with error markers beside the bad fields.
			if (ValidateInput() == false)
			{
				MessageBox.Show("入力項目に誤りがあります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				cancel = false;
				Close();
			}
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void AttachEvents()
		{
			seriesComboBox.SelectedIndexChanged += new System.EventHandler(SeriesComboBox_SelectedIndexChanged);
			okButton.Click += new System.EventHandler(OkButton_Click);
			closeButton.Click += new System.EventHandler(CloseButton_Click);
		}

		/// <summary>
		/// Old markers are cleared first. All three checks then run without stopping early, so
		/// every bad field is marked. For example, "abc" fails the numeric check, "0" or "-2.5"
		/// fails the positive check, and "12.5" passes.
		/// </summary>
		private bool ValidateInput()
		{
			bool valid = true;
			SolarQuote.ClearErrorsRecursive(errorProvider, this);

			if (seriesComboBox.Text == "")
			{
				valid = false;
				errorProvider.SetError(seriesComboBox, "シリアル番号を入力してください。");
			}
			if (nameComboBox.Text == "")
			{
				valid = false;
				errorProvider.SetError(nameComboBox, "品目を入力してください。");
			}
			if (Information.IsNumeric(valueTextBox.Text) == false)
			{
				valid = false;
				errorProvider.SetError(valueTextBox, "重量を入力してください。");
			}
			else
			{
				float value = Convert.ToSingle(valueTextBox.Text);
				if (value <= 0)
				{
					valid = false;
					errorProvider.SetError(valueTextBox, "重量を正しく入力してください。");
				}
			}
			return valid;
		}

		#region Windows フォーム デザイナで生成されたコード 
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDialog));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.closeButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.nameComboBox = new System.Windows.Forms.ComboBox();
			this.seriesComboBox = new System.Windows.Forms.ComboBox();
			this.valueTextBox = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.seriesLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.messageLabel = new System.Windows.Forms.Label();
			this.valueLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.CausesValidation = false;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(215, 115);
			this.closeButton.Name = "";
			this.closeButton.Size = new System.Drawing.Size(70, 25);
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.toolTip.SetToolTip(this.closeButton, "このプログラムを閉じます。");
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(140, 115);
			this.okButton.Name = StringDecoder.Decode("gŰɭ͍Ѫ");
			this.okButton.Size = new System.Drawing.Size(70, 25);
			this.okButton.TabIndex = 3;
			this.okButton.Text = StringDecoder.Decode("MŊ");
			this.toolTip.SetToolTip(this.okButton, "このプログラムを閉じます。");
			// 
			// nameComboBox
			// 
			this.nameComboBox.FormattingEnabled = true;
			this.nameComboBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.nameComboBox.Location = new System.Drawing.Point(75, 60);
			this.nameComboBox.Name = "";
			this.nameComboBox.Size = new System.Drawing.Size(180, 20);
			this.nameComboBox.TabIndex = 1;
			this.toolTip.SetToolTip(this.nameComboBox, StringDecoder.Decode("裷嗈嘅㎕鑾枛㙓㝽㡛㤃"));
			// 
			// seriesComboBox
			// 
			this.seriesComboBox.FormattingEnabled = true;
			this.seriesComboBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.seriesComboBox.Location = new System.Drawing.Point(75, 35);
			this.seriesComboBox.Name = "";
			this.seriesComboBox.Size = new System.Drawing.Size(180, 20);
			this.seriesComboBox.TabIndex = 0;
			this.toolTip.SetToolTip(this.seriesComboBox, StringDecoder.Decode("ﾞﹻﵼﱹ倅㖕陾斛㡓㥽㩛㬃"));
			// 
			// valueTextBox
			// 
			this.valueTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.valueTextBox.Location = new System.Drawing.Point(75, 85);
			this.valueTextBox.Name = "";
			this.valueTextBox.Size = new System.Drawing.Size(80, 19);
			this.valueTextBox.TabIndex = 2;
			this.valueTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.valueTextBox, "");
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// seriesLabel
			// 
			this.seriesLabel.Location = new System.Drawing.Point(15, 35);
			this.seriesLabel.Name = "";
			this.seriesLabel.Size = new System.Drawing.Size(60, 20);
			this.seriesLabel.TabIndex = 6;
			this.seriesLabel.Text = "番号";
			this.seriesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(15, 60);
			this.nameLabel.Name = "";
			this.nameLabel.Size = new System.Drawing.Size(60, 20);
			this.nameLabel.TabIndex = 7;
			this.nameLabel.Text = StringDecoder.Decode("裹嗂嘏̻");
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Location = new System.Drawing.Point(10, 10);
			this.messageLabel.Name = "";
			this.messageLabel.Size = new System.Drawing.Size(137, 12);
			this.messageLabel.TabIndex = 5;
			this.messageLabel.Text = "登録内容を入力してください。";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// valueLabel
			// 
			this.valueLabel.Location = new System.Drawing.Point(15, 85);
			this.valueLabel.Name = "";
			this.valueLabel.Size = new System.Drawing.Size(60, 20);
			this.valueLabel.TabIndex = 8;
			this.valueLabel.Text = "重量";
			this.valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EditDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 151);
			this.Controls.Add(this.valueTextBox);
			this.Controls.Add(this.valueLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.nameComboBox);
			this.Controls.Add(this.seriesComboBox);
			this.Controls.Add(this.seriesLabel);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.messageLabel);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.EditDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
