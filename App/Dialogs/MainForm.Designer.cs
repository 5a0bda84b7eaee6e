namespace App.Dialogs {
        using System;
        using System.Drawing;
        using System.Windows.Forms;
        using App.Drawing;

public partial class MainForm:Form {
        
        private void ApplyLayerStyle() {
                string selectedTabText=ViewTabs.SelectedTab.Text;
                canvas.SelectMode=App.Drawing.SelectionMode.Single;
                canvas.Points.EnableLayer(string.Empty,false);
                canvas.Lines.EnableLayer(string.Empty,false);
                canvas.Rectangles.EnableLayer(string.Empty,false);
                canvas.Polygons.SetLayerEnabled(string.Empty,false);
                switch (CurrentTarget) {
                case ElementKind.SubLine:
                        currentLayerName=RoofPart.SubLine.ToString();canvas.BaseLines.Layer=currentLayerName;
                        canvas.BaseLines.Color=Color.Black;canvas.BaseLines.Width=1F;
                        canvas.BaseLines.Style=System.Drawing.Drawing2D.DashStyle.DashDot;break;
                case ElementKind.Hardware:
                        currentLayerName=RoofPart.Hardware.ToString();canvas.Points.EnableLayer(currentLayerName,true);
                        canvas.Points.Layer=currentLayerName;canvas.Points.Color=Color.Red;
                        canvas.Points.Width=2F;
                        canvas.Points.Style=System.Drawing.Drawing2D.DashStyle.Solid;
                        canvas.Points.Shape=MarkerShape.Square;
                        canvas.Points.Size=new SizeF(150F,150F);break;
                case ElementKind.Rail:
                        currentLayerName=RoofPart.Rail.ToString();canvas.Lines.EnableLayer(currentLayerName,true);
                        canvas.Lines.Layer=currentLayerName;canvas.Lines.Color=Color.Magenta;
                        canvas.Lines.Width=1F;canvas.Lines.Style=System.Drawing.Drawing2D.
                                DashStyle.Solid;canvas.Lines.StartShape=TerminatorStyle.Nothing;
                        canvas.Lines.EndShape=TerminatorStyle.Nothing;break;
                case ElementKind.SolarPanel:
                        currentLayerName=RoofPart.SolarPanel.ToString();
                        canvas.Rectangles.EnableLayer(currentLayerName,true);canvas.Rectangles.Layer=currentLayerName;
                        canvas.Rectangles.Color=Color.Blue;
                        canvas.Rectangles.Width=1F;canvas.Rectangles.Style=System.Drawing.
                                Drawing2D.DashStyle.Solid;break;
                case ElementKind.Outline:
                        currentLayerName=RoofPart.Outline.ToString();canvas.Polygons.SetLayerEnabled(currentLayerName,true);
                        canvas.Polygons.Layer=currentLayerName;canvas.Polygons.Color=Color.Orange;
                        canvas.Polygons.Width=3F;canvas.Polygons.Style=System.Drawing.Drawing2D.
                                DashStyle.Solid;break;
                case ElementKind.Text:
                        currentLayerName=RoofPart.Text.ToString();canvas.Strings.Layer=currentLayerName;break;}
        }
        private void ApplyLayerChecks() {
                try {
                        canvas.BaseLines.HideAll();canvas.Points.HideAll();canvas.Lines.HideAll();
                        canvas.Circles.HideAll();canvas.Rectangles.HideAll();
                        canvas.Polygons.HideAll();canvas.Strings.HideAll();
                        canvas.Dimensions.HideAll();canvas.GuideRectangles.Clear();
                        if (baseLineLayerCheck.Checked) {
                                canvas.BaseLines.ShowAll();
                                canvas.Polygons.ShowLayer(RoofPart.Orientation.ToString());
                                canvas.Circles.ShowLayer(RoofPart.Orientation.ToString());
                        }
                        if (outlineLayerCheck.Checked) canvas.Polygons.ShowLayer(RoofPart.Outline.ToString());
                        if (panelLayerCheck.Checked) canvas.Rectangles.ShowLayer(RoofPart.SolarPanel.
                                        ToString());
                        if (railLayerCheck.Checked) canvas.Lines.ShowLayer(RoofPart.Rail.ToString());
                        if (hardwareLayerCheck.Checked) canvas.Points.ShowLayer(RoofPart.Hardware.ToString());
                        if (textLayerCheck.Checked) canvas.Strings.ShowLayer(RoofPart.Text.ToString());
                        if (dimensionLayerCheck.Checked) canvas.Dimensions.ShowAll();
                } catch (Exception ex) {
                        throw new ApplicationException(ex.Message+")"+this.
                                        Name+"");
                }
        }
        private void UpdateModeRadios() {
                panelRadio.Enabled=false;railRadio.Enabled=false;
                hardwareRadio.Enabled=false;
                if (ViewTabs.SelectedIndex==0) {
                        panelRadio.Enabled=true;
                } else {
                        railRadio.Enabled=true;
                        hardwareRadio.Enabled=true;
                }
        }
        private void UpdateButtonStates() {
                AddButton.Enabled=true;
                EditButton.Enabled=true;
                DeleteButton.Enabled=true;
                MoveButton.Enabled=true;
                CopyButton.Enabled=true;
                if (CurrentTarget==ElementKind.SubLine) {
                        AddButton.Enabled=false;EditButton.Enabled=false;
                } else if (CurrentTarget==ElementKind.Outline) {
                        EditButton.Enabled=false;
                }
        }
        private void EnableGroupButtons() {
                foreach (Control control in buttonGroup.Controls) {
                        if (!(control is Button)) {
                                control.Enabled=true;
                        }
                }
        }
        private void UncheckModeRadios() {
                foreach (Control control in modeGroup.Controls) {
                        if (control is RadioButton) {
                                RadioButton radio=(RadioButton)control;radio.Checked=
                                        false;
                        }
                }
        }
        private void ApplyFontToModeRadios() {
                Font font=new Font("",9F,FontStyle.Regular);
                foreach (Control control in modeGroup.Controls) {
                        if (control is RadioButton) {
                                control.Font=font;
                        }
                }
        }
        private void ApplyFontToButtons() {
                Font font=new Font("",9F,FontStyle.Regular);
                foreach (Control control in buttonGroup.Controls) {
                        if (control is Button) {
                                control.Font=font;
                        }
                }
        }
        protected override void Dispose(bool disposing) {
                if (disposing) {
                        if (components!=null) components.Dispose();
                }
                base.Dispose(disposing);
        }
}
}
