using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObjecTEXT
{
    public partial class SourceView : Form
    {
        public SourceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the lines in the form, as a modal dialog when Modal is true (the error log) and
        /// otherwise as a window of its own beside the main one, so several can be open at once.
        /// </summary>
        public void DisplaySource(List<string> Source, bool Modal)
        {
            txtSource.Lines = Source.ToArray();
            txtSource.Select(0, 0);

            if (Modal)
                ShowDialog();
            else
                Show();
        }
    }
}
