/*
 * Shows a license activation dialog and stores the license once a key checks out. The caller sets
 * SerialCode and Launched before showing the form. Load then fills in the mail address and adjusts
 * the wording, and only after that wires the button and link handlers. OK passes the key and
 * serial code to LicenseManager, checks the returned expiration against today, and writes the
 * setup and license data through SolarQuote's static members. The caller then reads Key,
 * ExpirationDate and Cancel.
 */
namespace App.Dialogs
{
	public class ActivationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.LinkLabel lnkTerms;
		private System.Windows.Forms.LinkLabel lnkSerialCode;
		private System.Windows.Forms.LinkLabel lnkOverview;
		private System.Windows.Forms.TextBox txtMailAddress;
		private System.Windows.Forms.TextBox txtSerialCode;
		private System.Windows.Forms.TextBox txtLicenseKey;
		private System.Windows.Forms.Button btnSendMail;
		private System.Windows.Forms.Label lblGuidance;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblNaviPage;
		private System.Windows.Forms.Label lblMailAddress;
		private System.Windows.Forms.Button btnCopySerial;
		private System.Windows.Forms.Label lblSerialCode;
		private System.Windows.Forms.Label lblGuidance3;
		private System.Windows.Forms.Label lblGuidance2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblLicenseKey;
		private System.Windows.Forms.Label lblGuidance1;
		/// <summary>
		/// Disposes the designer's container, which owns the tooltip, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds every control, tooltip and position, and subscribes only Load and FormClosing.
		/// Click handlers are added later by AttachEventHandlers. CancelButton is btnCancel, so Esc
		/// fires its Click handler as well as its Cancel DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ActivationForm));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lnkTerms = new System.Windows.Forms.LinkLabel();
			this.lnkSerialCode = new System.Windows.Forms.LinkLabel();
			this.lnkOverview = new System.Windows.Forms.LinkLabel();
			this.txtMailAddress = new System.Windows.Forms.TextBox();
			this.txtSerialCode = new System.Windows.Forms.TextBox();
			this.txtLicenseKey = new System.Windows.Forms.TextBox();
			this.btnSendMail = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCopySerial = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblGuidance = new System.Windows.Forms.Label();
			this.lblNaviPage = new System.Windows.Forms.Label();
			this.lblMailAddress = new System.Windows.Forms.Label();
			this.lblSerialCode = new System.Windows.Forms.Label();
			this.lblGuidance3 = new System.Windows.Forms.Label();
			this.lblGuidance2 = new System.Windows.Forms.Label();
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.lblGuidance1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.lnkTerms.AutoSize = true;
			this.lnkTerms.Location = new System.Drawing.Point(105, 240);
			this.lnkTerms.Name = "lnkMailTo";
			this.lnkTerms.Size = new System.Drawing.Size(53, 12);
			this.lnkTerms.TabIndex = 7;
			this.lnkTerms.TabStop = true;
			this.lnkTerms.Text = "利用規約";
			this.lnkTerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip.SetToolTip(this.lnkTerms, "利用規約を確認できます。");
			this.lnkSerialCode.AutoSize = true;
			this.lnkSerialCode.Location = new System.Drawing.Point(170, 240);
			this.lnkSerialCode.Name = "lnkAppraisalCode";
			this.lnkSerialCode.Size = new System.Drawing.Size(65, 12);
			this.lnkSerialCode.TabIndex = 8;
			this.lnkSerialCode.TabStop = true;
			this.lnkSerialCode.Text = "シリアルコード";
			this.lnkSerialCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip.SetToolTip(this.lnkSerialCode, "シリアルコードの発行についてお問い合わせします。");
			this.lnkOverview.AutoSize = true;
			this.lnkOverview.Location = new System.Drawing.Point(10, 240);
			this.lnkOverview.Name = "lnkContact";
			this.lnkOverview.Size = new System.Drawing.Size(83, 12);
			this.lnkOverview.TabIndex = 6;
			this.lnkOverview.TabStop = true;
			this.lnkOverview.Text = "製品の概要説明";
			this.lnkOverview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip.SetToolTip(this.lnkOverview, "製品の概要について説明します。");
			this.txtMailAddress.Location = new System.Drawing.Point(110, 145);
			this.txtMailAddress.Name = "txtMailAddress";
			this.txtMailAddress.ReadOnly = true;
			this.txtMailAddress.Size = new System.Drawing.Size(180, 19);
			this.txtMailAddress.TabIndex = 2;
			this.toolTip.SetToolTip(this.txtMailAddress, "設定したメールアドレスを表示します。");
			this.txtSerialCode.Location = new System.Drawing.Point(110, 170);
			this.txtSerialCode.Name = "txtSerialCode";
			this.txtSerialCode.ReadOnly = true;
			this.txtSerialCode.Size = new System.Drawing.Size(180, 19);
			this.txtSerialCode.TabIndex = 4;
			this.toolTip.SetToolTip(this.txtSerialCode, "　お使いのパソコンで表示したシリアルコードを表示してください。シリアルコードは大文字と小文字の違いがあります。");
			this.txtLicenseKey.Location = new System.Drawing.Point(110, 45);
			this.txtLicenseKey.Name = "txtLiesenseKey";
			this.txtLicenseKey.Size = new System.Drawing.Size(180, 19);
			this.txtLicenseKey.TabIndex = 0;
			this.toolTip.SetToolTip(this.txtLicenseKey, "発行されたライセンスキーを入力してください。入力した左にある[OK]ボタンをクリックしてください。");
			this.btnSendMail.Location = new System.Drawing.Point(295, 145);
			this.btnSendMail.Name = "btnSendMail";
			this.btnSendMail.Size = new System.Drawing.Size(80, 20);
			this.btnSendMail.TabIndex = 3;
			this.btnSendMail.Text = "メール送信";
			this.toolTip.SetToolTip(this.btnSendMail, "設定したメールアドレスからメールを送信できます。");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(385, 235);
			this.btnCancel.Name = "btnCANCEL";
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "終了";
			this.toolTip.SetToolTip(this.btnCancel, "本認証画面を抜けます。[ご注意]ライセンスキーの入力が正しくない場合、本システムが使えなくなります。");
			this.btnCopySerial.Location = new System.Drawing.Point(295, 170);
			this.btnCopySerial.Name = "btnSerialCode";
			this.btnCopySerial.Size = new System.Drawing.Size(80, 20);
			this.btnCopySerial.TabIndex = 5;
			this.btnCopySerial.Text = "コピー";
			this.toolTip.SetToolTip(this.btnCopySerial, "シリアルコードをコピーします。");
			this.btnOK.Location = new System.Drawing.Point(295, 45);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 20);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.toolTip.SetToolTip(this.btnOK, "入力したライセンスキーが正しいものかチェックを行います。");
			this.lblGuidance.Location = new System.Drawing.Point(10, 115);
			this.lblGuidance.Name = "lblGuidance";
			this.lblGuidance.Size = new System.Drawing.Size(435, 20);
			this.lblGuidance.TabIndex = 14;
			this.lblGuidance.Text = "[ご注意]　オフラインＰＣで認証を行う場合は、下記のシリアルコードをコピーして、メールかＵＳＢを使ってオンラインＰＣにシリアルコードを転送してください。";
			this.lblNaviPage.Location = new System.Drawing.Point(10, 205);
			this.lblNaviPage.Name = "lblNaviPage";
			this.lblNaviPage.Size = new System.Drawing.Size(390, 20);
			this.lblNaviPage.TabIndex = 17;
			this.lblNaviPage.Text = "[ご注意]　各リンクをクリックで別ウィンドウにて表示します。";
			this.lblMailAddress.Location = new System.Drawing.Point(10, 145);
			this.lblMailAddress.Name = "lblMailAddress";
			this.lblMailAddress.Size = new System.Drawing.Size(100, 20);
			this.lblMailAddress.TabIndex = 15;
			this.lblMailAddress.Text = "メールアドレス";
			this.lblMailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSerialCode.Location = new System.Drawing.Point(10, 170);
			this.lblSerialCode.Name = "lblSerialCode";
			this.lblSerialCode.Size = new System.Drawing.Size(100, 20);
			this.lblSerialCode.TabIndex = 16;
			this.lblSerialCode.Text = "シリアルコード";
			this.lblSerialCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblGuidance3.Location = new System.Drawing.Point(10, 95);
			this.lblGuidance3.Name = "lblGuidance3";
			this.lblGuidance3.Size = new System.Drawing.Size(435, 20);
			this.lblGuidance3.TabIndex = 13;
			this.lblGuidance3.Text = "ＵＳＢはどちらかのパソコンが新品または初期化されたもの使う場合は、メーカー専用品を使ってください。";
			this.lblGuidance2.Location = new System.Drawing.Point(10, 75);
			this.lblGuidance2.Name = "lblGuidance2";
			this.lblGuidance2.Size = new System.Drawing.Size(435, 20);
			this.lblGuidance2.TabIndex = 12;
			this.lblGuidance2.Text = "メールか、USBを使って、オフラインＰＣにも上記の内容を転送してください。";
			this.lblLicenseKey.Location = new System.Drawing.Point(10, 45);
			this.lblLicenseKey.Name = "lblLiesenseKey";
			this.lblLicenseKey.Size = new System.Drawing.Size(100, 20);
			this.lblLicenseKey.TabIndex = 11;
			this.lblLicenseKey.Text = "ライセンスキー";
			this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblGuidance1.Location = new System.Drawing.Point(10, 15);
			this.lblGuidance1.Name = "lblGuidance1";
			this.lblGuidance1.Size = new System.Drawing.Size(420, 20);
			this.lblGuidance1.TabIndex = 10;
			this.lblGuidance1.Text = "製品の認証を行いますので、発行されたライセンスキーを入力して[OK]ボタンを押してください。";
			this.lblGuidance1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(454, 272);
			this.Controls.Add(this.lnkTerms);
			this.Controls.Add(this.lnkSerialCode);
			this.Controls.Add(this.lnkOverview);
			this.Controls.Add(this.txtMailAddress);
			this.Controls.Add(this.txtSerialCode);
			this.Controls.Add(this.txtLicenseKey);
			this.Controls.Add(this.btnSendMail);
			this.Controls.Add(this.lblGuidance);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblNaviPage);
			this.Controls.Add(this.lblMailAddress);
			this.Controls.Add(this.btnCopySerial);
			this.Controls.Add(this.lblSerialCode);
			this.Controls.Add(this.lblGuidance3);
			this.Controls.Add(this.lblGuidance2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblLicenseKey);
			this.Controls.Add(this.lblGuidance1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Obvirel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.ActivationForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActivationForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Created in InitializeComponent and owns the tooltip, so disposing it releases the
		/// tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Placeholder returned by ExpirationDate until a key passes TryLoadExpiration. It is also
		/// overwritten when the key is valid but expired.
		/// </summary>
		private System.DateTime expirationDate = new System.DateTime(2000, 1, 1);
		/// <summary>
		/// Stays true for every way of closing except a fully successful OK. FormClosing uses it to
		/// decide whether to warn, and callers read it through Cancel.
		/// </summary>
		private bool cancel = true;
		/// <summary>
		/// Read once in Load to switch the guidance text, and again at close to suppress the
		/// warning, so it must be set before the form is shown.
		/// </summary>
		private bool launched = false;
		public ActivationForm()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Returns whatever is in the key box, whether or not it passed validation; check Cancel
		/// first.
		/// </summary>
		public string Key
		{
			get
			{
				return this.txtLicenseKey.Text;
			}
		}
		/// <summary>
		/// Write-only; the value is shown read-only and is also what btnOK hands to LicenseManager,
		/// so it must be set before OK is pressed.
		/// </summary>
		public string SerialCode
		{
			set
			{
				this.txtSerialCode.Text = value;
			}
		}
		public System.DateTime ExpirationDate
		{
			get
			{
				return this.expirationDate;
			}
		}
		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
		}
		public bool Launched
		{
			set
			{
				this.launched = value;
			}
		}
		/// <summary>
		/// Any exception from the setup steps is shown in a message box instead of stopping the
		/// form. The finally block still wires the handlers, so the buttons work even if setup
		/// failed.
		/// </summary>
		private void ActivationForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				this.Text = System.Windows.Forms.Application.ProductName + "！";
				this.txtMailAddress.Text = SolarQuote.MailAddress;
				// With Launched set, only the guidance text and the OK tooltip change; the
				// validation path in btnOK_Click is the same either way.
				if (this.launched)
				{
					this.lblGuidance1.Text = "Pvdを使用できなくしますので、発行されたライセンスキーを入力して[OK]ボタンを押してください。";
					this.btnOK.Text = "OK";
					this.toolTip.SetToolTip(this.btnOK, "入力したライセンスキーを登録します。");
				}
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			finally
			{
				this.AttachEventHandlers();
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		/// <summary>
		/// Only warns and never sets e.Cancel, so closing always goes ahead.
		/// </summary>
		private void ActivationForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (!this.launched && this.cancel)
			{
				string text = "認証キーが入力されていないため、本システムが使えなくなります。";
				System.Windows.Forms.MessageBox.Show(text, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Every failure path shows a message and returns with cancel still true, leaving the form
		/// open for another try.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				App.Drawing.LicenseManager licenseManager = new App.Drawing.LicenseManager();
				licenseManager.ProductsCode = SolarQuote.ProductsCode;
				licenseManager.Shift = SolarQuote.Shift;
				licenseManager.SerialCode = this.txtSerialCode.Text;
				string text;
				bool flag = licenseManager.TryLoadExpiration(this.txtLicenseKey.Text);
				if (!flag)
				{
					text = "入力されたライセンスキーが正しくありません。";
					System.Windows.Forms.MessageBox.Show(text, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				}
				this.expirationDate = licenseManager.ExpirationDate;
				// A strict less-than, so a key expiring today is accepted and one that expired
				// yesterday is rejected.
				flag = (this.expirationDate < System.DateTime.Today);
				if (flag)
				{
					text = "有効期限が「" + this.expirationDate.ToString("yyyy年M月d日") + "」を超過しているため、本システムは使えなくなりました。新しいライセンスキーの発行を受けてください。";
					System.Windows.Forms.MessageBox.Show(text, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				}
				// The setup date is stored as text in year.month.day form, separate from the
				// DateTime expiration.
				SolarQuote.SetupDate = System.DateTime.Today.ToString("yyyy.MM.dd");
				SolarQuote.SetupPath = System.Windows.Forms.Application.StartupPath;
				SolarQuote.Edition = SolarQuote.ResolveProductsCode();
				SolarQuote.LicenseKey = this.txtLicenseKey.Text;
				SolarQuote.ExpirationDate = this.expirationDate;
				// Setup info is saved before EncryptSerialCode runs. If EncryptSerialCode or
				// SaveLicenseInfo throws, the setup data is already written, but cancel stays true
				// and the form stays open.
				SolarQuote.SaveSetupInfo();
				SolarQuote.OfflineCode = licenseManager.EncryptSerialCode();
				SolarQuote.SaveLicenseInfo();
				// Cleared before Close so that FormClosing, which runs inside Close, sees success
				// and shows no warning.
				this.cancel = false;
				base.Close();
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// Builds a fixed body and passes a mailto URI to Process.Start, which opens the default
		/// mail handler. The recipient is the read-only address shown on the form, and the subject
		/// is empty.
		/// </summary>
		private void btnSendMail_Click(object sender, System.EventArgs e)
		{
			try
			{
				string text = this.txtMailAddress.Text;
				string empty = string.Empty;
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				stringBuilder.Append("\tー申し込み内容ー\t" + System.Windows.Forms.Application.ProductName + " ライセンスキー申し込みの件\n");
				stringBuilder.Append("\n");
				stringBuilder.Append("\n");
				stringBuilder.Append("\n");
				string text2 = stringBuilder.ToString();
				System.Diagnostics.Process.Start(string.Format("mailto: {0}?subject={1}&body={2}", text, empty, text2));
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// Despite the name, nothing goes to the clipboard. It opens the same mail as
		/// btnSendMail_Click, with the serial code appended after a heading line.
		/// </summary>
		private void btnCopySerial_Click(object sender, System.EventArgs e)
		{
			try
			{
				string text = this.txtMailAddress.Text;
				string empty = string.Empty;
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				stringBuilder.Append("\tー申し込み内容ー\t" + System.Windows.Forms.Application.ProductName + " ライセンスキー申し込みの件\n");
				stringBuilder.Append("\n");
				stringBuilder.Append("\n");
				stringBuilder.Append("\n");
				stringBuilder.Append("▼シリアルコード▼ ＊実際にメールを送信する際は、Ctrl + Ｖで貼り付けてください。\n" + this.txtSerialCode.Text);
				string text2 = stringBuilder.ToString();
				System.Diagnostics.Process.Start(string.Format("mailto: {0}?subject={1}&body={2}", text, empty, text2));
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// btnCancel already carries DialogResult.Cancel. This explicit Close also routes through
		/// FormClosing, where cancel is still true.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Opens a modeless NoteDialog owned by this form, so several can be open at once and each
		/// closes with its owner.
		/// </summary>
		private void lnkOverview_Click(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("〖製品の概要〗\n");
			stringBuilder.Append("・点検業務に関わる点検表を電子化し、更新を自動的に行えます。\n");
			stringBuilder.Append("・専用の点検器があればタブレットや携帯で点検表の記入を行えます。\n");
			stringBuilder.Append("・記入日時を記録して、点検結果が見える化でき、改ざん防止にもなります。\n");
			stringBuilder.Append("・品名や担当者、点検項目の編集を反映でき、新しい記録用紙を印刷できます。\n");
			stringBuilder.Append("・同じ画面で複数の点検業務の結果を記録できるので、一人でも速く点検を完了できます。\n");
			stringBuilder.Append("・赤字項目や、連続未記入項目を記載した点検結果データを印刷できます。\n");
			stringBuilder.Append("・常に最新の点検結果を遠隔地ファイルサーバーに保存されます。\n");
			stringBuilder.Append("・遠隔地ファイルサーバー上の点検表を参照することもできます。\n");
			stringBuilder.Append("・保存ファイルの共有を設定しなくても点検結果の確認ができます。\n");
			stringBuilder.Append("・遠隔地ファイルサーバー上にある保存ファイルがいつでも確認できます。\n");
			stringBuilder.Append("・EXCELをお持ちでなくてもBASEにより検索を有効に使えます。\n");
			stringBuilder.Append("・各地の点検結果データを、本部で一括保存もできます。\n");
			stringBuilder.Append("・月ごとに分割点検表を作成できます。\n");
			stringBuilder.Append("・管理者は、点検者や担当者、備品・品名や点検項目などの編集を行えます。\n");
			stringBuilder.Append("・2か所以上に渡る点検業務の記録およびインターネット通信での利用もできます。\n");
			stringBuilder.Append("・セキュリティが高く、無線を使用することもできます。\n");
			stringBuilder.Append("・圧倒的な低コストを実現しています。\n");
			NoteDialog noteDialog = new NoteDialog();
			noteDialog.Title = "製品の概要説明";
			noteDialog.Note = stringBuilder.ToString();
			noteDialog.Owner = this;
			noteDialog.Show();
		}
		/// <summary>
		/// Opens SolarQuote.Url through the shell; an exception here is not caught.
		/// </summary>
		private void lnkTerms_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start(SolarQuote.Url);
		}
		/// <summary>
		/// Same modeless NoteDialog pattern as the overview link, filled with text about how serial
		/// codes are issued.
		/// </summary>
		private void lnkSerialCode_Click(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("〖発行方法について〗\n");
			stringBuilder.Append("・入力項目を入力して、リンク部分のシリアルコード発行依頼をクリックしてください。\n");
			stringBuilder.Append("・点検表のメニュー画面から[ヘルプ]を選び、[ライセンス認証]をクリックしてください。\n");
			stringBuilder.Append("・利用目的（個人・団体名）\n");
			stringBuilder.Append("・拠点名（本社・○△支店）\n");
			stringBuilder.Append("・利用者数（100人以内・1,000人以内・1万人以内・上限なし）\n");
			stringBuilder.Append("・連絡先情報（電話番号・メールアドレス・送り先住所）\n");
			stringBuilder.Append("・プリンター型式や品名、点検項目の文言が１文字の誤りもない原稿\n");
			stringBuilder.Append("・ご契約内容の必要有無（速達・フロッピーディスク・・・ライセンスキー発行・・・下部のソフトウェア設置環境が１つのとき0.5人分。）\n");
			stringBuilder.Append("・ご注文の追加費用の有無（XMLファイル作り方説明・・・CSV変換ソフトウェア記録用紙印刷・・・下記のリレーションチャートで２つ以上の備品等のとき0.27人分）\n");
			stringBuilder.Append("・※１２か月で更新します。上限なしは６００人分の支払いで２年間有効です。\n");
			stringBuilder.Append("　（更新月には別で発行手数料１０００円＋郵送料金（他社の電子点検表の７４％ＯＦＦ））");
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			stringBuilder.Append(string.Empty);
			NoteDialog noteDialog = new NoteDialog();
			noteDialog.Title = "シリアルコード";
			noteDialog.Note = stringBuilder.ToString();
			noteDialog.Owner = this;
			noteDialog.Show();
		}
		/// <summary>
		/// Called only from Load's finally block, so clicks have no handler before Load runs.
		/// Calling it a second time would subscribe each handler twice.
		/// </summary>
		private void AttachEventHandlers()
		{
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// Both mail buttons and the links use Click rather than LinkClicked, so they respond
			// to the mouse but not to LinkLabel keyboard activation.
			this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
			this.btnCopySerial.Click += new System.EventHandler(this.btnCopySerial_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.lnkOverview.Click += new System.EventHandler(this.lnkOverview_Click);
			this.lnkTerms.Click += new System.EventHandler(this.lnkTerms_Click);
			this.lnkSerialCode.Click += new System.EventHandler(this.lnkSerialCode_Click);
		}
	}
}
