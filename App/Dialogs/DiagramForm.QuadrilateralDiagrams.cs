/*
 * Draws two fixed, dimensioned sketches of a quadrilateral on the form's canvas: one whose outline
 * is a slanted parallelogram and one whose outline is a trapezoid. Each method clears the canvas
 * and then adds, in order, the main outline filled with a grid of dotted blue cells, a flatter
 * copy of the outline with two vertical guide lines, a triangle of lines turned about the point
 * (9000, 7000), the dimension annotations and a caption. Every label comes from
 * StringDecoder.Decode. A dimension turns red only if its matching input control has focus when
 * the method runs, so the highlight shows focus as of the last redraw. The two methods share only
 * the canvas and the form's controls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using App.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace App.Dialogs
{
  /// <summary>
  /// Окно диалога для задания размеров грани.
  /// </summary>
  public partial class DiagramForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Отображает на холсте первую схему грани с размерами.
    /// </summary>
    private void DrawFirstLayout()
    {
      // Runs before any shape is added, so whatever ClearDocument(true) removes cannot mix with
      // this layout's shapes.
      canvas.ClearDocument(true);

      // The outline is a parallelogram with horizontal edges at y=5000 (x 1732..6760) and y=7000
      // (x 0..5028). Both edges are 5028 long, and each slanted side moves 1732 in x over 2000 in
      // y.
      System.Drawing.PointF corner1 = new System.Drawing.PointF(1732, 5000);
      System.Drawing.PointF corner2 = new System.Drawing.PointF(6760, 5000);
      System.Drawing.PointF corner3 = new System.Drawing.PointF(5028, 7000);
      System.Drawing.PointF corner4 = new System.Drawing.PointF(0, 7000);
      System.Drawing.PointF[] polygon = new System.Drawing.PointF[] { corner1, corner2, corner3, corner4 };
      canvas.Polygons.Add(polygon);

      // Fills the outline with 4 rows of 5 dotted cells, each 720 by 400. Moving up one row lowers
      // y by 400 and shifts x right by 360, so the grid leans the same way as the outline. For
      // example, row 0 starts at (1125, 6700) and row 3 starts at (2205, 5500).
      System.Drawing.SizeF cellSize = new System.Drawing.SizeF(720, 400);
      for (int row = 0; row < 4; row++)
      {
        for (int column = 0; column < 5; column++)
        {
          System.Drawing.PointF cellOrigin = new System.Drawing.PointF(1125 + 720 * column + 360 * row, 6700 - 400 * row);
          AnnotationBox cell = new AnnotationBox(cellOrigin, cellSize);
          cell.Color = System.Drawing.Color.Blue;
          cell.Style = DashStyle.Dot;
          cell.Width = 0.1f;
          canvas.Rectangles.Add(cell);
        }
      }

      // The second outline keeps the same x values but squeezes the height from 2000 to 1000 (y
      // 2000..3000), so its sides lean more steeply than those of the main outline.
      corner1 = new System.Drawing.PointF(1732, 2000);
      corner2 = new System.Drawing.PointF(6760, 2000);
      corner3 = new System.Drawing.PointF(5028, 3000);
      corner4 = new System.Drawing.PointF(0, 3000);
      polygon = new System.Drawing.PointF[] { corner1, corner2, corner3, corner4 };
      canvas.Polygons.Add(polygon);

      System.Drawing.PointF start, end, pivot;

      // Both guide lines sit 500 left of a top corner of the second outline (1232 = 1732 - 500 and
      // 6260 = 6760 - 500). The "D" and "J" dimensions further down measure between these x
      // values. The left line runs down to y=2288, past the outline's top edge.
      start = new System.Drawing.PointF(1232, 0);
      end = new System.Drawing.PointF(1232, 2288);
      canvas.Lines.Add(start, end);

      start = new System.Drawing.PointF(6260, 0);
      end = new System.Drawing.PointF(6260, 2000);
      canvas.Lines.Add(start, end);

      // The triangle is built unrotated around the pivot (9000, 7000). sin and cos of 30° are 0.5
      // and about 0.866, so each 2000-long leg ends 1732 to the side and 1000 lower in y, at
      // (7268, 6000) and (10732, 6000).
      pivot = new System.Drawing.PointF(9000, 7000);
      float sin = (float)System.Math.Sin(Math.PI / 6);
      float cos = (float)System.Math.Cos(Math.PI / 6);

      // start equals the pivot, so rotating it leaves it unchanged, and only end moves. Every
      // point of the triangle is passed through DrawingCanvas.Rotate with the same pivot and the
      // value 60, so the parts stay aligned with one another.
      start = new System.Drawing.PointF(9000, 7000);
      end = new System.Drawing.PointF(9000 - 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      // An inner tick 500 in from the left leg's end, running 1500 further down in y from the
      // base, i.e. from (7768, 6000) to (7768, 4500) before rotation.
      start = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin - 1500);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      // The right leg mirrors the left leg about x=9000.
      start = new System.Drawing.PointF(9000, 7000);
      end = new System.Drawing.PointF(9000 + 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      // The right tick mirrors the left one, 500 in from the right leg's end.
      start = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin - 1500);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      // The base joins the two leg ends. Before rotation it is 2 × 1732 ≈ 3464 long.
      start = new System.Drawing.PointF(9000 - 2000 * cos, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      // All dimensions below share these two distances, which are passed straight through to
      // LineAnnotation2.
      float dimOffset = 300, dimExtension = 500;

      // Measures the 1732 horizontal run of the left slanted side along the top edge at y=5000.
      start = new System.Drawing.PointF(0, 5000);
      end = new System.Drawing.PointF(1732, 5000);
      string label = StringDecoder.Decode("B");

      // The label text is fixed. Only the colour depends on focus, and the default colour is
      // whatever LineAnnotation2 sets.
      LineAnnotation2 dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (cLengthBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // Measures the top edge, 1732..6760, which is 5028 long.
      start = new System.Drawing.PointF(1732, 5000);
      end = new System.Drawing.PointF(6760, 5000);
      label = StringDecoder.Decode("@");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (aLengthBox.Focused) { dimension.Color = System.Drawing.Color.Red; }

      canvas.Dimensions.Add(dimension);

      // The height of the outline, from y 5000 to 7000 on its left border at x=0.
      start = new System.Drawing.PointF(0, 5000);
      end = new System.Drawing.PointF(0, 7000);
      label = StringDecoder.Decode("C");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Left, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (bLengthBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // A short slanted segment inside the left part of the outline, about 380 long (dx 287, dy
      // 248.8). Its "3" counterpart below has the same dx and dy near the right side.
      start = new System.Drawing.PointF(1297, 5502.4f);
      end = new System.Drawing.PointF(1584, 5751.2f);
      label = StringDecoder.Decode("0");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Above, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (descriptionBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      start = new System.Drawing.PointF(5822.1f, 5502.4f);
      end = new System.Drawing.PointF(6109.4f, 5751.2f);
      label = StringDecoder.Decode("3");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Above, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionText3.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // Only 100 long, from y 5000 to 5100 on the right corner's vertical.
      start = new System.Drawing.PointF(6760, 5000);
      end = new System.Drawing.PointF(6760, 5100);
      label = StringDecoder.Decode("2");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Right, LabelPlacement.Below, dimOffset, dimExtension, string.Empty);
      if (codeBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // Spans 300, from y=6700 (the y of the first cell row's origin) to the bottom edge at
      // y=7000.
      start = new System.Drawing.PointF(6760, 6700);
      end = new System.Drawing.PointF(6760, 7000);
      label = StringDecoder.Decode("5");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Right, LabelPlacement.Below, dimOffset, dimExtension, string.Empty);
      if (dimensionText5.Focused) { dimension.Color = System.Drawing.Color.Red; }



      canvas.Dimensions.Add(dimension);

      // The 500 gap between the left guide line and the left top corner of the second outline. The
      // same label and the same focus check are used for the matching gap on the right.
      start = new System.Drawing.PointF(1232, 2000);
      end = new System.Drawing.PointF(1732, 2000);
      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // Spans both guide lines, 1232..6260 (5028 long), drawn at y=1500 below the strip's top
      // edge.
      start = new System.Drawing.PointF(1232, 1500);
      end = new System.Drawing.PointF(6260, 1500);
      label = StringDecoder.Decode("J");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (baseBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The right 500 gap, from the right guide line to the top corner at 6760.
      start = new System.Drawing.PointF(6260, 2000);
      end = new System.Drawing.PointF(6760, 2000);
      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The three base dimensions split the unrotated base from 7268 to 10732 into 500 + 2464 +
      // 500, with the split points at the ticks. Each piece is rotated like the lines it measures,
      // so the dimensions follow the triangle.
      start = new System.Drawing.PointF(9000 - 2000 * cos, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The middle part runs between the two ticks: 3464 - 2 × 500 ≈ 2464.
      start = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      label = StringDecoder.Decode("U");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextU.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The right end piece, from the right tick to the right leg's end, also 500.
      start = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The same decoded string is used both as the caption text and as the font family name at
      // size 10.
      label = StringDecoder.Decode("寋槑幆欵Ц孹蹅凓螽噤\uF50D团䈉㶈\uF108");

      // Placed at (-100, -2000), below every other shape in y, so it sits away from the drawing.
      System.Drawing.PointF textPosition = new PointF(-100, -2000);

      System.Drawing.Font font = new System.Drawing.Font(label, 10);

      // Added with an angle argument of 0 and black colour through the canvas's Strings
      // collection, separately from the dimension list.
      TextAnnotation caption = new TextAnnotation(label, textPosition, 0, font, Color.Black);
      this.canvas.Strings.Add(caption);
    }

    /// <summary>
    /// Отображает на холсте вторую схему грани с размерами.
    /// </summary>
    private void DrawSecondLayout()
    {
      // Same sequence as the first layout: clear, outline and grid, second outline with guide
      // lines, rotated triangle, dimensions, caption. Only the outline shape and the positions
      // tied to it change.
      canvas.ClearDocument(true);

      // The outline is a trapezoid: the top edge runs 1732..5028 (3296 long) at y=5000, and the
      // bottom edge runs 0..6760 at y=7000, so each side comes in 1732 over the height.
      System.Drawing.PointF corner1 = new System.Drawing.PointF(1732, 5000);
      System.Drawing.PointF corner2 = new System.Drawing.PointF(5028, 5000);
      System.Drawing.PointF corner3 = new System.Drawing.PointF(6760, 7000);
      System.Drawing.PointF corner4 = new System.Drawing.PointF(0, 7000);
      System.Drawing.PointF[] polygon = new System.Drawing.PointF[] { corner1, corner2, corner3, corner4 };
      canvas.Polygons.Add(polygon);

      // The row length shrinks as rows go up, so the grid narrows with the trapezoid.
      int cellsInRow = 6;

      System.Drawing.SizeF cellSize = new System.Drawing.SizeF(750, 400);
      for (int row = 0; row < 4; row++)
      {
        for (int column = 0; column < cellsInRow; column++)
        {
          // Cells are 750 wide, and each row starts 375 further right and 400 higher in y. For
          // example, row 0 has 6 cells over x 1130..5630, and row 3 has 3 cells over x 2255..4505.
          System.Drawing.PointF cellOrigin = new System.Drawing.PointF(1130 + 750 * column + 375 * row, 6700 - 400 * row);
          AnnotationBox cell = new AnnotationBox(cellOrigin, cellSize);
          cell.Color = System.Drawing.Color.Blue;
          cell.Style = DashStyle.Dot;
          cell.Width = 0.1f;
          canvas.Rectangles.Add(cell);
        }
        // Decremented after each row, which gives rows of 6, 5, 4 and 3 cells.
        cellsInRow--;
      }

      // The same trapezoid at half height (y 2000..3000), with unchanged x values.
      corner1 = new System.Drawing.PointF(1732, 2000);
      corner2 = new System.Drawing.PointF(5028, 2000);
      corner3 = new System.Drawing.PointF(6760, 3000);
      corner4 = new System.Drawing.PointF(0, 3000);
      polygon = new System.Drawing.PointF[] { corner1, corner2, corner3, corner4 };
      canvas.Polygons.Add(polygon);

      System.Drawing.PointF start, end, pivot;

      start = new System.Drawing.PointF(1232, 0);
      end = new System.Drawing.PointF(1232, 2288);
      canvas.Lines.Add(start, end);

      start = new System.Drawing.PointF(5528, 0);
      end = new System.Drawing.PointF(5528, 2288);
      canvas.Lines.Add(start, end);

      // The triangle and its ticks are built and rotated exactly as in the first layout and do not
      // depend on the outline.
      pivot = new System.Drawing.PointF(9000, 7000);
      float sin = (float)System.Math.Sin(Math.PI / 6);
      float cos = (float)System.Math.Cos(Math.PI / 6);

      start = new System.Drawing.PointF(9000, 7000);
      end = new System.Drawing.PointF(9000 - 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      start = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin - 1500);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      start = new System.Drawing.PointF(9000, 7000);
      end = new System.Drawing.PointF(9000 + 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      start = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin - 1500);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      start = new System.Drawing.PointF(9000 - 2000 * cos, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      canvas.Lines.Add(start, end);

      float dimOffset = 300, dimExtension = 500;

      // Measures the shorter top edge, 1732..5028, which is 3296 long.
      start = new System.Drawing.PointF(1732, 5000);
      end = new System.Drawing.PointF(5028, 5000);
      string label = StringDecoder.Decode("@");

      LineAnnotation2 dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (aLengthBox.Focused) { dimension.Color = System.Drawing.Color.Red; }

      canvas.Dimensions.Add(dimension);

      start = new System.Drawing.PointF(0, 5000);
      end = new System.Drawing.PointF(0, 7000);
      label = StringDecoder.Decode("C");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Left, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (bLengthBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // Measures the full bottom edge, 0..6760, with the label on the Above side. In the first
      // layout, this label marked only the 1732 slant run.
      start = new System.Drawing.PointF(0, 7000);
      end = new System.Drawing.PointF(6760, 7000);
      label = StringDecoder.Decode("B");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Above, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (cLengthBox.Focused) { dimension.Color = System.Drawing.Color.Red; }

          canvas.Dimensions.Add(dimension);

      // Short slanted segment near the left side, with the same dx and dy as the first layout's
      // "0" segment but placed lower in y.
      start = new System.Drawing.PointF(830.7f, 6040.8f);
      end = new System.Drawing.PointF(1117.9f, 6289.6f);
      label = StringDecoder.Decode("0");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (descriptionBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The mirror of the left segment: start and end are ordered so that y falls from 6289.6 to
      // 6040.8, which follows the right side's opposite lean.
      start = new System.Drawing.PointF(5642.1f, 6289.6f);
      end = new System.Drawing.PointF(5929.3f, 6040.8f);
      label = StringDecoder.Decode("3");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionText3.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The "2" and "5" dimensions keep the first layout's positions at x=6760, which here is the
      // bottom-right corner's x.
      start = new System.Drawing.PointF(6760, 5000);
      end = new System.Drawing.PointF(6760, 5100);
      label = StringDecoder.Decode("2");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Right, LabelPlacement.Below, dimOffset, dimExtension, string.Empty);
      if (codeBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      start = new System.Drawing.PointF(6760, 6700);
      end = new System.Drawing.PointF(6760, 7000);
      label = StringDecoder.Decode("5");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Right, LabelPlacement.Below, dimOffset, dimExtension, string.Empty);
      if (dimensionText5.Focused) { dimension.Color = System.Drawing.Color.Red; }



      canvas.Dimensions.Add(dimension);

      // The left gap matches the first layout, 1232..1732.
      start = new System.Drawing.PointF(1232, 2000);
      end = new System.Drawing.PointF(1732, 2000);
      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // Spans 1232..5528 (4296 long), between the two guide lines.
      start = new System.Drawing.PointF(1232, 1500);
      end = new System.Drawing.PointF(5528, 1500);
      label = StringDecoder.Decode("J");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (baseBox.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The right gap here lies outside the top corner, from 5028 to 5528, and is still 500 long.
      start = new System.Drawing.PointF(5028, 2000);
      end = new System.Drawing.PointF(5528, 2000);
      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The three base dimensions of the triangle match the first layout: 500, about 2464, and
      // 500, each rotated about the pivot.
      start = new System.Drawing.PointF(9000 - 2000 * cos, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // The middle part runs between the ticks, as in the first layout.
      start = new System.Drawing.PointF(9000 - 2000 * cos + 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      label = StringDecoder.Decode("U");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextU.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      start = new System.Drawing.PointF(9000 + 2000 * cos - 500, 7000 - 2000 * sin);
      end = new System.Drawing.PointF(9000 + 2000 * cos, 7000 - 2000 * sin);

      start = DrawingCanvas.Rotate(start, pivot, 60);
      end = DrawingCanvas.Rotate(end, pivot, 60);

      label = StringDecoder.Decode("D");

      dimension = new LineAnnotation2(start, end, label, LabelSide.Below, LabelPlacement.Above, dimOffset, dimExtension, string.Empty);
      if (dimensionTextD.Focused) { dimension.Color = System.Drawing.Color.Red; }
      canvas.Dimensions.Add(dimension);

      // As in the first layout, the decoded caption is also used as the font family name, and the
      // caption is placed at (-100, -2000).
      label = StringDecoder.Decode("富様幍欼Щ锅嗲塣");

      System.Drawing.PointF textPosition = new PointF(-100, -2000);

      System.Drawing.Font font = new System.Drawing.Font(label, 10);

      TextAnnotation caption = new TextAnnotation(label, textPosition, 0, font, Color.Black);
      this.canvas.Strings.Add(caption);
    }
}
}
