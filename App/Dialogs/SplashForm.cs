/*
 * Borderless startup screen, kept out of the taskbar, that shows the product name and version with
 * edition, serial code, license key and expiration. The caller assigns those four strings through
 * write-only properties, while Load fills the title itself from the application's assembly
 * information.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// 起動画面
	/// </summary>
	public class SplashForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label titleLabel;
		private Label label1;
		private Label editionLabel;
		private Label label2;
		private Label serialCodeLabel;
		private Label label3;
		private Label licenseKeyLabel;
		private Label label4;
		private Label expirationLabel;

		public SplashForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Editionプロパティの設定
		/// </summary>
		public String Edition
		{
			// Each setter writes straight into a label, so values take effect whether set before
			// or after the form is shown.
			set { this.editionLabel.Text = value; }
		}
		/// <summary>
		/// SerialCodeプロパティの設定
		/// </summary>
		public String SerialCode
		{
			set { this.serialCodeLabel.Text = value; }
		}
		/// <summary>
		/// LicenseKeyプロパティの設定
		/// </summary>
		public String LicenseKey
		{
			set { this.licenseKeyLabel.Text = value; }
		}
		/// <summary>
		/// Expirationプロパティの設定
		/// </summary>
		public String Expiration
		{
			set { this.expirationLabel.Text = value; }
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SplashForm_Load(object sender, EventArgs e)
		{
			// ProductName and ProductVersion come from the assembly's attributes, so the title
			// needs no input from the caller.
			this.titleLabel.Text = Application.ProductName + " " + Application.ProductVersion;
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
			this.titleLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.editionLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.serialCodeLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.licenseKeyLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.expirationLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.titleLabel.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.titleLabel.Location = new System.Drawing.Point(20, 20);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(360, 30);
			this.titleLabel.TabIndex = 0;
			this.label1.Location = new System.Drawing.Point(20, 70);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "エディション";
			this.editionLabel.Location = new System.Drawing.Point(120, 70);
			this.editionLabel.Name = "editionLabel";
			this.editionLabel.Size = new System.Drawing.Size(260, 20);
			this.editionLabel.TabIndex = 2;
			this.label2.Location = new System.Drawing.Point(20, 95);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "シリアルコード";
			this.serialCodeLabel.Location = new System.Drawing.Point(120, 95);
			this.serialCodeLabel.Name = "serialCodeLabel";
			this.serialCodeLabel.Size = new System.Drawing.Size(260, 20);
			this.serialCodeLabel.TabIndex = 4;
			this.label3.Location = new System.Drawing.Point(20, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "ライセンスキー";
			this.licenseKeyLabel.Location = new System.Drawing.Point(120, 120);
			this.licenseKeyLabel.Name = "licenseKeyLabel";
			this.licenseKeyLabel.Size = new System.Drawing.Size(260, 20);
			this.licenseKeyLabel.TabIndex = 6;
			this.label4.Location = new System.Drawing.Point(20, 145);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.TabIndex = 7;
			this.label4.Text = "有効期限";
			this.expirationLabel.Location = new System.Drawing.Point(120, 145);
			this.expirationLabel.Name = "expirationLabel";
			this.expirationLabel.Size = new System.Drawing.Size(260, 20);
			this.expirationLabel.TabIndex = 8;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 190);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.editionLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.serialCodeLabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.licenseKeyLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.expirationLabel);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.SplashForm_Load);
			this.ResumeLayout(false);
		}
	}
}
