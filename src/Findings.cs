using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObjecTEXT
{
    public partial class Findings : Form
    {
        /// <summary>
        /// What Find Text searched for; Where Used passes "" and its rows carry the line numbers in
        /// "entries" instead.
        /// </summary>
        string FindText = "";
        bool CaseSensitive = false;

        public Findings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the rows of the table (Type to Time, as in the main grid) and, for the current
        /// row, its source with the lines found selected.
        /// </summary>
        public void AssignDT(DataTable table, string caption, string text, bool casesensitive)
        {
            Text = caption;
            FindText = text;
            CaseSensitive = casesensitive;

            dgFindings.DataSource = table;
        }

        /// <summary>
        /// The grid makes its columns again when it is shown, so they are set up after each binding.
        /// </summary>
        private void dgFindings_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgFindings.Columns["Source"].Visible = false;
            dgFindings.Columns["entries"].Visible = false;
            dgFindings.Columns["OriginFile"].Visible = false;
            dgFindings.Columns["VersionFile"].Visible = false;
            dgFindings.Columns["Time"].DefaultCellStyle.Format = "T";
        }

        private void dgFindings_SelectionChanged(object sender, EventArgs e)
        {
            lbSource.Items.Clear();
            if (dgFindings.CurrentRow == null)
                return;

            DataRow row = ((DataRowView)dgFindings.CurrentRow.DataBoundItem).Row;
            string[] source = row["Source"] as string[];
            List<int> found = row["entries"] as List<int>;

            // Find Text rows have no line numbers: the lines holding the text are found here the
            // way frmMain found the object, upper-casing both sides unless case matters.
            if (found == null)
            {
                found = new List<int>();
                string what = CaseSensitive ? FindText : FindText.ToUpper();
                for (int i = 0; i < source.Length; i++)
                {
                    if ((CaseSensitive ? source[i] : source[i].ToUpper()).IndexOf(what) > -1)
                        found.Add(i);
                }
            }

            lbSource.BeginUpdate();
            lbSource.Items.AddRange(source);
            foreach (int i in found)
                lbSource.SetSelected(i, true);
            if (found.Count > 0)
                lbSource.TopIndex = found.Min();
            lbSource.EndUpdate();
        }

        private void btnOK_Click(object sender, EventArgs e) { Close(); }
    }
}
