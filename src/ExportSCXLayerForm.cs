using System;
using System.Windows.Forms;

namespace FX_Generator
{
    /// <summary>
    /// Dialog asking where and how a plane or freehand layer is exported as a show (.scx) file:
    /// start time, position, duration and the pattern geometry.
    /// </summary>
    public partial class ExportSCXLayerForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExportSCXLayerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses the destination file.
        /// </summary>
        private void browse_button_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = "Visual Show Director Show file (*.scx)|*.scx";
                saveDialog.FileName = destinationFilename_ultraTextEditor.Text;
                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    destinationFilename_ultraTextEditor.Text = saveDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Closes with OK once a destination file is given.
        /// </summary>
        private void ok_button_Click(object sender, EventArgs e)
        {
            if (destinationFilename_ultraTextEditor.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Choose the destination file.", "FX Generator");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
