/*
 * Turns one solar quote and the shapes on a DrawingCanvas into entities on a CadDrawing sheet:
 * roof outlines, a compass, panels, rails, hardware, chains of dimensions, a parts table and
 * title-block text. Canvas coordinates are shifted by an offset built from Origin and Scale, while
 * sheet furniture such as the compass, title block and parts table sits at fixed sheet positions
 * multiplied by the scale. DrawAll runs the geometry and table steps in a fixed order, and
 * DrawTitleBlock, DrawNoteText and DrawRightAlignedText are called separately. The Drawing
 * property must be set first, or most steps return without drawing. DrawPartsList fills the shared
 * partsTable, which DrawIndicator then reads to lay out the table rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Management;
using System.Text;
using System.Windows.Forms;

using App.Drawing;

namespace App.Dialogs
{
    /// <summary>
    /// Holds the quote, the canvas and the target drawing for one sheet. Callers configure it
    /// through write-only properties, then call the draw methods. Dispose releases the parts table
    /// built by DrawPartsList.
    /// </summary>
    public class SiteSheetDrawer : System.IDisposable
    {
        #region 변수선언부

        /// <summary>
        /// Tag appended to every wrapped exception message, together with a method tag, so a
        /// failure can be traced to this drawer.
        /// </summary>
        string commonClass = "MyAutoDxf";
        /// <summary>
        /// Source of the title-block text, RoofShape, the A/B/C lengths, RoofPoints and Orientation
        /// that the drawing steps read.
        /// </summary>
        SolarQuote quote = null;
        /// <summary>
        /// Target sheet that every step writes into. It stays null until the Drawing property is
        /// set, and most steps return early while it is null.
        /// </summary>
        CadDrawing cadDrawing = null;
        /// <summary>
        /// Source of polygons, rectangles, lines and points, each filtered by its Layer name before
        /// it is drawn or dimensioned.
        /// </summary>
        DrawingCanvas canvas = null;
        /// <summary>
        /// Created by DrawPartsList and read by DrawIndicator, so it stays null until DrawPartsList
        /// has run.
        /// </summary>
        System.Data.DataTable partsTable = null;
        /// <summary>
        /// Canvas position, in canvas units, that ends up at the fixed sheet anchor used by the
        /// offset formula in the geometry methods.
        /// </summary>
        PointF origin = new PointF(50, 50);
        /// <summary>
        /// Multiplier applied to fixed sheet positions and to the canvas offset. It is also printed
        /// in the scale label of the title block.
        /// </summary>
        float drawScale = 1.0f;
        string pageTitle = String.Empty;

        /// <summary>
        /// Flag read by DrawAll and DrawBoundary. When it is false, panel outlines and panel
        /// dimension chains are skipped.
        /// </summary>
        bool drawPanels = true;
        /// <summary>
        /// Flag read by DrawAll and DrawBoundary. When it is false, rails, hardware and their
        /// dimension chains are skipped, and the stacking of roof-top dimensions changes as well.
        /// </summary>
        bool drawRails = true;


        /// <summary>
        /// Passed to every AddDimension call and to the parts-table text. TextHeight overrides it.
        /// </summary>
        float dimTextHeight = 2.5f;
        string dimTextStyle = "Standard";

        float dimArrowSize = 2.5f;
        float dimOffset = 5f;
        float dimSpacing = 20f;
        #endregion 변수선언부

        #region 생성자 및 초기화, 해제
        /// <summary>
        /// Only stores the references. Nothing is drawn until a draw method runs, and the target
        /// CadDrawing comes in later through the Drawing property.
        /// </summary>
        public SiteSheetDrawer(SolarQuote tableRow, DrawingCanvas drawing)
        {
            quote = tableRow;
            canvas = drawing;
        }


        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // partsTable exists only after DrawPartsList has run, so an instance that never drew
            // its parts list has nothing to release.
            if (partsTable == null) return;
            partsTable.Dispose();
        }
        #endregion 생성자 및 초기화, 해제

        #region 속성부
        /// <summary>
        /// DXF 도면정보
        /// </summary>
        public CadDrawing Drawing
        {
            // Write-only. Most draw methods check this value and return silently while it is null.
            set { cadDrawing = value; }
        }
        /// <summary>
        /// 도면그리기 원점
        /// </summary>
        public System.Drawing.PointF Origin
        {
            // Write-only. The new origin only takes effect in draw calls made after it is set,
            // because each method computes its offset on entry.
            set { origin = value; }
        }
        /// <summary>
        /// 도면배율
        /// </summary>
        public float Scale
        {
            // Write-only. It scales both the fixed sheet positions and the canvas offset, so
            // changing it between calls shifts later entities relative to earlier ones.
            set { drawScale = value; }
        }
        /// <summary>
        /// 도면제목
        /// </summary>
        public string Title
        {
            set { pageTitle = value; }
        }
        /// <summary>
        /// 패널 그림
        /// </summary>
        public bool DrawPanels
        {
            set { drawPanels = value; }
        }
        /// <summary>
        /// 레일 그림
        /// </summary>
        public bool DrawRails
        {
            set { drawRails = value; }
        }
        /// <summary>
        /// 텍스트 높이
        /// </summary>
        public float TextHeight
        {
            // Write-only. It sets the height of dimension labels and parts-table text, not the
            // title-block text, which uses its own fixed heights.
            set { dimTextHeight = value; }
        }
        /// <summary>
        /// 텍스트 스타일
        /// </summary>
        public string TextStyle
        {
            set { dimTextStyle = value; }
        }
        #endregion 속성부

        #region 메서드부
        /// <summary>
        /// 도면테이블을 그린다
        /// </summary>
        public void DrawTitleBlock()
        {
            // Writes each title-block item at a fixed sheet position multiplied by drawScale.
            // Empty quote fields are skipped, so their slots stay blank.
            try
            {
                if (cadDrawing == null) return;

                //도면테이블
                string layer = RoofPartKind.BORDER.ToString(), style = "ISOCPEUR";
                // These locals are reused and overwritten by every item below, so each block sets
                // its own style and height before calling AddText.
                float textHeight = 3f;
                int count = 0;
                float textWidth = 0f;
                PointF textPt = PointF.Empty;

                // The company name is written at height 3. The address, phone and URL follow at x
                // = -94 in 3-unit steps downward (y -131, -134, -137) at height 2.
                if (this.quote.MyCompany != String.Empty)
                {
                    textPt = new PointF(-96 * drawScale, -128 * drawScale);
                    cadDrawing.AddText(layer, this.quote.MyCompany, textHeight, textPt, style, 0f);
                }
                if (this.quote.MyCompanyAddress != String.Empty)
                {
                    style = "ISOCPEUR";
                    textHeight = 2f;
                    textPt = new PointF(-94 * drawScale, -131 * drawScale);
                    cadDrawing.AddText(layer, this.quote.MyCompanyAddress, textHeight, textPt, style, 0f);
                }
                if (this.quote.MyCompanyPhone != String.Empty)
                {
                    style = "ISOCPEUR";
                    textHeight = 2f;
                    textPt = new PointF(-94 * drawScale, -134 * drawScale);
                    cadDrawing.AddText(layer, this.quote.MyCompanyPhone, textHeight, textPt, style, 0f);
                }
                if (this.quote.MyCompanyUrl != String.Empty)
                {
                    style = "ISOCPEUR";
                    textHeight = 2f;
                    textPt = new PointF(-94 * drawScale, -137 * drawScale);
                    cadDrawing.AddText(layer, this.quote.MyCompanyUrl, textHeight, textPt, style, 0f);
                }

                // The order number and job title share one text entity, separated by a run of
                // spaces, and it appears only when JobTitle is non-empty.
                if (this.quote.JobTitle != String.Empty)
                {
                    style = "Standard";
                    textHeight = 2.5f;
                    textPt = new PointF(46 * drawScale, -133.5f * drawScale);
                    cadDrawing.AddText(layer, "주문번호" + this.quote.OrderNumber + "           " + this.quote.JobTitle, textHeight, textPt, style, 0f);
                }
                //축척
                count = 0;
                // At drawScale 1 the label reads "축척 1 / 1", because a float of 1 formats as "1".
                string scale = "축척 1 / " + this.drawScale.ToString();
                // In the Korean code page (ks_c_5601-1987) each Hangul character counts as 2 bytes
                // and each ASCII character as 1 byte. The byte count therefore serves as a width
                // in half-character units.
                count = System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount(scale);
                style = "Standard";
                textHeight = 2.5f;
                // Estimated width is half the text height per byte. For "축척 1 / 1" the count is 10
                // bytes (4 for the two Hangul characters and 6 for the rest), so at scale 1 the
                // width is 0.5 × 2.5 × 10 = 12.5.
                textWidth = 0.5f * textHeight * count * drawScale;
                // Subtracting half the width centers the label on x = 33. Continuing the example,
                // the text starts at 33 − 6.25 = 26.75.
                textPt = new PointF(33 * drawScale - 0.5f * textWidth, -133.5f * drawScale);
                cadDrawing.AddText(layer, scale, textHeight, textPt, style, 0f);

                //날짜
                count = 0;
                // Only the year and month are printed, and the same byte-width estimate centers
                // them on x = 11.
                string day = System.DateTime.Today.ToString("yyyy 년 MM 월");
                count = System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount(day);
                style = "Standard";
                textHeight = 2.5f;
                textWidth = 0.5f * textHeight * count * drawScale;
                textPt = new PointF(11 * drawScale - 0.5f * textWidth, -130 * drawScale);
                cadDrawing.AddText(layer, day, textHeight, textPt, style, 0f);

                //담당자
                if (this.quote.Staff != String.Empty)
                {
                    // Centers the staff name on x = 16.5 using the same half-height-per-byte width
                    // estimate as the scale and date labels.
                    count = System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount(this.quote.Staff);
                    style = "Standard";
                    textHeight = 2.5f;
                    textWidth = 0.5f * textHeight * count * drawScale;
                    textPt = new PointF(16.5f * drawScale - 0.5f * textWidth, -137.5f * drawScale);
                    cadDrawing.AddText(layer, this.quote.Staff, textHeight, textPt, style, 0f);
                }
                // The customer name, followed by "귀하", and the customer address go at the top-left
                // of the sheet at height 5, 10 units apart.
                if (this.quote.CustomerName != String.Empty)
                {
                    style = "ISOCPEUR";
                    textHeight = 5f;
                    textPt = new PointF(-190 * drawScale, 130 * drawScale);
                    cadDrawing.AddText(layer, this.quote.CustomerName + "귀하", textHeight, textPt, style, 0f);
                }
                if (this.quote.CustomerAddress != String.Empty)
                {
                    style = "ISOCPEUR";
                    textHeight = 5f;
                    textPt = new PointF(-190 * drawScale, 120 * drawScale);
                    cadDrawing.AddText(layer, this.quote.CustomerAddress, textHeight, textPt, style, 0f);

                }
            }

            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawTitle"); }
        }
        /// <summary>
        /// Writes one line of text at a fixed position (117, −133.5) × scale, on the layer named by
        /// the second argument. It returns without drawing while no CadDrawing is set.
        /// </summary>
        public void DrawNoteText(string title, string strTitle)
        {
            try
            {
                if (cadDrawing == null) return;

                //도면테이블
                string layer = strTitle, style = "Standard";
                float textHeight = 2.5f;

                // Unlike the centered labels, this position is the text's start point, so longer
                // text extends to the right.
                PointF textPt = new PointF(117 * drawScale, -133.5f * drawScale);

                cadDrawing.AddText(layer, title, textHeight, textPt, style, 0f);
            }

            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawTitle"); }
        }
        /// <summary>
        /// Places the text on the layer named by the second argument so that its estimated midpoint
        /// falls at x = 192.5 × scale.
        /// </summary>
        public void DrawRightAlignedText(string title, string strTitle)
        {
            try
            {
                if (cadDrawing == null) return;

                //도면테이블
                string layer = strTitle, style = "Standard";
                float textHeight = 2.5f;
                // Uses the Korean code-page byte count, so Hangul counts twice as wide as ASCII.
                int count = System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount(title);
                float textWidth = 0.5f * textHeight * count * drawScale;
                // For "ABC" at scale 1, the count is 3 and the width is 0.5 × 2.5 × 3 = 3.75, so
                // the text starts at 192.5 − 1.875 = 190.625.
                PointF textPt = new PointF(192.5f * drawScale - 0.5f * textWidth, -133.5f * drawScale);
                cadDrawing.AddText(layer, title, textHeight, textPt, style, 0f);
            }

            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawTitle"); }
        }
        /// <summary>
        /// Runs the drawing steps in dependency order. DrawPartsList must come before
        /// DrawIndicator, because the indicator reads the row count and rows of partsTable. Any
        /// step's exception is rewrapped here with only its message.
        /// </summary>
        public void DrawAll()
        {
            try
            {
                // Outlines and the compass are always drawn. Panels, rails and hardware depend on
                // the two flags, and the boundary dimensions also check the flags internally.
                DrawOutlinesAndCompass();
                if (this.drawPanels) DrawSolarPanels();
                if (this.drawRails)
                {
                    DrawRail();
                    DrawHardware();
                }
                DrawBoundary();
                // Rebuilds partsTable from the canvas on every call, replacing any table from an
                // earlier call.
                DrawPartsList();
                DrawIndicator();
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message); }
        }
        /// <summary>
        /// Copies every polygon on the roof-outline layer into the sheet as closed line loops, then
        /// adds a compass (a triangle inside a circle) built in a scratch drawing. The compass is
        /// rotated by the quote's orientation and merged in.
        /// </summary>
        public void DrawOutlinesAndCompass()
        {
            CadDrawing drawing = null;
            try
            {
                if (canvas == null) return;
                if (this.cadDrawing == null) return;
                string layer = RoofPartKind.OUTLINE.ToString();
                string style = LineType2.CONTINUOUS.ToString();
                PointF start = PointF.Empty;
                PointF end = PointF.Empty;
                // Canvas-to-sheet shift. With the default origin (50, 50) and scale 1, offsetX =
                // 150 and offsetY = 88.5, so a canvas point (300, 100) lands at (150, 11.5).
                float offsetX = (200f - this.origin.X) * this.drawScale;
                float offsetY = (138.5f - this.origin.Y) * this.drawScale;
                // Only polygons whose Layer equals the outline part name are drawn. Everything
                // else on the canvas is ignored here.
                for (int i = 0; i < canvas.Polygons.Count; i++)
                {
                    if (canvas.Polygons[i].Layer != RoofPart.Outline.ToString()) continue;
                    Polygon plgn = canvas.Polygons[i];
                    // Draws one edge per vertex. Vertex k connects to k + 1, and the last vertex
                    // connects back to index 0, so a polygon with n points gives n edges forming a
                    // closed loop.
                    for (int k = 0; k < plgn.Points.Length; k++)
                    {
                        if (k < plgn.Points.Length - 1)
                        {
                            start = new PointF(plgn.Points[k].X - offsetX, plgn.Points[k].Y - offsetY);
                            end = new PointF(plgn.Points[k + 1].X - offsetX, plgn.Points[k + 1].Y - offsetY);
                        }
                        else
                        {
                            start = new PointF(plgn.Points[k].X - offsetX, plgn.Points[k].Y - offsetY);
                            end = new PointF(plgn.Points[0].X - offsetX, plgn.Points[0].Y - offsetY);
                        }
                        cadDrawing.AddLine(layer, style, start, end);
                    }
                }
                //방위 표시
                drawing = new CadDrawing();
                // The triangle's tip lies 10 units right of the circle center (−185, −108.5) and
                // its base corners sit 8.65 left and ±5 vertically. Each corner is about 10 units
                // from the center, so the triangle is inscribed in the radius-10 circle.
                PointF pt1 = new System.Drawing.PointF(-175f * drawScale, -108.5f * drawScale), pt2 = new System.Drawing.PointF(-193.65f * drawScale, -103.5f * drawScale), pt3 = new System.Drawing.PointF(-193.65f * drawScale, -113.5f * drawScale);
                drawing.AddLine(layer, style, pt1, pt2);
                drawing.AddLine(layer, style, pt2, pt3);
                drawing.AddLine(layer, style, pt3, pt1);
                PointF pt4 = new System.Drawing.PointF(-185f * drawScale, -108.5f * drawScale);
                float radius = 10f * drawScale;
                drawing.AddCircle(layer, style, pt4, radius);
                // Rotation happens in the scratch drawing, around the circle center pt4, so the
                // outline lines already added to cadDrawing are not turned with the compass.
                if (quote.Orientation != 0)
                {
                    drawing.RotateLines(pt4, this.quote.Orientation);
                }
                // The compass reaches the sheet only through this import, after any rotation, so
                // all its entities end up on the outline layer.
                cadDrawing.ImportFrom(drawing);
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawOutline"); }
        }
        /// <summary>
        /// Copies each rectangle on the solar-panel layer into the sheet as a closed
        /// four-or-more-sided loop, using the same canvas offset and vertex wrap-around as the
        /// outlines.
        /// </summary>
        public void DrawSolarPanels()
        {
            try
            {
                if (canvas == null) return;
                if (this.cadDrawing == null) return;
                string layer = RoofPartKind.SOLARPANEL.ToString();
                string style = LineType2.CONTINUOUS.ToString();
                PointF start = PointF.Empty;
                PointF end = PointF.Empty;
                float offsetX = (200f - this.origin.X) * this.drawScale;
                float offsetY = (138.5f - this.origin.Y) * this.drawScale;
                for (int i = 0; i < canvas.Rectangles.Count; i++)
                {
                    // Filters by Layer string, so panels are recognised by the layer name equal to
                    // the panel part's ToString.
                    if (canvas.Rectangles[i].Layer != RoofPart.SolarPanel.ToString()) continue;
                    AnnotationBox rect = canvas.Rectangles[i];
                    for (int k = 0; k < rect.Points.Length; k++)
                    {
                        if (k < rect.Points.Length - 1)
                        {
                            start = new PointF(rect.Points[k].X - offsetX, rect.Points[k].Y - offsetY);
                            end = new PointF(rect.Points[k + 1].X - offsetX, rect.Points[k + 1].Y - offsetY);
                        }
                        else
                        {
                            start = new PointF(rect.Points[k].X - offsetX, rect.Points[k].Y - offsetY);
                            end = new PointF(rect.Points[0].X - offsetX, rect.Points[0].Y - offsetY);
                        }
                        cadDrawing.AddLine(layer, style, start, end);
                    }
                }
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawSolarPannel"); }
        }
        /// <summary>
        /// Draws each rail-layer line as a rectangle 60 units high centered on the rail. The
        /// rectangle is built horizontally from the rail's left end, then rotated to the rail's
        /// angle. Each rail is built in one reused scratch drawing that is imported into the sheet.
        /// </summary>
        private void DrawRail()
        {
            CadDrawing drawing = null;
            try
            {
                if (canvas == null) return;
                if (this.cadDrawing == null) return;
                string layer = RoofPartKind.RAIL.ToString();
                string style = LineType2.CONTINUOUS.ToString();
                PointF start = PointF.Empty;
                PointF end = PointF.Empty;
                float offsetX = (200f - this.origin.X) * this.drawScale;
                float offsetY = (138.5f - this.origin.Y) * this.drawScale;
                // This thickness is in canvas units and is not multiplied by drawScale, unlike the
                // offsets.
                float height = 60f;
                drawing = new CadDrawing();
                for (int i = 0; i < canvas.Lines.Count; i++)
                {
                    if (canvas.Lines[i].Layer != RoofPart.Rail.ToString()) continue;
                    LineAnnotation line = canvas.Lines[i];

                    // Clears the scratch drawing for each rail so that the rotation below turns
                    // only this rail's four lines and each import adds only them.
                    drawing.ClearAll();
                    float lineLength = line.Length();
                    // Rail from left end (100, 200) with length 500, default origin and scale 1:
                    // spt = (−50, 111.5) and ept = (450, 111.5). The top edge sits at y = 81.5 and
                    // the bottom edge at 141.5.
                    PointF spt = new PointF(line.Left.X - offsetX, line.Left.Y - offsetY);
                    PointF ept = new PointF(spt.X + lineLength, spt.Y);
                    // The angle is measured relative to the left end. A value of exactly 0 skips
                    // rotation, so horizontal rails are imported as built.
                    float angle = line.AngleTo(line.Left);
                    //상단라인
                    start = new PointF(spt.X, spt.Y - height / 2);
                    end = new PointF(ept.X, ept.Y - height / 2);
                    drawing.AddLine(layer, style, start, end);
                    //하단라인
                    start = new PointF(spt.X, spt.Y + height / 2);
                    end = new PointF(ept.X, ept.Y + height / 2);
                    drawing.AddLine(layer, style, start, end);
                    //왼쪽 끝라인
                    start = new PointF(spt.X, spt.Y - height / 2);
                    end = new PointF(spt.X, spt.Y + height / 2);
                    drawing.AddLine(layer, style, start, end);
                    //오른쪽 끝라인
                    start = new PointF(ept.X, ept.Y - height / 2);
                    end = new PointF(ept.X, ept.Y + height / 2);
                    drawing.AddLine(layer, style, start, end);

                    if (angle != 0f)
                    {
                        drawing.RotateLines(spt, angle);
                    }
                    // Importing inside the loop is required, because the next iteration clears the
                    // scratch drawing.
                    cadDrawing.ImportFrom(drawing);
                }
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawRail"); }
            finally
            {
                // The scratch drawing is disposed even when a rail fails and the exception is
                // rewrapped.
                if (drawing != null) drawing.Dispose();
            }
        }
        /// <summary>
        /// Draws a 100 × 100 square centered on each point of the hardware layer, as four separate
        /// lines in canvas units shifted by the sheet offset.
        /// </summary>
        private void DrawHardware()
        {
            try
            {
                if (canvas == null) return;
                if (this.cadDrawing == null) return;
                string layer = RoofPartKind.HARDWARE.ToString();
                string style = LineType2.CONTINUOUS.ToString();
                PointF start = PointF.Empty;
                PointF end = PointF.Empty;
                float offsetX = (200f - this.origin.X) * this.drawScale;
                float offsetY = (138.5f - this.origin.Y) * this.drawScale;
                // Fixed square size in canvas units. It does not depend on drawScale or on the
                // point's own data.
                SizeF size = new SizeF(100f, 100f);
                for (int i = 0; i < canvas.Points.Count; i++)
                {
                    if (canvas.Points[i].Layer != RoofPart.Hardware.ToString()) continue;
                    PointItem p = canvas.Points[i];
                    // With the point (400, 300), default origin and scale 1, x runs 200–300 and y
                    // runs 161.5–261.5. These four lines are the bottom, top, left and right
                    // edges.
                    start = new PointF(p.X - size.Width / 2f - offsetX, p.Y - size.Height / 2f - offsetY);
                    end = new PointF(p.X + size.Width / 2f - offsetX, p.Y - size.Height / 2f - offsetY);
                    cadDrawing.AddLine(layer, style, start, end);
                    start = new PointF(p.X - size.Width / 2f - offsetX, p.Y + size.Height / 2f - offsetY);
                    end = new PointF(p.X + size.Width / 2f - offsetX, p.Y + size.Height / 2f - offsetY);
                    cadDrawing.AddLine(layer, style, start, end);
                    start = new PointF(p.X - size.Width / 2f - offsetX, p.Y - size.Height / 2f - offsetY);
                    end = new PointF(p.X - size.Width / 2f - offsetX, p.Y + size.Height / 2f - offsetY);
                    cadDrawing.AddLine(layer, style, start, end);
                    start = new PointF(p.X + size.Width / 2f - offsetX, p.Y - size.Height / 2f - offsetY);
                    end = new PointF(p.X + size.Width / 2f - offsetX, p.Y + size.Height / 2f - offsetY);
                    cadDrawing.AddLine(layer, style, start, end);
                }
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawHardware"); }
        }
        /// <summary>
        /// Builds chains of dimension points along the bottom, right, top and left of the roof for
        /// roof edges, panels, rails and hardware, then dimensions each pair of neighbouring
        /// points. Which quote corners join each chain depends on RoofShape. An unmatched shape
        /// leaves every list empty, so nothing is dimensioned.
        /// </summary>
        private void DrawBoundary()
        {
            List<PointF> roofBottomPoints = new List<PointF>();
            List<PointF> roofTopPoints = new List<PointF>();
            List<PointF> roofRightPoints = new List<PointF>();
            List<PointF> panelBottomPoints = new List<PointF>();
            List<PointF> panelSidePoints = new List<PointF>();
            List<PointF> railTopPoints = new List<PointF>();
            List<PointF> railSidePoints = new List<PointF>();
            List<PointF> hardwareTopPoints = new List<PointF>();
            List<PointF> hardwareSidePoints = new List<PointF>();
            try
            {
                if (canvas == null) return;
                if (this.cadDrawing == null) return;
                PointF ptStart = PointF.Empty;
                PointF ptEnd = PointF.Empty;
                float offsetX = (200f - this.origin.X) * this.drawScale;
                float offsetY = (138.5f - this.origin.Y) * this.drawScale;

                // Each branch compares RoofShape with a name returned by StringDecoder.Decode.
                // Every branch indexes RoofPoints 0 to 3, so the quote needs at least four roof
                // points.
                if (this.quote.RoofShape == StringDecoder.Decode("镴撻嵣"))
                {
                    panelBottomPoints = GetPanelBottomPoints();
                    panelSidePoints = GetPanelSidePoints(this.quote.ALength);
                    railTopPoints = GetRailTopPoints();
                    railSidePoints = GetRailSidePoints();
                    hardwareTopPoints = GetHardwareTopPoints();
                    hardwareSidePoints = GetHardwareSidePoints();

                    // The roof-bottom chain runs from corner 0 to corner 1. Adding corner 0 and
                    // corner 1 to the panel chain closes it to the roof ends, and the Contains
                    // checks prevent a second identical point, which would give a zero-length
                    // dimension.
                    roofBottomPoints.Add(this.quote.RoofPoints[0]);
                    roofBottomPoints.Add(this.quote.RoofPoints[1]);

                    if (!panelBottomPoints.Contains(this.quote.RoofPoints[0]))
                    {
                        panelBottomPoints.Add(this.quote.RoofPoints[0]);
                    }
                    if (!panelBottomPoints.Contains(this.quote.RoofPoints[1]))
                    {
                        panelBottomPoints.Add(this.quote.RoofPoints[1]);
                    }

                    roofRightPoints.Add(this.quote.RoofPoints[1]);
                    roofRightPoints.Add(this.quote.RoofPoints[2]);

                    if (!panelSidePoints.Contains(this.quote.RoofPoints[1]))
                    {
                        panelSidePoints.Add(this.quote.RoofPoints[1]);
                    }
                    if (!panelSidePoints.Contains(this.quote.RoofPoints[2]))
                    {
                        panelSidePoints.Add(this.quote.RoofPoints[2]);
                    }

                    // Roof corners join the rail and hardware chains only when there is already at
                    // least one rail or hardware point, so a roof with no rails gets no rail chain
                    // of just two corners.
                    if (railTopPoints.Count > 0)
                    {
                        if (!railTopPoints.Contains(this.quote.RoofPoints[2]))
                        {
                            railTopPoints.Add(this.quote.RoofPoints[2]);
                        }
                        if (!railTopPoints.Contains(this.quote.RoofPoints[3]))
                        {
                            railTopPoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                    if (hardwareTopPoints.Count > 0)
                    {
                        if (!hardwareTopPoints.Contains(this.quote.RoofPoints[2]))
                        {
                            hardwareTopPoints.Add(this.quote.RoofPoints[2]);
                        }
                        if (!hardwareTopPoints.Contains(this.quote.RoofPoints[3]))
                        {
                            hardwareTopPoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                    // Side chains for rails and hardware are closed with corners 0 and 3, which
                    // this branch uses as the left edge of the roof.
                    if (railSidePoints.Count > 0)
                    {
                        if (!railSidePoints.Contains(this.quote.RoofPoints[0]))
                        {
                            railSidePoints.Add(this.quote.RoofPoints[0]);
                        }
                        if (!railSidePoints.Contains(this.quote.RoofPoints[3]))
                        {
                            railSidePoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                    if (hardwareSidePoints.Count > 0)
                    {
                        if (!hardwareSidePoints.Contains(this.quote.RoofPoints[0]))
                        {
                            hardwareSidePoints.Add(this.quote.RoofPoints[0]);
                        }
                        if (!hardwareSidePoints.Contains(this.quote.RoofPoints[3]))
                        {
                            hardwareSidePoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                }
                else if (this.quote.RoofShape == StringDecoder.Decode("史幣"))
                {
                    // This shape's top corners are built from ALength and BLength and are not
                    // taken from RoofPoints. topRight replaces corner 2 on the right edge, and the
                    // top chain uses four points including corners 3 and 2.
                    PointF topLeft = new PointF(0f, this.quote.BLength);
                    PointF topRight = new PointF(this.quote.ALength, this.quote.BLength);

                    panelBottomPoints = GetPanelBottomPoints();
                    panelSidePoints = GetPanelSidePoints(this.quote.ALength);
                    railTopPoints = GetRailTopPoints();
                    railSidePoints = GetRailSidePoints();
                    hardwareTopPoints = GetHardwareTopPoints();
                    hardwareSidePoints = GetHardwareSidePoints();

                    roofBottomPoints.Add(this.quote.RoofPoints[0]);
                    roofBottomPoints.Add(this.quote.RoofPoints[1]);

                    if (!panelBottomPoints.Contains(this.quote.RoofPoints[0]))
                    {
                        panelBottomPoints.Add(this.quote.RoofPoints[0]);
                    }
                    if (!panelBottomPoints.Contains(this.quote.RoofPoints[1]))
                    {
                        panelBottomPoints.Add(this.quote.RoofPoints[1]);
                    }

                    roofRightPoints.Add(this.quote.RoofPoints[1]);
                    roofRightPoints.Add(topRight);

                    if (!panelSidePoints.Contains(this.quote.RoofPoints[1]))
                    {
                        panelSidePoints.Add(this.quote.RoofPoints[1]);
                    }
                    if (!panelSidePoints.Contains(topRight))
                    {
                        panelSidePoints.Add(topRight);
                    }

                    // The top chain holds topLeft, corner 3, corner 2 and topRight, so three
                    // consecutive segments are dimensioned once the list is sorted.
                    roofTopPoints.Add(topLeft);
                    roofTopPoints.Add(this.quote.RoofPoints[3]);
                    roofTopPoints.Add(this.quote.RoofPoints[2]);
                    roofTopPoints.Add(topRight);

                    if (railTopPoints.Count > 0)
                    {
                        if (!railTopPoints.Contains(topLeft))
                        {
                            railTopPoints.Add(topLeft);
                        }
                        if (!railTopPoints.Contains(topRight))
                        {
                            railTopPoints.Add(topRight);
                        }
                    }
                    if (hardwareTopPoints.Count > 0)
                    {
                        if (!hardwareTopPoints.Contains(topLeft))
                        {
                            hardwareTopPoints.Add(topLeft);
                        }
                        if (!hardwareTopPoints.Contains(topRight))
                        {
                            hardwareTopPoints.Add(topRight);
                        }
                    }
                    if (railSidePoints.Count > 0)
                    {
                        if (!railSidePoints.Contains(this.quote.RoofPoints[0]))
                        {
                            railSidePoints.Add(this.quote.RoofPoints[0]);
                        }
                        if (!railSidePoints.Contains(topLeft))
                        {
                            railSidePoints.Add(topLeft);
                        }
                    }
                    if (hardwareSidePoints.Count > 0)
                    {
                        if (!hardwareSidePoints.Contains(this.quote.RoofPoints[0]))
                        {
                            hardwareSidePoints.Add(this.quote.RoofPoints[0]);
                        }
                        if (!hardwareSidePoints.Contains(topLeft))
                        {
                            hardwareSidePoints.Add(topLeft);
                        }
                    }
                }
                else if (this.quote.RoofShape == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न"))
                {
                    PointF topLeft = new PointF(0f, this.quote.BLength);
                    // The bottom-right corner lies at ALength + CLength, and the same total is
                    // passed as the x of the panel side chain, so the right-hand dimensions sit on
                    // that x.
                    PointF bottomRight = new PointF(this.quote.ALength + this.quote.CLength, 0f);

                    panelBottomPoints = GetPanelBottomPoints();
                    panelSidePoints = GetPanelSidePoints(this.quote.ALength + this.quote.CLength);
                    railTopPoints = GetRailTopPoints();
                    railSidePoints = GetRailSidePoints();
                    hardwareTopPoints = GetHardwareTopPoints();
                    hardwareSidePoints = GetHardwareSidePoints();

                    // Here the roof-bottom chain has three points (corner 0, corner 1 and
                    // bottomRight), giving two bottom roof dimensions.
                    roofBottomPoints.Add(this.quote.RoofPoints[0]);
                    roofBottomPoints.Add(this.quote.RoofPoints[1]);
                    roofBottomPoints.Add(bottomRight);

                    if (!panelBottomPoints.Contains(this.quote.RoofPoints[0]))
                    {
                        panelBottomPoints.Add(this.quote.RoofPoints[0]);
                    }
                    if (!panelBottomPoints.Contains(bottomRight))
                    {
                        panelBottomPoints.Add(bottomRight);
                    }

                    roofRightPoints.Add(bottomRight);
                    roofRightPoints.Add(this.quote.RoofPoints[2]);

                    if (!panelSidePoints.Contains(bottomRight))
                    {
                        panelSidePoints.Add(bottomRight);
                    }
                    if (!panelSidePoints.Contains(this.quote.RoofPoints[2]))
                    {
                        panelSidePoints.Add(this.quote.RoofPoints[2]);
                    }

                    roofTopPoints.Add(topLeft);
                    roofTopPoints.Add(this.quote.RoofPoints[3]);
                    roofTopPoints.Add(this.quote.RoofPoints[2]);

                    if (railTopPoints.Count > 0)
                    {
                        if (!railTopPoints.Contains(topLeft))
                        {
                            railTopPoints.Add(topLeft);
                        }
                        if (!railTopPoints.Contains(this.quote.RoofPoints[2]))
                        {
                            railTopPoints.Add(this.quote.RoofPoints[2]);
                        }
                    }
                    if (hardwareTopPoints.Count > 0)
                    {
                        if (!hardwareTopPoints.Contains(topLeft))
                        {
                            hardwareTopPoints.Add(topLeft);
                        }
                        if (!hardwareTopPoints.Contains(this.quote.RoofPoints[2]))
                        {
                            hardwareTopPoints.Add(this.quote.RoofPoints[2]);
                        }
                    }
                    if (railSidePoints.Count > 0)
                    {
                        if (!railSidePoints.Contains(this.quote.RoofPoints[0]))
                        {
                            railSidePoints.Add(this.quote.RoofPoints[0]);
                        }
                        if (!railSidePoints.Contains(topLeft))
                        {
                            railSidePoints.Add(topLeft);
                        }
                    }
                    if (hardwareSidePoints.Count > 0)
                    {
                        if (!hardwareSidePoints.Contains(this.quote.RoofPoints[0]))
                        {
                            hardwareSidePoints.Add(this.quote.RoofPoints[0]);
                        }
                        if (!hardwareSidePoints.Contains(topLeft))
                        {
                            hardwareSidePoints.Add(topLeft);
                        }
                    }
                }
                else if (this.quote.RoofShape == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"))
                {
                    // For this shape the bottom starts at the origin (0, 0), added as an explicit
                    // zeroPoint, and the top-right corner is built from ALength + CLength and
                    // BLength.
                    PointF zeroPoint = new PointF(0f, 0f);
                    PointF topRight = new PointF(this.quote.ALength + this.quote.CLength, this.quote.BLength);

                    panelBottomPoints = GetPanelBottomPoints();
                    panelSidePoints = GetPanelSidePoints(this.quote.ALength + this.quote.CLength);
                    railTopPoints = GetRailTopPoints();
                    railSidePoints = GetRailSidePoints();
                    hardwareTopPoints = GetHardwareTopPoints();
                    hardwareSidePoints = GetHardwareSidePoints();

                    // The roof-bottom chain is zeroPoint, corner 0 and corner 1. The side chains
                    // use zeroPoint and corner 3 as their ends.
                    roofBottomPoints.Add(zeroPoint);
                    roofBottomPoints.Add(this.quote.RoofPoints[0]);
                    roofBottomPoints.Add(this.quote.RoofPoints[1]);

                    if (!panelBottomPoints.Contains(this.quote.RoofPoints[0]))
                    {
                        panelBottomPoints.Add(this.quote.RoofPoints[0]);
                    }
                    if (!panelBottomPoints.Contains(this.quote.RoofPoints[1]))
                    {
                        panelBottomPoints.Add(this.quote.RoofPoints[1]);
                    }

                    roofRightPoints.Add(this.quote.RoofPoints[1]);
                    roofRightPoints.Add(topRight);

                    if (!panelSidePoints.Contains(this.quote.RoofPoints[1]))
                    {
                        panelSidePoints.Add(this.quote.RoofPoints[1]);
                    }
                    if (!panelSidePoints.Contains(topRight))
                    {
                        panelSidePoints.Add(topRight);
                    }

                    roofTopPoints.Add(this.quote.RoofPoints[3]);
                    roofTopPoints.Add(this.quote.RoofPoints[2]);
                    roofTopPoints.Add(topRight);

                    if (railTopPoints.Count > 0)
                    {
                        if (!railTopPoints.Contains(this.quote.RoofPoints[3]))
                        {
                            railTopPoints.Add(this.quote.RoofPoints[3]);
                        }
                        if (!railTopPoints.Contains(topRight))
                        {
                            railTopPoints.Add(topRight);
                        }
                    }
                    if (hardwareTopPoints.Count > 0)
                    {
                        if (!hardwareTopPoints.Contains(this.quote.RoofPoints[3]))
                        {
                            hardwareTopPoints.Add(this.quote.RoofPoints[3]);
                        }
                        if (!hardwareTopPoints.Contains(topRight))
                        {
                            hardwareTopPoints.Add(topRight);
                        }
                    }
                    if (railSidePoints.Count > 0)
                    {
                        if (!railSidePoints.Contains(zeroPoint))
                        {
                            railSidePoints.Add(zeroPoint);
                        }
                        if (!railSidePoints.Contains(this.quote.RoofPoints[3]))
                        {
                            railSidePoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                    if (hardwareSidePoints.Count > 0)
                    {
                        if (!hardwareSidePoints.Contains(zeroPoint))
                        {
                            hardwareSidePoints.Add(zeroPoint);
                        }
                        if (!hardwareSidePoints.Contains(this.quote.RoofPoints[3]))
                        {
                            hardwareSidePoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                }
                else if (this.quote.RoofShape == StringDecoder.Decode("逅勲嵣"))
                {
                    // The last branch spans CLength from the origin. The panel bottom chain is
                    // filled from GetPanelTopPoints, which takes its x values from the highest row
                    // of panels.
                    PointF zeroPoint = new PointF(0f, 0f);
                    PointF bottomRight = new PointF(this.quote.CLength, 0f);

                    panelBottomPoints = GetPanelTopPoints();
                    panelSidePoints = GetPanelSidePoints(this.quote.CLength);
                    railTopPoints = GetRailTopPoints();
                    railSidePoints = GetRailSidePoints();
                    hardwareTopPoints = GetHardwareTopPoints();
                    hardwareSidePoints = GetHardwareSidePoints();

                    // Four bottom points: origin, corner 0, corner 1 and (CLength, 0). The panel
                    // chain is closed with the origin and (CLength, 0).
                    roofBottomPoints.Add(zeroPoint);
                    roofBottomPoints.Add(this.quote.RoofPoints[0]);
                    roofBottomPoints.Add(this.quote.RoofPoints[1]);
                    roofBottomPoints.Add(bottomRight);

                    if (!panelBottomPoints.Contains(zeroPoint))
                    {
                        panelBottomPoints.Add(zeroPoint);
                    }
                    if (!panelBottomPoints.Contains(bottomRight))
                    {
                        panelBottomPoints.Add(bottomRight);
                    }

                    roofRightPoints.Add(bottomRight);
                    roofRightPoints.Add(this.quote.RoofPoints[2]);

                    if (!panelSidePoints.Contains(bottomRight))
                    {
                        panelSidePoints.Add(bottomRight);
                    }
                    if (!panelSidePoints.Contains(this.quote.RoofPoints[2]))
                    {
                        panelSidePoints.Add(this.quote.RoofPoints[2]);
                    }

                    roofTopPoints.Add(this.quote.RoofPoints[3]);
                    roofTopPoints.Add(this.quote.RoofPoints[2]);

                    if (railTopPoints.Count > 0)
                    {
                        if (!railTopPoints.Contains(this.quote.RoofPoints[3]))
                        {
                            railTopPoints.Add(this.quote.RoofPoints[3]);
                        }
                        if (!railTopPoints.Contains(this.quote.RoofPoints[2]))
                        {
                            railTopPoints.Add(this.quote.RoofPoints[2]);
                        }
                    }
                    if (hardwareTopPoints.Count > 0)
                    {
                        if (!hardwareTopPoints.Contains(this.quote.RoofPoints[3]))
                        {
                            hardwareTopPoints.Add(this.quote.RoofPoints[3]);
                        }
                        if (!hardwareTopPoints.Contains(this.quote.RoofPoints[2]))
                        {
                            hardwareTopPoints.Add(this.quote.RoofPoints[2]);
                        }
                    }
                    if (railSidePoints.Count > 0)
                    {
                        if (!railSidePoints.Contains(zeroPoint))
                        {
                            railSidePoints.Add(zeroPoint);
                        }
                        if (!railSidePoints.Contains(this.quote.RoofPoints[3]))
                        {
                            railSidePoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                    if (hardwareSidePoints.Count > 0)
                    {
                        if (!hardwareSidePoints.Contains(zeroPoint))
                        {
                            hardwareSidePoints.Add(zeroPoint);
                        }
                        if (!hardwareSidePoints.Contains(this.quote.RoofPoints[3]))
                        {
                            hardwareSidePoints.Add(this.quote.RoofPoints[3]);
                        }
                    }
                }

                // Each chain is sorted with PointComparer before dimensioning, because every
                // dimension spans entries i and i + 1. The resulting segments therefore follow the
                // comparer's order.
                PointComparer comparer = new PointComparer();
                roofBottomPoints.Sort(comparer);
                panelBottomPoints.Sort(comparer);
                roofTopPoints.Sort(comparer);
                roofRightPoints.Sort(comparer);
                panelSidePoints.Sort(comparer);
                railTopPoints.Sort(comparer);
                railSidePoints.Sort(comparer);
                hardwareTopPoints.Sort(comparer);
                hardwareSidePoints.Sort(comparer);

                //패널 치수 그림
                string layer = string.Empty;
                // Panel dimensions use offset 1.0 and roof dimensions 2.0 on the same side, so the
                // roof chain stacks outside the panel chain.
                if (this.drawPanels)
                {
                    for (int i = 0; i < panelBottomPoints.Count - 1; i++)
                    {
                        layer = RoofPartKind.SOLARPANEL.ToString();
                        ptStart = new PointF(panelBottomPoints[i].X - offsetX, panelBottomPoints[i].Y - offsetY);
                        ptEnd = new PointF(panelBottomPoints[i + 1].X - offsetX, panelBottomPoints[i + 1].Y - offsetY);
                        // Offsets cancel in the difference, so the label is the canvas distance.
                        // Points at x 0 and 1650 give "1650". With format "#.##", 0 prints as an
                        // empty string and 0.5 as ".5".
                        string stLength = (ptEnd.X - ptStart.X).ToString("#.##");
                        cadDrawing.AddDimension(layer, LabelSide.Below, 1.0f, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                    }
                }
                // A list with fewer than two points gives Count − 1 ≤ 0, so the loop draws nothing
                // for it.
                for (int i = 0; i < roofBottomPoints.Count - 1; i++)
                {
                    layer = RoofPartKind.OUTLINE.ToString();
                    ptStart = new PointF(roofBottomPoints[i].X - offsetX, roofBottomPoints[i].Y - offsetY);
                    ptEnd = new PointF(roofBottomPoints[i + 1].X - offsetX, roofBottomPoints[i + 1].Y - offsetY);
                    string stLength = (ptEnd.X - ptStart.X).ToString("#.##");
                    cadDrawing.AddDimension(layer, LabelSide.Below, 2.0f, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                }

                if (this.drawPanels)
                {
                    // Side chains measure along Y and place labels on the right, with panel
                    // dimensions at 1.0 and roof dimensions at 2.0.
                    for (int i = 0; i < panelSidePoints.Count - 1; i++)
                    {
                        layer = RoofPartKind.SOLARPANEL.ToString();
                        ptStart = new PointF(panelSidePoints[i].X - offsetX, panelSidePoints[i].Y - offsetY);
                        ptEnd = new PointF(panelSidePoints[i + 1].X - offsetX, panelSidePoints[i + 1].Y - offsetY);
                        string stLength = (ptEnd.Y - ptStart.Y).ToString("#.##");
                        cadDrawing.AddDimension(layer, LabelSide.Right, 1.0f, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                    }
                }
                for (int i = 0; i < roofRightPoints.Count - 1; i++)
                {
                    layer = RoofPartKind.OUTLINE.ToString();
                    ptStart = new PointF(roofRightPoints[i].X - offsetX, roofRightPoints[i].Y - offsetY);
                    ptEnd = new PointF(roofRightPoints[i + 1].X - offsetX, roofRightPoints[i + 1].Y - offsetY);
                    string stLength = (ptEnd.Y - ptStart.Y).ToString("#.##");
                    cadDrawing.AddDimension(layer, LabelSide.Right, 2.0f, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                }


                //레일 치수 그림
                float headHeight = 1.0f;
                // headHeight tracks how many rows of top dimensions are stacked so far, and the
                // roof-top chain is placed one row beyond them.
                if (this.drawRails)
                {
                    for (int i = 0; i < railTopPoints.Count - 1; i++)
                    {
                        layer = RoofPartKind.RAIL.ToString();
                        ptStart = new PointF(railTopPoints[i].X - offsetX, railTopPoints[i].Y - offsetY);
                        ptEnd = new PointF(railTopPoints[i + 1].X - offsetX, railTopPoints[i + 1].Y - offsetY);
                        string stLength = (ptEnd.X - ptStart.X).ToString("#.##");
                        cadDrawing.AddDimension(layer, LabelSide.Above, headHeight, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                    }
                    // Hardware top dimensions are skipped when their sorted points equal the rail
                    // chain point for point, because they would only repeat the rail dimensions.
                    if (!IsSameList(hardwareTopPoints, railTopPoints))
                    {
                        // A second row (2) is used only when the rail chain has more than two
                        // points. Otherwise hardware stays at 1.0 alongside a two-point rail
                        // chain.
                        if (railTopPoints.Count > 2) headHeight = 2f;
                        for (int i = 0; i < hardwareTopPoints.Count - 1; i++)
                        {
                            layer = RoofPartKind.HARDWARE.ToString();
                            ptStart = new PointF(hardwareTopPoints[i].X - offsetX, hardwareTopPoints[i].Y - offsetY);
                            ptEnd = new PointF(hardwareTopPoints[i + 1].X - offsetX, hardwareTopPoints[i + 1].Y - offsetY);
                            string stLength = (ptEnd.X - ptStart.X).ToString("#.##");
                            cadDrawing.AddDimension(layer, LabelSide.Above, headHeight, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                        }
                    }
                }

                // The roof-top row moves to 2 when only one dimension row was used and to 3 after
                // a second row. Example: a three-point rail chain plus differing hardware puts
                // hardware at 2 and the roof at 3. With rails off, headHeight stays 1.0 for the
                // roof.
                if (this.drawRails)
                {
                    if (headHeight == 1.0f)
                    {
                        headHeight = 2.0f;
                    }
                    else
                    {
                        headHeight = 3.0f;
                    }
                }

                for (int i = 0; i < roofTopPoints.Count - 1; i++)
                {
                    layer = RoofPartKind.OUTLINE.ToString();
                    ptStart = new PointF(roofTopPoints[i].X - offsetX, roofTopPoints[i].Y - offsetY);
                    ptEnd = new PointF(roofTopPoints[i + 1].X - offsetX, roofTopPoints[i + 1].Y - offsetY);
                    string stLength = (ptEnd.X - ptStart.X).ToString("#.##");
                    cadDrawing.AddDimension(layer, LabelSide.Above, headHeight, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                }

                if (this.drawRails)
                {
                    // The left-side rows restart at 1.0 because they stack on a different side
                    // from the top rows.
                    headHeight = 1.0f;
                    for (int i = 0; i < railSidePoints.Count - 1; i++)
                    {
                        layer = RoofPartKind.RAIL.ToString();
                        ptStart = new PointF(railSidePoints[i].X - offsetX, railSidePoints[i].Y - offsetY);
                        ptEnd = new PointF(railSidePoints[i + 1].X - offsetX, railSidePoints[i + 1].Y - offsetY);
                        string stLength = (ptEnd.Y - ptStart.Y).ToString("#.##");
                        cadDrawing.AddDimension(layer, LabelSide.Left, headHeight, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                    }

                    // The same duplicate test as the top side. A second row is used only when the
                    // rail side chain has more than two points.
                    if (!IsSameList(hardwareSidePoints, railSidePoints))
                    {

                        if (railSidePoints.Count > 2) headHeight = 2.0f;

                        for (int i = 0; i < hardwareSidePoints.Count - 1; i++)
                        {
                            layer = RoofPartKind.RAIL.ToString();
                            ptStart = new PointF(hardwareSidePoints[i].X - offsetX, hardwareSidePoints[i].Y - offsetY);
                            ptEnd = new PointF(hardwareSidePoints[i + 1].X - offsetX, hardwareSidePoints[i + 1].Y - offsetY);
                            string stLength = (ptEnd.Y - ptStart.Y).ToString("#.##");
                            cadDrawing.AddDimension(layer, LabelSide.Left, headHeight, ptStart, ptEnd, stLength, this.dimTextStyle, this.dimTextHeight, LabelPlacement.Above);
                        }
                    }
                }


            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawBoundaryC"); }
            finally
            {
                // The finally block drops the local list references whether or not dimensioning
                // succeeded.
                roofBottomPoints = null;
                roofTopPoints = null;
                roofRightPoints = null;
                panelBottomPoints = null;
                panelSidePoints = null;
                railTopPoints = null;
                railSidePoints = null;
                hardwareTopPoints = null;
                hardwareSidePoints = null;
            }
        }
        /// <summary>
        /// Builds partsTable by grouping canvas objects into rows. Panels and rails are keyed by
        /// section label, capacity-plus-name code and description, and hardware by section label
        /// and code only. Each repeat of a key adds one to PARTQTY.
        /// </summary>
        private void DrawPartsList()
        {
            DataColumn column = null;
            try
            {
                // A new table is created on each call, so the quantities reflect only the canvas
                // contents at this moment.
                partsTable = new DataTable();
                //부품 재질 명 규격 수량 납기 재고 적용KW 텍스트 순번

                column = new DataColumn("PARTNO", typeof(string));
                partsTable.Columns.Add(column);
                column = new DataColumn("PARTCODE", typeof(string));
                partsTable.Columns.Add(column);
                column = new DataColumn("PARTDESC", typeof(string));
                partsTable.Columns.Add(column);
                column = new DataColumn("PARTQTY", typeof(int));
                partsTable.Columns.Add(column);
                column = new DataColumn("PARTINFO", typeof(string));
                partsTable.Columns.Add(column);
                // The section labels start with a digit and a dot. DrawIndicator sorts rows by
                // PARTNO, so panels, then rails, then hardware appear in that order.
                for (int i = 0; i < canvas.Rectangles.Count; i++)
                {
                    if (canvas.Rectangles[i].Layer != RoofPart.SolarPanel.ToString()) continue;

                    AnnotationBox rect = canvas.Rectangles[i];

                    string strLayer = "2.태양광모듈";
                    string strKW = string.Empty;
                    // The capacity value has "KW" removed and is cut to 10 characters. For an Info
                    // value "3.5KW" and the name "M1", the code becomes "3.5_M1". Without that
                    // Info entry the code is "_M1".
                    if (rect.Info.ContainsKey("발전소용량"))
                    {
                        strKW = rect.Info["발전소용량"].ToString().Replace("KW", string.Empty);
                    }
                    if (strKW.Length > 10)
                    {
                        strKW = strKW.Substring(0, 10);
                    }

                    string strPartCode = rect.Name;
                    string strPartName = strKW + "_" + strPartCode;
                    string strPartDesc = string.Empty;
                    if (rect.Info.ContainsKey("표준설치용량"))
                    {
                        strPartDesc = rect.Info["표준설치용량"].ToString();
                    }

                    // Values are escaped because they go inside single-quoted literals of a
                    // DataTable.Select filter expression. An apostrophe in a name would otherwise
                    // end the literal early.
                    DataRow[] rows = partsTable.Select("PARTNO = '" + EscapeFilterValue(strLayer) + "' And PARTCODE = '" + EscapeFilterValue(strPartName) + "' And PARTDESC = '" + EscapeFilterValue(strPartDesc) + "'", string.Empty, DataViewRowState.CurrentRows);
                    // No matching row means this is the first such part, so it starts at quantity
                    // 1. Otherwise the first matching row's quantity is incremented.
                    if (rows.Length == 0)
                    {
                        DataRow row = partsTable.NewRow();
                        row["PARTNO"] = strLayer;
                        row["PARTCODE"] = strPartName;
                        row["PARTDESC"] = strPartDesc;
                        row["PARTQTY"] = 1;
                        row["PARTINFO"] = "Solar Panel";

                        partsTable.Rows.Add(row);
                    }
                    else
                    {
                        int qty = Convert.ToInt32(rows[0]["PARTQTY"]);
                        qty++;
                        rows[0]["PARTQTY"] = qty;
                    }


                }
                for (int i = 0; i < canvas.Lines.Count; i++)
                {
                    if (canvas.Lines[i].Layer != RoofPart.Rail.ToString()) continue;

                    LineAnnotation line = canvas.Lines[i];

                    string strLayer = "3.지지대레일";
                    string strKW = string.Empty;
                    if (line.Info.ContainsKey("발전소용량"))
                    {
                        strKW = line.Info["발전소용량"].ToString().Replace("KW", string.Empty);
                    }
                    if (strKW.Length > 10)
                    {
                        strKW = strKW.Substring(0, 10);
                    }

                    string strPartCode = line.Name;
                    string strPartName = strKW + "_" + strPartCode;
                    // A rail's description defaults to its own length formatted with up to three
                    // decimals, so rails of different lengths fall into separate rows unless a
                    // "길이_규격" entry overrides it.
                    string strPartDesc = line.Length().ToString("#.###");
                    if (line.Info.ContainsKey("길이_규격"))
                    {
                        strPartDesc = line.Info["길이_규격"].ToString();
                    }

                    DataRow[] rows = partsTable.Select("PARTNO = '" + EscapeFilterValue(strLayer) + "' And PARTCODE = '" + EscapeFilterValue(strPartName) + "' And PARTDESC = '" + EscapeFilterValue(strPartDesc) + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (rows.Length == 0)
                    {
                        DataRow row = partsTable.NewRow();
                        row["PARTNO"] = strLayer;
                        row["PARTCODE"] = strPartName;
                        row["PARTDESC"] = strPartDesc;
                        row["PARTQTY"] = 1;
                        row["PARTINFO"] = "탄소강";

                        partsTable.Rows.Add(row);
                    }
                    else
                    {
                        int qty = Convert.ToInt32(rows[0]["PARTQTY"]);
                        qty++;
                        rows[0]["PARTQTY"] = qty;
                    }





                }
                for (int i = 0; i < canvas.Points.Count; i++)
                {
                    if (canvas.Points[i].Layer != RoofPart.Hardware.ToString()) continue;

                    PointItem point = canvas.Points[i];

                    string strLayer = "4.고정철물";
                    string strKW = string.Empty;
                    if (point.Info.ContainsKey("발전소용량"))
                    {
                        strKW = point.Info["발전소용량"].ToString().Replace("KW", string.Empty);
                    }
                    if (strKW.Length > 10)
                    {
                        strKW = strKW.Substring(0, 10);
                    }

                    string strPartCode = point.Name;
                    string strPartName = strKW + "_" + strPartCode;
                    string strPartDesc = string.Empty;

                    // Hardware rows are matched without PARTDESC, which is always empty for
                    // hardware, so all hardware points with the same capacity and name share one
                    // row.
                    DataRow[] rows = partsTable.Select("PARTNO = '" + EscapeFilterValue(strLayer) + "' And PARTCODE = '" + EscapeFilterValue(strPartName) + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (rows.Length == 0)
                    {
                        DataRow row = partsTable.NewRow();
                        row["PARTNO"] = strLayer;
                        row["PARTCODE"] = strPartName;
                        row["PARTDESC"] = strPartDesc;
                        row["PARTQTY"] = 1;
                        row["PARTINFO"] = "탄소강";

                        partsTable.Rows.Add(row);
                    }
                    else
                    {
                        int qty = Convert.ToInt32(rows[0]["PARTQTY"]);
                        qty++;
                        rows[0]["PARTQTY"] = qty;
                    }
                }

            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawPartsList"); }
            finally
            {
                // Only the last DataColumn created is still referenced by this variable at this
                // point.
                if (column != null) column.Dispose();
            }
        }
        /// <summary>
        /// Doubles each single quote for use inside a Select filter literal, so "a'b" becomes
        /// "a''b". A null value becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// Draws the parts table at the top right: header rules, column headings, column separators
        /// sized to the row count, then one row of text per partsTable row sorted by PARTNO.
        /// partsTable must already be filled by DrawPartsList.
        /// </summary>
        private void DrawIndicator()
        {
            try
            {
                string outlineLayer = RoofPartKind.BORDER.ToString();
                string textLayer = RoofPartKind.TEXT.ToString();
                string style = LineType2.CONTINUOUS.ToString();
                // Header band: the rules at y = 128.5 and 122.5 span x = 80 to 195 in sheet units
                // times drawScale.
                PointF start = new PointF(80 * this.drawScale, 128.5f * this.drawScale);
                PointF end = new PointF(195 * this.drawScale, 128.5f * this.drawScale);
                cadDrawing.AddLine(outlineLayer, style, start, end);
                start = new PointF(80 * this.drawScale, 122.5f * this.drawScale);
                end = new PointF(195 * this.drawScale, 122.5f * this.drawScale);
                cadDrawing.AddLine(outlineLayer, style, start, end);

                PointF textPt = new PointF(82 * this.drawScale, 130 * this.drawScale);
                cadDrawing.AddText(textLayer, "NO", this.dimTextHeight, textPt, this.dimTextStyle, 0f);

                // The width estimate is half of (text height × scale) per code-page byte. "부 품 명
                // 칭" has 4 Hangul characters (8 bytes) and 4 spaces, 12 bytes in all, so at scale
                // 1 its width is 15 and it starts at 95 − 7.5 = 87.5.
                float dimScale = this.dimTextHeight * this.drawScale;
                float textWidth = 0.5f * dimScale * System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount("부 품 명 칭");
                textPt = new PointF(95 * this.drawScale - textWidth / 2, 124 * this.drawScale);
                cadDrawing.AddText(textLayer, "부 품 명 칭", this.dimTextHeight, textPt, this.dimTextStyle, 0f);
                textWidth = 0.5f * dimScale * System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount("규 격 명 칭");
                textPt = new PointF(135 * this.drawScale - textWidth / 2, 124 * this.drawScale);
                cadDrawing.AddText(textLayer, "규 격 명 칭", this.dimTextHeight, textPt, this.dimTextStyle, 0f);
                textWidth = 0.5f * dimScale * System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount("수 량");
                textPt = new PointF(170 * this.drawScale - textWidth / 2, 124 * this.drawScale);
                cadDrawing.AddText(textLayer, "수 량", this.dimTextHeight, textPt, this.dimTextStyle, 0f);
                textWidth = 0.5f * dimScale * System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetByteCount("재 질");
                textPt = new PointF(187.5f * this.drawScale - textWidth / 2, 124 * this.drawScale);
                cadDrawing.AddText(textLayer, "재 질", this.dimTextHeight, textPt, this.dimTextStyle, 0f);

                // Each row is 6 units tall, plus one row for the header. Three parts give a height
                // of 24, so the column separators run from 128.5 down to 104.5.
                float height = 6 * (this.partsTable.Rows.Count + 1);
                start = new PointF(80 * this.drawScale, 128.5f * this.drawScale);
                end = new PointF(80 * this.drawScale, (128.5f - height) * this.drawScale);
                cadDrawing.AddLine(outlineLayer, style, start, end);
                start = new PointF(110 * this.drawScale, 128.5f * this.drawScale);
                end = new PointF(110 * this.drawScale, (128.5f - height) * this.drawScale);
                cadDrawing.AddLine(outlineLayer, style, start, end);
                start = new PointF(160 * this.drawScale, 128.5f * this.drawScale);
                end = new PointF(160 * this.drawScale, (128.5f - height) * this.drawScale);
                cadDrawing.AddLine(outlineLayer, style, start, end);
                start = new PointF(180 * this.drawScale, 128.5f * this.drawScale);
                end = new PointF(180 * this.drawScale, (128.5f - height) * this.drawScale);
                cadDrawing.AddLine(outlineLayer, style, start, end);
                start = new PointF(195 * this.drawScale, 128.5f * this.drawScale);
                end = new PointF(195 * this.drawScale, (128.5f - height) * this.drawScale);
                cadDrawing.AddLine(outlineLayer, style, start, end);

                // An empty filter with sort "PARTNO" returns every current row ordered by the
                // section label.
                DataRow[] rows = this.partsTable.Select(string.Empty, "PARTNO", DataViewRowState.CurrentRows);
                for (int i = 0; i < rows.Length; i++)
                {
                    DataRow row = rows[i];
                    start = new PointF(80 * this.drawScale, (122.5f - 6f * (i + 1)) * this.drawScale);
                    end = new PointF(195 * this.drawScale, (122.5f - 6f * (i + 1)) * this.drawScale);
                    cadDrawing.AddLine(outlineLayer, style, start, end);

                    string strPartDesc = row["PARTDESC"].ToString();
                    // Numeric descriptions are reformatted to at most two decimals. A
                    // five-character result such as "650.5" gets two leading spaces to push it
                    // right in the column, while "1650.5" stays as is.
                    if (Microsoft.VisualBasic.Information.IsNumeric(strPartDesc))
                    {
                        float result = Convert.ToSingle(strPartDesc);
                        strPartDesc = result.ToString("#.##");
                        // Only length 5 is padded. Other lengths are written unchanged.
                        if (strPartDesc.Length == 5)
                        {
                            strPartDesc = "  " + strPartDesc;
                        }
                    }
                    int partQty = Convert.ToInt32(row["PARTQTY"]);
                    string strPartQty = partQty.ToString();
                    // Single-digit quantities get two leading spaces, so 7 prints as "  7" while
                    // 12 prints unpadded.
                    if (strPartQty.Length == 1)
                    {
                        strPartQty = "  " + strPartQty;
                    }


                    // Row i has its bottom rule at 122.5 − 6(i + 1) and its text baseline at 124 −
                    // 6(i + 1). The first row's rule is at 116.5 and its text at 118.
                    textPt = new PointF(82 * this.drawScale, (124f - 6f * (i + 1)) * this.drawScale);
                    cadDrawing.AddText(textLayer, row["PARTNO"].ToString(), this.dimTextHeight, textPt, this.dimTextStyle, 0f);
                    textPt = new PointF(112 * this.drawScale, (124f - 6f * (i + 1)) * this.drawScale);
                    cadDrawing.AddText(textLayer, row["PARTCODE"].ToString(), this.dimTextHeight, textPt, this.dimTextStyle, 0f);
                    textPt = new PointF(162 * this.drawScale, (124f - 6f * (i + 1)) * this.drawScale);
                    cadDrawing.AddText(textLayer, strPartDesc, this.dimTextHeight, textPt, this.dimTextStyle, 0f);
                    textPt = new PointF(186 * this.drawScale, (124f - 6f * (i + 1)) * this.drawScale);
                    cadDrawing.AddText(textLayer, strPartQty, this.dimTextHeight, textPt, this.dimTextStyle, 0f);

                }
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + ")" + this.commonClass + ")" + "DrawIndicator"); }
        }
        /// <summary>
        /// Returns the x positions of the lowest panel row's left and right bottom corners as
        /// points with y = 0. The first pass finds the smallest bottom Y and the second keeps
        /// panels at exactly that Y. With no panels the list is empty.
        /// </summary>
        private List<PointF> GetPanelBottomPoints()
        {
            List<PointF> pts = new List<PointF>();
            // Starting at MaxValue guarantees that any panel's bottom Y replaces it.
            float minY = Single.MaxValue;
            for (int i = 0; i < canvas.Rectangles.Count; i++)
            {
                if (canvas.Rectangles[i].Layer != RoofPart.SolarPanel.ToString()) continue;

                AnnotationBox tmpRect = canvas.Rectangles[i];
                PointF tmpPt = tmpRect.LeftBottom;
                if (tmpPt.Y < minY) { minY = tmpPt.Y; }
            }

            for (int i = 0; i < canvas.Rectangles.Count; i++)
            {
                if (canvas.Rectangles[i].Layer != RoofPart.SolarPanel.ToString()) continue;

                AnnotationBox tmpRect = canvas.Rectangles[i];
                PointF tmpPt = tmpRect.LeftBottom;
                // Exact float equality works here because minY was copied from one of these same
                // LeftBottom values.
                if (tmpPt.Y == minY)
                {
                    //좌하
                    pts.Add(new PointF(tmpPt.X, 0));
                    //우하
                    tmpPt = tmpRect.RightBottom;
                    // The right corner is added only if that x is not already present, so a right
                    // edge that matches an earlier entry is not repeated.
                    if (!pts.Contains(new PointF(tmpPt.X, 0)))
                    {
                        pts.Add(new PointF(tmpPt.X, 0));
                    }
                }

            }
            return pts;
        }
        /// <summary>
        /// Mirror of GetPanelBottomPoints for the highest row: it finds the largest LeftTop.Y, then
        /// keeps the left and right top x values of panels at that height, also flattened to y = 0.
        /// </summary>
        private List<PointF> GetPanelTopPoints()
        {
            List<PointF> pts = new List<PointF>();
            float maxY = Single.MinValue;
            for (int i = 0; i < canvas.Rectangles.Count; i++)
            {
                if (canvas.Rectangles[i].Layer != RoofPart.SolarPanel.ToString()) continue;

                AnnotationBox tmpRect = canvas.Rectangles[i];
                PointF tmpPt = tmpRect.LeftTop;
                if (tmpPt.Y > maxY) { maxY = tmpPt.Y; }
            }

            for (int i = 0; i < canvas.Rectangles.Count; i++)
            {
                if (canvas.Rectangles[i].Layer != RoofPart.SolarPanel.ToString()) continue;

                AnnotationBox tmpRect = canvas.Rectangles[i];
                PointF tmpPt = tmpRect.LeftTop;
                if (tmpPt.Y == maxY)
                {
                    //좌상
                    pts.Add(new PointF(tmpPt.X, 0));
                    //우상
                    tmpPt = tmpRect.RightTop;
                    if (!pts.Contains(new PointF(tmpPt.X, 0)))
                    {
                        pts.Add(new PointF(tmpPt.X, 0));
                    }
                }
            }
            return pts;
        }
        /// <summary>
        /// Collects the distinct bottom and top Y values of every panel at the fixed x given by the
        /// caller, which DrawBoundary sets to the roof's right-hand x for the current shape.
        /// </summary>
        private List<PointF> GetPanelSidePoints(float aValue)
        {
            List<PointF> pts = new List<PointF>();
            for (int i = 0; i < canvas.Rectangles.Count; i++)
            {
                if (canvas.Rectangles[i].Layer != RoofPart.SolarPanel.ToString()) continue;

                AnnotationBox rect = canvas.Rectangles[i];

                // Panels in the same row share Y values, so this check leaves one point per
                // distinct edge height.
                if (!pts.Contains(new PointF(aValue, rect.LeftBottom.Y)))
                {
                    pts.Add(new PointF(aValue, rect.LeftBottom.Y));
                }
                if (!pts.Contains(new PointF(aValue, rect.LeftTop.Y)))
                {
                    pts.Add(new PointF(aValue, rect.LeftTop.Y));
                }

            }
            return pts;
        }
        /// <summary>
        /// Collects one top-edge point per distinct x of the vertical rails, with y set to the
        /// quote's BLength so that the chain lies along the roof top.
        /// </summary>
        private List<PointF> GetRailTopPoints()
        {

            List<PointF> pts = new List<PointF>();
            for (int i = 0; i < canvas.Lines.Count; i++)
            {
                if (canvas.Lines[i].Layer != RoofPart.Rail.ToString()) continue;

                // Only vertical rails give top-chain points. Horizontal rails feed the side chain
                // instead.
                if (!canvas.Lines[i].IsVertical) continue;

                LineAnnotation line = canvas.Lines[i];
                if (!pts.Contains(new PointF(line.Sx, this.quote.BLength)))
                {
                    pts.Add(new PointF(line.Sx, this.quote.BLength));
                }

            }
            return pts;
        }
        /// <summary>
        /// Collects one left-edge point (0, Sy) per distinct start Y of the horizontal rails.
        /// </summary>
        private List<PointF> GetRailSidePoints()
        {
            List<PointF> pts = new List<PointF>();
            for (int i = 0; i < canvas.Lines.Count; i++)
            {
                if (canvas.Lines[i].Layer != RoofPart.Rail.ToString()) continue;

                if (!canvas.Lines[i].IsHorizontal) continue;

                LineAnnotation line = canvas.Lines[i];
                if (!pts.Contains(new PointF(0, line.Sy)))
                {
                    pts.Add(new PointF(0, line.Sy));
                }
            }

            return pts;
        }
        /// <summary>
        /// Collects one top-edge point (X, BLength) per distinct X among the hardware points.
        /// </summary>
        private List<PointF> GetHardwareTopPoints()
        {
            List<PointF> pts = new List<PointF>();
            for (int i = 0; i < canvas.Points.Count; i++)
            {
                if (canvas.Points[i].Layer != RoofPart.Hardware.ToString()) continue;

                PointItem point = canvas.Points[i];
                if (!pts.Contains(new PointF(point.X, this.quote.BLength)))
                {
                    pts.Add(new PointF(point.X, this.quote.BLength));
                }
            }
            return pts;
        }

        /// <summary>
        /// Collects one left-edge point (0, Y) per distinct Y among the hardware points.
        /// </summary>
        private List<PointF> GetHardwareSidePoints()
        {
            List<PointF> pts = new List<PointF>();
            for (int i = 0; i < canvas.Points.Count; i++)
            {
                if (canvas.Points[i].Layer != RoofPart.Hardware.ToString()) continue;

                PointItem point = canvas.Points[i];
                if (!pts.Contains(new PointF(0, point.Y)))
                {
                    pts.Add(new PointF(0, point.Y));
                }
            }
            return pts;
        }


        /// <summary>
        /// Compares two lists element by element in their current order. DrawBoundary passes lists
        /// already sorted with the same comparer, so equal point sets compare equal. Two empty
        /// lists also count as the same.
        /// </summary>
        private bool IsSameList(List<PointF> lis1, List<PointF> lis2)
        {
            // Lists of different lengths are never equal, so no element comparison is needed.
            if (lis1.Count == lis2.Count)
            {
                for (int i = 0; i < lis1.Count; i++)
                {
                    if (!lis1[i].Equals(lis2[i])) return false;
                }
                return true;
            }
            else
                return false;
        }
        #endregion 메서드부
    }
}
