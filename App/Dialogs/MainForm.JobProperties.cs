/*
 * Three menu handlers on the main form each open a modal dialog, fill it from the canvas's JobInfo
 * dictionary and from CurrentOrder, and copy the edited values back into both once the dialog is
 * accepted. The order and roof handlers follow one pattern: read each key if it is present or use
 * a default, call ShowDialog, then check the dialog's Cancel flag before writing anything, so a
 * cancelled dialog leaves JobInfo and CurrentOrder as they were. Optional text fields that come
 * back empty are removed from JobInfo instead of being stored. The roof handler also turns the
 * roof outline into strings and redraws the panel layout. The license handler updates the
 * expiration date and a remaining-days notice. Each handler shows any exception in a warning box,
 * and its finally block disposes the dialog and restores the default cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using C1.Win.C1FlexGrid;


namespace App.Dialogs
{
    public partial class MainForm : Form
    {
        /// <summary>顧客情報</summary>
        private void EditOrderClick(object a, EventArgs b)
        {
            // Declared outside the try so that finally can dispose it; it stays null if the
            // constructor throws, and the null check in finally allows for that.
            OrderForm c = null;

            try
            {
                // The wait cursor stays on while the dialog is built, filled and shown, and
                // finally sets the default cursor back.
                Cursor = Cursors.WaitCursor;
                c = new OrderForm(CurrentOrder);

                // Each field is stored in JobInfo under a key made by StringDecoder.Decode, and
                // the write-back below uses the same decoded key. A stored order date is read with
                // Convert.ToDateTime; if the text does not convert, the exception skips ShowDialog
                // and goes to the warning box.
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("DFF47F6EFB1F512D9F124F9264063D5691D038CAA8CBF6260263E7C2C68D945170E07900465234")))
                {
                    c.OrderDate = Convert.ToDateTime(canvas.JobInfo[StringDecoder.Decode("DFF47F6EFB1F512D9F124F9264063D5691D038CAA8CBF6260263E7C2C68D945170E07900465234")]);
                }
                else
                {
                    // With no stored order date, the dialog offers today.
                    c.OrderDate = DateTime.Today;
                }

                // The order number has no fallback: when the key is missing, the dialog keeps its
                // own value for it.
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("F05A1ABEA08A250DF6F6A53670081A2722D41819BC1FF1E96DB7FE5D72918B443723")) == true)
                {
                    c.OrderNumber = canvas.JobInfo[StringDecoder.Decode("F05A1ABEA08A250DF6F6A53670081A2722D41819BC1FF1E96DB7FE5D72918B443723")].ToString();
                }
                // Company, branch and staff fall back to CurrentOrder.MyCompany, MyBranch and
                // MyName when JobInfo has no entry, so a new job opens already filled with these.
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("F9DA08C9123D422B8C54D3ACE5A6912D5895EE9BFA87F850")) == true)
                {
                    c.Company = canvas.JobInfo[StringDecoder.Decode("F9DA08C9123D422B8C54D3ACE5A6912D5895EE9BFA87F850")].ToString();
                }
                else
                {
                    c.Company = CurrentOrder.MyCompany;
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("DD1A8F37F362BEFBE6082E9F0974275E45A72A541DD86EDFE34A")) == true)
                {
                    c.Branch = canvas.JobInfo[StringDecoder.Decode("DD1A8F37F362BEFBE6082E9F0974275E45A72A541DD86EDFE34A")].ToString();
                }
                else
                {
                    c.Branch = CurrentOrder.MyBranch;
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("C61EB805AB4847934F80CA8CF52054382A0F5B00B5BFF0B3A015")) == true)
                {
                    c.Staff = canvas.JobInfo[StringDecoder.Decode("C61EB805AB4847934F80CA8CF52054382A0F5B00B5BFF0B3A015")].ToString();
                }
                else
                {
                    c.Staff = CurrentOrder.MyName;
                }
                // Like the order number, job title, customer name, phone, address and memo are
                // copied only when their keys exist.
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("C732434994F05FA0E8ECD0CC4027F1B50A2079E6600274EA9BA26626D1CE2303F21626C0")) == true)
                {
                    c.JobTitle = canvas.JobInfo[StringDecoder.Decode("C732434994F05FA0E8ECD0CC4027F1B50A2079E6600274EA9BA26626D1CE2303F21626C0")].ToString();
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("ACF10C55FA6190C023E0E0D6063727CD8544047DF0FA359E")) == true)
                {
                    c.CustomerName = canvas.JobInfo[StringDecoder.Decode("ACF10C55FA6190C023E0E0D6063727CD8544047DF0FA359E")].ToString();
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("AAB50E6F7BB68CEB7B16DF75392752C95331DD293C099919285BC95F89249A79372732")) == true)
                {
                    c.CustomerPhone = canvas.JobInfo[StringDecoder.Decode("AAB50E6F7BB68CEB7B16DF75392752C95331DD293C099919285BC95F89249A79372732")].ToString();
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("CC8F4C2C5B1685A109176836B70B86B87AC00AC308AC2BE2487F32134FF48A003C")) == true)
                {
                    c.CustomerAddress = canvas.JobInfo[StringDecoder.Decode("CC8F4C2C5B1685A109176836B70B86B87AC00AC308AC2BE2487F32134FF48A003C")].ToString();
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("1DA4E9073EC809C622B168D403B2900EEF7C1F962A572DCD385A3C0C62B78111A2E11D")) == true)
                {
                    c.DeliveryDate = Convert.ToDateTime(canvas.JobInfo[StringDecoder.Decode("1DA4E9073EC809C622B168D403B2900EEF7C1F962A572DCD385A3C0C62B78111A2E11D")]);
                }
                else
                {
                    // A missing delivery date defaults to one month after today. AddMonths moves a
                    // day that is past the end of the target month back to that month's last day.
                    c.DeliveryDate = DateTime.Today.AddMonths(1);
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("2A12C322D154205027BAC00969676063D6E6A0E28579DF12BFE0")) == true)
                {
                    c.Memo = canvas.JobInfo[StringDecoder.Decode("2A12C322D154205027BAC00969676063D6E6A0E28579DF12BFE0")].ToString();
                }

                // ShowDialog blocks until the form closes. The outcome is then read from the
                // dialog's own Cancel flag, not from the returned DialogResult.
                c.ShowDialog();

                if (c.Cancel == false)
                {
                    // Dates are written back as text in the yyyy年MM月dd日 pattern. This is the text
                    // that Convert.ToDateTime above reads back the next time this dialog opens.
                    canvas.JobInfo[StringDecoder.Decode("DFF47F6EFB1F512D9F124F9264063D5691D038CAA8CBF6260263E7C2C68D945170E07900465234")] = c.OrderDate.ToString("yyyy年MM月dd日");
                    // Optional fields follow a store-or-remove rule. A non-empty value overwrites
                    // the entry, and an empty string deletes the key so ContainsKey above is false
                    // next time. Company, staff, job title and customer name are always written,
                    // even when they are empty.
                    if (c.OrderNumber != String.Empty)
                    {
                        canvas.JobInfo[StringDecoder.Decode("F05A1ABEA08A250DF6F6A53670081A2722D41819BC1FF1E96DB7FE5D72918B443723")] = c.OrderNumber;
                    }
                    else
                    {
                        canvas.JobInfo.Remove(StringDecoder.Decode("F05A1ABEA08A250DF6F6A53670081A2722D41819BC1FF1E96DB7FE5D72918B443723"));
                    }
                    canvas.JobInfo[StringDecoder.Decode("F9DA08C9123D422B8C54D3ACE5A6912D5895EE9BFA87F850")] = c.Company;
                    if (c.Branch != String.Empty)
                    {
                        canvas.JobInfo[StringDecoder.Decode("DD1A8F37F362BEFBE6082E9F0974275E45A72A541DD86EDFE34A")] = c.Branch;
                    }
                    else
                    {
                        canvas.JobInfo.Remove(StringDecoder.Decode("DD1A8F37F362BEFBE6082E9F0974275E45A72A541DD86EDFE34A"));
                    }
                    canvas.JobInfo[StringDecoder.Decode("C61EB805AB4847934F80CA8CF52054382A0F5B00B5BFF0B3A015")] = c.Staff;
                    canvas.JobInfo[StringDecoder.Decode("C732434994F05FA0E8ECD0CC4027F1B50A2079E6600274EA9BA26626D1CE2303F21626C0")] = c.JobTitle;
                    canvas.JobInfo[StringDecoder.Decode("ACF10C55FA6190C023E0E0D6063727CD8544047DF0FA359E")] = c.CustomerName;
                    if (c.CustomerPhone != String.Empty)
                    {
                        canvas.JobInfo[StringDecoder.Decode("AAB50E6F7BB68CEB7B16DF75392752C95331DD293C099919285BC95F89249A79372732")] = c.CustomerPhone;
                    }
                    else
                    {
                        canvas.JobInfo.Remove(StringDecoder.Decode("AAB50E6F7BB68CEB7B16DF75392752C95331DD293C099919285BC95F89249A79372732"));
                    }
                    if (c.CustomerAddress != String.Empty)
                    {
                        canvas.JobInfo[StringDecoder.Decode("CC8F4C2C5B1685A109176836B70B86B87AC00AC308AC2BE2487F32134FF48A003C")] = c.CustomerAddress;
                    }
                    else
                    {
                        canvas.JobInfo.Remove(StringDecoder.Decode("CC8F4C2C5B1685A109176836B70B86B87AC00AC308AC2BE2487F32134FF48A003C"));
                    }
                    canvas.JobInfo[StringDecoder.Decode("1DA4E9073EC809C622B168D403B2900EEF7C1F962A572DCD385A3C0C62B78111A2E11D")] = c.DeliveryDate.ToString("yyyy年MM月dd日");
                    if (c.Memo != String.Empty)
                    {
                        canvas.JobInfo[StringDecoder.Decode("2A12C322D154205027BAC00969676063D6E6A0E28579DF12BFE0")] = c.Memo;
                    }
                    else
                    {
                        canvas.JobInfo.Remove(StringDecoder.Decode("2A12C322D154205027BAC00969676063D6E6A0E28579DF12BFE0"));
                    }

                    // CurrentOrder receives every field exactly as returned, empty strings
                    // included, so it can hold values that JobInfo no longer has a key for.
                    CurrentOrder.OrderDate = c.OrderDate;
                    CurrentOrder.OrderNumber = c.OrderNumber;
                    CurrentOrder.Company = c.Company;
                    CurrentOrder.Branch = c.Branch;
                    CurrentOrder.Staff = c.Staff;
                    CurrentOrder.JobTitle = c.JobTitle;
                    CurrentOrder.CustomerName = c.CustomerName;
                    CurrentOrder.CustomerPhone = c.CustomerPhone;
                    CurrentOrder.CustomerAddress = c.CustomerAddress;
                    CurrentOrder.DeliveryDate = c.DeliveryDate;
                    CurrentOrder.Memo = c.Memo;
                }
            }
            catch (Exception error)
            {
                // Any exception from conversion, the dialog or the write-back ends here. Entries
                // already written to JobInfo before the failure stay in place.
                MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Because this runs in finally, ApplyLayerChecks is called whether the dialog was
                // accepted, cancelled or failed.
                this.ApplyLayerChecks();

                if (c != null) c.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>屋根・グレード情報</summary>
        private void EditRoofClick(object a, EventArgs b)
        {
            DiagramForm c = null;
            // Builder, Number, X and Y are used only to build the roof point string after the
            // dialog is accepted.
            StringBuilder Builder;
            int Number;
            float X;
            float Y;

            try
            {
                Cursor = Cursors.WaitCursor;
                c = new DiagramForm(CurrentOrder);

                // Roof type, pitch and shape fall back to empty strings when their decoded keys
                // are missing, so the dialog is always given text for them.
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("206505F00B2693C9C499CEE00C7E18C1C0C52D39CED58BFB7A42")))
                {
                    c.RoofType = canvas.JobInfo[StringDecoder.Decode("206505F00B2693C9C499CEE00C7E18C1C0C52D39CED58BFB7A42")].ToString();
                }
                else
                {
                    c.RoofType = "";
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("1B5D5A89D859C1D826E9BC86ABE34737BE43C99D3B83EAE8522F")))
                {
                    c.RoofPitch = canvas.JobInfo[StringDecoder.Decode("1B5D5A89D859C1D826E9BC86ABE34737BE43C99D3B83EAE8522F")].ToString();
                }
                else
                {
                    c.RoofPitch = "";
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("20EE30611E40725DDBF3CB4FD189203E402C4E5D8970293E")))
                {
                    c.RoofShape = canvas.JobInfo[StringDecoder.Decode("20EE30611E40725DDBF3CB4FD189203E402C4E5D8970293E")].ToString();
                }
                else
                {
                    c.RoofShape = "";
                }
                if (canvas.JobInfo.ContainsKey(StringDecoder.Decode("C075F14DAE75B53220647BC4F56C839687")))
                {
                    // Orientation is read with Convert.ToInt32 and defaults to 90 when its key is
                    // missing.
                    c.Orientation = Convert.ToInt32(canvas.JobInfo[StringDecoder.Decode("C075F14DAE75B53220647BC4F56C839687")]);
                }
                else
                {
                    c.Orientation = 90;
                }
                // UseDesignValue works as a presence flag: the key's existence turns design values
                // on, whatever value is stored under it. Only then are the span and eave values
                // loaded.
                if (canvas.JobInfo.ContainsKey("UseDesignValue"))
                {
                    c.UseDesignValue = true;
                    if (canvas.JobInfo.ContainsKey("LongSpan"))
                    {
                        c.LongSpan = Convert.ToSingle(canvas.JobInfo["LongSpan"]);
                    }
                    if (canvas.JobInfo.ContainsKey("ExtLeft"))
                    {
                        c.ExtLeft = Convert.ToSingle(canvas.JobInfo["ExtLeft"]);
                    }
                    if (canvas.JobInfo.ContainsKey("ExtRight"))
                    {
                        c.ExtRight = Convert.ToSingle(canvas.JobInfo["ExtRight"]);
                    }
                    if (canvas.JobInfo.ContainsKey("ShortSpan"))
                    {
                        c.ShortSpan = Convert.ToSingle(canvas.JobInfo["ShortSpan"]);
                    }
                    if (canvas.JobInfo.ContainsKey("LowerEave"))
                    {
                        c.LowerEave = Convert.ToSingle(canvas.JobInfo["LowerEave"]);
                    }
                    // UpperEave is read only when the roof type equals this decoded literal. The
                    // check relies on RoofType having already been set from JobInfo above, so the
                    // two steps must keep this order.
                    if (c.RoofType == StringDecoder.Decode("牄汃㊍") && canvas.JobInfo.ContainsKey("UpperEave") == true)
                    {
                        c.UpperEave = Convert.ToSingle(canvas.JobInfo["UpperEave"]);
                    }
                }
                // The A, B and C lengths and all clearances are loaded whether or not design
                // values are on. A missing key leaves the dialog's own value.
                if (canvas.JobInfo.ContainsKey("ALength"))
                {
                    c.ALength = Convert.ToSingle(canvas.JobInfo["ALength"]);
                }
                if (canvas.JobInfo.ContainsKey("BLength"))
                {
                    c.BLength = Convert.ToSingle(canvas.JobInfo["BLength"]);
                }
                if (canvas.JobInfo.ContainsKey("CLength"))
                {
                    c.CLength = Convert.ToSingle(canvas.JobInfo["CLength"]);
                }
                if (canvas.JobInfo.ContainsKey("LeftClearance"))
                {
                    c.LeftClearance = Convert.ToSingle(canvas.JobInfo["LeftClearance"]);
                }
                if (canvas.JobInfo.ContainsKey("RightClearance"))
                {
                    c.RightClearance = Convert.ToSingle(canvas.JobInfo["RightClearance"]);
                }
                if (canvas.JobInfo.ContainsKey("LowerClearance"))
                {
                    c.LowerClearance = Convert.ToSingle(canvas.JobInfo["LowerClearance"]);
                }
                if (canvas.JobInfo.ContainsKey("UpperClearance"))
                {
                    c.UpperClearance = Convert.ToSingle(canvas.JobInfo["UpperClearance"]);
                }
                // Zigzag is another presence flag: the key exists only while the option is on.
                c.Zigzag = canvas.JobInfo.ContainsKey("Zigzag");
                if (canvas.JobInfo.ContainsKey("LayoutStart"))
                {
                    c.LayoutStart = canvas.JobInfo["LayoutStart"].ToString();
                }
                else
                {
                    c.LayoutStart = "";
                }
                if (canvas.JobInfo.ContainsKey("PanelMaker"))
                {
                    c.PanelMaker = canvas.JobInfo["PanelMaker"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("Panel"))
                {
                    c.Panel = canvas.JobInfo["Panel"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("Panel"))
                {
                    c.Panel = canvas.JobInfo["Panel"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("HClearance"))
                {
                    c.HClearance = Convert.ToSingle(canvas.JobInfo["HClearance"]);
                }
                if (canvas.JobInfo.ContainsKey("VClearance"))
                {
                    c.VClearance = Convert.ToSingle(canvas.JobInfo["VClearance"]);
                }

                c.ShowDialog();

                if (c.Cancel == false)
                {
                    // Roof type, pitch, shape and orientation are always written back, so their
                    // keys exist after the first accepted edit.
                    canvas.JobInfo[StringDecoder.Decode("206505F00B2693C9C499CEE00C7E18C1C0C52D39CED58BFB7A42")] = c.RoofType;
                    canvas.JobInfo[StringDecoder.Decode("1B5D5A89D859C1D826E9BC86ABE34737BE43C99D3B83EAE8522F")] = c.RoofPitch;
                    canvas.JobInfo[StringDecoder.Decode("20EE30611E40725DDBF3CB4FD189203E402C4E5D8970293E")] = c.RoofShape;
                    canvas.JobInfo[StringDecoder.Decode("C075F14DAE75B53220647BC4F56C839687")] = c.Orientation;
                    // With design values on, LongSpan, ShortSpan and LowerEave are always stored.
                    // ExtLeft and ExtRight are removed for one decoded roof type, and UpperEave is
                    // kept only for the type checked on load, so the load branch finds keys that
                    // match the roof type.
                    if (c.UseDesignValue)
                    {
                        canvas.JobInfo["UseDesignValue"] = true;
                        canvas.JobInfo["LongSpan"] = c.LongSpan;
                        if (c.RoofType != StringDecoder.Decode("密槞"))
                        {
                            canvas.JobInfo["ExtLeft"] = c.ExtLeft;
                            canvas.JobInfo["ExtRight"] = c.ExtRight;
                        }
                        else
                        {
                            canvas.JobInfo.Remove("ExtLeft");
                            canvas.JobInfo.Remove("ExtRight");
                        }
                        canvas.JobInfo["ShortSpan"] = c.ShortSpan;
                        canvas.JobInfo["LowerEave"] = c.LowerEave;
                        if (c.RoofType == StringDecoder.Decode("牄汃㊍"))
                        {
                            canvas.JobInfo["UpperEave"] = c.UpperEave;
                        }
                        else
                        {
                            canvas.JobInfo.Remove("UpperEave");
                        }
                    }
                    else
                    {
                        // Without design values, every related key is removed, the flag included,
                        // so the next load skips the whole block.
                        canvas.JobInfo.Remove("UseDesignValue");
                        canvas.JobInfo.Remove("LongSpan");
                        canvas.JobInfo.Remove("ExtLeft");
                        canvas.JobInfo.Remove("ExtRight");
                        canvas.JobInfo.Remove("ShortSpan");
                        canvas.JobInfo.Remove("LowerEave");
                        canvas.JobInfo.Remove("UpperEave");
                    }

                    canvas.JobInfo["ALength"] = c.ALength;
                    canvas.JobInfo["BLength"] = c.BLength;
                    // CLength is kept only for the same roof type whose ExtLeft and ExtRight are
                    // removed above; for every other type the key is deleted.
                    if (c.RoofType == StringDecoder.Decode("密槞"))
                    {
                        canvas.JobInfo["CLength"] = c.CLength;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("CLength");
                    }
                    canvas.JobInfo["LeftClearance"] = c.LeftClearance;
                    canvas.JobInfo["RightClearance"] = c.RightClearance;
                    canvas.JobInfo["LowerClearance"] = c.LowerClearance;
                    canvas.JobInfo["UpperClearance"] = c.UpperClearance;

                    // Stored as a presence flag to match the ContainsKey read above.
                    if (c.Zigzag == true)
                    {
                        canvas.JobInfo["Zigzag"] = true;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("Zigzag");
                    }

                    // LayoutStart, PanelMaker, Panel and the H and V clearances are written every
                    // time, with no removal branch.
                    canvas.JobInfo["LayoutStart"] = c.LayoutStart;
                    canvas.JobInfo["PanelMaker"] = c.PanelMaker;
                    canvas.JobInfo["Panel"] = c.Panel;

                    canvas.JobInfo["HClearance"] = c.HClearance;
                    canvas.JobInfo["VClearance"] = c.VClearance;

                    // RoofSize becomes "width,height" using float.ToString with the current
                    // culture. A width of 10.5 and a height of 6 give "10.5,6" where the decimal
                    // separator is a period.
                    canvas.JobInfo["RoofSize"] = c.RoofSize.Width.ToString() + "," + c.RoofSize.Height.ToString();
                    Builder = new StringBuilder();
                    // Points are joined as x,y pairs separated by | with no trailing separator.
                    // For example, (0,0), (4,0), (4,3) give "0,0|4,0|4,3", and zero points store
                    // an empty string.
                    for (Number = 0; Number < c.RoofPoints.Length; Number++)
                    {
                        X = c.RoofPoints[Number].X;
                        Y = c.RoofPoints[Number].Y;
                        Builder.Append(X.ToString() + "," + Y.ToString());
                        if (Number < c.RoofPoints.Length - 1) Builder.Append("|");
                    }
                    canvas.JobInfo["RoofPoints"] = Builder.ToString();

                    // CurrentOrder is updated from the dialog. The span and eave fields are copied
                    // only when UseDesignValue is on, so turning it off leaves CurrentOrder's
                    // previous values in place while JobInfo loses those keys.
                    CurrentOrder.RoofType = c.RoofType;
                    CurrentOrder.RoofPitch = c.RoofPitch;
                    CurrentOrder.RoofShape = c.RoofShape;
                    CurrentOrder.Orientation = c.Orientation;
                    CurrentOrder.UseDesignValue = c.UseDesignValue;
                    if (c.UseDesignValue)
                    {
                        CurrentOrder.LongSpan = c.LongSpan;
                        CurrentOrder.ExtLeft = c.ExtLeft;
                        CurrentOrder.ExtRight = c.ExtRight;
                        CurrentOrder.ShortSpan = c.ShortSpan;
                        CurrentOrder.LowerEave = c.LowerEave;
                        CurrentOrder.UpperEave = c.UpperEave;
                    }
                    CurrentOrder.ALength = c.ALength;
                    CurrentOrder.BLength = c.BLength;
                    CurrentOrder.CLength = c.CLength;
                    CurrentOrder.LeftClearance = c.LeftClearance;
                    CurrentOrder.RightClearance = c.RightClearance;
                    CurrentOrder.LowerClearance = c.LowerClearance;
                    CurrentOrder.UpperClearance = c.UpperClearance;
                    CurrentOrder.Zigzag = c.Zigzag;
                    CurrentOrder.LayoutStart = c.LayoutStart;
                    CurrentOrder.PanelMaker = c.PanelMaker;
                    CurrentOrder.Panel = c.Panel;
                    CurrentOrder.HClearance = c.HClearance;
                    CurrentOrder.VClearance = c.VClearance;
                    CurrentOrder.RoofSize = c.RoofSize;
                    CurrentOrder.RoofPoints = c.RoofPoints;

                    // The redraw must come after CurrentOrder holds every new value, because
                    // DrawRoofLayout is passed CurrentOrder's PanelMaker and Panel.
                    // CreateAxisBaseLines runs after it, on the new layout.
                    CurrentOrder.DrawRoofLayout(canvas, CurrentOrder.PanelMaker, CurrentOrder.Panel, true, true);
                    this.CreateAxisBaseLines();
                }
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The dialog is disposed on every path out of the try. The layer checks that the
                // order handler refreshes are not called here.
                if (c != null) c.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>シリアルコード</summary>
        private void ShowLicenseDialog(object a, EventArgs b)
        {
            ActivationForm c = null;
            TimeSpan Span;
            int Days;

            try
            {
                // An empty SolarQuote.Edition stops here with an information box saying the
                // document edition has no license. The return still passes through finally, which
                // finds c null and resets the cursor.
                if (SolarQuote.Edition == String.Empty)
                {
                    MessageBox.Show("ドキュメント版のライセンスは有りません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor = Cursors.WaitCursor;
                c = new ActivationForm();
                // Launched and the current SerialCode are set before ShowDialog, so the dialog
                // opens with the existing code.
                c.Launched = true;
                c.SerialCode = SolarQuote.SerialCode;
                c.ShowDialog();

                if (c.Cancel == false)
                {
                    // The label is hidden first and shown again only inside the warning window, so
                    // accepting a license outside that window clears an earlier notice.
                    coordinatesLabel.Visible = false;
                    SolarQuote.ExpirationDate = c.ExpirationDate;
                    // Days is TotalDays truncated to an int. An expiration ten days after today
                    // gives 10 and shows 残り時間：10日 (remaining time: 10 days). Thirty-one or more
                    // days, or a date a full day or more before today, leaves the label hidden.
                    Span = SolarQuote.ExpirationDate - DateTime.Today;
                    Days = (int)Span.TotalDays;
                    if (Days >= 0 && Days < 31)
                    {
                        coordinatesLabel.Visible = true;
                        coordinatesLabel.Text = "残り時間：" + Days.ToString() + "日";
                    }
                }
            }
            catch (Exception error)
            {
                // Errors from the activation dialog or from the date arithmetic are shown as a
                // warning. The expiration date may already have been updated by then.
                MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (c != null) c.Dispose();
                Cursor = Cursors.Default;
            }
        }
    }
}
