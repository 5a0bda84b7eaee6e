/*
 * Holds the common values of a DXF entity as DxfValue fields: handle, subclass marker, layer, line
 * type and color number. They sit behind getter-only properties that return the same instance on
 * every get, with no logic of their own.
 */
namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFのエンティティの共通要素を保持するクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class TableRecord
	{
		private DxfValue handle = new DxfValue( StringDecoder.Decode("4"), string.Empty );
		/// <summary>
		/// Unlike the other four fields, both constructor arguments here go through
		/// StringDecoder.Decode.
		/// </summary>
		private DxfValue acDbEntity = new DxfValue( StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode("") );
		private DxfValue layer = new DxfValue( StringDecoder.Decode("9"), string.Empty );
		private DxfValue lineType = new DxfValue( StringDecoder.Decode("7"), string.Empty );
		private DxfValue color = new DxfValue( StringDecoder.Decode("4ĳ"), string.Empty );

		/// <summary>ハンドル</summary>
		public DxfValue Handle
		{
			get
			{
				return handle;
			}
		}

		/// <summary>エンティティのサブクラスマーカー</summary>
		public DxfValue AcDbEntity
		{
			get
			{
				return acDbEntity;
			}
		}

		/// <summary>レイヤー名</summary>
		public DxfValue Layer
		{
			get
			{
				return layer;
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

		/// <summary>色番号</summary>
		public DxfValue Color
		{
			get
			{
				return color;
			}
		}
	}
}
