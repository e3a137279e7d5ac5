using System;
using System.Windows.Forms;

namespace ObjecTEXT
{
    public partial class FindDialog : Form
    {
        public FindDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for the text to find; returns "" on Cancel, else the text typed, and sets
        /// casesensitive from "Match case".
        /// </summary>
        public string GetUserInput(ref bool casesensitive)
        {
            if (ShowDialog() != DialogResult.OK)
                return "";

            casesensitive = chkMatchCase.Checked;
            return txtFind.Text;
        }
    }
}
