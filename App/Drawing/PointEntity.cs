/*
 * Stores a point as X, Y and Z coordinate text in DxfValue objects, alongside the inherited Handle
 * and Layer. The three-argument constructor and the Point setter write X and Y as
 * invariant-culture text and set Z to one fixed decoded value. The Point getter parses X and Y
 * back into a PointF.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace App.Drawing
{
	public class PointEntity : TableRecord
	{
		/// <summary>
		/// Passed as the second argument of each PropertyValueException the Point getter throws.
		/// </summary>
		private string ownerName = StringDecoder.Decode("äĨó̜\u0300ئӯݏߏ୬ாಯ๯ຯ྿Ạၥᅘ\u12e8ፈᕇᙨὸơ⅛⅔⌒㉇㍟㑯㕣㹯㙢㝬\u3e70㡭㥥㩕㭸㹰㵕\u3e70㱮㽃㡭㥥㩕㭸㹰㵕㝺\u3e70㱮㽮㽨㉠㍆㡠㍬㉛㉏㍘㉚㱠㉮㙨㶈㡗㼓㱆㽮㝍㡟㕸㙪㲑㽈㵫㑞㑘㑁㍌㍉㙗㍟㝭⼜⼞㥤㡭㥣㥯");
		private DxfValue acDbPoint = new DxfValue(StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode(""));
		private DxfValue xCoordinate = new DxfValue(StringDecoder.Decode("3ı"), string.Empty);
		private DxfValue yCoordinate = new DxfValue(StringDecoder.Decode("0ı"), string.Empty);
		private DxfValue zCoordinate = new DxfValue(StringDecoder.Decode("1ı"), string.Empty);

		public PointEntity() { }
		public PointEntity(int handle, string layer, PointF location)
		{
			// The handle is stored as uppercase hexadecimal text, so 255 becomes "FF".
			base.Handle.Data = Convert.ToString(handle, 16).ToUpper();
			base.Layer.Data = layer;
			// Invariant culture keeps a period as the decimal separator, matching the invariant
			// parse in the Point getter, so 1.5f is stored as "1.5" on any locale.
			xCoordinate.Data = location.X.ToString(CultureInfo.InvariantCulture);
			yCoordinate.Data = location.Y.ToString(CultureInfo.InvariantCulture);
			zCoordinate.Data = StringDecoder.Decode("3Ĭȱ");
		}

		public DxfValue AcDbPoint
		{
			get
			{
				return acDbPoint;
			}
			set
			{
				acDbPoint = value;
			}
		}

		public DxfValue XCoordinate
		{
			get
			{
				return xCoordinate;
			}
			set
			{
				xCoordinate = value;
			}
		}

		public DxfValue YCoordinate
		{
			get
			{
				return yCoordinate;
			}
			set
			{
				yCoordinate = value;
			}
		}

		public DxfValue ZCoordinate
		{
			get
			{
				return zCoordinate;
			}
			set
			{
				zCoordinate = value;
			}
		}

		public PointF Point
		{
			get
			{
				if (Microsoft.VisualBasic.Information.IsNumeric(xCoordinate.Data))
				{
					// X is numeric here, so a non-numeric Y raises the same exception as a
					// non-numeric X.
					if (!Microsoft.VisualBasic.Information.IsNumeric(yCoordinate.Data))
					{
						throw new PropertyValueException(StringDecoder.Decode("庭欐蠥墝㑊琤咽㝤㡛㤃"), ownerName);
					}
					float x = Convert.ToSingle(xCoordinate.Data, CultureInfo.InvariantCulture);
					float y = Convert.ToSingle(yCoordinate.Data, CultureInfo.InvariantCulture);
					PointF result = new PointF(x, y);
					return result;
				}
				throw new PropertyValueException(StringDecoder.Decode("庭欐蠥墝㑊琤咽㝤㡛㤃"), ownerName);
			}
			set
			{
				xCoordinate.Data = value.X.ToString(CultureInfo.InvariantCulture);
				yCoordinate.Data = value.Y.ToString(CultureInfo.InvariantCulture);
				zCoordinate.Data = StringDecoder.Decode("3Ĭȱ");
			}
		}
	}
}
