/*
 * Shows a small fixed-size form for entering an X and a Y coordinate, with an optional base-line
 * name field, and reports whether the user confirmed it. Callers set Prompt, XEnabled, YEnabled,
 * ShowBaseLineName and the starting values before showing the form, then read Cancel and, when it
 * is false, X, Y and BaseLineName. Handlers are attached in two stages: InitializeComponent hooks
 * only Load, and the Load handler attaches the validation, Enter-key and button handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace App.Dialogs
{
	public class CoordinateDialog : System.Windows.Forms.Form
	{
		#region designers Code
		private System.Windows.Forms.TextBox baseLineNameTextBox;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label promptLabel;
		private System.Windows.Forms.TextBox yTextBox;
		private System.Windows.Forms.TextBox xTextBox;
		private System.Windows.Forms.Label baseLineNameLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label yLabel;
		private System.Windows.Forms.Label xLabel;
		private System.Windows.Forms.ErrorProvider errorProvider;
		/// <summary>
		/// Starts true, so closing through Cancel, the title bar or any path other than a passing
		/// OK leaves Cancel reporting true.
		/// </summary>
		private bool cancelled=true;
		private System.ComponentModel.IContainer components=null;
		#endregion

		public CoordinateDialog()
		{
			InitializeComponent();
		}
		#region property

		public bool Cancel
		{
			get{return this.cancelled;}
		}
		public string Prompt
		{
			set{this.promptLabel.Text=value;}
		}
		public bool XEnabled
		{
			set{this.xTextBox.Enabled=value;this.xLabel.Enabled=value;}
		}
		public bool YEnabled
		{
			set{this.yTextBox.Enabled=value;this.yLabel.Enabled=value;}
		}
		public bool ShowBaseLineName
		{
			set{this.baseLineNameLabel.Visible=value;this.baseLineNameTextBox.Visible=value;}
		}
		/// <summary>
		/// Convert.ToSingle throws on empty or non-numeric text, so read this only after Cancel is
		/// false, when both boxes have passed Information.IsNumeric.
		/// </summary>
		public System.Single X
		{
			get
			{
				return Convert.ToSingle(this.xTextBox.Text);
			}
			set{this.xTextBox.Text=value.ToString();}
		}
		public System.Single Y
		{
			get
			{
				return Convert.ToSingle(this.yTextBox.Text);
			}
			set{this.yTextBox.Text=value.ToString();}
		}
		public string BaseLineName
		{
			get{return this.baseLineNameTextBox.Text;}
			set{this.baseLineNameTextBox.Text=value;}
		}
		#endregion
		#region Events
		private void CoordinateDialog_Load(object sender, System.EventArgs e)
		{
			this.InitEvent();
		}
		/// <summary>
		/// The form closes only when CheckRequired passes, and cancelled is cleared first.
		/// Otherwise the form stays open with CheckRequired's error icons and shows a message box.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			bool check;
			check=this.CheckRequired();
			if(check)
			{
				this.cancelled=false;
				this.Close();
			}
			else
			{
				string msg;
				msg= StringDecoder.Decode(""
					);
				MessageBox.Show(msg,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Finds the box by comparing the sender's Name with the decoded values InitializeComponent
		/// gave xTextBox and yTextBox. A blank or whitespace-only box passes this check, and
		/// CheckRequired catches it later. Non-numeric text sets e.Cancel, which keeps focus in the
		/// box, then beeps and shows an error icon.
		/// </summary>
		private void CoordinateBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Control control;
			control=(Control)sender;
			string controlName;
			controlName=control.Name;
			string e2;
			e2=controlName;
			if(e2 != null)
			{
				if(e2 == StringDecoder.Decode("pŻɶ͙"))
				{
					if(!(this.xTextBox.Text.Trim()==string.Empty))
					{
						if(!Information.IsNumeric(this.xTextBox.Text.Trim()))
						{
							e.Cancel=true;
							Interaction.Beep();
							this.errorProvider.SetError(this.xTextBox,StringDecoder.Decode(
								"末細警\x30d7\x30ed\x30b0\x30e9\x30e0"
								));
						}
					}
				}
				else if(controlName==StringDecoder.Decode("pŻɶ͘"))
				{
					if(!(this.yTextBox.Text.Trim()==string.Empty))
					{
						if(!Information.IsNumeric(this.yTextBox.Text.Trim()))
						{
							e.Cancel=true;
							Interaction.Beep();
							this.errorProvider.SetError(this.yTextBox,StringDecoder.Decode(
								"末細警\x30d7\x30ed\x30b0\x30e9\x30e0"
								));
						}
					}
				}
			}
		}
		/// <summary>
		/// Validated runs only when Validating did not cancel, so an icon left by an earlier failed
		/// attempt is cleared here.
		/// </summary>
		private void Control_Validated(object sender, System.EventArgs e)
		{
			Control control;
			control=(Control)sender;
			this.errorProvider.SetError(control,string.Empty);
		}
		/// <summary>
		/// Enter works like Tab. It is marked handled and focus moves forward, wrapping at the end,
		/// to the next control even if that control is not a tab stop. Leaving a box this way
		/// triggers its Validating.
		/// </summary>
		private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!(e.KeyChar=='\r'))
			{
				return;
			}
			else{e.Handled=true;}
			this.SelectNextControl((Control)sender,true,false,false,true);
		}
		#endregion
		#region User defined function
		private void InitEvent()
		{
			this.xTextBox.Validating+=new System.ComponentModel.CancelEventHandler(this.CoordinateBox_Validating);
			this.yTextBox.Validating+=new System.ComponentModel.CancelEventHandler(this.CoordinateBox_Validating);
			this.xTextBox.Validated+=new System.EventHandler(this.Control_Validated);
			this.yTextBox.Validated+=new System.EventHandler(this.Control_Validated);
			this.xTextBox.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.yTextBox.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.baseLineNameTextBox.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.okButton.Click+=new System.EventHandler(this.OK_Click);
			this.cancelButton.Click+=new System.EventHandler(this.Cancel_Click);
		}
		/// <summary>
		/// Clears every error icon on the form first, then checks both boxes without stopping
		/// early, so both can be flagged at once. A blank box fails here because IsNumeric of an
		/// empty string is false.
		/// </summary>
		private bool CheckRequired()
		{
			bool result=true;
			SolarQuote.ClearErrorsRecursive(this.errorProvider,this);
			bool check;
			check=Information.IsNumeric(this.xTextBox.Text);
			if(!check)
			{
				this.errorProvider.SetError(this.xTextBox,StringDecoder.Decode(
					"基準点Ｘ座標を数値に"
					));
				result=false;
			}
			check=Information.IsNumeric(this.yTextBox.Text);
			CoordinateDialog f;
			if(!check)
			{
				f=this;
				this.errorProvider.SetError(f.yTextBox,StringDecoder.Decode(
					"基準点Ｙ座標を数値に"
					));
				result=false;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// components owns the ToolTip and ErrorProvider, so disposing it releases them with the
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(this.components!=null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// cancelButton has CausesValidation off, so it can be clicked while a box holds invalid
		/// text. The base-line controls start hidden until ShowBaseLineName is set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(CoordinateDialog));
			this.baseLineNameTextBox=new System.Windows.Forms.TextBox();
			this.promptLabel=new System.Windows.Forms.Label();
			this.yTextBox=new System.Windows.Forms.TextBox();
			this.xTextBox=new System.Windows.Forms.TextBox();
			this.baseLineNameLabel=new System.Windows.Forms.Label();
			this.cancelButton=new System.Windows.Forms.Button();
			this.okButton=new System.Windows.Forms.Button();
			this.yLabel=new System.Windows.Forms.Label();
			this.xLabel=new System.Windows.Forms.Label();
			this.toolTip=new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider=new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// baseLineNameTextBox
			// 
			this.baseLineNameTextBox.ImeMode=System.Windows.Forms.ImeMode.Off;
			this.baseLineNameTextBox.Location=new System.Drawing.Point(45,65);
			this.baseLineNameTextBox.Name=StringDecoder.Decode("");
			this.baseLineNameTextBox.Size=new System.Drawing.Size(80,19);
			this.baseLineNameTextBox.TabIndex=12;
			this.baseLineNameTextBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.baseLineNameTextBox,StringDecoder.Decode("逖ㆁ肥圄緸㖕坣喞㡓㥽㩛㬃"));
			this.baseLineNameTextBox.Visible=false;
			// 
			// promptLabel
			// 
			this.promptLabel.AutoSize=true;
			this.promptLabel.Location=new System.Drawing.Point(10,10);
			this.promptLabel.Name=StringDecoder.Decode("");
			this.promptLabel.Size=new System.Drawing.Size(197,12);
			this.promptLabel.TabIndex=16;
			this.promptLabel.Text=StringDecoder.Decode("秪叅ȧ訉喔ԥ诖釨㢛塭墜㭑㱣䌏㹖㽆\u2003");
			this.promptLabel.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// yTextBox
			// 
			this.yTextBox.ImeMode=System.Windows.Forms.ImeMode.Off;
			this.yTextBox.Location=new System.Drawing.Point(165,40);
			this.yTextBox.Name=StringDecoder.Decode("pŻɶ͘");
			this.yTextBox.Size=new System.Drawing.Size(80,19);
			this.yTextBox.TabIndex=11;
			this.yTextBox.Text=StringDecoder.Decode("1");
			this.yTextBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.yTextBox,StringDecoder.Decode(""));
			// 
			// xTextBox
			// 
			this.xTextBox.ImeMode=System.Windows.Forms.ImeMode.Off;
			this.xTextBox.Location=new System.Drawing.Point(45,40);
			this.xTextBox.Name=StringDecoder.Decode("pŻɶ͙");
			this.xTextBox.Size=new System.Drawing.Size(80,19);
			this.xTextBox.TabIndex=10;
			this.xTextBox.Text=StringDecoder.Decode("1");
			this.xTextBox.TextAlign=System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.xTextBox,StringDecoder.Decode(""));
			// 
			// baseLineNameLabel
			// 
			this.baseLineNameLabel.Location=new System.Drawing.Point(10,65);
			this.baseLineNameLabel.Name=StringDecoder.Decode("");
			this.baseLineNameLabel.Size=new System.Drawing.Size(35,20);
			this.baseLineNameLabel.TabIndex=19;
			this.baseLineNameLabel.Text=StringDecoder.Decode("后磲Ȼ");
			this.baseLineNameLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			this.baseLineNameLabel.Visible=false;
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation=false;
			this.cancelButton.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location=new System.Drawing.Point(215,95);
			this.cancelButton.Name=StringDecoder.Decode("");
			this.cancelButton.Size=new System.Drawing.Size(70,25);
			this.cancelButton.TabIndex=15;
			this.cancelButton.Text=StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			this.toolTip.SetToolTip(this.cancelButton,StringDecoder.Decode(""));
			// 
			// okButton
			// 
			this.okButton.FlatStyle=System.Windows.Forms.FlatStyle.System;
			this.okButton.Location=new System.Drawing.Point(140,95);
			this.okButton.Name=StringDecoder.Decode("gŰɭ͍Ѫ");
			this.okButton.Size=new System.Drawing.Size(70,25);
			this.okButton.TabIndex=14;
			this.okButton.Text=StringDecoder.Decode("MŊ");
			this.toolTip.SetToolTip(this.okButton,StringDecoder.Decode("遯授㉂㍋ﭦ爵憐\uF86C\uF791\uF664\uF575\uF488㲙瓱峜༠餀䂟ሬ⍓⑽╛☃"));
			// 
			// yLabel
			// 
			this.yLabel.Location=new System.Drawing.Point(130,40);
			this.yLabel.Name=StringDecoder.Decode("hšɮ͘");
			this.yLabel.Size=new System.Drawing.Size(35,20);
			this.yLabel.TabIndex=18;
			this.yLabel.Text=StringDecoder.Decode("[Ļ");
			this.yLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xLabel
			// 
			this.xLabel.Location=new System.Drawing.Point(10,40);
			this.xLabel.Name=StringDecoder.Decode("hšɮ͙");
			this.xLabel.Size=new System.Drawing.Size(35,20);
			this.xLabel.TabIndex=17;
			this.xLabel.Text=StringDecoder.Decode("ZĻ");
			this.xLabel.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl=this;
			// 
			// CoordinateDialog
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(294,132);
			this.Controls.Add(this.baseLineNameTextBox);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.yTextBox);
			this.Controls.Add(this.xTextBox);
			this.Controls.Add(this.baseLineNameLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.yLabel);
			this.Controls.Add(this.xLabel);
			this.Font=new System.Drawing.Font(StringDecoder.Decode(""),9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(128)));
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon=((System.Drawing.Icon)(resources.GetObject(StringDecoder.Decode(""))));
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name=StringDecoder.Decode("");
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load+=new System.EventHandler(this.CoordinateDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
