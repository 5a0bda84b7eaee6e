/*
 * Collects line entities and writes them out as pairs of lines, each a group code and then its
 * value. The three AddLine overloads differ only in which of linetype and colour they pass on.
 * Each one first advances the Handle counter on the shared DxfReader and stamps the new line with
 * the advanced value. WriteLines emits the lines in insertion order and returns the number of text
 * lines written, so EntitySection can total them.
 */
using System;
using System.IO;
using System.Drawing;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFの直線エンティティのリストのクラス(CollectionBase)</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class DxfLineCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// This is the reader whose Handle counter is advanced on each add. It must be non-null
		/// before any AddLine call.
		/// </summary>
		DxfReader Datas = null;

		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public DxfLineCollection( DxfReader rRef )
		{
			Datas = rRef;
		}

		/// <summary>直線エンティティを追加する（線タイプ名と色を省略）</summary>
		public void AddLine( string layerName, PointF pointP1, PointF pointP2 )
		{
			Datas.Handle = Datas.Handle + 1;
			List.Add( new Line( Datas.Handle, layerName, pointP1, pointP2 ) );
		}

		/// <summary>直線エンティティを追加する（色を省略）</summary>
		public void AddLine( string layerName, string linetypeName, PointF pointP1, PointF pointP2 )
		{
			Datas.Handle = Datas.Handle + 1;
			List.Add( new Line( Datas.Handle, layerName, linetypeName, pointP1, pointP2 ) );
		}

		/// <summary>直線エンティティを追加する</summary>
		public void AddLine( string layerName, string linetypeName, int colorNumber, PointF pointP1, PointF pointP2 )
		{
			Datas.Handle = Datas.Handle + 1;
			List.Add( new Line( Datas.Handle, layerName, linetypeName, colorNumber, pointP1, pointP2 ) );
		}

		/// <summary>直線エンティティのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteLines( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				for( int i = 0; i < Count; i++ )
				{
					Line line = ( Line ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( "LINE" );
					file.WriteLine( line.Handle.GCode );
					file.WriteLine( line.Handle.Data );
					file.WriteLine( line.AcDbEntity.GCode );
					file.WriteLine( line.AcDbEntity.Data );
					file.WriteLine( line.Layer.GCode );
					file.WriteLine( line.Layer.Data );
					SaveLine += 8;

					// The linetype and colour pairs are written only when their data is non-empty.
					// A line entity therefore takes 22, 24 or 26 lines: 8 fixed lines, 14 for the
					// two end points, and 2 for each optional pair present.
					if( line.LineType.Data != string.Empty )
					{
						file.WriteLine( line.LineType.GCode );
						file.WriteLine( line.LineType.Data );
						SaveLine += 2;
					}
					if( line.Color.Data != string.Empty )
					{
						file.WriteLine( line.Color.GCode );
						file.WriteLine( line.Color.Data );
						SaveLine += 2;
					}
					// Both end points are written as X, Y and Z in that order, first point before
					// second.
					file.WriteLine( line.AcDbLine.GCode );
					file.WriteLine( line.AcDbLine.Data );
					file.WriteLine( line.X1.GCode );
					file.WriteLine( line.X1.Data );
					file.WriteLine( line.Y1.GCode );
					file.WriteLine( line.Y1.Data );
					file.WriteLine( line.Z1.GCode );
					file.WriteLine( line.Z1.Data );
					file.WriteLine( line.X2.GCode );
					file.WriteLine( line.X2.Data );
					file.WriteLine( line.Y2.GCode );
					file.WriteLine( line.Y2.Data );
					file.WriteLine( line.Z2.GCode );
					file.WriteLine( line.Z2.Data );
					SaveLine += 14;
				}
				return SaveLine;
			}
			catch( Exception e )
			{
				// A failure is rethrown as ApplicationException, with the original as the inner
				// exception. The stream may already hold part of an entity.
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
