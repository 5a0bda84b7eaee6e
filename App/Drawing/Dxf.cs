/*
 * Writes dimension data to a StreamWriter as pairs of DXF lines, a group code line followed by its
 * value line. BlockCollection holds DimensionDrawer items, each built with the shared DxfReader,
 * which supplies a handle counter, the dimension style and the text flag. The collection writes
 * its items in three forms: as block definitions, as block-table records and as dimension
 * entities. BlockSection wraps one collection and writes a BLOCKS section: its header, its
 * inherited Data pairs, the collection's blocks, then ENDSEC. Each write method returns the number
 * of lines it wrote and wraps any failure in an ApplicationException.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;

namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>ダイメンションブロックのリスト(CollectionBase)</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class BlockCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Passed as the source name to the exception that RemoveItem throws.
		/// </summary>
		string SourceFile = "Dxf.cs";

		/// <summary>
		/// Shared reader: the building Add overloads advance its Handle counter, read its
		/// DimensionStyle and hand it to each new DimensionDrawer.
		/// </summary>
		DxfReader Datas = null;
		/// <summary>
		/// Passed to each drawer that Add builds, and read again in WriteBlocks to choose between
		/// Texts and MTexts output.
		/// </summary>
		bool useText = false;

		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public BlockCollection( DxfReader rRef ) 
		{ 
			Datas = rRef;
			// Copies the reader's flag once; later changes to the reader's flag do not reach this
			// collection, only the UseText setter does.
			useText = Datas.DimensionUseText;
		}

		/// <summary> ダイメンションブロックのリスト(CollectionBase)のインデックス</summary>
		public DimensionDrawer this [ int Index ]
		{
			get 
			{
				return ( DimensionDrawer ) List[ Index ];
			}
			set 
			{ 
				List[ Index ] = value; 
			}
		}
		/// <summary> ダイメンション要素の文字出力するかどうか</summary>
		public bool UseText
		{
			get
			{
				return useText;
			}
			set
			{
				// Affects drawers added after this point and which text collection WriteBlocks
				// writes; drawers already added were built with the earlier value.
				useText = value;
			}
		}

		/// <summary>ダイメンションブロックのリスト(CollectionBase)にダイメンションブロックを追加する</summary>
		///<param name="mDimension">ダイメンションブロック</param>
		public void Add( DimensionDrawer mDimension )
		{
			// Stores a prebuilt drawer as is: unlike the other overloads, it neither advances
			// Datas.Handle nor sets the entity style.
			List.Add( mDimension );
		}

		/// <summary>ダイメンションブロックのリスト(CollectionBase)にダイメンションブロックを追加する</summary>
		public void Add(
			LabelSide labelPlacement,
			float scale,
			float offset,
			string text,
			PointF startPoint,
			PointF endPoint,
			string prefix,
			string suffix,
			float angle,
			LabelPlacement dimensionPlacement)
		{
			// Advances the shared handle counter before the drawer is built, so each added
			// dimension follows its own increment.
			Datas.Handle = Datas.Handle + 1;

			DimensionDrawer nDimension = new DimensionDrawer( 
				Datas,
				labelPlacement,
				scale,
				offset,
				text,
				startPoint,
				endPoint,
				prefix,
				suffix,
				angle,
				dimensionPlacement,
				useText );
			// Sets the entity's style value from the reader's DimensionStyle; WriteDimensions
			// writes this pair only when its Data is not empty.
			nDimension.Entity.Style = new DxfValue( StringDecoder.Decode("2"), Datas.DimensionStyle );

			List.Add( nDimension );
		}

		/// <summary>ダイメンションブロックのリスト(CollectionBase)にダイメンションブロックを追加する</summary>
		public void Add(
			LabelSide labelPlacement,
			float scale,
			string text,
			PointF startPoint,
			PointF endPoint,
			string prefix,
			string suffix,
			float angle,
			LabelPlacement dimensionPlacement)
		{
			// Same steps as the overload above, but the drawer is built without the offset
			// argument.
			Datas.Handle = Datas.Handle + 1;

			DimensionDrawer nDimension = new DimensionDrawer( 
				Datas,
				labelPlacement,
				scale,
				text,
				startPoint,
				endPoint,
				prefix,
				suffix,
				angle,
				dimensionPlacement,
				useText );
			nDimension.Entity.Style = new DxfValue( StringDecoder.Decode("2"), Datas.DimensionStyle );

			List.Add( nDimension );
		}

		/// <summary>ダイメンションブロックのリスト(CollectionBase)にダイメンションブロックを追加する</summary>
		public void Add(
			LabelSide labelPlacement,
			float scale,
			string text,
			PointF startPoint,
			PointF endPoint,
			string prefix,
			string suffix,
			float angle)
		{
			// Same steps again, but the drawer is built without a LabelPlacement argument.
			Datas.Handle = Datas.Handle + 1;

			DimensionDrawer nDimension = new DimensionDrawer( 
				Datas,
				labelPlacement,
				scale,
				text,
				startPoint,
				endPoint,
				prefix,
				suffix,
				angle,
				useText );
			nDimension.Entity.Style = new DxfValue( StringDecoder.Decode("2"), Datas.DimensionStyle );

			List.Add( nDimension );
		}

		/// <summary>ダイメンションブロックのリスト(CollectionBase)から要素を削除する</summary>
		/// <param name="index">インデックス</param>
		public void RemoveItem( int index )
		{
			// Checks the range here so that a bad index raises DataFormatException; with Count 3,
			// index 3 fails because 3 > 2, and index -1 fails index < 0.
			if( index > Count - 1 || index < 0 )
				throw new DataFormatException(StringDecoder.Decode("ｿﺑﶈﲔﭦ並梁㝊礤宽㩤㭛㰃"), SourceFile);
			List.RemoveAt( index );
		}

		/// <summary>ダイメンションブロックのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteBlocks( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				// Each dimension becomes one block: a 24-line header, then its nested lines,
				// points and text, then a 10-line end record.
				for( int i = 0; i < Count; i++ )
				{
					DimensionDrawer mDimension = ( DimensionDrawer ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( StringDecoder.Decode("GňɌ́ъ") );
					// Pairs follow a fixed order, and the counts added below match exactly these
					// WriteLine calls, so adding or removing one means changing the count too.
					file.WriteLine( mDimension.BlockHandle.GCode );
					file.WriteLine( mDimension.BlockHandle.Data );
					file.WriteLine( mDimension.AcDbEntity.GCode );
					file.WriteLine( mDimension.AcDbEntity.Data );
					file.WriteLine( mDimension.Layer.GCode );
					file.WriteLine( mDimension.Layer.Data );
					file.WriteLine( mDimension.AcDbBlockBegin.GCode );
					file.WriteLine( mDimension.AcDbBlockBegin.Data );
					file.WriteLine( mDimension.Name.GCode );
					file.WriteLine( mDimension.Name.Data );
					file.WriteLine( mDimension.Flag.GCode );
					file.WriteLine( mDimension.Flag.Data );
					file.WriteLine( mDimension.X.GCode );
					file.WriteLine( mDimension.X.Data );
					file.WriteLine( mDimension.Y.GCode );
					file.WriteLine( mDimension.Y.Data );
					file.WriteLine( mDimension.Z.GCode );
					file.WriteLine( mDimension.Z.Data );
					file.WriteLine( mDimension.Name2nd.GCode );
					file.WriteLine( mDimension.Name2nd.Data );
					file.WriteLine( mDimension.Xref.GCode );
					file.WriteLine( mDimension.Xref.Data );
					SaveLine += 24;

					// The nested writers return their own line counts, which are added to the
					// running total.
					SaveLine += mDimension.Lines.WriteLines( file );
					SaveLine += mDimension.Points.WriteDxf( file );
					// Uses the collection's current flag, not the value the drawer was built with.
					if( useText )
					{
						SaveLine += mDimension.Texts.WriteTexts( file );
					}
					else
					{
						SaveLine += mDimension.MTexts.WriteMTexts( file );
					}

					file.WriteLine( mDimension.EndBlock.GCode );
					file.WriteLine( mDimension.EndBlock.Data );
					file.WriteLine( mDimension.EndBlockHandle.GCode );
					file.WriteLine( mDimension.EndBlockHandle.Data );
					// AcDbEntity and Layer are written again in the end record, from the same
					// values used in the header.
					file.WriteLine( mDimension.AcDbEntity.GCode );
					file.WriteLine( mDimension.AcDbEntity.Data );
					file.WriteLine( mDimension.Layer.GCode );
					file.WriteLine( mDimension.Layer.Data );
					file.WriteLine( mDimension.AcDbBlockEnd.GCode );
					file.WriteLine( mDimension.AcDbBlockEnd.Data );
					// Example: two dimensions whose nested writers return 10 lines each give 2 ×
					// (24 + 10 + 10) = 88.
					SaveLine += 10;
				}
				return SaveLine;
			}
			catch( Exception e )
			{
				// Keeps the message and the original exception as InnerException; lines written
				// before the failure remain in the stream.
				throw new ApplicationException( e.Message +"",e );
			}
		}

		/// <summary>ブロックレコードのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteBlockRecords( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				for( int i = 0; i < Count; i++ )
				{
					DimensionDrawer mDimension = ( DimensionDrawer ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( "" );
					file.WriteLine( mDimension.Table.Handle.GCode );
					file.WriteLine( mDimension.Table.Handle.Data );
					file.WriteLine( mDimension.Table.AcDbSymbolTableRecord.GCode );
					file.WriteLine( mDimension.Table.AcDbSymbolTableRecord.Data );
					file.WriteLine( mDimension.Table.AcDbBlockTableRecord.GCode );
					file.WriteLine( mDimension.Table.AcDbBlockTableRecord.Data );
					file.WriteLine( mDimension.Table.Name.GCode );
					file.WriteLine( mDimension.Table.Name.Data );
					file.WriteLine( mDimension.Table.PointerID.GCode );
					file.WriteLine( mDimension.Table.PointerID.Data );
					// Six pairs per dimension, so n dimensions give 12 × n lines.
					SaveLine += 12;
				}
				return SaveLine;
			}
			catch( Exception e )
			{
				throw new ApplicationException( e.Message +"",e );
			}
		}

		/// <summary>ダイメンションエンティティのリストをファイルストリームに出力する</summary>
		/// <param name="file">ファイルストリーム</param>
		public int WriteDimensions( StreamWriter file )
		{
			int SaveLine = 0;//出力行数を0行にセットする
			try
			{
				for( int i = 0; i < Count; i++ )
				{
					DimensionDrawer mDimension = ( DimensionDrawer ) List[i];

					file.WriteLine( StringDecoder.Decode("1") );
					file.WriteLine( "" );
					file.WriteLine( mDimension.Entity.Handle.GCode );
					file.WriteLine( mDimension.Entity.Handle.Data );
					file.WriteLine( mDimension.Entity.AcDbEntity.GCode );
					file.WriteLine( mDimension.Entity.AcDbEntity.Data );
					file.WriteLine( mDimension.Entity.Layer.GCode );
					file.WriteLine( mDimension.Entity.Layer.Data );
					SaveLine += 8;

					// Optional pairs are written, and counted, only when their Data is not empty,
					// so each dimension writes between 44 and 52 lines depending on LineType,
					// Color, Style and RotateAngle.
					if( mDimension.Entity.LineType.Data != string.Empty )
					{
						file.WriteLine( mDimension.Entity.LineType.GCode );
						file.WriteLine( mDimension.Entity.LineType.Data );
						SaveLine += 2;
					}
					if( mDimension.Entity.Color.Data != string.Empty )
					{
						file.WriteLine( mDimension.Entity.Color.GCode );
						file.WriteLine( mDimension.Entity.Color.Data );
						SaveLine += 2;
					}
					file.WriteLine( mDimension.Entity.AcDbDimension.GCode );
					file.WriteLine( mDimension.Entity.AcDbDimension.Data );
					file.WriteLine( mDimension.Entity.Name.GCode );
					file.WriteLine( mDimension.Entity.Name.Data );
					file.WriteLine( mDimension.Entity.PointX.GCode );
					file.WriteLine( mDimension.Entity.PointX.Data );
					file.WriteLine( mDimension.Entity.PointY.GCode );
					file.WriteLine( mDimension.Entity.PointY.Data );
					file.WriteLine( mDimension.Entity.PointZ.GCode );
					file.WriteLine( mDimension.Entity.PointZ.Data );
					file.WriteLine( mDimension.Entity.EndX.GCode );
					file.WriteLine( mDimension.Entity.EndX.Data );
					file.WriteLine( mDimension.Entity.EndY.GCode );
					file.WriteLine( mDimension.Entity.EndY.Data );
					file.WriteLine( mDimension.Entity.EndZ.GCode );
					file.WriteLine( mDimension.Entity.EndZ.Data );
					file.WriteLine( mDimension.Entity.Flag.GCode );
					file.WriteLine( mDimension.Entity.Flag.Data );
					file.WriteLine( mDimension.Entity.Attach.GCode );
					file.WriteLine( mDimension.Entity.Attach.Data );
					// Ten fixed pairs, from AcDbDimension through Attach.
					SaveLine += 20;
					if( mDimension.Entity.Style.Data != string.Empty )
					{
						file.WriteLine( mDimension.Entity.Style.GCode );
						file.WriteLine( mDimension.Entity.Style.Data );
						SaveLine += 2;
					}
					file.WriteLine( mDimension.Entity.AcDbAlignedDimension.GCode );
					file.WriteLine( mDimension.Entity.AcDbAlignedDimension.Data );
					file.WriteLine( mDimension.Entity.DirectionX.GCode );
					file.WriteLine( mDimension.Entity.DirectionX.Data );
					file.WriteLine( mDimension.Entity.DirectionY.GCode );
					file.WriteLine( mDimension.Entity.DirectionY.Data );
					file.WriteLine( mDimension.Entity.DirectionZ.GCode );
					file.WriteLine( mDimension.Entity.DirectionZ.Data );
					file.WriteLine( mDimension.Entity.ExtentX.GCode );
					file.WriteLine( mDimension.Entity.ExtentX.Data );
					file.WriteLine( mDimension.Entity.ExtentY.GCode );
					file.WriteLine( mDimension.Entity.ExtentY.Data );
					file.WriteLine( mDimension.Entity.ExtentZ.GCode );
					file.WriteLine( mDimension.Entity.ExtentZ.Data );
					// Seven fixed pairs, from AcDbAlignedDimension through ExtentZ.
					SaveLine += 14;
					if( mDimension.Entity.RotateAngle.Data != string.Empty )
					{
						file.WriteLine( mDimension.Entity.RotateAngle.GCode );
						file.WriteLine( mDimension.Entity.RotateAngle.Data );
						SaveLine += 2;
					}
					file.WriteLine( mDimension.Entity.AcDbRotatedDimension.GCode );
					file.WriteLine( mDimension.Entity.AcDbRotatedDimension.Data );
					SaveLine += 2;
				}
				return SaveLine;
			}
			catch( Exception e )
			{
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>ブロックセクションクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class BlockSection : ReportData
	{
		/// <summary>
		/// Built with the reader given to the section, so its dimensions share that reader's handle
		/// counter and style.
		/// </summary>
		private BlockCollection dimensions;

		/// <param name="rRef">参照先のインスタンスを指定する</param>
		public BlockSection( DxfReader rRef )
		{
			dimensions = new BlockCollection( rRef );
		}

		/// <summary>ダイメンションブロックのリスト</summary>
		public BlockCollection Dimensions
		{
			get
			{
				return dimensions;
			}
			set
			{
				// WriteSection writes whichever collection is set here; a null value makes
				// WriteSection throw, and the error is wrapped as ApplicationException.
				dimensions = value;
			}
		}

		/// <summary>ブロックセクションをファイルストリームに出力する</summary>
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
				file.WriteLine( "BLOCKS" );
				// Two header pairs make four lines.
				SaveLine = 4;

				// Inherited Data entries are written as pairs before the blocks; any entry that is
				// not a DxfValue makes the cast throw, and the error is wrapped below.
				for( int i = 0; i < Data.Count; i++ )
				{
					string gCode = ( ( DxfValue ) Data[i] ).GCode;
					string data = ( ( DxfValue ) Data[i] ).Data;
					file.WriteLine( gCode );
					file.WriteLine( data );
					SaveLine += 2;
				}
				// Example: 3 Data entries and blocks totalling 88 lines give 4 + 6 + 88 + 2 = 100
				// lines.
				SaveLine += dimensions.WriteBlocks( file );

				file.WriteLine( StringDecoder.Decode("1") );
				file.WriteLine( "ENDSEC" );
				SaveLine += 2;
				// The returned total covers the header, the Data pairs, the blocks and the closing
				// pair.
				return SaveLine;
			}
			catch( Exception e )
			{
				throw new ApplicationException( e.Message +"",e );
			}
		}
	}
}
