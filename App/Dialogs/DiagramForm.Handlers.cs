/*
 * Event handlers for a roof-diagram dialog: they keep the shape list, enabled states and derived
 * lengths in step with the roof type, angle and design values the user enters, and redraw the
 * diagram. WireEvents attaches every handler. After that, a change of roof type rebuilds the angle
 * and shape lists, and a change of shape or a lost focus in an input box runs Calculate and
 * DrawRoofDiagram. Calculate and DrawRoofDiagram pick a branch the same way: first by the roof
 * type text, then by the shape text. The maker and product combos fill read-only fields from
 * catalogService, and the OK button clears the cancelled flag before closing.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace App.Dialogs
{
        public partial class DiagramForm
        {
            /// <summary>
            /// LostFocus handler for every input box wired in WireEvents. Only the six design-value
            /// boxes trigger a recalculation, so leaving the length or description boxes redraws
            /// the diagram without overwriting the computed lengths.
            /// </summary>
            void ValidateInput(object sender, EventArgs e)
            {
                TextBox box = (TextBox)sender;
                if (box.Equals(baseBox) || box.Equals(extLeftBox) || box.Equals(extRightBox) ||
                    box.Equals(dimensionTextU) || box.Equals(dimensionTextD) || box.Equals(extraBox))
                {
                    Calculate();
                }
                DrawRoofDiagram();
            }

            /// <summary>
            /// Rebuilds both dependent lists, because the set of shapes depends on the roof type.
            /// One type gets four shapes and the extension boxes are cleared and locked; every
            /// other type gets the single shape item, and its extension boxes unlock only while the
            /// design-value check box is ticked.
            /// </summary>
            private void OnTypeChanged(object sender, EventArgs e)
            {
                // The angle list is refilled with the same five entries whatever the type; the
                // text read later by Calculate comes from this combo.
                angleCombo.Items.Clear();
                angleCombo.Items.Add(StringDecoder.Decode("丏朏"));
                angleCombo.Items.Add(StringDecoder.Decode("2"));
                angleCombo.Items.Add(StringDecoder.Decode("5"));
                angleCombo.Items.Add(StringDecoder.Decode("4"));
                angleCombo.Items.Add(StringDecoder.Decode("7"));
                roofShapeBox.Items.Clear();
                if (roofTypeCombo.Text == StringDecoder.Decode("密槞"))
                {
                    roofShapeBox.Items.Add(StringDecoder.Decode("史幣"));
                    roofShapeBox.Items.Add(StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न"));
                    roofShapeBox.Items.Add(StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"));
                    roofShapeBox.Items.Add(StringDecoder.Decode("逅勲嵣"));
                    extLeftBox.Text = string.Empty;
                    extRightBox.Text = string.Empty;
                    extLeftBox.Enabled = false;
                    extRightBox.Enabled = false;
                }
                else
                {
                    roofShapeBox.Items.Add(StringDecoder.Decode("镴撻嵣"));
                    if (useDesignValueCheck.Checked)
                    {
                        extLeftBox.Enabled = true;
                        extRightBox.Enabled = true;
                    }
                }
                // Clear leaves SelectedIndex at -1, so setting it to 0 is a real change and raises
                // SelectedIndexChanged, which runs OnSubtypeChanged before this method goes on.
                roofShapeBox.SelectedIndex = 0;
                // The extra dimension applies to one roof type only, and only while design values
                // are in use; clearing it when disabled keeps a stale value out of that type's
                // slant sum in Calculate.
                longSpanLabel.Enabled = useDesignValueCheck.Checked && roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍");
                extraBox.Enabled = useDesignValueCheck.Checked && roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍");
                if (!extraBox.Enabled)
                {
                    extraBox.Text = string.Empty;
                }
                // Runs after the enabled states are settled, so the lengths reflect the boxes just
                // cleared.
                Calculate();
            }

            /// <summary>
            /// Redraws first and then recalculates. The C length box is disabled for the single
            /// shape used by the non-four-shape types; the branch in Calculate that writes C is
            /// chosen by roof type or by the other shapes.
            /// </summary>
            private void OnSubtypeChanged(object sender, EventArgs e)
            {
                DrawRoofDiagram();
                cLengthLabel.Enabled = roofShapeBox.Text != StringDecoder.Decode("镴撻嵣");
                cLengthBox.Enabled = roofShapeBox.Text != StringDecoder.Decode("镴撻嵣");
                Calculate();
            }

            /// <summary>
            /// Fires when the maker changes. It reloads the product list filtered by that maker and
            /// clears the three fields derived from a product, since the previous product selection
            /// no longer applies; a catalog error is shown as a warning instead of escaping the
            /// handler.
            /// </summary>
            private void LoadResults(object sender, EventArgs e)
            {
                try
                {
                    panelCombo.Items.Clear();
                    panelCombo.Items.AddRange(catalogService.GetFilteredProductNames(StringDecoder.Decode("夭靻卌ﲎﮜ慠輦"), panelMakerCombo.Text));
                    hOffsetBox.Text = string.Empty;
                    hClearanceBox.Text = string.Empty;
                    lookupSecondBox.Text = string.Empty;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            /// <summary>
            /// Fills the derived fields only when both a maker and a product are selected, so the
            /// -1 index left by LoadResults clearing the list is ignored. GetMatchedQuantityRange
            /// must return at least two entries, or the indexing throws and the error is shown in
            /// the message box.
            /// </summary>
            private void OnResultChanged(object sender, EventArgs e)
            {
                try
                {
                    if (panelMakerCombo.SelectedIndex != -1 && panelCombo.SelectedIndex != -1)
                    {
                        hOffsetBox.Text = catalogService.GetMatchedRangeText(panelMakerCombo.Text, panelCombo.Text);
                        string[] range = catalogService.GetMatchedQuantityRange(panelMakerCombo.Text, panelCombo.Text);
                        hClearanceBox.Text = range[0];
                        lookupSecondBox.Text = range[1];
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            /// <summary>
            /// Toggles the design-value inputs as a group. Enabling follows the same type rules as
            /// OnTypeChanged for the extension and extra boxes. Disabling clears every value first,
            /// so Calculate cannot pick up hidden numbers. No recalculation is run here.
            /// </summary>
            private void OnEnableChanged(object sender, EventArgs e)
            {
                if (useDesignValueCheck.Checked)
                {
                    clearanceLabel.Enabled = true;
                    baseBox.Enabled = true;
                    if (roofTypeCombo.Text != StringDecoder.Decode("密槞"))
                    {
                        lengthLabel.Enabled = true;
                        extLeftBox.Enabled = true;
                        eaveLabel.Enabled = true;
                        extRightBox.Enabled = true;
                    }
                    shortSpanLabel.Enabled = true;
                    dimensionTextU.Enabled = true;
                    noteLabel.Enabled = true;
                    dimensionTextD.Enabled = true;
                    if (roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍"))
                    {
                        longSpanLabel.Enabled = true;
                        extraBox.Enabled = true;
                    }
                }
                else
                {
                    baseBox.Text = string.Empty;
                    extLeftBox.Text = string.Empty;
                    extRightBox.Text = string.Empty;
                    dimensionTextU.Text = string.Empty;
                    dimensionTextD.Text = string.Empty;
                    extraBox.Text = string.Empty;
                    clearanceLabel.Enabled = false;
                    baseBox.Enabled = false;
                    lengthLabel.Enabled = false;
                    extLeftBox.Enabled = false;
                    eaveLabel.Enabled = false;
                    extRightBox.Enabled = false;
                    shortSpanLabel.Enabled = false;
                    dimensionTextU.Enabled = false;
                    noteLabel.Enabled = false;
                    dimensionTextD.Enabled = false;
                    longSpanLabel.Enabled = false;
                    extraBox.Enabled = false;
                }
            }

            /// <summary>
            /// The catalog editor shares catalogService with this form. dialog stays null if the
            /// constructor throws, which is why the finally block checks it before disposing. The
            /// wait cursor is reset on both the success path and the failure path.
            /// </summary>
            private void OpenConfigDialog(object sender, EventArgs e)
            {
                ProductEditorForm dialog = null;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    dialog = new ProductEditorForm(catalogService);
                    dialog.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    if (dialog != null)
                    {
                        dialog.Dispose();
                    }
                    Cursor = Cursors.Default;
                }
            }

            /// <summary>
            /// Validate runs validation for the focused control, and a failure keeps the dialog
            /// open. Only this path sets cancelled to false, so a caller can tell OK apart from
            /// Cancel or the window's close box.
            /// </summary>
            private void SaveAndClose(object sender, EventArgs e)
            {
                if (!Validate())
                {
                    MessageBox.Show(StringDecoder.Decode(""), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                cancelled = false;
                Close();
            }

            /// <summary>
            /// Closes without touching cancelled, so it keeps the value it had before.
            /// </summary>
            private void CancelEdit(object sender, EventArgs e)
            {
                Close();
            }

            /// <summary>
            /// Each subscription is made with +=, so calling this more than once would make every
            /// handler fire several times per event; it is meant to run once.
            /// </summary>
            private void WireEvents()
            {
                Control[] hoverControls =
                {
                    roofTypeCombo, angleCombo, roofShapeBox, useDesignValueCheck, baseBox, extLeftBox, extRightBox,
                    dimensionTextU, dimensionTextD, extraBox, aLengthBox, bLengthBox, cLengthBox, descriptionBox,
                    dimensionText3, codeBox, dimensionText5, zigzagCheck, layoutStartCombo, panelMakerCombo, panelCombo,
                    configureButton, hOffsetBox, hClearanceBox, lookupSecondBox, okButton, cancelButton
                };
                foreach (Control control in hoverControls)
                {
                    control.MouseEnter += ShowStatusHelp;
                    control.MouseLeave += ClearStatusText;
                }
                // orientationBox exposes its own MouseEnterEx/MouseLeaveEx events instead of the
                // standard ones, so it cannot join the Control array above.
                orientationBox.MouseEnterEx += ShowStatusHelp;
                orientationBox.MouseLeaveEx += ClearStatusText;

                TextBox[] inputBoxes =
                {
                    baseBox, extLeftBox, extRightBox, dimensionTextU, dimensionTextD, extraBox, aLengthBox,
                    bLengthBox, cLengthBox, descriptionBox, dimensionText3, codeBox, dimensionText5
                };
                // Focus gain goes to OnRecalculate and focus loss to ValidateInput for all
                // thirteen boxes, including the output boxes A, B and C.
                foreach (TextBox box in inputBoxes)
                {
                    box.GotFocus += OnRecalculate;
                    box.LostFocus += ValidateInput;
                }

                roofTypeCombo.SelectedIndexChanged += OnTypeChanged;
                roofShapeBox.SelectedIndexChanged += OnSubtypeChanged;
                panelMakerCombo.SelectedIndexChanged += LoadResults;
                panelCombo.SelectedIndexChanged += OnResultChanged;
                useDesignValueCheck.CheckedChanged += OnEnableChanged;
                configureButton.Click += OpenConfigDialog;
                okButton.Click += SaveAndClose;
                cancelButton.Click += CancelEdit;
            }

            /// <summary>
            /// Derives the A, B and C lengths for the current roof. All three outputs are cleared
            /// first, so any branch whose inputs are not all numeric leaves them empty instead of
            /// showing values from earlier inputs.
            /// </summary>
            private void Calculate()
            {
                aLengthBox.Text = string.Empty;
                bLengthBox.Text = string.Empty;
                cLengthBox.Text = string.Empty;
                string shape = string.Empty;
                // pitch is the roof angle in radians, taken as atan(angle / 10); the angle text is
                // therefore a rise per 10 units of run. For example, 4 gives atan(0.4) ≈ 0.3805
                // rad, with a cosine of about 0.9285.
                float width, pitch, cosine, slant, tangent, remainder;

                // The roof type is matched first, and the shape combo is consulted only when the
                // type is neither of the first two; this mirrors the order in DrawRoofDiagram.
                if (roofTypeCombo.Text == StringDecoder.Decode("刅墺"))
                {
                    shape = StringDecoder.Decode("刅墺");
                }
                else if (roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍"))
                {
                    shape = StringDecoder.Decode("牄汃㊍");
                }
                else if (roofShapeBox.Text == StringDecoder.Decode("史幣"))
                {
                    shape = StringDecoder.Decode("史幣");
                }
                else if (roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न"))
                {
                    shape = StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न");
                }
                else if (roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"))
                {
                    shape = StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न");
                }
                else if (roofShapeBox.Text == StringDecoder.Decode("逅勲嵣"))
                {
                    shape = StringDecoder.Decode("逅勲嵣");
                }

                // When no branch matched, shape stays empty and none of the comparisons below
                // succeed, so nothing is written.
                if (shape == null)
                {
                    return;
                }

                // A is the base plus both extensions. B is the horizontal run (half of U plus D)
                // divided by the cosine of the pitch; for example, U=1000, D=300 and angle 4 give
                // 800 / 0.9285 ≈ 861.6.
                if (shape == StringDecoder.Decode("刅墺"))
                {
                    if (Information.IsNumeric(baseBox.Text) && Information.IsNumeric(extLeftBox.Text) && Information.IsNumeric(extRightBox.Text)
                        && Information.IsNumeric(angleCombo.Text) && Information.IsNumeric(dimensionTextU.Text) && Information.IsNumeric(dimensionTextD.Text))
                    {
                        width = Convert.ToSingle(baseBox.Text) + Convert.ToSingle(extLeftBox.Text) + Convert.ToSingle(extRightBox.Text);
                        aLengthBox.Text = width.ToString();
                        pitch = (float)Math.Atan(Convert.ToSingle(angleCombo.Text) / 10f);
                        cosine = (float)Math.Cos(pitch);
                        slant = (Convert.ToSingle(dimensionTextU.Text) / 2f + Convert.ToSingle(dimensionTextD.Text)) / cosine;
                        bLengthBox.Text = slant.ToString();
                    }
                }
                else if (shape == StringDecoder.Decode("牄汃㊍"))
                {
                    if (Information.IsNumeric(baseBox.Text) && Information.IsNumeric(extLeftBox.Text) && Information.IsNumeric(extRightBox.Text)
                        && Information.IsNumeric(angleCombo.Text) && Information.IsNumeric(dimensionTextU.Text) && Information.IsNumeric(dimensionTextD.Text)
                        && Information.IsNumeric(extraBox.Text))
                    {
                        width = Convert.ToSingle(baseBox.Text) + Convert.ToSingle(extLeftBox.Text) + Convert.ToSingle(extRightBox.Text);
                        aLengthBox.Text = width.ToString();
                        pitch = (float)Math.Atan(Convert.ToSingle(angleCombo.Text) / 10f);
                        cosine = (float)Math.Cos(pitch);
                        slant = (Convert.ToSingle(dimensionTextU.Text) + Convert.ToSingle(dimensionTextD.Text) + Convert.ToSingle(extraBox.Text)) / cosine;
                        bLengthBox.Text = slant.ToString();
                    }
                }
                else if (shape == StringDecoder.Decode("史幣"))
                {
                    if (Information.IsNumeric(baseBox.Text) && Information.IsNumeric(dimensionTextD.Text)
                        && Information.IsNumeric(angleCombo.Text) && Information.IsNumeric(dimensionTextU.Text))
                    {
                        width = Convert.ToSingle(baseBox.Text) + 2f * Convert.ToSingle(dimensionTextD.Text);
                        aLengthBox.Text = width.ToString();
                        pitch = (float)Math.Atan(Convert.ToSingle(angleCombo.Text) / 10f);
                        cosine = (float)Math.Cos(pitch);
                        slant = (Convert.ToSingle(dimensionTextU.Text) / 2f + Convert.ToSingle(dimensionTextD.Text)) / cosine;
                        bLengthBox.Text = slant.ToString();
                        tangent = (float)Math.Tan(Math.PI / 4);
                        remainder = width - 2f * slant * cosine / tangent;
                        cLengthBox.Text = remainder.ToString();
                    }
                }
                else if (shape == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न") || shape == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"))
                {
                    if (Information.IsNumeric(baseBox.Text) && Information.IsNumeric(dimensionTextD.Text)
                        && Information.IsNumeric(angleCombo.Text) && Information.IsNumeric(dimensionTextU.Text))
                    {
                        width = Convert.ToSingle(baseBox.Text);
                        aLengthBox.Text = width.ToString();
                        pitch = (float)Math.Atan(Convert.ToSingle(angleCombo.Text) / 10f);
                        cosine = (float)Math.Cos(pitch);
                        slant = (Convert.ToSingle(dimensionTextU.Text) / 2f + Convert.ToSingle(dimensionTextD.Text)) / cosine;
                        bLengthBox.Text = slant.ToString();
                        tangent = (float)Math.Tan(Math.PI / 4);
                        remainder = slant * cosine / tangent;
                        cLengthBox.Text = remainder.ToString();
                    }
                }
                else if (shape == StringDecoder.Decode("逅勲嵣"))
                {
                    if (Information.IsNumeric(baseBox.Text) && Information.IsNumeric(dimensionTextD.Text)
                        && Information.IsNumeric(angleCombo.Text) && Information.IsNumeric(dimensionTextU.Text))
                    {
                        width = Convert.ToSingle(baseBox.Text) + 2f * Convert.ToSingle(dimensionTextD.Text);
                        aLengthBox.Text = width.ToString();
                        pitch = (float)Math.Atan(Convert.ToSingle(angleCombo.Text) / 10f);
                        cosine = (float)Math.Cos(pitch);
                        slant = (Convert.ToSingle(dimensionTextU.Text) / 2f + Convert.ToSingle(dimensionTextD.Text)) / cosine;
                        bLengthBox.Text = slant.ToString();
                        tangent = (float)Math.Tan(Math.PI / 4);
                        remainder = width - 2f * slant * cosine / tangent;
                        cLengthBox.Text = remainder.ToString();
                    }
                }
            }

            /// <summary>
            /// Picks the drawing routine in the same order Calculate uses. The final else catches
            /// every remaining shape, including the single shape of the other types, so a diagram
            /// is always drawn even when Calculate writes nothing.
            /// </summary>
            private void DrawRoofDiagram()
            {
                if (roofTypeCombo.Text == StringDecoder.Decode("刅墺"))
                {
                    DrawFirstSheet();
                }
                else if (roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍"))
                {
                    DrawSecondSheet();
                }
                else if (roofShapeBox.Text == StringDecoder.Decode("史幣"))
                {
                    BuildFirstFigure();
                }
                else if (roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ嗷䤉㢈न"))
                {
                    BuildSecondFigure();
                }
                else if (roofShapeBox.Text == StringDecoder.Decode("幹襅哓貽孤ԭ寢䤉㢈न"))
                {
                    DrawFirstLayout();
                }
                else
                {
                    DrawSecondLayout();
                }
            }
        }
}
