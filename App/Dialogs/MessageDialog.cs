/*
 * Shows a read-only, scrollable message under a prompt label, with an OK button and a Cancel
 * button that can be hidden. Callers set Prompt, Message and ShowCancelButton before showing it,
 * and both buttons just close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// メッセージ表示ダイアログ
	/// </summary>
	public class MessageDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label promptLabel;
		private TextBox messageTextBox;
		private Button button2;
		private Button button1;

		public MessageDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Promptプロパティの設定
		/// </summary>
		public String Prompt
		{
			set { this.promptLabel.Text = value; }
		}
		/// <summary>
		/// ShowCancelButtonプロパティの設定
		/// </summary>
		public Boolean ShowCancelButton
		{
			set { this.button2.Visible = value; }
		}
		/// <summary>
		/// Messageプロパティの設定
		/// </summary>
		public String Message
		{
			set { this.messageTextBox.Text = value; }
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MessageDialog_Load(object sender, EventArgs e)
		{
			// The caption is always the application's product name, not a per-message title.
			this.Text = Application.ProductName;
		}
		/// <summary>
		/// ＯＫボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// キャンセルボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button2_Click(object sender, EventArgs e)
		{
			// Cancel closes the form just as OK does; what differs is the DialogResult of Cancel
			// that InitializeComponent gives this button.
			this.Close();
		}
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null here and only the
			// base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.promptLabel = new System.Windows.Forms.Label();
			this.messageTextBox = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.promptLabel.AutoSize = true;
			this.promptLabel.Location = new System.Drawing.Point(10, 10);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.Size = new System.Drawing.Size(0, 12);
			this.promptLabel.TabIndex = 3;
			this.messageTextBox.Location = new System.Drawing.Point(10, 30);
			this.messageTextBox.Multiline = true;
			this.messageTextBox.Name = "messageTextBox";
			this.messageTextBox.ReadOnly = true;
			this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.messageTextBox.Size = new System.Drawing.Size(370, 150);
			this.messageTextBox.TabIndex = 4;
			this.messageTextBox.TabStop = false;
			this.button2.CausesValidation = false;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(310, 190);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 25);
			this.button2.TabIndex = 1;
			this.button2.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(235, 190);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 0;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(394, 226);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.messageTextBox);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.MessageDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
