/*
 * Lets the user pick a single date. The caller shows the form, then reads Cancel to learn whether
 * OK was pressed and reads Date for the chosen day. Cancel starts true and only the OK handler
 * clears it, so closing through the Cancel button, Esc or the window's close box all report
 * cancellation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// 日付入力ダイアログ
	/// </summary>
	public class DateDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Boolean _Cancel = true;
		private Label label1;
		private DateTimePicker datePicker;
		private Button button2;
		private Button button1;

		public DateDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Cancelプロパティの取得
		/// </summary>
		public Boolean Cancel
		{
			get { return this._Cancel; }
		}
		/// <summary>
		/// Dateプロパティの取得
		/// </summary>
		public DateTime Date
		{
			// Only the date part is returned, so a picker value of 15:30 on some day yields that
			// same day at 00:00.
			get { return this.datePicker.Value.Date; }
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DateDialog_Load(object sender, EventArgs e)
		{
			this.Text = Application.ProductName + " - 発行日";
		}
		/// <summary>
		/// ＯＫボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, EventArgs e)
		{
			// OK carries no DialogResult, so this flag is the only record that the date was
			// confirmed.
			this._Cancel = false;
			this.Close();
		}
		/// <summary>
		/// キャンセルボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button2_Click(object sender, EventArgs e)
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
			this.label1 = new System.Windows.Forms.Label();
			this.datePicker = new System.Windows.Forms.DateTimePicker();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(10, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "発行日";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datePicker.Location = new System.Drawing.Point(70, 15);
			this.datePicker.Name = "datePicker";
			this.datePicker.Size = new System.Drawing.Size(130, 19);
			this.datePicker.TabIndex = 0;
			this.button2.CausesValidation = false;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(130, 45);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 25);
			this.button2.TabIndex = 2;
			this.button2.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(55, 45);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 1;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(214, 81);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.datePicker);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DateDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.DateDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
