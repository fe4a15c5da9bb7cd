/*
 * Drives a real Form1 through the Harness to check the Basic Particles panel, the Components panel
 * and particle mixes shown in the Properties pane. Each test builds the form inside Harness.Run
 * and reaches panels, list views and libraries by field name. It changes list selections, clicks
 * menu and toolbar items by text, or sets grid values. It then checks the EffectLibrary's mixes,
 * the shells' layers and the grid rows. Expected mixes are compared as one string in the form
 * name[spray,...], so both order and spray contents are checked at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FX_Generator;
using FX_Generator_Components;
using VSDSupport;
using XtremePropertyGrid;
using Xunit;

namespace FXGenerator.Tests
{
    /// <summary>J26-J28: the Basic Particles and Components panels, the Components menu and particle mixes in the Properties pane.</summary>
    public class ComponentsTests
    {
        /// <summary>A list of a panel; its handle is made, as showing the window does (Mono keeps no selection without it).</summary>
        private static ListView List(Control panel, string name)
        {
            ListView list = Harness.Get<ListView>(panel, name);
            // The value is discarded; only reading Handle matters, because that is what creates
            // the window.
            IntPtr handle = list.Handle;
            return list;
        }

        private static string Mixes(EffectLibrary library)
        {
            // Reads mixes by index from 0 to CustomParticleCount - 1 and joins them with spaces,
            // each as its name and its sprays in brackets. For example, two new mixes with no
            // sprays give "Particle[] Particle1[]".
            return string.Join(" ", Enumerable.Range(0, library.CustomParticleCount).Select(library.get_CustomParticles)
                .Select(m => m.name + "[" + string.Join(",", m.sprays) + "]"));
        }

        private static void Select(ListView list, params int[] indexes)
        {
            // Clearing first makes the selection exactly the given indexes. Items are selected in
            // the order given, and the Particle11 case below depends on that order.
            list.SelectedItems.Clear();
            foreach (int index in indexes)
                list.Items[index].Selected = true;
        }

        private static PropertyGridItem Item(MiscProperties_Viewer properties, string key)
        {
            // The result is null when the grid has no row with that key, which the tests use to
            // show that a row is gone.
            return properties.Properties.propertyGrid.FindItem(key);
        }

        [Fact]
        public void BasicParticleIsShownDropsOtherHighlightsAndIsTheOneNewLayersAndTheCreateToolUse()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                MiscProperties_Viewer properties = Harness.Get<MiscProperties_Viewer>(form, "miscProperties_Viewer");
                ListView particles = List(Harness.Get<BasicParticles_Container>(form, "basicParticles_Container"), "particles_listView");
                Effects_Container effects = Harness.Get<Effects_Container>(form, "libraryEffects_Container");
                IntPtr handle = effects.effectsContainer_ListView.Handle;
                // Item order matters below: index 2 is Comet and index 6 is Crackle.
                Assert.Equal("noname Star Comet Glitter Strobe Willow Crackle Smoke", string.Join(" ", particles.Items.Cast<ListViewItem>().Select(i => i.Text)));

                // An effect is created and selected in the library list first, so the next
                // assertions can show that choosing a particle clears that selection.
                Harness.Click(form, "New Effect");
                effects.effectsContainer_ListView.Items[0].Selected = true;
                Select(particles, 2);
                Assert.Equal("Comet", Item(properties, "particle.name").Value);
                Assert.Equal("1800", Item(properties, "particle.duration").Value);
                Assert.Empty(effects.effectsContainer_ListView.SelectedItems);
                Assert.Null(effects.selectedEffect);

                // a new star layer takes the selected particle
                Harness.Call(form, "LibraryEffects_DoubleClick", "noname");
                Select(particles, 2);
                Harness.Call(form, "addStarLayerToolStripMenuItem_Click", null, EventArgs.Empty);
                Shell shell = Harness.Get<EffectLibrary>(form, "effectsLibrary").ShellLibrary.GetShell("noname");
                Assert.Equal("Comet", shell.GetAllLayers().OfType<StarLayer>().Single().particleName);

                // selecting the new freehand layer drops the particle: the tool places the manager's first one
                Harness.Call(form, "addFreehandStarLayerToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(particles.SelectedItems);
                // With no particle selected, the Create tool's particle is the manager's first
                // one, which the Properties pane then shows as "noname".
                Harness.Click(form, "Button_CreateParticle");
                Assert.Equal("noname", Item(properties, "particle.name").Value);
                // chosen again, it stays the placed one while a particle mix is shown
                Select(particles, 6);
                // Showing the new mix "Particle" in Properties must not change the Create tool's
                // choice of Crackle, as the sphere layer below proves.
                Harness.Click(form, "New Particle");
                Select(List(Harness.Get<MiscComponents_Container>(form, "miscComponents"), "particleMixes_listView"), 0);
                Assert.Equal("Particle", Item(properties, "particleMixName").Value);
                PhysicalStructure_Viewer viewer = Harness.Get<List<EffectTab_Container>>(form, "tabList")[0].physicalStructure_Viewer;
                viewer.Size = new Size(300, 300);
                // A left click at the centre of the 300x300 viewer with the Create tool active
                // adds one sphere layer, and its single particle is Crackle.
                Harness.Call(viewer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 150, 150, 0));
                Assert.Equal("Crackle", shell.GetAllLayers().OfType<SphereLayer>().Single().particles.Single().particleName);
                Harness.Click(form, "Button_Select");
            });
        }

        [Fact]
        public void ComponentsPanelListsMixesAndBehavioursNewDuplicateDeleteParticlesWithUndoRedo()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                EffectLibrary library = Harness.Get<EffectLibrary>(form, "effectsLibrary");
                MiscComponents_Container components = Harness.Get<MiscComponents_Container>(form, "miscComponents");
                ListView mixes = List(components, "particleMixes_listView");
                // The behaviours list is fixed, in this order.
                Assert.Equal("Gravity Wind Drag Flicker", string.Join(" ", List(components, "behaviors_listView").Items.Cast<ListViewItem>().Select(i => i.Text)));

                // Each New Particle names its mix from "Particle", adding a number when that name
                // is taken, so the second one becomes Particle1.
                Harness.Click(form, "New Particle");
                Harness.Click(form, "New Particle");
                Assert.Equal("Particle[] Particle1[]", Mixes(library));
                // The mixes list starts in large icons, and the Details radio button switches its
                // view.
                Assert.Equal(View.LargeIcon, mixes.View);
                components.radioButton_Details.Checked = true;
                Assert.Equal(View.Details, mixes.View);

                Select(mixes, 0, 1);
                // Each selected mix is copied under a free name built from its own name: Particle
                // gives Particle2 (Particle and Particle1 are taken), and Particle1 gives
                // Particle11.
                Harness.Click(form, "Duplicate Particles");
                Assert.Equal("Particle[] Particle1[] Particle2[] Particle11[]", Mixes(library));
                Assert.Equal("Particle Particle1 Particle2 Particle11", string.Join(" ", mixes.Items.Cast<ListViewItem>().Select(i => i.Text)));

                // Particle11 is shown in Properties, then deleted with Particle1
                MiscProperties_Viewer properties = Harness.Get<MiscProperties_Viewer>(form, "miscProperties_Viewer");
                // Index 3 is selected before index 1, and the Properties pane shows the mix at
                // index 3.
                Select(mixes, 3, 1);
                Assert.Equal("Particle11", Item(properties, "particleMixName").Value);
                // The next confirmation box gets No, so nothing is deleted. The Yes that follows
                // deletes both selected mixes and removes the mix row from Properties.
                Harness.Answer(DialogResult.No);
                Harness.Click(form, "Delete Particles");
                Assert.Equal(4, library.CustomParticleCount);
                Harness.Answer(DialogResult.Yes);
                Harness.Click(form, "Delete Particles");
                Assert.Equal("Particle[] Particle2[]", Mixes(library));
                Assert.Equal(2, mixes.Items.Count);
                Assert.Null(Item(properties, "particleMixName"));

                // Two Undos bring back both deleted mixes, which reappear at the end of the list
                // rather than at their old places.
                Harness.Click(form, "Undo");
                Harness.Click(form, "Undo");
                Assert.Equal("Particle[] Particle2[] Particle11[] Particle1[]", Mixes(library));
                // Three more Undos go back to the state after the first New Particle.
                Harness.Click(form, "Undo");
                Harness.Click(form, "Undo");
                Harness.Click(form, "Undo");
                Assert.Equal("Particle[]", Mixes(library));
                // Redo brings back the second mix, and the list view follows the library.
                Harness.Click(form, "Redo");
                Assert.Equal(2, mixes.Items.Count);
            });
        }

        [Fact]
        public void AddSprayToTheOneSelectedMixAndDeleteTheSelectedSprayWithUndoRedo()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                EffectLibrary library = Harness.Get<EffectLibrary>(form, "effectsLibrary");
                MiscProperties_Viewer properties = Harness.Get<MiscProperties_Viewer>(form, "miscProperties_Viewer");
                ListView mixes = List(Harness.Get<MiscComponents_Container>(form, "miscComponents"), "particleMixes_listView");
                Harness.Click(form, "New Particle");
                Harness.Click(form, "New Particle");

                Select(mixes, 0, 1);
                // With two mixes selected, Add Spray changes nothing; it acts only when one mix is
                // selected.
                Harness.Click(form, "Add Spray");
                Assert.Equal("Particle[] Particle1[]", Mixes(library));

                Select(mixes, 1);
                // Each Add Spray appends a "Sparkle" spray. Grid rows for sprays are keyed
                // particleMix.<mix name>.<spray index>.
                Harness.Click(form, "Add Spray");
                Harness.Click(form, "Add Spray");
                Assert.Equal("Particle[] Particle1[Sparkle,Sparkle]", Mixes(library));
                Assert.Equal("Sparkle", Item(properties, "particleMix.Particle1.1").Value);
                // Undo and Redo each step over one added spray.
                Harness.Click(form, "Undo");
                Assert.Equal("Particle[] Particle1[Sparkle]", Mixes(library));
                Harness.Click(form, "Redo");
                Assert.Equal("Particle[] Particle1[Sparkle,Sparkle]", Mixes(library));

                Select(mixes, 1);
                // Setting spray row 1's value replaces that spray with "Tail".
                Assert.True(properties.SetPropertyValue("particleMix.Particle1.1", "Tail"));
                AxXtremePropertyGrid.AxPropertyGrid grid = properties.Properties.propertyGrid;
                // With the mix-name row selected instead of a spray row, Delete Spray removes
                // nothing even after Yes.
                grid.Selected = Item(properties, "particleMixName");
                Harness.Answer(DialogResult.Yes);
                Harness.Click(form, "Delete Spray");
                Assert.Equal("Particle[] Particle1[Sparkle,Tail]", Mixes(library));

                // With spray row 0 selected, Delete Spray removes it. The rows are rebuilt, so
                // Tail moves to index 0 and row 1 no longer exists.
                grid.Selected = Item(properties, "particleMix.Particle1.0");
                Harness.Answer(DialogResult.Yes);
                Harness.Click(form, "Delete Spray");
                Assert.Equal("Particle[] Particle1[Tail]", Mixes(library));
                Assert.Equal("Tail", Item(properties, "particleMix.Particle1.0").Value);
                Assert.Null(Item(properties, "particleMix.Particle1.1"));
                Harness.Click(form, "Undo");
                Assert.Equal("Particle[] Particle1[Sparkle,Tail]", Mixes(library));
                Harness.Click(form, "Redo");
                Assert.Equal("Particle[] Particle1[Tail]", Mixes(library));
            });
        }

        [Fact]
        public void MixEditedInPropertiesIsRenamedInOpenedEffectsAndChangesItsSpraysWithUndo()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                EffectLibrary library = Harness.Get<EffectLibrary>(form, "effectsLibrary");
                MiscProperties_Viewer properties = Harness.Get<MiscProperties_Viewer>(form, "miscProperties_Viewer");
                ListView mixes = List(Harness.Get<MiscComponents_Container>(form, "miscComponents"), "particleMixes_listView");
                Harness.Click(form, "New Particle");
                Harness.Click(form, "New Particle");
                Select(mixes, 0);
                // The first mix gets one Sparkle spray before the effect that uses it is made.
                Harness.Click(form, "Add Spray");
                Harness.Click(form, "New Effect");
                Shell shell = library.ShellLibrary.GetShell("noname");
                StarLayer star = new StarLayer();
                star.particleName = "Particle";
                // AddLayer returns the new layer's id, used here as the parent of the next call.
                // The result is a delay under root 0, with a star using mix "Particle" under the
                // delay.
                int starId = shell.AddLayer(shell.AddLayer(0, new DelayLayer()), star);
                // The effect is opened in a tab so the rename below can be checked on an opened
                // effect.
                Harness.Call(form, "LibraryEffects_DoubleClick", "noname");

                Select(mixes, 0);
                // A name of only spaces is refused.
                Assert.False(properties.SetPropertyValue("particleMixName", "  "));
                // Particle1 is already taken by the second mix, so the rename yields Particle11.
                // The list item, the star layer's particleName and the spray row keys all follow
                // the new name.
                Assert.True(properties.SetPropertyValue("particleMixName", "Particle1"));
                Assert.Equal("Particle11[Sparkle] Particle1[]", Mixes(library));
                Assert.Equal("Particle11", mixes.Items[0].Text);
                Assert.Equal("Particle11", ((StarLayer)shell.GetLayer(starId)).particleName);
                Assert.NotNull(Item(properties, "particleMix.Particle11.0"));

                string file = Path.Combine(Harness.TempDir(), "mixes.lib");
                // Save Library writes to the static ToolFunctions.pathLibrary, here a temporary
                // file, and clears modifiedLibrary.
                ToolFunctions.pathLibrary = file;
                Harness.Click(form, "Save Library");
                Assert.False(Harness.Get<bool>(form, "modifiedLibrary"));
                // "Nothing" is refused as a spray, while "Fading" is accepted and marks the
                // library as modified again.
                Assert.False(properties.SetPropertyValue("particleMix.Particle11.0", "Nothing"));
                Assert.True(properties.SetPropertyValue("particleMix.Particle11.0", "Fading"));
                Assert.True(Harness.Get<bool>(form, "modifiedLibrary"));
                Harness.Click(form, "Save Library");
                // Loading the file into a fresh library shows that the renamed mix and its changed
                // spray were written.
                EffectLibrary saved = new EffectLibrary();
                Assert.True(saved.Load(file));
                Assert.Equal("Particle11[Fading] Particle1[]", Mixes(saved));

                // Undo reverses the spray change first, then the rename, which returns both the
                // library and the list item to "Particle".
                Harness.Click(form, "Undo");
                Assert.Equal("Particle11[Sparkle] Particle1[]", Mixes(library));
                Harness.Click(form, "Undo");
                Assert.Equal("Particle[Sparkle] Particle1[]", Mixes(library));
                Assert.Equal("Particle", mixes.Items[0].Text);
                // The path is static, so it is cleared to keep later saves from writing to this
                // file.
                ToolFunctions.pathLibrary = null;
            });
        }
    }
}
