/*
 * Holds a two-point line record as code/value pairs whose values are strings, on top of
 * TableRecord's handle, layer, linetype and color fields. The constructors format the handle as
 * upper-case hexadecimal and the coordinates with the invariant culture, and they set both Z
 * values to one fixed decoded string. The P1 and P2 properties parse the X/Y strings back into
 * PointF, throwing on non-numeric text. Length computes the 3D distance and returns 0 in that case
 * instead. Because the coordinates stay as text, values loaded from a file pass through unchanged
 * until a property parses them.
 */
using System;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Globalization;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>２次元直線クラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class Line : TableRecord
	{
		/// <summary>
		/// Passed as the source name to PropertyValueException when P1 or P2 cannot parse a
		/// coordinate.
		/// </summary>
		string SourceFile = "Lines.cs";

		/// <summary>接続データ</summary>
		private DxfValue attachPointAcDbline = new DxfValue(StringDecoder.Decode("2Ĳȱ"), "AcDbLine" );
		/// <summary>座標点X</summary>
		private DxfValue x1 = new DxfValue(StringDecoder.Decode("3ı"), String.Empty );
		/// <summary>座標点Y</summary>
		private DxfValue y1 = new DxfValue(StringDecoder.Decode("0ı"), String.Empty );
		/// <summary>座標点Z</summary>
		private DxfValue z1 = new DxfValue(StringDecoder.Decode("1ı"), String.Empty );
		/// <summary>座標点X</summary>
		private DxfValue x2 = new DxfValue(StringDecoder.Decode("3İ"), String.Empty );
		/// <summary>座標点Y</summary>
		private DxfValue y2 = new DxfValue(StringDecoder.Decode("0İ"), String.Empty );
		/// <summary>座標点Z</summary>
		private DxfValue z2 = new DxfValue(StringDecoder.Decode("1İ"), String.Empty );

		/// <summary> 直線オブジェクトの作成</summary>
		public Line()
		{
		}

		/// <summary> 直線オブジェクトの作成</summary>
		/// <param name="handle">ハンドル値</param>
		/// <param name="layerName">レイヤー名</param>
		/// <param name="linetypeName">線タイプ名</param>
		/// <param name="colorNumber">色インデックス</param>
		/// <param name="pointP1">示した１つ目の座標点</param>
		/// <param name="pointP2">示した２つ目の座標点</param>
		public Line( int handle, 
			string layerName, 
			string linetypeName, 
			int colorNumber, 
			PointF pointP1, 
			PointF pointP2)
		{
			// The handle is written as upper-case hexadecimal; for example, 255 becomes "FF".
			this.Handle.Data = System.Convert.ToString(handle, 16).ToUpper();
			this.Layer.Data = layerName;
			this.LineType.Data = linetypeName;
			// Only this overload sets Color, as decimal text; the other constructors leave
			// TableRecord's Color as it was.
			this.Color.Data = colorNumber.ToString();
			// The invariant culture always writes '.' as the decimal separator, so 1.5 becomes
			// "1.5" on any system locale; P1, P2 and Length parse with the same culture.
			this.x1.Data = pointP1.X.ToString(CultureInfo.InvariantCulture);
			this.y1.Data = pointP1.Y.ToString(CultureInfo.InvariantCulture);
			// Z is set to a fixed decoded value rather than an input; Length parses it, so it must
			// remain numeric text.
			this.z1.Data = StringDecoder.Decode("3Ĭȱ");
			this.x2.Data = pointP2.X.ToString(CultureInfo.InvariantCulture);
			this.y2.Data = pointP2.Y.ToString(CultureInfo.InvariantCulture);
			this.z2.Data = StringDecoder.Decode("3Ĭȱ");
		}

		/// <summary>直線オブジェクトの作成</summary>
		/// <param name="handle">ハンドル値</param>
		/// <param name="layerName">レイヤー名</param>
		/// <param name="linetypeName">線タイプ名</param>
		/// <param name="pointP1">示した１つ目の座標点</param>
		/// <param name="pointP2">示した２つ目の座標点</param>
		public Line( int handle, 
			string layerName, 
			string linetypeName, 
			PointF pointP1, 
			PointF pointP2)
		{
			// Same as the previous overload except that Color is left unset.
			this.Handle.Data = System.Convert.ToString(handle, 16).ToUpper();
			this.Layer.Data = layerName;
			this.LineType.Data = linetypeName;
			this.x1.Data = pointP1.X.ToString(CultureInfo.InvariantCulture);
			this.y1.Data = pointP1.Y.ToString(CultureInfo.InvariantCulture);
			this.z1.Data = StringDecoder.Decode("3Ĭȱ");
			this.x2.Data = pointP2.X.ToString(CultureInfo.InvariantCulture);
			this.y2.Data = pointP2.Y.ToString(CultureInfo.InvariantCulture);
			this.z2.Data = StringDecoder.Decode("3Ĭȱ");
		}
		/// <summary>直線オブジェクトの作成（線タイプ名を省略）</summary>
		/// <param name="handle">ハンドル値</param>
		/// <param name="layerName">レイヤー名</param>
		/// <param name="pointP1">示した１つ目の座標点</param>
		/// <param name="pointP2">示した２つ目の座標点</param>
		public Line( int handle, 
			string layerName,
			PointF pointP1, 
			PointF pointP2)
		{
			// Both LineType and Color keep their TableRecord values.
			this.Handle.Data = System.Convert.ToString(handle, 16).ToUpper();
			this.Layer.Data = layerName;
			this.x1.Data = pointP1.X.ToString(CultureInfo.InvariantCulture);
			this.y1.Data = pointP1.Y.ToString(CultureInfo.InvariantCulture);
			this.z1.Data = StringDecoder.Decode("3Ĭȱ");
			this.x2.Data = pointP2.X.ToString(CultureInfo.InvariantCulture);
			this.y2.Data = pointP2.Y.ToString(CultureInfo.InvariantCulture);
			this.z2.Data = StringDecoder.Decode("3Ĭȱ");
		}

		/// <summary>接続データを固定値として取得</summary>
		public DxfValue AcDbLine
		{
			get
			{
				// A fixed marker pair with no setter, built once per instance in the field
				// initializer.
				return this.attachPointAcDbline;
			}
		}


		/// <summary>示した１つ目のX値</summary>
		public DxfValue X1
		{
			get
			{
				return this.x1;
			}
			set
			{
				// Replaces the whole DxfValue object, so the replacement's code also takes the
				// place of this field's code.
				this.x1 = value;
			}
		}
		/// <summary>示した１つ目のY値</summary>
		public DxfValue Y1
		{
			get
			{
				return this.y1;
			}
			set
			{
				this.y1 = value;
			}
		}
		/// <summary>示した１つ目のZ値</summary>
		public DxfValue Z1
		{
			get
			{
				return this.z1;
			}
			set
			{
				this.z1 = value;
			}
		}

		/// <summary>示した２つ目のX値</summary>
		public DxfValue X2
		{
			get
			{
				return this.x2;
			}
			set
			{
				this.x2 = value;
			}
		}
		/// <summary>示した２つ目のY値</summary>
		public DxfValue Y2
		{
			get
			{
				return this.y2;
			}
			set
			{
				this.y2 = value;
			}
		}
		/// <summary>示した２つ目のZ値</summary>
		public DxfValue Z2
		{
			get
			{
				return this.z2;
			}
			set
			{
				this.z2 = value;
			}
		}

		/// <summary>
		/// 始点座標点(X,Y)
		/// </summary>
		public PointF P1
		{
			get
			{
				// Throws when either X or Y is not numeric text, for example coordinates read from
				// a file with a bad value.
				if( Information.IsNumeric( this.x1.Data )  == false || Information.IsNumeric( this.y1.Data ) == false) throw new PropertyValueException(StringDecoder.Decode("庭欐蠥墝㑊琤咽㝤㡛㤃"), SourceFile);
				return new PointF( Convert.ToSingle(this.x1.Data, CultureInfo.InvariantCulture), Convert.ToSingle(this.y1.Data, CultureInfo.InvariantCulture) );
			}
			set
			{
				// Setting a point always resets Z to the fixed value, discarding any Z that was
				// read from a file.
				this.x1.Data = value.X.ToString(CultureInfo.InvariantCulture);
				this.y1.Data = value.Y.ToString(CultureInfo.InvariantCulture);
				this.z1.Data = StringDecoder.Decode("3Ĭȱ");
			}
		}
		/// <summary>
		/// 終点座標点(X,Y)
		/// </summary>
		public PointF P2
		{
			get
			{
				if( Information.IsNumeric( this.x2.Data ) == false || Information.IsNumeric( this.y2.Data ) == false) throw new PropertyValueException(StringDecoder.Decode("庭欐蠥墝㑊琤咽㝤㡛㤃"), SourceFile);
				return new PointF( Convert.ToSingle(this.x2.Data, CultureInfo.InvariantCulture), Convert.ToSingle(this.y2.Data, CultureInfo.InvariantCulture) );
			}
			set
			{
				this.x2.Data = value.X.ToString(CultureInfo.InvariantCulture);
				this.y2.Data = value.Y.ToString(CultureInfo.InvariantCulture);
				this.z2.Data = StringDecoder.Decode("3Ĭȱ");
			}
		}

		/// <summary>
		/// 始点と終点の長さを計測する
		/// </summary>
		/// <returns>始点と終点の長さ</returns>
		public float Length()
		{
			double nLength = 0;
			// Any non-numeric coordinate among the six makes Length return 0 instead of throwing,
			// unlike P1 and P2.
			if( Information.IsNumeric( this.x1.Data ) && Information.IsNumeric( this.x2.Data ) && Information.IsNumeric( this.y1.Data ) && Information.IsNumeric( this.y2.Data ) && Information.IsNumeric( this.z1.Data ) && Information.IsNumeric( this.z2.Data ) )
			{
                double P1X = System.Convert.ToDouble(this.x1.Data, CultureInfo.InvariantCulture);
                double P2X = System.Convert.ToDouble(this.x2.Data, CultureInfo.InvariantCulture);
                double P1Y = System.Convert.ToDouble(this.y1.Data, CultureInfo.InvariantCulture);
                double P2Y = System.Convert.ToDouble(this.y2.Data, CultureInfo.InvariantCulture);
                double P1Z = System.Convert.ToDouble(this.z1.Data, CultureInfo.InvariantCulture);
                double P2Z = System.Convert.ToDouble(this.z2.Data, CultureInfo.InvariantCulture);

                // For example, (0,0,z) to (3,4,z) with equal Z gives sqrt(9+16+0)=5; the result is
                // computed in double and narrowed to float.
                nLength = System.Math.Sqrt(System.Math.Pow(P2X - P1X, 2) + System.Math.Pow(P2Y - P1Y, 2) + System.Math.Pow(P2Z - P1Z, 2));
			}
			return (float) nLength;
		}
	}
}
