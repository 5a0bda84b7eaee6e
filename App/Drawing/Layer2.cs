/*
 * Holds one DXF layer table record as three DxfValue fields: name, color number and line type
 * name. Each getter-only property returns the same field instance on every call and has no setter,
 * so the fields themselves are never replaced.
 */
namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFの画層テーブルレコードのクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class Layer2 : DxfObject
	{
		/// <summary>
		/// Each field starts as a DxfValue built from a text passed through StringDecoder.Decode
		/// and an empty string.
		/// </summary>
		private DxfValue name = new DxfValue( StringDecoder.Decode("3"), string.Empty );
		private DxfValue color = new DxfValue( StringDecoder.Decode("4ĳ"), string.Empty );
		private DxfValue lineType = new DxfValue( StringDecoder.Decode("7"), string.Empty );

		/// <summary>レイヤー名</summary>
		public DxfValue Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>色番号</summary>
		public DxfValue Color
		{
			get
			{
				return color;
			}
		}

		/// <summary>線種名</summary>
		public DxfValue LineType
		{
			get
			{
				return lineType;
			}
		}
	}
}
