/*
 * Shows two line lists side by side, aligns them by a line comparison and colours the rows that
 * differ. AssignSources fills the panes with raw lines, and on load the comparison spans rebuild
 * both panes so that row n on the left faces row n on the right, with blank rows padding added or
 * removed lines. The row-number lists record each kind of change. Drawing, navigation, copying and
 * the right-edge click all index both panes by the same row number, so they rely on the equal row
 * counts this alignment produces. Toolbar toggles set flags that drawing reads, and the aligned
 * rows can be handed to an external merge tool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObjecTEXT
{
    public partial class Merge : Form
    {
        private enum drawMerge
        {
            Left,Right,Both,None
        }
        /// <summary>
        /// Row numbers in the aligned panes, not source line numbers, of removed, added and replaced
        /// rows.
        /// </summary>
        List<int> RemovedRows = new List<int>();
        List<int> NewRows = new List<int>();
        List<int> ChangedRows = new List<int>();

        /// <summary>
        /// Spans from the line comparison, read as DiffResultSpan in Merge_Load.
        /// </summary>
        ArrayList Diffs;

        /// <summary>
        /// These brushes are built once from user settings when the form is constructed, and they
        /// are disposed with the form.
        /// </summary>
        Brush NewColor = new SolidBrush(ObjecTEXT.Properties.Settings.Default.NewTextColor);
        Brush RemovedColor = new SolidBrush(ObjecTEXT.Properties.Settings.Default.RemovedTextColor);
        Brush ChangedColor = new SolidBrush(ObjecTEXT.Properties.Settings.Default.ChangedTextColor);
        Brush Unchanged = SystemBrushes.Window;

        /// <summary>
        /// Affects only row colouring, not the comparison or change navigation.
        /// </summary>
        bool IgnoreLeadingSpaces = false;

        /// <summary>
        /// Starts true to match the initially checked sync button.
        /// </summary>
        bool SyncViews = true;

        public Merge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because Merge_Load compares and realigns whatever
        /// the panes hold at that point.
        /// </summary>
        public void AssignSources(string ObjectName, string[] OSource, string[] VSource, string OFileName, string VFileName)
        {
            txtOSource.Items.Clear();
            txtOSource.Items.AddRange(OSource);

            txtVSource.Items.Clear();
            txtVSource.Items.AddRange(VSource);

            lOFile.Text = OFileName;
            lVFile.Text = VFileName;
            this.Text = ObjectName;
        }

        /// <summary>
        /// The spans index into the raw lines the panes hold now, so every Items read in the loop
        /// must happen before the panes are cleared below.
        /// </summary>
        private void Merge_Load(object sender, EventArgs e)
        {
            DDTTextDiff diff = new DDTTextDiff();
            // Lines are joined with "\n" so the comparison works on the same line sequence the
            // panes show.
            Diffs = diff.CompareText(string.Join("\n", txtOSource.Items.Cast<string>().ToArray()), string.Join("\n", txtVSource.Items.Cast<string>().ToArray()));
            
            // Both lists grow by one entry for each span row in every case, so they stay equal in
            // length and a row number in any change list is valid in both panes.
            List<string> osi = new List<string>();
            List<string> vsi = new List<string>();
            foreach (DiffResultSpan di in Diffs)
            {
                switch (di.Status)
                {
                    case DiffResultSpanStatus.AddDestination:
                        // Example: a span adding 2 lines after 3 aligned rows puts blanks in left
                        // rows 3 and 4 and records 3 and 4 in NewRows.
                        for (int j = 0; j < di.Length; j++)
                        {
                            osi.Add("");
                            vsi.Add((string)txtVSource.Items[(txtVSource.Items.Count > di.DestIndex ? di.DestIndex : di.DestIndex - 1) + j]);
                            NewRows.Add(vsi.Count - 1);
                        }
                        break;
                    case DiffResultSpanStatus.DeleteSource:
                        for (int j = 0; j < di.Length; j++)
                        {
                            vsi.Add("");
                            osi.Add((string)txtOSource.Items[(txtOSource.Items.Count > di.SourceIndex ? di.SourceIndex : di.SourceIndex - 1) + j]);
                            RemovedRows.Add(osi.Count - 1);
                        }

                        break;
                    case DiffResultSpanStatus.NoChange:
                        for (int j = 0; j < di.Length; j++)
                        {
                            vsi.Add((string)txtVSource.Items[(txtVSource.Items.Count > di.DestIndex ? di.DestIndex : di.DestIndex - 1) + j]);
                            osi.Add((string)txtOSource.Items[(txtOSource.Items.Count > di.SourceIndex ? di.SourceIndex : di.SourceIndex - 1) + j]);
                        }
                        break;
                    case DiffResultSpanStatus.Replace:
                        for (int j = 0; j < di.Length; j++)
                        {
                            vsi.Add((string)txtVSource.Items[(txtVSource.Items.Count > di.DestIndex ? di.DestIndex : di.DestIndex - 1) + j]);
                            osi.Add((string)txtOSource.Items[(txtOSource.Items.Count > di.SourceIndex ? di.SourceIndex : di.SourceIndex - 1) + j]);
                            ChangedRows.Add(osi.Count - 1);
                        }
                        break;
                }
            }

            // The panes are replaced only after the loop, so the reads above all see the original
            // lines.
            txtOSource.Items.Clear();
            txtOSource.Items.AddRange(osi.ToArray());
            txtVSource.Items.Clear();
            txtVSource.Items.AddRange(vsi.ToArray());
        }

        /// <summary>
        /// Serves both panes. The colour comes from comparing the texts of the same row in both
        /// panes, not from the change lists, so a row edited later through the right-edge click is
        /// recoloured on its next draw.
        /// </summary>
        private void txtOSource_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            e.DrawBackground();
            Brush rowColor = Unchanged;

            // An index of -1 means there is no row to read.
            if (e.Index == -1) return;
            if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(rowColor, e.Bounds);
            }
            if (txtVSource.Items[e.Index].ToString() != txtOSource.Items[e.Index].ToString())
            {
                // A blank left row is treated as added and a blank right row as removed, even
                // where the blank is a real line.
                if (txtOSource.Items[e.Index].ToString() == "")
                    rowColor = NewColor;
                else if (txtVSource.Items[e.Index].ToString() == "")
                    rowColor = RemovedColor;
                else if (IgnoreLeadingSpaces)
                {
                    // Example: "  x" against "x" trims to equal strings, so the row keeps the
                    // unchanged brush; a row that still differs after trimming gets Thistle
                    // instead of the changed colour.
                    string v = txtVSource.Items[e.Index].ToString().TrimStart(' ');
                    string o = txtOSource.Items[e.Index].ToString().TrimStart(' ');
                    if (v != o)
                        rowColor = Brushes.Thistle;
                }
                else
                    rowColor = ChangedColor;
            }
            // Unselected rows are filled again with the chosen brush; selected rows keep the
            // highlight from DrawBackground.
            if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(rowColor, e.Bounds);
            }
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(),
                  e.Font, SystemBrushes.HighlightText, e.Bounds, StringFormat.GenericDefault);
            }
            else
            {
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(),
                  e.Font, SystemBrushes.ControlText, e.Bounds, StringFormat.GenericDefault);
            }
            e.DrawFocusRectangle();
            // The other pane's TopIndex is copied on every item drawn, so scrolling either pane
            // drags the other along while sync is on.
            if (!SyncViews) return;
            if (sender == txtOSource)
                txtVSource.TopIndex = txtOSource.TopIndex;
            else
                txtOSource.TopIndex = txtVSource.TopIndex;
        }

        private void txtOSource_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only a selection of more than one row is copied; each line ends with "\r\n", the
            // last one included.
            if (e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.C)
            {
                if (((ListBox)sender).SelectedItems.Count > 1)
                {
                    string clip = "";
                    foreach (string s in ((ListBox)sender).SelectedItems)
                    {
                        clip += s + "\r\n";
                    }
                    Clipboard.SetText(clip);
                }
            }
            else
            {
                e.Handled = false;
            }
        }
        private void txtOSource_MouseUp(object sender, MouseEventArgs e)
        {
            // Acts on a left-button release within 12 pixels plus the scroll bar width of the
            // right edge, e.g. past x 410 for a 439-wide pane with a 17-pixel scroll bar. The
            // three list tests are joined with |, which binds tighter than &&, so a row in any
            // change list qualifies. It copies that left row's text, blank included, into the
            // right pane; the change lists are not updated.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Location.X > ((ListBox)sender).Width - 12 - SystemInformation.VerticalScrollBarWidth && NewRows.IndexOf(((ListBox)sender).SelectedIndex) > -1 | ChangedRows.IndexOf(((ListBox)sender).SelectedIndex) > -1 | RemovedRows.IndexOf(((ListBox)sender).SelectedIndex) > -1) { txtVSource.Items[txtOSource.SelectedIndex] = txtOSource.Items[txtOSource.SelectedIndex]; }
        }

        private void btnOK_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// Mono does not route the shortcut keys of a ContextMenuStrip (F7, F8, Ctrl+C), so the
        /// panes' menu is asked for them here; a key it answers goes no further, so it acts once.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (ToolStripMenuItem item in contextMenuStrip1.Items.OfType<ToolStripMenuItem>())
            {
                if (item.ShortcutKeys == keyData)
                {
                    item.PerformClick();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void RebuildDiffList()
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            mnuUp_Click(sender, e);
        }

        private void txtOSource_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void mnuDown_Click(object sender, EventArgs e)
        {
            // The focused pane is searched, or the left one if neither has focus; the other pane
            // supplies the row to compare against.
            ListBox o = null; ListBox v = null;
            if (txtOSource.Focused) { o = txtOSource; v = txtVSource; }
            else if (txtVSource.Focused) { o = txtVSource; v = txtOSource; }
            else { o = txtOSource; v = txtVSource; }
            int i = o.SelectedIndex;
            o.ClearSelected();
            // Rows compare by raw text, so leading-space differences count here even when they are
            // not coloured. Example: with row 4 selected, rows 5 and 6 differing, 7 and 8 equal
            // and 9 differing, rows 5 and 6 only advance i as the rest of the current block, and
            // row 9 is selected. With no selection the first differing row is chosen. If no row
            // qualifies, the selection stays cleared.
            for (int ix = i + 1; ix < o.Items.Count; ix++)
            {
                if (o.Items[ix].ToString() != v.Items[ix].ToString())
                {
                    if (ix == i + 1 & i != -1) i++;
                    else
                    {

                        o.SelectedIndex = ix;
                        o.TopIndex = ix;
                        v.TopIndex = ix;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Works like mnuDown_Click but upward, so a block is reached at its bottom row. With no
        /// selection or the first row selected, the search starts from the last row, which is
        /// examined too.
        /// </summary>
        private void mnuUp_Click(object sender, EventArgs e)
        {
            ListBox o = null; ListBox v = null;
            if (txtOSource.Focused) { o = txtOSource; v = txtVSource; }
            else if (txtVSource.Focused) { o = txtVSource; v = txtOSource; }
            else { o = txtOSource; v = txtVSource; }
            int i = o.SelectedIndex;
            if (i == -1 | i == 0) i = o.Items.Count;
            o.ClearSelected();
            for (int ix = i - 1; ix >= 0; ix--)
            {
                if (o.Items[ix].ToString() != v.Items[ix].ToString())
                {
                    // Example: with row 8 selected, rows 6 and 7 differing, 4 and 5 equal and 3
                    // differing, rows 7 and 6 are skipped as the block just above, and row 3 is
                    // selected.
                    if (ix == i - 1 & i < o.Items.Count)
                        i = i - 1;
                    else
                    {
                        o.SelectedIndex = ix;
                        o.TopIndex = ix;
                        v.TopIndex = ix;
                        return;
                    }

                }
            }

        }

        private void tbtnSync_Click(object sender, EventArgs e)
        {
            // DrawItem reads the flag on its next call; no repaint is forced here.
            SyncViews = ((ToolStripButton)sender).Checked;
        }

        private void tbtnIgnoreSpaces_Click(object sender, EventArgs e)
        {
            // Colours are computed only while drawing, so both panes are repainted to apply the
            // new setting.
            IgnoreLeadingSpaces = ((ToolStripButton)sender).Checked;
            txtOSource.Refresh();
            txtVSource.Refresh();
        }

        private void tbtnMergeTool_Click(object sender, EventArgs e)
        {
            // Sends the aligned rows, blank filler rows included, with the first left row's text
            // as the first argument.
            CommonFuncs.RunMergeTool(txtOSource.Items[0].ToString(), txtOSource.Items.Cast<string>().ToArray(), txtVSource.Items.Cast<string>().ToArray());
        }
        private void CopySelection(ListBox sender)
        {
            // A single selected row is not copied.
            if (sender.SelectedItems.Count > 1)
            {
                string clip = "";
                string[] slist = sender.SelectedItems.Cast<string>().ToArray();
                foreach (string s in slist)
                {
                    clip += s + "\r\n";
                }
                Clipboard.SetText(clip);
            }
        }
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // The pane the menu was opened over decides what is copied; when there is none, the
            // focused pane is copied instead, and nothing is copied if neither pane has focus.
            if (((ContextMenuStrip)(((ToolStripMenuItem)sender).Owner)).SourceControl == null)
            {
                if (txtOSource.Focused) CopySelection(txtOSource);
                if (txtVSource.Focused) CopySelection(txtVSource);
            }
                
            else if (((ContextMenuStrip)(((ToolStripMenuItem)sender).Owner)).SourceControl == txtOSource)
            {
                CopySelection(txtOSource);
            }
            else if (((ContextMenuStrip)(((ToolStripMenuItem)sender).Owner)).SourceControl == txtVSource)
            {
                CopySelection(txtVSource);
            }
        }
    }
}
