using System;
using System.Windows.Forms;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// List of the basic particles of the particle manager; selecting one shows its properties
    /// </summary>
    public partial class BasicParticles_Container : UserControl
    {
        public ParticleManager particles;
        public MiscProperties_Viewer miscProperties;
        public Component_Delegates.SelectionDelegate delegateBasicParticles;

        private bool silent;

        /// <summary>
        /// Constructor
        /// </summary>
        public BasicParticles_Container()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list with the manager's particles
        /// </summary>
        public void ShowParticles()
        {
            silent = true;
            particles_listView.BeginUpdate();
            particles_listView.Items.Clear();
            for (int index = 0; index < particles.GetParticleCount(); index++)
            {
                particles_listView.Items.Add(particles.GetParticleName(index));
            }
            particles_listView.EndUpdate();
            silent = false;
        }

        /// <summary>
        /// Name of the selected particle; null when none
        /// </summary>
        public string GetSelectedParticle()
        {
            return particles_listView.SelectedItems.Count > 0 ? particles_listView.SelectedItems[0].Text : null;
        }

        /// <summary>
        /// Drops the selection and the particle the drawing tools place (without showing anything)
        /// </summary>
        public void DeselectParticles()
        {
            silent = true;
            foreach (ListViewItem item in particles_listView.Items)
            {
                item.Selected = false;
            }
            silent = false;
            if (miscProperties != null)
            {
                miscProperties.shownParticle = null;
            }
        }

        private void Particles_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = GetSelectedParticle();
            if (silent || name == null)
            {
                return;
            }
            if (miscProperties != null)
            {
                miscProperties.Clear_MiscProperties();
                miscProperties.ShowParticleProperties(name, particles);
            }
            delegateBasicParticles?.Invoke(PanelType.PANEL_LIBRARYEFFECTS);
            delegateBasicParticles?.Invoke(PanelType.PANEL_TEMPLATEEFFECTS);
        }
    }
}
