/*
 * Modal dialog that edits one AnnotationBox's maker, model, size and X/Y pitch, using a SolarQuote
 * as the source of pick lists and defaults. The constructor fills the maker list from the quote.
 * The caller then assigns Object to load the fields, optionally sets Index, shows the dialog,
 * checks Cancel, and finally reads Object, which writes the fields back into the same annotation.
 * Picking a maker refills the model list, and picking a model fills the size and pitch from the
 * quote; these handlers are attached only in Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;

using App.Drawing;

namespace App.Dialogs
{
	public class RecordEditDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ComboBox modelCombo;
		private System.Windows.Forms.ComboBox makerCombo;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblTableName;
		private System.Windows.Forms.TextBox txtSize;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.TextBox txtPitchX;
		private System.Windows.Forms.TextBox txtPitchY;
		private System.Windows.Forms.Label lblPitchY;
		private System.Windows.Forms.Label lblPitchX;
		private System.Windows.Forms.ToolTip toolTip;
		
		private SolarQuote quote=null;
		private AnnotationBox annotation=null;
		/// <summary>
		/// Stays -1 unless the caller sets Index; -1 leaves the window title without a number.
		/// </summary>
		private int index=-1;
		/// <summary>
		/// Starts true and becomes false only when OK passes validation, so closing by Cancel, the
		/// title bar or Escape all report a cancel.
		/// </summary>
		private bool cancel=true;
		
		public RecordEditDialog(SolarQuote quote)
		{
			this.InitializeComponent();
			
			this.quote=quote;
			
			makerCombo.Items.AddRange(this.quote.GetDistinctProductNames(StringDecoder.Decode("夭靻卌ﲎﮜ慠輦")));
		}
		
		public bool Cancel
		{
			get
			{
				return cancel;
			}
		}
		
		public int Index
		{
			set
			{
				index=value;
			}
		}
		
		/// <summary>
		/// The getter must follow the setter; before that the annotation field is null.
		/// </summary>
		public AnnotationBox Object
		{
			get
			{
				annotation.Name=modelCombo.Text;
				annotation.Info.Put(Resources.Spec.ItemMaker,makerCombo.Text);
				annotation.Info.Put("Title",txtSize.Text);
				annotation.Info.Put("X",txtPitchX.Text);
				annotation.Info.Put("Y",txtPitchY.Text);
				
				// Cell size is the size plus the pitch on each axis, with an empty pitch counted
				// as 0: "10X20" with X pitch "2" and an empty Y pitch gives SizeF(12, 20).
				string[] Size=txtSize.Text.Split('X');
				float CellWidth=System.Convert.ToSingle(Size[0])+(txtPitchX.Text==string.Empty?0:System.Convert.ToSingle(txtPitchX.Text));
				float CellHeight=System.Convert.ToSingle(Size[1])+(txtPitchY.Text==string.Empty?0:System.Convert.ToSingle(txtPitchY.Text));
				annotation.Size=new SizeF(CellWidth,CellHeight);
				
				return annotation;
			}
			set
			{
				annotation=value;
				
				if(annotation.Info.ContainsKey(Resources.Spec.ItemMaker))
				{
					makerCombo.Text=annotation.Info[Resources.Spec.ItemMaker].ToString();
				}
				
				// Called directly because the event handlers are not attached yet, so the model
				// list matches the restored maker before the model text is set.
				this.makerCombo_SelectedIndexChanged(this,EventArgs.Empty);
				
				modelCombo.Text=annotation.Name;
				
				if(annotation.Info.ContainsKey("Title"))
				{
					txtSize.Text=annotation.Info["Title"].ToString();
				}
				
				if(annotation.Info.ContainsKey("X"))
				{
					txtPitchX.Text=annotation.Info["X"].ToString();
				}
				
				if(annotation.Info.ContainsKey("Y"))
				{
					txtPitchY.Text=annotation.Info["Y"].ToString();
				}
			}
		}
		
		private void RecordEditDialog_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;
				
				if(index!=-1)
				{
					// For index 3 the title becomes the product name followed by "-3]".
					this.Text=Application.ProductName+"-"+index.ToString()+"]";
				}
				else
				{
					this.Text=Application.ProductName;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			finally
			{
				// Runs in finally so the handlers are attached even if setting the title fails;
				// attaching them only here keeps the Object setter's text changes from firing
				// them.
				this.AttachEvents();
				this.Cursor=Cursors.Default;
			}
		}
		
		private void makerCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Cleared first so models of the previously chosen maker do not remain.
				modelCombo.Items.Clear();
				modelCombo.Items.AddRange(quote.GetFilteredProductNames(StringDecoder.Decode("夭靻卌ﲎﮜ慠輦"),makerCombo.Text));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		
		private void modelCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Typing a model name without picking a list item leaves size and pitch untouched.
				if(modelCombo.SelectedIndex==-1)
				{
					return;
				}
				
				txtSize.Text=quote.GetMatchedRangeText(makerCombo.Text,modelCombo.Text);
				
				string[] Size=quote.GetMatchedQuantityRange(makerCombo.Text,modelCombo.Text);
				
				// The pitch boxes are filled only when the quote returns exactly two values;
				// otherwise they keep their current text.
				if(Size.Length==2)
				{
					txtPitchX.Text=Size[0];
					txtPitchY.Text=Size[1];
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{			
			// On failure the dialog stays open with error markers shown.
			if(this.ValidateInput())
			{
				cancel=false;
				this.Close();
			}
			else
			{
				MessageBox.Show("エラーが検出されました",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel remains true because only btnOK_Click clears it.
			this.Close();
		}
		
		private void AttachEvents()
		{
			this.makerCombo.SelectedIndexChanged+=new EventHandler(this.makerCombo_SelectedIndexChanged);
			this.modelCombo.SelectedIndexChanged+=new EventHandler(this.modelCombo_SelectedIndexChanged);
			this.btnOK.Click+=new EventHandler(this.btnOK_Click);
			this.btnCancel.Click+=new EventHandler(this.btnCancel_Click);
		}
		
		private bool ValidateInput()
		{			
			bool valid=true;
			
			// Clears markers from an earlier attempt so only this pass's errors show.
			SolarQuote.ClearErrorsRecursive(errorProvider,this);
				
			if(makerCombo.Text==string.Empty)
			{
				valid=false;
				errorProvider.SetError(makerCombo,"ｺｰﾄﾞを入力してください。");
			}
			
			if(modelCombo.Text==string.Empty)
			{
				valid=false;
				errorProvider.SetError(modelCombo,"ｺｰﾄﾞを入力してください。");
			}

			// Size is required and must be two numeric parts split on uppercase 'X', each above
			// zero: "10x20" yields one part and fails, "5X0" fails the positive check.
			if(txtSize.Text!=string.Empty)
			{
				string[] parts=txtSize.Text.Split('X');

				if(parts.Length!=2 || (Information.IsNumeric(parts[0])==false || Information.IsNumeric(parts[1])==false))
				{
					valid=false;
					errorProvider.SetError(txtSize,"");
				}
				else
				{
					float Size,Size2;
					
					Size=System.Convert.ToSingle(parts[0]);
					Size2=System.Convert.ToSingle(parts[1]);
	
					if (Size<=0 || Size2<=0)
					{
						valid=false;
						errorProvider.SetError(txtSize,"");
					}
				}
			}
			else
			{
				valid=false;
				errorProvider.SetError(txtSize,"");
			}
			
			// Pitches are optional; when given they must be numeric, and the Object getter treats
			// an empty pitch as 0.
			if(txtPitchX.Text!=string.Empty)
			{
				if(Information.IsNumeric(txtPitchX.Text)==false)
				{
					valid=false;
					errorProvider.SetError(txtPitchX,"");
				}
			}

			if(txtPitchY.Text!=string.Empty)
			{
				if(Information.IsNumeric(txtPitchY.Text)==false)
				{
					valid=false;
					errorProvider.SetError(txtPitchY,"");
				}
			}

			return valid;
		}

		private System.ComponentModel.IContainer components=null;
		protected override void Dispose(bool disposing)
		{
			// components owns the error provider and tooltip created in InitializeComponent.
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windowsフォーム デザイナにより生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditDialog));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.modelCombo = new System.Windows.Forms.ComboBox();
			this.makerCombo = new System.Windows.Forms.ComboBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblTableName = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.txtPitchX = new System.Windows.Forms.TextBox();
			this.txtPitchY = new System.Windows.Forms.TextBox();
			this.lblPitchY = new System.Windows.Forms.Label();
			this.lblPitchX = new System.Windows.Forms.Label();
			this.txtSize = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(190, 140);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.toolTip.SetToolTip(this.btnCancel, "ｷｬﾝｾﾙ");
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(115, 140);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(70, 25);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.toolTip.SetToolTip(this.btnOK, "OK");
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Location = new System.Drawing.Point(10, 10);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(173, 12);
			this.lblMessage.TabIndex = 7;
			this.lblMessage.Text = "ｾﾙ情報を入力してください。";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// errorProvider1
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// cbx
			// 
			this.modelCombo.FormattingEnabled = true;
			this.modelCombo.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.modelCombo.Location = new System.Drawing.Point(80, 60);
			this.modelCombo.Name = "cbx";
			this.modelCombo.Size = new System.Drawing.Size(180, 20);
			this.modelCombo.TabIndex = 1;
			this.toolTip.SetToolTip(this.modelCombo, "将来、機能する予定");
			// 
			// cby
			// 
			this.makerCombo.FormattingEnabled = true;
			this.makerCombo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.makerCombo.Location = new System.Drawing.Point(80, 35);
			this.makerCombo.Name = "cby";
			this.makerCombo.Size = new System.Drawing.Size(180, 20);
			this.makerCombo.TabIndex = 0;
			this.toolTip.SetToolTip(this.makerCombo, "夫々のﾃｰﾌﾞﾙ名で分類");
			// 
			// Label1
			// 
			this.lblCode.Location = new System.Drawing.Point(10, 35);
			this.lblCode.Name = "Label1";
			this.lblCode.Size = new System.Drawing.Size(70, 20);
			this.lblCode.TabIndex = 8;
			this.lblCode.Text = "ｺｰﾄﾞ";
			this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label2
			// 
			this.lblTableName.Location = new System.Drawing.Point(10, 60);
			this.lblTableName.Name = "Label2";
			this.lblTableName.Size = new System.Drawing.Size(70, 20);
			this.lblTableName.TabIndex = 9;
			this.lblTableName.Text = "ﾃｰﾌﾞﾙ名";
			this.lblTableName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label3
			// 
			this.lblSize.Location = new System.Drawing.Point(10, 85);
			this.lblSize.Name = "Label3";
			this.lblSize.Size = new System.Drawing.Size(70, 20);
			this.lblSize.TabIndex = 10;
			this.lblSize.Text = "サイズ";
			this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudHeight
			// 
			this.txtPitchX.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtPitchX.Location = new System.Drawing.Point(80, 110);
			this.txtPitchX.Name = "nudHeight";
			this.txtPitchX.Size = new System.Drawing.Size(60, 19);
			this.txtPitchX.TabIndex = 3;
			this.txtPitchX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.txtPitchX, "f");
			// 
			// nudWidth
			// 
			this.txtPitchY.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtPitchY.Location = new System.Drawing.Point(200, 110);
			this.txtPitchY.Name = "nudWidth";
			this.txtPitchY.Size = new System.Drawing.Size(60, 19);
			this.txtPitchY.TabIndex = 4;
			this.txtPitchY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip.SetToolTip(this.txtPitchY, "f");
			// 
			// lblWidth
			// 
			this.lblPitchY.Location = new System.Drawing.Point(130, 110);
			this.lblPitchY.Name = "lblWidth";
			this.lblPitchY.Size = new System.Drawing.Size(70, 20);
			this.lblPitchY.TabIndex = 12;
			this.lblPitchY.Text = "行送(Y)";
			this.lblPitchY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblHeight
			// 
			this.lblPitchX.Location = new System.Drawing.Point(10, 110);
			this.lblPitchX.Name = "lblHeight";
			this.lblPitchX.Size = new System.Drawing.Size(70, 20);
			this.lblPitchX.TabIndex = 11;
			this.lblPitchX.Text = "列送(X)";
			this.lblPitchX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBox1
			// 
			this.txtSize.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSize.Location = new System.Drawing.Point(80, 85);
			this.txtSize.Name = "TextBox1";
			this.txtSize.Size = new System.Drawing.Size(180, 19);
			this.txtSize.TabIndex = 2;
			this.toolTip.SetToolTip(this.txtSize, "縦x横");
			// 
			// AddSheetForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(269, 172);
			this.Controls.Add(this.txtSize);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.txtPitchX);
			this.Controls.Add(this.txtPitchY);
			this.Controls.Add(this.lblPitchY);
			this.Controls.Add(this.lblPitchX);
			this.Controls.Add(this.modelCombo);
			this.Controls.Add(this.makerCombo);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.lblTableName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblMessage);
			this.Font = new System.Drawing.Font("MS Pｺﾞｼｯｸ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddSheetForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.RecordEditDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
