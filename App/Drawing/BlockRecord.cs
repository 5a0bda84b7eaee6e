/*
 * Holds the group-code and value pairs that describe one block definition in a DXF drawing, from
 * its start entry through its end marker. Each field is a DxfValue built from a decoded group code
 * and a default value. Callers read the pairs through properties, and only the handle, end handle,
 * layer, name and external-reference path can be replaced. Setting Name also copies its data into
 * Name2nd, so the two name entries agree whenever the name is set through that property.
 */
using System.Windows.Forms;

namespace App.Drawing
{
	public class BlockRecord
	{
    /// <summary>
    /// Read-only properties return these same objects, so a caller can change a pair's Data but
    /// never swap in a different pair.
    /// </summary>
    DxfValue m_BlockHandle = new DxfValue(StringDecoder.Decode("4"),string.Empty);
    DxfValue m_AcDbEntity = new DxfValue(StringDecoder.Decode("2Ĳȱ"),StringDecoder.Decode(""));
    DxfValue m_Layer = new DxfValue(StringDecoder.Decode("9"),string.Empty);
    DxfValue m_AcDbBlockBegin = new DxfValue(StringDecoder.Decode("2Ĳȱ"),StringDecoder.Decode(""));
    DxfValue m_Name = new DxfValue(StringDecoder.Decode("3"),string.Empty);
    DxfValue m_Flag = new DxfValue(StringDecoder.Decode("5ı"),StringDecoder.Decode("0"));
    /// <summary>
    /// X, Y and Z each have their own group code but start from the same decoded default value.
    /// </summary>
    DxfValue m_X = new DxfValue(StringDecoder.Decode("3ı"),StringDecoder.Decode("3Ĭȱ"));
    DxfValue m_Y = new DxfValue(StringDecoder.Decode("0ı"),StringDecoder.Decode("3Ĭȱ"));
    DxfValue m_Z = new DxfValue(StringDecoder.Decode("1ı"),StringDecoder.Decode("3Ĭȱ"));
    DxfValue m_Name2nd = new DxfValue(StringDecoder.Decode("2"),string.Empty);
    /// <summary>
    /// The external-reference path starts empty until a caller assigns one.
    /// </summary>
    DxfValue m_Xref = new DxfValue(StringDecoder.Decode("0"),string.Empty);
    DxfValue m_EndBlock = new DxfValue(StringDecoder.Decode("1"),StringDecoder.Decode(""));
    /// <summary>
    /// This pair is kept apart from m_BlockHandle, so replacing one handle leaves the other
    /// unchanged.
    /// </summary>
    DxfValue m_EndBlockHandle = new DxfValue(StringDecoder.Decode("4"),string.Empty);
    DxfValue m_AcDbBlockEnd = new DxfValue(StringDecoder.Decode("2Ĳȱ"),StringDecoder.Decode(""));

		/// <summary>
		/// デフォルト コンストラクタ
		/// </summary>
		public BlockRecord()
		{
		}

    /// <summary>
    /// 図形ブロック定義ハンドルを取得または設定します。
    /// </summary>
    public DxfValue BlockHandle
    {
        get{return m_BlockHandle;}
        set{m_BlockHandle = value;}
    }

    /// <summary>
    /// エンティティを取得します。
    /// </summary>
    public DxfValue AcDbEntity
    {
        get{return m_AcDbEntity;}
    }

    /// <summary>
    /// レイヤー名を取得または設定します。
    /// </summary>
    public DxfValue Layer
    {
        get{return m_Layer;}
        set{m_Layer = value;}
    }

    /// <summary>
    /// 図形ブロック定義を取得します。
    /// </summary>
    public DxfValue AcDbBlockBegin
    {
        get{return m_AcDbBlockBegin;}
    }

    /// <summary>
    /// ブロック名を取得または設定します。
    /// </summary>
    public DxfValue Name
    {
        get{return m_Name;}
        set
			{
				// The incoming object replaces m_Name, but only its Data goes into the existing
				// m_Name2nd, which keeps its own group code.
				m_Name = value;
				m_Name2nd.Data = value.Data;
			}
    }
    /// <summary>
    /// ブロック名を取得します。
    /// </summary>
    public DxfValue Name2nd
    {
        // Has no setter; its data changes only through the Name setter or by editing the returned
        // object.
        get{return m_Name2nd;}
    }

    /// <summary>
    /// 図形ブロック定義フラグを取得します。
    /// 匿名ブロックは「1」、匿名ではないブロックは「0」が設定されます。
    /// 外部参照と重なっている場合は「4」が設定されます。（どのような意味か不明）
    /// </summary>
    public DxfValue Flag
    {
        get{return m_Flag;}
    }

    /// <summary>
    /// ブロック基点Ｘ座標を取得します。
    /// </summary>
    public DxfValue X
    {
        get{return m_X;}
    }

    /// <summary>
    /// ブロック基点Ｙ座標を取得します。
    /// </summary>
    public DxfValue Y
    {
        get{return m_Y;}
    }

    /// <summary>
    /// ブロック基点Ｚ座標を取得します。
    /// </summary>
    public DxfValue Z
    {
        get{return m_Z;}
    }

    /// <summary>
    /// 外部参照パス名を取得または設定します。
    /// </summary>
    public DxfValue Xref
    {
        get{return m_Xref;}
        set{m_Xref = value;}
    }

    /// <summary>
    /// 図形ブロック定義終了。
    /// </summary>
    public DxfValue EndBlock
    {
        get{return m_EndBlock;}
    }

    /// <summary>
    /// 図形ブロック定義ハンドルを取得または設定します。
    /// </summary>
    public DxfValue EndBlockHandle
    {
        get{return m_EndBlockHandle;}
        set{m_EndBlockHandle = value;}
    }

    /// <summary>
    /// 図形ブロック定義終了。
    /// </summary>
    public DxfValue AcDbBlockEnd
    {
        get{return m_AcDbBlockEnd;}
    }
	}
}
