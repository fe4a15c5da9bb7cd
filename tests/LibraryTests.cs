/*
 * Each test runs inside Harness.Run on the shared UI thread and builds a fresh Form1 with its own
 * APPDATA folder. Before each Click that opens a modal dialog, the test queues the answer with
 * ChooseFile, Answer or Enqueue; Click returns only once that dialog has closed. The test then
 * asserts on the form's private fields, read by reflection, on the list views and on the files the
 * form wrote. MakeLibrary writes library files to disk, NewForm can open one through the Open
 * Library tool, and Names and Select read and set the effect list by item text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FX_Generator;
using FX_Generator_Components;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using VSDSupport;
using Xunit;

namespace FXGenerator.Tests
{
    /// <summary>J2-J8, J11-J17, J19, J20: the library and effect-list jobs of the File and Effects menus.</summary>
    public class LibraryTests
    {
        /// <summary>A library file with effects three layers deep and the particle mix "mix".</summary>
        private static string MakeLibrary(string file, params string[] names)
        {
            EffectLibrary library = new EffectLibrary();
            foreach (string name in names)
            {
                Shell shell = new Shell();
                shell.Name = name;
                // Each AddLayer result becomes the first argument of the next call, which chains a
                // shell layer, a star layer and a delay layer into one branch; the star layer
                // refers to the particle mix by name.
                shell.AddLayer(shell.AddLayer(shell.AddLayer(0, new ShellLayer()), new StarLayer { particleName = "mix" }), new DelayLayer());
                library.ShellLibrary.AddShell(shell);
            }
            // One mix named "mix" is shared by every shell. Importing a second library built the
            // same way therefore has to rename the incoming mix.
            CustomParticle mix = new CustomParticle();
            mix.name = "mix";
            library.AddCustomParticle(mix);
            // The bare file name is placed in a fresh temp folder, so libraries from different
            // tests never collide; the caller gets the full path back.
            file = Path.Combine(Harness.TempDir(), file);
            library.Save(file);
            return file;
        }

        private static Form1 NewForm(string library = null)
        {
            // The field is static and outlives each form on the shared UI thread, so a path left
            // by an earlier test would otherwise carry into this one.
            ToolFunctions.pathLibrary = null;
            Form1 form = Harness.NewForm();
            if (library != null)
            {
                // The answer is queued first because Open Library shows its file dialog modally,
                // and Click does not return until that dialog is answered.
                Harness.ChooseFile(library);
                Harness.Click(form, "Open Library");
            }
            return form;
        }

        private static EffectLibrary Library(Form1 form)
        {
            return Harness.Get<EffectLibrary>(form, "effectsLibrary");
        }

        private static Effects_Container List(Form1 form, string name = "libraryEffects_Container")
        {
            return Harness.Get<Effects_Container>(form, name);
        }

        private static string[] Names(Effects_Container list)
        {
            // The texts come back in display order, so the assertions check order as well as
            // content.
            return list.effectsContainer_ListView.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static void Select(Effects_Container list, params string[] names)
        {
            // Mono's ListView reports its selected items once its window exists
            IntPtr handle = list.effectsContainer_ListView.Handle;
            // Listed names are selected and every other item is deselected, which clears any
            // selection left from an earlier step.
            foreach (ListViewItem item in list.effectsContainer_ListView.Items)
                item.Selected = names.Contains(item.Text);
        }

        private static string AppData(string file)
        {
            // Harness.NewForm pointed APPDATA at a new temp folder that holds ShowDirector, so
            // this path reaches only the current test's files.
            return Path.Combine(Environment.GetEnvironmentVariable("APPDATA"), "ShowDirector", file);
        }

        [Fact]
        public void SaveNewOpenRecentAndCloseLibrary()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm();
                string file = Path.Combine(Harness.TempDir(), "mine.lib");
                // New effects are named noname, then noname1, noname2 and so on, as the Open
                // Library check below confirms.
                Harness.Click(form, "New Effect");
                Harness.Click(form, "New Effect");
                Harness.ChooseFile(file);
                Harness.Click(form, "Save Library As");
                // The new folder holds exactly the chosen file, so Save Library As writes no other
                // file next to it.
                Assert.Equal(new[] { file }, Directory.GetFiles(Path.GetDirectoryName(file)));
                EffectLibrary saved = new EffectLibrary();
                Assert.True(saved.Load(file));
                Assert.EndsWith(file, form.Text);
                // The recent-library list in APPDATA holds one path per line; after a first save
                // it holds just this file.
                Assert.Equal(new[] { file }, File.ReadAllLines(AppData("FXGen.cfg")));
                UltraToolbarsManager toolbars = Harness.Get<UltraToolbarsManager>(form, "ultraToolbarsManager1");
                Assert.Equal(file, ((PopupMenuTool)toolbars.Tools["Recent Libraries"]).Tools[0].SharedProps.Caption);

                Harness.Click(form, "New Effect");
                Harness.Click(form, "Save Library");
                // Three shells: the two saved by Save Library As plus the one added since.
                Assert.True(saved.Load(file) && saved.ShellLibrary.GetShellCount() == 3);
                Harness.Click(form, "New Effect");
                List<string> shown = new List<string>();
                // New Library over an unsaved change asks first; Yes saves, giving four shells on
                // disk, and the prompt text becomes shown[0].
                Harness.Answer(DialogResult.Yes, shown);
                Harness.Click(form, "New Library");
                Assert.Empty(Names(List(form)));
                Assert.True(saved.Load(file) && saved.ShellLibrary.GetShellCount() == 4);

                Harness.ChooseFile(file);
                Harness.Click(form, "Open Library");
                Assert.Equal(new[] { "noname", "noname1", "noname2", "noname3" }, Names(List(form)));
                string bad = Path.Combine(Path.GetDirectoryName(file), "bad.lib");
                File.WriteAllText(bad, "not a library");
                Harness.ChooseFile(bad);
                // The invalid file brings up a message box answered OK; its text is shown[1],
                // after the earlier New Library prompt.
                Harness.Answer(DialogResult.OK, shown);
                Harness.Click(form, "Open Library");
                Assert.Equal(ToolFunctions.GetResourceMessage("MessageBox_EffectLibraryNotValid"), shown[1]);
                Assert.Empty(Names(List(form)));
                Assert.DoesNotContain(file, form.Text);

                // "0" is the key of the first recent-library tool, whose caption was checked
                // above; clicking it reopens the saved file.
                Harness.Click(form, "0");
                Assert.Equal(4, Names(List(form)).Length);
                Assert.EndsWith(file, form.Text);
                // the recent library's refreshed snapshots count as a change
                Harness.Answer(DialogResult.No, shown);
                Harness.Click(form, "Close Library");
                // Three message texts in all: the New Library prompt, the invalid-library message
                // and this Close Library prompt.
                Assert.Equal(3, shown.Count);
                Assert.Empty(Names(List(form)));
                Assert.Null(ToolFunctions.pathLibrary);
            });
        }

        [Fact]
        public void ImportLibraryMakesNamesUnique()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm(MakeLibrary("a.lib", "alpha", "beta"));
                Harness.ChooseFile(MakeLibrary("b.lib", "alpha", "gamma"));
                Harness.Click(form, "Import Library");
                // The incoming "alpha" clashes and becomes "alpha1"; the non-clashing "gamma"
                // keeps its name, and imported effects follow the existing ones.
                Assert.Equal(new[] { "alpha", "beta", "alpha1", "gamma" }, Names(List(form)));
                // The second mix, index 1, is the imported copy, renamed because "mix" already
                // exists.
                Assert.Equal("mix1", Library(form).get_CustomParticles(1).name);
                Assert.Equal(4, Library(form).ShellLibrary.GetShell("alpha1").GetAllLayers().Count);
                // The import itself marks the library as modified.
                Assert.True(Harness.Get<bool>(form, "modifiedLibrary"));
            });
        }

        [Fact]
        public void QuitAsksToSaveLibraryAndTemplates()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm();
                // Reading Handle creates the form's window, as showing the form would have done.
                IntPtr handle = form.Handle;
                Harness.Click(form, "New Effect");
                // Cancel on the save prompt aborts Quit, so the form stays alive.
                Harness.Answer(DialogResult.Cancel);
                Harness.Click(form, "Quit");
                Assert.False(form.IsDisposed);
                Select(List(form), "noname");
                Harness.Click(form, "Make As Template");
                List<string> shown = new List<string>();
                // Two prompts come in turn: No to the library prompt, then Yes to the templates
                // prompt. The templates file being written to APPDATA below shows which prompt
                // came second.
                Harness.Answer(DialogResult.No, shown);
                Harness.Answer(DialogResult.Yes, shown);
                Harness.Click(form, "Quit");
                Assert.Equal(2, shown.Count);
                Assert.True(form.IsDisposed);
                EffectLibrary templates = new EffectLibrary();
                Assert.True(templates.Load(AppData("TemplatesLibrary.lib")));
                Assert.NotNull(templates.ShellLibrary.GetShell("noname"));
            });
        }

        [Fact]
        public void FilterAndSortTheLibraryList()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm(MakeLibrary("a.lib", "beta", "gamma", "alpha"));
                Effects_Container list = List(form);
                TextBox filter = Harness.Get<TextBox>(list, "filter_textBox");
                // "MM" matches only "gamma", so the filter ignores case.
                filter.Text = "MM";
                Harness.Click(form, "Filter");
                Assert.Equal(View.Details, list.effectsContainer_ListView.View);
                Assert.Equal(new[] { "gamma" }, Names(list));
                // the filter box is hidden in Thumbnails, and so is its filter
                list.options_ultraOptionSet.CheckedIndex = 0;
                Assert.Equal(3, Names(list).Length);
                // An empty filter, applied again, brings back every effect before sorting.
                filter.Text = "";
                Harness.Click(form, "Filter");
                // The first Sort orders names ascending; a second Sort reverses the order.
                Harness.Click(form, "Sort");
                Assert.Equal(new[] { "alpha", "beta", "gamma" }, Names(list));
                Harness.Click(form, "Sort");
                Assert.Equal(new[] { "gamma", "beta", "alpha" }, Names(list));
            });
        }

        private static void Rename(Form1 form, Effects_Container list, string name, string label)
        {
            ListView view = list.effectsContainer_ListView;
            Select(list, name);
            // Rename Effect only starts the label edit; the next call ends it as if the user had
            // typed.
            Harness.Click(form, "Rename Effect");
            // the ListView ends the edit with the label the user typed
            Harness.Call(view, "OnAfterLabelEdit", new LabelEditEventArgs(view.Items.IndexOfKey(name), label));
            // Pumps the queued window messages so that work triggered by the edit runs before the
            // assertions.
            Application.DoEvents();
        }

        [Fact]
        public void NewRenameDuplicateAndDeleteEffect()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm();
                Effects_Container list = List(form);
                Harness.Click(form, "New Effect");
                Harness.Click(form, "New Effect");
                Assert.Equal(new[] { "noname", "noname1" }, Names(list));
                Rename(form, list, "noname", "1");
                // The flag is cleared first, so the assertion below shows that Duplicate Effect
                // itself sets it.
                Harness.Set(form, "modifiedLibrary", false);
                // "1" is still selected after Rename, so its copy is named "11"; duplicating "11"
                // then gives "111".
                Harness.Click(form, "Duplicate Effect");
                Assert.True(Harness.Get<bool>(form, "modifiedLibrary"));
                Select(list, "11");
                Harness.Click(form, "Duplicate Effect");
                Assert.Equal(new[] { "1", "noname1", "11", "111" }, Names(list));
                foreach (string name in new[] { "111", "11", "1" })
                    Harness.Call(form, "LibraryEffects_DoubleClick", name);
                UltraTabControl tabs = Harness.Get<UltraTabControl>(form, "OpenedEffects");

                // a taken name is made unique; the renamed effect's tab follows, not the one whose name ends alike
                Rename(form, list, "11", "noname1");
                Assert.Equal(new[] { "1", "noname1", "noname11", "111" }, Names(list));
                // Tab keys are "effects." plus the effect name; only the middle tab, opened for
                // "11", now reads noname11.
                Assert.Equal("effects.111 effects.noname11 effects.1", string.Join(" ", Enumerable.Range(0, 3).Select(i => tabs.Tabs[i].Key)));
                Assert.Equal("noname11", Harness.Get<EffectProperties_Viewer>(form, "libraryEffectProperties_Viewer").name_textBox.Text);

                Select(list, "1");
                Harness.Answer(DialogResult.No);
                // Answering No to the delete prompt leaves all four effects.
                Harness.Click(form, "Delete Effect");
                Assert.Equal(4, Names(list).Length);
                Harness.Answer(DialogResult.Yes);
                Harness.Click(form, "Delete Effect");
                Assert.Equal(new[] { "noname1", "noname11", "111" }, Names(list));
                // Deleting "1" also closes its tab, leaving two of the three.
                Assert.Equal(2, tabs.Tabs.Count);
            });
        }

        [Fact]
        public void ShippedTemplatesThenMakeAndDeleteTemplate()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm();
                // what Form1_Load does behind the licence when APPDATA holds no templates
                EffectLibrary templates = Harness.Get<EffectLibrary>(form, "templateLibrary");
                // The shipped templates are loaded and listed directly; the test expects four
                // entries.
                Assert.True(templates.Load(Application.StartupPath + "\\Resources\\Templates\\TemplatesLibrary.lib"));
                Effects_Container templateList = List(form, "templateEffects_Container");
                templateList.ShowListOfEffects();
                Assert.Equal(4, Names(templateList).Length);

                Harness.Click(form, "New Effect");
                Select(List(form), "noname");
                Harness.Click(form, "Make As Template");
                // A new template is appended after the four shipped ones.
                Assert.Equal("noname", Names(templateList)[4]);
                Assert.True(Harness.Get<bool>(form, "modifiedTemplates"));
                Select(templateList, "noname");
                Harness.Answer(DialogResult.Yes);
                Harness.Click(form, "Delete Template");
                // Deleting the new template brings the list back to the four shipped entries.
                Assert.Equal(4, Names(templateList).Length);
            });
        }

        [Fact]
        public void RefreshSnapshotsAndExportVisualReference()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm();
                Harness.Click(form, "New Effect");
                Harness.Click(form, "New Effect");
                Harness.ChooseFile(Path.Combine(Harness.TempDir(), "show.lib"));
                Harness.Click(form, "Save Library As");
                Harness.Click(form, "Refresh Snapshots");
                // GetShell(1) is the second effect, noname1; after the refresh the test expects
                // its snapshot to be 64 wide.
                Assert.Equal(64, Library(form).ShellLibrary.GetShell(1).GetSnapshot().Width);
                Harness.Call(form, "LibraryEffects_DoubleClick", "noname1");
                Harness.Click(form, "Export Visual Reference");
                // The opened effect's name is the first item inside the text expected on the
                // clipboard.
                Assert.Equal("shoot(noname1*FF0000-FF00-FF-FFFF00-FF00FF-FFFF-FFFFFF-FF8000*0*0)", Clipboard.GetText());
                // The reference list in APPDATA takes its name from show.lib and lists every
                // effect of the library, one per line.
                Assert.Equal(new[] { "noname", "noname1" }, File.ReadAllLines(AppData("show.eft")));
            });
        }

        [Fact]
        public void ExportAndImportEffects()
        {
            Harness.Run(() =>
            {
                Form1 form = NewForm(MakeLibrary("a.lib", "alpha", "beta"));
                Effects_Container list = List(form);
                Select(list, "alpha");
                string one = Path.Combine(Harness.TempDir(), "one.fx");
                // With one effect selected, Export Effect asks for a single file name.
                Harness.ChooseFile(one);
                Harness.Click(form, "Export Effect");
                Select(list, "alpha", "beta");
                string folder = Harness.TempDir();
                // With two effects selected, a different modal form comes up; the test reaches its
                // folder browser through the form's field "owner", sets the folder and accepts.
                Harness.Enqueue(f =>
                {
                    ((FolderBrowserDialog)Harness.Get<CommonDialog>(f, "owner")).SelectedPath = folder;
                    f.DialogResult = DialogResult.OK;
                });
                Harness.Click(form, "Export Effect");
                // One file per exported effect; later steps rely on them being named after the
                // effects, such as beta.fx.
                Assert.Equal(2, Directory.GetFiles(folder).Length);

                // the panels show the new library's mixes (none), then the mix the effects bring
                ListView mixes = Harness.Get<ListView>(Harness.Get<MiscComponents_Container>(form, "miscComponents"), "particleMixes_listView");
                Harness.Click(form, "New Library");
                Assert.Empty(mixes.Items);
                // Quoted, space-separated names in the file box select two files at once.
                Harness.ChooseFile("\"" + one + "\" \"" + Path.Combine(folder, "beta.fx") + "\"");
                Harness.Click(form, "Import Effect");
                Harness.ChooseFile("\"" + one + "\"");
                Harness.Click(form, "Import Effect");
                // Importing alpha a second time yields "alpha1" rather than a duplicate.
                Assert.Equal(new[] { "alpha", "beta", "alpha1" }, Names(list));
                // All three imported effects use "mix", yet the panel lists it once.
                Assert.Equal("mix", mixes.Items.Cast<ListViewItem>().Single().Text);
            });
        }
    }
}
