/*
 * Shows a fixed-size Windows Forms dialog that asks for a maker name, checks it when OK is
 * clicked, and leaves the result in the Cancel and MakerName properties for the caller. The caller
 * passes a first-entry flag and the list of names already registered, may set MakerName before
 * showing the form, then reads Cancel and MakerName after it closes. Load sets the title and then
 * attaches the button handlers. Validation requires a non-empty name that fits 30 bytes in code
 * page 932 and does not match a listed name case-insensitively; in edit mode an unchanged name is
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace App.Dialogs
{
	/// <summary>
	/// メーカー名入力ダイアログ
	/// </summary>
	public class MakerNameDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Starts true and is cleared only when OK passes validation, so the Cancel button or the
		/// window's close box both leave it true.
		/// </summary>
		private Boolean _Cancel = true;
		private Boolean _FirstEntry = false;
		private List<String> _MakerNameList = null;
		/// <summary>
		/// Filled by the MakerName setter; in edit mode, text equal to this value skips the
		/// duplicate check.
		/// </summary>
		private String _OldMakerName = String.Empty;
		private Label label1;
		private TextBox mkrTextBox;
		private Label label2;
		private Button button2;
		private Button button1;
		private ErrorProvider ep;
		private ToolTip toolTip1;

		/// <summary>
		/// Only the list reference is stored, and it is read each time OK is clicked; FirstEntry
		/// selects which duplicate rule CheckValue applies.
		/// </summary>
		public MakerNameDialog(Boolean FirstEntry,List<String> MakerNameList)
		{
			InitializeComponent();
			this._FirstEntry = FirstEntry;
			this._MakerNameList = MakerNameList;
		}
		/// <summary>
		/// Cancellプロパティの取得
		/// </summary>
		public Boolean Cancel
		{
			get { return this._Cancel; }
		}
		/// <summary>
		/// MakerNameプロパティの取得及び設定
		/// </summary>
		public String MakerName
		{
			get { return mkrTextBox.Text; }
			// Setting the name also records it as the old name, so in edit mode it must be set
			// before the dialog is shown.
			set
			{ 
				mkrTextBox.Text = value;
				this._OldMakerName = value;
			}
		}
		/// <summary>
		/// フォームLoadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MakerNameDialog_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + StringDecoder.Decode("２ﺕﵶﱳﭴ儎篪采");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// This runs in finally so that the buttons get their handlers even if setting the
				// title throws.
				this.Initialize();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// ＯＫボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void button1_Click(object sender, EventArgs e)
		{
			// On failure the dialog stays open and the ErrorProvider marks the text box with the
			// specific reason.
			if (this.CheckValue())
			{
				this._Cancel = false;
				this.Close();
			}
			else
			{
				MessageBox.Show("入力内容に誤りがあります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// キャンセルボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// 初期処理
		/// </summary>
		private void Initialize()
		{
			this.button1.Click += new EventHandler(this.button1_Click);
			this.button2.Click += new EventHandler(this.button2_Click);
		}
		/// <summary>
		/// 検証
		/// </summary>
		/// <returns></returns>
		private Boolean CheckValue()
		{
			Boolean retValue = true;
			SolarQuote.ClearErrorsRecursive(this.ep, this);
			// The length limit counts code page 932 bytes: a full-width character takes 2 and
			// ASCII takes 1, so 15 full-width characters (30 bytes) pass, 16 (32 bytes) fail, and
			// 30 ASCII letters pass.
			if (mkrTextBox.Text == String.Empty)
			{
				retValue = false;
				this.ep.SetError(this.mkrTextBox, Resources.S0312);//メーカー名を入力して下さい。
			}
			else if (Encoding.GetEncoding(932).GetByteCount(this.mkrTextBox.Text) > 30)
			{
				retValue = false;
				this.ep.SetError(this.mkrTextBox, Resources.S0313);//メーカー名の全角文字数は１５文字以内で入力して下さい。
			}
			// Returning here shows only the format error and skips the list scan.
			if (!retValue)
			{
				return retValue;
			}
			if (this._FirstEntry)
			{
				// Both sides are upper-cased, so "abc" matches "ABC"; the scan stops at the first
				// match.
				for (Int32 i = 0; i < this._MakerNameList.Count; i++)
				{
					if (mkrTextBox.Text.ToUpper() == this._MakerNameList[i].ToUpper())
					{
						retValue = false;
						this.ep.SetError(this.mkrTextBox, Resources.S0314);//既に登録されているメーカー名には変更できません。
						break;
					}
				}
			}
			else
			{
				// This comparison is case-sensitive, so a change in letter case alone does not
				// take this exit and is still checked against the list.
				if (this.mkrTextBox.Text == this._OldMakerName)
				{
					return retValue;
				}
				for (Int32 i = 0; i < this._MakerNameList.Count; i++)
				{
					if (mkrTextBox.Text.ToUpper() == this._MakerNameList[i].ToUpper())
					{
						this.ep.SetError(this.mkrTextBox, Resources.S0316);//指定したメーカー名は既に登録されています。
						return false;
					}
				}
			}
			return retValue;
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakerNameDialog));
			this.label1 = new System.Windows.Forms.Label();
			this.mkrTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.ep = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(149, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "メーカー名を入力して下さい。";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mkrTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.mkrTextBox.Location = new System.Drawing.Point(70, 35);
			this.mkrTextBox.Name = "mkrTextBox";
			this.mkrTextBox.Size = new System.Drawing.Size(210, 19);
			this.mkrTextBox.TabIndex = 0;
			this.toolTip1.SetToolTip(this.mkrTextBox, StringDecoder.Decode("ﾞﹻﵼﱹ倅㖕坣喞㡓㥽㩛㬃"));
			this.label2.Location = new System.Drawing.Point(10, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "メーカー名";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button2.CausesValidation = false;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(210, 65);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(70, 25);
			this.button2.TabIndex = 2;
			this.button2.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.toolTip1.SetToolTip(this.button2, "入力を取り消します。");
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(135, 65);
			this.button1.Name = StringDecoder.Decode("gŰɭ͍Ѫ");
			this.button1.Size = new System.Drawing.Size(70, 25);
			this.button1.TabIndex = 1;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.toolTip1.SetToolTip(this.button1, "入力を確定します。");
			this.ep.ContainerControl = this;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 101);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mkrTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MakerNameDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.MakerNameDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
