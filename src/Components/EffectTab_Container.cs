using System;
using System.Windows.Forms;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// One opened effect: its physical structure (editable with the tools) beside the preview
    /// </summary>
    public partial class EffectTab_Container : UserControl
    {
        /// <summary>
        /// Name of the opened effect
        /// </summary>
        public string nameEffect;

        /// <summary>
        /// Library that holds the opened effect (templates or effects)
        /// </summary>
        public EffectLibrary libraryEffect;

        /// <summary>
        /// True once the effect changed since it was opened or saved
        /// </summary>
        public bool effectIsModified;

        private Shell backup;
        private EffectTreeStructure_Viewer tree;

        /// <summary>
        /// Constructor
        /// </summary>
        public EffectTab_Container()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A copy of the shell as it was at the last CreateShellBackup, under the effect's current name (a rename
        /// shows at once in the tab and the list and stays); a fresh copy on every read, so that putting it back
        /// into the library leaves the backup itself untouched
        /// </summary>
        public Shell backupShell
        {
            get
            {
                Shell copy = backup == null ? null : backup.CloneShell();
                if (copy != null)
                {
                    copy.Name = nameEffect;
                }
                return copy;
            }
        }

        /// <summary>
        /// Tree of the opened effect, also used by the viewer to select the layer picked with the mouse
        /// </summary>
        public EffectTreeStructure_Viewer treeStructure
        {
            get { return tree; }
            set
            {
                tree = value;
                physicalStructure_Viewer.treeStructure = value;
            }
        }

        /// <summary>
        /// Shows the effect of that name from the library in the viewer and the preview
        /// </summary>
        public void ShowEffect(string name, EffectLibrary library)
        {
            nameEffect = name;
            libraryEffect = library;
            physicalStructure_Viewer.library = library;
            physicalStructure_Viewer.ShowEffect(name);
            testViewerControl.ShowEffect(library, name);
        }

        /// <summary>
        /// Draws one layer alone in the viewer
        /// </summary>
        public void SelectLayer(int layerId)
        {
            physicalStructure_Viewer.SelectLayer(layerId);
        }

        /// <summary>
        /// Redraws the viewer and the preview
        /// </summary>
        public void RefreshEffect()
        {
            physicalStructure_Viewer.PhysicalStructure_Draw();
            testViewerControl.RefreshEffect();
        }

        /// <summary>
        /// Redraws the viewer
        /// </summary>
        public void RefreshPhysicalStructure()
        {
            physicalStructure_Viewer.PhysicalStructure_Draw();
        }

        /// <summary>
        /// Keeps a copy of the effect as it is now, for Restore and Close without Save
        /// </summary>
        public void CreateShellBackup()
        {
            Shell shell = libraryEffect == null ? null : libraryEffect.ShellLibrary.GetShell(nameEffect);
            backup = shell == null ? null : shell.CloneShell();
        }

        /// <summary>
        /// Releases the preview
        /// </summary>
        public void DeinitializeTestViewer()
        {
            testViewerControl.Deinitialize();
        }
    }
}
