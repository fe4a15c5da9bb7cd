using System.Windows.Forms;

namespace FX_Generator
{
    /// <summary>
    /// Borderless window shown while the program starts.
    /// </summary>
    public partial class splashScreen : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public splashScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paints at once when shown: the program is busy loading and pumps no messages meanwhile.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                Refresh();
            }
        }
    }
}
