/*
 * Keeps a typed list of PointEntity objects tied to a DxfReader that holds the running handle
 * counter. Add stores a point as given, while AddPoint increments the reader's Handle and builds
 * the new point with the updated value. WriteDxf writes every stored point as pairs of group-code
 * and value lines and returns how many lines it wrote.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;

namespace App.Drawing
{
	public class EntityCollection2 : CollectionBase
	{
		String m_Path = string.Empty;
		/// <summary>
		/// The owning reader; AddPoint depends on it for handle numbers, so it must be set before
		/// that call.
		/// </summary>
		DxfReader m_Dxf = null;

		/// <summary>
		/// デフォルト コンストラクタ
		/// </summary>
		/// <param name="Parent"></param>
    public EntityCollection2(DxfReader Parent)
    {
      m_Dxf = Parent;
    }

		public PointEntity this[Int32 index]
    {
        // The cast assumes every item is a PointEntity, which holds while items enter only through
        // this class's members.
        get{ return (PointEntity)List[index]; }
        set{ List[index] = value; }
    }
		/// <summary>
		/// リストオブジェクトを追加します。
		/// </summary>
    public void Add(PointEntity Value)
    {
			// 点を追加
			List.Add(Value);
    }
		/// <summary>
		/// リストオブジェクトを追加します。
		/// </summary>
    public void AddPoint(String Name, PointF Point)
    {
			// ハンドルをインクリメント
			m_Dxf.Handle++;
      // The increment runs before the read, e.g. a reader Handle of 10 becomes 11 and the new
      // point gets 11.
      int Handle = m_Dxf.Handle;

			// 点を追加
			PointEntity newPoint = new PointEntity(Handle, Name, Point);
			List.Add(newPoint);
    }
		/// <summary>
		/// リストオブジェクトを削除します。
		/// </summary>
		/// <param name="index"></param>
		public void RemoveEntity(Int32 index)
    {
			// Valid indexes run from 0 to Count - 1; with 3 items, 3 or -1 throws
			// DataFormatException carrying m_Path, which nothing in this class assigns.
			if(index > Count - 1 || index < 0)
			{
        String strMessage = StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃");
				throw (new DataFormatException(strMessage, m_Path));
			}
			else
			{
				List.RemoveAt(index);
			}
    }
		/// <summary>
		/// DXFファイルを出力します。
		/// </summary>
		/// <param name="st"></param>
		/// <returns></returns>
		public int WriteDxf(StreamWriter st)
		{
			// Counts lines written, not bytes.
			int Length = 0;

			try
			{
				// 点を出力
				for(int i=0; i<Count; i++)
				{
					// 文を出力
					PointEntity point = (PointEntity)List[i];
					st.WriteLine(StringDecoder.Decode("1"));
					st.WriteLine(StringDecoder.Decode("UŋɊ͌ѕ"));
					st.WriteLine(point.Handle.GCode);
					st.WriteLine(point.Handle.Data);
					st.WriteLine(point.AcDbEntity.GCode);
					st.WriteLine(point.AcDbEntity.Data);
					st.WriteLine(point.Layer.GCode);
					st.WriteLine(point.Layer.Data);
          // Covers the eight lines above: the entity header, handle, entity marker and layer
          // pairs.
          Length += 2*4;
          // Line type and color are written only when their data is non-empty, e.g. a point with a
          // color but no line type gives 18 lines instead of 16.
          if(point.LineType.Data != string.Empty){
            st.WriteLine(point.LineType.GCode);
            st.WriteLine(point.LineType.Data);
            Length += 2;
          }
					if(point.Color.Data != string.Empty){
            st.WriteLine(point.Color.GCode);
            st.WriteLine(point.Color.Data);
            Length += 2;
          }
					st.WriteLine(point.AcDbPoint.GCode);
					st.WriteLine(point.AcDbPoint.Data);
					st.WriteLine(point.XCoordinate.GCode);
					st.WriteLine(point.XCoordinate.Data);
					st.WriteLine(point.YCoordinate.GCode);
					st.WriteLine(point.YCoordinate.Data);
					st.WriteLine(point.ZCoordinate.GCode);
					st.WriteLine(point.ZCoordinate.Data);
          Length += 2*4;
				}

				return Length;
			}
			catch(Exception e)
			{
				// Any write failure is rethrown as ApplicationException with the original as its
				// inner exception; lines already written stay in the stream.
				throw (new ApplicationException(e.Message + "", e));
			}
		}
	}
}
