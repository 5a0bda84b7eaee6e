/*
 * Shows a modal choice dialog for one item and reports the user's pick as a UserChoice through
 * Result. The constructor builds the controls and stores the item name. Load sets the title and
 * message, then attaches the radio and button handlers. Each newly checked radio button sets
 * result. OK closes with the current result, and Cancel closes with Cancel. Any other close, such
 * as the title bar close box, forces No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Dialogs
{
    /// <summary>
    /// 列結果ウィンドウ
    /// </summary>
    public class ChoiceDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.RadioButton allNoRadio;
        private System.Windows.Forms.RadioButton allYesRadio;
        private System.Windows.Forms.RadioButton noRadio;
        private System.Windows.Forms.RadioButton yesRadio;
        private System.Windows.Forms.TextBox messageTextBox;

        private string itemName = string.Empty;
        /// <summary>
        /// Starts as No to match noRadio being checked at creation, since the radio handlers are
        /// attached later and that initial check never reaches Radio_CheckedChanged.
        /// </summary>
        private UserChoice result = UserChoice.No;
        /// <summary>
        /// Set by the button handlers before Close so that FormClosing can tell a button close from
        /// any other close.
        /// </summary>
        private bool closedByButton = false;

        private System.ComponentModel.IContainer components = null;

        public ChoiceDialog(string name_)
        {
            InitializeComponent();
            itemName = name_;
        }

        /// <summary>
        /// 列情報移行確認フォームの実行結果を返す
        /// </summary>
        public UserChoice Result
        {
            get { return result; }
        }

        private void ChoiceDialog_Load(object sender,EventArgs e)
        {
            // An exception while setting the title or message is shown as a warning instead of
            // ending Load, and the finally block still attaches the handlers, so the dialog stays
            // usable.
            try
            {
                //ウィンドウのタイトルを設定
                this.Text = Application.ProductName;

                //見出し部分にメッセージを設定
                messageTextBox.Text = itemName + StringDecoder.Decode("") ;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                AttachEvents();
            }
        }

        private void ChoiceDialog_FormClosing(object sender,FormClosingEventArgs e)
        {
            // A close that skips both buttons discards the selected radio and reports No. Escape
            // clicks cancelButton as the form's CancelButton, so it reports Cancel instead.
            if (closedByButton) return;
            result = UserChoice.No;
        }

        private void Radio_CheckedChanged(object sender,EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Switching radios also raises CheckedChanged on the button being unchecked, so that
            // call is ignored and only the newly checked button sets result.
            if( !rb.Checked ) return;
            string name = rb.Name;
            if (name == null) return;
            // The choice is matched by control Name. noRadio's Name comes from the same literal as
            // the No test, so checking it gives No. A Name that matches no branch leaves result
            // unchanged.
            if (name == StringDecoder.Decode("")) result = UserChoice.Yes;
            else if (name == StringDecoder.Decode("wŠɬ͌Ѯ")) result = UserChoice.No;
            else if (name == StringDecoder.Decode("")) result = UserChoice.AllYes;
            else if (name == StringDecoder.Decode("")) result = UserChoice.AllNo;
        }

        private void OkButton_Click(object sender,EventArgs e)
        {
            // The flag must be set before Close, because Close raises FormClosing, which reads it.
            closedByButton = true;
            this.Close();
        }

        private void CancelButton_Click(object sender,EventArgs e)
        {
            closedByButton = true;
            // Cancel is stored before Close, and FormClosing leaves it alone because the flag is
            // already set.
            result = UserChoice.Cancel;
            this.Close();
        }

        private void AttachEvents()
        {
            // AttachEvents runs from Load, after InitializeComponent has already checked noRadio,
            // so that initial state never passes through the handler.
            this.yesRadio.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            this.noRadio.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            this.allYesRadio.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            this.allNoRadio.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        }

        /// <summary>
        /// 終了する前に、使用されているリソースをすべて解放します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is released only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChoiceDialog));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.allNoRadio = new System.Windows.Forms.RadioButton();
            this.allYesRadio = new System.Windows.Forms.RadioButton();
            this.noRadio = new System.Windows.Forms.RadioButton();
            this.yesRadio = new System.Windows.Forms.RadioButton();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(215, 110);
            this.cancelButton.Name = StringDecoder.Decode("");
            this.cancelButton.Size = new System.Drawing.Size(70, 25);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
            // 
            // okButton
            // 
            this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.okButton.Location = new System.Drawing.Point(140, 110);
            this.okButton.Name = StringDecoder.Decode("gŰɭ͍Ѫ");
            this.okButton.Size = new System.Drawing.Size(70, 25);
            this.okButton.TabIndex = 4;
            this.okButton.Text = StringDecoder.Decode("MŊ");
            // 
            // allNoRadio
            // 
            this.allNoRadio.Location = new System.Drawing.Point(150, 80);
            this.allNoRadio.Name = StringDecoder.Decode("");
            this.allNoRadio.Size = new System.Drawing.Size(90, 19);
            this.allNoRadio.TabIndex = 3;
            this.allNoRadio.Text = StringDecoder.Decode("六ㅢ㉇㍆㑉");
            // 
            // allYesRadio
            // 
            this.allYesRadio.Location = new System.Drawing.Point(20, 80);
            this.allYesRadio.Name = StringDecoder.Decode("");
            this.allYesRadio.Size = new System.Drawing.Size(90, 19);
            this.allYesRadio.TabIndex = 2;
            this.allYesRadio.Text = StringDecoder.Decode("公ㅥ㉭㍅");
            // 
            // noRadio
            // 
            this.noRadio.Checked = true;
            this.noRadio.Location = new System.Drawing.Point(150, 50);
            this.noRadio.Name = StringDecoder.Decode("wŠɬ͌Ѯ");
            this.noRadio.Size = new System.Drawing.Size(90, 19);
            this.noRadio.TabIndex = 1;
            this.noRadio.TabStop = true;
            this.noRadio.Text = StringDecoder.Decode("ぇㅆ㉉");
            // 
            // yesRadio
            // 
            this.yesRadio.Location = new System.Drawing.Point(20, 50);
            this.yesRadio.Name = StringDecoder.Decode("");
            this.yesRadio.Size = new System.Drawing.Size(90, 19);
            this.yesRadio.TabIndex = 0;
            this.yesRadio.Text = StringDecoder.Decode("ねㅅ");
            // 
            // messageTextBox
            // 
            this.messageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.messageTextBox.Location = new System.Drawing.Point(5, 10);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = StringDecoder.Decode("");
            this.messageTextBox.ReadOnly = true;
            this.messageTextBox.Size = new System.Drawing.Size(280, 35);
            this.messageTextBox.TabIndex = 6;
            this.messageTextBox.TabStop = false;
            this.messageTextBox.Text = StringDecoder.Decode("");
            // 
            // ChoiceDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(294, 147);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.allNoRadio);
            this.Controls.Add(this.allYesRadio);
            this.Controls.Add(this.noRadio);
            this.Controls.Add(this.yesRadio);
            this.Font = new System.Drawing.Font(StringDecoder.Decode(""), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.Decode(""))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecoder.Decode("");
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ChoiceDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChoiceDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
