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
            OrderForm c = null;

            try
            {
                Cursor = Cursors.WaitCursor;
                c = new OrderForm(CurrentOrder);

                if (canvas.JobInfo.ContainsKey("OrderDate"))
                {
                    c.OrderDate = Convert.ToDateTime(canvas.JobInfo["OrderDate"]);
                }
                else
                {
                    c.OrderDate = DateTime.Today;
                }

                if (canvas.JobInfo.ContainsKey("OrderNumber") == true)
                {
                    c.OrderNumber = canvas.JobInfo["OrderNumber"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("Company") == true)
                {
                    c.Company = canvas.JobInfo["Company"].ToString();
                }
                else
                {
                    c.Company = CurrentOrder.MyCompany;
                }
                if (canvas.JobInfo.ContainsKey("Branch") == true)
                {
                    c.Branch = canvas.JobInfo["Branch"].ToString();
                }
                else
                {
                    c.Branch = CurrentOrder.MyBranch;
                }
                if (canvas.JobInfo.ContainsKey("Staff") == true)
                {
                    c.Staff = canvas.JobInfo["Staff"].ToString();
                }
                else
                {
                    c.Staff = CurrentOrder.MyName;
                }
                if (canvas.JobInfo.ContainsKey("JobTitle") == true)
                {
                    c.JobTitle = canvas.JobInfo["JobTitle"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("CustomerName") == true)
                {
                    c.CustomerName = canvas.JobInfo["CustomerName"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("CustomerPhone") == true)
                {
                    c.CustomerPhone = canvas.JobInfo["CustomerPhone"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("CustomerAddress") == true)
                {
                    c.CustomerAddress = canvas.JobInfo["CustomerAddress"].ToString();
                }
                if (canvas.JobInfo.ContainsKey("DeliveryDate") == true)
                {
                    c.DeliveryDate = Convert.ToDateTime(canvas.JobInfo["DeliveryDate"]);
                }
                else
                {
                    c.DeliveryDate = DateTime.Today.AddMonths(1);
                }
                if (canvas.JobInfo.ContainsKey("Memo") == true)
                {
                    c.Memo = canvas.JobInfo["Memo"].ToString();
                }

                c.ShowDialog();

                if (c.Cancel == false)
                {
                    canvas.JobInfo["OrderDate"] = c.OrderDate.ToString("yyyy年MM月dd日");
                    if (c.OrderNumber != String.Empty)
                    {
                        canvas.JobInfo["OrderNumber"] = c.OrderNumber;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("OrderNumber");
                    }
                    canvas.JobInfo["Company"] = c.Company;
                    if (c.Branch != String.Empty)
                    {
                        canvas.JobInfo["Branch"] = c.Branch;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("Branch");
                    }
                    canvas.JobInfo["Staff"] = c.Staff;
                    canvas.JobInfo["JobTitle"] = c.JobTitle;
                    canvas.JobInfo["CustomerName"] = c.CustomerName;
                    if (c.CustomerPhone != String.Empty)
                    {
                        canvas.JobInfo["CustomerPhone"] = c.CustomerPhone;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("CustomerPhone");
                    }
                    if (c.CustomerAddress != String.Empty)
                    {
                        canvas.JobInfo["CustomerAddress"] = c.CustomerAddress;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("CustomerAddress");
                    }
                    canvas.JobInfo["DeliveryDate"] = c.DeliveryDate.ToString("yyyy年MM月dd日");
                    if (c.Memo != String.Empty)
                    {
                        canvas.JobInfo["Memo"] = c.Memo;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("Memo");
                    }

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
                MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.ApplyLayerChecks();

                if (c != null) c.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>屋根・グレード情報</summary>
        private void EditRoofClick(object a, EventArgs b)
        {
            DiagramForm c = null;
            StringBuilder Builder;
            int Number;
            float X;
            float Y;

            try
            {
                Cursor = Cursors.WaitCursor;
                c = new DiagramForm(CurrentOrder);

                if (canvas.JobInfo.ContainsKey("RoofType"))
                {
                    c.RoofType = canvas.JobInfo["RoofType"].ToString();
                }
                else
                {
                    c.RoofType = "";
                }
                if (canvas.JobInfo.ContainsKey("RoofPitch"))
                {
                    c.RoofPitch = canvas.JobInfo["RoofPitch"].ToString();
                }
                else
                {
                    c.RoofPitch = "";
                }
                if (canvas.JobInfo.ContainsKey("RoofShape"))
                {
                    c.RoofShape = canvas.JobInfo["RoofShape"].ToString();
                }
                else
                {
                    c.RoofShape = "";
                }
                if (canvas.JobInfo.ContainsKey("Orientation"))
                {
                    c.Orientation = Convert.ToInt32(canvas.JobInfo["Orientation"]);
                }
                else
                {
                    c.Orientation = 90;
                }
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
                    if (c.RoofType == "SaltirCross" && canvas.JobInfo.ContainsKey("UpperEave") == true)
                    {
                        c.UpperEave = Convert.ToSingle(canvas.JobInfo["UpperEave"]);
                    }
                }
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
                    canvas.JobInfo["RoofType"] = c.RoofType;
                    canvas.JobInfo["RoofPitch"] = c.RoofPitch;
                    canvas.JobInfo["RoofShape"] = c.RoofShape;
                    canvas.JobInfo["Orientation"] = c.Orientation;
                    if (c.UseDesignValue)
                    {
                        canvas.JobInfo["UseDesignValue"] = true;
                        canvas.JobInfo["LongSpan"] = c.LongSpan;
                        if (c.RoofType != "SaltirCross")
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
                        if (c.RoofType == "SaltirCross")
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
                    if (c.RoofType == "SaltirCross")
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

                    if (c.Zigzag == true)
                    {
                        canvas.JobInfo["Zigzag"] = true;
                    }
                    else
                    {
                        canvas.JobInfo.Remove("Zigzag");
                    }

                    canvas.JobInfo["LayoutStart"] = c.LayoutStart;
                    canvas.JobInfo["PanelMaker"] = c.PanelMaker;
                    canvas.JobInfo["Panel"] = c.Panel;

                    canvas.JobInfo["HClearance"] = c.HClearance;
                    canvas.JobInfo["VClearance"] = c.VClearance;

                    canvas.JobInfo["RoofSize"] = c.RoofSize.Width.ToString() + "," + c.RoofSize.Height.ToString();
                    Builder = new StringBuilder();
                    for (Number = 0; Number < c.RoofPoints.Length; Number++)
                    {
                        X = c.RoofPoints[Number].X;
                        Y = c.RoofPoints[Number].Y;
                        Builder.Append(X.ToString() + "," + Y.ToString());
                        if (Number < c.RoofPoints.Length - 1) Builder.Append("|");
                    }
                    canvas.JobInfo["RoofPoints"] = Builder.ToString();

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
                if (SolarQuote.Edition == String.Empty)
                {
                    MessageBox.Show("ドキュメント版のライセンスは有りません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor = Cursors.WaitCursor;
                c = new ActivationForm();
                c.Launched = true;
                c.SerialCode = SolarQuote.SerialCode;
                c.ShowDialog();

                if (c.Cancel == false)
                {
                    coordinatesLabel.Visible = false;
                    SolarQuote.ExpirationDate = c.ExpirationDate;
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
