/*
 * Writes a header section as a start pair, then every DxfValue in the inherited Data list as code
 * and data lines, then an end pair, and returns the number of lines written.
 */
using System;
using System.IO;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>ヘッダセクションクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class DxfFile : ReportData
	{
		private string handSeed = string.Empty;

		/// <summary>ハンドルシード（次に使うハンドル値）</summary>
		public string HandSeed
		{
			get
			{
				return handSeed;
			}
			set
			{
				handSeed = value;
			}
		}

		/// <summary>ヘッダセクションをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		/// <returns>出力行数を表す値</returns>
		public int WriteDxf( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				file.WriteLine( StringDecoder.Decode("1") );
				file.WriteLine( "SECTION" );
				file.WriteLine( StringDecoder.Decode("3") );
				file.WriteLine( "HEADER" );
				// Counts the four lines just written; with three entries the total becomes 4 + 3×2
				// + 2 = 12, and an empty Data list gives 6.
				SaveLine = 4;

				for( int i = 0; i < Data.Count; i++ )
				{
					string gCode = ( ( DxfValue ) Data[i] ).GCode;
					string data = ( ( DxfValue ) Data[i] ).Data;
					//ヘッダのハンドル値はハンドルシードなので現在の値に置き換える
					if( gCode == StringDecoder.Decode("4") ) data = handSeed;
					file.WriteLine( gCode );
					file.WriteLine( data );
					SaveLine += 2;
				}

				file.WriteLine( StringDecoder.Decode("1") );
				file.WriteLine( "ENDSEC" );
				SaveLine += 2;
				return SaveLine;
			}
			catch( Exception e )
			{
				// Any failure, including an entry that fails the DxfValue cast, is rethrown as
				// ApplicationException with the original kept as inner exception.
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
