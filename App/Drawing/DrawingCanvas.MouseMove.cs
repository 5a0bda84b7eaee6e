/*
 * Draws rubber-band feedback while the mouse moves over the canvas: a frame from the first zoom
 * corner when area zoom is on, otherwise a line, frame or text outline chosen by the current edit
 * command. Stored points are converted with ToDevicePoint so they can be compared with the mouse
 * position, which is in control coordinates. Nothing is drawn until the relevant list holds at
 * least one entry, so the anchor point or string must already be stored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace App.Drawing
{
  public partial class DrawingCanvas : PictureBox 
  {
    protected override void OnMouseMove(MouseEventArgs e)
    {
      // During the temporary drawing (if active)
      base.OnMouseMove(e);
      Point start = new Point();
      Point current = new Point(e.X, e.Y);
      // Area zoom takes precedence over the current tool, so no tool feedback appears while
      // zooming.
      if (areaZoomEnabled)
      {
        if(zoomCorners.Count > 0)
        {
          start = ToDevicePoint(zoomCorners[0].Point);
          frameRubberBand.DrawFrame(start, current);
        }
      }
      else
      {
        switch (currentTool)
        {
        case EditCommand.Neutral :
        case EditCommand.CopyArea :
          // Neutral and CopyArea give no feedback on mouse move.
          break;
        case EditCommand.MoveEntities :
        case EditCommand.RemoveEntities :
        case EditCommand.CopyEntities :
          if(pickedPoints.Count > 0)
          {
            // The selection frame always stretches from the first picked point to the cursor.
            start = ToDevicePoint(pickedPoints[0].Point);
            frameRubberBand.DrawFrame(start, current);
          }
          break;
        case EditCommand.DrawLine :
        case EditCommand.MeasuringPtoP :
        case EditCommand.PCopyPoint :
          if(pickedPoints.Count > 0)
          {
            start = ToDevicePoint(pickedPoints[0].Point);
            // Constrained mode snaps the line to horizontal or vertical by the larger offset:
            // start (10,10) and mouse (50,20) give |40| > |10|, so the end is (50,10). On a tie
            // the line goes vertical.
            if(isConstrained)
            {
              // find direction
              if (System.Math.Abs(current.X - start.X) > System.Math.Abs(current.Y - start.Y))
              {
                Point end = new Point(current.X,start.Y);
                lineRubberBand.DrawLine(start, end);
              }
              else
              {
                Point end = new Point(start.X,current.Y);
                lineRubberBand.DrawLine(start, end);
              }
            }
            else
            {
              lineRubberBand.DrawLine(start, current);
            }
          }
          break;
        case EditCommand.PMoveLine :
        case EditCommand.DrawPolyline :
        case EditCommand.PCopyLine :
          if(pickedPoints.Count > 0)
          {
            // The last picked point is the anchor, so each new segment continues from the previous
            // vertex instead of the first one.
            start = ToDevicePoint(pickedPoints[pickedPoints.Count-1].Point);
            if(isConstrained)
            {
              // find direction
              if (System.Math.Abs(current.X - start.X) > System.Math.Abs(current.Y - start.Y))
              {
                Point end = new Point(current.X,start.Y);
                lineRubberBand.DrawLine(start, end);
              }
              else
              {
                Point end = new Point(start.X,current.Y);
                lineRubberBand.DrawLine(start, end);
              }
            }
            else
            {
              lineRubberBand.DrawLine(start, current);
            }
          }
          break;
        case EditCommand.DrawRectangle :
        // Rectangles and stretching show a frame from the first picked point to the cursor.
        case EditCommand.Stretch :
          if(pickedPoints.Count > 0)
          {
            start = ToDevicePoint(pickedPoints[0].Point);
            frameRubberBand.DrawFrame(start, current);
          }
          break;
        case EditCommand.DrawPolygon :
          if(pickedPoints.Count > 0)
          {
            // Anchors at the latest vertex and applies the same horizontal or vertical snapping as
            // the other line tools.
            start = ToDevicePoint(pickedPoints[pickedPoints.Count-1].Point);
            if(isConstrained)
            {
              int deltaX = System.Math.Abs(current.X - start.X);
              if (deltaX > System.Math.Abs(current.Y - start.Y))
              {
                Point end = new Point(current.X,start.Y);
                lineRubberBand.DrawLine(start, end);
              }
              else
              {
                Point end = new Point(start.X,current.Y);
                lineRubberBand.DrawLine(start, end);
              }
            }
            else
            {
              lineRubberBand.DrawLine(start, current);
            }
          }
          break;
        case EditCommand.CopyString :
        case EditCommand.MoveString :
        case EditCommand.DrawString :
          if(stringBuffer.Count > 0)
          {
            // A Graphics object is created only to measure the text and is disposed right after.
            Graphics graphics = this.CreateGraphics();
            SizeF textSize = graphics.MeasureString(stringBuffer[0].Text, stringBuffer[0].Font);
            graphics.Dispose();
            Size size;
            Point location;
            // Any nonzero angle is treated as rotated text: width and height swap, and the frame
            // moves up by its height so its bottom-left corner sits at the cursor. Text measuring
            // 80x15 at cursor (100,200) gives a 15x80 frame at (100,120).
            if (stringBuffer[0].Angle == 0)
            {
              size = new Size((int) textSize.Width ,(int)textSize.Height);
              location = new Point(current.X, current.Y);
            }
            else
            {
              size = new Size((int) textSize.Height,(int)textSize.Width);
              location = new Point(current.X, current.Y-(int) size.Height);
            }
            Rectangle frame = new Rectangle(location,size);
            frameRubberBand.DrawFrame(frame);
          }
          break;
        }
      }
    }
  }
}
