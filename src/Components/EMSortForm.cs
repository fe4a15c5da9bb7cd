using System.Windows.Forms;

namespace FX_Generator_Components
{
    /// <summary>
    /// Dialog choosing the fields an effects manager is sorted by (type, caliber, duration, description,
    /// ref, mfg, visual reference, in that order).
    /// </summary>
    public partial class EMSortForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EMSortForm()
        {
            InitializeComponent();
        }
    }
}
