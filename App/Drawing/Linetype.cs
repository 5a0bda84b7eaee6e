/*
 * Holds one DXF line type table record: four DxfValue fields for name, description, element count
 * and total pattern length, plus two ArrayLists of per-element lengths and types. The properties
 * return the same instances on every call and have no setters, so the lists are filled in place.
 */
using System.Collections;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFの線種テーブルレコードのクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class Linetype : DxfObject
	{
		private DxfValue name = new DxfValue( StringDecoder.Decode("3"), string.Empty );
		private DxfValue description = new DxfValue( StringDecoder.Decode("2"), string.Empty );
		private DxfValue nofItems = new DxfValue( StringDecoder.Decode("5Ĳ"), string.Empty );
		private DxfValue totalLength = new DxfValue( StringDecoder.Decode("6ı"), string.Empty );
		/// <summary>
		/// Both lists start empty; nothing in this class ties their lengths to each other or to
		/// NofItems, so whoever fills them keeps those in step.
		/// </summary>
		private ArrayList dashLength = new ArrayList();
		private ArrayList type = new ArrayList();

		/// <summary>線種名</summary>
		public DxfValue Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>説明</summary>
		public DxfValue Description
		{
			get
			{
				return description;
			}
		}

		/// <summary>要素の数</summary>
		public DxfValue NofItems
		{
			get
			{
				return nofItems;
			}
		}

		/// <summary>パターン全体の長さ</summary>
		public DxfValue TotalLength
		{
			get
			{
				return totalLength;
			}
		}

		/// <summary>要素ごとの長さ(DxfValueのリスト)</summary>
		public ArrayList DashLength
		{
			get
			{
				return dashLength;
			}
		}

		/// <summary>要素ごとの種類(DxfValueのリスト)</summary>
		public ArrayList Type
		{
			get
			{
				return type;
			}
		}
	}
}
