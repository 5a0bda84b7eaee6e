/*
 * Shows the specifications of one solar module product. After constructing the form with a
 * SolarQuote, the caller calls shohin with a model name and an id. shohin builds a PanelLayout
 * from the quote and copies its maker, name, size text, weight, maximum output, price and URL into
 * labels. The Load handler sets only the title, so a form shown without a shohin call displays
 * captions alone. The close button and Esc close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// 見積商品（太陽電池モジュール）の詳細表示フォーム
	/// </summary>
	public class DetailForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private SolarQuote _Quote = null;
		private Label label1;
		private Label makerLabel;
		private Label label2;
		private Label modelLabel;
		private Label label3;
		private Label sizeLabel;
		private Label label4;
		private Label weightLabel;
		private Label label5;
		private Label maxWattLabel;
		private Label label6;
		private Label priceLabel;
		private Label label7;
		private Label urlLabel;
		private Button closeButton;

		public DetailForm(SolarQuote quote)
		{
			InitializeComponent();
			this._Quote = quote;
		}
		/// <summary>
		/// 商品を表示する
		/// </summary>
		/// <param name="name">品番</param>
		/// <param name="id">メーカー</param>
		public void shohin(string name, string id)
		{
			// PanelLayout receives the quote, then id, then name, which is the reverse of shohin's
			// own parameter order.
			PanelLayout panel = new PanelLayout(this._Quote, id, name);
			this.makerLabel.Text = panel.Maker;
			this.modelLabel.Text = panel.Name;
			this.sizeLabel.Text = panel.SizeString;
			this.weightLabel.Text = panel.Weight.ToString();
			this.maxWattLabel.Text = panel.MaxWatt.ToString();
			// "#,##0" groups thousands with the current culture's separator and shows no decimals,
			// so 1234567 appears as 1,234,567.
			this.priceLabel.Text = panel.Price.ToString("#,##0");
			this.urlLabel.Text = panel.Url;
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DetailForm_Load(object sender, EventArgs e)
		{
			this.Text = Application.ProductName + " - 見積商品";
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
			this.label1 = new System.Windows.Forms.Label();
			this.makerLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.modelLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.sizeLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.weightLabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.maxWattLabel = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.priceLabel = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.urlLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "メーカー";
			this.makerLabel.Location = new System.Drawing.Point(100, 10);
			this.makerLabel.Name = "makerLabel";
			this.makerLabel.Size = new System.Drawing.Size(280, 20);
			this.makerLabel.TabIndex = 2;
			this.label2.Location = new System.Drawing.Point(10, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "名称";
			this.modelLabel.Location = new System.Drawing.Point(100, 35);
			this.modelLabel.Name = "modelLabel";
			this.modelLabel.Size = new System.Drawing.Size(280, 20);
			this.modelLabel.TabIndex = 4;
			this.label3.Location = new System.Drawing.Point(10, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "W×H";
			this.sizeLabel.Location = new System.Drawing.Point(100, 60);
			this.sizeLabel.Name = "sizeLabel";
			this.sizeLabel.Size = new System.Drawing.Size(280, 20);
			this.sizeLabel.TabIndex = 6;
			this.label4.Location = new System.Drawing.Point(10, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 20);
			this.label4.TabIndex = 7;
			this.label4.Text = "重量";
			this.weightLabel.Location = new System.Drawing.Point(100, 85);
			this.weightLabel.Name = "weightLabel";
			this.weightLabel.Size = new System.Drawing.Size(280, 20);
			this.weightLabel.TabIndex = 8;
			this.label5.Location = new System.Drawing.Point(10, 110);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 20);
			this.label5.TabIndex = 9;
			this.label5.Text = "最大発電量";
			this.maxWattLabel.Location = new System.Drawing.Point(100, 110);
			this.maxWattLabel.Name = "maxWattLabel";
			this.maxWattLabel.Size = new System.Drawing.Size(280, 20);
			this.maxWattLabel.TabIndex = 10;
			this.label6.Location = new System.Drawing.Point(10, 135);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 20);
			this.label6.TabIndex = 11;
			this.label6.Text = "単価";
			this.priceLabel.Location = new System.Drawing.Point(100, 135);
			this.priceLabel.Name = "priceLabel";
			this.priceLabel.Size = new System.Drawing.Size(280, 20);
			this.priceLabel.TabIndex = 12;
			this.label7.Location = new System.Drawing.Point(10, 160);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 20);
			this.label7.TabIndex = 13;
			this.label7.Text = "ホームページ";
			this.urlLabel.Location = new System.Drawing.Point(100, 160);
			this.urlLabel.Name = "urlLabel";
			this.urlLabel.Size = new System.Drawing.Size(280, 20);
			this.urlLabel.TabIndex = 14;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(310, 190);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(70, 25);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "閉じる";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(394, 226);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.makerLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.modelLabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.sizeLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.weightLabel);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.maxWattLabel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.priceLabel);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.urlLabel);
			this.Controls.Add(this.closeButton);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ホームForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.DetailForm_Load);
			this.ResumeLayout(false);
		}
	}
}
