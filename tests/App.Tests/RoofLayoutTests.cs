using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;
using App.Drawing;
using Xunit;
using static App.Tests.Modal;

namespace App.Tests
{
	// The roof and panel choice (DiagramForm) and the automatic panel layout on the canvas.
	public class RoofLayoutTests : IDisposable
	{
		// The form refuses OK with a message box: close each one as it opens.
		readonly Timer closer = Answer();

		public void Dispose()
		{
			closer.Dispose();
		}

		// The quote with a panel in the product table: maker, model, vertical and horizontal size, horizontal and vertical clearance (mm).
		internal static SolarQuote WithPanel(SolarQuote quote)
		{
			DataRow panel = quote.SolarPanelTable.NewRow();
			panel["PartsType"] = "MakerA";
			panel["Maker"] = "PV-250";
			panel["Model"] = "990";
			panel["Remarks"] = "1650";
			panel["DefaultQuantity"] = "10";
			panel["State"] = "20";
			quote.SolarPanelTable.Rows.Add(panel);
			return quote;
		}

		// The form filled in as a user does: roof type, pitch, shape, A/B/C lengths, clearances of 300, layout start and the panel.
		static DiagramForm Fill(SolarQuote quote, int type, int shape, string a, string b, string c)
		{
			DiagramForm form = new DiagramForm(quote);
			form.Show();
			Field<ComboBox>(form, "roofTypeCombo").SelectedIndex = type;
			Field<ComboBox>(form, "angleCombo").SelectedIndex = 1;
			Field<ComboBox>(form, "roofShapeBox").SelectedIndex = shape;
			Field<TextBox>(form, "aLengthBox").Text = a;
			Field<TextBox>(form, "bLengthBox").Text = b;
			Field<TextBox>(form, "cLengthBox").Text = c;
			foreach (string box in new[] { "descriptionBox", "dimensionText3", "codeBox", "dimensionText5" })
				Field<TextBox>(form, box).Text = "300";
			Field<ComboBox>(form, "layoutStartCombo").SelectedIndex = 0;
			Field<ComboBox>(form, "panelMakerCombo").SelectedIndex = 0;
			Field<ComboBox>(form, "panelCombo").SelectedIndex = 0;
			return form;
		}

		[Fact]
		public void EachRoofShapeTheFormOffersIsFilledWithPanelsInsideIt()
		{
			SolarQuote quote = WithPanel(new SolarQuote());
			DrawingCanvas canvas = new DrawingCanvas();
			canvas.Size = new Size(400, 300);
			int shapes = 0;
			// The first roof type offers the rectangle (so does the second), the third the trapezoids and parallelograms.
			foreach (int type in new[] { 0, 2 })
			{
				for (int shape = 0; shape < (type == 0 ? 1 : 4); shape++, shapes++)
				{
					bool inverted = type == 2 && shape == 3;
					DiagramForm form = Fill(quote, type, shape, inverted ? "3000" : "9000", "5000", type == 0 ? "" : inverted ? "9000" : "3000");
					Field<Button>(form, "okButton").PerformClick();
					Assert.False(form.Cancel);

					// What the main window hands on to the layout.
					quote.RoofShape = form.RoofShape;
					quote.ALength = form.ALength;
					quote.BLength = form.BLength;
					quote.CLength = form.CLength;
					quote.RoofSize = form.RoofSize;
					quote.RoofPoints = form.RoofPoints;
					quote.LeftClearance = form.LeftClearance;
					quote.RightClearance = form.RightClearance;
					quote.LowerClearance = form.LowerClearance;
					quote.UpperClearance = form.UpperClearance;
					quote.LayoutStart = form.LayoutStart;
					quote.HClearance = form.HClearance;
					quote.VClearance = form.VClearance;
					quote.DrawRoofLayout(canvas, form.PanelMaker, form.Panel, true, true);

					GraphicsPath roof = new GraphicsPath();
					roof.AddPolygon(form.RoofPoints);
					List<RectangleF> panels = new List<RectangleF>();
					for (int i = 0; i < canvas.Rectangles.Count; i++)
					{
						AnnotationBox box = canvas.Rectangles[i];
						Assert.Equal(RoofPart.SolarPanel.ToString(), box.Layer);
						Assert.All(box.Points, p => Assert.True(roof.IsVisible(p), form.RoofShape + " " + p));
						RectangleF r = new RectangleF(box.LeftBottom, new SizeF(1660, 1010));
						Assert.Equal(r.Size, box.Size);
						Assert.All(panels, o => Assert.False(RectangleF.Intersect(o, r).Width * RectangleF.Intersect(o, r).Height > 1));
						panels.Add(r);
					}
					Assert.NotEmpty(panels);
					// One north-arrow circle, however often the roof is laid out.
					Assert.Single(canvas.Circles);
					// The count that the layout returns is printed under the job title.
					Assert.EndsWith(" : " + panels.Count + "장", canvas.Strings[1].Text);
				}
			}
			Assert.Equal(5, shapes);
		}

		[Fact]
		public void TheFormRejectsAMissingDimension()
		{
			// A trapezoid needs its C length: OK is refused with a message until it is typed in.
			DiagramForm form = Fill(WithPanel(new SolarQuote()), 2, 0, "9000", "5000", "");
			Field<Button>(form, "okButton").PerformClick();
			Assert.True(form.Cancel);
			Assert.True(form.Visible);
			Field<TextBox>(form, "cLengthBox").Text = "3000";
			Field<Button>(form, "okButton").PerformClick();
			Assert.False(form.Cancel);
		}

		// A rectangle of the first roof type, and the parallelogram leaning left of the third.
		[Theory]
		[InlineData(0, 0, 6600f, 0f)]
		[InlineData(2, 2, 6000f, 2500f)]
		public void DesignSpansGiveTheRoofLengths(int type, int shape, float a, float c)
		{
			DiagramForm form = Fill(WithPanel(new SolarQuote()), type, shape, "", "", "");
			Field<CheckBox>(form, "useDesignValueCheck").Checked = true;
			Field<TextBox>(form, "baseBox").Text = "6000";
			Field<TextBox>(form, "extLeftBox").Text = "300";
			Field<TextBox>(form, "extRightBox").Text = "300";
			Field<TextBox>(form, "dimensionTextU").Text = "4000";
			Field<TextBox>(form, "dimensionTextD").Text = "500";
			// Leaving a span box works the lengths out: A = span (+ both overhangs), B = (half the short span + eave) along a pitch of 2/10, C = its run.
			Call(Field<TextBox>(form, "dimensionTextD"), "OnLostFocus", EventArgs.Empty);
			Field<Button>(form, "okButton").PerformClick();

			Assert.False(form.Cancel);
			Assert.Equal(a, form.ALength);
			Assert.Equal(2500 * Math.Sqrt(1.04), form.BLength, 1);
			Assert.Equal(c, form.CLength, 1);
		}
	}
}
