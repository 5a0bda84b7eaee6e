/*
 * Models a linear dimension annotation between two points, with text, side layout, text placement,
 * offset and extension lengths, layer, and drawing attributes. Most setters raise
 * BeforeDataChange, store the value, drop any highlight, then raise DataChanged. The Color and
 * Width setters also record the value to be restored when highlighting ends, and Style skips the
 * highlight step. HighLight swaps color and width to fixed highlight values and back again. Left,
 * Right, Top, Bottom, DimLine and the two legs are recomputed from the stored start and end on
 * every access. The Info table's change events are forwarded as this object's DataChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
    /// <summary>
    /// 标注类
    /// </summary>
    public class LineAnnotation2
    {
        #region 事件
        /// <summary>
        /// Raised before a field is assigned, so handlers still see the old value.
        /// </summary>
        public event EventHandler BeforeDataChange;
        /// <summary>
        /// Raised after the assignment and after any highlight has been cleared, so handlers see
        /// the normal color and width.
        /// </summary>
        public event EventHandler DataChanged;
        #endregion

        #region 字段
        /// <summary>
        /// 数据属性字段
        /// </summary>
        public string Caption = "Obvirel.C.Dim";
        /// <summary>
        /// The two endpoints are the source for every derived point, segment and length; the
        /// Left/Right/Top/Bottom setters write them without raising events.
        /// </summary>
        private PointF m_Start = new PointF();
        private PointF m_End = new PointF();
        private string m_Text = String.Empty;
        /// <summary>
        /// Above or Left puts the dimension line and legs on the +Y side of the Left point before
        /// rotation; any other value puts them on the −Y side.
        /// </summary>
        private LabelSide m_Layout = LabelSide.Above;
        private LabelPlacement m_TextLoc = LabelPlacement.Above;
        /// <summary>
        /// The legs run from Offset to Offset + ExtLength away from the measured points, and the
        /// dimension line sits at the outer end, Offset + ExtLength.
        /// </summary>
        private float m_Offset = 0;                                                   //偏离距离
        private float m_ExtLength = 0;                                                //延伸距离
        private string m_Layer = String.Empty;
        private Font m_Font = new Font("Arial", 8F);
        private Color m_Color = Color.Green;
        private float m_Width = 1;
        private DashStyle m_Style = DashStyle.Solid;
        /// <summary>
        /// Both constructors subscribe to this table's DataChanged; the Info setter moves that
        /// subscription when the table is replaced.
        /// </summary>
        private DataChangedHashtable m_Info = new DataChangedHashtable();
        private TerminatorStyle m_StartShape = TerminatorStyle.Circle;
        private TerminatorStyle m_EndShape = TerminatorStyle.Circle;
        private SizeF m_StartSize = new SizeF(50, 50);
        private SizeF m_EndSize = new SizeF(50, 50);
        private string m_Format = "";
        private string m_Name = String.Empty;
        private string m_Tag = String.Empty;
        private bool m_Locked = false;

        /// <summary>
        /// 临时属性字段
        /// </summary>
        private bool m_HighLight = false;
        /// <summary>
        /// While highlighted, these color and width values are shown; m_OldColor and m_OldWidth
        /// hold the values to restore.
        /// </summary>
        private Color m_HLColor = Color.Yellow;
        private Color m_OldColor = Color.Black;
        private float m_HLWidth = 4;
        private float m_OldWidth = 1;
        private bool m_Visible = true;
        private bool m_Enabled = true;
        #endregion

        /// <summary>
        /// Only wires up the Info forwarding; every other field keeps its initializer value.
        /// </summary>
        public LineAnnotation2()
        {
            m_Info.DataChanged += new EventHandler(Info_DataChanged);
        }

        /// <summary>
        /// Fields are assigned directly, so no change events fire; the drawing attributes keep
        /// their defaults.
        /// </summary>
        public LineAnnotation2(PointF ptStart, PointF ptEnd, string strText, LabelSide eLayout, LabelPlacement eTextLoc, float fOffset, float fExtLength, string strLayer)
        {
            m_Start = ptStart;
            m_End = ptEnd;
            m_Text = strText;
            m_Layout = eLayout;
            m_TextLoc = eTextLoc;
            m_Offset = fOffset;
            m_ExtLength = fExtLength;
            m_Layer = strLayer;
            m_Info.DataChanged += new EventHandler(Info_DataChanged);
        }

        #region 属性
        /// <summary>
        /// 对象类名
        /// </summary>
        public string ClassName
        {
            // Returns the public Caption field, which callers can overwrite.
            get { return Caption; }
        }

        /// <summary>
        /// 起点坐标
        /// </summary>
        public PointF Start
        {
            get { return m_Start; }
            set
            {
                // Each setter in this pattern raises BeforeDataChange, assigns the value, turns
                // any highlight off (restoring the saved color and width), then raises
                // DataChanged.
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Start = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 终点坐标
        /// </summary>
        public PointF End
        {
            get { return m_End; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_End = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 标注文字
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Text = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 标注布局
        /// </summary>
        public LabelSide Layout
        {
            get { return m_Layout; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Layout = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 标注文字位置
        /// </summary>
        public LabelPlacement TextLocation
        {
            get { return m_TextLoc; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_TextLoc = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 标注线偏离距离
        /// </summary>
        public float Offset
        {
            get { return m_Offset; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Offset = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 标注线延长距离
        /// </summary>
        public float ExtLength
        {
            get { return m_ExtLength; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_ExtLength = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 图层
        /// </summary>
        public string Layer
        {
            get { return m_Layer; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Layer = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 字体
        /// </summary>
        public Font Font
        {
            get { return m_Font; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Font = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color
        {
            get { return m_Color; }
            // Also updates the saved color, so the new color survives a highlight. For example,
            // while highlighted, setting Red shows Red at once, HighLight stays true, and turning
            // it off leaves Red.
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Color = value;
                m_OldColor = value;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 线型宽度
        /// </summary>
        public float Width
        {
            get { return m_Width; }
            // Like Color, this writes both the current and the saved width, so the value survives
            // the end of a highlight.
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Width = value;
                m_OldWidth = value;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 线型样式
        /// </summary>
        public DashStyle Style
        {
            get { return m_Style; }
            // Unlike most setters, this one leaves any highlight in place.
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Style = value;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 起点形状
        /// </summary>
        public TerminatorStyle StartShape
        {
            get { return m_StartShape; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_StartShape = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 终点形状
        /// </summary>
        public TerminatorStyle EndShape
        {
            get { return m_EndShape; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_EndShape = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 起点尺寸
        /// </summary>
        public SizeF StartSize
        {
            get { return m_StartSize; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_StartSize = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 终点尺寸
        /// </summary>
        public SizeF EndSize
        {
            get { return m_EndSize; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_EndSize = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 文字格式
        /// </summary>
        public string Format
        {
            get { return m_Format; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Format = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Name = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 标签
        /// </summary>
        public string Tag
        {
            get { return m_Tag; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Tag = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 锁定
        /// </summary>
        public bool Locked
        {
            get { return m_Locked; }
            set
            {
                if (BeforeDataChange != null) BeforeDataChange(this, EventArgs.Empty);
                m_Locked = value;
                if (m_HighLight) HighLight = false;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 信息
        /// </summary>
        public DataChangedHashtable Info
        {
            get { return m_Info; }
            // The old table is unsubscribed and the new one subscribed, so only the current
            // table's changes are forwarded; a null value throws when subscribing. Swapping the
            // table raises no change events.
            set { m_Info.DataChanged -= new EventHandler(Info_DataChanged); m_Info = value; m_Info.DataChanged += new EventHandler(Info_DataChanged); }
        }

        /// <summary>
        /// 高亮显示
        /// </summary>
        public bool HighLight
        {
            get { return m_HighLight; }
            set
            {
                // Turning the highlight off restores the saved color and width; turning it on
                // saves the current ones first.
                m_HighLight = value;
                if (!m_HighLight)
                {
                    m_Color = m_OldColor;
                    m_Width = m_OldWidth;
                    return;
                }
                // Saving is skipped when both values already equal the highlight values, so
                // setting true twice does not save over the originals. For example, Green/1
                // becomes Yellow/4 after the first true; a second true saves nothing; false
                // returns to Green/1.
                if (m_Color != m_HLColor || m_Width != m_HLWidth)
                {
                    m_OldColor = m_Color;
                    m_OldWidth = m_Width;
                }
                m_Color = m_HLColor;
                m_Width = m_HLWidth;
            }
        }

        /// <summary>
        /// 可见性
        /// </summary>
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        /// <summary>
        /// 可用性
        /// </summary>
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// 水平
        /// </summary>
        public bool IsHorizontal
        {
            // Uses exact float equality with no tolerance; for example, Y values of 1 and
            // 1.0000001 are not horizontal.
            get { return m_Start.Y.Equals(m_End.Y); }
        }

        /// <summary>
        /// 垂直
        /// </summary>
        public bool IsVertical
        {
            get { return m_Start.X.Equals(m_End.X); }
        }

        /// <summary>
        /// 倾斜
        /// </summary>
        public bool IsInclined
        {
            // A zero-length annotation counts as both horizontal and vertical, and never as
            // inclined.
            get { return !m_Start.X.Equals(m_End.X) && !m_Start.Y.Equals(m_End.Y); }
        }

        /// <summary>
        /// 向上倾斜
        /// </summary>
        public bool IsUpward
        {
            // Only inclined segments reach the division, so Right.X − Left.X is never zero and is
            // positive. For example, Start (0,0) and End (2,1) give a slope of 0.5, which is true.
            get { return IsInclined ? (((Right.Y - Left.Y) / (Right.X - Left.X)) > 0) : false; }
        }

        /// <summary>
        /// 起点X坐标
        /// </summary>
        public float StartX
        {
            get { return m_Start.X; }
        }

        /// <summary>
        /// 起点Y坐标
        /// </summary>
        public float StartY
        {
            get { return m_Start.Y; }
        }

        /// <summary>
        /// 终点X坐标
        /// </summary>
        public float EndX
        {
            get { return m_End.X; }
        }

        /// <summary>
        /// 终点Y坐标
        /// </summary>
        public float EndY
        {
            get { return m_End.Y; }
        }

        /// <summary>
        /// 左端点
        /// </summary>
        public PointF Left
        {
            get
            {
                // For vertical segments, the point with the smaller Y counts as left; otherwise,
                // the smaller X. On a tie, End is returned.
                if (IsVertical) return (m_Start.Y < m_End.Y) ? m_Start : m_End;
                return (m_Start.X < m_End.X) ? m_Start : m_End;
            }
            set 
            {
                // Replaces whichever endpoint the getter would return, with no change events and
                // no highlight reset.
                if (IsVertical)
                {
                    if (m_Start.Y < m_End.Y) m_Start = value; else m_End = value;
                }
                else 
                {
                    if (m_Start.X < m_End.X) m_Start = value; else m_End = value;
                }
            }
        }

        /// <summary>
        /// 右端点
        /// </summary>
        public PointF Right
        {
            get
            {
                if (IsVertical) return (m_Start.Y < m_End.Y) ? m_End : m_Start;
                return (m_Start.X < m_End.X) ? m_End : m_Start;
            }
            set
            {
                if (IsVertical)
                {
                    if (m_Start.Y < m_End.Y) m_End = value; else m_Start = value;
                }
                else
                {
                    if (m_Start.X < m_End.X) m_End = value; else m_Start = value;
                }
            }
        }

        /// <summary>
        /// 上端点
        /// </summary>
        public PointF Top
        {
            get
            {
                // For horizontal segments, the point with the larger X counts as top; otherwise,
                // the larger Y, with Start returned on a tie.
                if (IsHorizontal) return (m_Start.X < m_End.X) ? m_End : m_Start;
                return (m_Start.Y < m_End.Y) ? m_End : m_Start;
            }
            set
            {
                if (IsHorizontal)
                {
                    if (m_Start.X < m_End.X) m_End = value; else m_Start = value;
                }
                else
                {
                    if (m_Start.Y < m_End.Y) m_End = value; else m_Start = value;
                }
            }
        }

        /// <summary>
        /// 下端点
        /// </summary>
        public PointF Bottom
        {
            get
            {
                // Mirror of Top: the smaller X for horizontal segments, otherwise the smaller Y,
                // with End returned on a tie.
                if (IsHorizontal) return (m_Start.X < m_End.X) ? m_Start : m_End;
                return (m_Start.Y < m_End.Y) ? m_Start : m_End;
            }
            set
            {
                if (IsHorizontal)
                {
                    if (m_Start.X < m_End.X) m_Start = value; else m_End = value;
                }
                else
                {
                    if (m_Start.Y < m_End.Y) m_Start = value; else m_End = value;
                }
            }
        }

        public PointF MidPoint
        {
            // For example, (0,0) and (10,4) give (5,2).
            get { return new PointF((m_Start.X + m_End.X)/2, (m_Start.Y + m_End.Y)/2); }
        }

        /// <summary>
        /// 计算标注线段
        /// </summary>
        public LineAnnotation DimLine
        {
            get
            {
                // Lays the dimension line out as if the segment were along +X from Left, then
                // rotates it about Left by the angle from AngleTo. For example, with Left (0,0),
                // length 10, offset 6, extension 6 and layout Above, the line runs from (0,12) to
                // (10,12) before rotation; with any other layout it runs from (0,−12) to (10,−12).
                LineAnnotation dimLine = new LineAnnotation(m_Start, m_End);
                float fLength = dimLine.Length();
                float fAngle = dimLine.AngleTo(dimLine.Left);
                //标注线位于一侧
                PointF pt1 = new PointF(dimLine.Left.X, dimLine.Left.Y - m_Offset - m_ExtLength);
                PointF pt2 = new PointF(dimLine.Left.X + fLength, dimLine.Left.Y - m_Offset - m_ExtLength);
                //标注线位于另一侧
                if (m_Layout == LabelSide.Above || m_Layout == LabelSide.Left)
                {
                    pt1 = new PointF(dimLine.Left.X, dimLine.Left.Y + m_Offset + m_ExtLength);
                    pt2 = new PointF(dimLine.Left.X + fLength, dimLine.Left.Y + m_Offset + m_ExtLength);
                }
                //旋转标注
                if (fAngle != 0)
                {
                    pt1 = DrawingCanvas.Rotate(pt1, dimLine.Left, fAngle);
                    pt2 = DrawingCanvas.Rotate(pt2, dimLine.Left, fAngle);
                    // When the angle is exactly 90, pt2 takes pt1's X so that both rotated points
                    // share an X exactly.
                    if (fAngle == 90)
                    {
                        pt2 = new PointF(pt1.X, pt2.Y);
                    }
                }
                return new LineAnnotation(pt1, pt2);
            }
        }

        /// <summary>
        /// 计算标注延长线1(相对于起点)
        /// </summary>
        public LineAnnotation DimLeg1
        {
            get
            {
                LineAnnotation dimLine = new LineAnnotation(m_Start, m_End);
                // Anchored at Left, which is Start only when Start is the left point (or the lower
                // point for a vertical segment).
                float a = dimLine.AngleTo(dimLine.Left);
                PointF pt1 = new PointF(dimLine.Left.X, dimLine.Left.Y - m_Offset - m_ExtLength);
                // For example, with Left (0,0), offset 6, extension 6 and layout Above, the leg
                // runs from (0,12) to (0,6) before rotation.
                PointF pt2 = new PointF(dimLine.Left.X, dimLine.Left.Y - m_Offset);
                if (m_Layout == LabelSide.Above || m_Layout == LabelSide.Left)
                {
                    pt1 = new PointF(dimLine.Left.X, dimLine.Left.Y + m_Offset + m_ExtLength);
                    pt2 = new PointF(dimLine.Left.X, dimLine.Left.Y + m_Offset);
                }
                if (a != 0)
                {
                    pt1 = DrawingCanvas.Rotate(pt1, dimLine.Left, a);
                    pt2 = DrawingCanvas.Rotate(pt2, dimLine.Left, a);
                    // At exactly 90, pt2 takes pt1's Y so that both rotated points share a Y
                    // exactly.
                    if (a == 90)
                    {
                        pt2 = new PointF(pt2.X, pt1.Y);
                    }
                }

                return new LineAnnotation(pt1, pt2);
            }
        }

        /// <summary>
        /// 计算标注延长线2(相对于终点)
        /// </summary>
        public LineAnnotation DimLeg2
        {
            get
            {
                LineAnnotation dimLine = new LineAnnotation(m_Start, m_End);
                float fLength = dimLine.Length();
                float fAngle = dimLine.AngleTo(dimLine.Left);
                // The second leg sits one segment length along from Left. For the same example, it
                // runs from (10,12) to (10,6) before rotation.
                PointF pt1 = new PointF(dimLine.Left.X + fLength, dimLine.Left.Y - m_Offset - m_ExtLength);
                PointF pt2 = new PointF(dimLine.Left.X + fLength, dimLine.Left.Y - m_Offset);
                if (m_Layout == LabelSide.Above || m_Layout == LabelSide.Left)
                {
                    pt1 = new PointF(dimLine.Left.X + fLength, dimLine.Left.Y + m_Offset + m_ExtLength);
                    pt2 = new PointF(dimLine.Left.X + fLength, dimLine.Left.Y + m_Offset);
                }
                if (fAngle != 0)
                {
                    pt1 = DrawingCanvas.Rotate(pt1, dimLine.Left, fAngle);
                    pt2 = DrawingCanvas.Rotate(pt2, dimLine.Left, fAngle);
                    if (fAngle == 90)
                    {
                        pt2 = new PointF(pt2.X, pt1.Y);
                    }
                }

                return new LineAnnotation(pt1, pt2);
            }
         }

        /// <summary>
        /// 计算标注线长度
        /// </summary>
        /// <returns></returns>
        public float Length()
        {
            float fRetVal;
            // Plane distance only; for example, (0,0) to (3,4) gives 5.
            fRetVal = (float)Math.Sqrt(Math.Pow(m_End.X - m_Start.X, 2) + Math.Pow(m_End.Y - m_Start.Y, 2));
            return fRetVal;
        }

        #endregion        

        #region 拷贝对象
        /// <summary>
        /// 拷贝对象
        /// </summary>
        public LineAnnotation2 Clone()
        {
            // The copy is built through its setters, which raise events on a new object with no
            // subscribers yet. The pre-highlight color and width are copied, so the copy is not
            // highlighted. The Font reference is shared, and Info is replaced by a clone of this
            // table. Caption, Visible and Enabled are not copied and keep their defaults.
            LineAnnotation2 dimTemp = new LineAnnotation2(m_Start, m_End, m_Text, m_Layout, m_TextLoc, m_Offset, m_ExtLength, m_Layer);
            dimTemp.Font = m_Font;
            dimTemp.Color = m_HighLight ? m_OldColor : m_Color;
            dimTemp.Width = m_HighLight ? m_OldWidth : m_Width;
            dimTemp.Style = m_Style;
            dimTemp.StartShape = m_StartShape;
            dimTemp.EndShape = m_EndShape;
            dimTemp.StartSize = m_StartSize;
            dimTemp.EndSize = m_EndSize;
            dimTemp.Format = m_Format;
            dimTemp.Name = m_Name;
            dimTemp.Tag = m_Tag;
            dimTemp.Locked = m_Locked;
            dimTemp.Info = m_Info.Clone();
            return dimTemp;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Info changes clear any highlight and raise DataChanged, but no BeforeDataChange is
        /// raised first.
        /// </summary>
        private void Info_DataChanged(object sender, EventArgs e)
        {
            if (m_HighLight) HighLight = false;
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        }
        #endregion
    }
}
