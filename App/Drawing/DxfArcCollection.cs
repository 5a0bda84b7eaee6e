/*
 * Collects arc entities and writes them out as pairs of lines, each a group code and then its
 * value. Each AddArc overload first advances the Handle counter on the shared DxfReader and gives
 * the new arc the advanced value. Arcs, circles and lines built on one reader therefore share a
 * single numbering. WriteArcs walks the list in insertion order and returns how many lines it
 * wrote, so the caller can add that to a running total.
 */
using System;
using System.IO;
using System.Drawing;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFの円弧エンティティのリストのクラス(CollectionBase)</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class DxfArcCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// This is the reader whose Handle is read and advanced on every add. It must be non-null
		/// before the first AddArc call, or the increment throws.
		/// </summary>
		DxfReader Datas = null;

		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public DxfArcCollection( DxfReader rRef )
		{
			Datas = rRef;
		}

		/// <summary>円弧エンティティを追加する（色を省略）</summary>
		public void AddArc( string layerName, string linetypeName, PointF center, float radius, float startAngle, float endAngle )
		{
			// The increment runs before the arc is built, so the arc receives the new value. For
			// example, a Handle of 5 gives this arc 6 and leaves the reader at 6.
			Datas.Handle = Datas.Handle + 1;
			List.Add( new CircleArcEntity( Datas.Handle, layerName, linetypeName, center, radius, startAngle, endAngle ) );
		}

		/// <summary>円弧エンティティを追加する</summary>
		public void AddArc( string layerName, string linetypeName, int colorNumber, PointF center, float radius, float startAngle, float endAngle )
		{
			Datas.Handle = Datas.Handle + 1;
			List.Add( new CircleArcEntity( Datas.Handle, layerName, linetypeName, colorNumber, center, radius, startAngle, endAngle ) );
		}

		/// <summary>円弧エンティティのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteArcs( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				for( int i = 0; i < Count; i++ )
				{
					CircleArcEntity arc = ( CircleArcEntity ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( "ARC" );
					file.WriteLine( arc.Handle.GCode );
					file.WriteLine( arc.Handle.Data );
					file.WriteLine( arc.AcDbEntity.GCode );
					file.WriteLine( arc.AcDbEntity.Data );
					file.WriteLine( arc.Layer.GCode );
					file.WriteLine( arc.Layer.Data );
					SaveLine += 8;

					// The linetype and colour pairs are written only when their data is non-empty.
					// Each arc therefore takes 24, 26 or 28 lines: 8 fixed lines, 16 geometry
					// lines, and 2 for each optional pair present.
					if( arc.LineType.Data != string.Empty )
					{
						file.WriteLine( arc.LineType.GCode );
						file.WriteLine( arc.LineType.Data );
						SaveLine += 2;
					}
					if( arc.Color.Data != string.Empty )
					{
						file.WriteLine( arc.Color.GCode );
						file.WriteLine( arc.Color.Data );
						SaveLine += 2;
					}
					file.WriteLine( arc.AcDbCircle.GCode );
					file.WriteLine( arc.AcDbCircle.Data );
					file.WriteLine( arc.X.GCode );
					file.WriteLine( arc.X.Data );
					file.WriteLine( arc.Y.GCode );
					file.WriteLine( arc.Y.Data );
					file.WriteLine( arc.Z.GCode );
					file.WriteLine( arc.Z.Data );
					file.WriteLine( arc.Radius.GCode );
					file.WriteLine( arc.Radius.Data );
					file.WriteLine( arc.AcDbArc.GCode );
					file.WriteLine( arc.AcDbArc.Data );
					file.WriteLine( arc.StartAngle.GCode );
					file.WriteLine( arc.StartAngle.Data );
					file.WriteLine( arc.EndAngle.GCode );
					file.WriteLine( arc.EndAngle.Data );
					SaveLine += 16;
				}
				return SaveLine;
			}
			catch( Exception e )
			{
				// Any failure while writing or casting is rethrown as ApplicationException, with
				// the original as the inner exception. The count so far is discarded, and the
				// stream may hold a partly written arc.
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
