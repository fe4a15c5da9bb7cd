using System.Drawing;
using System.Windows.Forms;

namespace FX_Generator_Components
{
    /// <summary>
    /// Small message forms
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// A form with a message and a progress bar
        /// </summary>
        public static Form CreateProgressMessageForm(string msg, string title)
        {
            Form form = new Form();
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.ClientSize = new Size(320, 70);
            Label label = new Label();
            label.Text = msg;
            label.SetBounds(10, 8, 300, 20);
            ProgressBar progressBar = new ProgressBar();
            progressBar.Name = "progressBar";
            progressBar.SetBounds(10, 36, 300, 20);
            form.Controls.Add(label);
            form.Controls.Add(progressBar);
            return form;
        }

        /// <summary>
        /// Moves the progress bar of a form made by CreateProgressMessageForm
        /// </summary>
        public static void SetProgressBarValue(int value, Form form)
        {
            ((ProgressBar)form.Controls["progressBar"]).Value = value;
        }
    }
}
