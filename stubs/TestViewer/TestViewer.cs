// Plain stand-in for the TestViewer 3D preview renderer: it renders nothing, it shows the previewed effect's name
// and keeps a fixed camera.
using System.Drawing;
using System.Windows.Forms;
using VSDSupport;

namespace TestViewer
{
    /// <summary>
    /// Camera position (x, y, z) and rotation (rx, ry, rz) of the preview
    /// </summary>
    public class CameraProp
    {
        public float x, y, z, rx, ry, rz;
    }

    /// <summary>
    /// Preview of one effect: shows "name preview"
    /// </summary>
    public class TestViewerControl : UserControl
    {
        private readonly Label preview_label = new Label();
        private readonly CameraProp camera = new CameraProp { z = -500 };
        private EffectLibrary library;
        private string effectName;

        /// <summary>
        /// Constructor
        /// </summary>
        public TestViewerControl()
        {
            BackColor = Color.Black;
            preview_label.Dock = DockStyle.Fill;
            preview_label.ForeColor = Color.Gray;
            preview_label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(preview_label);
        }

        /// <summary>
        /// Previews the effect of that name from the library
        /// </summary>
        public void ShowEffect(EffectLibrary library, string name)
        {
            this.library = library;
            effectName = name;
            RefreshEffect();
        }

        /// <summary>
        /// The preview's camera (fixed)
        /// </summary>
        public CameraProp GetCamera()
        {
            return camera;
        }

        /// <summary>
        /// Shows the previewed effect again (nothing when it left the library)
        /// </summary>
        public void RefreshEffect()
        {
            bool present = library != null && effectName != null && library.ShellLibrary.GetShell(effectName) != null;
            preview_label.Text = present ? effectName + " preview" : "";
        }

        /// <summary>
        /// Releases the preview: it shows nothing afterwards
        /// </summary>
        public void Deinitialize()
        {
            library = null;
            effectName = null;
            preview_label.Text = "";
        }
    }
}
