/*
 * Collects circle entities and writes them out as pairs of lines, each a group code and then its
 * value. Each AddCircle overload advances the Handle counter on the shared DxfReader and stamps
 * the new circle with the advanced value. WriteCircles walks the list in insertion order and
 * returns the number of lines written, for the caller's total.
 */
using System;
using System.IO;
using System.Drawing;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFの円エンティティのリストのクラス(CollectionBase)</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class DxfCircleCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// This is the reader whose Handle counter is advanced on each add. It must be non-null
		/// before AddCircle is called.
		/// </summary>
		DxfReader Datas = null;

		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public DxfCircleCollection( DxfReader rRef )
		{
			Datas = rRef;
		}

		/// <summary>円エンティティを追加する（色を省略）</summary>
		public void AddCircle( string layerName, string linetypeName, PointF center, float radius )
		{
			Datas.Handle = Datas.Handle + 1;
			// A circle is stored in the same entity type as an arc, with both angles set to 0.
			// WriteCircles never writes the angle pairs.
			List.Add( new CircleArcEntity( Datas.Handle, layerName, linetypeName, center, radius, 0f, 0f ) );
		}

		/// <summary>円エンティティを追加する</summary>
		public void AddCircle( string layerName, string linetypeName, int colorNumber, PointF center, float radius )
		{
			Datas.Handle = Datas.Handle + 1;
			List.Add( new CircleArcEntity( Datas.Handle, layerName, linetypeName, colorNumber, center, radius, 0f, 0f ) );
		}

		/// <summary>円エンティティのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteCircles( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				for( int i = 0; i < Count; i++ )
				{
					CircleArcEntity circle = ( CircleArcEntity ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( "CIRCLE" );
					file.WriteLine( circle.Handle.GCode );
					file.WriteLine( circle.Handle.Data );
					file.WriteLine( circle.AcDbEntity.GCode );
					file.WriteLine( circle.AcDbEntity.Data );
					file.WriteLine( circle.Layer.GCode );
					file.WriteLine( circle.Layer.Data );
					SaveLine += 8;

					// The optional linetype and colour pairs add 2 lines each. A circle therefore
					// takes 18, 20 or 22 lines; for example, a circle with a linetype but no
					// colour takes 8 + 2 + 10 = 20.
					if( circle.LineType.Data != string.Empty )
					{
						file.WriteLine( circle.LineType.GCode );
						file.WriteLine( circle.LineType.Data );
						SaveLine += 2;
					}
					if( circle.Color.Data != string.Empty )
					{
						file.WriteLine( circle.Color.GCode );
						file.WriteLine( circle.Color.Data );
						SaveLine += 2;
					}
					file.WriteLine( circle.AcDbCircle.GCode );
					file.WriteLine( circle.AcDbCircle.Data );
					file.WriteLine( circle.X.GCode );
					file.WriteLine( circle.X.Data );
					file.WriteLine( circle.Y.GCode );
					file.WriteLine( circle.Y.Data );
					file.WriteLine( circle.Z.GCode );
					file.WriteLine( circle.Z.Data );
					file.WriteLine( circle.Radius.GCode );
					file.WriteLine( circle.Radius.Data );
					SaveLine += 10;
				}
				return SaveLine;
			}
			catch( Exception e )
			{
				// A failure is rethrown as ApplicationException, with the original as the inner
				// exception. Lines already written stay in the stream.
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
