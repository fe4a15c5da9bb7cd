using System;
using System.Windows.Forms;

namespace FX_Generator
{
    /// <summary>
    /// WaitDlg to wait for a (long) operation (i.e. code import) to complete
    /// </summary>
    public partial class WaitDlg : Form
    {
        /// <summary>
        /// The text to be displayed in the wait dialog label
        /// </summary>
        public string DisplayText = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public WaitDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On page load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void WaitDlg_Load(object sender, EventArgs e)
        {
            if (DisplayText != "")
            {
                labelDisplayText.Text = DisplayText;
            }
        }
    }
}
