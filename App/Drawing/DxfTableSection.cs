/*
 * Holds a DXF TABLES section as the inherited Data list of DxfValue code and value pairs, and
 * reads it into record objects or writes it back out. ReadTables walks the pairs, switches
 * _SectionType whenever a pair names a known table, and builds StyleRecord, Linetype and Layer2
 * objects for the block-record, line-type and layer tables. WriteTables writes the same pairs back
 * unchanged between section header and footer lines. In the block-record table it also inserts the
 * block records of the owning drawing's dimension blocks, and it returns the number of lines
 * written. _SectionType is shared by both methods and is not reset by either.
 */
using System;
using System.Collections;
using System.IO;

namespace App.Drawing
{
	/// <summary>
	/// ＤＸＦのテーブル・セクションクラス
	/// </summary>
	/// <remarks></remarks>
	public class DxfTableSection : ReportData
	{
		/// <summary>
		/// Dimension blocks of the owning drawing; WriteTables uses them to add extra block
		/// records.
		/// </summary>
		private BlockCollection _Dimensions;
		/// <summary>
		/// Keeps the last table kind between calls, so a later ReadTables or WriteTables begins in
		/// whatever table the previous call ended in.
		/// </summary>
		private DxfTableKind _SectionType = DxfTableKind.Neutral;
		private ArrayList _BlockRecord = new ArrayList();
		private ArrayList _LineType = new ArrayList();
		private ArrayList _Layer = new ArrayList();

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="OwnerDrawing">親の図面クラス</param>
		/// <remarks></remarks>
		public DxfTableSection(DxfReader OwnerDrawing)
		{
			// OwnerDrawing.Blocks must already exist when this section is constructed.
			this._Dimensions = OwnerDrawing.Blocks.Dimensions;
		}
		/// <summary>
		/// ブロックレコードプロパティの取得及び設定
		/// </summary>
		public ArrayList BlockRecord
		{
			get { return this._BlockRecord; }
			set { this._BlockRecord = value; }
		}
		/// <summary>
		/// 線種プロパティの取得及び設定
		/// </summary>
		public ArrayList LineType
		{
			get { return this._LineType; }
			set { this._LineType = value; }
		}
		/// <summary>
		/// レイヤープロパティの取得及び設定
		/// </summary>
		public ArrayList Layer
		{
			get { return this._Layer; }
			set { this._Layer = value; }
		}
		/// <summary>
		/// 読込処理を行う。
		/// </summary>
		public void ReadTables()
		{
			String gCode = String.Empty;
			String tempData = String.Empty;
			// Index of the record being filled; reset to -1 when a table name is seen, so the
			// first new record's increment makes it 0.
			Int32 recordIndex = 0;
			// True while the pairs that follow belong to a started record; field codes are ignored
			// while it is false.
			Boolean current = false;
			#region "事前処理"
			this._LineType.Clear();
			// Only these two lists are cleared, so block records from an earlier ReadTables call
			// stay in _BlockRecord.
			this._Layer.Clear();
			#endregion
			#region "コード別処理"
			for (Int32 i = 0; i < Data.Count; i++)
			{
				gCode = ((DxfValue)Data[i]).GCode;
				tempData = ((DxfValue)Data[i]).Data;
				if (gCode == StringDecoder.Decode("3"))
				{
					// Table names are upper-cased before comparison, and a name that matches
					// nothing leaves the previous table kind in force.
					String tableName = tempData.ToUpper();
					if (tableName == StringDecoder.Decode("DŔɓ͋х")) { _SectionType = DxfTableKind.ApplicationId; recordIndex = -1; }
					else if (tableName == "BLOCK_RECORD") { _SectionType = DxfTableKind.BlockRecord; recordIndex = -1; }
					else if (tableName == StringDecoder.Decode("LŎɋ͖ѐ՚َ݄")) { _SectionType = DxfTableKind.DimensionStyle; recordIndex = -1; }
					else if (tableName == StringDecoder.Decode("IŐɚ͒ф")) { _SectionType = DxfTableKind.LineType; recordIndex = -1; }
					else if (tableName == StringDecoder.Decode("IŅɚ͇ѓ")) { _SectionType = DxfTableKind.Layer; recordIndex = -1; }
					else if (tableName == StringDecoder.Decode("VŐɚ͎ф")) { _SectionType = DxfTableKind.Style; recordIndex = -1; }
					else if (tableName == StringDecoder.Decode("VŁɒ")) { _SectionType = DxfTableKind.Ucs; recordIndex = -1; }
					else if (tableName == StringDecoder.Decode("RŊɇ͖")) { _SectionType = DxfTableKind.View; recordIndex = -1; }
					else if (tableName == StringDecoder.Decode("SŔɌ͐ѕ")) { _SectionType = DxfTableKind.ViewPort; recordIndex = -1; }
				}
				else
				{
					// A pair with this code and an empty value ends the current record, and the
					// block-record case below may immediately start a new one.
					if ((gCode == StringDecoder.Decode("1")) && ((tempData == String.Empty)))
					{
						current = false;
					}
				}
				switch (this._SectionType)
				{
					#region "ブロックレコード"
					// For example, the pairs (start code, empty), (Decode("4"), h), (Decode("3"),
					// n) add one StyleRecord at index 0 and set its Handle to h and its Name to n.
					case DxfTableKind.BlockRecord:
						if ((gCode == StringDecoder.Decode("1")) && (tempData == ""))
						{
							this._BlockRecord.Add(new StyleRecord());
							recordIndex++;
							current = true;
						}
						else if (current)
						{
							if (gCode == StringDecoder.Decode("4"))
							{
								((StyleRecord)_BlockRecord[recordIndex]).Handle.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("3"))
							{
								((StyleRecord)_BlockRecord[recordIndex]).Name.Data = tempData;
							}
						}
						break;
					#endregion
					#region "寸法スタイル"
					case DxfTableKind.DimensionStyle:
						break;
					#endregion
					#region "線種"
					case DxfTableKind.LineType:
						// A line-type record starts when the value equals the same string used to
						// recognize the line-type table name.
						if ((gCode == StringDecoder.Decode("1")) && (tempData == StringDecoder.Decode("IŐɚ͒ф")))
						{
							this._LineType.Add(new Linetype());
							recordIndex++;
							current = true;
						}
						else if (current)
						{
							// Handle, Name, Description, item count and total length keep the last
							// value seen, while the dash-length and type codes append one DxfValue
							// per occurrence.
							if (gCode == StringDecoder.Decode("4"))
							{
								((Linetype)_LineType[recordIndex]).Handle.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("3"))
							{
								((Linetype)_LineType[recordIndex]).Name.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("2"))
							{
								((Linetype)_LineType[recordIndex]).Description.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("5Ĳ"))
							{
								((Linetype)_LineType[recordIndex]).NofItems.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("6ı"))
							{
								((Linetype)_LineType[recordIndex]).TotalLength.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("6ĸ"))
							{
								((Linetype)_LineType[recordIndex]).DashLength.Add(new DxfValue(gCode, tempData));
							}
							else if (gCode == StringDecoder.Decode("5ĵ"))
							{
								((Linetype)_LineType[recordIndex]).Type.Add(new DxfValue(gCode, tempData));
							}
						}
						break;
					#endregion
					#region "レイヤー"
					// Layer records start the same way as line types; tables with no case here,
					// such as styles and views, produce no objects.
					case DxfTableKind.Layer:
						if ((gCode == StringDecoder.Decode("1")) && (tempData == StringDecoder.Decode("IŅɚ͇ѓ")))
						{
							this._Layer.Add(new Layer2());
							recordIndex++;
							current = true;
						}
						else if (current)
						{
							if (gCode == StringDecoder.Decode("4"))
							{
								((Layer2)_Layer[recordIndex]).Handle.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("3"))
							{
								((Layer2)_Layer[recordIndex]).Name.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("4ĳ"))
							{
								((Layer2)_Layer[recordIndex]).Color.Data = tempData;
							}
							else if (gCode == StringDecoder.Decode("7"))
							{
								((Layer2)_Layer[recordIndex]).LineType.Data = tempData;
							}
						}
						break;
					#endregion
				}
			}
			#endregion
		}
		/// <summary>
		/// 書出処理を行う。
		/// </summary>
		/// <param name="osw"></param>
		/// <returns></returns>
		public Int32 WriteTables(StreamWriter osw)
		{
			// Counts the text lines written, two per pair; the four header lines are counted at
			// 453.
			Int32 lineNo = 0;
			try
			{
				String gCode;
				String treatData;
				osw.WriteLine(StringDecoder.Decode("1"));
				osw.WriteLine("SECTION");
				osw.WriteLine(StringDecoder.Decode("3"));
				osw.WriteLine("TABLES");
				lineNo = 4;
				#region "コード別処理"
				for (Int32 i = 0; i < Data.Count; i++)
				{
					gCode = ((DxfValue)Data[i]).GCode;
					treatData = ((DxfValue)Data[i]).Data;
					// Unlike ReadTables, table names are compared without upper-casing, so only an
					// exact-case match switches the table kind.
					if (gCode == StringDecoder.Decode("3"))
					{
						if (treatData == StringDecoder.Decode("DŔɓ͋х")) { _SectionType = DxfTableKind.ApplicationId; }
						else if (treatData == "BLOCK_RECORD") { _SectionType = DxfTableKind.BlockRecord; }
						else if (treatData == StringDecoder.Decode("LŎɋ͖ѐ՚َ݄")) { _SectionType = DxfTableKind.DimensionStyle; }
						else if (treatData == StringDecoder.Decode("IŐɚ͒ф")) { _SectionType = DxfTableKind.LineType; }
						else if (treatData == StringDecoder.Decode("IŅɚ͇ѓ")) { _SectionType = DxfTableKind.Layer; }
						else if (treatData == StringDecoder.Decode("VŐɚ͎ф")) { _SectionType = DxfTableKind.Style; }
						else if (treatData == StringDecoder.Decode("VŁɒ")) { _SectionType = DxfTableKind.Ucs; }
						else if (treatData == StringDecoder.Decode("RŊɇ͖")) { _SectionType = DxfTableKind.View; }
						else if (treatData == StringDecoder.Decode("SŔɌ͐ѕ")) { _SectionType = DxfTableKind.ViewPort; }
					}
					// Each block-record pair with the start code and an empty value triggers a
					// call, so the dimension block records are written ahead of that pair each
					// time it occurs.
					if(_SectionType == DxfTableKind.BlockRecord)
					{
						if (gCode == StringDecoder.Decode("1") && treatData == "")
						{
							if (this._Dimensions.Count > 0)
							{
								// WriteBlockRecords reports how many lines it wrote, and that
								// count is added to the running total.
								lineNo = lineNo + this._Dimensions.WriteBlockRecords(osw);
							}
						}
					}
					// Every pair is written back unchanged, including pairs from tables that
					// ReadTables ignores.
					osw.WriteLine(gCode);
					osw.WriteLine(treatData);
					lineNo = lineNo + 2;
				}
				osw.WriteLine(StringDecoder.Decode("1"));
				osw.WriteLine("ENDSEC");
				lineNo = lineNo + 2;
				#endregion
				return lineNo;
			}
			catch (Exception ex)
			{
				// Any failure is rethrown as ApplicationException with the original as its inner
				// exception, and the partial line count is lost.
				throw new ApplicationException(ex.Message + " ", ex);
			}
		}
		#endregion

		/// <summary>
		/// テーブルの種類
		/// </summary>
		private enum DxfTableKind : int
		{
			/// <summary>
			/// Neutral is the starting kind before any table name has been seen, and no switch case
			/// handles it.
			/// </summary>
			Neutral = 0,
			ApplicationId = 1,
			BlockRecord = 2,
			DimensionStyle = 3,
			LineType = 4,
			Layer = 5,
			Style = 6,
			Ucs = 7,
			View = 8,
			ViewPort = 9,
		}
	}
}
