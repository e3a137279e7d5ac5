/*
 * Drives the main form and the dialogs it opens through xUnit facts that load sample object files,
 * click buttons and menu items found by control name, and assert what the grid, list boxes, status
 * labels and written files then hold. Parallel runs are off for the whole assembly because the
 * facts share Application.OpenForms, the clipboard and Properties.Settings.Default, and some of
 * them change and save those settings. Private handlers are reached with MainWindow.Invoke or
 * Call, and private controls with MainWindow.Field. Merge, Findings and Options forms that a test
 * creates itself are shown and closed within that test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObjecTEXT.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, through frmMain as the user drives it. A modal dialog
    /// waits for a click, so a test that opens one answers it first with MainWindow.Answer.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Single throws unless exactly one open form of type T has this caption, so a second
        /// window left open with the same title fails the test instead of being picked at random.
        /// </summary>
        static T OpenForm<T>(string title) where T : Form
        {
            return Application.OpenForms.OfType<T>().Single(f => f.Text == title);
        }

        /// <summary>
        /// Cast&lt;string&gt; expects every item to be a string; the merge panes are read this way
        /// so that both sides can be compared row for row.
        /// </summary>
        static string[] Items(ListBox list)
        {
            return list.Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Runs with no file loaded and checks only the layout: the menu order, the All button in
        /// the same column as and below the Table button, and the grid panel starting right of the
        /// button column and wider than 300 pixels.
        /// </summary>
        [Fact]
        public void StartShowsMenusTypeButtonsInAColumnAndTheGridBesideThem()
        {
            using (var w = new MainWindow())
            {
                Assert.Equal(new[] { "&File", "&Edit", "&View", "&Tools" }, w.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                RadioButton table = w.Get<RadioButton>("btnTAB"), all = w.Get<RadioButton>("btnAll");
                Assert.Equal(table.Left, all.Left);
                Assert.True(all.Top > table.Top);
                Panel gridPanel = w.Get<Panel>("panel2");
                Assert.True(gridPanel.Left >= w.Get<FlowLayoutPanel>("flpButtons").Right && gridPanel.Width > 300);
                Assert.All(new[] { "btnLoad", "btnView", "btnExport" }, b => Assert.True(w.Get<Button>(b).Visible));
            }
        }

        [Fact]
        public void LoadFillsARowPerObjectWithColumnsWideEnoughToRead()
        {
            using (var w = new MainWindow())
            {
                // Loading the base file alone gives three rows, one per object it holds.
                w.Drop(w.BaseFile, false);

                Assert.Equal(3, w.Grid.Rows.Count);
                DataGridViewRow table = w.Row("Table", 18);
                Assert.Equal(new object[] { "Customer", true, "NAVW17.10", new DateTime(2014, 12, 1) }, new[] { 2, 3, 4, 5 }.Select(i => table.Cells[i].Value));
                // The time column holds a DateTime, and only its time of day is compared.
                Assert.Equal(new TimeSpan(12, 0, 0), ((DateTime)table.Cells[6].Value).TimeOfDay);
                Assert.Equal(false, w.Row("Page", 21).Cells[3].Value);

                var shown = w.Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
                Assert.Equal(new[] { "Type", "ID", "Name", "Modified", "Version List", "Date", "Time" }, shown.Select(c => c.HeaderText));
                // Skip(1) leaves out the Type column; every other visible column must be at least
                // as wide as its header measured in the grid's font, and the header text is passed
                // as the failure message.
                Assert.All(shown.Skip(1), c => Assert.True(c.Width >= TextRenderer.MeasureText(c.HeaderText, w.Grid.Font).Width, c.HeaderText));
                // No assertion follows, so this passes as long as painting the filled grid to a
                // bitmap throws nothing.
                using (var bitmap = new Bitmap(w.Grid.Width, w.Grid.Height))
                    w.Grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, w.Grid.Size));
            }
        }

        [Fact]
        public void AppendAndCompareSetsTheStateOfEachObjectAndTheStatusBar()
        {
            using (var w = new MainWindow())
            {
                // Load with its dialog cancelled leaves no base, so Compare answers with its message.
                List<string> dialogs = MainWindow.Answer(DialogResult.Cancel, DialogResult.OK);
                w.Call("btnLoad_Click", w.Form, EventArgs.Empty);
                w.Call("btnCompare_Click", w.Form, EventArgs.Empty);
                Assert.Equal(new[] { "Open", "ObjecTEXT" }, dialogs);

                // From here both files are loaded and compared.
                w.LoadAndCompare();

                // Cell 12 holds the compare state, one letter per object: Table 18 changed, Page
                // 21 equal, Codeunit 80 only in the base file and Report 111 only in the version
                // file, as the export and merge-tool facts also show.
                Assert.Equal(new[] { "C", "=", "N", "D" }, new[] { w.Row("Table", 18), w.Row("Page", 21), w.Row("Codeunit", 80), w.Row("Report", 111) }.Select(r => r.Cells[12].Value));
                Assert.True(w.Grid.Columns[12].Visible);
                w.Select("Table", 18);
                // The status label puts a space on each side of the sign, " <> " for a changed row
                // and " = " for an unchanged one.
                Assert.Equal(" <> ", w.Get<ToolStripStatusLabel>("tstMerge").Text);
                // Both file labels show the full paths that were loaded.
                Assert.Equal(w.BaseFile, w.Get<ToolStripStatusLabel>("tstOFile").Text);
                Assert.Equal(w.VersionFile, w.Get<ToolStripStatusLabel>("tstVFile").Text);
                w.Select("Page", 21);
                Assert.Equal(" = ", w.Get<ToolStripStatusLabel>("tstMerge").Text);
                using (var bitmap = new Bitmap(w.Grid.Width, w.Grid.Height))
                    w.Grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, w.Grid.Size));
            }
        }

        [Fact]
        public void TypeButtonsFilterTheGridAndKeepAMarkedOnlyFilter()
        {
            using (var w = new MainWindow())
            {
                w.Drop(w.BaseFile, false);
                w.Get<RadioButton>("btnPAG").PerformClick();
                // Ids gives the IDs of the rows in view as longs, so the expected arrays use 21L
                // and not 21.
                Assert.Equal(new[] { 21L }, w.Ids);

                w.Get<RadioButton>("btnAll").PerformClick();
                w.Select("Codeunit", 80);
                w.Get<ToolStripMenuItem>("toggleToolStripMenuItem").PerformClick();
                w.Get<ToolStripMenuItem>("markedOnlyToolStripMenuItem").PerformClick();
                // Codeunit 80 is marked and Marked Only is on, so the Table button shows no rows:
                // the marked filter stays in force across type buttons and combines with them.
                w.Get<RadioButton>("btnTAB").PerformClick();
                Assert.Equal(0, w.Grid.Rows.Count);
                w.Get<RadioButton>("btnCOD").PerformClick();
                Assert.Equal(new[] { 80L }, w.Ids);
            }
        }

        [Fact]
        public void MarksFilterTheGridToMarkedRowsAndBack()
        {
            using (var w = new MainWindow())
            {
                w.Drop(w.BaseFile, false);
                w.Select("Page", 21);
                w.Get<ToolStripMenuItem>("toggleToolStripMenuItem").PerformClick();
                // Cell 9 holds the mark flag, and each toggle flips it.
                Assert.Equal(true, w.Row("Page", 21).Cells[9].Value);

                w.Get<ToolStripMenuItem>("markedOnlyToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { 21L }, w.Ids);
                w.Get<ToolStripMenuItem>("showAllToolStripMenuItem").PerformClick();
                // Show All brings back all three rows of the base file.
                Assert.Equal(3, w.Grid.Rows.Count);

                w.Select("Page", 21);
                w.Get<ToolStripMenuItem>("toggleToolStripMenuItem").PerformClick();
                Assert.Equal(false, w.Row("Page", 21).Cells[9].Value);
            }
        }

        [Fact]
        public void SelectAllSelectsEveryRowAndDeleteTakesTheCurrentOneOut()
        {
            using (var w = new MainWindow())
            {
                w.LoadAndCompare();
                w.Get<ToolStripMenuItem>("showAllToolStripMenuItem1").PerformClick();
                // After the compare the grid holds four rows, every object of either file, and the
                // item named showAllToolStripMenuItem1 selects all of them.
                Assert.Equal(4, w.Grid.SelectedRows.Count);

                w.Select("Codeunit", 80);
                // Delete asks for confirmation, so Yes is queued before the click, and DoEvents
                // lets the grid update before the IDs are read.
                MainWindow.Answer(DialogResult.Yes);
                w.Get<ToolStripMenuItem>("deleteToolStripMenuItem").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { 18L, 21L, 111L }, w.Ids);
            }
        }

        [Fact]
        public void ViewOpensTheSourceOfAnUnchangedObject()
        {
            using (var w = new MainWindow())
            {
                w.LoadAndCompare();
                w.Select("Page", 21);
                w.Get<Button>("btnView").PerformClick();
                Application.DoEvents();

                SourceView view = OpenForm<SourceView>("Page 21 Customer Card");
                // The page's text is expected to be the 18 lines of the base file that follow its
                // first 17, shown unchanged.
                Assert.Equal(File.ReadAllLines(w.BaseFile).Skip(17).Take(18), MainWindow.Field<TextBox>(view, "txtSource").Lines);

                // With a filter that shows no rows, View opens nothing.
                w.Get<RadioButton>("btnFOR").PerformClick();
                w.Get<Button>("btnView").PerformClick();
                // The window opened earlier is still the only source view.
                Assert.Single(Application.OpenForms.OfType<SourceView>());
            }
        }

        [Fact]
        public void ViewOfAChangedObjectAlignsBothVersionsAndStepsThroughTheChanges()
        {
            using (var w = new MainWindow())
            {
                w.LoadAndCompare();
                w.Select("Table", 18);
                w.Get<Button>("btnView").PerformClick();
                Application.DoEvents();

                Merge merge = OpenForm<Merge>("Table 18 Customer");
                ListBox left = MainWindow.Field<ListBox>(merge, "txtOSource"), right = MainWindow.Field<ListBox>(merge, "txtVSource");
                string[] o = Items(left), v = Items(right);
                // Both panes have the same row count because an empty row pads the side that lacks
                // a line.
                Assert.Equal(o.Length, v.Length);
                // Row 13 pairs the changed Search Name field, Code50 against Code80, as one
                // replaced line.
                Assert.Equal("    { 3   ;   ;Search Name         ;Code50        }", o[13]);
                Assert.Equal("    { 3   ;   ;Search Name         ;Code80        }", v[13]);
                // Row 14 is the field added in the version, shown opposite an empty left row.
                Assert.Equal("", o[14]);
                Assert.Equal("    { 4   ;   ;Name 2              ;Text50        }", v[14]);
                // Every row other than 13 and 14 is equal on both sides.
                Assert.Equal(Enumerable.Range(0, o.Length).Where(i => i < 13 || i > 14).Select(i => o[i]), Enumerable.Range(0, v.Length).Where(i => i < 13 || i > 14).Select(i => v[i]));

                // F7 and F8 search the focused pane.
                left.Focus();
                left.SelectedIndex = 2;
                MainWindow.Invoke(merge, "ProcessCmdKey", new Message(), Keys.F8);
                // From row 2, F8 moves down to the first changed row, 13.
                Assert.Equal(13, left.SelectedIndex);
                left.ClearSelected();
                left.SelectedIndex = 16;
                MainWindow.Invoke(merge, "ProcessCmdKey", new Message(), Keys.F7);
                // From row 16, F7 moves up to the nearest changed row above it, 14.
                Assert.Equal(14, left.SelectedIndex);

                // A click near the left pane's right edge copies the left row across.
                left.ClearSelected();
                left.SelectedIndex = 13;
                MainWindow.Invoke(merge, "txtOSource_MouseUp", left, new MouseEventArgs(MouseButtons.Left, 1, left.Width - 5, 10, 0));
                // After the click, the right pane's row 13 holds the left text.
                Assert.Equal(o[13], right.Items[13]);
            }
        }

        [Fact]
        public void MergeWindowAlignsThePanesBeforeItsFirstPaint()
        {
            // Mono paints before the Shown event, and a paint reads both panes row for row.
            var merge = new Merge();
            merge.AssignSources("Table 18 Customer", new[] { "a", "b" }, new[] { "a", "x", "b" }, "base", "version");
            int[] counts = null;
            // The handler records both panes' item counts when Load fires; 3 and 3 means the
            // two-line base was padded against the three-line version before any paint.
            merge.Load += (sender, e) => counts = new[] { MainWindow.Field<ListBox>(merge, "txtOSource").Items.Count, MainWindow.Field<ListBox>(merge, "txtVSource").Items.Count };
            merge.Show();
            merge.Close();
            Assert.Equal(new[] { 3, 3 }, counts);
        }

        [Fact]
        public void MergeStepsToChangesInTheFirstAndLastRows()
        {
            var merge = new Merge();
            // The sources differ only in their first and last rows, so rows 0 and 2 are the only
            // changes to step between.
            merge.AssignSources("Table 18 Customer", new[] { "a", "b", "c" }, new[] { "x", "b", "z" }, "base", "version");
            merge.Show();
            Application.DoEvents();
            ListBox left = MainWindow.Field<ListBox>(merge, "txtOSource");
            left.Focus();
            var rows = new List<int>();
            // Starting with nothing selected, F8 gives 0 and then 2; F7 from 2 gives 0, and F7
            // from 0 gives 2.
            foreach (Keys key in new[] { Keys.F8, Keys.F8, Keys.F7, Keys.F7 })
            {
                MainWindow.Invoke(merge, "ProcessCmdKey", new Message(), key);
                rows.Add(left.SelectedIndex);
            }
            merge.Close();
            // The last F7 starts again from the bottom.
            Assert.Equal(new[] { 0, 2, 0, 2 }, rows);
        }

        [Fact]
        public void CopyInTheMergeWindowPutsTheSelectedRowsOnTheClipboard()
        {
            var merge = new Merge();
            merge.AssignSources("Table 18 Customer", new[] { "a", "b", "c" }, new[] { "a", "b", "c" }, "base", "version");
            merge.Show();
            Application.DoEvents();
            ListBox left = MainWindow.Field<ListBox>(merge, "txtOSource");
            left.SetSelected(0, true);
            left.SetSelected(2, true);
            MainWindow.Invoke(merge, "CopySelection", left);
            // Each selected row is followed by CRLF, the last one included, and the unselected row
            // b is left out.
            Assert.Equal("a\r\nc\r\n", Clipboard.GetText());
            merge.Close();
        }

        [Fact]
        public void ToolsMergeStartsTheMergeToolWithBothVersions()
        {
            using (var w = new MainWindow())
            {
                w.LoadAndCompare();
                string script = Path.Combine(w.Folder, "merge.sh");
                // The script moves its two arguments next to itself as .base and .version, so the
                // files the tool received can be read after it exits.
                File.WriteAllText(script, "#!/bin/sh\nmv \"$1\" \"$0.base\"\nmv \"$2\" \"$0.version\"\n");
                System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
                Properties.Settings.Default.MergeToolCommand = script;
                // The %1 and %2 placeholders give the base path first and the version path second.
                Properties.Settings.Default.MergeToolParams = "%1 %2";
                Properties.Settings.Default.JoinBeforeMerge = false;

                string[][] Send(string type, int id)
                {
                    // Deleting the old version copy first means the wait below only ends once this
                    // call's tool has run.
                    File.Delete(script + ".version");
                    w.Select(type, id);
                    w.Get<ToolStripMenuItem>("externalMergeToolStripMenuItem").PerformClick();
                    // Waits up to ten seconds, 100 polls of 100 ms, for the version file to
                    // appear, then another 200 ms before both files are read.
                    for (int i = 0; i < 100 && !File.Exists(script + ".version"); i++)
                        Thread.Sleep(100);
                    Thread.Sleep(200);
                    return new[] { File.ReadAllLines(script + ".base"), File.ReadAllLines(script + ".version") };
                }

                // Cells 10 and 11 hold the base and version source lines that the tool must
                // receive unchanged.
                Assert.Equal(new[] { w.Row("Table", 18).Cells[10].Value, w.Row("Table", 18).Cells[11].Value }, Send("Table", 18));
                // A row in one file only goes to that file's side, against an empty file.
                Assert.Equal(new[] { w.Row("Codeunit", 80).Cells[10].Value, new string[0] }, Send("Codeunit", 80));
                Assert.Equal(new[] { new string[0], w.Row("Report", 111).Cells[10].Value }, Send("Report", 111));
            }
        }

        [Fact]
        public void SplitWritesAFilePerObjectAndLogsTheFilesItSkips()
        {
            using (var w = new MainWindow())
            {
                w.Drop(w.BaseFile, false);
                Properties.Settings.Default.SplitToOriginalFolder = true;
                Properties.Settings.Default.OverwriteExisting = false;
                Properties.Settings.Default.MSNaming = false;

                w.Get<ToolStripMenuItem>("splitToolStripMenuItem").PerformClick();
                // With these settings the file is named by type and ID with a .TXT extension, is
                // written next to the base file, and matches the base source in cell 10.
                Assert.Equal(w.Row("Table", 18).Cells[10].Value, File.ReadAllLines(Path.Combine(w.Folder, "Table18.TXT")));
                Assert.True(File.Exists(Path.Combine(w.Folder, "Page21.TXT")) && File.Exists(Path.Combine(w.Folder, "Codeunit80.TXT")));
                Assert.False(w.Get<ToolStripStatusLabel>("tsslWarning").Visible);

                // Again into the same folder: the error log lists the three files left alone.
                w.Get<ToolStripMenuItem>("splitToolStripMenuItem").PerformClick();
                // The second split has overwrite off, so all three files are skipped; the warning
                // label counts them and the log's second entry names Page21.TXT.
                Assert.Equal("3 errors", w.Get<ToolStripStatusLabel>("tsslWarning").Text);
                Assert.Contains("Page21.TXT already exist.", CommonFuncs.GetLog()[1]);
            }
        }

        [Fact]
        public void ExportToOneFileWritesTheBaseAndTheModifiedObjectsApart()
        {
            using (var w = new MainWindow())
            {
                w.LoadAndCompare();
                w.Get<ToolStripMenuItem>("showAllToolStripMenuItem1").PerformClick();
                string original = Path.Combine(w.Folder, "original.txt"), modified = Path.Combine(w.Folder, "modified.txt");

                // The two save dialogs are answered in order, the base file name first and then
                // the modified one.
                MainWindow.Answer(original, modified);
                w.Get<ToolStripMenuItem>("singleFileToolStripMenuItem").PerformClick();
                // Objects keeps only the OBJECT header lines and sorts them, so their order within
                // the file does not matter.
                string[] Objects(string file) => File.ReadAllLines(file).Where(l => l.StartsWith("OBJECT ")).OrderBy(l => l).ToArray();
                Assert.Equal(new[] { "OBJECT Codeunit 80 Sales-Post", "OBJECT Page 21 Customer Card", "OBJECT Table 18 Customer" }, Objects(original));
                Assert.Equal(new[] { "OBJECT Page 21 Customer Card", "OBJECT Report 111 Top Customers", "OBJECT Table 18 Customer" }, Objects(modified));
                // The modified file carries Table 18's version text, including the added field.
                Assert.Contains("    { 4   ;   ;Name 2              ;Text50        }", File.ReadAllLines(modified));
            }
        }

        [Fact]
        public void ExportToSeparateFilesNamesTheBaseAndVersionedTextApart()
        {
            using (var w = new MainWindow())
            {
                w.LoadAndCompare();
                Properties.Settings.Default.UseSuffix = true;
                Properties.Settings.Default.MSNaming = false;
                DataGridViewRow row = w.Row("Table", 18);

                // The folder dialog opens at the base file's folder.
                MainWindow.Answer(DialogResult.OK);
                w.Select("Table", 18);
                w.Get<ToolStripMenuItem>("separateFilesToolStripMenuItem").PerformClick();
                // UseSuffix on and MSNaming off give the names Table18_base.TXT and
                // Table18_version.TXT.
                Assert.Equal(row.Cells[10].Value, File.ReadAllLines(Path.Combine(w.Folder, "Table18_base.TXT")));
                Assert.Equal(row.Cells[11].Value, File.ReadAllLines(Path.Combine(w.Folder, "Table18_version.TXT")));
            }
        }

        [Fact]
        public void FindingsSelectsTheLinesHoldingTheTextInAnyCase()
        {
            using (var w = new MainWindow())
            {
                w.Drop(w.BaseFile, false);
                DataTable found = w.Get<DataTable>("dtSelection");
                DataRow page = w.Objects.Rows.Find(new object[] { "Page", 21 });
                // The row is built by hand from the first seven columns plus the source in column
                // 10 and has no entries, so Findings runs the text search itself.
                found.Rows.Add(new object[] { page[0], page[1], page[2], page[3], page[4], page[5], page[6], page[10] });

                var findings = new Findings();
                findings.AssignDT(found, "Find result - \"TABLE18\"", "TABLE18", false);
                findings.Show();
                Application.DoEvents();
                Assert.Equal(new[] { 10 }, MainWindow.Field<ListBox>(findings, "lbSource").SelectedIndices.Cast<int>());
                Assert.False(MainWindow.Field<DataGridView>(findings, "dgFindings").Columns["Source"].Visible);

                findings.AssignDT(found, "Find result - \"TABLE18\"", "TABLE18", true);
                // The selection handler is called directly so that the search runs again with the
                // case-sensitive flag.
                MainWindow.Invoke(findings, "dgFindings_SelectionChanged", findings, EventArgs.Empty);
                // No line holds TABLE18 in exactly that case, so nothing is selected.
                Assert.Empty(MainWindow.Field<ListBox>(findings, "lbSource").SelectedIndices);
                findings.Close();

                // With a filter that shows no rows, Find Text asks nothing.
                w.Get<RadioButton>("btnFOR").PerformClick();
                w.Get<ToolStripMenuItem>("findTextToolStripMenuItem1").PerformClick();
            }
        }

        [Fact]
        public void FindingsOfWhereUsedSelectsTheLinesFound()
        {
            using (var w = new MainWindow())
            {
                w.Drop(w.BaseFile, false);
                DataTable found = w.Get<DataTable>("dtSelection");
                DataRow page = w.Objects.Rows.Find(new object[] { "Page", 21 });
                // The entries are given out of order, 15 before 10; both are selected, and the
                // list scrolls to the smaller one.
                found.Rows.Add(new object[] { page[0], page[1], page[2], page[3], page[4], page[5], page[6], page[10], new List<int> { 15, 10 } });

                var findings = new Findings();
                findings.AssignDT(found, "Table 18 Customer", "", false);
                findings.Show();
                Application.DoEvents();
                ListBox lines = MainWindow.Field<ListBox>(findings, "lbSource");
                // SelectedIndices comes back in ascending order whatever order the entries were
                // given in.
                Assert.Equal(new[] { 10, 15 }, lines.SelectedIndices.Cast<int>());
                // Every source line is listed, not only the lines found.
                Assert.Equal(((string[])page[10]).Length, lines.Items.Count);
                findings.Close();
            }
        }

        [Fact]
        public void OptionsSavesOnOkAndDropsChangesOnCancel()
        {
            using (var w = new MainWindow())
            {
                // The setting's value is kept and written back in finally, so a failed assertion
                // does not leave the flag changed.
                bool before = Properties.Settings.Default.MSNaming;
                try
                {
                    var options = new Options();
                    options.Show();
                    Assert.Same(Properties.Settings.Default, MainWindow.Field<PropertyGrid>(options, "pgSettings").SelectedObject);
                    Properties.Settings.Default.MSNaming = !before;
                    MainWindow.Field<Button>(options, "btnOK").PerformClick();
                    // Reload reads back what OK saved, so these checks see the stored values
                    // rather than the ones in memory.
                    Properties.Settings.Default.Reload();
                    Assert.Equal(!before, Properties.Settings.Default.MSNaming);
                    // Settings left at their values must read back as those values, not as "" or
                    // Color.Empty.
                    Assert.Equal("%1 %2", Properties.Settings.Default.MergeToolParams);
                    Assert.Equal(Color.PaleGreen, Properties.Settings.Default.NewTextColor);

                    options = new Options();
                    options.Show();
                    Properties.Settings.Default.MSNaming = before;
                    MainWindow.Field<Button>(options, "btnCancel").PerformClick();
                    // Cancel reloads the saved settings, so the change made while the dialog was
                    // open is lost.
                    Assert.Equal(!before, Properties.Settings.Default.MSNaming);
                }
                finally
                {
                    Properties.Settings.Default.MSNaming = before;
                    Properties.Settings.Default.Save();
                }
            }
        }

        [Fact]
        public void ShowMoreColumnsAndCtrlPlusRefitTheGrid()
        {
            using (var w = new MainWindow())
            {
                w.LoadAndCompare();
                ToolStripMenuItem more = w.Get<ToolStripMenuItem>("mnuShowColumns");
                more.PerformClick();
                // Show more columns makes columns 13 and 14 visible.
                Assert.True(w.Grid.Columns[13].Visible && w.Grid.Columns[14].Visible);

                w.Grid.Columns[2].Width = 5;
                // Ctrl with the keypad plus is sent through the key-up handler, and the Name
                // column, narrowed to 5 pixels, must widen to fit "Customer Card".
                w.Call("dgList_KeyUp", w.Grid, new KeyEventArgs(Keys.Control | Keys.Add));
                Assert.True(w.Grid.Columns[2].Width >= TextRenderer.MeasureText("Customer Card", w.Grid.Font).Width);
            }
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            using (var w = new MainWindow())
            {
                w.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Application.DoEvents();
                // Exit hides the main window once pending messages are processed.
                Assert.False(w.Form.Visible);
            }
        }
    }
}
