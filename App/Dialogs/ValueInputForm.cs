/*
 * Shows a small dialog where the user types one non-negative decimal, then confirms with OK or
 * leaves with Cancel. The click and Enter-key handlers are attached by AddHandlers when the form
 * loads, not in InitializeComponent. OK runs ValidateInput and clears m_blnCancel only when the
 * check passes, then closes. A caller should therefore read Cancel after the dialog closes and
 * read Value only when Cancel is false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Dialogs
{
	public class ValueInputForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtUnitPower;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Starts true, so every way of closing except a validated OK reports the dialog as
		/// cancelled.
		/// </summary>
		private bool m_blnCancel = true;

		/// <summary>
		/// デフォルト コンストラクタ
		/// </summary>
		public ValueInputForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// リソースをクリーンアップする
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueInputForm));
			this.label1 = new System.Windows.Forms.Label();
			this.txtUnitPower = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10,10);
			this.label1.Name = "";
			this.label1.Size = new System.Drawing.Size(179,12);
			this.label1.TabIndex = 3;
			this.label1.Text = StringDecoder.Decode("涘趴砀炊ФԮأ㞛舥劝㩑㭣䈏㵖㹆㼃");
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtUnitPower.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtUnitPower.Location = new System.Drawing.Point(95,35);
			this.txtUnitPower.Name = "";
			this.txtUnitPower.Size = new System.Drawing.Size(60,19);
			this.txtUnitPower.TabIndex = 0;
			this.txtUnitPower.Text = StringDecoder.Decode("4");
			this.txtUnitPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.txtUnitPower,StringDecoder.Decode("涆趶砂炌ТԬء㞕奣实㩓㭽㱛㴃"));
			this.button2.CausesValidation = false;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(205,80);
			this.button2.Name = "";
			this.button2.Size = new System.Drawing.Size(70,25);
			this.button2.TabIndex = 2;
			this.button2.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.toolTip1.SetToolTip(this.button2,"");
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(130,80);
			this.button1.Name = StringDecoder.Decode("gŰɭ͍Ѫ");
			this.button1.Size = new System.Drawing.Size(70,25);
			this.button1.TabIndex = 1;
			this.button1.Text = StringDecoder.Decode("MŊ");
			this.toolTip1.SetToolTip(this.button1,"");
			this.label2.Location = new System.Drawing.Point(10,35);
			this.label2.Name = "";
			this.label2.Size = new System.Drawing.Size(85,20);
			this.label2.TabIndex = 4;
			this.label2.Text = StringDecoder.Decode("涀趼砈炂ЬԦثܻ");
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.errorProvider1.ContainerControl = this;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f,12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284,112);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtUnitPower);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label2);
			this.Font = new System.Drawing.Font("MS Pゴシック",9f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ValueInputForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// 「キャンセル」ボタンがクリックされたかどうかGetします。
		/// </summary>
		public Boolean Cancel
		{
			get{ return m_blnCancel; }
		}
		/// <summary>
		/// 取得または設定します。
		/// </summary>
		public decimal Value
		{
			get
			{
				// Parses the box text with Convert.ToDecimal under the current culture; it is
				// reliable only after ValidateInput has accepted the text.
				return Convert.ToDecimal(txtUnitPower.Text);
			}
			set
			{
				// Shows the decimal's own ToString form, e.g. 4.5m appears as "4.5".
				txtUnitPower.Text = value.ToString();
			}
		}
		/// <summary>
		/// このフォームが呼び出されたときの処理を記述しています。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ValueInputForm_Load(object sender, System.EventArgs e)
		{
			try{
				// The finally block restores the default cursor whether or not the title step
				// throws.
				Cursor = Cursors.WaitCursor;

				// The title is the product name followed by decoded text.
				Text = System.Windows.Forms.Application.ProductName + StringDecoder.Decode("＝沎躾礊瞄輯嶛");
			}catch(Exception ex){
				System.Windows.Forms.MessageBox.Show(ex.Message
					,System.Windows.Forms.Application.ProductName
					,System.Windows.Forms.MessageBoxButtons.OK
					,System.Windows.Forms.MessageBoxIcon.Exclamation);
			}finally{
				// Placed in finally so the buttons and Enter key still get their handlers when
				// title setup fails; Load runs once per form instance, so each handler is attached
				// once.
				AddHandlers();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// テキストボックスにおいて「Enterキー」が押された際は、
		/// フォーカスを次の項目に移す。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtUnitPower_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the carriage return from Enter is intercepted; every other key reaches the text
			// box as usual.
			if(e.KeyChar != '\r')
			{
				return;
			}
			// Marking the key handled keeps the Enter character from reaching the single-line box.
			e.Handled = true;
			// Moves focus forward in tab order with wrap-around, e.g. from the box (TabIndex 0) to
			// the OK button (TabIndex 1).
			this.SelectNextControl((Control)sender,true,false,false,true);
		}
		/// <summary>
		/// 「OK」ボタンの処理を記述しています。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On failure the dialog stays open, the error icon marks the box, and m_blnCancel
			// remains true.
			if(!ValidateInput())
			{
				System.Windows.Forms.MessageBox.Show("入力内容に問題があるため、全ての入力項目を確認してください。",System.Windows.Forms.Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);

				return;
			}

			// ダイアログを閉じる
			m_blnCancel = false;

			Close();
		}
		/// <summary>
		/// 「キャンセル」ボタンの処理を記述しています。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves m_blnCancel true; button2 also carries DialogResult.Cancel and skips
			// validation, so it can always dismiss the form.
			Close();
		}
		/// <summary>
		/// 「ハンドラ」を記述しています。
		/// </summary>
		private void AddHandlers()
		{
			//----------------------------
			// 「OK」ボタン
			//----------------------------
			button1.Click += new EventHandler(btnOK_Click);

			//----------------------------
			// 「キャンセル」ボタン
			//----------------------------
			button2.Click += new EventHandler(btnCancel_Click);
			//----------------------------
			// テキストボックスの「Enterキー」
			//----------------------------
			txtUnitPower.KeyPress += new KeyPressEventHandler(txtUnitPower_KeyPress);
		}
		/// <summary>
		/// 入力値が 0 以上の数値かをチェックします。
		/// </summary>
		/// <returns></returns>
		private bool ValidateInput()
		{
			// 全ての値に正当性がある
			bool isValid = true;
			decimal decUnitPower;
			// The Visual Basic numeric check rejects text such as "abc" before any conversion is
			// tried.
			if(!Microsoft.VisualBasic.Information.IsNumeric(txtUnitPower.Text))
			{
				isValid = false;
				errorProvider1.SetError(txtUnitPower, StringDecoder.Decode(""));
			}
			else
			{
				decUnitPower = Convert.ToDecimal(txtUnitPower.Text);
				// Zero passes and "-1" fails, which gives the non-negative rule.
				if(decUnitPower < 0)
				{
					isValid = false;
					errorProvider1.SetError(txtUnitPower, StringDecoder.Decode(""));
				}
			}
			return isValid;
		}
	}
}
