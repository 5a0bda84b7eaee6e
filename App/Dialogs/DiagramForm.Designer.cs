namespace App.Dialogs
{
	public partial class DiagramForm : System.Windows.Forms.Form
	{
		private void BuildFirstFigure()
		{
			this.canvas.ClearDocument(true);

			System.Drawing.PointF p1 = new System.Drawing.PointF(0, 5000);
			System.Drawing.PointF p2 = new System.Drawing.PointF(6760, 5000);
			System.Drawing.PointF p3 = new System.Drawing.PointF(5028, 7000);
			System.Drawing.PointF p4 = new System.Drawing.PointF(1732, 7000);
			System.Drawing.PointF[] points = new System.Drawing.PointF[] { p1, p2, p3, p4 };
			this.canvas.Polygons.Add(points);
			int columnCount = 4;
			System.Drawing.SizeF cellSize = new System.Drawing.SizeF(700, 400);
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < columnCount; column++)
				{
					System.Drawing.PointF cellOrigin = new System.Drawing.PointF(1980 + 700 * column - 350 * row, 6700 - 400 * row);
					App.Drawing.AnnotationBox cell = new App.Drawing.AnnotationBox(cellOrigin, cellSize);
					cell.Color = System.Drawing.Color.Blue;
					cell.Style = System.Drawing.Drawing2D.DashStyle.Dot;
					cell.Width = 0.1f;
					this.canvas.Rectangles.Add(cell);
				}
				columnCount++;
			}

			// top
			float startX = 0f;
			p1 = new System.Drawing.PointF(startX, 2000);
			p2 = new System.Drawing.PointF(6760, 2000);
			p3 = new System.Drawing.PointF(5028, 3000);
			p4 = new System.Drawing.PointF(1732, 3000);
			points = new System.Drawing.PointF[] { p1, p2, p3, p4 };
			this.canvas.Polygons.Add(points);

			System.Drawing.PointF start = new System.Drawing.PointF(500, 0);
			System.Drawing.PointF end = new System.Drawing.PointF(500, 2000);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(6260, 0);
			end = new System.Drawing.PointF(6260, 2000);
			this.canvas.Lines.Add(start, end);

			System.Drawing.PointF pivot = new System.Drawing.PointF(9000f, 7000f);
			float sin = (float)System.Math.Sin(System.Math.PI / 6d);
			float cos = (float)System.Math.Cos(System.Math.PI / 6d);
			start = new System.Drawing.PointF(9000, 7000);
			end = new System.Drawing.PointF(9000 - (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin) - 1500);
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000, 7000);
			end = new System.Drawing.PointF(9000 + (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin) - 1500);
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000 - (2000 * cos), 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			// 치수는 항상 일정하게 (Y축)
			float offset = 300;
			float extension = 500;

			start = new System.Drawing.PointF(0, 5000);
			end = new System.Drawing.PointF(6760, 5000);
			string label = StringDecoder.Decode("@");
			App.Drawing.LineAnnotation2 dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.aLengthBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(0, 5000);
			end = new System.Drawing.PointF(0, 7000);
			label = StringDecoder.Decode("C");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Left, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.bLengthBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(1732, 7000);
			end = new System.Drawing.PointF(5028, 7000);
			label = StringDecoder.Decode("B");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Above, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.cLengthBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(650.6f, 5751.2f);
			end = new System.Drawing.PointF(937.8f, 5502.4f);
			label = StringDecoder.Decode("0");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Above, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.descriptionBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(5822.2f, 5502.4f);
			end = new System.Drawing.PointF(6109.4f, 5751.2f);
			label = StringDecoder.Decode("3");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Above, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionText3.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(6760, 5000);
			end = new System.Drawing.PointF(6760, 5100);
			label = StringDecoder.Decode("2");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Right, App.Drawing.LabelPlacement.Below, offset, extension, string.Empty);
			if (this.codeBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(6760, 6700);
			end = new System.Drawing.PointF(6760, 7000);
			label = StringDecoder.Decode("5");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Right, App.Drawing.LabelPlacement.Below, offset, extension, string.Empty);
			if (this.dimensionText5.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(0, 2000);
			end = new System.Drawing.PointF(500, 2000);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(500, 2000);
			end = new System.Drawing.PointF(6260, 2000);
			label = StringDecoder.Decode("J");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.baseBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(6260, 2000);
			end = new System.Drawing.PointF(6760, 2000);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(9000 - (2000 * cos), 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			label = StringDecoder.Decode("U");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextU.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			label = StringDecoder.Decode("寃槙幎欽Ю囲奣");
			System.Drawing.PointF textPosition = new System.Drawing.PointF(-100, -2000);
			System.Drawing.Font font = new System.Drawing.Font(StringDecoder.Decode(""), 10);
			App.Drawing.TextAnnotation text = new App.Drawing.TextAnnotation(label, textPosition, 0, font, System.Drawing.Color.Black);
			this.canvas.Strings.Add(text);
		}
		private void BuildSecondFigure()
		{
			this.canvas.ClearDocument(true);

			System.Drawing.PointF p1 = new System.Drawing.PointF(0, 5000);
			System.Drawing.PointF p2 = new System.Drawing.PointF(5028, 5000);
			System.Drawing.PointF p3 = new System.Drawing.PointF(6760, 7000);
			System.Drawing.PointF p4 = new System.Drawing.PointF(1732, 7000);
			System.Drawing.PointF[] points = new System.Drawing.PointF[] { p1, p2, p3, p4 };
			this.canvas.Polygons.Add(points);

			System.Drawing.SizeF cellSize = new System.Drawing.SizeF(720, 400);
			for (int row = 0; row < 4; row++)
			{
				for (int column = 0; column < 5; column++)
				{
					System.Drawing.PointF cellOrigin = new System.Drawing.PointF(2035 + 720 * column - 360 * row, 6700 - 400 * row);
					App.Drawing.AnnotationBox cell = new App.Drawing.AnnotationBox(cellOrigin, cellSize);
					cell.Color = System.Drawing.Color.Blue;
					cell.Style = System.Drawing.Drawing2D.DashStyle.Dot;
					cell.Width = 0.1f;
					this.canvas.Rectangles.Add(cell);
				}
			}

			// top
			float startX = 0f;
			p1 = new System.Drawing.PointF(startX, 2000);
			p2 = new System.Drawing.PointF(5028, 2000);
			p3 = new System.Drawing.PointF(6760, 3000);
			p4 = new System.Drawing.PointF(1732, 3000);
			points = new System.Drawing.PointF[] { p1, p2, p3, p4 };
			this.canvas.Polygons.Add(points);

			System.Drawing.PointF start = new System.Drawing.PointF(500, 0);
			System.Drawing.PointF end = new System.Drawing.PointF(500, 2000);
			this.canvas.Lines.Add(start, end);

			//  2288
			start = new System.Drawing.PointF(5528, 0);
			end = new System.Drawing.PointF(5528, 2288);
			this.canvas.Lines.Add(start, end);

			System.Drawing.PointF pivot = new System.Drawing.PointF(9000f, 7000f);
			float sin = (float)System.Math.Sin(System.Math.PI / 6d);
			float cos = (float)System.Math.Cos(System.Math.PI / 6d);
			start = new System.Drawing.PointF(9000, 7000);
			end = new System.Drawing.PointF(9000 - (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin) - 1500);
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000, 7000);
			end = new System.Drawing.PointF(9000 + (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin) - 1500);
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			start = new System.Drawing.PointF(9000 - (2000 * cos), 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			this.canvas.Lines.Add(start, end);

			// 치수는 항상 일정하게 (Y축)
			float offset = 300;
			float extension = 500;

			start = new System.Drawing.PointF(0, 5000);
			end = new System.Drawing.PointF(5028, 5000);
			string label = StringDecoder.Decode("@");
			App.Drawing.LineAnnotation2 dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.aLengthBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(0, 5000);
			end = new System.Drawing.PointF(0, 7000);
			label = StringDecoder.Decode("C");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Left, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.bLengthBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(5028, 5000);
			end = new System.Drawing.PointF(6760, 5000);
			label = StringDecoder.Decode("B");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.cLengthBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(650.6f, 5751.2f);
			end = new System.Drawing.PointF(937.8f, 5502.4f);
			label = StringDecoder.Decode("0");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Above, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.descriptionBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(5175.8f, 5751.2f);
			end = new System.Drawing.PointF(5463.1f, 5502.4f);
			label = StringDecoder.Decode("3");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Above, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionText3.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(6760, 5000);
			end = new System.Drawing.PointF(6760, 5100);
			label = StringDecoder.Decode("2");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Right, App.Drawing.LabelPlacement.Below, offset, extension, string.Empty);
			if (this.codeBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(6760, 6700);
			end = new System.Drawing.PointF(6760, 7000);
			label = StringDecoder.Decode("5");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Right, App.Drawing.LabelPlacement.Below, offset, extension, string.Empty);
			if (this.dimensionText5.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(0, 2000);
			end = new System.Drawing.PointF(500, 2000);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(500, 1500);
			end = new System.Drawing.PointF(5528, 1500);
			label = StringDecoder.Decode("J");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.baseBox.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(5028, 2000);
			end = new System.Drawing.PointF(5528, 2000);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(9000 - (2000 * cos), 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(9000 - (2000 * cos) + 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			label = StringDecoder.Decode("U");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextU.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			start = new System.Drawing.PointF(9000 + (2000 * cos) - 500, 7000 - (2000 * sin));
			end = new System.Drawing.PointF(9000 + (2000 * cos), 7000 - (2000 * sin));
			start = App.Drawing.DrawingCanvas.Rotate(start, pivot, 60f);
			end = App.Drawing.DrawingCanvas.Rotate(end, pivot, 60f);
			label = StringDecoder.Decode("D");
			dimension = new App.Drawing.LineAnnotation2(start, end, label, App.Drawing.LabelSide.Below, App.Drawing.LabelPlacement.Above, offset, extension, string.Empty);
			if (this.dimensionTextD.Focused)
				dimension.Color = System.Drawing.Color.Red;
			this.canvas.Dimensions.Add(dimension);

			label = StringDecoder.Decode("寋槑幆欵Ц孹蹅凓螽噤\uF50D壷䈉㶈\uF108");
			System.Drawing.PointF textPosition = new System.Drawing.PointF(-100, -2000);
			System.Drawing.Font font = new System.Drawing.Font(StringDecoder.Decode(""), 10);
			App.Drawing.TextAnnotation text = new App.Drawing.TextAnnotation(label, textPosition, 0, font, System.Drawing.Color.Black);
			this.canvas.Strings.Add(text);
		}
	}
}
