/*
 * Checks the diagram form's inputs and releases the form's designer components on disposal.
 * Validate first clears every error mark on the form through SolarQuote.ClearErrorsRecursive. It
 * then checks each combo box for a selection and each text box for a number in its allowed range,
 * marking every failing control on errorProvider. No check stops the others, so all bad fields are
 * flagged in one pass. Some checks apply only when useDesignValueCheck is ticked or when the roof
 * type or roof shape text equals particular values.
 */
using System;
using Microsoft.VisualBasic;

namespace App.Dialogs
{
    public partial class DiagramForm : System.Windows.Forms.Form
    {

        // Form 重写 Dispose，以清理组件列表。
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal and only when it
            // exists, while base.Dispose runs in every case, including when disposing is false.
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  以下程序为检查输入的文字是否完整
        /// </summary>
        public new bool Validate()
        {
            // Because Validate is declared with new, it hides Form.Validate rather than overriding
            // it, so a call made through a Form or ContainerControl reference reaches the base
            // method, not these checks. ret starts true and is only ever set false, so one failing
            // check makes the result false while the later checks still run and mark their own
            // controls.
            var ret = true;
            // 将所有控項上回误讯息设定为空
            SolarQuote.ClearErrorsRecursive(errorProvider, this);
            // A SelectedIndex of -1 means no list item is chosen.
            if (roofTypeCombo.SelectedIndex == -1)
            {
                ret = false;
                errorProvider.SetError(roofTypeCombo, StringDecoder.Decode(""));
            }
            // angleCombo is checked by its Text rather than its SelectedIndex, so any non-empty
            // text passes even if it matches no list item.
            if (angleCombo.Text == string.Empty)
            {
                ret = false;
                errorProvider.SetError(angleCombo, StringDecoder.Decode(""));
            }
            if (roofShapeBox.SelectedIndex == -1)
            {
                ret = false;
                errorProvider.SetError(roofShapeBox, StringDecoder.Decode(""));
            }
            // While the box is unticked, baseBox, extLeftBox, extRightBox, dimensionTextU,
            // dimensionTextD and extraBox are not examined at all, whatever they hold.
            if (useDesignValueCheck.Checked)
            {
                // IsNumeric guards the conversion, so empty or non-numeric text fails in the else
                // branch and the same control gets the mark. The base value must be strictly
                // positive: "0" fails and "0.5" passes.
                if (Information.IsNumeric(baseBox.Text))
                {
                    var pri = Convert.ToSingle(baseBox.Text);
                    if (pri <= 0)
                    {
                        ret = false;
                        errorProvider.SetError(baseBox, StringDecoder.Decode(""));
                    }
                }
                else
                {
                    ret = false;
                    errorProvider.SetError(baseBox, StringDecoder.Decode(""));
                }
                // The two side extensions are required only when the roof type text equals one of
                // two specific values. Zero is allowed here because only values below zero fail,
                // so "0" passes and "-1" fails.
                if (roofTypeCombo.Text == StringDecoder.Decode("刅墺") || roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍"))
                {
                    if (Information.IsNumeric(extLeftBox.Text))
                    {
                        var pri = Convert.ToSingle(extLeftBox.Text);
                        if (pri < 0)
                        {
                            ret = false;
                            errorProvider.SetError(extLeftBox, StringDecoder.Decode(""));
                        }
                    }
                    else
                    {
                        ret = false;
                        errorProvider.SetError(extLeftBox, StringDecoder.Decode(""));
                    }
                    if (Information.IsNumeric(extRightBox.Text))
                    {
                        var pri = Convert.ToSingle(extRightBox.Text);
                        if (pri < 0)
                        {
                            ret = false;
                            errorProvider.SetError(extRightBox, StringDecoder.Decode(""));
                        }
                    }
                    else
                    {
                        ret = false;
                        errorProvider.SetError(extRightBox, StringDecoder.Decode(""));
                    }
                }
                // dimensionTextU must be strictly positive, while dimensionTextD below may be
                // zero.
                if (Information.IsNumeric(dimensionTextU.Text))
                {
                    var pri = Convert.ToSingle(dimensionTextU.Text);
                    if (pri <= 0)
                    {
                        ret = false;
                        errorProvider.SetError(dimensionTextU, StringDecoder.Decode(""));
                    }
                }
                else
                {
                    ret = false;
                    errorProvider.SetError(dimensionTextU, StringDecoder.Decode(""));
                }
                if (Information.IsNumeric(dimensionTextD.Text))
                {
                    var pri = Convert.ToSingle(dimensionTextD.Text);
                    if (pri < 0)
                    {
                        ret = false;
                        errorProvider.SetError(dimensionTextD, StringDecoder.Decode(""));
                    }
                }
                else
                {
                    ret = false;
                    errorProvider.SetError(dimensionTextD, StringDecoder.Decode(""));
                }
                // extraBox is required only for the second of the two roof type values above, so
                // it is checked only in a subset of the cases that check the extensions.
                if (roofTypeCombo.Text == StringDecoder.Decode("牄汃㊍"))
                {
                    if (Information.IsNumeric(extraBox.Text))
                    {
                        var pri = Convert.ToSingle(extraBox.Text);
                        if (pri < 0)
                        {
                            ret = false;
                            errorProvider.SetError(extraBox, StringDecoder.Decode(""));
                        }
                    }
                    else
                    {
                        ret = false;
                        errorProvider.SetError(extraBox, StringDecoder.Decode(""));
                    }
                }
            }
            // aLengthBox and bLengthBox are checked whether or not the design-value box is ticked,
            // and both must be strictly greater than zero.
            if (Information.IsNumeric(aLengthBox.Text))
            {
                var pri = Convert.ToSingle(aLengthBox.Text);
                if (pri <= 0)
                {
                    ret = false;
                    errorProvider.SetError(aLengthBox, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(aLengthBox, StringDecoder.Decode(""));
            }
            if (Information.IsNumeric(bLengthBox.Text))
            {
                var pri = Convert.ToSingle(bLengthBox.Text);
                if (pri <= 0)
                {
                    ret = false;
                    errorProvider.SetError(bLengthBox, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(bLengthBox, StringDecoder.Decode(""));
            }
            // cLengthBox is skipped when the roof shape text equals one particular value. For any
            // other shape, including no selection, it must hold a number greater than zero.
            if (roofShapeBox.Text != StringDecoder.Decode("镴撻嵣"))
            {
                if (Information.IsNumeric(cLengthBox.Text))
                {
                    var pri = Convert.ToSingle(cLengthBox.Text);
                    if (pri <= 0)
                    {
                        ret = false;
                        errorProvider.SetError(cLengthBox, StringDecoder.Decode(""));
                    }
                }
                else
                {
                    ret = false;
                    errorProvider.SetError(cLengthBox, StringDecoder.Decode(""));
                }
            }
            // descriptionBox follows the same rule as the other numeric boxes: it must hold a
            // non-negative number, so empty text or words fail.
            if (Information.IsNumeric(descriptionBox.Text))
            {
                var pri = Convert.ToSingle(descriptionBox.Text);
                if (pri < 0)
                {
                    ret = false;
                    errorProvider.SetError(descriptionBox, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(descriptionBox, StringDecoder.Decode(""));
            }
            // dimensionText3, codeBox and dimensionText5 each accept zero and fail only on
            // negative or non-numeric text.
            if (Information.IsNumeric(dimensionText3.Text))
            {
                var pri = Convert.ToSingle(dimensionText3.Text);
                if (pri < 0)
                {
                    ret = false;
                    errorProvider.SetError(dimensionText3, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(dimensionText3, StringDecoder.Decode(""));
            }
            if (Information.IsNumeric(codeBox.Text))
            {
                var pri = Convert.ToSingle(codeBox.Text);
                if (pri < 0)
                {
                    ret = false;
                    errorProvider.SetError(codeBox, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(codeBox, StringDecoder.Decode(""));
            }
            if (Information.IsNumeric(dimensionText5.Text))
            {
                var pri = Convert.ToSingle(dimensionText5.Text);
                if (pri < 0)
                {
                    ret = false;
                    errorProvider.SetError(dimensionText5, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(dimensionText5, StringDecoder.Decode(""));
            }
            // The layout start, panel maker and panel combos each need a selection regardless of
            // the other inputs.
            if (layoutStartCombo.SelectedIndex == -1)
            {
                ret = false;
                errorProvider.SetError(layoutStartCombo, StringDecoder.Decode(""));
            }
            if (panelMakerCombo.SelectedIndex == -1)
            {
                ret = false;
                errorProvider.SetError(panelMakerCombo, StringDecoder.Decode(""));
            }
            if (panelCombo.SelectedIndex == -1)
            {
                ret = false;
                errorProvider.SetError(panelCombo, StringDecoder.Decode(""));
            }
            // hClearanceBox allows zero clearance, and only negative or non-numeric text fails.
            if (Information.IsNumeric(hClearanceBox.Text))
            {
                var pri = Convert.ToSingle(hClearanceBox.Text);
                if (pri < 0)
                {
                    ret = false;
                    errorProvider.SetError(hClearanceBox, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(hClearanceBox, StringDecoder.Decode(""));
            }
            if (Information.IsNumeric(lookupSecondBox.Text))
            {
                // The value is held in défautPri and is used only for the range test below. Like
                // the other non-negative checks, "0" passes and "-0.1" fails.
                var défautPri = System.Convert.ToSingle(lookupSecondBox.Text);
                if (défautPri < 0)
                {
                    ret = false;
                    errorProvider.SetError(lookupSecondBox, StringDecoder.Decode(""));
                }
            }
            else
            {
                ret = false;
                errorProvider.SetError(lookupSecondBox, StringDecoder.Decode(""));
            }
            // The result is true only when no check failed. The marks left on errorProvider show
            // which controls caused a false result.
            return ret;
        }
    }
}
