/*
 * Lists a library's particle mixes and a particle manager's behaviours in two list views, filled
 * on demand from the library and manager fields, which callers must set before calling the fill
 * methods. Refilling the mixes restores the selection by name, and the silent flag keeps that
 * rebuild from reaching the properties panel. A user selection of exactly one mix shows that mix's
 * properties in miscProperties. Every mix item shares the one icon the constructor draws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// Components panel: the library's particle mixes (thumbnails or details, multi-select) and the manager's behaviours
    /// </summary>
    public partial class MiscComponents_Container : UserControl
    {
        public MiscProperties_Viewer miscProperties;
        public EffectLibrary library;
        public ParticleManager manager;

        /// <summary>
        /// True while ShowParticleMixes rebuilds the list, so the selection changes it makes do not
        /// clear and refill the properties panel.
        /// </summary>
        private bool silent;

        /// <summary>
        /// Constructor
        /// </summary>
        public MiscComponents_Container()
        {
            InitializeComponent();
            Bitmap icon = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(icon))
            {
                Color[] colors = { Color.OrangeRed, Color.Gold, Color.DeepSkyBlue, Color.LimeGreen };
                for (int index = 0; index < colors.Length; index++)
                {
                    using (Brush brush = new SolidBrush(colors[index]))
                    {
                        // Places the four circles in a 2x2 grid: index % 2 picks the column and
                        // index / 2 the row, so index 3 lands at (16, 16).
                        g.FillEllipse(brush, 4 + (index % 2) * 12, 4 + (index / 2) * 12, 12, 12);
                    }
                }
            }
            // This is the list's only image, index 0, which ShowParticleMixes gives every mix
            // item.
            mixes_imageList.Images.Add(icon);
        }

        /// <summary>
        /// Fills the behaviours list with the manager's behaviours
        /// </summary>
        public void ShowBehaviors()
        {
            behaviors_listView.BeginUpdate();
            behaviors_listView.Items.Clear();
            // The manager is read on every pass, so it must be set before this is called.
            for (int index = 0; index < manager.GetBehaviorCount(); index++)
            {
                behaviors_listView.Items.Add(manager.GetBehaviorName(index));
            }
            behaviors_listView.EndUpdate();
        }

        /// <summary>
        /// Fills the mixes list with the library's particle mixes, keeping the view and the still existing selection
        /// </summary>
        public void ShowParticleMixes()
        {
            // Read before Items.Clear, which drops the selection; matching is by name, so a mix
            // renamed meanwhile comes back unselected.
            List<string> selected = GetSelectedParticleMixes();
            silent = true;
            particleMixes_listView.BeginUpdate();
            particleMixes_listView.Items.Clear();
            for (int index = 0; index < library.CustomParticleCount; index++)
            {
                CustomParticle mix = library.get_CustomParticles(index);
                ListViewItem item = particleMixes_listView.Items.Add(mix.name, 0);
                item.Selected = selected.Contains(mix.name);
            }
            particleMixes_listView.EndUpdate();
            silent = false;
        }

        /// <summary>
        /// Names of the selected particle mixes
        /// </summary>
        public List<string> GetSelectedParticleMixes()
        {
            List<string> names = new List<string>();
            foreach (ListViewItem item in particleMixes_listView.SelectedItems)
            {
                names.Add(item.Text);
            }
            return names;
        }

        /// <summary>
        /// Shows a particle mix's new name (the mix itself was already renamed)
        /// </summary>
        public void RenameParticleMix(string oldName, string newName)
        {
            foreach (ListViewItem item in particleMixes_listView.Items)
            {
                // The loop does not stop at a match, so every item carrying the old name is
                // changed.
                if (item.Text == oldName)
                {
                    item.Text = newName;
                }
            }
        }

        private void ParticleMixes_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<string> selected = GetSelectedParticleMixes();
            // With no mix or several mixes selected, the properties panel keeps what it showed
            // before.
            if (!silent && selected.Count == 1 && miscProperties != null)
            {
                miscProperties.Clear_MiscProperties();
                miscProperties.ShowParticleMixProperties(selected[0], library, manager);
            }
        }

        private void RadioButton_View_CheckedChanged(object sender, EventArgs e)
        {
            // LargeIcon shows the shared icon at image index 0.
            particleMixes_listView.View = radioButton_Details.Checked ? View.Details : View.LargeIcon;
        }
    }
}
