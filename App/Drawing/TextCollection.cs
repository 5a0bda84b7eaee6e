/*
 * Collects MText entities that share one DxfReader and writes them out as text-entity records.
 * Each Add increments the reader's Handle before building the entity, so the counter is shared
 * state and each entity gets the value it held right after that increment. WriteTexts emits each
 * entity as group-code/value line pairs in a fixed order, skips optional pairs whose value is
 * empty, and returns the number of lines written.
 */
using System;
using System.IO;
using System.Drawing;
using System.Globalization;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>単線文字エンティティのリストのクラス(CollectionBase)</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class TextCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The shared reader whose Handle counter numbers new entities; a null reader makes every
		/// Add throw NullReferenceException.
		/// </summary>
		DxfReader Datas = null;

		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public TextCollection( DxfReader rRef )
		{
			Datas = rRef;
		}

		/// <summary>単線文字エンティティを追加する</summary>
		public void Add(
			string layerName,
			string textString,
			float textHeight,
			PointF pointTextStart,
			string textStyle)
		{
			// Increment, then read: if Handle is 41, the entity gets 42 and the reader keeps 42.
			Datas.Handle = Datas.Handle + 1;
			List.Add( new MText( Datas, Datas.Handle, layerName, textString, textHeight, pointTextStart, textStyle ) );
		}

		/// <summary>単線文字エンティティを追加する（回転角度付き）</summary>
		public void Add(
			string layerName,
			string textString,
			float textHeight,
			PointF pointTextStart,
			string textStyle,
			float angle)
		{
			Datas.Handle = Datas.Handle + 1;
			List.Add( new MText( Datas, Datas.Handle, layerName, textString, textHeight, pointTextStart, textStyle, angle ) );
		}

		/// <summary>単線文字エンティティを追加する（幅係数と回転角度付き）</summary>
		public void Add(
			string layerName,
			string textString,
			float textHeight,
			float widthFactor,
			PointF pointTextStart,
			string textStyle,
			float angle)
		{
			Datas.Handle = Datas.Handle + 1;
			MText nText = new MText( Datas, Datas.Handle, layerName, textString, textHeight, pointTextStart, textStyle, angle );
			// Formats with the invariant culture so that 0.8 is written as "0.8" even under a
			// culture that uses a decimal comma.
			nText.Width.Data = widthFactor.ToString(CultureInfo.InvariantCulture);
			List.Add( nText );
		}

		/// <summary>単線文字エンティティのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteTexts( StreamWriter file )
		{
			// Counts lines, not entities. Each entity writes 22 fixed lines plus two for each
			// non-empty line type, colour, width and style, so between 22 and 30 lines.
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				for( int i = 0; i < Count; i++ )
				{
					MText nText = ( MText ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( "TEXT" );
					file.WriteLine( nText.Handle.GCode );
					file.WriteLine( nText.Handle.Data );
					file.WriteLine( nText.AcDbEntity.GCode );
					file.WriteLine( nText.AcDbEntity.Data );
					file.WriteLine( nText.Layer.GCode );
					file.WriteLine( nText.Layer.Data );
					SaveLine += 8;

					// Optional pairs are written only when their value is non-empty, which keeps
					// absent properties out of the output.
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
					file.WriteLine( nText.Text.GCode );
					file.WriteLine( nText.Text.Data );
					file.WriteLine( nText.Direction.GCode );
					file.WriteLine( nText.Direction.Data );
					SaveLine += 14;
					if( nText.Width.Data != string.Empty )
					{
						file.WriteLine( nText.Width.GCode );
						file.WriteLine( nText.Width.Data );
						SaveLine += 2;
					}
					if( nText.Style.Data != string.Empty )
					{
						file.WriteLine( nText.Style.GCode );
						file.WriteLine( nText.Style.Data );
						SaveLine += 2;
					}
				}
				return SaveLine;
			}
			catch( Exception e )
			{
				// Wraps any failure, including I/O errors, in an ApplicationException with the
				// original as the inner exception; lines already written stay in the stream.
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
