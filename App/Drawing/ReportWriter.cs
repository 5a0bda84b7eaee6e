/*
 * ReportData holds a list of code and value pairs along with a line count and a cancel flag.
 * ReportWriter writes that list as one section between fixed header and end lines.
 */
using System;
using System.Collections;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;


namespace App.Drawing
{
	public class ReportData
	{
		/// <summary>
		/// WriteRecords casts every item to DxfValue, so an item of any other type fails the write.
		/// </summary>
		private ArrayList data;
		private int nofLines = 0;
		private bool cancel = false;

		public ReportData()
		{
			data = new ArrayList();
		}

		public ArrayList Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public int NofLines
		{
			get
			{
				return nofLines;
			}
			set
			{
				nofLines = value;
			}
		}

		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}
	}

	public class ReportWriter : ReportData
	{
		public ReportWriter()
		{
		}

		/// <summary>
		/// Returns the number of lines written: 4 header lines, 2 per entry and 2 trailer lines, so
		/// 3 entries give 12. Any error is rethrown as an ApplicationException with the original as
		/// its inner exception, and lines already written stay in the writer.
		/// </summary>
		public int WriteRecords(StreamWriter writer)
		{
			int lineCount = 0;
			try
			{
				writer.WriteLine(StringDecoder.Decode("1"));
				writer.WriteLine("SECTION");
				writer.WriteLine(StringDecoder.Decode("3"));
				writer.WriteLine("CLASSES");
				lineCount += 4;
				for (int i = 0; i < Data.Count; i++)
				{
					string code = ((DxfValue)Data[i]).GCode;
					string value = ((DxfValue)Data[i]).Data;
					writer.WriteLine(code);
					writer.WriteLine(value);
					lineCount += 2;
				}
				writer.WriteLine(StringDecoder.Decode("1"));
				writer.WriteLine("ENDSEC");
				lineCount += 2;
				return lineCount;
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + "", ex);
			}
		}
	}
}
