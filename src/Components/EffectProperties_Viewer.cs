using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// Read-only properties of an effect: name, description, base caliber, number of layers and colour string
    /// </summary>
    public partial class EffectProperties_Viewer : UserControl
    {
        private List<int> colors = new List<int>();

        /// <summary>
        /// Constructor
        /// </summary>
        public EffectProperties_Viewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows nothing
        /// </summary>
        public void Clear_EffectProperties()
        {
            name_textBox.Text = "";
            description_textBox.Text = "";
            caliber_textBox.Text = "";
            layers_textBox.Text = "";
            colors_textBox.Text = "";
            colors = new List<int>();
            colors_Panel.Invalidate();
        }

        /// <summary>
        /// Shows the shell's properties; the number of layers does not count the root
        /// </summary>
        public void ShowEffectProperties(Shell shell)
        {
            name_textBox.Text = shell.Name;
            description_textBox.Text = shell.Description;
            caliber_textBox.Text = shell.BaseCaliber.ToString();
            layers_textBox.Text = (shell.GetAllLayers().Count - 1).ToString();
            colors_textBox.Text = shell.GetTestingColorString();
            colors = shell.GetColorString();
            colors_Panel.Invalidate();
        }

        /// <summary>
        /// One swatch per colour of the colour string
        /// </summary>
        private void colors_Panel_Paint(object sender, PaintEventArgs e)
        {
            int size = Math.Max(4, colors_Panel.Height - 4);
            for (int i = 0; i < colors.Count; i++)
            {
                Rectangle swatch = new Rectangle(2 + i * (size + 2), 2, size, size);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, Color.FromArgb(colors[i]))))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Gray, swatch);
            }
        }
    }
}
