/*
 * Writes Data to a StreamWriter as alternating code and value lines between fixed header and
 * trailer lines, and returns the number of lines written.
 */
namespace App.Drawing {
    using System;
    using System.IO;

    public class ReportWriter2 : ReportData {
        public ReportWriter2() { }
        public int WriteReport(StreamWriter writer) {
            int count = 0;
            try {
                writer.WriteLine(StringDecoder.Decode("1"));
                writer.WriteLine("SECTION");
                writer.WriteLine(StringDecoder.Decode("3"));
                writer.WriteLine("OBJECTS");
                // Four header lines have been written by this point.
                count = 4;
                // Each entry adds two lines, so three entries give 12 lines in total and empty
                // Data gives 6.
                for (int i = 0; i < Data.Count; i++) {
                    string code = ((DxfValue)Data[i]).GCode;
                    string value = ((DxfValue)Data[i]).Data;
                    writer.WriteLine(code);
                    writer.WriteLine(value);
                    count = count + 2;
                }
                writer.WriteLine(StringDecoder.Decode("1"));
                writer.WriteLine("ENDSEC");
                count = count + 2;
                return count;
            } catch (Exception e) {
                // Wraps any failure, including a failed cast of an entry, and keeps the original
                // as the inner exception.
                throw new ApplicationException(e.Message + StringDecoder.Decode(""), e);
            }
        }
    }
}
