using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using App.Drawing;
using SYRALIO;

namespace App.Dialogs
{
	public partial class DiagramForm : Form
	{
		private System.Windows.Forms.ComboBox primaryCombo;
		private System.Windows.Forms.Label roofTypeLabel;
		private System.Windows.Forms.ComboBox roofShapeBox;
		private System.Windows.Forms.Label roofShapeLabel;
		private System.Windows.Forms.Label spanLabel;
		private System.Windows.Forms.Label eaveLabel;
		private System.Windows.Forms.Label clearanceLabel;
		private System.Windows.Forms.Label lengthLabel;
		private System.Windows.Forms.GroupBox spanGroup;
		private System.Windows.Forms.TextBox extRightBox;
		private System.Windows.Forms.TextBox extLeftBox;
		private System.Windows.Forms.TextBox baseBox;
		private System.Windows.Forms.TextBox extraBox;
		private System.Windows.Forms.TextBox dimensionTextD;
		private System.Windows.Forms.TextBox dimensionTextU;
		private System.Windows.Forms.Label longSpanLabel;
		private System.Windows.Forms.Label shortSpanLabel;
		private System.Windows.Forms.Label noteLabel;
		private System.Windows.Forms.ComboBox angleCombo;
		private System.Windows.Forms.Label roofPitchLabel;
		private System.Windows.Forms.TextBox aLengthBox;
		private System.Windows.Forms.Label aLengthLabel;
		private System.Windows.Forms.TextBox bLengthBox;
		private System.Windows.Forms.Label bLengthLabel;
		private System.Windows.Forms.TextBox cLengthBox;
		private System.Windows.Forms.Label cLengthLabel;
		private System.Windows.Forms.TextBox dimensionText5;
		private System.Windows.Forms.Label upperClearanceLabel;
		private System.Windows.Forms.TextBox codeBox;
		private System.Windows.Forms.Label lowerClearanceLabel;
		private System.Windows.Forms.TextBox descriptionBox;
		private System.Windows.Forms.Label leftClearanceLabel;
		private System.Windows.Forms.TextBox dimensionText3;
		private System.Windows.Forms.Label rightClearanceLabel;
		private System.Windows.Forms.GroupBox clearanceGroup;
		private System.Windows.Forms.CheckBox enableCheck;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private DrawingCanvas canvas;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button cancelButton2;
		private System.Windows.Forms.ComboBox modeCombo;
		private System.Windows.Forms.Label panelLabel;
		private System.Windows.Forms.ComboBox lookupCombo;
		private System.Windows.Forms.Label panelMakerLabel;
		private System.Windows.Forms.ComboBox filterCombo;
		private System.Windows.Forms.Label layoutStartLabel;
		private System.Windows.Forms.CheckBox activeCheck;
		private System.Windows.Forms.Button configureButton;
		private System.Windows.Forms.Label hOffsetLabel;
		private System.Windows.Forms.TextBox hOffsetBox;
		private System.Windows.Forms.TextBox hClearanceBox;
		private System.Windows.Forms.TextBox lookupSecondBox;
		private System.Windows.Forms.Label vOffsetLabel;
		private System.Windows.Forms.Label vClearanceLabel;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label orientationLabel;
		private NumericUpDownEx orientationBox;
		private SolarQuote catalogService = null;
		private bool cancelled = true;
		private System.ComponentModel.IContainer components = null;

		public DiagramForm(SolarQuote apParams)
		{

			this.InitializeComponent();

			this.catalogService = apParams;

			lookupCombo.Items.AddRange(this.catalogService.GetDistinctProductNames(StringDecoder.Decode("夭靻卌ﲎﮜ慠輦")));
		}

		public bool Cancel
		{
			get
			{
				return this.cancelled;
			}
		}

		public string RoofType
		{
			get
			{
				return this.primaryCombo.Text;
			}
			set
			{
				this.primaryCombo.Text = value;
				this.OnTypeChanged(this, EventArgs.Empty);
			}
		}
		public string RoofPitch
		{
			get
			{
				return this.angleCombo.Text;
			}
			set
			{
				this.angleCombo.Text = value;
			}
		}
		public string RoofShape
		{
			get
			{
				return this.roofShapeBox.Text;
			}
			set
			{
				this.roofShapeBox.Text = value;
				this.OnSubtypeChanged(this, EventArgs.Empty);
			}
		}
		public int Orientation
		{
			get
			{
				return (int)orientationBox.Value;
			}
			set
			{
				orientationBox.Value = value;
			}
		}
		public bool UseDesignValue
		{
			get
			{
				return this.enableCheck.Checked;
			}
			set
			{
				this.enableCheck.Checked = value;
				this.OnEnableChanged(this, EventArgs.Empty);
			}
		}
		public float LongSpan
		{
			get
			{
				return System.Convert.ToSingle(this.baseBox.Text);
			}
			set
			{
				this.baseBox.Text = value.ToString();
			}
		}
		public float ExtLeft
		{
			get
			{
				return ((this.primaryCombo.Text == StringDecoder.Decode("刅墺") || this.primaryCombo.Text == StringDecoder.Decode("牄汃㊍")) ? System.Convert.ToSingle(this.extLeftBox.Text) : 0f);
			}
			set
			{
				this.extLeftBox.Text = value.ToString();
			}
		}
		public float ExtRight
		{
			get
			{
				return ((this.primaryCombo.Text == StringDecoder.Decode("刅墺") || this.primaryCombo.Text == StringDecoder.Decode("牄汃㊍")) ? System.Convert.ToSingle(this.extRightBox.Text) : 0f);
			}
			set
			{
				this.extRightBox.Text = value.ToString();
			}
		}
		public float ShortSpan
		{
			get
			{
				return System.Convert.ToSingle(this.dimensionTextU.Text);
			}
			set
			{
				this.dimensionTextU.Text = value.ToString();
			}
		}
		public float LowerEave
		{
			get
			{
				return System.Convert.ToSingle(this.dimensionTextD.Text);
			}
			set
			{
				this.dimensionTextD.Text = value.ToString();
			}
		}
		public float UpperEave
		{
			get
			{
				return (this.primaryCombo.Text == StringDecoder.Decode("牄汃㊍")) ? System.Convert.ToSingle(this.extraBox.Text) : 0f;
			}
			set
			{
				this.extraBox.Text = value.ToString();
			}
		}
		public float ALength
		{
			get
			{
				return System.Convert.ToSingle(this.aLengthBox.Text);
			}
			set
			{
				this.aLengthBox.Text = value.ToString();
			}
		}
		public float BLength
		{
			get
			{
				return System.Convert.ToSingle(this.bLengthBox.Text);
			}
			set
			{
				this.bLengthBox.Text = value.ToString();
			}
		}
		public float CLength
		{
			get
			{
				return (this.primaryCombo.Text == StringDecoder.Decode("密槞")) ? System.Convert.ToSingle(this.cLengthBox.Text) : 0f;
			}
			set
			{
				this.cLengthBox.Text = value.ToString();
			}
		}
		public float LeftClearance
		{
			get
			{
				return System.Convert.ToSingle(this.descriptionBox.Text);
			}
			set
			{
				this.descriptionBox.Text = value.ToString();
			}
		}
		public float RightClearance
		{
			get
			{
				return System.Convert.ToSingle(this.dimensionText3.Text);
			}
			set
			{
				this.dimensionText3.Text = value.ToString();
			}
		}
		public float LowerClearance
		{
			get
			{
				return System.Convert.ToSingle(this.codeBox.Text);
			}
			set
			{
				this.codeBox.Text = value.ToString();
			}
		}
		public float UpperClearance
		{
			get
			{
				return System.Convert.ToSingle(this.dimensionText5.Text);
			}
			set
			{
				this.dimensionText5.Text = value.ToString();
			}
		}
		public bool Zigzag
		{
			get
			{
				return this.activeCheck.Checked;
			}
			set
			{
				this.activeCheck.Checked = value;
			}
		}
		public string LayoutStart
		{
			get
			{
				return this.filterCombo.Text;
			}
			set
			{
				this.filterCombo.Text = value;
			}
		}
		public string PanelMaker
		{
			get
			{
				return this.lookupCombo.Text;
			}
			set
			{
				this.lookupCombo.Text = value;
				this.LoadResults(this, EventArgs.Empty);
			}
		}
		public string Panel
		{
			get
			{
				return this.modeCombo.Text;
			}
			set
			{
				this.modeCombo.Text = value;
				this.OnResultChanged(this, EventArgs.Empty);
			}
		}
		public float HClearance
		{
			get
			{
				return System.Convert.ToSingle(this.hClearanceBox.Text);
			}
			set
			{
				this.hClearanceBox.Text = value.ToString();
			}
		}
		public float VClearance
		{
			get
			{
				return System.Convert.ToSingle(this.lookupSecondBox.Text);
			}
			set
			{
				this.lookupSecondBox.Text = value.ToString();
			}
		}
		public SizeF RoofSize
		{
			get
			{
				return (this.roofShapeBox.Text == StringDecoder.Decode("镴撻嵣") || this.roofShapeBox.Text == StringDecoder.Decode("史幣")) ? new SizeF(System.Convert.ToSingle(this.aLengthBox.Text), System.Convert.ToSingle(this.bLengthBox.Text)) : ((this.roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न") || this.roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न")) ? new SizeF(System.Convert.ToSingle(this.aLengthBox.Text) + System.Convert.ToSingle(this.cLengthBox.Text), System.Convert.ToSingle(this.bLengthBox.Text)) : new SizeF(System.Convert.ToSingle(this.cLengthBox.Text), System.Convert.ToSingle(this.bLengthBox.Text)));
			}
		}
		public PointF[] RoofPoints
		{
			get
			{
				PointF[] points = new PointF[4];
				if (this.roofShapeBox.Text == StringDecoder.Decode("史幣"))
				{
					float num = System.Convert.ToSingle(this.aLengthBox.Text);
					float num2 = System.Convert.ToSingle(this.bLengthBox.Text);
					float num3 = System.Convert.ToSingle(this.cLengthBox.Text);
					points[0] = new PointF(0f, 0f);
					points[1] = new PointF(num, 0f);
					points[2] = new PointF((num + num3) / 2f, num2);
					points[3] = new PointF((num - num3) / 2f, num2);
				}
				else if (this.roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न"))
				{
					float num = System.Convert.ToSingle(this.aLengthBox.Text);
					float num2 = System.Convert.ToSingle(this.bLengthBox.Text);
					float num3 = System.Convert.ToSingle(this.cLengthBox.Text);
					points[0] = new PointF(0f, 0f);
					points[1] = new PointF(num, 0f);
					points[2] = new PointF(num + num3, num2);
					points[3] = new PointF(num3, num2);
				}
				else if (this.roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"))
				{
					float num = System.Convert.ToSingle(this.aLengthBox.Text);
					float num2 = System.Convert.ToSingle(this.bLengthBox.Text);
					float num3 = System.Convert.ToSingle(this.cLengthBox.Text);
					points[0] = new PointF(num3, 0f);
					points[1] = new PointF(num3 + num, 0f);
					points[2] = new PointF(num, num2);
					points[3] = new PointF(0f, num2);
				}
				else if (this.roofShapeBox.Text == StringDecoder.Decode("逅勲嵣"))
				{
					float num = System.Convert.ToSingle(this.aLengthBox.Text);
					float num2 = System.Convert.ToSingle(this.bLengthBox.Text);
					float num3 = System.Convert.ToSingle(this.cLengthBox.Text);
					points[0] = new PointF((num3 - num) / 2f, 0f);
					points[1] = new PointF((num3 + num) / 2f, 0f);
					points[2] = new PointF(num3, num2);
					points[3] = new PointF(0f, num2);
				}
				else
				{
					float num = System.Convert.ToSingle(this.aLengthBox.Text);
					float num2 = System.Convert.ToSingle(this.bLengthBox.Text);
					points[0] = new PointF(0f, 0f);
					points[1] = new PointF(num, 0f);
					points[2] = new PointF(num, num2);
					points[3] = new PointF(0f, num2);
				}
				return points;
			}
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + StringDecoder.Decode("");
				this.canvas.Lines.Color = Color.Black;
				this.canvas.Lines.Width = 1f;
				this.canvas.Rectangles.Color = Color.Black;
				this.canvas.Rectangles.Width = 1f;

				this.canvas.Dimensions.Color = Color.Green;

				this.canvas.Polygons.Color = Color.Black;
				this.canvas.Polygons.Width = 1f;

				this.UpdateFieldStates();
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				this.WireEvents();
				this.Cursor = Cursors.Default;
			}
		}
		private void ShowStatusHelp(object sender, EventArgs e)
		{
			Control c = (Control)sender;

			string cName = c.Name;

			if (cName == StringDecoder.Decode(""))
			{
				this.statusStrip.Items[0].Text = StringDecoder.Decode("局椳砧儭㒕镾撛㝓㡽㥛㨃");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Roof Type
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Roofing Shape
				this.statusStrip.Items[0].Text = StringDecoder.Decode("局椳嵫熾㒕镾撛㝓㡽㥛㨃");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Roof Pitch
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// If checked, we will use design value. 
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Layout  
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Start    
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				//Zigzag 
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Panel Maker          
				this.statusStrip.Items[0].Text = StringDecoder.Decode("軝僴姵濙Уէ٤ܡ㢕塣增㭓㱽㵛㸃");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Panel Type
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode("pŻɶ̀"))
			{
				//Panel Assembly
				this.statusStrip.Items[0].Text = StringDecoder.Decode("团伽㉡\u034F念槙أݧࡤड㪕婣庞㵓㹽㽛\u2003");
			}
			else if (cName == StringDecoder.Decode("pŻɶ̓"))
			{
				// Cover/堆板工法
				this.statusStrip.Items[0].Text = StringDecoder.Decode("团伽㉡͌念槙أݧࡤड㪕婣庞㵓㹽㽛\u2003");
			}
			else if (cName == StringDecoder.Decode("pŻɶ͂"))
			{
				// Making Machine Clearance
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Left        
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				//Right            
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				//Upper          
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Lower          
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Orientation 
				this.statusStrip.Items[0].Text = StringDecoder.Decode("南鷶鍟籿㒂輾嗡㝔㢇儿市㬈\uF389\uF26D\uF169\uF07D⁓ⅽ≛⌃");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Parallel
				this.statusStrip.Items[0].Text = StringDecoder.Decode("夾靮卛ﲛﮏ慎聯㝣婾䟓龁勂屼㶕鹾涛⁓ⅽ≛⌃");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Parallel
				this.statusStrip.Items[0].Text = StringDecoder.Decode("夸靬卙ﲅﮑ徭秊\uF899\uF77A\uF67F\uF578㮕鱾澛㹓㽽⁛℃");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Horizontal Clearance
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Vertical Clearance
				this.statusStrip.Items[0].Text = StringDecoder.Decode("裰嗍ﶙﲌﭤ喝㚕轮焿㥓㩽㭛㰃");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Design Values
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Long Edge
				this.statusStrip.Items[0].Text = StringDecoder.Decode("头靠单ﲑﮅ晴女㝹嗰嫦澭异㱼\uF269\uF188\uF07E\uEF99\uEE90\uED71ጣᑧᕤᘡ➕䥣䮞⩓⭽ⱛⴃ");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				// Short Edge
				this.statusStrip.Items[0].Text = StringDecoder.Decode("头靠单ﲑﮅ晴女㝹䘜䜞澭异㱼\uF269\uF188\uF07E\uEF99\uEE90\uED71ጣᑧᕤᘡ➕䥣䮞⩓⭽ⱛⴃ");
			}
			else if (cName == StringDecoder.Decode("gŰɭ͍Ѫ"))
			{
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}
			else if (cName == StringDecoder.Decode(""))
			{
				this.statusStrip.Items[0].Text = StringDecoder.Decode("");
			}

		}
		private void ClearStatusText(object sender, EventArgs e)
		{
			this.statusStrip.Items[0].Text = string.Empty;
		}

		private void OnRecalculate(object sender, EventArgs e)
		{
			this.UpdateFieldStates();
		}
	}
}
