using System;
using System.Configuration;
using System.Windows.Forms;

namespace ObjecTEXT
{
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();
            pgSettings.SelectedObject = Properties.Settings.Default;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Mono saves a setting that still holds its default value as empty, which reads back
            // as "" or Color.Empty; set anew, each one is saved as it stands.
            foreach (SettingsPropertyValue value in Properties.Settings.Default.PropertyValues)
                value.PropertyValue = value.PropertyValue;
            Properties.Settings.Default.Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Drops the changes made in the grid by reading the saved values back.
            Properties.Settings.Default.Reload();
            Close();
        }
    }
}
