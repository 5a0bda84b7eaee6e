/*
 * Gathers the contents of the entity section and writes them as one block. The constructor builds
 * the line, circle, arc and text lists on the given reader, so they share its handle counter. It
 * takes the dimension list from the reader's Blocks. WriteSection emits the section header and any
 * loose values in the inherited Data list. It then writes lines, circles, arcs, texts and
 * dimensions in that fixed order, and finally the closing marker.
 */
using System;
using System.IO;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>エンティティセクションクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class EntitySection : ReportData
	{
		private DxfLineCollection lines;
		private DxfCircleCollection circles;
		private DxfArcCollection arcs;
		private TextCollection texts;
		private BlockCollection dimensions;

		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public EntitySection( DxfReader rRef )
		{
			lines = new DxfLineCollection( rRef );
			circles = new DxfCircleCollection( rRef );
			arcs = new DxfArcCollection( rRef );
			texts = new TextCollection( rRef );
			// rRef.Blocks must already be set when this constructor runs, because it is
			// dereferenced here.
			dimensions = rRef.Blocks.Dimensions;
		}

		/// <summary>直線エンティティのリスト</summary>
		public DxfLineCollection Lines
		{
			get
			{
				return lines;
			}
		}

		/// <summary>円エンティティのリスト</summary>
		public DxfCircleCollection Circles
		{
			get
			{
				return circles;
			}
		}

		/// <summary>円弧エンティティのリスト</summary>
		public DxfArcCollection Arcs
		{
			get
			{
				return arcs;
			}
		}

		/// <summary>文字エンティティのリスト</summary>
		public TextCollection Texts
		{
			get
			{
				return texts;
			}
		}

		/// <summary>エンティティセクションをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		/// <returns>出力行数を表す値</returns>
		public int WriteSection( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				file.WriteLine( StringDecoder.Decode("1") );
				file.WriteLine( "SECTION" );
				file.WriteLine( StringDecoder.Decode("3") );
				file.WriteLine( "ENTITIES" );
				// The total is 4 header lines, plus 2 per Data entry, plus each writer's own
				// count, plus 2 closing lines. For example, 3 Data entries and one line entity
				// with no optional pairs (22 lines) give 4 + 6 + 22 + 2 = 34 when the other
				// writers report 0.
				SaveLine = 4;

				for( int i = 0; i < Data.Count; i++ )
				{
					string gCode = ( ( DxfValue ) Data[i] ).GCode;
					string data = ( ( DxfValue ) Data[i] ).Data;
					file.WriteLine( gCode );
					file.WriteLine( data );
					SaveLine += 2;
				}
				// The entity order written here is fixed, so reordering these calls changes the
				// order of entities in the output.
				SaveLine += lines.WriteLines( file );
				SaveLine += circles.WriteCircles( file );
				SaveLine += arcs.WriteArcs( file );
				SaveLine += texts.WriteTexts( file );
				SaveLine += dimensions.WriteDimensions( file );

				file.WriteLine( StringDecoder.Decode("1") );
				file.WriteLine( "ENDSEC" );
				SaveLine += 2;
				return SaveLine;
			}
			catch( Exception e )
			{
				// A failure in any writer, including the nested ones, is rethrown as
				// ApplicationException, with the original as the inner exception.
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
