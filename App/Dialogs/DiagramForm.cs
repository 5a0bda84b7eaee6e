/*
 * A roof layout dialog built around a SolarQuote catalog, which fills the maker list when the form
 * is constructed. A caller can read or set the roof, span, clearance, orientation and panel
 * settings through the public properties. Several setters call a handler directly, so the
 * follow-up work also runs when code sets the value. On load the canvas styles are set, the roof
 * is drawn once and WireEvents attaches handlers. The numeric properties parse their text boxes on
 * every read, and RoofSize and RoofPoints turn the A, B and C lengths into a bounding size and a
 * four-corner outline for the chosen shape.
 */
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
		private System.Windows.Forms.ComboBox roofTypeCombo;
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
		/// <summary>
		/// Backs UpperEave, which reads this box for only one roof type.
		/// </summary>
		private System.Windows.Forms.TextBox extraBox;
		/// <summary>
		/// Backs LowerEave; dimensionTextU backs ShortSpan.
		/// </summary>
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
		/// <summary>
		/// Backs UpperClearance; codeBox, descriptionBox and dimensionText3 back LowerClearance,
		/// LeftClearance and RightClearance.
		/// </summary>
		private System.Windows.Forms.TextBox dimensionText5;
		private System.Windows.Forms.Label upperClearanceLabel;
		private System.Windows.Forms.TextBox codeBox;
		private System.Windows.Forms.Label lowerClearanceLabel;
		private System.Windows.Forms.TextBox descriptionBox;
		private System.Windows.Forms.Label leftClearanceLabel;
		private System.Windows.Forms.TextBox dimensionText3;
		private System.Windows.Forms.Label rightClearanceLabel;
		private System.Windows.Forms.GroupBox clearanceGroup;
		private System.Windows.Forms.CheckBox useDesignValueCheck;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		/// <summary>
		/// Drawing surface whose Lines, Rectangles, Dimensions and Polygons styles OnFormLoad sets
		/// before the first draw.
		/// </summary>
		private DrawingCanvas canvas;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.ComboBox panelCombo;
		private System.Windows.Forms.Label panelLabel;
		private System.Windows.Forms.ComboBox panelMakerCombo;
		private System.Windows.Forms.Label panelMakerLabel;
		private System.Windows.Forms.ComboBox layoutStartCombo;
		private System.Windows.Forms.Label layoutStartLabel;
		private System.Windows.Forms.CheckBox zigzagCheck;
		private System.Windows.Forms.Button configureButton;
		private System.Windows.Forms.Label hOffsetLabel;
		private System.Windows.Forms.TextBox hOffsetBox;
		private System.Windows.Forms.TextBox hClearanceBox;
		/// <summary>
		/// Backs VClearance; hClearanceBox backs HClearance.
		/// </summary>
		private System.Windows.Forms.TextBox lookupSecondBox;
		private System.Windows.Forms.Label vOffsetLabel;
		private System.Windows.Forms.Label vClearanceLabel;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label orientationLabel;
		/// <summary>
		/// Spin box whose Maximum is set to 359 in InitializeComponent; backs Orientation.
		/// </summary>
		private NumericUpDownEx orientationBox;
		/// <summary>
		/// Catalog passed to the constructor; in this class it is used only to fill the maker list.
		/// </summary>
		private SolarQuote catalogService = null;
		/// <summary>
		/// Starts true, so Cancel reports true unless something clears this field before the caller
		/// reads it.
		/// </summary>
		private bool cancelled = true;
		/// <summary>
		/// Container that the ErrorProvider is created with.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because the next lines use panelMakerCombo. A null
		/// apParams throws NullReferenceException when the maker list is filled.
		/// </summary>
		public DiagramForm(SolarQuote apParams)
		{

			this.InitializeComponent();

			this.catalogService = apParams;

			// Maker entries come from the catalog here, before Load or any property setter runs.
			panelMakerCombo.Items.AddRange(this.catalogService.GetDistinctProductNames(StringDecoder.Decode("夭靻卌ﲎﮜ慠輦")));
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
				return this.roofTypeCombo.Text;
			}
			set
			{
				this.roofTypeCombo.Text = value;
				// Runs OnTypeChanged right after the text is assigned, with this form as sender,
				// so a value set from code gets the same follow-up as the handler gives.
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
		/// <summary>
		/// The (int) cast truncates the decimal spin value.
		/// </summary>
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
				return this.useDesignValueCheck.Checked;
			}
			set
			{
				this.useDesignValueCheck.Checked = value;
				this.OnEnableChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Each read parses baseBox with Convert.ToSingle under the current culture, so empty or
		/// non-numeric text throws FormatException. The setter writes with ToString, so a value
		/// round-trips under the same culture. The other float properties follow the same rule.
		/// </summary>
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
				// Parses the box only when the roof type equals the first or second entry added to
				// roofTypeCombo. For the third entry it returns 0 without parsing, so bad text in
				// a hidden field cannot throw here.
				return ((this.roofTypeCombo.Text == StringDecoder.Decode("刅墺") || this.roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍")) ? System.Convert.ToSingle(this.extLeftBox.Text) : 0f);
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
				// Uses the same roof-type rule as ExtLeft.
				return ((this.roofTypeCombo.Text == StringDecoder.Decode("刅墺") || this.roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍")) ? System.Convert.ToSingle(this.extRightBox.Text) : 0f);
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
				// Only the second roof-type entry reads extraBox; the first and third return 0.
				return (this.roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍")) ? System.Convert.ToSingle(this.extraBox.Text) : 0f;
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
				// Only the third roof-type entry reads cLengthBox, yet RoofSize and RoofPoints
				// parse cLengthBox directly whatever the roof type.
				return (this.roofTypeCombo.Text == StringDecoder.Decode("密槞")) ? System.Convert.ToSingle(this.cLengthBox.Text) : 0f;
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
				return this.zigzagCheck.Checked;
			}
			set
			{
				this.zigzagCheck.Checked = value;
			}
		}
		public string LayoutStart
		{
			get
			{
				return this.layoutStartCombo.Text;
			}
			set
			{
				this.layoutStartCombo.Text = value;
			}
		}
		public string PanelMaker
		{
			get
			{
				return this.panelMakerCombo.Text;
			}
			set
			{
				this.panelMakerCombo.Text = value;
				// This setter runs LoadResults and the Panel setter runs OnResultChanged, so the
				// order in which a caller sets the two decides which handler sees the other's
				// value.
				this.LoadResults(this, EventArgs.Empty);
			}
		}
		public string Panel
		{
			get
			{
				return this.panelCombo.Text;
			}
			set
			{
				this.panelCombo.Text = value;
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
				// The first two shape strings give A by B. The two longer strings give a width of
				// A + C, matching the slanted outlines in RoofPoints: A=10, C=3, B=4 gives 13 x 4.
				// Any other shape gives C by B.
				return (this.roofShapeBox.Text == StringDecoder.Decode("镴撻嵣") || this.roofShapeBox.Text == StringDecoder.Decode("史幣")) ? new SizeF(System.Convert.ToSingle(this.aLengthBox.Text), System.Convert.ToSingle(this.bLengthBox.Text)) : ((this.roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न") || this.roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न")) ? new SizeF(System.Convert.ToSingle(this.aLengthBox.Text) + System.Convert.ToSingle(this.cLengthBox.Text), System.Convert.ToSingle(this.bLengthBox.Text)) : new SizeF(System.Convert.ToSingle(this.cLengthBox.Text), System.Convert.ToSingle(this.bLengthBox.Text)));
			}
		}
		public PointF[] RoofPoints
		{
			get
			{
				// Corners run along y=0 first, then back along y=B. Each branch parses its boxes
				// again on every read.
				PointF[] points = new PointF[4];
				// A-wide base edge with a C-wide edge centred above it: A=10, B=4, C=6 gives
				// (0,0),(10,0),(8,4),(2,4).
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
					// The far edge is shifted right by C: A=10, B=4, C=3 gives
					// (0,0),(10,0),(13,4),(3,4), which spans the A + C width reported by RoofSize.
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
					// Mirror of the previous branch, with the first edge starting at x=C: A=10,
					// B=4, C=3 gives (3,0),(13,0),(10,4),(0,4).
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
					// A-wide edge centred over a C-wide edge: A=6, B=4, C=10 gives
					// (2,0),(8,0),(10,4),(0,4). RoofSize reports C x B for this shape.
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
					// Any other shape, including the first string that RoofSize checks, becomes an
					// A by B rectangle; C is not read.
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

		/// <summary>
		/// The pen colours and widths are set before the first DrawRoofDiagram so that drawing uses
		/// them. Dimensions get only a colour and keep their default width.
		/// </summary>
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

				this.DrawRoofDiagram();
			}
			catch (Exception exception)
			{
				// A failure during setup or the first draw is shown in a message box instead of
				// escaping the Load event.
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// WireEvents is in finally, so handlers are attached even when the first draw
				// throws, and the wait cursor is reset on both paths.
				this.WireEvents();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Chooses help text by comparing the sender's Name, not its field, against each string in
		/// turn. The first match wins, and a name that matches nothing leaves the status text
		/// unchanged. Several Names set in InitializeComponent differ from the field names, so
		/// renaming a control changes which branch it reaches. A sender that is not a Control
		/// throws InvalidCastException.
		/// </summary>
		private void ShowStatusHelp(object sender, EventArgs e)
		{
			Control c = (Control)sender;

			string cName = c.Name;

			if (cName == StringDecoder.Decode(""))
			{
				// Items[0] is statusLabel, the only item added to statusStrip.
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
		/// <summary>
		/// Empties the same statusLabel item that ShowStatusHelp writes to.
		/// </summary>
		private void ClearStatusText(object sender, EventArgs e)
		{
			this.statusStrip.Items[0].Text = string.Empty;
		}

		/// <summary>
		/// Redraws from the current box values. Unlike OnFormLoad, this method does not catch
		/// exceptions from DrawRoofDiagram, so a parse failure propagates to the caller.
		/// </summary>
		private void OnRecalculate(object sender, EventArgs e)
		{
			this.DrawRoofDiagram();
		}

		/// <summary>
		/// Creates every control, then sets their properties between SuspendLayout/ResumeLayout and
		/// BeginInit/EndInit so layout and initialization finish once at the end. The span group's
		/// boxes and labels start disabled, except useDesignValueCheck. Only Load is hooked here.
		/// Every property reads controls made here, so this must run before any property is used.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.roofTypeCombo = new System.Windows.Forms.ComboBox();
			this.roofTypeLabel = new System.Windows.Forms.Label();
			this.roofShapeBox = new System.Windows.Forms.ComboBox();
			this.roofShapeLabel = new System.Windows.Forms.Label();
			this.spanLabel = new System.Windows.Forms.Label();
			this.eaveLabel = new System.Windows.Forms.Label();
			this.clearanceLabel = new System.Windows.Forms.Label();
			this.lengthLabel = new System.Windows.Forms.Label();
			this.spanGroup = new System.Windows.Forms.GroupBox();
			this.extRightBox = new System.Windows.Forms.TextBox();
			this.extLeftBox = new System.Windows.Forms.TextBox();
			this.baseBox = new System.Windows.Forms.TextBox();
			this.extraBox = new System.Windows.Forms.TextBox();
			this.dimensionTextD = new System.Windows.Forms.TextBox();
			this.dimensionTextU = new System.Windows.Forms.TextBox();
			this.longSpanLabel = new System.Windows.Forms.Label();
			this.shortSpanLabel = new System.Windows.Forms.Label();
			this.noteLabel = new System.Windows.Forms.Label();
			this.angleCombo = new System.Windows.Forms.ComboBox();
			this.roofPitchLabel = new System.Windows.Forms.Label();
			this.aLengthBox = new System.Windows.Forms.TextBox();
			this.aLengthLabel = new System.Windows.Forms.Label();
			this.bLengthBox = new System.Windows.Forms.TextBox();
			this.bLengthLabel = new System.Windows.Forms.Label();
			this.cLengthBox = new System.Windows.Forms.TextBox();
			this.cLengthLabel = new System.Windows.Forms.Label();
			this.dimensionText5 = new System.Windows.Forms.TextBox();
			this.upperClearanceLabel = new System.Windows.Forms.Label();
			this.codeBox = new System.Windows.Forms.TextBox();
			this.lowerClearanceLabel = new System.Windows.Forms.Label();
			this.descriptionBox = new System.Windows.Forms.TextBox();
			this.leftClearanceLabel = new System.Windows.Forms.Label();
			this.dimensionText3 = new System.Windows.Forms.TextBox();
			this.rightClearanceLabel = new System.Windows.Forms.Label();
			this.clearanceGroup = new System.Windows.Forms.GroupBox();
			this.useDesignValueCheck = new System.Windows.Forms.CheckBox();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.canvas = new App.Drawing.DrawingCanvas();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.panelCombo = new System.Windows.Forms.ComboBox();
			this.panelLabel = new System.Windows.Forms.Label();
			this.panelMakerCombo = new System.Windows.Forms.ComboBox();
			this.panelMakerLabel = new System.Windows.Forms.Label();
			this.layoutStartCombo = new System.Windows.Forms.ComboBox();
			this.layoutStartLabel = new System.Windows.Forms.Label();
			this.zigzagCheck = new System.Windows.Forms.CheckBox();
			this.configureButton = new System.Windows.Forms.Button();
			this.hOffsetLabel = new System.Windows.Forms.Label();
			this.hOffsetBox = new System.Windows.Forms.TextBox();
			this.hClearanceBox = new System.Windows.Forms.TextBox();
			this.lookupSecondBox = new System.Windows.Forms.TextBox();
			this.vOffsetLabel = new System.Windows.Forms.Label();
			this.vClearanceLabel = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.orientationLabel = new System.Windows.Forms.Label();
			this.orientationBox = new SYRALIO.NumericUpDownEx();
			this.spanGroup.SuspendLayout();
			this.clearanceGroup.SuspendLayout();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orientationBox)).BeginInit();
			this.SuspendLayout();
			// 
			// roofTypeLabel
			// 
			this.roofTypeLabel.AutoSize = true;
			this.roofTypeLabel.Location = new System.Drawing.Point(12, 15);
			this.roofTypeLabel.Name = "roofTypeLabel";
			this.roofTypeLabel.Text = "屋根材";
			// 
			// roofTypeCombo
			// 
			this.roofTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.roofTypeCombo.Items.AddRange(new object[] {
			StringDecoder.Decode("刅墺"),
			StringDecoder.Decode("牄汃㊍"),
			StringDecoder.Decode("密槞")});
			this.roofTypeCombo.Location = new System.Drawing.Point(130, 12);
			this.roofTypeCombo.Name = "primaryCombo";
			this.roofTypeCombo.Size = new System.Drawing.Size(150, 20);
			this.roofTypeCombo.TabIndex = 0;
			// 
			// roofPitchLabel
			// 
			this.roofPitchLabel.AutoSize = true;
			this.roofPitchLabel.Location = new System.Drawing.Point(12, 42);
			this.roofPitchLabel.Name = "roofPitchLabel";
			this.roofPitchLabel.Text = "勾配";
			// 
			// angleCombo
			// 
			this.angleCombo.Location = new System.Drawing.Point(130, 39);
			this.angleCombo.Name = "angleCombo";
			this.angleCombo.Size = new System.Drawing.Size(150, 20);
			this.angleCombo.TabIndex = 1;
			// 
			// roofShapeLabel
			// 
			this.roofShapeLabel.AutoSize = true;
			this.roofShapeLabel.Location = new System.Drawing.Point(12, 69);
			this.roofShapeLabel.Name = "roofShapeLabel";
			this.roofShapeLabel.Text = "屋根形状";
			// 
			// roofShapeBox
			// 
			this.roofShapeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.roofShapeBox.Location = new System.Drawing.Point(130, 66);
			this.roofShapeBox.Name = "roofShapeBox";
			this.roofShapeBox.Size = new System.Drawing.Size(200, 20);
			this.roofShapeBox.TabIndex = 2;
			// 
			// orientationLabel
			// 
			this.orientationLabel.AutoSize = true;
			this.orientationLabel.Location = new System.Drawing.Point(12, 96);
			this.orientationLabel.Name = "orientationLabel";
			this.orientationLabel.Text = "棟向き";
			// 
			// orientationBox
			// 
			this.orientationBox.Location = new System.Drawing.Point(130, 94);
			this.orientationBox.Maximum = new decimal(new int[] {
			359,
			0,
			0,
			0});
			this.orientationBox.Name = "orientationBox";
			this.orientationBox.Size = new System.Drawing.Size(80, 19);
			this.orientationBox.TabIndex = 3;
			// 
			// spanGroup
			// 
			this.spanGroup.Controls.Add(this.useDesignValueCheck);
			this.spanGroup.Controls.Add(this.clearanceLabel);
			this.spanGroup.Controls.Add(this.baseBox);
			this.spanGroup.Controls.Add(this.lengthLabel);
			this.spanGroup.Controls.Add(this.extLeftBox);
			this.spanGroup.Controls.Add(this.eaveLabel);
			this.spanGroup.Controls.Add(this.extRightBox);
			this.spanGroup.Controls.Add(this.shortSpanLabel);
			this.spanGroup.Controls.Add(this.dimensionTextU);
			this.spanGroup.Controls.Add(this.noteLabel);
			this.spanGroup.Controls.Add(this.dimensionTextD);
			this.spanGroup.Controls.Add(this.longSpanLabel);
			this.spanGroup.Controls.Add(this.extraBox);
			this.spanGroup.Location = new System.Drawing.Point(12, 120);
			this.spanGroup.Name = "spanGroup";
			this.spanGroup.Size = new System.Drawing.Size(330, 210);
			this.spanGroup.TabIndex = 4;
			this.spanGroup.TabStop = false;
			// 
			// useDesignValueCheck
			// 
			this.useDesignValueCheck.AutoSize = true;
			this.useDesignValueCheck.Location = new System.Drawing.Point(10, 18);
			this.useDesignValueCheck.Name = "enableCheck";
			this.useDesignValueCheck.TabIndex = 0;
			this.useDesignValueCheck.Text = "張付設計施工値を使用する";
			// 
			// clearanceLabel
			// 
			this.clearanceLabel.AutoSize = true;
			this.clearanceLabel.Enabled = false;
			this.clearanceLabel.Location = new System.Drawing.Point(10, 48);
			this.clearanceLabel.Name = "clearanceLabel";
			this.clearanceLabel.Text = "長スパン(mm)";
			// 
			// baseBox
			// 
			this.baseBox.Enabled = false;
			this.baseBox.Location = new System.Drawing.Point(160, 45);
			this.baseBox.Name = "baseBox";
			this.baseBox.Size = new System.Drawing.Size(100, 19);
			this.baseBox.TabIndex = 1;
			// 
			// lengthLabel
			// 
			this.lengthLabel.AutoSize = true;
			this.lengthLabel.Enabled = false;
			this.lengthLabel.Location = new System.Drawing.Point(10, 75);
			this.lengthLabel.Name = "lengthLabel";
			this.lengthLabel.Text = "はみ出し左(mm)";
			// 
			// extLeftBox
			// 
			this.extLeftBox.Enabled = false;
			this.extLeftBox.Location = new System.Drawing.Point(160, 72);
			this.extLeftBox.Name = "extLeftBox";
			this.extLeftBox.Size = new System.Drawing.Size(100, 19);
			this.extLeftBox.TabIndex = 2;
			// 
			// eaveLabel
			// 
			this.eaveLabel.AutoSize = true;
			this.eaveLabel.Enabled = false;
			this.eaveLabel.Location = new System.Drawing.Point(10, 102);
			this.eaveLabel.Name = "eaveLabel";
			this.eaveLabel.Text = "はみ出し右(mm)";
			// 
			// extRightBox
			// 
			this.extRightBox.Enabled = false;
			this.extRightBox.Location = new System.Drawing.Point(160, 99);
			this.extRightBox.Name = "extRightBox";
			this.extRightBox.Size = new System.Drawing.Size(100, 19);
			this.extRightBox.TabIndex = 3;
			// 
			// shortSpanLabel
			// 
			this.shortSpanLabel.AutoSize = true;
			this.shortSpanLabel.Enabled = false;
			this.shortSpanLabel.Location = new System.Drawing.Point(10, 129);
			this.shortSpanLabel.Name = "shortSpanLabel";
			this.shortSpanLabel.Text = "短スパン(mm)";
			// 
			// dimensionTextU
			// 
			this.dimensionTextU.Enabled = false;
			this.dimensionTextU.Location = new System.Drawing.Point(160, 126);
			this.dimensionTextU.Name = "dimensionTextU";
			this.dimensionTextU.Size = new System.Drawing.Size(100, 19);
			this.dimensionTextU.TabIndex = 4;
			// 
			// noteLabel
			// 
			this.noteLabel.AutoSize = true;
			this.noteLabel.Enabled = false;
			this.noteLabel.Location = new System.Drawing.Point(10, 156);
			this.noteLabel.Name = "noteLabel";
			this.noteLabel.Text = "下口開口(mm)";
			// 
			// dimensionTextD
			// 
			this.dimensionTextD.Enabled = false;
			this.dimensionTextD.Location = new System.Drawing.Point(160, 153);
			this.dimensionTextD.Name = "dimensionTextD";
			this.dimensionTextD.Size = new System.Drawing.Size(100, 19);
			this.dimensionTextD.TabIndex = 5;
			// 
			// longSpanLabel
			// 
			this.longSpanLabel.AutoSize = true;
			this.longSpanLabel.Enabled = false;
			this.longSpanLabel.Location = new System.Drawing.Point(10, 183);
			this.longSpanLabel.Name = "longSpanLabel";
			this.longSpanLabel.Text = "上口開口(mm)";
			// 
			// extraBox
			// 
			this.extraBox.Enabled = false;
			this.extraBox.Location = new System.Drawing.Point(160, 180);
			this.extraBox.Name = "extraBox";
			this.extraBox.Size = new System.Drawing.Size(100, 19);
			this.extraBox.TabIndex = 6;
			// 
			// spanLabel
			// 
			this.spanLabel.AutoSize = true;
			this.spanLabel.Location = new System.Drawing.Point(12, 342);
			this.spanLabel.Name = "spanLabel";
			this.spanLabel.Text = "屋根サイズ(mm)";
			// 
			// aLengthLabel
			// 
			this.aLengthLabel.AutoSize = true;
			this.aLengthLabel.Location = new System.Drawing.Point(12, 366);
			this.aLengthLabel.Name = "aLengthLabel";
			this.aLengthLabel.Text = "A寸法(mm)";
			// 
			// aLengthBox
			// 
			this.aLengthBox.Location = new System.Drawing.Point(130, 363);
			this.aLengthBox.Name = StringDecoder.Decode("pŻɶ̀");
			this.aLengthBox.Size = new System.Drawing.Size(100, 19);
			this.aLengthBox.TabIndex = 5;
			// 
			// bLengthLabel
			// 
			this.bLengthLabel.AutoSize = true;
			this.bLengthLabel.Location = new System.Drawing.Point(12, 393);
			this.bLengthLabel.Name = "bLengthLabel";
			this.bLengthLabel.Text = "B寸法(mm)";
			// 
			// bLengthBox
			// 
			this.bLengthBox.Location = new System.Drawing.Point(130, 390);
			this.bLengthBox.Name = StringDecoder.Decode("pŻɶ̓");
			this.bLengthBox.Size = new System.Drawing.Size(100, 19);
			this.bLengthBox.TabIndex = 6;
			// 
			// cLengthLabel
			// 
			this.cLengthLabel.AutoSize = true;
			this.cLengthLabel.Location = new System.Drawing.Point(12, 420);
			this.cLengthLabel.Name = "cLengthLabel";
			this.cLengthLabel.Text = "C寸法(mm)";
			// 
			// cLengthBox
			// 
			this.cLengthBox.Location = new System.Drawing.Point(130, 417);
			this.cLengthBox.Name = StringDecoder.Decode("pŻɶ͂");
			this.cLengthBox.Size = new System.Drawing.Size(100, 19);
			this.cLengthBox.TabIndex = 7;
			// 
			// clearanceGroup
			// 
			this.clearanceGroup.Controls.Add(this.leftClearanceLabel);
			this.clearanceGroup.Controls.Add(this.descriptionBox);
			this.clearanceGroup.Controls.Add(this.rightClearanceLabel);
			this.clearanceGroup.Controls.Add(this.dimensionText3);
			this.clearanceGroup.Controls.Add(this.lowerClearanceLabel);
			this.clearanceGroup.Controls.Add(this.codeBox);
			this.clearanceGroup.Controls.Add(this.upperClearanceLabel);
			this.clearanceGroup.Controls.Add(this.dimensionText5);
			this.clearanceGroup.Location = new System.Drawing.Point(12, 445);
			this.clearanceGroup.Name = "clearanceGroup";
			this.clearanceGroup.Size = new System.Drawing.Size(330, 128);
			this.clearanceGroup.TabIndex = 8;
			this.clearanceGroup.TabStop = false;
			// 
			// leftClearanceLabel
			// 
			this.leftClearanceLabel.AutoSize = true;
			this.leftClearanceLabel.Location = new System.Drawing.Point(10, 21);
			this.leftClearanceLabel.Name = "leftClearanceLabel";
			this.leftClearanceLabel.Text = "左クリアランス(mm)";
			// 
			// descriptionBox
			// 
			this.descriptionBox.Location = new System.Drawing.Point(160, 18);
			this.descriptionBox.Name = "descriptionBox";
			this.descriptionBox.Size = new System.Drawing.Size(100, 19);
			this.descriptionBox.TabIndex = 0;
			// 
			// rightClearanceLabel
			// 
			this.rightClearanceLabel.AutoSize = true;
			this.rightClearanceLabel.Location = new System.Drawing.Point(10, 48);
			this.rightClearanceLabel.Name = "rightClearanceLabel";
			this.rightClearanceLabel.Text = "右クリアランス(mm)";
			// 
			// dimensionText3
			// 
			this.dimensionText3.Location = new System.Drawing.Point(160, 45);
			this.dimensionText3.Name = "dimensionText3";
			this.dimensionText3.Size = new System.Drawing.Size(100, 19);
			this.dimensionText3.TabIndex = 1;
			// 
			// lowerClearanceLabel
			// 
			this.lowerClearanceLabel.AutoSize = true;
			this.lowerClearanceLabel.Location = new System.Drawing.Point(10, 75);
			this.lowerClearanceLabel.Name = "lowerClearanceLabel";
			this.lowerClearanceLabel.Text = "下クリアランス(mm)";
			// 
			// codeBox
			// 
			this.codeBox.Location = new System.Drawing.Point(160, 72);
			this.codeBox.Name = "codeBox";
			this.codeBox.Size = new System.Drawing.Size(100, 19);
			this.codeBox.TabIndex = 2;
			// 
			// upperClearanceLabel
			// 
			this.upperClearanceLabel.AutoSize = true;
			this.upperClearanceLabel.Location = new System.Drawing.Point(10, 102);
			this.upperClearanceLabel.Name = "upperClearanceLabel";
			this.upperClearanceLabel.Text = "上クリアランス(mm)";
			// 
			// dimensionText5
			// 
			this.dimensionText5.Location = new System.Drawing.Point(160, 99);
			this.dimensionText5.Name = "dimensionText5";
			this.dimensionText5.Size = new System.Drawing.Size(100, 19);
			this.dimensionText5.TabIndex = 3;
			// 
			// layoutStartLabel
			// 
			this.layoutStartLabel.AutoSize = true;
			this.layoutStartLabel.Location = new System.Drawing.Point(360, 15);
			this.layoutStartLabel.Name = "layoutStartLabel";
			this.layoutStartLabel.Text = "配置開始";
			// 
			// layoutStartCombo
			// 
			this.layoutStartCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.layoutStartCombo.Items.AddRange(new object[] {
			"좌하",
			"좌상"});
			this.layoutStartCombo.Location = new System.Drawing.Point(500, 12);
			this.layoutStartCombo.Name = "filterCombo";
			this.layoutStartCombo.Size = new System.Drawing.Size(100, 20);
			this.layoutStartCombo.TabIndex = 9;
			// 
			// zigzagCheck
			// 
			this.zigzagCheck.AutoSize = true;
			this.zigzagCheck.Location = new System.Drawing.Point(360, 40);
			this.zigzagCheck.Name = "activeCheck";
			this.zigzagCheck.TabIndex = 10;
			this.zigzagCheck.Text = "ジグザグバランス設計施工";
			// 
			// panelMakerLabel
			// 
			this.panelMakerLabel.AutoSize = true;
			this.panelMakerLabel.Location = new System.Drawing.Point(360, 69);
			this.panelMakerLabel.Name = "panelMakerLabel";
			this.panelMakerLabel.Text = "メーカー";
			// 
			// panelMakerCombo
			// 
			this.panelMakerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.panelMakerCombo.Location = new System.Drawing.Point(500, 66);
			this.panelMakerCombo.Name = "lookupCombo";
			this.panelMakerCombo.Size = new System.Drawing.Size(190, 20);
			this.panelMakerCombo.TabIndex = 11;
			// 
			// panelLabel
			// 
			this.panelLabel.AutoSize = true;
			this.panelLabel.Location = new System.Drawing.Point(360, 96);
			this.panelLabel.Name = "panelLabel";
			this.panelLabel.Text = "品番";
			// 
			// panelCombo
			// 
			this.panelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.panelCombo.Location = new System.Drawing.Point(500, 93);
			this.panelCombo.Name = "modeCombo";
			this.panelCombo.Size = new System.Drawing.Size(190, 20);
			this.panelCombo.TabIndex = 12;
			// 
			// configureButton
			// 
			this.configureButton.Location = new System.Drawing.Point(696, 91);
			this.configureButton.Name = "configureButton";
			this.configureButton.Size = new System.Drawing.Size(75, 23);
			this.configureButton.TabIndex = 13;
			this.configureButton.Text = "編集";
			// 
			// hOffsetLabel
			// 
			this.hOffsetLabel.AutoSize = true;
			this.hOffsetLabel.Location = new System.Drawing.Point(360, 123);
			this.hOffsetLabel.Name = "hOffsetLabel";
			this.hOffsetLabel.Text = "サイズ";
			// 
			// hOffsetBox
			// 
			this.hOffsetBox.Location = new System.Drawing.Point(500, 120);
			this.hOffsetBox.Name = "hOffsetBox";
			this.hOffsetBox.Size = new System.Drawing.Size(190, 19);
			this.hOffsetBox.TabIndex = 14;
			// 
			// vOffsetLabel
			// 
			this.vOffsetLabel.AutoSize = true;
			this.vOffsetLabel.Location = new System.Drawing.Point(360, 150);
			this.vOffsetLabel.Name = "vOffsetLabel";
			this.vOffsetLabel.Text = "水平クリアランス(mm)";
			// 
			// hClearanceBox
			// 
			this.hClearanceBox.Location = new System.Drawing.Point(500, 147);
			this.hClearanceBox.Name = "hClearanceBox";
			this.hClearanceBox.Size = new System.Drawing.Size(100, 19);
			this.hClearanceBox.TabIndex = 15;
			// 
			// vClearanceLabel
			// 
			this.vClearanceLabel.AutoSize = true;
			this.vClearanceLabel.Location = new System.Drawing.Point(360, 177);
			this.vClearanceLabel.Name = "vClearanceLabel";
			this.vClearanceLabel.Text = "垂直クリアランス(mm)";
			// 
			// lookupSecondBox
			// 
			this.lookupSecondBox.Location = new System.Drawing.Point(500, 174);
			this.lookupSecondBox.Name = "lookupSecondBox";
			this.lookupSecondBox.Size = new System.Drawing.Size(100, 19);
			this.lookupSecondBox.TabIndex = 16;
			// 
			// canvas
			// 
			this.canvas.BackColor = System.Drawing.Color.White;
			this.canvas.Location = new System.Drawing.Point(360, 205);
			this.canvas.Name = "canvas";
			this.canvas.Size = new System.Drawing.Size(410, 330);
			this.canvas.TabStop = false;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(614, 545);
			this.okButton.Name = StringDecoder.Decode("gŰɭ͍Ѫ");
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 17;
			this.okButton.Text = StringDecoder.Decode("MŊ");
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(695, 545);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 18;
			this.cancelButton.Text = StringDecoder.Decode("ｲ﹨ﶞﱼﮘ");
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 583);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(784, 22);
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// DiagramForm
			// 
			this.ClientSize = new System.Drawing.Size(784, 605);
			this.Controls.Add(this.roofTypeLabel);
			this.Controls.Add(this.roofTypeCombo);
			this.Controls.Add(this.roofPitchLabel);
			this.Controls.Add(this.angleCombo);
			this.Controls.Add(this.roofShapeLabel);
			this.Controls.Add(this.roofShapeBox);
			this.Controls.Add(this.orientationLabel);
			this.Controls.Add(this.orientationBox);
			this.Controls.Add(this.spanGroup);
			this.Controls.Add(this.spanLabel);
			this.Controls.Add(this.aLengthLabel);
			this.Controls.Add(this.aLengthBox);
			this.Controls.Add(this.bLengthLabel);
			this.Controls.Add(this.bLengthBox);
			this.Controls.Add(this.cLengthLabel);
			this.Controls.Add(this.cLengthBox);
			this.Controls.Add(this.clearanceGroup);
			this.Controls.Add(this.layoutStartLabel);
			this.Controls.Add(this.layoutStartCombo);
			this.Controls.Add(this.zigzagCheck);
			this.Controls.Add(this.panelMakerLabel);
			this.Controls.Add(this.panelMakerCombo);
			this.Controls.Add(this.panelLabel);
			this.Controls.Add(this.panelCombo);
			this.Controls.Add(this.configureButton);
			this.Controls.Add(this.hOffsetLabel);
			this.Controls.Add(this.hOffsetBox);
			this.Controls.Add(this.vOffsetLabel);
			this.Controls.Add(this.hClearanceBox);
			this.Controls.Add(this.vClearanceLabel);
			this.Controls.Add(this.lookupSecondBox);
			this.Controls.Add(this.canvas);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiagramForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.OnFormLoad);
			this.spanGroup.ResumeLayout(false);
			this.spanGroup.PerformLayout();
			this.clearanceGroup.ResumeLayout(false);
			this.clearanceGroup.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orientationBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
