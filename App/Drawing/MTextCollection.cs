/*
 * Keeps an ordered list of MText entities for one drawing and writes them out in DXF group-code
 * form. The Add overloads that take raw values get each entity handle from the shared DxfReader by
 * incrementing its Handle counter first, and they pass the reader on so that the text height is
 * scaled. WriteMTexts walks the list in insertion order, writes each entity's group-code and data
 * lines, and returns how many lines it wrote.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>マルチテキストエンティティのリストのクラス(CollectionBase)</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class MTextCollection :  System.Collections.CollectionBase 
	{
		/// <summary>
		/// Used only as the source name in the exception thrown by RemoveItem.
		/// </summary>
		string SourceFile = "Entitys.cs";

		/// <summary>
		/// The shared reader that supplies the handle counter and the scale. It is set once in the
		/// constructor and must be non-null before the value-taking Add overloads run.
		/// </summary>
		DxfReader Datas = null;
		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public MTextCollection( DxfReader rRef ) 
		{ 
			Datas = rRef;
		}

		/// <summary>マルチテキストエンティティのリスト(CollectionBase)のインデックス</summary>
		public MText this [ int Index ]
		{
			get 
			{
				// The stored object is cast back to MText; an index outside 0 to Count-1 throws
				// from the underlying list.
				return ( MText ) List[ Index ];
			}
			set 
			{ 
				List[ Index ] = value; 
			}
		}
		/// <summary>マルチテキストエンティティのリスト(CollectionBase)にマルチテキストエンティティを追加する</summary>
		///<param name="mText">マルチテキスト</param>
		public void Add( MText mText )
		{			
			List.Add( mText );
		}

		/// <summary>マルチテキストエンティティのリスト(CollectionBase)にマルチテキストエンティティを追加する</summary>
		public void Add(
			string text,
			string attach,
			float textHeight,
			PointF pointTextStart)
		{
			// The counter is raised before it is read, so a reader at 10 gives this entity 11 and
			// leaves 11 as the last handle used.
			Datas.Handle = Datas.Handle + 1;
			int Handle = Datas.Handle;

			MText nText = new MText( Datas, Handle, text, attach, textHeight, pointTextStart );

			List.Add( nText );
		}

		/// <summary>マルチテキストエンティティのリスト(CollectionBase)にマルチテキストエンティティを追加する</summary>
		public void Add(
			string text,
			string attach,
			float textHeight,
			PointF pointTextStart,
			string textStyle)
		{
			Datas.Handle = Datas.Handle + 1;
			int Handle = Datas.Handle;

			MText nText = new MText( Datas, Handle, text, attach, textHeight, pointTextStart, textStyle );

			List.Add( nText );
		}

		/// <summary>マルチテキストエンティティのリスト(CollectionBase)にマルチテキストエンティティを追加する</summary>
		public void Add(
			string text,
			string attach,
			float textHeight,
			PointF pointTextStart,
			string textStyle,
			float textWidth)
		{
			Datas.Handle = Datas.Handle + 1;
			int Handle = Datas.Handle;

			MText nText = new MText( Datas, Handle, text, attach, textHeight, pointTextStart, textStyle, textWidth );

			List.Add( nText );
		}

		/// <summary>マルチテキストエンティティのリスト(CollectionBase)から要素を削除する</summary>
		/// <param name="index">インデックス</param>
		public void RemoveItem( int index )
		{
			// With Count 3 the valid indexes are 0 to 2; anything else raises DataFormatException
			// tagged with SourceFile instead of the list's own out-of-range error.
			if( index > Count - 1 || index < 0 )
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), SourceFile);
			List.RemoveAt( index );
		}

		/// <summary>マルチテキストエンティティのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteMTexts( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする

			try
			{
				for( int i = 0; i < Count; i++ )
				{
					MText nText = ( MText ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( StringDecoder.Decode("HŐɆ͚ѕ") );
					file.WriteLine( nText.Handle.GCode );
					file.WriteLine( nText.Handle.Data );
					file.WriteLine( nText.AcDbEntity.GCode );
					file.WriteLine( nText.AcDbEntity.Data );
					file.WriteLine( nText.Layer.GCode );
					file.WriteLine( nText.Layer.Data );
					SaveLine += 8;

					// Line type and color are optional: when Data is empty the pair is skipped and
					// its two lines are not counted.
					if( nText.LineType.Data != string.Empty )
					{
						file.WriteLine( nText.LineType.GCode );
						file.WriteLine( nText.LineType.Data );
						SaveLine += 2;
					}
					if( nText.Color.Data != string.Empty )
					{
						file.WriteLine( nText.Color.GCode );
						file.WriteLine( nText.Color.Data );
						SaveLine += 2;
					}
					file.WriteLine( nText.AcDbMText.GCode );
					file.WriteLine( nText.AcDbMText.Data );
					file.WriteLine( nText.X1.GCode );
					file.WriteLine( nText.X1.Data );
					file.WriteLine( nText.Y1.GCode );
					file.WriteLine( nText.Y1.Data );
					file.WriteLine( nText.Z1.GCode );
					file.WriteLine( nText.Z1.Data );
					file.WriteLine( nText.Height.GCode );
					file.WriteLine( nText.Height.Data );
					file.WriteLine( nText.Width.GCode );
					file.WriteLine( nText.Width.Data );
					file.WriteLine( nText.Attach.GCode );
					file.WriteLine( nText.Attach.Data );
					file.WriteLine( nText.Direction.GCode );
					file.WriteLine( nText.Direction.Data );
					file.WriteLine( nText.Text.GCode );
					file.WriteLine( nText.Text.Data );
					// The fixed block above is 18 lines, nine code/data pairs from the subclass
					// marker through the text string. Each entity therefore yields at least 8 + 18
					// + 4 = 30 lines, and 42 with line type, color, style and direction all set.
					SaveLine += 18;
					if( nText.Style.Data != string.Empty )
					{
						file.WriteLine( nText.Style.GCode );
						file.WriteLine( nText.Style.Data );
						SaveLine += 2;
					}
					// The group is written only when both X2 and Y2 have data; Z2 goes with them
					// even if its own Data is empty, and the three pairs count as 6 lines.
					if( nText.X2.Data != string.Empty && nText.Y2.Data != string.Empty )
					{
						file.WriteLine( nText.X2.GCode );
						file.WriteLine( nText.X2.Data );
						file.WriteLine( nText.Y2.GCode );
						file.WriteLine( nText.Y2.Data );
						file.WriteLine( nText.Z2.GCode );
						file.WriteLine( nText.Z2.Data );
						SaveLine += 6;
					}
					file.WriteLine( nText.SpacingStyle.GCode );
					file.WriteLine( nText.SpacingStyle.Data );
					file.WriteLine( nText.SpacingCoef.GCode );
					file.WriteLine( nText.SpacingCoef.Data );
					SaveLine += 4;
				}
				// The count matches the lines actually written: two entities where only one has a
				// style give 30 + 32 = 62.
				return SaveLine;
			}
			catch( Exception e )
			{
				// Any write failure is rethrown as ApplicationException with the same message and
				// the original as inner exception; lines already written stay in the stream.
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
