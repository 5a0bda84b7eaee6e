/*
 * Collects a string, a rotation angle and a font for text placed on a drawing. Callers preset
 * DrawingText, DrawingAngle and DrawingFont, show the form, and read them back when Cancel is
 * false, which only the OK button brings about.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// 文字入力ダイアログ
	/// </summary>
	public class TextDrawingDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Boolean _Cancel = true;
		private Label label1;
		private TextBox textTextBox;
		private Label label2;
		private NumericUpDown angleBox;
		private Button fontButton;
		private Button button2;
		private Button button1;
		private FontDialog fontDialog;

		public TextDrawingDialog()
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
		/// DrawingTextプロパティの取得及び設定
		/// </summary>
		public String DrawingText
		{
			get { return this.textTextBox.Text; }
			set { this.textTextBox.Text = value; }
		}
		/// <summary>
		/// DrawingAngleプロパティの取得及び設定
		/// </summary>
		public Single DrawingAngle
		{
			get { return (Single)this.angleBox.Value; }
			// The angle box allows -360 to 360 with one decimal place, so a value outside that
			// range makes this setter throw ArgumentOutOfRangeException.
			set { this.angleBox.Value = (Decimal)value; }
		}
		/// <summary>
		/// DrawingFontプロパティの取得及び設定
		/// </summary>
		public Font DrawingFont
		{
			// The font is held by the FontDialog, so a font chosen there stays even if this form
			// is later cancelled.
			get { return this.fontDialog.Font; }
			set { this.fontDialog.Font = value; }
		}
		/// <summary>
		/// フォントボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fontButton_Click(object sender, EventArgs e)
		{
			// The result is ignored; if the user cancels the font dialog, its Font keeps the
			// previous value.
			this.fontDialog.ShowDialog();
		}
		/// <summary>
		/// ＯＫボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, EventArgs e)
		{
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
			this.textTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.angleBox = new System.Windows.Forms.NumericUpDown();
			this.fontButton = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			((System.ComponentModel.ISupportInitialize)(this.angleBox)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 20);
			this.label1.TabIndex = 5;
			this.label1.Text = "文字";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.textTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textTextBox.Location = new System.Drawing.Point(60, 10);
			this.textTextBox.Name = "textTextBox";
			this.textTextBox.Size = new System.Drawing.Size(220, 19);
			this.textTextBox.TabIndex = 0;
			this.label2.Location = new System.Drawing.Point(10, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "角度";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.angleBox.DecimalPlaces = 1;
			this.angleBox.Location = new System.Drawing.Point(60, 35);
			this.angleBox.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
			this.angleBox.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
			this.angleBox.Name = "angleBox";
			this.angleBox.Size = new System.Drawing.Size(60, 19);
			this.angleBox.TabIndex = 1;
			this.angleBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.fontButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fontButton.Location = new System.Drawing.Point(180, 33);
			this.fontButton.Name = "fontButton";
			this.fontButton.Size = new System.Drawing.Size(100, 23);
			this.fontButton.TabIndex = 2;
			this.fontButton.Text = "フォント...";
			this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
			this.button2.CausesValidation = false;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(210, 65);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 25);
			this.button2.TabIndex = 4;
			this.button2.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(135, 65);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 3;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(294, 101);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.angleBox);
			this.Controls.Add(this.fontButton);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextDrawingDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.angleBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
