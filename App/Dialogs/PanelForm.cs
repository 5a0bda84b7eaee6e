/*
 * Lets the user tick which solar-module maker and model pairs from the quote go on the estimate
 * list. The constructor stores the quote, Load fills the checked list from it, and after closing
 * the caller reads Cancel, then List for the ticked pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// 見積一覧に載せる太陽電池モジュールの選択フォーム
	/// </summary>
	public class PanelForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Only button1_Click clears this, so closing by Cancel, Esc or the close box all report
		/// cancelled.
		/// </summary>
		private Boolean _Cancel = true;
		private SolarQuote _Quote = null;
		private Label label1;
		private CheckedListBox panelListBox;
		private Button button2;
		private Button button1;

		public PanelForm(SolarQuote quote)
		{
			InitializeComponent();
			this._Quote = quote;
		}
		/// <summary>
		/// Cancelプロパティの取得
		/// </summary>
		public Boolean Cancel
		{
			get { return this._Cancel; }
		}
		/// <summary>
		/// Listプロパティの取得（"メーカー,品番|メーカー,品番…"）
		/// </summary>
		public String List
		{
			get
			{
				List<String> items = new List<String>();
				foreach (Object item in this.panelListBox.CheckedItems)
				{
					items.Add(item.ToString());
				}
				// Ticked items are joined by a bar in display order; e.g. ticking "A,1" and "B,2"
				// gives "A,1|B,2", and ticking nothing gives an empty string.
				return String.Join("|", items.ToArray());
			}
		}
		/// <summary>
		/// フォームLoadイベント（メーカーごとのモジュールを一覧にする）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PanelForm_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + " - 見積一覧";
				// Makers come from the quote's distinct values under a decoded key, and each
				// maker's models from the same key filtered by that maker, so every row is one
				// maker,model pair.
				foreach (String maker in this._Quote.GetDistinctProductNames(StringDecoder.Decode("夭靻卌ﲎﮜ慠輦")))
				{
					foreach (String model in this._Quote.GetFilteredProductNames(StringDecoder.Decode("夭靻卌ﲎﮜ慠輦"), maker))
					{
						this.panelListBox.Items.Add(maker + "," + model);
					}
				}
			}
			catch (Exception ex)
			{
				// A failure while reading the quote is shown as a warning, and rows added before
				// it stay in the list.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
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
			this.panelListBox = new System.Windows.Forms.CheckedListBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(221, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "見積一覧に載せるモジュールを選んで下さい。";
			this.panelListBox.CheckOnClick = true;
			this.panelListBox.Location = new System.Drawing.Point(10, 30);
			this.panelListBox.Name = "panelListBox";
			this.panelListBox.Size = new System.Drawing.Size(320, 214);
			this.panelListBox.TabIndex = 0;
			this.button2.CausesValidation = false;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(260, 255);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 25);
			this.button2.TabIndex = 2;
			this.button2.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(185, 255);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 1;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(344, 291);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panelListBox);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PanelForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.PanelForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
