using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// Tool window with the colour string of the active effect, one swatch per colour; clicking a swatch changes
    /// that colour. Closing the window hides it.
    /// </summary>
    public partial class ColorPanel : Form
    {
        /// <summary>
        /// Colours shown (ARGB ints)
        /// </summary>
        public List<int> colorString = new List<int>();

        /// <summary>
        /// Called after a colour changed: (effect name, its library, shell before the change, modified)
        /// </summary>
        public Component_Delegates.PropertyChangeDelegate refreshEffectDelegate;

        private const int SwatchSize = 28;

        /// <summary>
        /// Constructor
        /// </summary>
        public ColorPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the swatches from colorString
        /// </summary>
        public void DrawColorString()
        {
            colors_FlowLayoutPanel.SuspendLayout();
            colors_toolTip.RemoveAll();
            while (colors_FlowLayoutPanel.Controls.Count > 0)
            {
                // Disposing a control also removes it from its parent, so index 0 always holds the
                // next swatch and the loop ends once the panel is empty.
                colors_FlowLayoutPanel.Controls[0].Dispose();
            }
            if (colorString != null)
            {
                for (int i = 0; i < colorString.Count; i++)
                {
                    Panel swatch = new Panel();
                    swatch.Name = "swatch" + i;
                    swatch.Size = new Size(SwatchSize, SwatchSize);
                    swatch.Margin = new Padding(2);
                    swatch.BorderStyle = BorderStyle.FixedSingle;
                    // Alpha is forced to 255 so every swatch is opaque; a stored 0x00FF0000 shows
                    // as solid red.
                    swatch.BackColor = Color.FromArgb(255, Color.FromArgb(colorString[i]));
                    // swatch_Click unboxes Tag as an int index, so it must stay an int.
                    swatch.Tag = i;
                    swatch.Cursor = Cursors.Hand;
                    swatch.Click += swatch_Click;
                    colors_toolTip.SetToolTip(swatch, (i + 1).ToString());
                    colors_FlowLayoutPanel.Controls.Add(swatch);
                }
            }
            colors_FlowLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Sets colour index of the active effect's current colours (not for templates), redraws and calls
        /// refreshEffectDelegate with the shell as it was before
        /// </summary>
        public void ChangeColor(int index, Color color)
        {
            Shell shell = ToolFunctions.activeShell;
            if (shell != null)
            {
                // The list is reloaded from the shell first, so the index is checked against its
                // current colours rather than a stale copy.
                colorString = shell.GetColorString();
            }
            if (colorString == null || index < 0 || index >= colorString.Count)
            {
                return;
            }
            if (shell != null && shell.GetInformationValue("category") == "template")
            {
                return;
            }
            // The clone must be taken before the list changes, because the delegate receives the
            // shell as it was.
            Shell oldShell = shell == null ? null : shell.CloneShell();
            colorString[index] = color.ToArgb();
            DrawColorString();
            if (shell == null)
            {
                return;
            }
            // A copy is passed so the shell and this panel do not share one list.
            shell.SetColorString(new List<int>(colorString));
            EffectLibrary library = GetLibraryOf(shell);
            if (refreshEffectDelegate != null && library != null)
            {
                refreshEffectDelegate(shell.Name, library, oldShell, true);
            }
        }

        /// <summary>
        /// The library (templates or effects) that holds the shell
        /// </summary>
        private static EffectLibrary GetLibraryOf(Shell shell)
        {
            // This is a reference comparison, so a different shell with the same name in the
            // templates falls through to effectLibrary.
            if (ToolFunctions.templateLibrary != null && ToolFunctions.templateLibrary.ShellLibrary.GetShell(shell.Name) == shell)
            {
                return ToolFunctions.templateLibrary;
            }
            return ToolFunctions.effectLibrary;
        }

        /// <summary>
        /// Clicking a swatch asks for its new colour
        /// </summary>
        private void swatch_Click(object sender, EventArgs e)
        {
            Panel swatch = (Panel)sender;
            int index = (int)swatch.Tag;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = swatch.BackColor;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ChangeColor(index, dialog.Color);
                }
            }
        }

        /// <summary>
        /// Closing by the user hides the window so that it can be shown again
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps this instance and its delegate for reuse. Other close reasons,
                // such as application exit, still close it.
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
