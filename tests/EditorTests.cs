/*
 * Drives Form1's effect editor through the Harness, checking the opened-effect tabs, the layer
 * tree's menus, Properties edits, undo and redo, and the layer clipboard. A small fixture collects
 * the form's libraries, effects list, tree, Properties pane and tab control by field name. It also
 * opens effects by calling the list's double-click handler, and clicks menu items only after
 * selecting a tree node, since those items act on the selected layer. Results are compared as
 * nested layer strings, so each assertion checks both parent-child structure and child order.
 * Within a test, layer ids used for selection follow creation order, starting from 0 for the root.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FX_Generator;
using FX_Generator_Components;
using Infragistics.Win.UltraWinTabControl;
using VSDSupport;
using Xunit;

namespace FXGenerator.Tests
{
    /// <summary>J9, J10, J33-J36: the effect editor (opened tabs, tree menu, properties, undo, clipboard).</summary>
    public class EditorTests
    {
        /// <summary>A Form1 and its editor panels.</summary>
        private class Editor
        {
            /// <summary>
            /// The form is built by the field initialiser, before the constructor body reads the
            /// other fields from it.
            /// </summary>
            public Form1 form = Harness.NewForm();
            public EffectLibrary lib, templates;
            public Effects_Container list;
            public EffectTreeStructure_Viewer tree;
            public MiscProperties_Viewer props;
            public UltraTabControl tabs;

            public Editor()
            {
                lib = Harness.Get<EffectLibrary>(form, "effectsLibrary");
                templates = Harness.Get<EffectLibrary>(form, "templateLibrary");
                list = Harness.Get<Effects_Container>(form, "libraryEffects_Container");
                tree = Harness.Get<EffectTreeStructure_Viewer>(form, "effectTreeStructure_Viewer");
                props = Harness.Get<MiscProperties_Viewer>(form, "miscProperties_Viewer");
                tabs = Harness.Get<UltraTabControl>(form, "OpenedEffects");
            }

            /// <summary>Double-clicks an effect of a list.</summary>
            public void Open(Effects_Container container, string name)
            {
                // Items[name] finds an item by its key, so this relies on the effects lists keying
                // items by effect name.
                container.effectsContainer_ListView.Items[name].Selected = true;
                Harness.Call(container, "effectsContainer_ListView_MouseDoubleClick", container.effectsContainer_ListView,
                    new MouseEventArgs(MouseButtons.Left, 2, -1, -1, 0));
            }

            /// <summary>New Effect, opened in a tab.</summary>
            public Shell NewOpenedEffect()
            {
                Harness.Click(form, "New Effect");
                // The new effect is the last shell in the library; its name is read from there
                // because New Effect chooses it, as in noname or noname1.
                string name = lib.ShellLibrary.GetShell(lib.ShellLibrary.GetShellCount() - 1).Name;
                Open(list, name);
                return lib.ShellLibrary.GetShell(name);
            }

            /// <summary>Selects a layer in the tree, then clicks a menu item.</summary>
            public void Menu(int layerId, string item)
            {
                // The node is selected first because the menu items act on the selected layer.
                tree.SelectNode(layerId);
                Harness.Get<ToolStripMenuItem>(form, item).PerformClick();
            }
        }

        private static string Layers(Layer layer)
        {
            // Renders a layer as its type number followed by its children's strings in brackets.
            // For example, a root with one star child reads "0(1())", since the root is type 0 and
            // a star is type 1.
            return layer.type + "(" + string.Join(",", layer.childrenList.Cast<Layer>().Select(Layers)) + ")";
        }

        [Fact]
        public void DoubleClickOpensEffectsAndReadOnlyTemplatesInTabs()
        {
            Harness.Run(() =>
            {
                Editor ed = new Editor();
                Shell effect = ed.NewOpenedEffect();
                // Tab keys are the library prefix "effects." or "templates." followed by the
                // effect name.
                Assert.Equal("effects.noname", ed.tabs.SelectedTab.Key);
                Assert.Same(effect, ((EffectTab_Container)ed.tabs.SelectedTab.TabPage.Controls[0]).physicalStructure_Viewer.currentShell);
                Assert.Same(effect, ed.tree.currentShell);
                Assert.Equal("noname", ed.props.Properties.propertyGrid.FindItem("effect.Name").Value);

                // templates loaded as Form1_Load does after the licence check
                ed.templates.Load(Application.StartupPath + @"\Resources\Templates\TemplatesLibrary.lib");
                Shell template = ed.templates.ShellLibrary.GetShell(0);
                // The category is set before ShowListOfEffects fills the template list.
                template.SetInformationValue("category", "template");
                Effects_Container templateList = Harness.Get<Effects_Container>(ed.form, "templateEffects_Container");
                templateList.ShowListOfEffects();
                ed.Open(templateList, template.Name);
                // Opening the same template a second time adds no tab, so there are two tabs in
                // all: the effect's and the template's.
                ed.Open(templateList, template.Name);
                Assert.Equal(2, ed.tabs.Tabs.Count);
                Assert.Equal("templates." + template.Name, ed.tabs.SelectedTab.Key);
                // A template opens read-only: the tree reports its template flag, Properties
                // refuses edits, and Add Star leaves its layers unchanged.
                Assert.True(ed.tree.GetTemplateFlag());
                Assert.False(ed.props.SetPropertyValue("effect.Description", "changed"));
                int layers = template.GetAllLayers().Count;
                ed.Menu(0, "addStarLayerToolStripMenuItem1");
                Assert.Equal(layers, template.GetAllLayers().Count);

                // Selecting the first tab again points the tree back at the effect, where edits
                // are accepted.
                ed.tabs.SelectedTab = ed.tabs.Tabs[0];
                Assert.Same(effect, ed.tree.currentShell);
                Assert.True(ed.props.SetPropertyValue("effect.Description", "changed"));
            });
        }

        [Fact]
        public void TreeMenuAddsEveryLayerKindRemovesAndDuplicates()
        {
            Harness.Run(() =>
            {
                Editor ed = new Editor();
                // with no effect open in the tree there is nothing to add a plane to
                Harness.Get<ToolStripMenuItem>(ed.form, "addPlaneLayerToolStripMenuItem").PerformClick();
                Shell s = ed.NewOpenedEffect();
                ed.Menu(0, "addStarLayerToolStripMenuItem1");
                foreach (string kind in new[] { "Shell", "Delay", "Repeat", "Behavior", "Sound", "FreehandStar", "Plane" })
                {
                    // each under the layer added before
                    Harness.Get<ToolStripMenuItem>(ed.form, "add" + kind + "LayerToolStripMenuItem" + (kind == "Shell" ? "1" : "")).PerformClick();
                }
                // Type numbers here are: root 0, star 1, shell 2, delay 3, repeat 4, behavior 5,
                // sound 6, freehand star 8 and plane 9.
                Assert.Equal("0(1(2(3(4(5(6(8(9()))))))))", Layers(s.GetLayer(0)));

                // the Add Layer toolbar button's short menu: star, freehand star, shell
                ed.tree.SelectNode(0);
                Harness.Click(ed.form, "Button_AddLayer");
                ContextMenuStrip shortMenu = Harness.Get<ContextMenuStrip>(ed.form, "contextMenuStrip_AddLayer");
                // With the root selected, the three items add a star, a freehand star under it,
                // and a shell under that, giving "1(8(2()))" as the root's last child.
                foreach (ToolStripItem item in shortMenu.Items.Cast<ToolStripItem>().ToList())
                {
                    item.PerformClick();
                }
                shortMenu.Close();
                Assert.EndsWith(",1(8(2())))", Layers(s.GetLayer(0)));

                // removing the root layer is refused without a question
                ed.Menu(0, "removeLayerToolStripMenuItem");
                // All 12 layers remain: the root, the 8 added in the loop and the 3 from the short
                // menu.
                Assert.Equal(12, s.GetAllLayers().Count);

                List<string> asked = new List<string>();
                // The asked list collects the text of each question. The first question is
                // answered Yes; the second, about sub-layers, is answered No, which keeps the
                // delay's children.
                Harness.Answer(DialogResult.Yes, asked);
                Harness.Answer(DialogResult.No, asked);
                ed.Menu(3, "removeLayerToolStripMenuItem");  // the delay: its repeat moves up to the shell
                Assert.Contains("sub-layers", asked[1]);
                Assert.Equal("0(1(2(4(5(6(8(9())))))),1(8(2())))", Layers(s.GetLayer(0)));

                // Two Yes answers remove the shell together with every layer below it, leaving the
                // first star with no children.
                Harness.Answer(DialogResult.Yes);
                Harness.Answer(DialogResult.Yes);
                ed.Menu(2, "removeLayerToolStripMenuItem");  // the shell with its sub-layers
                Assert.Equal("0(1(),1(8(2())))", Layers(s.GetLayer(0)));

                // Id 9 is the star added from the short menu; its copy, with its whole subtree,
                // becomes the root's last child.
                ed.Menu(9, "duplicateLayerToolStripMenuItem");
                Assert.Equal("0(1(),1(8(2())),1(8(2())))", Layers(s.GetLayer(0)));
            });
        }

        [Fact]
        public void PropertyEditsChangeTheLayerMarkTheTabAndRenameTheEffect()
        {
            Harness.Run(() =>
            {
                Editor ed = new Editor();
                ed.NewOpenedEffect();
                ed.tree.SelectNode(0);
                // Renaming the first effect frees the name, so the second New Effect is called
                // "noname" again.
                Assert.True(ed.props.SetPropertyValue("effect.Name", "BigStar"));
                Shell s = ed.NewOpenedEffect();
                ed.Menu(0, "addStarLayerToolStripMenuItem1");
                // Saving leaves the tab text without the unsaved mark.
                Harness.Get<ToolStripMenuItem>(ed.form, "saveToolStripMenuItem").PerformClick();
                Assert.Equal("noname", ed.tabs.SelectedTab.Text);

                ed.tree.SelectNode(1);
                Assert.True(ed.props.SetPropertyValue("layer.particleCount", "12"));
                Assert.True(ed.props.SetPropertyValue("distribution.opening", "80"));
                // A non-numeric value is refused.
                Assert.False(ed.props.SetPropertyValue("layer.particleSize", "big"));
                StarLayer star = (StarLayer)s.GetLayer(1);
                Assert.Equal(12, star.particleCount);
                Assert.Equal(80f, star.distribution.opening);
                // Each accepted edit marks the tab text with "*".
                Assert.Equal("noname*", ed.tabs.SelectedTab.Text);

                // renamed to a name that ends another open effect's ("BigStar"): only its own tab follows
                ed.tree.SelectNode(0);
                Assert.True(ed.props.SetPropertyValue("effect.Name", "Star"));
                Assert.Equal("effects.Star", ed.tabs.SelectedTab.Key);
                Assert.Equal("Star*", ed.tabs.SelectedTab.Text);
                Assert.Equal("BigStar*", ed.tabs.Tabs[0].Text);
                // The effects list keeps both names, in this order.
                Assert.Equal(new[] { "BigStar", "Star" }, ed.list.effectsContainer_ListView.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.True(ed.props.SetPropertyValue("effect.Description", "gold"));
                Assert.Equal("gold", s.Description);
            });
        }

        [Fact]
        public void TabMenuSavesRestoresAndClosesWithOrWithoutSaving()
        {
            Harness.Run(() =>
            {
                Editor ed = new Editor();
                Shell s = ed.NewOpenedEffect();
                ed.Menu(0, "addStarLayerToolStripMenuItem1");
                // The save is done with the star in place, so the delay and the rename after it
                // are unsaved.
                ed.Menu(0, "saveToolStripMenuItem");
                ed.Menu(1, "addDelayLayerToolStripMenuItem");
                ed.tree.SelectNode(0);
                ed.props.SetPropertyValue("effect.Name", "Bouquet");
                Assert.Equal("Bouquet*", ed.tabs.SelectedTab.Text);

                // Restore: the saved layers come back, the name stays, and the colour panel edits the restored effect
                ToolFunctions.colorPanel.ChangeColor(1, Color.Green);
                ed.Menu(0, "restoreToolStripMenuItem");
                // The shell is read again by name so the assertions see the library's current one.
                s = ed.lib.ShellLibrary.GetShell("Bouquet");
                Assert.Equal("0(1())", Layers(s.GetLayer(0)));
                Assert.Equal("Bouquet", ed.tabs.SelectedTab.Text);
                ToolFunctions.colorPanel.ChangeColor(0, Color.Green);
                Assert.Equal(Color.Green.ToArgb(), s.GetColorString()[0]);
                Assert.NotEqual(Color.Green.ToArgb(), s.GetColorString()[1]);

                ed.Menu(1, "addDelayLayerToolStripMenuItem");
                // Closing without saving drops the new delay, and the library keeps the saved
                // layers.
                ed.Menu(0, "closeToolStripMenuItem");
                Assert.Equal(0, ed.tabs.Tabs.Count);
                s = ed.lib.ShellLibrary.GetShell("Bouquet");
                Assert.Equal("0(1())", Layers(s.GetLayer(0)));

                // closing the first of two tabs: the other one is selected and its page shown
                var handle = Harness.Get<TabControl>(ed.tabs, "inner").Handle;
                ed.Open(ed.list, "Bouquet");
                ed.NewOpenedEffect();
                ed.tabs.SelectedTab = ed.tabs.Tabs[0];
                ed.Menu(1, "addDelayLayerToolStripMenuItem");
                // Save and Close keeps the new delay (type 3) under the star, then selects the
                // remaining noname tab and makes its page visible.
                ed.Menu(0, "saveAndCloseToolStripMenuItem");
                Assert.Equal("noname", ed.tabs.SelectedTab.Text);
                Assert.True(Harness.Get<bool>(ed.tabs.SelectedTab.TabPage, "is_visible"));
                Assert.Equal("0(1(3()))", Layers(ed.lib.ShellLibrary.GetShell("Bouquet").GetLayer(0)));
            });
        }

        [Fact]
        public void UndoRedoGoOverLayerAndPropertyEditsAndEffectCommands()
        {
            Harness.Run(() =>
            {
                Editor ed = new Editor();
                Harness.Click(ed.form, "Undo");  // nothing to undo yet
                Shell s = ed.NewOpenedEffect();
                ed.Menu(0, "addStarLayerToolStripMenuItem1");
                ed.tree.SelectNode(1);
                ed.props.SetPropertyValue("layer.particleCount", "5");
                Harness.Click(ed.form, "Duplicate Effect");
                Harness.Answer(DialogResult.Yes);
                // With Yes, Delete Effect removes noname, which leaves only noname1.
                Harness.Click(ed.form, "Delete Effect");

                // Each Undo reverses one command: first the delete brings noname back with its 5
                // particles, then the duplicate is removed.
                Harness.Click(ed.form, "Undo");
                s = ed.lib.ShellLibrary.GetShell("noname");
                Assert.Equal(5, ((StarLayer)s.GetLayer(1)).particleCount);
                Harness.Click(ed.form, "Undo");
                Assert.Null(ed.lib.ShellLibrary.GetShell("noname1"));
                // noname is opened again before the property edit is undone.
                ed.Open(ed.list, "noname");
                Harness.Click(ed.form, "Undo");
                // The star's count returns to 30, its value before the edit, and the Properties
                // pane shows the effect.
                Assert.Equal(30, ((StarLayer)s.GetLayer(1)).particleCount);
                Assert.Equal("noname", ed.props.Properties.propertyGrid.FindItem("effect.Name").Value);
                // Next the star is removed, and finally New Effect itself, leaving no shell and no
                // tab.
                Harness.Click(ed.form, "Undo");
                Assert.Equal("0()", Layers(s.GetLayer(0)));
                Assert.Same(s, ed.tree.currentShell);
                Harness.Click(ed.form, "Undo");
                Assert.Equal(0, ed.lib.ShellLibrary.GetShellCount());
                Assert.Equal(0, ed.tabs.Tabs.Count);

                // Five Redos replay all five commands, ending with only noname1, whose star keeps
                // its 5 particles.
                for (int i = 0; i < 5; i++)
                {
                    Harness.Click(ed.form, "Redo");
                }
                Assert.Equal("noname1", Assert.Single(Enumerable.Range(0, ed.lib.ShellLibrary.GetShellCount()).Select(i => ed.lib.ShellLibrary.GetShell(i).Name)));
                Assert.Equal(5, ((StarLayer)ed.lib.ShellLibrary.GetShell(0).GetLayer(1)).particleCount);
            });
        }

        [Fact]
        public void CutCopyAndPasteLayersFromTheEditMenuAndTheToolbar()
        {
            Harness.Run(() =>
            {
                Editor ed = new Editor();
                Shell s = ed.NewOpenedEffect();
                ed.Menu(0, "addStarLayerToolStripMenuItem1");
                ed.Menu(1, "addRepeatLayerToolStripMenuItem");
                ed.Menu(0, "addDelayLayerToolStripMenuItem");

                ed.tree.SelectNode(1);
                // The star, with its repeat, is copied and then pasted twice under the delay (id
                // 3), once from the Edit menu and once from the toolbar.
                Harness.Click(ed.form, "Button_Copy");
                ed.tree.SelectNode(3);
                Harness.Click(ed.form, "Paste");
                Harness.Click(ed.form, "Button_Paste");
                Assert.Equal("0(1(4()),3(1(4()),1(4())))", Layers(s.GetLayer(0)));

                ed.tree.SelectNode(3);
                // Cutting the delay removes it together with both pasted copies.
                Harness.Click(ed.form, "Button_Cut");
                Assert.Equal("0(1(4()))", Layers(s.GetLayer(0)));
                ed.tree.SelectNode(2);
                // Id 2 is the repeat under the star, and cutting it replaces the clipboard
                // contents.
                Harness.Click(ed.form, "Cut");
                Harness.Click(ed.form, "Button_Paste");  // nothing selected any more
                Assert.Equal("0(1())", Layers(s.GetLayer(0)));
                ed.tree.SelectNode(0);
                // With the root selected, Paste adds the cut repeat as the root's last child.
                Harness.Click(ed.form, "Paste");
                Assert.Equal("0(1(),4())", Layers(s.GetLayer(0)));
            });
        }
    }
}
