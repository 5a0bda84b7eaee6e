/*
 * Event handlers that open, save and print a job file for the main form, moving data between the
 * canvas and the CurrentOrder settings. OpenJob loads a file into the canvas and then copies each
 * key found in canvas.JobInfo into the matching CurrentOrder property, converting the text to a
 * date, number or point list as needed. SaveJobAs and SaveJob write the canvas through
 * canvas.ExportTables. All of them share currentFilePath and CurrentOrder.CurrentJobFolder, which
 * decide the default file, the dialog start folder and the window title. Each handler catches any
 * exception and shows its message in a warning box instead of letting it escape.
 */
using System;
using System.IO;
using System.Windows.Forms;

using App.Drawing;

namespace App.Dialogs
{
    public partial class MainForm : Form
    {
        void OpenJob(object s, EventArgs e)
        {
            try
            {
                // Only unsaved changes trigger the prompt. Cancel returns before anything changes,
                // but the finally block still runs, so the tab refresh and cursor reset happen
                // even then. OK carries on without saving the current document.
                if (canvas.Changed)
                {
                    DialogResult d = MessageBox.Show(StringDecoder.Decode("2035678BAD2BA526142A26E52E3D6EF7F426CFBA9A82DB594EDBFD1DBAEB2337EB76288A1C3C864CF42D1B32755B8517D86339D488F7975865BC507C80273B7E7F6B3E603A695068DCD2DB1AE1154CF4C7011603CF666BEA8E0ED2BE57CBE97D9E5D92919671161F30B2ABADE8DD9FD7F457571E5F1E9CC2CFEDCC10762DA156D0FBE0FB8A8C8D797656EFE1376ACAA6F62177DC7DD4210E368EB743F0D1E3D8D7B78F693A97DB81C36A424C2B3A8DCA6F25569F9C62273B8930"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (d == DialogResult.Cancel) return;
                }

                // Clearing the name makes the dialog open with an empty file box instead of the
                // last chosen file.
                openDialog.FileName = string.Empty;
                // The start folder falls back in order: the last folder used for a job, then the
                // configured job folder, then the desktop. The next check is used only when the
                // folder before it does not exist on disk.
                if (Directory.Exists(CurrentOrder.CurrentJobFolder)) openDialog.InitialDirectory = CurrentOrder.CurrentJobFolder; else if (Directory.Exists(CurrentOrder.JobFolder)) openDialog.InitialDirectory = CurrentOrder.JobFolder; else openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    // The folder is stored before the file is loaded, so the next dialog starts
                    // there even if loading throws.
                    CurrentOrder.CurrentJobFolder = Path.GetDirectoryName(openDialog.FileName);

                    // The canvas goes to neutral mode and the buttons are restyled before loading.
                    // ApplyLayerChecks runs after OpenDocument, so it works on the newly loaded
                    // document.
                    canvas.Mode = EditCommand.Neutral;
                    ApplyFontToButtons();
                    canvas.OpenDocument(openDialog.FileName);
                    ApplyLayerChecks();

                    // Each job-info field is copied only when its key is present, so a missing key
                    // leaves the CurrentOrder value from the previous job in place. A value that
                    // fails Convert.ToDateTime or another conversion throws into the catch below.
                    // By then the document is already loaded and the earlier fields already set,
                    // but currentFilePath and the title are not updated.
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("DFF47F6EFB1F512D9F124F9264063D5691D038CAA8CBF6260263E7C2C68D945170E07900465234"))) CurrentOrder.OrderDate = Convert.ToDateTime(canvas.JobInfo[StringDecoder.Decode("DFF47F6EFB1F512D9F124F9264063D5691D038CAA8CBF6260263E7C2C68D945170E07900465234")]);
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("F05A1ABEA08A250DF6F6A53670081A2722D41819BC1FF1E96DB7FE5D72918B443723"))) CurrentOrder.OrderNumber = canvas.JobInfo[StringDecoder.Decode("F05A1ABEA08A250DF6F6A53670081A2722D41819BC1FF1E96DB7FE5D72918B443723")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("F9DA08C9123D422B8C54D3ACE5A6912D5895EE9BFA87F850"))) CurrentOrder.Company = canvas.JobInfo[StringDecoder.Decode("F9DA08C9123D422B8C54D3ACE5A6912D5895EE9BFA87F850")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("DD1A8F37F362BEFBE6082E9F0974275E45A72A541DD86EDFE34A"))) CurrentOrder.Branch = canvas.JobInfo[StringDecoder.Decode("DD1A8F37F362BEFBE6082E9F0974275E45A72A541DD86EDFE34A")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("C61EB805AB4847934F80CA8CF52054382A0F5B00B5BFF0B3A015"))) CurrentOrder.Staff = canvas.JobInfo[StringDecoder.Decode("C61EB805AB4847934F80CA8CF52054382A0F5B00B5BFF0B3A015")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("C732434994F05FA0E8ECD0CC4027F1B50A2079E6600274EA9BA26626D1CE2303F21626C0"))) CurrentOrder.JobTitle = canvas.JobInfo[StringDecoder.Decode("C732434994F05FA0E8ECD0CC4027F1B50A2079E6600274EA9BA26626D1CE2303F21626C0")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("ACF10C55FA6190C023E0E0D6063727CD8544047DF0FA359E"))) CurrentOrder.CustomerName = canvas.JobInfo[StringDecoder.Decode("ACF10C55FA6190C023E0E0D6063727CD8544047DF0FA359E")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("AAB50E6F7BB68CEB7B16DF75392752C95331DD293C099919285BC95F89249A79372732"))) CurrentOrder.CustomerPhone = canvas.JobInfo[StringDecoder.Decode("AAB50E6F7BB68CEB7B16DF75392752C95331DD293C099919285BC95F89249A79372732")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("CC8F4C2C5B1685A109176836B70B86B87AC00AC308AC2BE2487F32134FF48A003C"))) CurrentOrder.CustomerAddress = canvas.JobInfo[StringDecoder.Decode("CC8F4C2C5B1685A109176836B70B86B87AC00AC308AC2BE2487F32134FF48A003C")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("1DA4E9073EC809C622B168D403B2900EEF7C1F962A572DCD385A3C0C62B78111A2E11D"))) CurrentOrder.DeliveryDate = Convert.ToDateTime(canvas.JobInfo[StringDecoder.Decode("1DA4E9073EC809C622B168D403B2900EEF7C1F962A572DCD385A3C0C62B78111A2E11D")]);
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("2A12C322D154205027BAC00969676063D6E6A0E28579DF12BFE0"))) CurrentOrder.Memo = canvas.JobInfo[StringDecoder.Decode("2A12C322D154205027BAC00969676063D6E6A0E28579DF12BFE0")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("206505F00B2693C9C499CEE00C7E18C1C0C52D39CED58BFB7A42"))) CurrentOrder.RoofType = canvas.JobInfo[StringDecoder.Decode("206505F00B2693C9C499CEE00C7E18C1C0C52D39CED58BFB7A42")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("1B5D5A89D859C1D826E9BC86ABE34737BE43C99D3B83EAE8522F"))) CurrentOrder.RoofPitch = canvas.JobInfo[StringDecoder.Decode("1B5D5A89D859C1D826E9BC86ABE34737BE43C99D3B83EAE8522F")].ToString();
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("20EE30611E40725DDBF3CB4FD189203E402C4E5D8970293E"))) CurrentOrder.RoofShape = canvas.JobInfo[StringDecoder.Decode("20EE30611E40725DDBF3CB4FD189203E402C4E5D8970293E")].ToString();
                    // Orientation is parsed as an integer, so a value such as "90" works but
                    // "90.5" throws FormatException.
                    if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("C075F14DAE75B53220647BC4F56C839687"))) CurrentOrder.Orientation = Convert.ToInt32(canvas.JobInfo[StringDecoder.Decode("C075F14DAE75B53220647BC4F56C839687")]);
                    // Presence-only flag: the stored value is ignored. A missing key sets false
                    // instead of keeping the old value, unlike the fields around it.
                    CurrentOrder.UseDesignValue = canvas.JobInfo.ContainsKey("UseDesignValue");
                    // Convert.ToSingle parses with the current culture, so the decimal separator
                    // in the file has to match the machine's settings.
                    if (canvas.JobInfo.ContainsKey("LongSpan")) CurrentOrder.LongSpan = Convert.ToSingle(canvas.JobInfo["LongSpan"]);
                    if (canvas.JobInfo.ContainsKey("ExtLeft")) CurrentOrder.ExtLeft = Convert.ToSingle(canvas.JobInfo["ExtLeft"]);
                    if (canvas.JobInfo.ContainsKey("ExtRight")) CurrentOrder.ExtRight = Convert.ToSingle(canvas.JobInfo["ExtRight"]);
                    if (canvas.JobInfo.ContainsKey("ShortSpan")) CurrentOrder.ShortSpan = Convert.ToSingle(canvas.JobInfo["ShortSpan"]);
                    if (canvas.JobInfo.ContainsKey("LowerEave")) CurrentOrder.LowerEave = Convert.ToSingle(canvas.JobInfo["LowerEave"]);
                    if (canvas.JobInfo.ContainsKey("UpperEave")) CurrentOrder.UpperEave = Convert.ToSingle(canvas.JobInfo["UpperEave"]);
                    if (canvas.JobInfo.ContainsKey("ALength")) CurrentOrder.ALength = Convert.ToSingle(canvas.JobInfo["ALength"]);
                    if (canvas.JobInfo.ContainsKey("BLength")) CurrentOrder.BLength = Convert.ToSingle(canvas.JobInfo["BLength"]);
                    if (canvas.JobInfo.ContainsKey("CLength")) CurrentOrder.CLength = Convert.ToSingle(canvas.JobInfo["CLength"]);
                    if (canvas.JobInfo.ContainsKey("LeftClearance")) CurrentOrder.LeftClearance = Convert.ToSingle(canvas.JobInfo["LeftClearance"]);
                    if (canvas.JobInfo.ContainsKey("RightClearance")) CurrentOrder.RightClearance = Convert.ToSingle(canvas.JobInfo["RightClearance"]);
                    if (canvas.JobInfo.ContainsKey("LowerClearance")) CurrentOrder.LowerClearance = Convert.ToSingle(canvas.JobInfo["LowerClearance"]);
                    if (canvas.JobInfo.ContainsKey("UpperClearance")) CurrentOrder.UpperClearance = Convert.ToSingle(canvas.JobInfo["UpperClearance"]);
                    // Like UseDesignValue, this is set by the key's presence alone.
                    CurrentOrder.Zigzag = canvas.JobInfo.ContainsKey("Zigzag");
                    if (canvas.JobInfo.ContainsKey("LayoutStart")) CurrentOrder.LayoutStart = canvas.JobInfo["LayoutStart"].ToString();
                    if (canvas.JobInfo.ContainsKey("PanelMaker")) CurrentOrder.PanelMaker = canvas.JobInfo["PanelMaker"].ToString();
                    if (canvas.JobInfo.ContainsKey("Panel")) CurrentOrder.Panel = canvas.JobInfo["Panel"].ToString();
                    if (canvas.JobInfo.ContainsKey("HClearance")) CurrentOrder.HClearance = Convert.ToSingle(canvas.JobInfo["HClearance"]);
                    if (canvas.JobInfo.ContainsKey("VClearance")) CurrentOrder.VClearance = Convert.ToSingle(canvas.JobInfo["VClearance"]);
                    if (canvas.JobInfo.ContainsKey("RoofSize"))
                    {
                        // RoofSize is stored as "width,height". For example, "12.5,8" becomes
                        // SizeF(12.5, 8). A value with fewer than two parts throws
                        // IndexOutOfRangeException, which is caught below.
                        string[] size = canvas.JobInfo["RoofSize"].ToString().Split(',');
                        CurrentOrder.RoofSize = new System.Drawing.SizeF(Convert.ToSingle(size[0]), Convert.ToSingle(size[1]));
                    }
                    if (canvas.JobInfo.ContainsKey("RoofPoints"))
                    {
                        // RoofPoints is a '|'-separated list of "x,y" pairs. For example,
                        // "0,0|10,0|10,5" gives three points.
                        string[] items = canvas.JobInfo["RoofPoints"].ToString().Split('|');
                        System.Drawing.PointF[] points = new System.Drawing.PointF[items.Length];
                        for (int i = 0; i < items.Length; i++)
                        {
                            string[] xy = items[i].Split(',');
                            // An item that does not split into exactly two parts is skipped. Its
                            // slot keeps the default PointF (0,0), so the array length still
                            // equals the item count.
                            if (xy.Length == 2) points[i] = new System.Drawing.PointF(Convert.ToSingle(xy[0]), Convert.ToSingle(xy[1]));
                        }
                        CurrentOrder.RoofPoints = points;
                    }

                    // The search runs on the upper-cased name, so a match is found whatever the
                    // case of the typed name. When the rest of the name from that index is not
                    // exactly the decoded text, the tail is replaced by it. This also covers a
                    // tail that differs only in case or has extra characters after the match.
                    int p = openDialog.FileName.ToUpper().IndexOf(StringDecoder.Decode("8B44A779F444F5A323438E69F9DC954D"));
                    if (p != -1)
                    {
                        string s0 = openDialog.FileName.Substring(p);

                        if (s0 != StringDecoder.Decode("8B44A779F444F5A323438E69F9DC954D")) openDialog.FileName = openDialog.FileName.Substring(0, p) + StringDecoder.Decode("8B44A779F444F5A323438E69F9DC954D");
                    }
                    // The normalised name becomes the path used by SaveJob and by the print
                    // header.
                    currentFilePath = openDialog.FileName;
                    // The loaded document starts clean. Clearing both stacks stops undo or redo
                    // from reaching back into the previous document.
                    canvas.Changed = false;
                    canvas.UndoStack.Clear();
                    canvas.RedoStack.Clear();

                    // The title is the product name, a separator and the result of
                    // SolarQuote.GetFirstPathSegment for the current path. SaveJobAs builds it the
                    // same way.
                    Text = Application.ProductName + StringDecoder.Decode("9A86C56D84E41D4A43547D5C945F16A5") + SolarQuote.GetFirstPathSegment(currentFilePath);
                }
            }
            catch (Exception xx)
            {
                MessageBox.Show(xx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // This runs on every exit, including the early Cancel return and failures, with
                // openMenuItem passed as the sender.
                OnTabSelectionChanged(openMenuItem, EventArgs.Empty);

                Cursor = Cursors.Default;
            }
        }

        void SaveJobAs(object s, EventArgs e)
        {
            try
            {
                // Same start-folder fallback chain as OpenJob.
                if (Directory.Exists(CurrentOrder.CurrentJobFolder)) saveDialog.InitialDirectory = CurrentOrder.CurrentJobFolder; else if (Directory.Exists(CurrentOrder.JobFolder)) saveDialog.InitialDirectory = CurrentOrder.JobFolder; else saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    // When the first text is found in the upper-cased name, the tail from that
                    // index is compared with a second text and replaced by it when it differs.
                    // Otherwise a third text is searched for, and the tail from there is replaced
                    // by the first text. A name matching neither is saved as typed.
                    int p = saveDialog.FileName.ToUpper().IndexOf(StringDecoder.Decode("B6ECD9A233030CCC980FC8105FDCE38D"));
                    if (p != -1)
                    {
                        string s0 = saveDialog.FileName.Substring(p);

                        if (s0 != StringDecoder.Decode("A3BD9F159F445DC125302DEB10C49459")) saveDialog.FileName = saveDialog.FileName.Substring(0, p) + StringDecoder.Decode("A3BD9F159F445DC125302DEB10C49459");
                    }
                    else
                    {
                        p = saveDialog.FileName.ToUpper().IndexOf(StringDecoder.Decode("52837B6624DA8423FC95ECCC2DB7D7D4"));
                        if (p != -1) saveDialog.FileName = saveDialog.FileName.Substring(0, p) + StringDecoder.Decode("B6ECD9A233030CCC980FC8105FDCE38D");
                    }
                    // currentFilePath, the job folder and the title are updated only after
                    // ExportTables returns. A failed export leaves them pointing at the previous
                    // file.
                    canvas.ExportTables(saveDialog.FileName);
                    currentFilePath = saveDialog.FileName;

                    CurrentOrder.CurrentJobFolder = Path.GetDirectoryName(currentFilePath);

                    Text = Application.ProductName + StringDecoder.Decode("9A86C56D84E41D4A43547D5C945F16A5") + SolarQuote.GetFirstPathSegment(currentFilePath);
                }
            }
            catch (Exception xx)
            {
                MessageBox.Show(xx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        void SaveJob(object s, EventArgs e)
        {
            try
            {
                // With an existing file, the user confirms overwriting it. Cancel writes nothing.
                // When the path is empty or the file is gone, the Save As flow runs instead, with
                // its own dialog and error handling.
                if (File.Exists(currentFilePath))
                {
                    DialogResult d = MessageBox.Show(currentFilePath + StringDecoder.Decode("08A8C08692697A30F47422E2EF6A1CA7FA781BA9"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (d == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;
                        canvas.ExportTables(currentFilePath);
                    }
                }
                else
                    SaveJobAs(this, EventArgs.Empty);
            }
            catch (Exception xx)
            {
                MessageBox.Show(xx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The canvas is repainted whether the save succeeded, was cancelled or failed.
                canvas.Refresh();
                Cursor = Cursors.Default;
            }
        }

        void PrintJob(object s, EventArgs e)
        {
            PrintDialog pd = null;

            try
            {
                // A fresh PrintDialog is created on each call and disposed in finally, even when
                // printing throws.
                pd = new PrintDialog();

                pd.Document = printDocument;

                // Landscape is set on every call before the dialog is shown, so the dialog opens
                // in landscape even if an earlier run changed it.
                printDocument.DefaultPageSettings.Landscape = true;

                if (pd.ShowDialog() == DialogResult.OK)
                {
                    // Print raises the PrintDocument's page events, and those draw the content;
                    // this call does not return until printing has been queued.
                    printDocument.Print();
                }
            }
            catch (Exception xx)
            {
                MessageBox.Show(xx.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (pd != null) pd.Dispose();
            }
        }

        void DrawPrintPage(object s, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Print coordinates default to hundredths of an inch. The header therefore sits half
            // an inch from the top-left corner, and the canvas image half an inch below it.
            System.Drawing.Font font = new System.Drawing.Font(StringDecoder.Decode("754BBB37FC1ADE0CD681A29621EAC527"), 10, System.Drawing.FontStyle.Bold);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Point p = new System.Drawing.Point(50, 50);
            string filename = System.IO.Path.GetFileName(currentFilePath);
            // The header joins the job title and the bare file name of currentFilePath, each
            // followed by a fixed decoded text.
            string str = CurrentOrder.JobTitle + StringDecoder.Decode("9A9AC798817F5344C46427E0A04C772D") + filename + StringDecoder.Decode("E8FFD2E0F95FCCC093E30720E29D40AD");

            e.Graphics.DrawString(str, font, b, p);

            b.Dispose();

            // The canvas is rendered to a bitmap at its own size and drawn unscaled, so a large
            // canvas can run past the page edge.
            e.Graphics.DrawImage(canvas.RenderToBitmap(), 50, 100);
            // Everything fits on one page, so printing always stops after this page.
            e.HasMorePages = false;
        }
    }
}
