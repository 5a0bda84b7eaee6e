/*
 * Holds one text entity for DXF output as a set of DxfValue pairs, each pairing a group code with
 * its data string, while handle, layer and the other shared values come from TableRecord. The
 * constructors chain so that each adds one setting on top of the previous one: the base fills
 * handle, layer, text, scaled height and insertion point, then the overloads add the style and
 * then the rotation. The getters return the DxfValue objects themselves, so
 * MTextCollection.WriteMTexts reads their GCode and Data to emit the entity, and callers can
 * change Data afterwards.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>文字エンティティのクラス（マルチテキストと単線文字で使う）</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class MText : TableRecord
	{
		/// <summary>接続データ</summary>
		private DxfValue acDbMText = new DxfValue( StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode("") );
		/// <summary>挿入点X</summary>
		private DxfValue x1 = new DxfValue( StringDecoder.Decode("3ı"), String.Empty );
		/// <summary>挿入点Y</summary>
		private DxfValue y1 = new DxfValue( StringDecoder.Decode("0ı"), String.Empty );
		/// <summary>挿入点Z</summary>
		private DxfValue z1 = new DxfValue( StringDecoder.Decode("1ı"), String.Empty );
		/// <summary>文字高さ</summary>
		private DxfValue height = new DxfValue( StringDecoder.Decode("6ı"), String.Empty );
		/// <summary>幅</summary>
		private DxfValue width = new DxfValue( StringDecoder.Decode("6İ"), String.Empty );
		/// <summary>位置合わせ（5は中央）</summary>
		private DxfValue attach = new DxfValue( StringDecoder.Decode("5İ"), "5" );
		/// <summary>回転角度</summary>
		private DxfValue direction = new DxfValue( StringDecoder.Decode("7ı"), "0" );
		/// <summary>文字列</summary>
		private DxfValue text = new DxfValue( StringDecoder.Decode("0"), String.Empty );
		/// <summary>文字スタイル名</summary>
		private DxfValue style = new DxfValue( StringDecoder.Decode("6"), String.Empty );
		/// <summary>方向X</summary>
		private DxfValue x2 = new DxfValue( StringDecoder.Decode("3İ"), String.Empty );
		/// <summary>方向Y</summary>
		private DxfValue y2 = new DxfValue( StringDecoder.Decode("0İ"), String.Empty );
		/// <summary>方向Z</summary>
		private DxfValue z2 = new DxfValue( StringDecoder.Decode("1İ"), String.Empty );
		/// <summary>行間スタイル</summary>
		private DxfValue spacingStyle = new DxfValue( StringDecoder.Decode("5Ĳ"), "1" );
		/// <summary>行間係数</summary>
		private DxfValue spacingCoef = new DxfValue( StringDecoder.Decode("6ĳ"), "1" );

		/// <summary>文字オブジェクトの作成</summary>
		/// <param name="rRef">参照先のインスタンス（図面スケール）</param>
		/// <param name="handle">ハンドル値</param>
		/// <param name="layerName">レイヤー名</param>
		/// <param name="textString">文字列</param>
		/// <param name="textHeight">文字高さ（図面スケールを掛ける前）</param>
		/// <param name="pointTextStart">挿入点</param>
		public MText( DxfReader rRef, int handle, string layerName, string textString, float textHeight, PointF pointTextStart )
		{
			// The handle is written as uppercase hexadecimal, so handle 255 becomes "FF".
			// MTextCollection supplies a new value for each entity by incrementing the reader's
			// counter.
			this.Handle.Data = System.Convert.ToString(handle, 16).ToUpper();
			this.Layer.Data = layerName;
			this.text.Data = textString;
			// Height is stored already multiplied by the drawing scale: a textHeight of 2.5 with
			// Scale 100 gives "250". InvariantCulture keeps the decimal point a dot whatever the
			// machine's locale, and the coordinates below are formatted the same way.
			this.height.Data = ( textHeight * rRef.Scale ).ToString(CultureInfo.InvariantCulture);
			this.x1.Data = pointTextStart.X.ToString(CultureInfo.InvariantCulture);
			this.y1.Data = pointTextStart.Y.ToString(CultureInfo.InvariantCulture);
			// Z of the insertion point is set to a fixed value rather than taken from the PointF,
			// which has only X and Y.
			this.z1.Data = StringDecoder.Decode("3Ĭȱ");
		}

		/// <summary>文字オブジェクトの作成（文字スタイル付き）</summary>
		public MText( DxfReader rRef, int handle, string layerName, string textString, float textHeight, PointF pointTextStart, string textStyle )
			: this( rRef, handle, layerName, textString, textHeight, pointTextStart )
		{
			// Without this overload the style stays empty, and WriteMTexts skips the style pair
			// when it is empty.
			this.style.Data = textStyle;
		}

		/// <summary>文字オブジェクトの作成（文字スタイルと回転角度付き）</summary>
		public MText( DxfReader rRef, int handle, string layerName, string textString, float textHeight, PointF pointTextStart, string textStyle, float angle )
			: this( rRef, handle, layerName, textString, textHeight, pointTextStart, textStyle )
		{
			// The angle is stored as given, with no unit conversion, replacing the "0" from the
			// field initializer.
			this.direction.Data = angle.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>接続データ</summary>
		public DxfValue AcDbMText
		{
			get
			{
				return acDbMText;
			}
		}

		/// <summary>挿入点X</summary>
		public DxfValue X1
		{
			get
			{
				return x1;
			}
		}

		/// <summary>挿入点Y</summary>
		public DxfValue Y1
		{
			get
			{
				return y1;
			}
		}

		/// <summary>挿入点Z</summary>
		public DxfValue Z1
		{
			get
			{
				return z1;
			}
		}

		/// <summary>文字高さ</summary>
		public DxfValue Height
		{
			get
			{
				return height;
			}
		}

		/// <summary>幅（単線文字では幅係数）</summary>
		public DxfValue Width
		{
			get
			{
				// No constructor fills Width, so it keeps its empty default unless a caller sets
				// its Data through this value; WriteMTexts writes it either way.
				return width;
			}
		}

		/// <summary>位置合わせ</summary>
		public DxfValue Attach
		{
			get
			{
				return attach;
			}
		}

		/// <summary>回転角度</summary>
		public DxfValue Direction
		{
			get
			{
				return direction;
			}
		}

		/// <summary>文字列</summary>
		public DxfValue Text
		{
			get
			{
				return text;
			}
		}

		/// <summary>文字スタイル名</summary>
		public DxfValue Style
		{
			get
			{
				return style;
			}
		}

		/// <summary>方向X</summary>
		public DxfValue X2
		{
			get
			{
				// No constructor fills X2, Y2 or Z2; WriteMTexts emits the direction group only
				// after callers have set Data on both X2 and Y2.
				return x2;
			}
		}

		/// <summary>方向Y</summary>
		public DxfValue Y2
		{
			get
			{
				return y2;
			}
		}

		/// <summary>方向Z</summary>
		public DxfValue Z2
		{
			get
			{
				return z2;
			}
		}

		/// <summary>行間スタイル</summary>
		public DxfValue SpacingStyle
		{
			get
			{
				return spacingStyle;
			}
		}

		/// <summary>行間係数</summary>
		public DxfValue SpacingCoef
		{
			get
			{
				return spacingCoef;
			}
		}
	}
}
