/*
 * Writes a scaled DXF drawing of the current quote. The user picks the scale denominator n, from 1
 * to 1000 with a default of 100. OK builds a CadDrawing with the quote's CAD setting and that
 * scale. A SiteSheetDrawer then draws the title block and everything else from the canvas into it.
 * The result is exported with 図面ひな形.dxf from the startup folder to a .dxf beside the source file.
 * On any exception a warning is shown and the form stays open; on success the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Drawing;

namespace App.Dialogs
{
	/// <summary>
	/// 縮尺図面（DXF）出力ダイアログ
	/// </summary>
	public class ExportForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private SolarQuote quote = null;
		private DrawingCanvas canvas = null;
		private string sourceFileName = string.Empty;
		private Label label1;
		private NumericUpDown scaleUpDown;
		private Button button2;
		private Button button1;

		public ExportForm(SolarQuote quote, DrawingCanvas canvas, string fileName)
		{
			InitializeComponent();
			this.quote = quote;
			this.canvas = canvas;
			this.sourceFileName = fileName;
		}
		/// <summary>
		/// DrawingScaleプロパティの取得及び設定（縮尺 1/n のn）
		/// </summary>
		public float DrawingScale
		{
			// The setter converts to decimal, and a value below 1 or above 1000 makes
			// NumericUpDown throw ArgumentOutOfRangeException.
			get { return (float)this.scaleUpDown.Value; }
			set { this.scaleUpDown.Value = (decimal)value; }
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExportForm_Load(object sender, EventArgs e)
		{
			this.Text = Application.ProductName + " - 縮尺図面";
		}
		/// <summary>
		/// ＯＫボタンクリックイベント：図面を描いて案件ファイルと同じ名前のDXFファイルに書き出す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, EventArgs e)
		{
			CadDrawing drawing = null;
			SiteSheetDrawer drawer = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				drawing = new CadDrawing();
				drawing.CadSystem = this.quote.Cad;
				drawing.Scale = this.DrawingScale;
				drawer = new SiteSheetDrawer(this.quote, this.canvas);
				drawer.Drawing = drawing;
				// The drawing and the drawer both get the same scale, so they must be set from the
				// same property.
				drawer.Scale = this.DrawingScale;
				drawer.DrawTitleBlock();
				drawer.DrawAll();
				// ChangeExtension replaces only the extension, so C:\work\site.abc is written as
				// C:\work\site.dxf in the same folder.
				drawing.ExportDrawing(Application.StartupPath + @"\図面ひな形.dxf", Path.ChangeExtension(this.sourceFileName, ".dxf"));
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// This runs on success and on failure, disposing the drawer before the drawing it
				// writes into and then restoring the cursor.
				if (drawer != null) drawer.Dispose();
				if (drawing != null) drawing.Dispose();
				this.Cursor = Cursors.Default;
			}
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
			this.scaleUpDown = new System.Windows.Forms.NumericUpDown();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.scaleUpDown)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(10, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "縮尺 1 /";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.scaleUpDown.Location = new System.Drawing.Point(70, 15);
			this.scaleUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.scaleUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.scaleUpDown.Name = "scaleUpDown";
			this.scaleUpDown.Size = new System.Drawing.Size(130, 19);
			this.scaleUpDown.TabIndex = 0;
			this.scaleUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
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
			this.Controls.Add(this.scaleUpDown);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ExportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.scaleUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
