/*
 * Holds one polyline record as DxfValue entries, each built from a code string and a data string,
 * together with a VertexList and flag values. The start point is stored as X, Y and Z strings
 * written with the invariant culture. Point converts between those strings and a PointF. The
 * constructor and the Point setter both fill Z with the same fixed value.
 */
using System;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Globalization;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>ポリラインクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class Polyline2 : TableRecord
	{
		/// <summary>
		/// This is passed as the second argument of the exception that Point throws.
		/// </summary>
		string SourceFile = "Dxf.cs";

		/// <summary>接続データ</summary>
		private DxfValue attachPointAcDbline = new DxfValue(StringDecoder.Decode("2Ĳȱ"), "AcDbPolyline" );
		/// <summary>座標点X</summary>
		private DxfValue x = new DxfValue(StringDecoder.Decode("3ı"), String.Empty );
		/// <summary>座標点Y</summary>
		private DxfValue y = new DxfValue(StringDecoder.Decode("0ı"), String.Empty );
		/// <summary>座標点Z</summary>
		private DxfValue z = new DxfValue(StringDecoder.Decode("1ı"), String.Empty );

		/// <summary>頂点フラグ</summary>
		private DxfValue vertexFlag = new DxfValue(StringDecoder.Decode("4ķ"), StringDecoder.Decode("0") );
		private VertexList vertexes = new VertexList();

		/// <summary>フラグ</summary>
		private DxfValue polylineFlag = new DxfValue( StringDecoder.Decode("5ı"), String.Empty );

		private DxfValue extendedValue1 = new DxfValue( StringDecoder.Decode("6ı"), String.Empty );
		private DxfValue extendedValue2 = new DxfValue( StringDecoder.Decode("6İ"), String.Empty );
		private DxfValue extendedValue3 = new DxfValue( StringDecoder.Decode("5İ"), String.Empty );
		private DxfValue extendedValue4 = new DxfValue( StringDecoder.Decode("5ĳ"), String.Empty );
		private DxfValue extendedValue5 = new DxfValue( StringDecoder.Decode("5Ĳ"), String.Empty );
		private DxfValue extendedValue6 = new DxfValue( StringDecoder.Decode("5ĵ"), String.Empty );
		private DxfValue extendedValue7 = new DxfValue( StringDecoder.Decode("5Ĵ"), String.Empty );

		/// <summary> ポリラインオブジェクトの作成</summary>
		public Polyline2()
		{
		}

		/// <summary> ポリラインオブジェクトの作成</summary>
		/// <param name="handle">ハンドル値を表す文字列</param>
		/// <param name="layerName">レイヤー名</param>
		/// <param name="point">基準点</param>
		/// <param name="vertexes">頂点のリスト</param>
		public Polyline2( string handle, 
			string layerName, 
			PointF point, 
			VertexList vertexes)
		{
			this.Handle.Data = handle;
			this.Layer.Data = layerName;
			// The invariant culture keeps a period as the decimal separator, so X 1.5 is stored as
			// "1.5" even under a culture that would write "1,5".
			this.X.Data = point.X.ToString(CultureInfo.InvariantCulture);
            this.Y.Data = point.Y.ToString(CultureInfo.InvariantCulture);
			this.Z.Data = StringDecoder.Decode("3Ĭȱ");
			// The given list itself is stored, not a copy.
			this.vertexes = vertexes;
		}

		/// <summary>始点座標X</summary>
		public DxfValue X
		{
			get
			{
				return this.x;
			}
			set
			{
				this.x = value;
			}
		}
		/// <summary>始点座標Y</summary>
		public DxfValue Y
		{
			get
			{
				return this.y;
			}
			set
			{
				this.y = value;
			}
		}
		/// <summary>始点座標Z</summary>
		public DxfValue Z
		{
			get
			{
				return this.z;
			}
			set
			{
				this.z = value;
			}
		}

		/// <summary>
		/// 始点座標点(X,Y)
		/// </summary>
		public PointF Point
		{
			get
			{
                // Both strings must pass Visual Basic's IsNumeric check before conversion, or
                // PropertyValueException is thrown. Empty X or Y data fails this check, as in a
                // record built with the parameterless constructor and never given a point.
                if (Information.IsNumeric(this.x.Data) == false || Information.IsNumeric(this.y.Data) == false) throw new PropertyValueException(StringDecoder.Decode("庭欐蠥墝㑊琤咽㝤㡛㤃"), SourceFile);
                return new PointF(System.Convert.ToSingle(this.x.Data, CultureInfo.InvariantCulture), System.Convert.ToSingle(this.y.Data, CultureInfo.InvariantCulture));
			}
			set
			{
				// The data of the existing DxfValue objects is overwritten, so code holding X, Y
				// or Z sees the new strings. Z is reset on every write.
				this.x.Data = value.X.ToString(CultureInfo.InvariantCulture);
				this.y.Data = value.Y.ToString(CultureInfo.InvariantCulture);
				this.z.Data = StringDecoder.Decode("3Ĭȱ");
			}
		}
        /// <summary>頂点のリスト</summary>
        public VertexList Vertexes
        {
            get
            {
                return this.vertexes;
            }
            set
            {
                // The reference is replaced, so later edits to the old list no longer affect this
                // record.
                this.vertexes = value;
            }
        }

        /// <summary>頂点フラグ</summary>
        public DxfValue VertexFlag
        {
            get
            {
                return this.vertexFlag;
            }
        }
        /// <summary>ポリラインのフラグ</summary>
        public DxfValue PolylineFlag
        {
            get
            {
                return this.polylineFlag;
            }
            set
            {
                this.polylineFlag = value;
            }
        }
	}
}
