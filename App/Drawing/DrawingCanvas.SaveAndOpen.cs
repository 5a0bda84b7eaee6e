/*
 * Saves the canvas's drawing to an XML file and opens one from disk. ExportTables asks each layer
 * field and the dimensions field for one or more DataTables. It gathers them, along with two
 * tables built in this class, into a single DataSet, and writes that set with its inline schema
 * through an indented UTF-8 XmlTextWriter over a file it creates or overwrites. On success it may
 * clear the undo and redo stacks and then marks the document unchanged; on failure it rethrows as
 * an ApplicationException, while a finally block releases the set, tables, writer and stream on
 * both paths. OpenDocument forwards its file name to LoadDocument with true.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace App.Drawing
{
    public partial class DrawingCanvas : PictureBox
    {
        /// <summary>
        /// FileMode.Create below replaces any existing file at fileName. Passing false for
        /// clearHistory keeps the undo and redo stacks, but documentChanged is cleared either way
        /// once the write succeeds.
        /// </summary>
        public void ExportTables(string fileName, bool clearHistory = true)
        {
            // Every resource is declared null outside the try so the finally block can tell which
            // ones exist; if, say, the fifth table's builder throws, the later variables stay null
            // and their Dispose calls are skipped.
            DataSet dataSet = null;
            DataTable systemInfoTable = null;
            DataTable settingsTable = null;
            DataTable linesTable = null;
            DataTable labelsTable = null;
            DataTable labelsInfoTable = null;
            DataTable markersTable = null;
            DataTable markersInfoTable = null;
            DataTable segmentsTable = null;
            DataTable segmentsInfoTable = null;
            DataTable polylinesTable = null;
            DataTable polylinesDetailTable = null;
            DataTable polylinesInfoTable = null;
            DataTable circlesTable = null;
            DataTable circlesInfoTable = null;
            DataTable curvesTable = null;
            DataTable curvesInfoTable = null;
            DataTable polygonsTable = null;
            DataTable polygonsInfoTable = null;
            DataTable outlinesStyleTable = null;
            DataTable outlinesPointsTable = null;
            DataTable outlinesInfoTable = null;
            DataTable imagesTable = null;
            DataTable imagesInfoTable = null;
            DataTable dimensionsTable = null;
            DataTable dimensionsInfoTable = null;
            FileStream fileStream = null;
            XmlTextWriter xmlWriter = null;
            try
            {
                // The DataSet name comes from a decoded string and becomes the root element name
                // when WriteXml writes the set.
                dataSet = new DataSet(StringDecoder.Decode("͙ϺӶӥءמѡݿΛءԛӝԁצړϣ櫮맸碰騌"));
                systemInfoTable = BuildSystemInfoTable();
                settingsTable = BuildSettingsTable();
                // The polyline and polygon layers each supply three tables, most other layers two,
                // and the grid line layer one; each table must be added to the set below or it is
                // left out of the file.
                linesTable = gridLineLayer.ToDataTable();
                labelsTable = baseLineLayer.ToDataTable();
                labelsInfoTable = baseLineLayer.InfoToDataTable();
                markersTable = pointLayer.ToDataTable();
                markersInfoTable = pointLayer.InfoToDataTable();
                segmentsTable = lineLayer.ToDataTable();
                segmentsInfoTable = lineLayer.InfoToDataTable();
                polylinesTable = polylineLayer.ToDataTable();
                polylinesDetailTable = polylineLayer.PointsToDataTable();
                polylinesInfoTable = polylineLayer.InfoToDataTable();
                circlesTable = circleLayer.ToDataTable();
                circlesInfoTable = circleLayer.InfoToDataTable();
                curvesTable = arcLayer.ToDataTable();
                curvesInfoTable = arcLayer.InfoToDataTable();
                polygonsTable = rectangleLayer.ToDataTable();
                polygonsInfoTable = rectangleLayer.InfoToDataTable();
                outlinesStyleTable = polygonLayer.ToStyleDataTable();
                outlinesPointsTable = polygonLayer.ToPointsDataTable();
                outlinesInfoTable = polygonLayer.ToInfoDataTable();
                imagesTable = stringLayer.ToDataTable();
                imagesInfoTable = stringLayer.ToDataTableWithInfo();
                dimensionsTable = dimensions.ToDataTable();
                dimensionsInfoTable = dimensions.ToDataTableWithInfo();
                // The Add order fixes the order of the tables in the written XML. Add throws if a
                // table already belongs to another DataSet or if two tables share a name, and that
                // exception goes to the catch below.
                dataSet.Tables.Add(systemInfoTable);
                dataSet.Tables.Add(settingsTable);
                dataSet.Tables.Add(linesTable);
                dataSet.Tables.Add(labelsTable);
                dataSet.Tables.Add(labelsInfoTable);
                dataSet.Tables.Add(markersTable);
                dataSet.Tables.Add(markersInfoTable);
                dataSet.Tables.Add(segmentsTable);
                dataSet.Tables.Add(segmentsInfoTable);
                dataSet.Tables.Add(polylinesTable);
                dataSet.Tables.Add(polylinesDetailTable);
                dataSet.Tables.Add(polylinesInfoTable);
                dataSet.Tables.Add(circlesTable);
                dataSet.Tables.Add(circlesInfoTable);
                dataSet.Tables.Add(curvesTable);
                dataSet.Tables.Add(curvesInfoTable);
                dataSet.Tables.Add(polygonsTable);
                dataSet.Tables.Add(polygonsInfoTable);
                dataSet.Tables.Add(outlinesStyleTable);
                dataSet.Tables.Add(outlinesPointsTable);
                dataSet.Tables.Add(outlinesInfoTable);
                dataSet.Tables.Add(imagesTable);
                dataSet.Tables.Add(imagesInfoTable);
                dataSet.Tables.Add(dimensionsTable);
                dataSet.Tables.Add(dimensionsInfoTable);
                // The file is opened only after every table has been built, so a failure while
                // building tables leaves an existing file as it was.
                fileStream = new FileStream(fileName, FileMode.Create);
                xmlWriter = new XmlTextWriter(fileStream, Encoding.GetEncoding("UTF-8"));
                xmlWriter.Formatting = Formatting.Indented;
                // WriteStartDocument emits the XML declaration before WriteXml writes the DataSet
                // element.
                xmlWriter.WriteStartDocument();
                // WriteSchema embeds the XSD schema ahead of the data, so a reader can rebuild
                // tables and column types from this one file.
                dataSet.WriteXml(xmlWriter, XmlWriteMode.WriteSchema);
                // Closing here on the success path moves the writer's WriteState to Closed, which
                // the finally block checks so it does not close the writer a second time.
                xmlWriter.Close();
                fileStream.Close();
                // These steps run only after the file is fully written; any exception above skips
                // them, so a failed save leaves history and the changed flag untouched.
                if (clearHistory)
                {
                    undoStack.Clear();
                    redoStack.Clear();
                }
                this.documentChanged = false;
            }
            catch (Exception exception)
            {
                // The new message joins the inner message, a decoded separator, ClassName and a
                // decoded suffix, and the caught exception is passed as InnerException so its type
                // and stack trace are kept.
                throw new ApplicationException(exception.Message + StringDecoder.Decode(")") + this.ClassName + StringDecoder.Decode("(Ŗɥ͵ѧԨ"), exception);
            }
            finally
            {
                // Runs on success and failure alike, releasing whatever was created before any
                // exception.
                if (dataSet != null)
                {
                    dataSet.Dispose();
                }
                systemInfoTable = null;
                settingsTable = null;
                if (linesTable != null)
                {
                    linesTable.Dispose();
                }
                if (labelsTable != null)
                {
                    labelsTable.Dispose();
                }
                if (labelsInfoTable != null)
                {
                    labelsInfoTable.Dispose();
                }
                if (markersTable != null)
                {
                    markersTable.Dispose();
                }
                if (markersInfoTable != null)
                {
                    markersInfoTable.Dispose();
                }
                if (segmentsTable != null)
                {
                    segmentsTable.Dispose();
                }
                if (segmentsInfoTable != null)
                {
                    segmentsInfoTable.Dispose();
                }
                if (polylinesTable != null)
                {
                    polylinesTable.Dispose();
                }
                if (polylinesDetailTable != null)
                {
                    polylinesDetailTable.Dispose();
                }
                if (polylinesInfoTable != null)
                {
                    polylinesInfoTable.Dispose();
                }
                if (circlesTable != null)
                {
                    circlesTable.Dispose();
                }
                if (circlesInfoTable != null)
                {
                    circlesInfoTable.Dispose();
                }
                if (curvesTable != null)
                {
                    curvesTable.Dispose();
                }
                if (curvesInfoTable != null)
                {
                    curvesInfoTable.Dispose();
                }
                if (polygonsTable != null)
                {
                    polygonsTable.Dispose();
                }
                if (polygonsInfoTable != null)
                {
                    polygonsInfoTable.Dispose();
                }
                if (outlinesStyleTable != null)
                {
                    outlinesStyleTable.Dispose();
                }
                if (outlinesPointsTable != null)
                {
                    outlinesPointsTable.Dispose();
                }
                if (outlinesInfoTable != null)
                {
                    outlinesInfoTable.Dispose();
                }
                if (imagesTable != null)
                {
                    imagesTable.Dispose();
                }
                if (imagesInfoTable != null)
                {
                    imagesInfoTable.Dispose();
                }
                if (dimensionsTable != null)
                {
                    dimensionsTable.Dispose();
                }
                if (dimensionsInfoTable != null)
                {
                    dimensionsInfoTable.Dispose();
                }
                // The writer is closed here only if it was created and the success path did not
                // already close it, as when WriteXml throws partway through.
                if (xmlWriter == null || xmlWriter.WriteState == System.Xml.WriteState.Closed)
                {
                }
                else
                {
                    xmlWriter.Close();
                }
                // Closing an already closed FileStream has no effect, so this runs on both paths
                // and releases the file handle if the writer was never created or failed first.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }
        /// <summary>
        /// Opening always goes through LoadDocument with true as its second argument; what that
        /// flag selects is decided inside LoadDocument.
        /// </summary>
        public void OpenDocument(string fileName)
        {
            this.LoadDocument(fileName, true);
        }
    }
}
