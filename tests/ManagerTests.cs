/*
 * These tests run the Effects Manager tools and the SCX layer export through Harness, the same way
 * as the library tests. Helpers queue answers for the create and export dialogs and read saved
 * .efx and .scx files back as XML DataSets to check whole columns. Type edits the selected manager
 * tab's DataGridView through its editing control, so values are committed the way typing commits
 * them. NewManager creates show.efx in a fresh folder and adds one row per REF. Assertions read
 * that file straight after edits, so they expect the manager to have written each change by then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FX_Generator;
using FX_Generator_Components;
using Infragistics.Win.UltraWinTabControl;
using VSDSupport;
using Xunit;

namespace FXGenerator.Tests
{
    /// <summary>J21-J25 and Export Layer as SCX: the Effects Manager menu and the tree menu's show export.</summary>
    public class ManagerTests
    {
        private static void Create(string calibers, string durations)
        {
            // This must be queued before the click that opens the create dialog. The action fills
            // both lists, then presses Create.
            Harness.Enqueue(f =>
            {
                Harness.Get<TextBox>(f, "textBox_Calibers").Text = calibers;
                Harness.Get<TextBox>(f, "textBox_Durations").Text = durations;
                Harness.Get<Button>(f, "button_Create").PerformClick();
            });
        }

        private static void Export(Form1 form, string file)
        {
            // The queued action fills the destination and the visual reference and presses OK in
            // the dialog that the handler below shows.
            Harness.Enqueue(f =>
            {
                Harness.Get<TextBox>(f, "destinationFilename_ultraTextEditor").Text = file;
                Harness.Get<TextBox>(f, "visualReference_ultraTextEditor").Text = "VR1";
                Harness.Get<Button>(f, "ok_button").PerformClick();
            });
            // The menu handler is private, so it is called by reflection with the form as sender
            // and null event arguments.
            Harness.Call(form, "exportLayerAsSCXToolStripMenuItem_Click", form, null);
        }

        private static DataTable Table(string file)
        {
            DataSet dataSet = new DataSet();
            // ReadXml fills the DataSet from the file, and the first table holds the saved rows.
            dataSet.ReadXml(file);
            return dataSet.Tables[0];
        }

        private static string[] Column(string file, string column)
        {
            // Every cell is turned into text, so an empty cell compares as "".
            return Table(file).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        private static UltraTabControl Tabs(Form1 form)
        {
            return Harness.Get<UltraTabControl>(form, "EffectManager");
        }

        private static DataGridView Grid(Form1 form)
        {
            // The grid sits inside the first control of the selected tab's page, so this always
            // reads the manager that is shown.
            return Harness.Get<DataGridView>(Tabs(form).SelectedTab.TabPage.Controls[0], "dataGrid_DataGridView");
        }

        private static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit(true) opens the cell's editor; EndEdit commits the new text as a typed
            // edit would, which fires the grid's change handling.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        // New Effects Manager, then one Add Row per REF typed into it
        private static string NewManager(Form1 form, params string[] refs)
        {
            string file = Path.Combine(Harness.TempDir(), "show.efx");
            // New Effects Manager first asks where to save, so the file answer is queued before
            // the click.
            Harness.ChooseFile(file);
            Harness.Click(form, "New Effects Manager");
            for (int i = 0; i < refs.Length; i++)
            {
                Harness.Click(form, "Add Row");
                // The grid is fetched again on each pass; row i is the row that the Add Row click
                // just appended.
                Type(Grid(form), i, "REF", refs[i]);
            }
            return file;
        }

        [Fact]
        public void NewOpenAndCloseEffectsManager()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                string file = NewManager(form, "A-1", "B-2");
                // The tab is keyed by the manager's file path.
                Assert.Equal(file, Tabs(form).SelectedTab.Key);
                Assert.Equal(new[] { "A-1", "B-2" }, Column(file, "REF"));

                // Same file again: overwrite (Yes), then the message
                List<string> texts = new List<string>();
                Harness.Enqueue(f =>
                {
                    Harness.Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = file;
                    Harness.Controls(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                });
                // Answers are used in the order the dialogs appear: first the overwrite prompt
                // (Yes), then the message (OK).
                Harness.Answer(DialogResult.Yes);
                Harness.Answer(DialogResult.OK, texts);
                Harness.Click(form, "New Effects Manager");
                Harness.ChooseFile(file);
                Harness.Answer(DialogResult.OK, texts);
                Harness.Click(form, "Open Effects Manager");
                Assert.Equal(new[] { ToolFunctions.GetResourceMessage("MessageBox_AlreadyOpenedEffectManagerError"),
                    ToolFunctions.GetResourceMessage("MessageBox_SameEffectManagerOpenedError") }, texts);

                // closed with the current cell scrolled far right, the grid still paints
                DataGridView grid = Grid(form);
                // Creating the window lets the next line scroll the grid to the NOTES column.
                var handle = grid.Handle;
                grid.CurrentCell = grid.Rows[0].Cells["NOTES"];
                Harness.Click(form, "Close Effects Manager");
                Assert.Equal(0, Tabs(form).Tabs.Count);
                using (Bitmap bitmap = new Bitmap(200, 100))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    Harness.Call(grid, "OnPaint", new PaintEventArgs(graphics, new Rectangle(0, 0, 200, 100)));
                Assert.Empty(Harness.Get<List<DataGrid_Visual>>(form, "emList"));
                Harness.ChooseFile(file);
                Harness.Click(form, "Open Effects Manager");
                Assert.Equal(2, Grid(form).Rows.Count);
                // No unused answers are left, so every dialog the test expected did appear.
                Assert.Equal(0, Harness.PendingAnswers);
            });
        }

        [Fact]
        public void SaveEffectManagerAsEfxAndXls()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                string file = NewManager(form, "A-1", "B-2");
                Type(Grid(form), 1, "CALIBER", "125");
                string folder = Path.GetDirectoryName(file), copy = Path.Combine(folder, "copy.efx");
                Harness.ChooseFile(copy);
                Harness.Click(form, "Save Effect Manager As");
                // Save As moves the open tab to the copy.
                Assert.EndsWith("copy.efx", Tabs(form).SelectedTab.Text);
                Harness.Click(form, "Add Row");
                Assert.Equal(3, Table(copy).Rows.Count);
                // Row counts show that the Add Row after Save As went to copy.efx only, while the
                // first file kept its two rows.
                Assert.Equal(2, Table(file).Rows.Count);

                string xls = Path.Combine(folder, "sheet.xls");
                Harness.ChooseFile(xls);
                Harness.Click(form, "Save Effect Manager As");
                Harness.ChooseFile(xls);
                Harness.Click(form, "Open Effects Manager");
                // Opening the .xls writes sheet.efx beside it, which holds the rows saved earlier,
                // including the empty caliber of row 0.
                string sheet = Path.Combine(folder, "sheet.efx");
                Assert.Equal(new[] { "A-1", "B-2" }, Column(sheet, "REF"));
                Assert.Equal(new[] { "", "125" }, Column(sheet, "CALIBER"));

                // a sheet the converter cannot read opens no tab: a message instead
                string bad = Path.Combine(folder, "bad.xls");
                File.WriteAllText(bad, "not a sheet");
                List<string> texts = new List<string>();
                Harness.ChooseFile(bad);
                Harness.Answer(DialogResult.OK, texts);
                Harness.Click(form, "Open Effects Manager");
                Assert.Contains("bad.xls", Assert.Single(texts));
                // The unreadable sheet adds no tab, so the count stays at the two tabs already
                // open.
                Assert.Equal(2, Tabs(form).Tabs.Count);
            });
        }

        [Fact]
        public void CreateEffectsManagerFromLibrary()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                Harness.Click(form, "New Effect");
                Harness.Click(form, "New Effect");

                // Empty fields, no comma, not a number, different counts
                string[] mistakes = { "", "", "75", "2500", "75,x", "2500,4000", "75,100", "2500,4000,300" };
                List<string> texts = new List<string>();
                for (int i = 0; i < mistakes.Length; i += 2)
                {
                    Create(mistakes[i], mistakes[i + 1]);
                    // Each bad input gives a message (OK) and leaves the create dialog open, so
                    // Cancel closes it before the next attempt.
                    Harness.Answer(DialogResult.OK, texts);
                    Harness.Answer(DialogResult.Cancel);
                    Harness.Click(form, "Create Effects Manager from Library");
                }
                string error = ToolFunctions.GetResourceMessage("MessageBox_DurationAndCaliberError");
                // The first three mistakes share one message; only the count mismatch gets its
                // own.
                Assert.Equal(new[] { error, error, error, ToolFunctions.GetResourceMessage("MessageBox_DurationsAndCalibersEqualError") }, texts);
                // No failed attempt opens a manager tab.
                Assert.Equal(0, Tabs(form).Tabs.Count);

                string file = Path.Combine(Harness.TempDir(), "library.efx");
                Create("75,100", "2500,4000");
                Harness.ChooseFile(file);
                Harness.Click(form, "Create Effects Manager from Library");
                // Rows are grouped by effect, with one row per caliber in the order typed.
                Assert.Equal(new[] { "noname", "noname", "noname1", "noname1" }, Column(file, "REF"));
                Assert.Equal(new[] { "75", "100", "75", "100" }, Column(file, "CALIBER"));
                Assert.Equal(new[] { "215", "400", "215", "400" }, Column(file, "DURATION"));
                // Row 2 is the first row for noname1, so its call text starts with that name.
                Assert.StartsWith("shoot(noname1*FF0000-00FF00-", Column(file, "CALLFX")[2]);
            });
        }

        [Fact]
        public void AddRowDeleteRowsFillDownAndAddEffect()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                string file = NewManager(form, "A-1", "B-2", "C-3");
                DataGridView grid = Grid(form);
                Type(grid, 0, "MFG", "Acme");
                List<string> texts = new List<string>();
                Harness.Answer(DialogResult.No, texts);
                // After Type, the current cell is row 0's MFG; answering No to the Fill Down
                // prompt changes nothing, as the saved column confirms.
                Harness.Click(form, "Fill Down");
                Assert.Equal(ToolFunctions.GetResourceMessage("MessageBox_CellsFillDown"), texts[0]);
                Assert.Equal(new[] { "Acme", "", "" }, Column(file, "MFG"));
                // The current cell is set again so that Fill Down copies row 0's MFG into the rows
                // below.
                grid.CurrentCell = grid.Rows[0].Cells["MFG"];
                Harness.Answer(DialogResult.Yes);
                Harness.Click(form, "Fill Down");
                Assert.Equal(new[] { "Acme", "Acme", "Acme" }, Column(file, "MFG"));

                grid.CurrentCell = grid.Rows[1].Cells["REF"];
                // Delete Rows removes the row of the current cell, here B-2.
                Harness.Click(form, "Delete Rows");
                Assert.Equal(new[] { "A-1", "C-3" }, Column(file, "REF"));

                Harness.Click(form, "New Effect");
                // A description is set so the check below can see it copied into the new manager
                // row.
                Harness.Get<EffectLibrary>(form, "effectsLibrary").ShellLibrary.GetShell("noname").Description = "red peony";
                form.LibraryEffects_DoubleClick("noname");
                Harness.Click(form, "Add Effect to Effect Manager");
                // The effect is appended as a third row; the assertion checks its first six cells,
                // the sixth being the description.
                Assert.Equal(new object[] { "x", 100, "noname", "0", 300, "red peony" }, Table(file).Rows[2].ItemArray.Take(6).ToArray());
            });
        }

        [Fact]
        public void FilterAndSortEffectsManager()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                NewManager(form, "B-2", "A-1", "C-3");
                DataGridView grid = Grid(form);
                for (int i = 0; i < 3; i++)
                    Type(grid, i, "CALIBER", new[] { "100", "125", "75" }[i]);
                Func<string> shown = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["REF"].Value));

                Harness.Enqueue(f =>
                {
                    EMFilterForm filter = (EMFilterForm)f;
                    filter.applyFilter_checkBox.Checked = filter.fieldCaliber_ultraCheckEditor.Checked = true;
                    filter.caliberFrom_textBox.Text = "80";
                    filter.caliberTo_textBox.Text = "130";
                    f.DialogResult = DialogResult.OK;
                });
                Harness.Click(form, "Filter Effects Manager");
                // The range 80 to 130 keeps B-2 and A-1 and drops C-3 (75).
                Assert.Equal("B-2,A-1", shown());
                string seen = "";
                Harness.Enqueue(f =>
                {
                    EMFilterForm filter = (EMFilterForm)f;
                    seen = filter.applyFilter_checkBox.Checked + " " + filter.caliberFrom_textBox.Text + ".." + filter.caliberTo_textBox.Text;
                    filter.fieldCaliber_ultraCheckEditor.Checked = false;
                    filter.fieldRef_ultraCheckEditor.Checked = true;
                    filter.refFrom_comboBox.Text = "B";
                    f.DialogResult = DialogResult.OK;
                });
                Harness.Click(form, "Filter Effects Manager");
                // The filter dialog reopens with the settings applied last time.
                Assert.Equal("True 80..130", seen);
                // With caliber off and REF from "B", A-1 falls out and C-3 comes back.
                Assert.Equal("B-2,C-3", shown());

                Harness.Enqueue(f =>
                {
                    EMSortForm sort = (EMSortForm)f;
                    sort.applySort_checkBox.Checked = sort.fieldCaliber_checkBox.Checked = true;
                    f.DialogResult = DialogResult.OK;
                });
                Harness.Click(form, "Sort Effects Manager");
                // Ascending caliber puts C-3 (75) before B-2 (100); A-1 stays filtered out.
                Assert.Equal("C-3,B-2", shown());
                Harness.Enqueue(f =>
                {
                    EMSortForm sort = (EMSortForm)f;
                    seen = sort.applySort_checkBox.Checked + " " + sort.fieldCaliber_checkBox.Checked;
                    f.DialogResult = DialogResult.Cancel;
                });
                Harness.Click(form, "Sort Effects Manager");
                // The sort dialog also keeps its last settings; Cancel leaves the order as it was.
                Assert.Equal("True True", seen);
            });
        }

        [Fact]
        public void ExportLayerAsScx()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                Harness.Click(form, "New Effect");
                form.LibraryEffects_DoubleClick("noname");
                EffectTreeStructure_Viewer tree = Harness.Get<EffectTreeStructure_Viewer>(form, "effectTreeStructure_Viewer");
                Harness.Call(form, "addStarLayerToolStripMenuItem_Click", form, null);
                // No answer is queued, so the export with a star layer selected must finish
                // without showing any modal form.
                Harness.Call(form, "exportLayerAsSCXToolStripMenuItem_Click", form, null);
                Assert.Equal(LAYER_TYPE.STAR, tree.GetSelectedLayer().type);

                string file = Path.Combine(Harness.TempDir(), "layer.scx");
                Harness.Call(form, "addFreehandStarLayerToolStripMenuItem_Click", form, null);
                SphereLayer freehand = (SphereLayer)tree.GetSelectedLayer();
                freehand.particles.Add(ShellFunctions.CreateLayerParticle(50, 0, 0));
                freehand.particles.Add(ShellFunctions.CreateLayerParticle(0, 50, 0));
                freehand.particles.Add(ShellFunctions.CreateLayerParticle(0, 0, 50));
                // The three particles lie on the x, y and z axes.
                Export(form, file);
                // Only the particle on the y axis, the second, is tilted.
                Assert.Equal(new[] { "0", "89", "0" }, Column(file, "TILT"));
                // The visual reference typed into the dialog is saved with each row; the test
                // checks the third.
                Assert.Equal("VR1", Column(file, "VISUALREFERENCE")[2]);

                Harness.Call(form, "addPlaneLayerToolStripMenuItem_Click", form, null);
                PlaneLayer plane = (PlaneLayer)tree.GetSelectedLayer();
                // plane particles lie in -0.5..0.5 around its centre: the centre goes straight up, opposite corners opposite
                // ways (the angles are truncated to whole degrees: 44 and 226)
                plane.particles.Add(ShellFunctions.CreateLayerParticle(0, 0, 0));
                plane.particles.Add(ShellFunctions.CreateLayerParticle(0.5f, 0.5f, 0));
                plane.particles.Add(ShellFunctions.CreateLayerParticle(-0.5f, -0.5f, 0));
                Export(form, file);
                Assert.Equal("89", Column(file, "TILT")[0]);
                int[] pans = Column(file, "PAN").Select(int.Parse).ToArray();
                // Opposite corners should point about 180 degrees apart; the range allows for the
                // truncation noted above.
                Assert.InRange(pans[2] - pans[1], 178, 182);
                // Both exports used their queued answers, so none is left over.
                Assert.Equal(0, Harness.PendingAnswers);
            });
        }
    }
}
