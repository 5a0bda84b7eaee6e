/*
 * Models a text label with content, font, colour, position, rotation and layer, plus a highlight
 * state and an Info table of extra properties. Most data setters raise BeforeDataChange, store the
 * value, reapply the unhighlighted colour state when not highlighted, then raise DataChanged. Info
 * changes arrive through OnInfoDataChanged and raise only DataChanged. HighLight swaps color with
 * highLightColor and remembers the previous colour in normalColor so that switching back restores
 * it.
 */
#region Using Directives
using System;
#endregion

namespace App.Drawing
{ 
    /// <summary>
    /// 文字实体类
    /// </summary>
    public class TextAnnotation
    {  
        ///  <summary>
        ///  布局单元格文字类类名属性，返回一个字符串.
        ///  
        ///  注意：本属性为只读属性 .
        ///  </summary>  					
        public string ClassName
        {
            // Returns the public ClassKey field, which is empty unless a caller sets it.
            [System.Diagnostics.DebuggerStepThrough()]get{ return ClassKey; }
        }
        //文字成员 
        public string ClassKey = String.Empty;//类名
        private string text = String.Empty;                  //文字内容
        /// <summary>
        /// Each instance gets its own 9-point default font, which the constructors that accept a
        /// font replace.
        /// </summary>
        private System.Drawing.Font font = new System.Drawing.Font("宋体",9f);        //文字字体
        private System.Drawing.Color color = System.Drawing.Color.Black;               //文字颜色
        private System.Drawing.PointF leftTop = new System.Drawing.PointF();             //文字原点位置
        private float angle = 0;                                         //文字旋转角度
        private string layer = String.Empty;                                   //文字所在图层
        private string tag = String.Empty;                                       //自定义标记
        private bool locked = false;                                   //是否锁定
        private bool highLight = false;                                  //是否选中
        /// <summary>
        /// highLightColor and normalColor drive the HighLight swap: normalColor keeps the colour to
        /// restore and starts as black.
        /// </summary>
        private System.Drawing.Color highLightColor = System.Drawing.Color.Yellow;//选中后的颜色
        private System.Drawing.Color normalColor = System.Drawing.Color.Black;//非选中颜色

        private bool visible = true;                                      //是否可见
        private bool enabled = true;                                      //是否可编辑

        /// <summary>
        /// Each constructor hooks this table's DataChanged, so edits to Info entries surface as
        /// this object's DataChanged.
        /// </summary>
        private DataChangedHashtable info = new DataChangedHashtable();//属性对象
               
        public event System.EventHandler BeforeDataChange;
        public event System.EventHandler DataChanged;

        public TextAnnotation()
        {
            info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        /// <summary>
        /// Only this overload sets visible and enabled; the others leave both true.
        /// </summary>
        public TextAnnotation(string text, System.Drawing.PointF leftTop, float angle, System.Drawing.Font font, System.Drawing.Color color, string layer, bool visible, bool enabled)
        {
            this.text = text;
            this.font = font;
            this.color = color;
            this.leftTop = leftTop;
            this.angle = angle;
            this.layer = layer;
            this.visible = visible;
            this.enabled = enabled;

            info.DataChanged += new EventHandler(OnInfoDataChanged);
        }

        public TextAnnotation(string text, System.Drawing.PointF leftTop, float angle, System.Drawing.Font font, System.Drawing.Color color, string layer)
        {
            this.text = text;
            this.font = font;
            this.color = color;
            this.leftTop = leftTop;
            this.angle = angle;
            this.layer = layer;

            info.DataChanged += new EventHandler(OnInfoDataChanged);
        }  
        public TextAnnotation(string text, System.Drawing.PointF leftTop, float angle, System.Drawing.Font font, System.Drawing.Color color)
        {
            this.text = text;
            this.font = font;
            this.color = color;
            this.leftTop = leftTop;
            this.angle = angle;

            info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        public TextAnnotation(string text, System.Drawing.PointF leftTop, float angle)
        {
            this.text = text;            
            this.leftTop = leftTop;
            this.angle = angle;

            info.DataChanged += new EventHandler(OnInfoDataChanged);
        }
        /// <summary>
        /// Leaves leftTop at (0,0), color black and layer empty.
        /// </summary>
        public TextAnnotation(string text, System.Drawing.Font font, float angle)
        {
            this.text = text;
            this.font = font;
            this.angle = angle;

            info.DataChanged += new EventHandler(OnInfoDataChanged);
        }

        public string Text
        {
            get{ return text; }
            set
            {
                if(BeforeDataChange != null)
                    BeforeDataChange(this,EventArgs.Empty);
                text = value;
                // When not highlighted, assigning HighLight = false swaps a colour equal to
                // highLightColor back to normalColor. When highlighted, the colour is left as it
                // is.
                if(!highLight)HighLight = false;
                if(DataChanged != null)DataChanged(this,EventArgs.Empty);
            } 
        }
        public System.Drawing.Font Font
        {
			// The Font and Color setters raise both events but skip the highlight reapplication
			// that the other setters do.
			set
			{
				if(BeforeDataChange != null)
					BeforeDataChange(this,EventArgs.Empty);
				font = value;
				if(DataChanged != null)DataChanged(this,EventArgs.Empty);//激发可能触发的事件
			}
            [System.Diagnostics.DebuggerStepThrough()]get{ return font; }
		}
        public System.Drawing.Color Color
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return color; } 
			set
			{
				if(BeforeDataChange != null)
					BeforeDataChange(this,EventArgs.Empty);
				// Assigning while highlighted replaces the highlight colour. Turning HighLight off
				// afterwards keeps the new value, since it no longer equals highLightColor.
				color = value;
				if(DataChanged != null)DataChanged(this,EventArgs.Empty);//激发可能触发的事件
			}
		}

        public System.Drawing.PointF LeftTop
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return leftTop; }
            set
            {
                if(BeforeDataChange != null)
                    BeforeDataChange(this,EventArgs.Empty);
                leftTop = value;
                if(!highLight)HighLight = false;
                if(DataChanged != null)DataChanged(this,EventArgs.Empty);
            } 
        }

        public float Angle
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return angle; } 
            set
            {
                if(BeforeDataChange != null)
                    BeforeDataChange(this,EventArgs.Empty);
                angle = value;
                if(!highLight)HighLight = false;
                if(DataChanged != null)DataChanged(this,EventArgs.Empty);//激发可能触发的事件
            }
        }

        public string Layer
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return layer; }
            set
            {
                if(BeforeDataChange != null)
                    BeforeDataChange(this,EventArgs.Empty);
                layer = value;
                if(!highLight)HighLight = false;
                if(DataChanged != null)DataChanged(this,EventArgs.Empty);
            }
        }
        public string Tag
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return tag; }
            set
            {
                if(BeforeDataChange != null)
                    BeforeDataChange(this,EventArgs.Empty);
                tag = value;
                if(!highLight)HighLight = false;
                if(DataChanged != null)DataChanged(this,EventArgs.Empty);//激发可能触发的事件
            }
        }
        public bool Locked
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return locked; }       
            set
            {
                if(BeforeDataChange != null)
                    BeforeDataChange(this,EventArgs.Empty);
                locked = value;
                if(!highLight)HighLight = false;
                if(DataChanged != null)DataChanged(this,EventArgs.Empty);
            }
        }
        public DataChangedHashtable Info
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return info; }        
            // Moves the DataChanged hook from the old table to the new one, so edits to a replaced
            // table no longer reach this object; it raises neither event itself.
            set{info.DataChanged -= new EventHandler(OnInfoDataChanged); info = value; info.DataChanged += new EventHandler(OnInfoDataChanged);}
        }
        public bool HighLight
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return highLight; } 
            set
            {
                // Worked case: with color Red, setting true gives normalColor Red and color
                // Yellow; setting false then finds Yellow equal to highLightColor and sets color
                // back to Red. If color already equals highLightColor when turning on, normalColor
                // keeps its earlier value (black at first), and turning off yields that instead.
                // No events are raised.
                highLight = value;
                if(!highLight)
                {
                    if(color == highLightColor)
                    {
						color = normalColor;    
                     }	
                }
                else
                {                   
                    if(color != highLightColor)
                        normalColor = color;
					color = highLightColor;
                }
            }
        }      
        public bool Visible
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return visible; }
            // The Visible and Enabled setters raise no events.
            set{visible = value;}
        }
        public bool Enabled
        {
            [System.Diagnostics.DebuggerStepThrough()]get{ return enabled; }
            set{enabled = value;}
        }
        /// <summary>求文字尺寸</summary>
        /// <returns>返回文字尺寸</returns>
        public System.Drawing.Size MeasureText( System.Drawing.Graphics graphics )
        {			
            // Measures with the caller's Graphics and truncates each dimension toward zero, so
            // 52.7 x 13.9 becomes 52 x 13.
            System.Drawing.SizeF measured = graphics.MeasureString( this.Text, this.Font );

            System.Drawing.Size size = new System.Drawing.Size( (int)measured.Width, (int)measured.Height);

            return size;
        }
        public TextAnnotation Clone()
        {
            // When highlighted, the copy takes normalColor so it does not start in the highlight
            // colour, and its own highlight is off. Tag and Locked go through the setters, raising
            // events on the copy before anyone can subscribe. Info is cloned, and event
            // subscribers are not copied.
            TextAnnotation copy = new TextAnnotation(text,leftTop,angle,font,highLight ? normalColor : color,layer,visible,enabled);
            copy.Tag = tag;
            copy.Locked = locked;
            copy.Info = info.Clone();
            return copy;
        }
        private void OnInfoDataChanged(object sender, EventArgs e)
        {
            // Info changes raise only DataChanged, without a preceding BeforeDataChange.
            if(!highLight)HighLight = false;
            if(DataChanged != null)DataChanged(this,EventArgs.Empty);//激发可能触发的事件
        }
    }
} 
