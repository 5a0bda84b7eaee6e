/*
 * Shows a fixed help text file in a read-only, unwrapped, scrollable text box. On Load it builds a
 * path under the startup folder. If the file exists it reads the whole file as Shift_JIS;
 * otherwise the path is shown with a not-found message. Read errors appear in a warning box and
 * leave the text box empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// ヘルプ表示ダイアログ
	/// </summary>
	public class HelpDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private TextBox helpTextBox;
		private Button closeButton;

		public HelpDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// フォームLoadイベント（ヘルプファイルを表示する）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HelpDialog_Load(object sender, EventArgs e)
		{
			try
			{
				this.Text = Application.ProductName + " - ヘルプ";
				String info_cad_path =
					Application.StartupPath + "\\A-社員mfc\\1-common\\info\\info_cad.txt";
				// File.Exists also returns false when the path cannot be accessed, so an
				// unreadable folder shows the not-found message.
				if (File.Exists(info_cad_path))
				{
					this.helpTextBox.Text = File.ReadAllText(info_cad_path, Encoding.GetEncoding("shift_jis"));
				}
				else
				{
					// The full path is shown so the user can see exactly where the file was
					// expected.
					this.helpTextBox.Text = info_cad_path + "が見つかりません。";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// 閉じるボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void closeButton_Click(object sender, EventArgs e)
		{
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
			this.helpTextBox = new System.Windows.Forms.TextBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.helpTextBox.Location = new System.Drawing.Point(10, 10);
			this.helpTextBox.Multiline = true;
			this.helpTextBox.Name = "helpTextBox";
			this.helpTextBox.ReadOnly = true;
			this.helpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.helpTextBox.Size = new System.Drawing.Size(560, 380);
			this.helpTextBox.TabIndex = 1;
			this.helpTextBox.TabStop = false;
			this.helpTextBox.WordWrap = false;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(500, 400);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(70, 25);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "閉じる";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(580, 435);
			this.Controls.Add(this.helpTextBox);
			this.Controls.Add(this.closeButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.HelpDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
