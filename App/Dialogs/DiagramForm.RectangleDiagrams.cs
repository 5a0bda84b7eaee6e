/*
 * Builds two fixed, labelled dimension sketches on the form's canvas, one per method, each rebuilt
 * from scratch on every call. DrawFirstSheet and DrawSecondSheet follow the same order: clear the
 * canvas, add an outer rectangle holding a dotted grid of boxes, add a lower rectangle with two
 * vertical lines under it, add a group of lines turned 60 degrees about one pivot, then add one
 * LineAnnotation2 per measurement and a caption. A dimension turns red when the form control tied
 * to it has focus, so calling a method again after focus moves also moves the highlight. The
 * methods share this focus state and differ in coordinates, grid height and the last slanted
 * dimension.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using App.Drawing;
namespace App.Dialogs
{
	public partial class DiagramForm : Form
	{
		private void DrawFirstSheet()
		{
			// Clearing comes before any shape is added, so the shapes below are added to a canvas
			// that has just been reset.
			canvas.ClearDocument(true);
			// Dimension C runs from y 5000 to 7000 on this rectangle's left edge, so the point
			// given to Add is the top-left corner and y grows upward.
			PointF p = new PointF(0f, 7000f);
			SizeF s = new SizeF(6760f, 2000f);
			canvas.Rectangles.Add(p, s);
			s = new SizeF(770f, 400f);
			// Builds 4 rows of 8 boxes, 32 in all. Columns start at x 300 and end at 300 + 770 * 8
			// = 6460, which leaves 300 on each side, the same spans as dimensions 0 and 3. Row
			// tops fall at 6700, 6300, 5900 and 5500.
			for (int j = 0; j <= 3; j++)
			{
				for (int i = 0; i <= 7; i++)
				{
					p = new PointF(300f + 770f * (float)i, 6700f - 400f * (float)j);
					AnnotationBox box = new AnnotationBox(p, s);
					box.Color = Color.Blue;
					box.Style = DashStyle.Dot;
					box.Width = 0.1f;
					canvas.Rectangles.Add(box);
				}
			}
			// By the same corner rule this rectangle spans y 2000 to 3000, so the vertical lines
			// at x 500 and 6260, drawn from 0 up to 2000, meet its bottom edge and split the width
			// into 500 + 5760 + 500.
			p = new PointF(0f, 3000f);
			s = new SizeF(6760f, 1000f);
			canvas.Rectangles.Add(p, s);
			PointF p2 = new PointF(500f, 0f);
			PointF p3 = new PointF(500f, 2000f);
			canvas.Lines.Add(p2, p3);
			p2 = new PointF(6260f, 0f);
			p3 = new PointF(6260f, 2000f);
			canvas.Lines.Add(p2, p3);
			// p4 is the pivot for the whole slanted group. 0.5235987755982988 radians is 30
			// degrees, so num is 0.5 and num2 is about 0.8660, and the two 2000-long lines run
			// from (9000, 7000) down to about (7267.95, 6000) and (10732.05, 6000).
			PointF p4 = new PointF(9000f, 7000f);
			float num = (float)Math.Sin(0.5235987755982988);
			float num2 = (float)Math.Cos(0.5235987755982988);
			p2 = new PointF(9000f, 7000f);
			p3 = new PointF(9000f - 2000f * num2, 7000f - 2000f * num);
			// Both ends of every line in this group, and of the three dimensions after it, go
			// through the same Rotate call with the same pivot and angle. A point rotated
			// differently would come loose from the shape.
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			canvas.Lines.Add(p2, p3);
			p2 = new PointF(9000f, 7000f);
			p3 = new PointF(9000f + 2000f * num2, 7000f - 2000f * num);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			canvas.Lines.Add(p2, p3);
			// 6288 is the height of the left slope 500 in from its lower end: 6000 + 500 * tan 30°
			// ≈ 6288.7. Each vertical line therefore starts on the slope and runs down to 4500.
			p2 = new PointF(9000f - 2000f * num2 + 500f, 6288f);
			p3 = new PointF(9000f - 2000f * num2 + 500f, 4500f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			canvas.Lines.Add(p2, p3);
			p2 = new PointF(9000f + 2000f * num2 - 500f, 6288f);
			p3 = new PointF(9000f + 2000f * num2 - 500f, 4500f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			canvas.Lines.Add(p2, p3);
			// These two values go unchanged into every dimension on this sheet, so all labels are
			// spaced alike.
			float num3 = 300f;
			float num4 = 500f;
			p2 = new PointF(0f, 5000f);
			p3 = new PointF(6760f, 5000f);
			string s2 = StringDecoder.Decode("@");
			LineAnnotation2 dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num3, num4, string.Empty);
			// Each dimension is checked against its own control. If none has focus, every
			// dimension keeps its default colour.
			if (aLengthBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(0f, 5000f);
			p3 = new PointF(0f, 7000f);
			s2 = StringDecoder.Decode("C");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Left, LabelPlacement.Above, num3, num4, string.Empty);
			if (bLengthBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(0f, 7000f);
			p3 = new PointF(300f, 7000f);
			s2 = StringDecoder.Decode("0");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Above, LabelPlacement.Above, num3, num4, string.Empty);
			if (descriptionBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6460f, 7000f);
			p3 = new PointF(6760f, 7000f);
			s2 = StringDecoder.Decode("3");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Above, LabelPlacement.Above, num3, num4, string.Empty);
			if (dimensionText3.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6760f, 5000f);
			p3 = new PointF(6760f, 5100f);
			s2 = StringDecoder.Decode("2");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Right, LabelPlacement.Below, num3, num4, string.Empty);
			if (codeBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6760f, 6700f);
			p3 = new PointF(6760f, 7000f);
			s2 = StringDecoder.Decode("5");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Right, LabelPlacement.Below, num3, num4, string.Empty);
			if (dimensionText5.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(0f, 2000f);
			p3 = new PointF(500f, 2000f);
			s2 = StringDecoder.Decode("M");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num3, num4, string.Empty);
			if (extLeftBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(500f, 2000f);
			p3 = new PointF(6260f, 2000f);
			s2 = StringDecoder.Decode("J");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num3, num4, string.Empty);
			if (baseBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6260f, 2000f);
			p3 = new PointF(6760f, 2000f);
			s2 = StringDecoder.Decode("S");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num3, num4, string.Empty);
			if (extRightBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			// These three dimensions lie on the unrotated line y = 6000 and split 3464.1 into 500,
			// 2464.1 and 500. They are rotated like the lines so that they stay next to them.
			p2 = new PointF(9000f - 2000f * num2, 7000f - 2000f * num);
			p3 = new PointF(9000f - 2000f * num2 + 500f, 7000f - 2000f * num);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			s2 = StringDecoder.Decode("R");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num3, num4, string.Empty);
			// Both outer segments are labelled R and tied to dimensionTextD, so they turn red
			// together.
			if (dimensionTextD.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(9000f - 2000f * num2 + 500f, 7000f - 2000f * num);
			p3 = new PointF(9000f + 2000f * num2 - 500f, 7000f - 2000f * num);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			s2 = StringDecoder.Decode("U");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num3, num4, string.Empty);
			if (dimensionTextU.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(9000f + 2000f * num2 - 500f, 7000f - 2000f * num);
			p3 = new PointF(9000f + 2000f * num2, 7000f - 2000f * num);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			s2 = StringDecoder.Decode("R");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num3, num4, string.Empty);
			if (dimensionTextD.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			// The caption sits at (-100, -2000), below the lowest drawn point at y 0, in a size-10
			// font.
			s2 = StringDecoder.Decode("刃墸幉欸");
			p2 = new PointF(-100f, -2000f);
			Font f = new Font(StringDecoder.Decode(""), 10f);
			TextAnnotation s3 = new TextAnnotation(s2, p2, 0f, f, Color.Black);
			canvas.Strings.Add(s3);
		}

		/// <summary>
		/// Repeats the first sheet's steps with a taller outline and a shorter lower block.
		/// </summary>
		private void DrawSecondSheet()
		{
			canvas.ClearDocument(true);
			// Dimension C spans y 5000 to 8650 here, matching this rectangle's 3650 height.
			PointF p = new PointF(0f, 8650f);
			SizeF s = new SizeF(6760f, 3650f);
			canvas.Rectangles.Add(p, s);
			s = new SizeF(770f, 400f);
			// Builds 8 rows of 8 boxes, 64 in all. The top row starts 300 below the outline, as
			// dimension 5 shows, and row tops step down by 400 from 8350.
			for (int j = 0; j <= 7; j++)
			{
				for (int i = 0; i <= 7; i++)
				{
					p = new PointF(300f + 770f * (float)i, 8350f - 400f * (float)j);
					AnnotationBox box = new AnnotationBox(p, s);
					box.Color = Color.Blue;
					box.Style = DashStyle.Dot;
					box.Width = 0.1f;
					canvas.Rectangles.Add(box);
				}
			}
			// This rectangle spans y 1200 to 3000, so the vertical lines from 0 up to 1200 meet
			// its bottom edge.
			p = new PointF(0f, 3000f);
			s = new SizeF(6760f, 1800f);
			canvas.Rectangles.Add(p, s);
			PointF p2 = new PointF(500f, 0f);
			PointF p3 = new PointF(500f, 1200f);
			canvas.Lines.Add(p2, p3);
			p2 = new PointF(6260f, 0f);
			p3 = new PointF(6260f, 1200f);
			canvas.Lines.Add(p2, p3);
			// Here the slanted line ends at the pivot. From (5835.9, 6826.8) to (9000, 8653.9) the
			// change is (3164.1, 1827.1), a ratio of about 0.5774, or tan 30°, so the line has the
			// same slope as on the first sheet and is about 3654 long.
			PointF p4 = new PointF(9000f, 8653.9f);
			p2 = new PointF(5835.9f, 6826.8f);
			p3 = new PointF(9000f, 8653.9f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			canvas.Lines.Add(p2, p3);
			p2 = new PointF(6335.9f, 7115.5f);
			p3 = new PointF(6335.9f, 4500f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			canvas.Lines.Add(p2, p3);
			// At x 8600 the slope sits at 8653.9 - 400 * tan 30° ≈ 8423.0, which the 8422 start
			// point approximates.
			p2 = new PointF(8600f, 8422f);
			p3 = new PointF(8600f, 4500f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			canvas.Lines.Add(p2, p3);
			// Shared label spacing values, used by every dimension on this sheet, as on the first
			// sheet.
			float num = 300f;
			float num2 = 500f;
			p2 = new PointF(0f, 5000f);
			p3 = new PointF(6760f, 5000f);
			string s2 = StringDecoder.Decode("@");
			LineAnnotation2 dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num, num2, string.Empty);
			if (aLengthBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(0f, 5000f);
			p3 = new PointF(0f, 8650f);
			s2 = StringDecoder.Decode("C");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Left, LabelPlacement.Above, num, num2, string.Empty);
			if (bLengthBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(0f, 8650f);
			p3 = new PointF(300f, 8650f);
			s2 = StringDecoder.Decode("0");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Above, LabelPlacement.Above, num, num2, string.Empty);
			if (descriptionBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6460f, 8650f);
			p3 = new PointF(6760f, 8650f);
			s2 = StringDecoder.Decode("3");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Above, LabelPlacement.Above, num, num2, string.Empty);
			if (dimensionText3.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6760f, 5000f);
			p3 = new PointF(6760f, 5100f);
			s2 = StringDecoder.Decode("2");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Right, LabelPlacement.Below, num, num2, string.Empty);
			if (codeBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6760f, 8350f);
			p3 = new PointF(6760f, 8650f);
			s2 = StringDecoder.Decode("5");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Right, LabelPlacement.Below, num, num2, string.Empty);
			if (dimensionText5.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(0f, 1200f);
			p3 = new PointF(500f, 1200f);
			s2 = StringDecoder.Decode("M");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num, num2, string.Empty);
			if (extLeftBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(500f, 1200f);
			p3 = new PointF(6260f, 1200f);
			s2 = StringDecoder.Decode("J");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num, num2, string.Empty);
			if (baseBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6260f, 1200f);
			p3 = new PointF(6760f, 1200f);
			s2 = StringDecoder.Decode("S");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num, num2, string.Empty);
			if (extRightBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			// These three dimensions lie on y 6826.8 and split it into 500, 2264.1 and 400. They
			// use the same pivot and angle as the lines.
			p2 = new PointF(5835.9f, 6826.8f);
			p3 = new PointF(6335.9f, 6826.8f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			s2 = StringDecoder.Decode("R");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num, num2, string.Empty);
			if (dimensionTextD.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(6335.9f, 6826.8f);
			p3 = new PointF(8600f, 6826.8f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			s2 = StringDecoder.Decode("U");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num, num2, string.Empty);
			if (dimensionTextU.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			p2 = new PointF(8600f, 6826.8f);
			p3 = new PointF(9000f, 6826.8f);
			p2 = DrawingCanvas.Rotate(p2, p4, 60f);
			p3 = DrawingCanvas.Rotate(p3, p4, 60f);
			// Unlike the first sheet's second R, this last segment has its own label and its own
			// control, extraBox.
			s2 = StringDecoder.Decode("T");
			dimension = new LineAnnotation2(p2, p3, s2, LabelSide.Below, LabelPlacement.Above, num, num2, string.Empty);
			if (extraBox.Focused)
			{
				dimension.Color = Color.Red;
			}
			canvas.Dimensions.Add(dimension);
			// The caption is placed at the same point and font size as on the first sheet.
			s2 = StringDecoder.Decode("牂汅㊏彉永");
			p2 = new PointF(-100f, -2000f);
			Font f = new Font(StringDecoder.Decode(""), 10f);
			TextAnnotation s3 = new TextAnnotation(s2, p2, 0f, f, Color.Black);
			canvas.Strings.Add(s3);
		}
	}
}
