/*
 * Shows a small fixed-size about box whose title and two labels are filled from the application's
 * product name and version when the form loads. Its single button closes the form and is both the
 * accept and cancel button, so Enter and Esc also close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// バージョン情報ダイアログ
	/// </summary>
	public class AboutDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label productLabel;
		private Label versionLabel;
		private Button button1;

		public AboutDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AboutDialog_Load(object sender, EventArgs e)
		{
			this.Text = Application.ProductName + " - バージョン情報";
			this.productLabel.Text = Application.ProductName;
			// The product name and version are read from the assembly's metadata through
			// Application, so this text follows the build without edits here.
			this.versionLabel.Text = "バージョン " + Application.ProductVersion;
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
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Nothing in this class assigns components, so this branch is skipped and only the
			// base form's disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.productLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.productLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.productLabel.Location = new System.Drawing.Point(10, 15);
			this.productLabel.Name = "productLabel";
			this.productLabel.Size = new System.Drawing.Size(270, 25);
			this.productLabel.TabIndex = 1;
			this.versionLabel.Location = new System.Drawing.Point(10, 45);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(270, 20);
			this.versionLabel.TabIndex = 2;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(210, 75);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 0;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(294, 111);
			this.Controls.Add(this.productLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.AboutDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
