/*
 * Displays license and user details next to the product name and version. Edition, serial code,
 * license key and expiration date come from static members of SolarQuote, while company, branch
 * and user name come from the instance passed to the constructor. All labels are filled in the
 * Load handler inside one try block, so a failing getter shows a warning and leaves every later
 * label blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// バージョン情報（ライセンス・使用者）表示フォーム
	/// </summary>
	public class AboutForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private SolarQuote _Quote = null;
		private Label productLabel;
		private Label label1;
		private Label editionLabel;
		private Label label2;
		private Label serialCodeLabel;
		private Label label3;
		private Label licenseKeyLabel;
		private Label label4;
		private Label expirationLabel;
		private Label label5;
		private Label companyLabel;
		private Label label6;
		private Label userLabel;
		private Button button1;

		public AboutForm(SolarQuote quote)
		{
			InitializeComponent();
			// The quote is stored before Load fires, so the Load handler can read it; a null quote
			// makes the company line throw into the catch below.
			this._Quote = quote;
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AboutForm_Load(object sender, EventArgs e)
		{
			try
			{
				this.Text = Application.ProductName + " - バージョン情報";
				this.productLabel.Text = Application.ProductName + " " + Application.ProductVersion;
				this.editionLabel.Text = SolarQuote.Edition;
				this.serialCodeLabel.Text = SolarQuote.SerialCode;
				this.licenseKeyLabel.Text = SolarQuote.LicenseKey;
				// In this format string, "/" is the current culture's date separator rather than a
				// literal slash, so the shown separator can differ between cultures.
				this.expirationLabel.Text = SolarQuote.ExpirationDate.ToString("yyyy/MM/dd");
				this.companyLabel.Text = this._Quote.MyCompany + " " + this._Quote.MyBranch;
				this.userLabel.Text = this._Quote.MyName;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.productLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.editionLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.serialCodeLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.licenseKeyLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.expirationLabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.companyLabel = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.userLabel = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.productLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.productLabel.Location = new System.Drawing.Point(10, 10);
			this.productLabel.Name = "productLabel";
			this.productLabel.Size = new System.Drawing.Size(370, 25);
			this.productLabel.TabIndex = 1;
			this.label1.Location = new System.Drawing.Point(10, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "エディション";
			this.editionLabel.Location = new System.Drawing.Point(110, 45);
			this.editionLabel.Name = "editionLabel";
			this.editionLabel.Size = new System.Drawing.Size(270, 20);
			this.editionLabel.TabIndex = 3;
			this.label2.Location = new System.Drawing.Point(10, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "シリアルコード";
			this.serialCodeLabel.Location = new System.Drawing.Point(110, 70);
			this.serialCodeLabel.Name = "serialCodeLabel";
			this.serialCodeLabel.Size = new System.Drawing.Size(270, 20);
			this.serialCodeLabel.TabIndex = 5;
			this.label3.Location = new System.Drawing.Point(10, 95);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "ライセンスキー";
			this.licenseKeyLabel.Location = new System.Drawing.Point(110, 95);
			this.licenseKeyLabel.Name = "licenseKeyLabel";
			this.licenseKeyLabel.Size = new System.Drawing.Size(270, 20);
			this.licenseKeyLabel.TabIndex = 7;
			this.label4.Location = new System.Drawing.Point(10, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.TabIndex = 8;
			this.label4.Text = "有効期限";
			this.expirationLabel.Location = new System.Drawing.Point(110, 120);
			this.expirationLabel.Name = "expirationLabel";
			this.expirationLabel.Size = new System.Drawing.Size(270, 20);
			this.expirationLabel.TabIndex = 9;
			this.label5.Location = new System.Drawing.Point(10, 145);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 20);
			this.label5.TabIndex = 10;
			this.label5.Text = "会社名";
			this.companyLabel.Location = new System.Drawing.Point(110, 145);
			this.companyLabel.Name = "companyLabel";
			this.companyLabel.Size = new System.Drawing.Size(270, 20);
			this.companyLabel.TabIndex = 11;
			this.label6.Location = new System.Drawing.Point(10, 170);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.TabIndex = 12;
			this.label6.Text = "使用者";
			this.userLabel.Location = new System.Drawing.Point(110, 170);
			this.userLabel.Name = "userLabel";
			this.userLabel.Size = new System.Drawing.Size(270, 20);
			this.userLabel.TabIndex = 13;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(310, 200);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 0;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(394, 236);
			this.Controls.Add(this.productLabel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.editionLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.serialCodeLabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.licenseKeyLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.expirationLabel);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.companyLabel);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.userLabel);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.AboutForm_Load);
			this.ResumeLayout(false);
		}
	}
}
