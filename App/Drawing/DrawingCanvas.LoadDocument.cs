/*
 * Loads a saved drawing from an XML file and replaces what the canvas shows. LoadDocument reads
 * the whole file into a DataSet and accepts it only if a header table is present. It then clears
 * the canvas and rebuilds each layer from its own table, one item per row, in the order of a
 * shared index column. Separate info tables hold key/value rows that are attached to items after
 * each layer is built, matched by the item's position in that layer. Change events are suppressed
 * for the whole load. The finally block always resets the view offsets and the changed flag,
 * clears the undo and redo history when asked, and repaints.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing.Drawing2D;

namespace App.Drawing
{
	public partial class DrawingCanvas : System.Windows.Forms.PictureBox
	{

		/// <summary>
		/// Replaces the canvas content with the items described in fileName; clearHistory decides
		/// whether the undo and redo stacks are emptied. Any failure leaves as an
		/// ApplicationException that wraps the original exception. This includes a missing header
		/// table, a wrong product name, a missing column or a value that cannot be converted.
		/// Validation runs before anything is cleared, so a file rejected at that stage leaves the
		/// current items in place, though the finally block still runs.
		/// </summary>
		public void LoadDocument(string fileName,bool clearHistory)
		{
			// The DataSet gets the same name that is looked up below as the header table. It is
			// disposed in the finally block whether or not loading succeeds.
			DataSet dataSet = new DataSet(  StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌"));
			
			// Declared outside the try so the finally block can close them if an exception stops
			// the load before the explicit Close calls.
			FileStream stream = null;

			XmlTextReader reader = null;

			try
			{
				// Set before any item is added so that filling the layers does not raise a change
				// notification per item. The finally block sets it back to false on every path.
				suppressChangeEvents = true;
				

				stream = new FileStream(fileName,FileMode.Open,FileAccess.Read);

				reader = new XmlTextReader(stream);
				// With no resolver the reader does not fetch external DTDs or entities that the
				// file refers to, so the file must carry everything itself.
				reader.XmlResolver = null;

				// The schema file is looked up next to the executable. When it exists,
				// ReadXmlSchema fixes the tables and column types before the data is read. When it
				// does not, ReadXml infers the structure from the file, usually with string
				// columns, which is why every value below goes through Convert or Enum.Parse
				// rather than a cast.
				string schemaPath =Application.StartupPath +StringDecoder.Decode("͓ϾӶӢؚטѵܺΘتԉӗԋעڐϜ樥럾庼騿殻睷");
				
			
				if(System.IO.File.Exists(schemaPath))
				{
				dataSet.ReadXmlSchema(schemaPath);
				}

				

				// Reads every table in one pass. After this the file is no longer needed, and all
				// further work is on the in-memory DataSet.
				dataSet.ReadXml(reader);

				

				// Closed here to release the file handle as soon as the data is in memory. The
				// finally block checks ReadState, so the reader is not closed a second time.
				reader.Close();

				stream.Close();

				// The header table must exist. If it does not, the ArgumentException below is
				// caught by the catch block and reaches the caller wrapped in an
				// ApplicationException.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")))
				{

					// When checkApplicationName is set, the first header row must carry the
					// running application's ProductName, and any other value rejects the file.
					// Rows[0] needs at least one header row; an empty header table ends the load
					// with an exception.
					if(checkApplicationName == true)
					{
					if (dataSet.Tables[StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")].Rows[0][ StringDecoder.Decode("͓ϾӶӢؚטѵܺΘتԉӗԋעڐϜ樥럾庼騿")] .ToString () != Application.ProductName )
						throw new ApplicationException(StringDecoder.Decode("〷筬㼪篩劫唺⵰扲ㅺ髸悠醽讻歏糹黆殻踨"));
					}

					// Title, author and notes are optional columns. A file without one of them
					// leaves the matching property with the value it had before the load.
					if(dataSet.Tables[StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")].Columns.Contains(StringDecoder.Decode("ͷϨӷӇؚיѲܷ·آԳ")) == true)
					FileTitle = (dataSet.Tables[ StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")].Rows[0][StringDecoder.Decode("ͷϨӷӇؚיѲܷ·آԳ")]).ToString();

					if(dataSet.Tables[StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")].Columns.Contains(StringDecoder.Decode("ͽϺӻӃؗת")) == true)
					FileAuthor = (dataSet.Tables[ StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")].Rows[0][StringDecoder.Decode("ͽϺӻӃؗת")]).ToString();

					if(dataSet.Tables[StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")].Columns.Contains(StringDecoder.Decode("ͻϻӲӇ")) == true)
					FileNotes = (dataSet.Tables[ StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌")].Rows[0][StringDecoder.Decode("ͻϻӲӇ")]).ToString();

				
				}
				else
				{
					throw new ArgumentException(  StringDecoder.Decode("〬签㼰篳毊唬⵰扞ㅾ髫悄醯讥歟繡黦殫媂義蠇蒶"));
				}
				
				// Clearing starts only after the header has been accepted. The rubber bands are
				// erased and hover items dropped before the items go. Zoom is reset to factor 1 at
				// the origin, so the loaded coordinates are not shown at the previous zoom.
				lineRubberBand.EraseLine();
				frameRubberBand.EraseFrame();
                ClearHoverItems();
				ZoomAt(new Point(), 1);
				ClearAllItems();

				// jobInfo is emptied so that only the entries of this file remain after the loop
				// below.
				jobInfo.Clear();

				// Emptied here and again in finally. Clearing here means no undo entry is left
				// that refers to the items ClearAllItems just removed.
				if(clearHistory == true)
				{
					undoStack.Clear();
					redoStack.Clear();
				}

				// Each row of this table becomes one entry in jobInfo. It uses the same two key
				// and value columns that the info tables below use for item data.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("͍ϼӶӞآלѡݿΛءԛӝԁצړϣ樬")))
				{
					DataTable stateTable = dataSet.Tables[StringDecoder.Decode("͍ϼӶӞآלѡݿΛءԛӝԁצړϣ樬")];

					for(int i=0;i<stateTable.Rows.Count;i++)
					{
						jobInfo.Add(stateTable.Rows[i][StringDecoder.Decode("Hŧɸ")],stateTable.Rows[i][StringDecoder.Decode("͇ϲӱ")]);
					}

					// Disposing the table releases it early; the DataSet that holds it is disposed
					// in finally anyway.
					stateTable.Dispose();
				}

				// Lines from this table go to gridLineLayer. While they are read, the largest X
				// and Y over both endpoints of every line are tracked and become the drawing
				// extent.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ樬")))
				{

					// Starts far below any expected coordinate, so the first endpoint always
					// replaces it. With lines (0,0)-(100,50) and (20,80)-(40,10) the result is
					// maxX 100 and maxY 80. With no rows both stay at -99999.
					float maxX=-99999f;
					float maxY=-99999f;

					// Every item table is read through a DataView sorted on the same index column,
					// so items enter their layer in index order rather than file order. The
					// info-table loops later rely on that order.
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ樬")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF start = new PointF(System.Convert.ToSingle(view[i][StringDecoder.Decode("Qř")]),System.Convert.ToSingle(view[i][StringDecoder.Decode("QŘ")]));
						PointF end = new PointF(System.Convert.ToSingle(view[i][StringDecoder.Decode("Gř")]),System.Convert.ToSingle(view[i][StringDecoder.Decode("GŘ")]));
						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						// Colours are stored as one packed ARGB integer, and FromArgb splits it
						// into alpha, red, green and blue.
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						// Dash styles are stored by enum name. A name that DashStyle does not
						// define makes Enum.Parse throw, which ends the load.
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						LineAnnotation line  = new LineAnnotation (start,end,name,color,width,dashStyle,layer);

						// Locked is optional. If the file has no such column, or the row holds
						// null, the value set by the constructor stays.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								line.Locked = Convert.ToBoolean(view[i][StringDecoder.Decode("͋ϺӸӄ")]);
						}
						// Grid lines are added in index order; the other optional columns read for
						// base lines are not read for this layer.
						gridLineLayer.Add(line);

						if(start.X > maxX)
							maxX = start.X;
						if(end.X > maxX)
							maxX = end.X;

						if(start.Y > maxY)
							maxY = start.Y;
						if(end.Y > maxY)
							maxY = end.Y;
					}


					// The same extent is stored in both xMax/yMax and homeXMax/homeYMax.
					xMax = maxX;
					yMax = maxY;
					homeXMax = xMax;
					homeYMax = yMax;
					view.Dispose();
				}

				// Base lines go to baseLineLayer. Unlike grid lines they also take an optional tag
				// and show-name flag. Each is applied only when its column exists and the row
				// holds a value.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("͍ϼӦӜءװܾΛءԛӝԁצړϣ樬맸碰騌")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("͍ϼӦӜءװܾΛءԛӝԁצړϣ樬맸碰騌")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF start = new PointF(System.Convert.ToSingle(view[i][StringDecoder.Decode("Qř")]),System.Convert.ToSingle(view[i][StringDecoder.Decode("QŘ")]));
						PointF end = new PointF(System.Convert.ToSingle(view[i][StringDecoder.Decode("Gř")]),System.Convert.ToSingle(view[i][StringDecoder.Decode("GŘ")]));
						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						LineAnnotation line  = new LineAnnotation (start,end,name,color,width,dashStyle,layer);

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								line.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӱӜ٨")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӱӜ٨")] != System.DBNull.Value)
								line.ShowName = Convert.ToBoolean(view[i][StringDecoder.Decode("͋ϺӱӜ٨")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								line.Locked = Convert.ToBoolean(view[i][StringDecoder.Decode("͋ϺӸӄ")]);
						}
						baseLineLayer.Add(line);
				

					}

					// Info rows are matched to items by position. For layer position i, the filter
					// selects rows whose index column equals i. With three base lines the loop
					// runs for 0, 1 and 2, and an info row with index 1 goes to the second line.
					// Rows match only when the stored indices run from 0 with no gaps. Rows whose
					// index has no item are never read.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘒跩踇過穻跣ⶵ贺")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶蘒跩踇過穻跣ⶵ贺")];

						for(int i=0;i<baseLineLayer.Count;i++)
						{
							// Builds a DataTable filter expression of the form column=i from the
							// index column name and the loop counter.
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								// Each matching row adds one key/value pair to the item's Info, so
								// an item can receive any number of entries, including none.
								baseLineLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}



					view.Dispose();
				}

				// Point markers go to pointLayer. Position, shape, size, colour, width, dash style
				// and layer are required columns. Tag, angle, anchor and filled are optional, with
				// defaults of an empty string, 0, CenterCenter and false.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("Uūɪͬѵ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("Uūɪͬѵ")], string.Empty, StringDecoder.Decode("LŪɧͧѹ") , DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF position = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Y")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("X")]));
						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						// Marker shapes are stored by name and parsed back into MarkerShape; an
						// unknown name ends the load.
						MarkerShape shape  = (MarkerShape)System.Enum.Parse(typeof(MarkerShape), view[i][ StringDecoder.Decode("͇ϾӶӃ")].ToString());
						SizeF size = new SizeF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("͇ϾӶӷ׬ܿڱ")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("ͅϾӶӷ׬ܿڱ")]));
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						// The tag is collected before construction because PointItem takes no tag
						// argument; it is assigned right after the item is built.
						string tag = string.Empty;

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						float angle = 0f;
						if(view.Table.Columns.Contains(  StringDecoder.Decode("DŪɤͮѤ")) == true)
						{
							if(view[i][StringDecoder.Decode("DŪɤͮѤ")] != System.DBNull.Value)
								angle = System.Convert.ToSingle(view[i][ StringDecoder.Decode("DŪɤͮѤ")]);
						}

						AnchorPosition anchor = AnchorPosition.CenterCenter;
						if(view.Table.Columns.Contains(  StringDecoder.Decode("͍ϲӶӃ")) == true)
						{
							if(view[i][StringDecoder.Decode("͍ϲӶӃ")] != System.DBNull.Value)
								anchor = (AnchorPosition)System.Enum.Parse(typeof(AnchorPosition), view[i][ StringDecoder.Decode("͍ϲӶӃ")].ToString()) ;
						}

						bool filled = false;
						if(view.Table.Columns.Contains(  StringDecoder.Decode("͎ϵӶӃ")) == true)
						{
							if(view[i][StringDecoder.Decode("͎ϵӶӃ")] != System.DBNull.Value)
								filled = System.Convert.ToBoolean(view[i][ StringDecoder.Decode("͎ϵӶӃ")]);
						}

						// The constructor takes the optional values already resolved to either the
						// file's value or the default above. Locked is applied afterwards like on
						// the other items.
						PointItem point = new PointItem(position, angle , name,anchor, shape, size, color,width,dashStyle,filled,layer);
						point.Tag = tag;

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								point.Locked = Convert.ToBoolean(view[i][StringDecoder.Decode("͋ϺӸӄ")]);
						}
						pointLayer.Add(point);

					}

					// Same position-based matching as for base lines, using the point info table
					// and pointLayer's count.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘐跬賏难跣ⶵ贺")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶蘐跬賏难跣ⶵ贺")];

						for(int i=0;i<pointLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								pointLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
				}

				// Plain lines go to lineLayer. After the seven required values a row may carry
				// many optional styling columns. Each is applied only when its column exists and
				// the row's value is not null, so files with fewer columns still load, with
				// constructor defaults for the rest.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("HŪɬͤ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("HŪɬͤ")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF start = new PointF(System.Convert.ToSingle(view[i][StringDecoder.Decode("Qř")]),System.Convert.ToSingle(view[i][StringDecoder.Decode("QŘ")]));
						PointF end = new PointF(System.Convert.ToSingle(view[i][StringDecoder.Decode("Gř")]),System.Convert.ToSingle(view[i][StringDecoder.Decode("GŘ")]));
						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						LineAnnotation line  = new LineAnnotation (start,end,name,color,width,dashStyle,layer);
				
						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								line.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						// The stored location is parsed as a VerticalAlignment name.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("͸ϺӴӯԳɿ")) == true)
						{
							if(view[i][StringDecoder.Decode("͸ϺӴӯԳɿ")] != System.DBNull.Value)
								line.Location =  (VerticalAlignment)System.Enum.Parse(typeof(VerticalAlignment), view[i][ StringDecoder.Decode("͸ϺӴӯԳɿ")].ToString());
						}

						// Thickness, fill flag and fill colour are independent. A fill colour can
						// be set even when the fill flag is absent or false.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽")] != System.DBNull.Value)
								line.Thickness =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͍ϲӶӃ׸ݱॸ")) == true)
						{
							if(view[i][StringDecoder.Decode("͍ϲӶӃ׸ݱॸ")] != System.DBNull.Value)
								line.IsFill =  Convert.ToBoolean(view[i][ StringDecoder.Decode("͍ϲӶӃ׸ݱॸ")]);
						}
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑貱ԜҸ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑貱ԜҸ")] != System.DBNull.Value)
								line.FillColor =  System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("輶蘑貱ԜҸ")]));
						}
						// The two extension lengths are read from separate columns and applied
						// independently, so a row can set one end and leave the other at its
						// default.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘓赮԰Ұݿͮͪػ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘓赮԰Ұݿͮͪػ")] != System.DBNull.Value)
								line.ExtLeftTopLength =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘓赮԰Ұݿͮͪػ")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘓赮԰Ұݷͯͪػ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘓赮԰Ұݷͯͪػ")] != System.DBNull.Value)
								line.ExtRightBottomLength =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘓赮԰Ұݷͯͪػ")]);
						}

						// Terminator shapes for each end are parsed as TerminatorStyle names.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走")] != System.DBNull.Value)
								line.StartShape = (TerminatorStyle)System.Enum.Parse(typeof(TerminatorStyle), view[i][ StringDecoder.Decode("輶蘑走")].ToString());
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏贿")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏贿")] != System.DBNull.Value)
								line.EndShape = (TerminatorStyle)System.Enum.Parse(typeof(TerminatorStyle), view[i][ StringDecoder.Decode("輶蘏贿")].ToString());
						}

						// A start size is applied only when both the start-shape column and the
						// size-width column exist and both hold values in this row. The height is
						// read from its own column in the same step. The end size follows the same
						// rule with the end-shape column.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("͇ϾӶӃԭܻۘ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走")] != System.DBNull.Value && view[i][StringDecoder.Decode("͇ϾӶӃԭܻۘ")] != System.DBNull.Value)
								line.StartSize = new SizeF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("ͅϾӶӃԭܻۘ")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏贿")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("͇ϾӶӃԭܻۘ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏贿")] != System.DBNull.Value && view[i][StringDecoder.Decode("͇ϾӶӃԭܻۘ")] != System.DBNull.Value)
								line.EndSize = new SizeF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("ͅϾӶӃԭܻۘ")]));
						}

						// Terminator colours, fill flags and widths are applied one by one. Each
						// depends only on its own column, not on whether a terminator shape was
						// stored.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走跤賎赥迾")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走跤賎赥迾")] != System.DBNull.Value)
								line.StartColor =  System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("輶蘑走跤賎赥迾")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏貱跤賎赥迾")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏貱跤賎赥迾")] != System.DBNull.Value)
								line.EndColor =  System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("輶蘏貱跤賎赥迾")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走跏穧縤输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走跏穧縤输")] != System.DBNull.Value)
								line.StartFill =  Convert.ToBoolean(view[i][ StringDecoder.Decode("輶蘑走跏穧縤输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏貱跏穧縤输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏貱跏穧縤输")] != System.DBNull.Value)
								line.EndFill =  Convert.ToBoolean(view[i][ StringDecoder.Decode("輶蘏貱跏穧縤输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走躤豋输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走躤豋输")] != System.DBNull.Value)
								line.StartWidth =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘑走躤豋输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏貱躤豋输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏貱躤豋输")] != System.DBNull.Value)
								line.EndWidth =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘏貱躤豋输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								line.Locked = Convert.ToBoolean(view[i][StringDecoder.Decode("͋ϺӸӄ")]);
						}
						// The line goes into the layer only after every optional property is set,
						// so the layer never holds a half-configured line.
						lineLayer.Add(line);
					}

					// Info rows for lineLayer, matched by position exactly as for the earlier
					// layers.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘀赡賑难跣ⶵ贺")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶蘀赡賑难跣ⶵ贺")];

						for(int i=0;i<lineLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								lineLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
				}

				if(dataSet.Tables.Contains(  StringDecoder.Decode("͎ϸӾӿԺݲΪ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("͎ϸӾӿԺݲΪ")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					// Vertices live in a second table whose name is the polyline table name plus a
					// suffix. It is read without a Contains check, so it must exist whenever the
					// polyline table does; otherwise Select is called on null and the load fails.
					DataTable pointTable = dataSet.Tables[StringDecoder.Decode("͎ϸӾӿԺݲΪ") + StringDecoder.Decode("ͅϾӶӋֶ̀ȭȶػ")];
					for(int i=0;i<view.Count;i++)
					{
						string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

						// For polyline i, Select picks the vertex rows whose index column equals i
						// and sorts them by the column named in the suffix, which puts the points
						// in stored order. With no matching rows the points array is empty.
						DataRow[] rows = pointTable.Select(filter,  StringDecoder.Decode("ͅϾӶӋֶ̀ȭȶػ") ,DataViewRowState.CurrentRows);

						PointF[] points = new PointF[rows.Length];

						for(int j=0;j<rows.Length;j++)
						{
							points[j] = new PointF(System.Convert.ToSingle(rows[j][ StringDecoder.Decode("Y")]),System.Convert.ToSingle(rows[j][ StringDecoder.Decode("X")]));
						}

						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						// Polylines take the points array plus the common name, colour, width,
						// dash style and layer. Tag, thickness, fill and the terminator settings
						// below follow the same optional-column rule as plain lines.
						Polyline polyline  = new Polyline (points,name,color,width,dashStyle,layer);

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								polyline.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽")] != System.DBNull.Value)
								polyline.Thickness =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘑贾Ԓҕ۾׺୽")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͍ϲӶӃ׸ݱॸ")) == true)
						{
							if(view[i][StringDecoder.Decode("͍ϲӶӃ׸ݱॸ")] != System.DBNull.Value)
								polyline.IsFill =  Convert.ToBoolean(view[i][ StringDecoder.Decode("͍ϲӶӃ׸ݱॸ")]);
						}
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑貱ԜҸ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑貱ԜҸ")] != System.DBNull.Value)
								polyline.FillColor =  System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("輶蘑貱ԜҸ")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走")] != System.DBNull.Value)
								polyline.StartShape = (TerminatorStyle)System.Enum.Parse(typeof(TerminatorStyle), view[i][ StringDecoder.Decode("輶蘑走")].ToString());
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏贿")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏贿")] != System.DBNull.Value)
								polyline.EndShape = (TerminatorStyle)System.Enum.Parse(typeof(TerminatorStyle), view[i][ StringDecoder.Decode("輶蘏贿")].ToString());
						}

						// Same combined rule as for lines: shape and size-width column must both
						// exist and both be non-null before the size is applied.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("͇ϾӶӃԭܻۘ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走")] != System.DBNull.Value && view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")] != System.DBNull.Value)
								polyline.StartSize = new SizeF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("ͅϾӶӃԭܻۘ")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏贿")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("͇ϾӶӃԭܻۘ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏贿")] != System.DBNull.Value && view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")] != System.DBNull.Value)
								polyline.EndSize = new SizeF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("ͅϾӶӃԭܻۘ")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走跤賎赥迾")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走跤賎赥迾")] != System.DBNull.Value)
								polyline.StartColor =  System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("輶蘑走跤賎赥迾")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏貱跤賎赥迾")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏貱跤賎赥迾")] != System.DBNull.Value)
								polyline.EndColor =  System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("輶蘏貱跤賎赥迾")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走跏穧縤输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走跏穧縤输")] != System.DBNull.Value)
								polyline.StartFill =  Convert.ToBoolean(view[i][ StringDecoder.Decode("輶蘑走跏穧縤输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏貱跏穧縤输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏貱跏穧縤输")] != System.DBNull.Value)
								polyline.EndFill =  Convert.ToBoolean(view[i][ StringDecoder.Decode("輶蘏貱跏穧縤输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走躤豋输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走躤豋输")] != System.DBNull.Value)
								polyline.StartWidth =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘑走躤豋输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏貱躤豋输")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏貱躤豋输")] != System.DBNull.Value)
								polyline.EndWidth =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶蘏貱躤豋输")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								polyline.Locked = Convert.ToBoolean(view[i][ StringDecoder.Decode("͋ϺӸӄ")]);
						}
						// Added after all properties are set, in index order, so position i in
						// polylineLayer matches index i in the info table below.
						polylineLayer.Add(polyline);
					}

					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘊赶賵难跣ⶵ贺")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶蘊赶賵难跣ⶵ贺")];

						for(int i=0;i<polylineLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								polylineLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
					// Disposes the vertex table after all polylines are built from it.
					pointTable.Dispose();
				}

				// Circles go to circleLayer with centre, radius and the common style columns. Only
				// tag and locked are optional.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("͊ϸӿӯԾΪ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("͊ϸӿӯԾΪ")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF center = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Y")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("X")]));
						float radius = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͉ϿӰӞԠ٪")]);
						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						Circle circle  = new Circle (center,radius,name,color,width,dashStyle,layer);

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								circle.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								circle.Locked = Convert.ToBoolean(view[i][ StringDecoder.Decode("͋ϺӸӄ")]);
						}
						circleLayer.Add(circle);
					}

					// Info rows for circleLayer, matched by position.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶ҍɶ牗鸢ఘࠄⅻ뀦欑辙㞉幦狕媁㠌☹錶")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶ҍɶ牗鸢ఘࠄⅻ뀦欑辙㞉幦狕媁㠌☹錶")];

						for(int i=0;i<circleLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								circleLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
				}

				// Arcs take centre, radius, start angle and sweep angle, each from its own
				// required column, plus the common style columns.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("BŰɢ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("BŰɢ")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF center = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Y")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("X")]));
						float radius = System.Convert.ToSingle(view[i][ StringDecoder.Decode("թ")]);
						float startAngle = System.Convert.ToSingle(view[i][ StringDecoder.Decode("ժҚ")]);
						float sweepAngle = System.Convert.ToSingle(view[i][ StringDecoder.Decode("ժҐ")]);
						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						ArcShape arc  = new ArcShape (center,radius,startAngle,sweepAngle,name,color,width,dashStyle,layer);

						// Stored start and end points replace the ones the arc holds after
						// construction, but only when all four coordinate columns exist and every
						// one holds a value in this row. If any one is missing, the arc keeps its
						// own points.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("Qř")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("QŘ")) == true 
							&& view.Table.Columns.Contains(  StringDecoder.Decode("Gř")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("GŘ")) == true )
						{
							if(view[i][StringDecoder.Decode("Qř")] != System.DBNull.Value && view[i][StringDecoder.Decode("QŘ")] != System.DBNull.Value
								&& view[i][StringDecoder.Decode("Gř")] != System.DBNull.Value && view[i][StringDecoder.Decode("GŘ")] != System.DBNull.Value)
							{
								arc.Start = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Qř")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("QŘ")]));
								arc.End = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Gř")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("GŘ")]));
							}
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								arc.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								arc.Locked = Convert.ToBoolean(view[i][ StringDecoder.Decode("͋ϺӸӄ")]);
						}
						// Arcs are added with AddShape, while every other layer here uses Add.
						arcLayer.AddShape(arc);
						
					}

					// Info rows for arcLayer, matched by position through arcLayer's indexer.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶ң鞨胦Բ۔欨賎赥迾")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶ң鞨胦Բ۔欨賎赥迾")];

						for(int i=0;i<arcLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								arcLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
				}

				// Boxes go to rectangleLayer, built from location, size and the common style
				// columns.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘶赣跭跫ᦥ㲴㽒ヽ铓㹅鶆罤ᘦᆞ內ᛌ픴ἒ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("輶蘶赣跭跫ᦥ㲴㽒ヽ铓㹅鶆罤ᘦᆞ內ᛌ픴ἒ")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF location = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Y")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("X")]));
						SizeF size = new SizeF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("͇ϾӶӷ׬ܿڱ")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("ͅϾӶӷ׬ܿڱ")]));
						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());
						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						AnnotationBox box  = new AnnotationBox (location, size,name,color,width,dashStyle,layer);

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								box.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						// If the cross-line flag column exists, all four cross-line values are
						// read, with no null checks on any of them. A file with that column must
						// therefore fill the flag, colour, width and style for every box.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶ҒɴӑʯӼӼ")) == true)
						{
							box.ShowCrossLine = Convert.ToBoolean(view[i][ StringDecoder.Decode("輶ҒɴӑʯӼӼ")]);
							box.CrossColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("輶ҊɶӬ̲ӵ")]));
							box.CrossWidth =  Convert.ToSingle(view[i][ StringDecoder.Decode("輶ҌɾӰӶԠ")]);
							box.CrossStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("輶ҊɼӼӶԠ")].ToString());
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								box.Locked = Convert.ToBoolean(view[i][ StringDecoder.Decode("͋ϺӸӄ")]);
						}
						rectangleLayer.Add(box);

					}

					// Info rows for rectangleLayer, matched by position.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶粌梐遤跭跫ᦥ㲴㽒ヽ铓㹅鶆罤ᘦᆞ內ᛌ픴ἒ")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶粌梐遤跭跫ᦥ㲴㽒ヽ铓㹅鶆罤ᘦᆞ內ᛌ픴ἒ")];

						for(int i=0;i<rectangleLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								rectangleLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
				}

				// Polygons use the same two-table scheme as polylines. The vertex table name is
				// the polygon table name plus the same suffix, and it must be present whenever the
				// polygon table is.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘏赤賖赥迾")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("輶蘏赤賖赥迾")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					DataTable pointTable = dataSet.Tables[StringDecoder.Decode("輶蘏赤賖赥迾") + StringDecoder.Decode("ͅϾӶӋֶ̀ȭȶػ")];
					for(int i=0;i<view.Count;i++)
					{
						string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

						// Vertices for polygon i are selected by index and sorted by the order
						// column, so the outline follows the stored order.
						DataRow[] rows = pointTable.Select(filter,  StringDecoder.Decode("ͅϾӶӋֶ̀ȭȶػ") ,DataViewRowState.CurrentRows);

						PointF[] points = new PointF[rows.Length];

						for(int j=0;j<rows.Length;j++)
						{
							points[j] = new PointF(System.Convert.ToSingle(rows[j][ StringDecoder.Decode("Y")]),System.Convert.ToSingle(rows[j][ StringDecoder.Decode("X")]));
						}

						string name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						float width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͍ϽӰӸӋԌ׾")]);
						DashStyle dashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("͌ϪӰӖԣ")].ToString());

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						Polygon polygon  = new Polygon (points,name,color,width,dashStyle,layer);

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								polygon.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								polygon.Locked = Convert.ToBoolean(view[i][ StringDecoder.Decode("͋ϺӸӄ")]);
						}
						// Only tag and locked are optional for polygons; the other styling columns
						// read for polylines are not read here.
						polygonLayer.Add(polygon);
					}

					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘏赤賏难跣ⶵ贺")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶蘏赤賏难跣ⶵ贺")];

						for(int i=0;i<polygonLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								polygonLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					// The vertex table is disposed together with the view once all polygons are
					// built.
					view.Dispose();
					pointTable.Dispose();
				}

				// Text items go to stringLayer. Text, location, angle, font name, size and style,
				// colour and layer are all required columns.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘓貯跫秷贇逥㸣䅩鯕細贈㡤貿跩Ծ螩锄㸬鶉勊蜉ಓ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("輶蘓貯跫秷贇逥㸣䅩鯕細贈㡤貿跩Ծ螩锄㸬鶉勊蜉ಓ")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						string text = view[i][ StringDecoder.Decode("PŦɺ͵")].ToString();

						PointF location = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Y")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("X")]));
						float angle = System.Convert.ToSingle(view[i][ StringDecoder.Decode("DŪɤͮѤ")]);

						string fontName = view[i][ StringDecoder.Decode("͉ϾӱӗԳӅ")].ToString();
						float fontSize = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͋ϺӲӜܴ")]);
						// FontStyle is a flags enum, so a stored value such as "Bold, Italic"
						// parses into the combined style.
						FontStyle fontStyle = (FontStyle)System.Enum.Parse(typeof(FontStyle), view[i][ StringDecoder.Decode("͍ϽӰӔݿ׶")].ToString());

						// A new Font is created for each row from the stored name, size and style.
						Font font = new Font(fontName,fontSize,fontStyle);

						Color color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						TextAnnotation textItem  = new TextAnnotation (text,location, angle, font, color,layer);

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								textItem.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								textItem.Locked = Convert.ToBoolean(view[i][ StringDecoder.Decode("͋ϺӸӄ")]);
						}
						stringLayer.Add(textItem);
					}

					// Info rows for stringLayer, matched by position.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘓赑跬賾难跣ⶵ贺")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶蘓赑跬賾难跣ⶵ贺")];

						for(int i=0;i<stringLayer.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								stringLayer[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
				}

				// Dimensions are built from endpoints, text, side, placement, offset, extension
				// and layer. Font, colour, line width, dash style, terminators, format, name, tag
				// and locked are optional and applied afterwards.
				if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘔遤跭跫谷㹗㭫࢔㡙橘碍诠ᗝ㨾箘᝔ஏ")))
				{
					DataView view = new  DataView(dataSet.Tables[StringDecoder.Decode("輶蘔遤跭跫谷㹗㭫࢔㡙橘碍诠ᗝ㨾箘᝔ஏ")],  string.Empty , StringDecoder.Decode("LŪɧͧѹ"), DataViewRowState.CurrentRows);
					for(int i=0;i<view.Count;i++)
					{
						PointF start = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Qř")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("QŘ")]));
						PointF end = new PointF(System.Convert.ToSingle(view[i][ StringDecoder.Decode("Gř")]),System.Convert.ToSingle(view[i][ StringDecoder.Decode("GŘ")]));
						string text = view[i][ StringDecoder.Decode("PŦɺ͵")].ToString();
						// Side and placement are stored by enum name and parsed back; an unknown
						// name ends the load.
						LabelSide side = (LabelSide)System.Enum.Parse(typeof(LabelSide), view[i][ StringDecoder.Decode("͓ϪӸӚ׾")].ToString());
						LabelPlacement placement = (LabelPlacement)System.Enum.Parse(typeof(LabelPlacement), view[i][ StringDecoder.Decode("͗ϠӰӔ")].ToString());
						float offset = System.Convert.ToSingle(view[i][ StringDecoder.Decode("ͅϼӵӮԠȿ")]);
						float extension = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͇ϾӶӞԬܬۖػ")]);

						string layer = view[i][ StringDecoder.Decode("Iťɺͧѳ")].ToString();

						LineAnnotation2 dimension  = new LineAnnotation2 (start,end,text ,side,placement,offset,extension,layer);

						// The font is replaced only when the font-name value is present. Size and
						// style are then read in the same step without their own checks, so they
						// must be filled whenever a name is.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("͉ϾӱӗԳӅ")) == true)
						{
							if(view[i][StringDecoder.Decode("͉ϾӱӗԳӅ")] != System.DBNull.Value)
							{
								string fontName = view[i][ StringDecoder.Decode("͉ϾӱӗԳӅ")].ToString();
								float fontSize = System.Convert.ToSingle(view[i][ StringDecoder.Decode("͋ϺӲӜܴ")]);
								FontStyle fontStyle = (FontStyle)System.Enum.Parse(typeof(FontStyle), view[i][ StringDecoder.Decode("͍ϽӰӔݿ׶")].ToString());

								dimension.Font = new Font(fontName,fontSize,fontStyle);
							}
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Fūɯͭѳ")) == true)
						{
							if(view[i][StringDecoder.Decode("Fūɯͭѳ")] != System.DBNull.Value)
								dimension.Color = System.Drawing.Color.FromArgb(System.Convert.ToInt32(view[i][ StringDecoder.Decode("Fūɯͭѳ")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蜁赳跒贤㲩娉")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蜁赳跒贤㲩娉")] != System.DBNull.Value)
								dimension.Width = System.Convert.ToSingle(view[i][ StringDecoder.Decode("輶蜁赳跒贤㲩娉")]);
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("VŰɺͮѤ")) == true)
						{
							if(view[i][StringDecoder.Decode("VŰɺͮѤ")] != System.DBNull.Value)
								dimension.Style = (DashStyle)System.Enum.Parse(typeof(DashStyle), view[i][ StringDecoder.Decode("VŰɺͮѤ")].ToString());
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘑走")] != System.DBNull.Value)
								dimension.StartShape = (TerminatorStyle)System.Enum.Parse(typeof(TerminatorStyle), view[i][ StringDecoder.Decode("輶蘑走")].ToString());
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏贿")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏贿")] != System.DBNull.Value)
								dimension.EndShape = (TerminatorStyle)System.Enum.Parse(typeof(TerminatorStyle), view[i][ StringDecoder.Decode("輶蘏贿")].ToString());
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘑走")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("͇ϾӶӃԭܻۘ")) == true)
						{
							// Dimension terminator sizes are converted to Int32, built as a Size
							// and then cast to SizeF, so they carry whole numbers only. Line and
							// polyline terminator sizes keep fractions.
							if(view[i][StringDecoder.Decode("輶蘑走")] != System.DBNull.Value && view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")] != System.DBNull.Value)
								dimension.StartSize = (SizeF)new Size(System.Convert.ToInt32(view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")]),System.Convert.ToInt32(view[i][ StringDecoder.Decode("ͅϾӶӃԭܻۘ")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蘏贿")) == true && view.Table.Columns.Contains(  StringDecoder.Decode("͇ϾӶӃԭܻۘ")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蘏贿")] != System.DBNull.Value && view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")] != System.DBNull.Value)
								dimension.EndSize = (SizeF)new Size(System.Convert.ToInt32(view[i][ StringDecoder.Decode("͇ϾӶӃԭܻۘ")]),System.Convert.ToInt32(view[i][ StringDecoder.Decode("ͅϾӶӃԭܻۘ")]));
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("輶蜄赙赥迾")) == true)
						{
							if(view[i][StringDecoder.Decode("輶蜄赙赥迾")] != System.DBNull.Value)
								dimension.Format = view[i][ StringDecoder.Decode("輶蜄赙赥迾")].ToString();
						}

						// The name is set only from this optional column, since the constructor
						// does not take one.
						if(view.Table.Columns.Contains(  StringDecoder.Decode("JŢɯͤ")) == true)
						{
							if(view[i][StringDecoder.Decode("JŢɯͤ")] != System.DBNull.Value)
								dimension.Name = view[i][ StringDecoder.Decode("JŢɯͤ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("Wţɦ")) == true)
						{
							if(view[i][StringDecoder.Decode("Wţɦ")] != System.DBNull.Value)
								dimension.Tag = view[i][StringDecoder.Decode("Wţɦ")].ToString();
						}

						if(view.Table.Columns.Contains(  StringDecoder.Decode("͋ϺӸӄ")) == true)
						{
							if(view[i][StringDecoder.Decode("͋ϺӸӄ")] != System.DBNull.Value)
								dimension.Locked = Convert.ToBoolean(view[i][ StringDecoder.Decode("͋ϺӸӄ")]);
						}
						// Added in index order so that position i in Dimensions matches index i in
						// the info table that follows.
						Dimensions.Add(dimension);
					}

					// Info rows for Dimensions, matched by position like every other layer.
					if(dataSet.Tables.Contains(  StringDecoder.Decode("輶蘔貯跩踇過穻跣ⶵ贺")))
					{
						DataTable infoTable = dataSet.Tables[StringDecoder.Decode("輶蘔貯跩踇過穻跣ⶵ贺")];

						for(int i=0;i<Dimensions.Count;i++)
						{
							string filter = StringDecoder.Decode("LŪɧͧѹ") + "=" +  i.ToString();

							DataRow[] rows = infoTable.Select(filter,string.Empty,DataViewRowState.CurrentRows);

							for(int j=0;j<rows.Length;j++)
							{
								Dimensions[i].Info.Put(rows[j][StringDecoder.Decode("Hŧɸ")],rows[j][StringDecoder.Decode("͇ϲӱ")]);
							}
						}

						infoTable.Dispose();
					}

					view.Dispose();
				}
				

			}
			catch(Exception ex)
			{
				// The caught message is extended with this.ClassName between two fixed pieces of
				// text. The original exception is kept as InnerException, so the caller still sees
				// the real cause.
				String message =ex.Message+  StringDecoder.Decode(")") + this.ClassName + StringDecoder.Decode("(ŉɫ͢ѦԨ");
				throw new ApplicationException(message,ex);
			}
			finally
			{
				if(dataSet!=null)
					dataSet.Dispose();

				// The reader is closed only if the normal path has not closed it already, for
				// example when ReadXml threw.
				if(reader!=null)
					if(reader.ReadState!=ReadState.Closed)
					reader.Close();

				// Closing the stream again is harmless after a normal load. It matters when an
				// exception occurred before the explicit close.
				if(stream!=null)
					stream.Close();

				// View offsets go back to their base values on every path, including a load that
				// failed partway.
				viewOffsetX = BaseOffsetX;
				viewOffsetY = BaseOffsetY;
				// Change events resume only after all layers are filled, or after the load was
				// abandoned.
				suppressChangeEvents = false;

				// This second clear also runs when an exception stopped the load before the
				// earlier one, so with clearHistory true the history is always empty afterwards.
				if(clearHistory == true)
				{
					undoStack.Clear();
					redoStack.Clear();
				}

				// The drawing counts as unmodified after any load attempt, successful or not.
				// Invalidate then queues a repaint of the whole control.
				documentChanged = false;
				this.Invalidate();
			}
		}

	}
}
