/*
 * Shows a progress bar under a fixed waiting message, with no control box. The caller sets PgbMin
 * and PgbMax, then advances PgbValue as work proceeds, and may show or hide the cancel button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// 進捗表示ダイアログ
	/// </summary>
	public class ProgressDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private ProgressBar progressBar;
		private Button button2;

		public ProgressDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// ShowCancelButtonプロパティの設定
		/// </summary>
		public Boolean ShowCancelButton
		{
			set { this.button2.Visible = value; }
		}
		/// <summary>
		/// PgbMinプロパティの設定
		/// </summary>
		public Int32 PgbMin
		{
			set { this.progressBar.Minimum = value; }
		}
		/// <summary>
		/// PgbMaxプロパティの設定
		/// </summary>
		public Int32 PgbMax
		{
			set { this.progressBar.Maximum = value; }
		}
		/// <summary>
		/// PgbValueプロパティの取得及び設定
		/// </summary>
		public Int32 PgbValue
		{
			get { return this.progressBar.Value; }
			// ProgressBar.Value must lie between Minimum and Maximum, so set the range first; a
			// value outside it makes this setter throw ArgumentOutOfRangeException.
			set { this.progressBar.Value = value; }
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProgressDialog_Load(object sender, EventArgs e)
		{
			// The caption is the product name, as in the other dialogs.
			this.Text = Application.ProductName;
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
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(113, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "処理中です。お待ち下さい。";
			this.progressBar.Location = new System.Drawing.Point(10, 30);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(300, 20);
			this.progressBar.TabIndex = 1;
			this.button2.CausesValidation = false;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(240, 60);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 25);
			this.button2.TabIndex = 0;
			this.button2.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 96);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.button2);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.ProgressDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
