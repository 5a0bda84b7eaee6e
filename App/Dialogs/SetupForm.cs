/*
 * Modal setup dialog that collects company details, a user name, two folder paths and a CAD
 * choice, and exposes each through a property that reads or writes the matching control directly.
 * The caller fills the properties, shows the form, then reads Cancel: it turns false only when OK
 * is clicked and ValidateInput passes. Load sets the title and then calls RegisterEvents, which
 * attaches the hover, browse, OK and cancel handlers, so none of them run before Load. The hover
 * handler switches on each control's designer-assigned Name to put a hint in the status strip, and
 * for the two folder boxes it also sets a tooltip when the path is wider than the box.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace App.Dialogs
{
    /// <summary>
    /// Dialog form whose controls are built in InitializeComponent and whose handlers are attached
    /// later by RegisterEvents during Load.
    /// </summary>
    public class SetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Named "ZU"; holds the shared job folder path, which ValidateInput requires to be an
        /// existing directory; read and written through JobFolder.
        /// </summary>
        private System.Windows.Forms.TextBox jobFolderTextBox;
        private System.Windows.Forms.TextBox userTextBox;
        private System.Windows.Forms.TextBox companyTextBox;
        private System.Windows.Forms.Label guideLabel;
        private System.Windows.Forms.Button jobFolderButton;
        private System.Windows.Forms.Label jobFolderLabel;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.Label companyLabel;
        /// <summary>
        /// Shows the per-field messages set by ValidateInput; the errors for the two folders are
        /// attached to their browse buttons rather than to the text boxes.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Its only item is statusLabel, and the hover handlers write to it as Items[0], so
        /// inserting another item in front would redirect every hint.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        /// <summary>
        /// Set only for the two folder boxes, and only when their text is wider than the box.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Shared by both browse buttons, so each click rewrites Description and SelectedPath
        /// before showing it.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        /// <summary>
        /// Named "aaj"; holds the common folder path, read and written through CommonFolder.
        /// </summary>
        private System.Windows.Forms.TextBox commonFolderTextBox;
        private System.Windows.Forms.Button commonFolderButton;
        private System.Windows.Forms.Label commonFolderLabel;
        private System.Windows.Forms.TextBox urlTextBox;
        private System.Windows.Forms.Label urlLabel;
        private System.Windows.Forms.TextBox phoneTextBox;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox branchTextBox;
        private System.Windows.Forms.Label branchLabel;
        /// <summary>
        /// DropDownList with three fixed items, so its text is either empty or one of those items;
        /// the Cad getter parses that text as a CadFormat member name.
        /// </summary>
        private System.Windows.Forms.ComboBox cadComboBox;
        private System.Windows.Forms.Label cadLabel;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider and toolTip, which are constructed with it; the child
            // controls are disposed by the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
            this.jobFolderTextBox = new System.Windows.Forms.TextBox();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.companyTextBox = new System.Windows.Forms.TextBox();
            this.guideLabel = new System.Windows.Forms.Label();
            this.jobFolderButton = new System.Windows.Forms.Button();
            this.jobFolderLabel = new System.Windows.Forms.Label();
            this.userLabel = new System.Windows.Forms.Label();
            this.companyLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.commonFolderTextBox = new System.Windows.Forms.TextBox();
            this.commonFolderButton = new System.Windows.Forms.Button();
            this.commonFolderLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.urlLabel = new System.Windows.Forms.Label();
            this.branchTextBox = new System.Windows.Forms.TextBox();
            this.branchLabel = new System.Windows.Forms.Label();
            this.cadLabel = new System.Windows.Forms.Label();
            this.cadComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // jobFolderTextBox
            // 
            this.jobFolderTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.jobFolderTextBox.Location = new System.Drawing.Point(80, 210);
            this.jobFolderTextBox.Name = "ZU";
            this.jobFolderTextBox.Size = new System.Drawing.Size(360, 19);
            this.jobFolderTextBox.TabIndex = 8;
            // 
            // userTextBox
            // 
            this.userTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.userTextBox.Location = new System.Drawing.Point(80, 160);
            this.userTextBox.Name = "ZV";
            this.userTextBox.Size = new System.Drawing.Size(360, 19);
            this.userTextBox.TabIndex = 5;
            // 
            // companyTextBox
            // 
            this.companyTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.companyTextBox.Location = new System.Drawing.Point(80, 35);
            this.companyTextBox.Name = "ZW";
            this.companyTextBox.Size = new System.Drawing.Size(360, 19);
            this.companyTextBox.TabIndex = 0;
            // 
            // guideLabel
            // 
            this.guideLabel.AutoSize = true;
            this.guideLabel.Location = new System.Drawing.Point(10, 10);
            this.guideLabel.Name = "ZX";
            this.guideLabel.Size = new System.Drawing.Size(293, 12);
            this.guideLabel.TabIndex = 13;
            this.guideLabel.Text = "ユーザー情報を入力して下さい";
            this.guideLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jobFolderButton
            // 
            this.jobFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.jobFolderButton.Location = new System.Drawing.Point(440, 210);
            this.jobFolderButton.Name = "ZY";
            this.jobFolderButton.Size = new System.Drawing.Size(19, 19);
            this.jobFolderButton.TabIndex = 9;
            this.jobFolderButton.Text = "…";
            // 
            // jobFolderLabel
            // 
            this.jobFolderLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.jobFolderLabel.Location = new System.Drawing.Point(10, 210);
            this.jobFolderLabel.Name = "ZZ";
            this.jobFolderLabel.Size = new System.Drawing.Size(70, 20);
            this.jobFolderLabel.TabIndex = 21;
            this.jobFolderLabel.Text = "共通JOB";
            this.jobFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // userLabel
            // 
            this.userLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userLabel.Location = new System.Drawing.Point(10, 160);
            this.userLabel.Name = "aaa";
            this.userLabel.Size = new System.Drawing.Size(70, 20);
            this.userLabel.TabIndex = 19;
            this.userLabel.Text = "ユーザー名";
            this.userLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // companyLabel
            // 
            this.companyLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.companyLabel.Location = new System.Drawing.Point(10, 35);
            this.companyLabel.Name = "aab";
            this.companyLabel.Size = new System.Drawing.Size(70, 20);
            this.companyLabel.TabIndex = 14;
            this.companyLabel.Text = "屋号";
            this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // cancelButton
            // 
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(390, 235);
            this.cancelButton.Name = "aad";
            this.cancelButton.Size = new System.Drawing.Size(70, 25);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "キャンセル";
            // 
            // okButton
            // 
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(315, 235);
            this.okButton.Name = "aae";
            this.okButton.Size = new System.Drawing.Size(70, 25);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "ＯＫ";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 269);
            this.statusStrip.Name = "aaf";
            this.statusStrip.Size = new System.Drawing.Size(474, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 23;
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusLabel.Name = "aag";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // commonFolderTextBox
            // 
            this.commonFolderTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.commonFolderTextBox.Location = new System.Drawing.Point(80, 185);
            this.commonFolderTextBox.Name = "aaj";
            this.commonFolderTextBox.Size = new System.Drawing.Size(360, 19);
            this.commonFolderTextBox.TabIndex = 6;
            // 
            // commonFolderButton
            // 
            this.commonFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commonFolderButton.Location = new System.Drawing.Point(440, 185);
            this.commonFolderButton.Name = "aak";
            this.commonFolderButton.Size = new System.Drawing.Size(19, 19);
            this.commonFolderButton.TabIndex = 7;
            this.commonFolderButton.Text = "…";
            // 
            // commonFolderLabel
            // 
            this.commonFolderLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.commonFolderLabel.Location = new System.Drawing.Point(10, 185);
            this.commonFolderLabel.Name = "aal";
            this.commonFolderLabel.Size = new System.Drawing.Size(70, 20);
            this.commonFolderLabel.TabIndex = 20;
            this.commonFolderLabel.Text = "共通フォルダ";
            this.commonFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addressTextBox
            // 
            this.addressTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.addressTextBox.Location = new System.Drawing.Point(80, 85);
            this.addressTextBox.Name = "aaq";
            this.addressTextBox.Size = new System.Drawing.Size(360, 19);
            this.addressTextBox.TabIndex = 2;
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new System.Drawing.Point(10, 85);
            this.addressLabel.Name = "aar";
            this.addressLabel.Size = new System.Drawing.Size(70, 20);
            this.addressLabel.TabIndex = 16;
            this.addressLabel.Text = "住所";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.phoneTextBox.Location = new System.Drawing.Point(80, 110);
            this.phoneTextBox.Name = "aao";
            this.phoneTextBox.Size = new System.Drawing.Size(360, 19);
            this.phoneTextBox.TabIndex = 3;
            // 
            // phoneLabel
            // 
            this.phoneLabel.Location = new System.Drawing.Point(10, 110);
            this.phoneLabel.Name = "aap";
            this.phoneLabel.Size = new System.Drawing.Size(70, 20);
            this.phoneLabel.TabIndex = 17;
            this.phoneLabel.Text = "電話番号";
            this.phoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // urlTextBox
            // 
            this.urlTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.urlTextBox.Location = new System.Drawing.Point(80, 135);
            this.urlTextBox.Name = "aam";
            this.urlTextBox.Size = new System.Drawing.Size(360, 19);
            this.urlTextBox.TabIndex = 4;
            // 
            // urlLabel
            // 
            this.urlLabel.Location = new System.Drawing.Point(10, 135);
            this.urlLabel.Name = "aan";
            this.urlLabel.Size = new System.Drawing.Size(70, 20);
            this.urlLabel.TabIndex = 18;
            this.urlLabel.Text = "URL";
            this.urlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // branchTextBox
            // 
            this.branchTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.branchTextBox.Location = new System.Drawing.Point(80, 60);
            this.branchTextBox.Name = "aas";
            this.branchTextBox.Size = new System.Drawing.Size(360, 19);
            this.branchTextBox.TabIndex = 1;
            // 
            // branchLabel
            // 
            this.branchLabel.Location = new System.Drawing.Point(10, 60);
            this.branchLabel.Name = "aat";
            this.branchLabel.Size = new System.Drawing.Size(70, 20);
            this.branchLabel.TabIndex = 15;
            this.branchLabel.Text = "支店名";
            this.branchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cadLabel
            // 
            this.cadLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cadLabel.Location = new System.Drawing.Point(10, 235);
            this.cadLabel.Name = "aav";
            this.cadLabel.Size = new System.Drawing.Size(70, 20);
            this.cadLabel.TabIndex = 22;
            this.cadLabel.Text = "使用CAD";
            this.cadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cadComboBox
            // 
            this.cadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cadComboBox.FormattingEnabled = true;
            this.cadComboBox.Items.AddRange(new object[] {
            "AutoCad",
            "DynaCad",
            "Jww"});
            this.cadComboBox.Location = new System.Drawing.Point(80, 235);
            this.cadComboBox.Name = "aau";
            this.cadComboBox.Size = new System.Drawing.Size(100, 20);
            this.cadComboBox.TabIndex = 10;
            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 291);
            this.Controls.Add(this.cadComboBox);
            this.Controls.Add(this.cadLabel);
            this.Controls.Add(this.branchTextBox);
            this.Controls.Add(this.branchLabel);
            this.Controls.Add(this.urlTextBox);
            this.Controls.Add(this.urlLabel);
            this.Controls.Add(this.phoneTextBox);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.commonFolderTextBox);
            this.Controls.Add(this.commonFolderButton);
            this.Controls.Add(this.commonFolderLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.jobFolderTextBox);
            this.Controls.Add(this.userTextBox);
            this.Controls.Add(this.companyTextBox);
            this.Controls.Add(this.guideLabel);
            this.Controls.Add(this.jobFolderButton);
            this.Controls.Add(this.jobFolderLabel);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.companyLabel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SetupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region フィールド

        /// <summary>
        /// Starts true. Only okButton_Click sets it to false, after validation succeeds, so closing
        /// by any other path leaves it true.
        /// </summary>
        private bool cancel = true;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetupForm()
        {
            // Must run before any property is used, because every property accessor touches a
            // control; event wiring is deferred to Load.
            this.InitializeComponent();
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// キャンセル
        /// </summary>
        public bool Cancel
        {
            get
            {
                // Closing a modal form with Close and no DialogResult yields DialogResult.Cancel
                // even after a successful OK, so callers tell acceptance from cancellation by this
                // value.
                return this.cancel;
            }
        }

        /// <summary>
        /// 会社名
        /// </summary>
        public string Company
        {
            // Writes straight into the text box; no check happens until OK is clicked.
            set
            {
                this.companyTextBox.Text = value;
            }
            get
            {
                // Returns whatever is in the box, including edits made before a cancel, so read it
                // only when Cancel is false. The same holds for every text property below.
                return this.companyTextBox.Text;
            }
        }

        /// <summary>
        /// 支店
        /// </summary>
        public string Branch
        {
            set
            {
                this.branchTextBox.Text = value;
            }
            get
            {
                return this.branchTextBox.Text;
            }
        }

        /// <summary>
        /// 住所
        /// </summary>
        public string CompanyAddress
        {
            set
            {
                this.addressTextBox.Text = value;
            }
            get
            {
                return this.addressTextBox.Text;
            }
        }

        /// <summary>
        /// 電話番号
        /// </summary>
        public string CompanyPhone
        {
            set
            {
                this.phoneTextBox.Text = value;
            }
            get
            {
                return this.phoneTextBox.Text;
            }
        }

        /// <summary>
        /// URL
        /// </summary>
        public string CompanyUrl
        {
            set
            {
                this.urlTextBox.Text = value;
            }
            get
            {
                return this.urlTextBox.Text;
            }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string User
        {
            set
            {
                this.userTextBox.Text = value;
            }
            get
            {
                return this.userTextBox.Text;
            }
        }

        /// <summary>
        /// 共通フォルダ
        /// </summary>
        public string CommonFolder
        {
            set
            {
                this.commonFolderTextBox.Text = value;
            }
            get
            {
                return this.commonFolderTextBox.Text;
            }
        }

        /// <summary>
        /// 共通Job
        /// </summary>
        public string JobFolder
        {
            set
            {
                this.jobFolderTextBox.Text = value;
            }
            get
            {
                return this.jobFolderTextBox.Text;
            }
        }

        /// <summary>
        /// Cad
        /// </summary>
        public App.Drawing.CadFormat Cad
        {
            set
            {
                // ToString yields the member name, and with a DropDownList setting Text selects
                // the item with that same text.
                this.cadComboBox.Text = value.ToString();
            }
            get
            {
                // Enum.Parse is case-sensitive here, so the item texts must match CadFormat member
                // names exactly. With nothing selected the text is empty and Parse throws, so read
                // this only after OK succeeded, since ValidateInput demands a selection.
                return (App.Drawing.CadFormat)Enum.Parse(typeof(App.Drawing.CadFormat), this.cadComboBox.Text);
            }
        }

        #endregion プロパティ

        #region 呼出メソッド

        /// <summary>
        /// Form_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetupForm_Load(object sender, EventArgs e)
        {
            // The finally block runs RegisterEvents and restores the cursor even if setting the
            // title throws, so the dialog stays interactive either way.
            try
            {
                //カーソルを砂時計にする
                this.Cursor = Cursors.WaitCursor;
                //タイトルバーにフォーム名を表示
                this.Text = Application.ProductName + "";
            }
            catch (Exception ex)
            {
                // Reports the failure with a warning box; the form still loads.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                //イベントの登録
                this.RegisterEvents();
                //カーソルを元に戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mouse:Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            // Declared outside the try so that the finally block can dispose graphics whichever
            // case ran.
            System.Drawing.Font font = null;
            System.Drawing.Graphics graphics = null;
            System.Drawing.SizeF stringSize = System.Drawing.SizeF.Empty;

            try
            {
                // RegisterEvents attaches this handler only to Control instances; any other sender
                // would throw InvalidCastException, which the catch below reports.
                Control control = (Control)sender;
                string name = control.Name;
                // Matches on the Name string set in InitializeComponent rather than on the
                // reference, so changing a control's Name sends it to the default case and blanks
                // its hint.
                switch (name)
                {
                    // "ZW" is companyTextBox.
                    case "ZW":
                        this.statusStrip.Items[0].Text = "屋号を入力して下さい";
                        break;

                    // "ZV" is userTextBox.
                    case "ZV":
                        this.statusStrip.Items[0].Text = "ユーザー名を入力して下さい";
                        break;

                    // "aas" is branchTextBox.
                    case "aas":
                        this.statusStrip.Items[0].Text = "支店名を入力して下さい";
                        break;

                    // "aaq" is addressTextBox.
                    case "aaq":
                        this.statusStrip.Items[0].Text = "会社の住所を入力して下さい";
                        break;

                    // "aao" is phoneTextBox.
                    case "aao":
                        this.statusStrip.Items[0].Text = "会社の電話番号を入力して下さい";
                        break;

                    // "aam" is urlTextBox.
                    case "aam":
                        this.statusStrip.Items[0].Text = "会社のURLを入力して下さい";
                        break;

                    // "aaj" is commonFolderTextBox; besides the hint, its text is measured to
                    // decide whether a tooltip is needed.
                    case "aaj":
                        this.statusStrip.Items[0].Text = "共通で使用するフォルダ名を入力して下さい";
                        //文字の長さを調べる
                        font = this.commonFolderTextBox.Font;
                        // A Graphics bound to the text box is created so that the measurement uses
                        // that control's device context; it is released in finally.
                        graphics = this.commonFolderTextBox.CreateGraphics();
                        // MeasureString returns the width in pixels as a float, and the cast
                        // truncates it. For example, with a box 360 wide, a path measuring 372.6
                        // becomes 372, which is more than 360, so the tooltip is set.
                        stringSize = graphics.MeasureString(this.commonFolderTextBox.Text, font);
                        //テキストを表示出来る場合
                        if ((int)stringSize.Width <= this.commonFolderTextBox.Width)
                        {
                            //ToolTipを表示しない
                        }
                        else
                        {
                            // Puts the full path in a tooltip so that the part cut off by the box
                            // can still be read on hover.
                            this.toolTip.SetToolTip(this.commonFolderTextBox, this.commonFolderTextBox.Text);
                        }
                        break;

                    // "aak" is commonFolderButton.
                    case "aak":
                        this.statusStrip.Items[0].Text = "フォルダの選択画面を呼び出します";
                        break;

                    // "ZU" is jobFolderTextBox, measured the same way as the common folder box.
                    case "ZU":
                        this.statusStrip.Items[0].Text = "共通JOBで使用するフォルダを指定して下さい";
                        //文字の長さを調べる
                        font = this.jobFolderTextBox.Font;
                        graphics = this.jobFolderTextBox.CreateGraphics();
                        stringSize = graphics.MeasureString(this.jobFolderTextBox.Text, font);
                        //テキストを表示出来る場合
                        if ((int)stringSize.Width <= this.jobFolderTextBox.Width)
                        {
                            //ToolTipを表示しない
                        }
                        else
                        {
                            this.toolTip.SetToolTip(this.jobFolderTextBox, this.jobFolderTextBox.Text);
                        }
                        break;

                    // "ZY" is jobFolderButton.
                    case "ZY":
                        this.statusStrip.Items[0].Text = "フォルダの選択画面を呼び出します";
                        break;

                    // "aau" is cadComboBox; "aae" and "aad" below are the OK and cancel buttons.
                    case "aau":
                        this.statusStrip.Items[0].Text = "使用するCADを選択して下さい";
                        break;

                    case "aae":
                        this.statusStrip.Items[0].Text = "ユーザー情報を保存して設定画面を閉じます";
                        break;

                    case "aad":
                        this.statusStrip.Items[0].Text = "ユーザー情報の保存を中止して設定画面を閉じます";
                        break;

                    // Any other Name gets a blank status line.
                    default:
                        this.statusStrip.Items[0].Text = string.Empty;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // graphics is non-null only in the two folder cases; disposing it releases the
                // device context created by CreateGraphics.
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
        }

        /// <summary>
        /// Mouse:Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hint whenever the pointer leaves a registered control; any tooltip is
            // left as it is.
            this.statusStrip.Items[0].Text = string.Empty;
        }

        /// <summary>
        /// commonFolderButton:Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commonFolderButton_Click(object sender, EventArgs e)
        {
            //ダイアログのタイトルを指定する
            this.folderBrowserDialog.Description = "共通フォルダを指定して下さい";
            //「新しいフォルダ」ボタンを表示する
            this.folderBrowserDialog.ShowNewFolderButton = true;
            //フォルダを指定する
            if (System.IO.Directory.Exists(this.commonFolderTextBox.Text))
            {
                // Opens the browser at the current path when it names an existing directory.
                this.folderBrowserDialog.SelectedPath = this.commonFolderTextBox.Text;
            }
            else
            {
                // Clears a path left by the other browse button, since both share this dialog, and
                // starts from the desktop instead.
                this.folderBrowserDialog.SelectedPath = string.Empty;
                this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            }
            //ダイアログを表示する
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                // On cancel the text box keeps its previous value.
                return;
            }
            //選択されたフォルダを表示する
            this.commonFolderTextBox.Text = this.folderBrowserDialog.SelectedPath;
            // Returns keyboard focus to the box that now shows the chosen path.
            this.commonFolderTextBox.Focus();
        }

        /// <summary>
        /// jobFolderButton:Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jobFolderButton_Click(object sender, EventArgs e)
        {
            //ダイアログのタイトルを指定する
            this.folderBrowserDialog.Description = "共通JOBを指定して下さい";
            //「新しいフォルダ」ボタンを表示する
            this.folderBrowserDialog.ShowNewFolderButton = true;
            //フォルダを指定する
            if (System.IO.Directory.Exists(this.jobFolderTextBox.Text))
            {
                // Same steps as the common folder browse, applied to the job folder box and using
                // its own description text.
                this.folderBrowserDialog.SelectedPath = this.jobFolderTextBox.Text;
            }
            else
            {
                this.folderBrowserDialog.SelectedPath = string.Empty;
                this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            }
            //ダイアログを表示する
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            //選択されたフォルダを表示する
            this.jobFolderTextBox.Text = this.folderBrowserDialog.SelectedPath;
            this.jobFolderTextBox.Focus();
        }

        /// <summary>
        /// okButton:Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // ValidateInput runs every check and refreshes every error icon before its result is
            // used.
            if (this.ValidateInput())
            {
                // cancel is cleared before Close, so the caller sees acceptance as soon as
                // ShowDialog returns.
                this.cancel = false;
                this.Close();
            }
            else
            {
                // On failure the form stays open; the reasons for each field are carried by the
                // error provider icons, not by this box.
                string message = "";
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// cancelButton:Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // cancelButton also carries DialogResult.Cancel, so a modal showing closes on that
            // alone; Close also covers a non-modal showing. In both cases cancel stays true.
            this.Close();
        }

        #endregion 呼出メソッド

        #region private

        /// <summary>
        /// イベントの登録
        /// </summary>
        private void RegisterEvents()
        {
            //Mouse:Enter
            this.companyTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // Together with companyTextBox, the hint handler is attached to thirteen controls, and
            // each of them has its own case in Control_MouseEnter; the labels and guideLabel get
            // no hint.
            this.branchTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.addressTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.phoneTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.urlTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.userTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.commonFolderTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.commonFolderButton.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.jobFolderTextBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.jobFolderButton.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.cadComboBox.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.okButton.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.cancelButton.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            //Mouse:Leave
            this.companyTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // The leave handler is attached to the same thirteen controls, so every hint that is
            // shown gets cleared. These handlers are added on each call, and this method is called
            // only from Load.
            this.branchTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.addressTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.phoneTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.urlTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.userTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.commonFolderTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.commonFolderButton.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.jobFolderTextBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.jobFolderButton.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.cadComboBox.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.okButton.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.cancelButton.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            //commonFolderButton:Click
            this.commonFolderButton.Click += new System.EventHandler(this.commonFolderButton_Click);
            //jobFolderButton:Click
            this.jobFolderButton.Click += new System.EventHandler(this.jobFolderButton_Click);
            //okButton:Click
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //cancelButton:Click
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        }

        /// <summary>
        /// テキスト項目の入力チェック
        /// </summary>
        private bool ValidateInput()
        {
            // Starts true, and each failing check sets it to false. Every check runs even after
            // one fails, so all bad fields get their icons in a single pass.
            bool chk = true;

            //文字サイズ
            System.Text.Encoding codePage = System.Text.Encoding.GetEncoding("EUC-JP");

            //会社名
            if (this.companyTextBox.Text != string.Empty)
            {
                // Limits are counted in EUC-JP bytes: ASCII takes one byte, and common kana and
                // kanji take two. For example, "ABC" followed by four kanji counts 3 + 8 = 11;
                // fifteen kanji make 30 and pass, while sixteen make 32 and fail.
                if (codePage.GetByteCount(this.companyTextBox.Text) <= 30)
                {
                    chk = true;
                    // Passing an empty message removes an icon left from an earlier failed
                    // attempt.
                    this.errorProvider.SetError(this.companyTextBox, "");
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.companyTextBox, "会社名が長すぎます");
                }
            }
            else
            {
                // The company name is required, so an empty box fails.
                chk = false;
                this.errorProvider.SetError(this.companyTextBox, "会社名を入力して下さい");
            }

            //支店名
            if (this.branchTextBox.Text != string.Empty)
            {
                // The branch is optional: it is checked only when it is non-empty, with a 30-byte
                // limit.
                if (codePage.GetByteCount(this.branchTextBox.Text) <= 30)
                {
                    this.errorProvider.SetError(this.branchTextBox, "");
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.branchTextBox, "支店名が長すぎます");
                }
            }

            //住所
            if (this.addressTextBox.Text != string.Empty)
            {
                // The address is optional, with a 60-byte limit, which is for example thirty
                // kanji.
                if (codePage.GetByteCount(this.addressTextBox.Text) <= 60)
                {
                    this.errorProvider.SetError(this.addressTextBox, "");
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.addressTextBox, "住所が長すぎます");
                }
            }

            //電話番号
            if (this.phoneTextBox.Text != string.Empty)
            {
                // The phone number must first pass SolarQuote.IsSingleByteString and then fit in
                // 15 bytes. For ASCII text the byte count equals the character count, so
                // "03-1234-5678" counts 12.
                if (SolarQuote.IsSingleByteString(this.phoneTextBox.Text))
                {
                    if (codePage.GetByteCount(this.phoneTextBox.Text) <= 15)
                    {
                        this.errorProvider.SetError(this.phoneTextBox, "");
                    }
                    else
                    {
                        chk = false;
                        this.errorProvider.SetError(this.phoneTextBox, "電話番号が長すぎます");
                    }
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.phoneTextBox, "電話番号は数字と「-」だけです");
                }
            }

            //URL
            if (this.urlTextBox.Text != string.Empty)
            {
                // The URL follows the same two steps as the phone number, with a 60-byte limit.
                if (SolarQuote.IsSingleByteString(this.urlTextBox.Text))
                {
                    if (codePage.GetByteCount(this.urlTextBox.Text) <= 60)
                    {
                        this.errorProvider.SetError(this.urlTextBox, "");
                    }
                    else
                    {
                        chk = false;
                        this.errorProvider.SetError(this.urlTextBox, "URLが長すぎます");
                    }
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.urlTextBox, "URLは英数字だけです");
                }
            }

            //ユーザー名
            if (this.userTextBox.Text != string.Empty)
            {
                // The user name is required, with a 20-byte limit, which is for example ten kanji.
                if (codePage.GetByteCount(this.userTextBox.Text) <= 20)
                {
                    this.errorProvider.SetError(this.userTextBox, "");
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.userTextBox, "ユーザー名が長過ぎます");
                }
            }
            else
            {
                chk = false;
                this.errorProvider.SetError(this.userTextBox, "ユーザー名を入力して下さい");
            }

            //共通フォルダ
            if (this.commonFolderTextBox.Text != string.Empty)
            {
                // The common folder must exist when OK is clicked; an empty path and a missing
                // directory give the same message.
                if (System.IO.Directory.Exists(this.commonFolderTextBox.Text))
                {
                    this.errorProvider.SetError(this.commonFolderButton, "");
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.commonFolderButton, "フォルダを選択して下さい");
                }
            }
            else
            {
                chk = false;
                this.errorProvider.SetError(this.commonFolderButton, "フォルダを選択して下さい");
            }

            //共通Job
            if (this.jobFolderTextBox.Text != string.Empty)
            {
                // The job folder follows the same rules as the common folder, with the icon placed
                // on jobFolderButton.
                if (System.IO.Directory.Exists(this.jobFolderTextBox.Text))
                {
                    this.errorProvider.SetError(this.jobFolderButton, "");
                }
                else
                {
                    chk = false;
                    this.errorProvider.SetError(this.jobFolderButton, "フォルダを選択して下さい");
                }
            }
            else
            {
                chk = false;
                this.errorProvider.SetError(this.jobFolderButton, "フォルダを選択して下さい");
            }

            //Cad
            if (this.cadComboBox.SelectedIndex == -1)
            {
                // SelectedIndex -1 means no item is chosen. With a DropDownList the user cannot
                // type, so any selection is one of the three items, and the Cad getter never
                // parses empty text after a successful OK.
                chk = false;
                this.errorProvider.SetError(this.cadComboBox, "使用しているCADを選択して下さい");
            }
            else
            {
                this.errorProvider.SetError(this.cadComboBox, "");
            }

            // True only when every check above passed.
            return chk;
        }

        #endregion private
    }
}
