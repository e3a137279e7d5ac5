using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ObjecTEXT.Tests
{
    /// <summary>
    /// frmMain as the user sees it, with sample exports in a folder of its own; files are loaded by
    /// dropping them on the grid (Ctrl held for Append &amp; Compare), since File > Load opens a
    /// file dialog.
    /// </summary>
    class MainWindow : IDisposable
    {
        public readonly frmMain Form = new frmMain();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "objectext-" + Guid.NewGuid().ToString("N"));
        public string BaseFile { get { return Path.Combine(Folder, "base.txt"); } }
        public string VersionFile { get { return Path.Combine(Folder, "version.txt"); } }

        public static readonly string[] TableFields = {
            "  FIELDS", "  {",
            "    { 1   ;   ;No.                 ;Code20        }",
            "    { 2   ;   ;Name                ;Text50        }",
            "    { 3   ;   ;Search Name         ;Code50        }",
            "  }" };

        public MainWindow()
        {
            Directory.CreateDirectory(Folder);
            // Table 18 changes one field and gains another in the second file.
            List<string> changed = TableFields.ToList();
            changed[4] = "    { 3   ;   ;Search Name         ;Code80        }";
            changed.Insert(5, "    { 4   ;   ;Name 2              ;Text50        }");
            string[] page = { "  PROPERTIES", "  {", "    SourceTable=Table18;", "  }", "  CODE", "  {", "    VAR", "      Cust@1000 : Record 18;", "  }" };
            File.WriteAllLines(BaseFile, Export("Table", 18, "Customer", TableFields)
                .Concat(Export("Page", 21, "Customer Card", page, false)).Concat(Export("Codeunit", 80, "Sales-Post", new string[0])));
            File.WriteAllLines(VersionFile, Export("Table", 18, "Customer", changed.ToArray())
                .Concat(Export("Page", 21, "Customer Card", page, false)).Concat(Export("Report", 111, "Top Customers", new[] { "    DataItemTable=Table18;" })));
            Form.Show();
            Application.DoEvents();
        }

        public static IEnumerable<string> Export(string type, int id, string name, string[] body, bool modified = true)
        {
            return new[] { "OBJECT " + type + " " + id + " " + name, "{", "  OBJECT-PROPERTIES", "  {", "    Date=12/01/14;",
                           "    Time=12:00:00;", modified ? "    Modified=Yes;" : null, "    Version List=NAVW17.10;", "  }" }
                .Where(l => l != null).Concat(body).Concat(new[] { "}", "" });
        }

        public void Drop(string file, bool compare)
        {
            var data = new DataObject(DataFormats.FileDrop, new[] { file });
            var effect = compare ? DragDropEffects.Copy : DragDropEffects.Move;
            Call("dgList_DragDrop", Grid, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, effect));
            Application.DoEvents();
        }

        public void LoadAndCompare()
        {
            Drop(BaseFile, false);
            Drop(VersionFile, true);
        }

        public void Call(string method, params object[] args)
        {
            Invoke(Form, method, args);
        }

        public T Get<T>(string field)
        {
            return Field<T>(Form, field);
        }

        /// <summary>
        /// A private member of one of the program's forms, as its own handlers reach it.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Invoke(object owner, string method, params object[] args)
        {
            try
            {
                owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Answers the modal dialogs that the next steps open, one answer each in turn, and lists
        /// their titles. A DialogResult closes a dialog with it; a string is typed into a file
        /// dialog's name box and accepted.
        /// </summary>
        public static List<string> Answer(params object[] answers)
        {
            var titles = new List<string>();
            Form last = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // A file dialog closes a moment after its button is pressed; one asked again under
                // another title is answered again.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f == last && f.Text == titles.Last()));
                if (dialog == null)
                    return;
                last = dialog;
                titles.Add(dialog.Text);
                if (answers[titles.Count - 1] is string file)
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                else
                    dialog.DialogResult = (DialogResult)answers[titles.Count - 1];
                if (titles.Count == answers.Length)
                    timer.Dispose();
            };
            timer.Start();
            return titles;
        }

        public DataGridView Grid { get { return Get<DataGridView>("dgList"); } }
        public DataTable Objects { get { return Get<DataTable>("dataTable1"); } }

        public IEnumerable<long> Ids { get { return Grid.Rows.Cast<DataGridViewRow>().Select(r => (long)r.Cells[1].Value); } }

        public DataGridViewRow Row(string type, int id)
        {
            return Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == type && Convert.ToInt32(r.Cells[1].Value) == id);
        }

        /// <summary>
        /// Makes the row current and the only one selected, as a click on it does.
        /// </summary>
        public void Select(string type, int id)
        {
            DataGridViewRow row = Row(type, id);
            Grid.CurrentCell = row.Cells[1];
            Grid.ClearSelection();
            row.Selected = true;
            Application.DoEvents();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Form.Dispose();
            Properties.Settings.Default.Reload();
            CommonFuncs.ClearLog();
            Directory.Delete(Folder, true);
        }
    }
}
