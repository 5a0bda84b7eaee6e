/*
 * Represents a named point record built on TableRecord: the handle carries the name, the layer
 * carries a data ID, and X, Y and a label are kept as code/text DxfValue pairs. Coordinates are
 * stored as invariant-culture text so Point can parse them back under any user locale, and writing
 * Point also resets the label text.
 */
using System;

using System.Drawing;

using System.Windows.Forms; 
using Microsoft.VisualBasic;
using System.Globalization;
namespace App.Drawing
{
	public class Placemark : TableRecord
	{
		string typeName=StringDecoder.Decode(""); 
		DxfValue headerValue=new DxfValue(StringDecoder.Decode("2Ĳȱ"),StringDecoder.Decode(""));


		DxfValue headerValue2=new DxfValue(StringDecoder.Decode("2Ĳȱ"),StringDecoder.Decode(""));
		DxfValue xValue=new DxfValue(StringDecoder.Decode("3ı"),string.Empty);
		DxfValue yValue=new DxfValue(StringDecoder.Decode("0ı"),string.Empty);
		DxfValue labelValue=new DxfValue(StringDecoder.Decode("1ı"),string.Empty);
		DxfValue extraValue1=new DxfValue(StringDecoder.Decode("6ı"),string.Empty);
		DxfValue extraValue2=new DxfValue(StringDecoder.Decode("6İ"),string.Empty);
		DxfValue extraValue3=new DxfValue(StringDecoder.Decode("6ĳ"),string.Empty);
		DxfValue extraValue4=new DxfValue(StringDecoder.Decode("5ı"),string.Empty);
		DxfValue extraValue5=new DxfValue(StringDecoder.Decode("7ı"),string.Empty);
		DxfValue extraValue6=new DxfValue(StringDecoder.Decode("5İ"),string.Empty);
		DxfValue extraValue7=new DxfValue(StringDecoder.Decode("5ĳ"),string.Empty);
		DxfValue extraValue8=new DxfValue(StringDecoder.Decode("5Ĳ"),string.Empty);
		DxfValue extraValue9=new DxfValue(StringDecoder.Decode("5ĵ"),string.Empty);
		/// <summary>
		/// 构造函数
		/// </summary>
		public Placemark()
		{
		}
		//构造函数
		public Placemark(string newName,string newDataID,PointF newLocation)
		{
			this.Handle.Data = newName;
			this.Layer.Data =newDataID;
			// Invariant culture keeps '.' as the decimal separator, matching the invariant parse
			// in Point.
			this.xValue.Data=newLocation.X.ToString(CultureInfo.InvariantCulture);
			this.yValue.Data=newLocation.Y.ToString(CultureInfo.InvariantCulture);
			this.labelValue.Data=StringDecoder.Decode("3Ĭȱ");
		}

		
		//属性
		//X轴属性
		public DxfValue X 
		{
			get 
			{ 
				return xValue; 
			}
			set 
			{ 
				xValue = value;
			}
		}		
		//Y轴属性
		public DxfValue Y 
		{
			get 
			{ 
				return yValue; 
			}
			set 
			{ 
				yValue = value;
			}
		}
		public DxfValue Label 
		{
			get 
			{ 
				return labelValue; 
			}
			set 
			{ 
				labelValue = value;
			}
		}   
		 
		//平面坐标
		public PointF Point 
		{
			get 
			{
				// Throws PropertyValueException if either coordinate text is not numeric, as with
				// the empty strings left by the parameterless constructor.
				if (!Information.IsNumeric(xValue.Data) || !Information.IsNumeric(yValue.Data))
				{
					throw new PropertyValueException(StringDecoder.Decode("庭欐蠥墝㑊琤咽㝤㡛㤃"), typeName);
				}
				float x = System.Convert.ToSingle(xValue.Data, CultureInfo.InvariantCulture);
				float y = System.Convert.ToSingle(yValue.Data, CultureInfo.InvariantCulture);
				PointF Point = new PointF(x,y);
				return Point;
			}
			set 
			{
				xValue.Data = value.X.ToString(CultureInfo.InvariantCulture);
				yValue.Data = value.Y.ToString(CultureInfo.InvariantCulture);
				// Writing a point puts the label back to the same value the full constructor
				// assigns.
				labelValue.Data=StringDecoder.Decode("3Ĭȱ");
			}
		} 

	}	
}
