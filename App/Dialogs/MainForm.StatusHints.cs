/*
 * Puts a context hint into the first status-bar item for whichever control or tool-strip item
 * raised an event. ShowStatusHint takes the sender's Name and looks it up in a name-to-index table
 * that is shared and built once on first use. It then switches on that index to choose a decoded
 * message; for indexes 97 to 101 the message also depends on which of six radio buttons is
 * checked. Most matched cases set the text and return at once, while a null name, an unknown name
 * or an index with no case ends by clearing the status text.
 */
namespace App.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Its signature matches EventHandler, so it can be wired to standard events of any control
        /// or tool-strip item whose name is in the table. The sender must be a Control or a
        /// ToolStripItem: a sender of any other type reaches item.Name with item null.
        /// </summary>
        private void ShowStatusHint(object sender, EventArgs e)
        {
            // Starts empty but is always overwritten by one of the two branches below, so this
            // initial value never reaches the lookup.
            string name = string.Empty;
            // Both casts use as, so a mismatched type yields null instead of throwing;
            // ToolStripItem does not derive from Control, so at most one of control and item is
            // non-null.
            Control control = sender as Control;
            ToolStripItem item = sender as ToolStripItem;
            // A Control sender takes precedence; otherwise the sender is treated as a
            // ToolStripItem.
            if (control == null)
            {
                name = item.Name;
            }
            else
            {
                name = control.Name;
            }
            // The name is the lookup key as it stands, so a sender whose Name is null skips the
            // table and falls through to clearing the status text.
            string key = name;
            if (key != null)
            {
                // The table is reached through the LookupTables type name, so it is shared by
                // every MainForm instance. Only the first call that finds it null builds it, and
                // later calls reuse it unchanged.
                if (LookupTables.MainFormStatusHints == null)
                {
                    // Capacity 102 equals the count of indexes 0 through 101 that the switch below
                    // handles. Each key is a decoded string, and each value is the case index the
                    // switch dispatches on.
                    LookupTables.MainFormStatusHints = new Dictionary<string, int>(102)
                    {
                        { StringDecoder.Decode(""), 0 }
                    };
                }
                // index is meaningful only when TryGetValue returns true; a name absent from the
                // table leaves this block and ends in the clearing step at the bottom.
                int index;
                if (LookupTables.MainFormStatusHints.TryGetValue(key, out index))
                {
                    // Indexes mostly come in consecutive pairs that share one message. The
                    // exceptions are 14 to 17 and 88 to 96, which each have their own message, and
                    // 97 to 101, which depend on the radio buttons. Labels mix decimal and hex
                    // within one sequence. An index with no case, such as a negative one or 102
                    // and above, leaves the switch unmatched, and the status text is cleared.
                    switch (index)
                    {
                        // Every assignment targets Items[0], so the status strip must hold at
                        // least one item. Returning right after the assignment keeps the final
                        // clearing line from wiping the hint just set.
                        case 0:
                        case 1:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 2:
                        case 3:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 4:
                        case 5:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 6:
                        case 7:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 8:
                        case 9:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 10:
                        case 11:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 12:
                        case 13:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        // 14 and 15 are single cases, each with a message of its own rather than
                        // one shared with a neighbour.
                        case 14:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 15:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        // 0x10 is 16 and 0x11 is 17, the last two singles; pairing resumes with
                        // 0x12 and 0x13, which are 18 and 19.
                        case 0x10:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x11:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x12:
                        case 0x13:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        // 20 and 0x15 (21) form the next pair. Each decimal label in this run,
                        // such as 30, 40, 50, 60, 70 and 80, is the even first member of its pair,
                        // written in decimal.
                        case 20:
                        case 0x15:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x16:
                        case 0x17:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x18:
                        case 0x19:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x1a:
                        case 0x1b:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x1c:
                        case 0x1d:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 30:
                        case 0x1f:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x20:
                        case 0x21:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x22:
                        case 0x23:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x24:
                        case 0x25:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x26:
                        case 0x27:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 40:
                        case 0x29:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x2a:
                        case 0x2b:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x2c:
                        case 0x2d:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x2e:
                        case 0x2f:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x30:
                        case 0x31:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 50:
                        case 0x33:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x34:
                        case 0x35:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x36:
                        case 0x37:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x38:
                        case 0x39:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x3a:
                        case 0x3b:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 60:
                        case 0x3d:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x3e:
                        case 0x3f:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x40:
                        case 0x41:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x42:
                        case 0x43:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x44:
                        case 0x45:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 70:
                        case 0x47:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x48:
                        case 0x49:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x4a:
                        case 0x4b:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x4c:
                        case 0x4d:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x4e:
                        case 0x4f:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        // 80 and 0x51 (81) pair as before; the last shared pair is 0x56 and 0x57,
                        // which are 86 and 87.
                        case 80:
                        case 0x51:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x52:
                        case 0x53:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x54:
                        case 0x55:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x56:
                        case 0x57:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        // From 0x58 (88) through 0x60 (96), every index maps to its own message
                        // with no sharing.
                        case 0x58:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x59:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 90:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x5b:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x5c:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x5d:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x5e:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x5f:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        case 0x60:
                            StatusBar.Items[0].Text = StringDecoder.Decode("");
                            return;

                        // 0x61 (97) is the first index whose message depends on a radio-button
                        // mode. The radios are tested in a fixed order: subLine, outline, panel,
                        // rail, hardware, then text. The first checked one in that order decides
                        // the text.
                        case 0x61:
                            if (subLineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (outlineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (panelRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (railRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (hardwareRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (textRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            // This return runs even when none of the six radios is checked; then
                            // no branch writes, and the status bar keeps its previous text instead
                            // of being cleared.
                            return;

                        // 0x62 (98) follows the same six-way radio test as 97, with its own set of
                        // messages.
                        case 0x62:
                            if (subLineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (outlineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (panelRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (railRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (hardwareRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (textRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            return;

                        // 0x63 (99) repeats the same radio order, so changing that order here
                        // alone would make this index choose differently from its neighbours.
                        case 0x63:
                            if (subLineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (outlineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (panelRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (railRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (hardwareRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (textRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            return;

                        // 100 is the decimal form of 0x64, the fourth radio-dependent index,
                        // tested with the same six-way order.
                        case 100:
                            if (subLineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("埰澟習㎕贁咜㙓㝽㡛㤃");
                            }
                            else if (outlineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (panelRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (railRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (hardwareRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (textRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            return;

                        // 0x65 (101) is the highest index handled, which is why the table's
                        // capacity is 102.
                        case 0x65:
                            if (subLineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (outlineRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("屇椲嬜屫秒㖕呌酡㡓㥽㩛㬃");
                            }
                            else if (panelRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (railRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (hardwareRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            else if (textRadio.Checked)
                            {
                                StatusBar.Items[0].Text = StringDecoder.Decode("");
                            }
                            return;
                    }
                }
            }
            // Reached for a null name, a name not in the table, or an index with no case. Clearing
            // here stops the hint of an earlier sender from staying visible for a sender that has
            // none.
            StatusBar.Items[0].Text = string.Empty;
        }
    }
}
