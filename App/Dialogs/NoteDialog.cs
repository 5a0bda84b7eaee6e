/*
 * Displays a read-only, scrollable block of explanatory text with a single Close button; callers
 * set Title and Note before showing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// 説明文表示ダイアログ
	/// </summary>
	public class NoteDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private TextBox noteTextBox;
		private Button closeButton;

		public NoteDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Titleプロパティの設定
		/// </summary>
		public String Title
		{
			set { this.Text = value; }
		}
		/// <summary>
		/// Noteプロパティの設定
		/// </summary>
		public String Note
		{
			// A multiline TextBox breaks lines only at CRLF, so each bare LF is widened to CRLF; a
			// null Note throws here because Replace is called on it.
			set { this.noteTextBox.Text = value.Replace("\n", "\r\n"); }
		}
		/// <summary>
		/// 閉じるボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void closeButton_Click(object sender, EventArgs e)
		{
			// Pressing Esc also arrives here, since this button is the form's CancelButton.
			this.Close();
		}
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.noteTextBox = new System.Windows.Forms.TextBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.noteTextBox.Location = new System.Drawing.Point(10, 10);
			this.noteTextBox.Multiline = true;
			this.noteTextBox.Name = "noteTextBox";
			this.noteTextBox.ReadOnly = true;
			this.noteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.noteTextBox.Size = new System.Drawing.Size(460, 250);
			this.noteTextBox.TabIndex = 1;
			this.noteTextBox.TabStop = false;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(400, 270);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(70, 25);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "閉じる";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(480, 305);
			this.Controls.Add(this.noteTextBox);
			this.Controls.Add(this.closeButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NoteDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
