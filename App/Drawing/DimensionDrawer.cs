/*
 * Builds one linear dimension as a block record for DXF output. Each constructor creates line,
 * point and text collections tied to the DxfReader and works out the dimension geometry on the
 * side given by LabelSide. It then adds the lines, points and label and fills a DimBlockTable
 * entry and a DimStyleRecord with handles and coordinates. Every call advances shared counters on
 * cad: four handles (block, end block, table, entity, in that order) and one DimIndex for the
 * block name. The constructors differ in where the offset comes from and how the single-line text
 * point is placed. GetTextPosition places that point by side and placement.
 */
using System;

using System.Drawing;
using System.Globalization;

namespace App.Drawing
{
	public class DimensionDrawer:BlockRecord
	{
		private DxfLineCollection lines;
		private EntityCollection2 points;
		private MTextCollection mTexts;
		private TextCollection texts;
		private DimBlockTable table;
		private DimStyleRecord entity;
		/// <summary>
		/// Copied into the entity's Style only when non-empty.
		/// </summary>
		private string dimStyle="";//标注样式
		private string textStyle="";//文字样式
		/// <summary>
		/// The constructors read this while it still holds 0.5, since TextDistance can only be set
		/// after construction, so their text gap is 0.5 × cad.Scale.
		/// </summary>
		private float textDistance=0.5F;//文字距离

		/// <summary>
		/// 数据库读取或标注
		/// </summary>
		public DimensionDrawer()
			:base()
		{
		}
		/// <summary>
		/// 长度标注
		/// </summary>
		/// <param name="cad"></param>
		/// <param name="bz"></param>
		/// <param name="offset">标注偏移距离</param>
		/// <param name="extFactor">基线长度系数</param>
		/// <param name="layer">标注层</param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="text">标注内容</param>
		/// <param name="textLayer">文字图层</param>
		/// <param name="textheight">文字高度</param>
		/// <param name="texthoriz">文字水平方向</param>
		/// <param name="ishaveadd">是否使用单行文字</param>
		public DimensionDrawer(DxfReader cad,LabelSide bz,float offset,float extFactor,string layer,PointF p1,PointF p2,string text,string textLayer,float textheight,LabelPlacement texthoriz,bool ishaveadd)
		{
			// Lines and points are created against cad, the same reader whose Handle and DimIndex
			// counters this constructor advances.
			this.Lines=new DxfLineCollection(cad);//线条集合
			this.Points=new EntityCollection2(cad);//点集合
			// Only one of MTexts and Texts is created; the other stays null, and the later Add
			// calls test the same flag so they always use the one that exists.
			if(false==ishaveadd) this.MTexts=new MTextCollection(cad);//多文字集合
			else this.Texts=new TextCollection(cad);//单个文字集合
			
			this.Table=new DimBlockTable();//实体定义表块参照集合
			this.Entity=new DimStyleRecord();//标注类实体
			//注意：一下属性必须放在上面 否则 不能生成DXF
			cad.Handle++;this.BlockHandle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Layer.Data=layer;//图层

			// DimIndex makes each block name unique; the same name is copied to the table entry
			// and the entity further down.
			cad.DimIndex++;this.Name.Data=StringDecoder.Decode("(Ņ")+cad.DimIndex.ToString();//名称(自动计算)
			this.Flag.Data="0";//标志

			// The offset argument is in drawing units and is scaled here; offset 2 with cad.Scale
			// 1 stays 2.
			offset=offset*cad.Scale;//偏移量
			float extLength=extFactor*cad.DimensionExtLength*cad.Scale;//延长线长度
			float textGap=this.textDistance*cad.Scale;//文字垂直间距
			// Label width is estimated from gb2312 bytes, half the scaled height per byte; "100"
			// at height 3 and scale 2 gives 0.5 × 3 × 2 × 3 = 9, and each Chinese character counts
			// as two bytes.
			float textLength=0.5F*textheight*cad.Scale*System.Text.Encoding.GetEncoding("gb2312").GetByteCount(text);//文字长度
			float scaledHeight=textheight*cad.Scale;//文字高度
			// p3–p4 is the dimension line, p5 and p6 are the feet of the extension lines, p7 is
			// the single-line text insertion point and p8 is the multiline text point.
			PointF p3,p4,p5,p6,p7,p8;
			//方位告知文字应该放在尾部或者首部 形成线和点
			switch(bz)
			{
				case LabelSide.Above:
					// Above: with p1 (0,0), p2 (100,0), offset 2 and extension length 3, p3 is
					// (0,5), p4 (100,5), p5 (0,2) and p6 (100,2).
					p3=new PointF(p1.X,p1.Y+offset+extLength);//头部
					// p4 takes p3's Y, so the dimension line is horizontal whatever p2.Y is, and
					// the height is measured from p1 only.
					p4=new PointF(p2.X,p3.Y);//尾部
					p5=new PointF(p3.X,p1.Y+offset);//头部起始
					p6=new PointF(p4.X,p5.Y);//尾部终止

					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					// Midpoint of the line raised by half the scaled height plus the gap; in the
					// example with height 3, scale 1 and gap 0.5 that is (50, 7).
					p8=new PointF((p3.X+p4.X)/2,p3.Y+scaledHeight/2+textGap);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				case LabelSide.Below:
					// Below mirrors Above downward, but p8 is still placed above the line by half
					// the height plus the gap.
					p3=new PointF(p1.X,p1.Y-offset-extLength);//头部
					p4=new PointF(p2.X,p3.Y);//尾部
					p5=new PointF(p3.X,p1.Y-offset);//头部起始
					p6=new PointF(p4.X,p5.Y);//尾部终止

					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					p8=new PointF((p3.X+p4.X)/2,p3.Y+scaledHeight/2+textGap);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				case LabelSide.Left:
					// Left: a vertical line at p1.X − offset − extension, with p4 keeping p2.Y; p5
					// and p6 sit at p1.X − offset.
					p3=new PointF(p1.X-offset-extLength,p1.Y);//头部
					p4=new PointF(p3.X,p2.Y);//尾部
					p5=new PointF(p1.X-offset,p3.Y);//头部起始
					p6=new PointF(p5.X,p4.Y);//尾部终止

					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					p8=new PointF(p3.X-scaledHeight/2-textGap,(p3.Y+p4.Y)/2);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				default:
					// Right and any other LabelSide value take this branch, building the line on
					// the +X side.
					p3=new PointF(p1.X+offset+extLength,p1.Y);//头部
					p4=new PointF(p3.X,p2.Y);//尾部
					p5=new PointF(p1.X+offset,p3.Y);//头部起始
					p6=new PointF(p5.X,p4.Y);//尾部终止

					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					// As in the Left case, p8 is placed on the −X side of the line.
					p8=new PointF(p3.X-scaledHeight/2-textGap,(p3.Y+p4.Y)/2);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
			}
			// Text on the Left or Right side is added rotated 90°, matching the entity's
			// RotateAngle set below.
			if(bz==LabelSide.Above||bz==LabelSide.Below)
			{
				if(false==ishaveadd)
					this.MTexts.Add(layer,text,textheight,p8,textLayer);
				else
					this.Texts.Add(layer,text,textheight,p7,textLayer);
			}
			else
			{
				if(false==ishaveadd)
					this.MTexts.Add(layer,text,textheight,p8,textLayer,90.0F);
				else
					this.Texts.Add(layer,text,textheight,p7,textLayer,90.0F);
			}

			//实体起始
			cad.Handle++;this.EndBlockHandle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			// The table entry takes the next handle after the end block and shares the block's
			// name.
			cad.Handle++;this.Table.Handle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Table.Name.Data=this.Name.Data;//名称和块名一致


			cad.Handle++;this.Entity.Handle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Entity.Layer.Data=layer;//图层
			this.Entity.Name.Data=this.Name.Data;//名称
			// p4 is the entity's definition point, p8 its text point, and p5 and p6 the
			// extension-line points.
			this.Entity.PointX.Data=p4.X.ToString(CultureInfo.InvariantCulture);//定义点
			this.Entity.PointY.Data=p4.Y.ToString(CultureInfo.InvariantCulture);//定义点
			this.Entity.EndX.Data=p8.X.ToString(CultureInfo.InvariantCulture);//文字定义点
			this.Entity.EndY.Data=p8.Y.ToString(CultureInfo.InvariantCulture);//文字定义点
			this.Entity.Flag.Data="269";//标志位269 共享块
			this.Entity.Attach.Data="4";//附着点，用作文字定位,4为水平定位
			
			if(dimStyle.ToUpper()!="")//样式附加
				this.Entity.Style.Data=dimStyle;
			
			this.Entity.DirectionX.Data=p5.X.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.DirectionY.Data=p5.Y.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.ExtentX.Data=p6.X.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.ExtentY.Data=p6.Y.ToString(CultureInfo.InvariantCulture);//线定义点
			// Only vertical dimensions get a rotation angle; Above and Below leave RotateAngle as
			// DimStyleRecord creates it.
			if(bz==LabelSide.Left||bz==LabelSide.Right)//竖向标注
				this.Entity.RotateAngle.Data="90";//转角度
		}
		/// <summary>
		/// 沿线标注
		/// </summary>
		/// <param name="cad"></param>
		/// <param name="bz"></param>
		/// <param name="extFactor">延长线长度系数</param>
		/// <param name="layer">图层</param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="text">文字内容</param>
		/// <param name="textLayer">文字图层</param>
		/// <param name="textheight">文字高度</param>
		/// <param name="flag">是否使用单行文字</param>
		public DimensionDrawer(DxfReader cad,LabelSide bz,float extFactor,string layer,PointF p1,PointF p2,string text,string textLayer,float textheight,bool flag)
		{
			this.Lines=new DxfLineCollection(cad);//线条集合
			this.Points=new EntityCollection2(cad);//点集合
			if(flag==false)
				this.MTexts=new MTextCollection(cad);//多文字集合
			else
				this.Texts=new TextCollection(cad);//文字集合
			this.Table=new DimBlockTable();//实体定义表块参照集合
			this.Entity=new DimStyleRecord();//标注类实体
		
			//注意：一下属性必须放在上面 否则 不能生成DXF
			cad.Handle++;this.BlockHandle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Layer.Data=layer;//图层

			cad.DimIndex++;this.Name.Data=StringDecoder.Decode("(Ņ")+cad.DimIndex.ToString();//名称(自动计算)
			this.Flag.Data="0";//标志

			// The offset comes from cad.DimensionOffset instead of a parameter; otherwise the
			// handle, name and size steps match the first constructor.
			float offset=cad.DimensionOffset*cad.Scale;//偏移量
			float extLength=extFactor*cad.DimensionExtLength*cad.Scale;//延长线长度
			float textGap=this.textDistance*cad.Scale;//文字垂直间距
			float textLength=0.5F*textheight*cad.Scale*System.Text.Encoding.GetEncoding("gb2312").GetByteCount(text);//文字长度
			float scaledHeight=textheight*cad.Scale;//文字高度
			
			PointF p3,p4,p5,p6,p7,p8;
			//方位告知文字应该放在尾部或者首部 形成线和点
			switch(bz)
			{
				case LabelSide.Above:
					p3=new PointF(p1.X,p1.Y+offset+extLength);//头部
					p4=new PointF(p2.X,p3.Y);//尾部
					p5=new PointF(p3.X,p1.Y+offset);//头部起始
					p6=new PointF(p4.X,p5.Y);//尾部终止

					// Text is centered over the line without GetTextPosition: with p3 (0,5), p4
					// (100,5), textLength 9 and gap 1, p7 is (45.5, 6).
					p7=new PointF((p3.X+p4.X)/2-textLength/2,p3.Y+textGap);//文本实际插入点
					p8=new PointF((p3.X+p4.X)/2,p3.Y+scaledHeight/2+textGap);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				case LabelSide.Below:
					p3=new PointF(p1.X,p1.Y-offset-extLength);//头部
					p4=new PointF(p2.X,p3.Y);//尾部
					p5=new PointF(p3.X,p1.Y-offset);//头部起始
					p6=new PointF(p4.X,p5.Y);//尾部终止

					p7=new PointF((p3.X+p4.X)/2-textLength/2,p3.Y+textGap);//文本实际插入点
					p8=new PointF((p3.X+p4.X)/2,p3.Y+scaledHeight/2+textGap);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				case LabelSide.Left:
					p3=new PointF(p1.X-offset-extLength,p1.Y);//头部
					p4=new PointF(p3.X,p2.Y);//尾部
					p5=new PointF(p1.X-offset,p3.Y);//头部起始
					p6=new PointF(p5.X,p4.Y);//尾部终止

					// For vertical sides p7 sits one gap left of the line and is centered along it
					// by half the text length.
					p7=new PointF(p3.X-textGap,(p3.Y+p4.Y)/2-textLength/2);//文本实际插入点
					p8=new PointF(p3.X-scaledHeight/2-textGap,(p3.Y+p4.Y)/2);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				default:
					p3=new PointF(p1.X+offset+extLength,p1.Y);//头部
					p4=new PointF(p3.X,p2.Y);//尾部
					p5=new PointF(p1.X+offset,p3.Y);//头部起始
					p6=new PointF(p5.X,p4.Y);//尾部终止

					p7=new PointF(p3.X-textGap,(p3.Y+p4.Y)/2-textLength/2);//文本实际插入点
					p8=new PointF(p3.X-scaledHeight/2-textGap,(p3.Y+p4.Y)/2);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
			}
			if(bz==LabelSide.Above||bz==LabelSide.Below)
			{
				if(flag==false)
					this.MTexts.Add(layer,text,textheight,p8,textLayer);
				else
					this.Texts.Add(layer,text,textheight,p7,textLayer);
			}
			else
			{
				if(flag==false)
					this.MTexts.Add(layer,text,textheight,p8,textLayer,90.0F);
				else
					this.Texts.Add(layer,text,textheight,p7,textLayer,90.0F);
			}

			//实体起始
			cad.Handle++;this.EndBlockHandle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			cad.Handle++;this.Table.Handle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Table.Name.Data=this.Name.Data;//名称和块名一致


			cad.Handle++;this.Entity.Handle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Entity.Layer.Data=layer;//图层
			this.Entity.Name.Data=this.Name.Data;//名称
			this.Entity.PointX.Data=p4.X.ToString(CultureInfo.InvariantCulture);//定义点
			this.Entity.PointY.Data=p4.Y.ToString(CultureInfo.InvariantCulture);//定义点
			this.Entity.EndX.Data=p8.X.ToString(CultureInfo.InvariantCulture);//文字定义点
			this.Entity.EndY.Data=p8.Y.ToString(CultureInfo.InvariantCulture);//文字定义点
			this.Entity.Flag.Data="269";//标志位269 共享块
			this.Entity.Attach.Data="4";//附着点，用作文字定位,4为水平定位
			if(dimStyle.ToUpper()!="")//样式附加
				this.Entity.Style.Data=dimStyle;
			
			this.Entity.DirectionX.Data=p5.X.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.DirectionY.Data=p5.Y.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.ExtentX.Data=p6.X.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.ExtentY.Data=p6.Y.ToString(CultureInfo.InvariantCulture);//线定义点
			if(bz==LabelSide.Left||bz==LabelSide.Right)//竖向标注
				this.Entity.RotateAngle.Data="90";//转角度
		}
		/// <summary>
		/// 直径标注
		/// </summary>
		/// <param name="cad"></param>
		/// <param name="bz"></param>
		/// <param name="extFactor">延长线长度系数</param>
		/// <param name="layer">图层</param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="text">内容</param>
		/// <param name="textLayer">文字图层</param>
		/// <param name="textheight">文字高度</param>
		/// <param name="texthoriz">文字水平方向</param>
		/// <param name="flag">是否使用单行文字</param>
		public DimensionDrawer(DxfReader cad,LabelSide bz,float extFactor,string layer,PointF p1,PointF p2,string text,string textLayer,float textheight,LabelPlacement texthoriz,bool flag)
		{
			// Differs from the along-line constructor only by the texthoriz argument, which sends
			// p7 through GetTextPosition; the offset again comes from cad.
			this.Lines=new DxfLineCollection(cad);//线条集合
			this.Points=new EntityCollection2(cad);//点集合
			if(flag==false)
				this.MTexts=new MTextCollection(cad);//多文字集合
			else
				this.Texts=new TextCollection(cad);//文字集合
			this.Table=new DimBlockTable();//实体定义表块参照集合
			this.Entity=new DimStyleRecord();//标注类实体
		
			//注意：一下属性必须放在上面 否则 不能生成DXF
			cad.Handle++;this.BlockHandle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Layer.Data=layer;//图层

			cad.DimIndex++;this.Name.Data=StringDecoder.Decode("(Ņ")+cad.DimIndex.ToString();//名称(自动计算)
			this.Flag.Data="0";//标志

			// Same derived sizes as the along-line constructor, so a given cad and text produce
			// the same line geometry.
			float offset=cad.DimensionOffset*cad.Scale;//偏移量
			float extLength=extFactor*cad.DimensionExtLength*cad.Scale;//延长线长度
			float textGap=this.textDistance*cad.Scale;//文字垂直间距
			float textLength=0.5F*textheight*cad.Scale*System.Text.Encoding.GetEncoding("gb2312").GetByteCount(text);//文字长度
			float scaledHeight=textheight*cad.Scale;//文字高度
			
			PointF p3,p4,p5,p6,p7,p8;
			//方位告知文字应该放在尾部或者首部 形成线和点
			switch(bz)
			{
				case LabelSide.Above:
					p3=new PointF(p1.X,p1.Y+offset+extLength);//头部
					p4=new PointF(p2.X,p3.Y);//尾部
					p5=new PointF(p3.X,p1.Y+offset);//头部起始
					p6=new PointF(p4.X,p5.Y);//尾部终止

					// Unlike the along-line constructor, the single-line point follows texthoriz.
					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					p8=new PointF((p3.X+p4.X)/2,p3.Y+scaledHeight/2+textGap);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				case LabelSide.Below:
					p3=new PointF(p1.X,p1.Y-offset-extLength);//头部
					p4=new PointF(p2.X,p3.Y);//尾部
					p5=new PointF(p3.X,p1.Y-offset);//头部起始
					p6=new PointF(p4.X,p5.Y);//尾部终止

					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					p8=new PointF((p3.X+p4.X)/2,p3.Y+scaledHeight/2+textGap);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				case LabelSide.Left:
					p3=new PointF(p1.X-offset-extLength,p1.Y);//头部
					p4=new PointF(p3.X,p2.Y);//尾部
					p5=new PointF(p1.X-offset,p3.Y);//头部起始
					p6=new PointF(p5.X,p4.Y);//尾部终止

					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					p8=new PointF(p3.X-scaledHeight/2-textGap,(p3.Y+p4.Y)/2);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);
					
					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
				default:
					p3=new PointF(p1.X+offset+extLength,p1.Y);//头部
					p4=new PointF(p3.X,p2.Y);//尾部
					p5=new PointF(p1.X+offset,p3.Y);//头部起始
					p6=new PointF(p5.X,p4.Y);//尾部终止

					p7=this.GetTextPosition(bz,texthoriz,p3,p4,textheight*cad.Scale,textLength,textGap);//文本实际插入点
					p8=new PointF(p3.X-scaledHeight/2-textGap,(p3.Y+p4.Y)/2);//文本定义点

					this.Lines.AddLine(layer,p3,p4);
					this.Lines.AddLine(layer,p3,p5);
					this.Lines.AddLine(layer,p4,p6);

					this.Points.AddPoint(layer,p3);
					this.Points.AddPoint(layer,p4);
					break;
			}
			if(bz==LabelSide.Above||bz==LabelSide.Below)
			{
				if(flag==false)
					this.MTexts.Add(layer,text,textheight,p8,textLayer);
				else
					this.Texts.Add(layer,text,textheight,p7,textLayer);
			}
			else
			{
				if(flag==false)
					this.MTexts.Add(layer,text,textheight,p8,textLayer,90.0F);
				else
					this.Texts.Add(layer,text,textheight,p7,textLayer,90.0F);
			}

			//实体起始
			cad.Handle++;this.EndBlockHandle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			cad.Handle++;this.Table.Handle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Table.Name.Data=this.Name.Data;//名称和块名一致


			cad.Handle++;this.Entity.Handle.Data=Convert.ToString(cad.Handle,16).ToUpper();//句柄值
			this.Entity.Layer.Data=layer;//图层
			this.Entity.Name.Data=this.Name.Data;//名称
			this.Entity.PointX.Data=p4.X.ToString(CultureInfo.InvariantCulture);//定义点
			this.Entity.PointY.Data=p4.Y.ToString(CultureInfo.InvariantCulture);//定义点
			this.Entity.EndX.Data=p8.X.ToString(CultureInfo.InvariantCulture);//文字定义点
			this.Entity.EndY.Data=p8.Y.ToString(CultureInfo.InvariantCulture);//文字定义点
			this.Entity.Flag.Data="269";//标志位269 共享块
			this.Entity.Attach.Data="4";//附着点，用作文字定位,4为水平定位
			if(dimStyle.ToUpper()!="")//样式附加
				this.Entity.Style.Data=dimStyle;
			
			this.Entity.DirectionX.Data=p5.X.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.DirectionY.Data=p5.Y.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.ExtentX.Data=p6.X.ToString(CultureInfo.InvariantCulture);//线定义点
			this.Entity.ExtentY.Data=p6.Y.ToString(CultureInfo.InvariantCulture);//线定义点
			if(bz==LabelSide.Left||bz==LabelSide.Right)//竖向标注
				this.Entity.RotateAngle.Data="90";//转角度
		}

		/// <summary>
		/// 线条集合
		/// </summary>
		public DxfLineCollection Lines
		{
			get{return this.lines;}
			set{this.lines=value;}
		}
		/// <summary>
		/// 点集合
		/// </summary>
		public EntityCollection2 Points
		{
			get{return this.points;}
			set{this.points=value;}
		}
		/// <summary>
		/// 多行文字集合
		/// </summary>
		public MTextCollection MTexts
		{
			get{return this.mTexts;}
			set{this.mTexts=value;}
		}
		/// <summary>
		/// 单行文字集合
		/// </summary>
		public TextCollection Texts
		{
			get{return this.texts;}
			set{this.texts=value;}
		}
		/// <summary>
		/// 实体定义表块参照集合
		/// </summary>
		public DimBlockTable Table
		{
			get{return this.table;}
			set{this.table=value;}
		}
		/// <summary>
		/// 标注类实体
		/// </summary>
		public DimStyleRecord Entity
		{
			get{return this.entity;}
			set{this.entity=value;}
		}
		/// <summary>
		/// 标注样式
		/// </summary>
		public string DimStyle
		{
			get
			{
				return this.dimStyle;
			}
			set
			{
				this.dimStyle=value;
			}
		}
		/// <summary>
		/// 文字样式
		/// </summary>
		public string TextStyle
		{
			get
			{
				return this.textStyle;
			}
			set
			{
				this.textStyle=value;
			}
		}
		/// <summary>
		/// 文字距离
		/// </summary>
		public float TextDistance
		{
			get
			{
				return this.textDistance;
			}
			set
			{
				this.textDistance=value;
			}
		}

		/// <summary>
		/// Returns the single-line insertion point for a dimension line from p1 to p2. The ends are
		/// ordered first so that "left" and "right" do not depend on the order in which they were
		/// given.
		/// </summary>
		private PointF GetTextPosition(LabelSide linearloc,LabelPlacement texthoriz,PointF p1,PointF p2,float height,float textlen,float gap)
		{
			PointF psf;
			PointF p3,p4;
			switch(linearloc)
			{
				case LabelSide.Above:
				case LabelSide.Below:
					//需检查首尾的坐标大小
					if(p1.X>p2.X)
					{//如果P1.X 大 则交换
						// Horizontal case: p3 becomes the end with the smaller X, so the Left
						// placement always measures from the left end.
						p3=p2;
						p4=p1;
					}
					else
					{
						p3=p1;
						p4=p2;
					}
					// With p3 (0,5), p4 (100,5), textlen 9, gap 1 and height 3: Left gives (−10,
					// 6), Right (101, 6), Below (45.5, 1), and the default centered placement
					// gives (45.5, 6).
					switch(texthoriz)
					{
						case LabelPlacement.Left:
							psf=new PointF(p3.X-textlen-gap,p3.Y+gap);//左对齐
							break;
						case LabelPlacement.Right:
							psf=new PointF(p4.X+gap,p3.Y+gap);//右对齐
							break;
						case LabelPlacement.Below:
							psf=new PointF((p3.X+p4.X)/2-textlen/2,p3.Y-height-gap);//首部距离加增加长度
							break;
						case LabelPlacement.BelowLeft:
							psf=new PointF(p3.X-textlen-gap,p3.Y-height-gap);//首部距离加增加长度
							break;
						case LabelPlacement.BelowRight:
							psf=new PointF(p4.X+gap,p3.Y-height-gap);//首部距离加增加长度
							break;
						default:
							psf=new PointF((p3.X+p4.X)/2-textlen/2,p3.Y+gap);
							break;
					}
					break;
				default:
					//需检查首尾的坐标大小
					if(p1.Y>p2.Y)
					{//如果P1.Y 大 则交换
						// Vertical case: p3 becomes the lower end, so Left places text before the
						// lower end and Right after the upper end.
						p3=p2;
						p4=p1;
					}
					else
					{
						p3=p1;
						p4=p2;
					}
					// Placements above the line keep X one gap left of the line; the Below
					// variants move to +X by height plus gap, with Y chosen the same way as for
					// the horizontal case.
					switch(texthoriz)
					{
						case LabelPlacement.Left:
							psf=new PointF(p3.X-gap,p3.Y-textlen-gap);
							break;
						case LabelPlacement.Right:
							psf=new PointF(p3.X-gap,p4.Y+gap);
							break;
						case LabelPlacement.Below:
							psf=new PointF(p3.X+height+gap,(p3.Y+p4.Y)/2-textlen/2);//首部距离加增加长度
							break;
						case LabelPlacement.BelowLeft:
							psf=new PointF(p3.X+height+gap,p3.Y-textlen-gap);
							break;
						case LabelPlacement.BelowRight:
							psf=new PointF(p3.X+height+gap,p4.Y+gap);
							break;
						default:
							psf=new PointF(p3.X-gap,(p3.Y+p4.Y)/2-textlen/2);
							break;
					}
					break;
			}
			// Every switch path assigns psf, so a point is always returned; unlisted placements
			// take the centered defaults.
			return psf;
		}
	}
	/// <summary>
	/// 实体定义表块
	/// </summary>
	public class DimBlockTable:DxfObject
	{
		/// <summary>
		/// Fields start with fixed codes and data; only Name is filled in by the DimensionDrawer
		/// constructors.
		/// </summary>
		private DxfValue tableRecord=new DxfValue("2","");//固定
		private DxfValue name=new DxfValue("3",string.Empty);//块的名称
		/// <summary>
		/// Starts as "1", and the DimensionDrawer constructors leave it at that value.
		/// </summary>
		private DxfValue pointerId=new DxfValue("0","1");//块参照编号：将其实体名与此相关联，使用的是实体的句柄

		public DimBlockTable()
		{
		}

		/// <summary>
		/// 固定值
		/// </summary>
		public DxfValue AcDbBlockTableRecord
		{
			get
			{
				return this.tableRecord;
			}
		}
		/// <summary>
		/// 块的名称
		/// </summary>
		public DxfValue Name
		{
			// Getter only; callers set the name through Data, which is how DimensionDrawer copies
			// in the block name.
			get
			{
				return this.name;
			}
		}
		/// <summary>
		/// 块参照编号：使用 标注的实体名句柄
		/// </summary>
		public DxfValue PointerID
		{
			get
			{
				return this.pointerId;
			}
		}
	}
}
