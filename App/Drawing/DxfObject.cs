/*
 * Holds two values shared by table records: a handle and the subclass marker of a symbol table
 * record. The handle's data starts empty and is filled in later through DxfValue.Data. Both values
 * are returned by read-only properties.
 */
namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFのテーブルレコードの共通要素を保持するクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class DxfObject
	{
		private DxfValue handle = new DxfValue( StringDecoder.Decode("4"), string.Empty );
		private DxfValue acDbSymbolTableRecord = new DxfValue( StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode("") );

		/// <summary>ハンドル</summary>
		public DxfValue Handle
		{
			get
			{
				return handle;
			}
		}

		/// <summary>テーブルレコードのサブクラスマーカー</summary>
		public DxfValue AcDbSymbolTableRecord
		{
			get
			{
				return acDbSymbolTableRecord;
			}
		}
	}
}
