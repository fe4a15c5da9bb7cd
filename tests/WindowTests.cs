/*
 * Exercises the main window's Window menu, layout files, Help, About and Burn Effect. Toggles are
 * driven through Flip, which flips a state button's check and then raises its click. Results are
 * read from private state: a dock pane's closed field and a SplitContainer's Panel2Collapsed. Two
 * tables pair each toggle key with the pane key or SplitContainer field it controls, and the tests
 * loop over them to check hiding and showing. The Help test sends the process's standard error to
 * a file around the click through libc calls and reads that file afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FX_Generator;
using FX_Generator_Components;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using VSDSupport;
using Xunit;

namespace FXGenerator.Tests
{
    /// <summary>J29-J32 and J18: layouts, the Window menu, Help, About and Burn Effect.</summary>
    public class WindowTests
    {
        /// <summary>
        /// Pairs a toggle key with the dock pane key used in ControlPanes lookups.
        /// </summary>
        private static readonly string[][] PaneToggles =
        {
            new[] { "Show / Hide Templates Panel", "Templates" }, new[] { "Show / Hide Effect Library Panel", "EffectLibrary" },
            new[] { "Show / Hide Opened Effects", "OpenedEffects" }, new[] { "Show / Hide Basic Particles", "BasicParticles" },
            new[] { "Show / Hide Components", "Components" }, new[] { "Show / Hide Tree Structure", "TreeStructure" },
            new[] { "Show / Hide Properties", "Properties" }, new[] { "Show / Hide Effect Manager", "EffectManager" },
        };

        /// <summary>
        /// Pairs a toggle key with the SplitContainer field whose second panel it collapses.
        /// </summary>
        private static readonly string[][] PanelToggles =
        {
            new[] { "Show / Hide Template Physical Structure", "splitContainer3" }, new[] { "Show / Hide Template Components", "splitContainer2" },
            new[] { "Show / Hide Template Effect Properties", "splitContainer1" }, new[] { "Show / Hide Effect Library Physical Structure", "splitContainer6" },
            new[] { "Show / Hide Effect Library Components", "splitContainer5" }, new[] { "Show / Hide Effect Library Effect Properties", "splitContainer4" },
        };

        private static StateButtonTool Toggle(Form1 form, string key)
        {
            // Casts without checking, so every key passed here must name a StateButtonTool.
            return (StateButtonTool)Harness.Get<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools[key];
        }

        /// <summary>Clicks a Window toggle as the menu does: the check flips, then ToolClick.</summary>
        private static void Flip(Form1 form, string key)
        {
            Toggle(form, key).Checked = !Toggle(form, key).Checked;
            Harness.Click(form, key);
        }

        private static bool Closed(Form1 form, string pane)
        {
            // Reads the pane's private closed field rather than its visibility.
            return Harness.Get<bool>(Harness.Get<UltraDockManager>(form, "ultraDockManager1").ControlPanes[pane], "closed");
        }

        private static bool Collapsed(Form1 form, string split)
        {
            return Harness.Get<SplitContainer>(form, split).Panel2Collapsed;
        }

        [Fact]
        public void WindowTogglesHideAndShowPanesPanelsAndColours()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                foreach (string[] t in PaneToggles)
                {
                    Flip(form, t[0]);
                    // The pane name is passed as the assertion message, so a failure names the
                    // broken pair.
                    Assert.True(Closed(form, t[1]), t[1]);
                    Flip(form, t[0]);
                    Assert.False(Closed(form, t[1]), t[1]);
                }
                foreach (string[] t in PanelToggles)
                {
                    Flip(form, t[0]);
                    Assert.True(Collapsed(form, t[1]), t[1]);
                    Flip(form, t[0]);
                    Assert.False(Collapsed(form, t[1]), t[1]);
                }

                // The colour panel is a form; each click shows or hides it, whatever the check said before.
                Flip(form, "Show / Hide Colors");
                Assert.True(ToolFunctions.colorPanel.Visible);
                Flip(form, "Show / Hide Colors");
                Assert.False(ToolFunctions.colorPanel.Visible);
                // After the second click the check is off again, matching the hidden panel.
                Assert.False(Toggle(form, "Show / Hide Colors").Checked);
            });
        }

        [Fact]
        public void PaneCloseButtonUnchecksItsToggle()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                foreach (string[] t in PaneToggles.Where(t => t[1] == "Properties" || t[1] == "Templates"))
                {
                    // The pane's control sits in a window whose close button is captioned "x".
                    // Clicking it must close the pane and also uncheck the matching toggle.
                    Control window = Harness.Get<UltraDockManager>(form, "ultraDockManager1").ControlPanes[t[1]].Control.Parent;
                    Harness.Call(Harness.Controls(window).OfType<Button>().Single(b => b.Text == "x"), "OnClick", EventArgs.Empty);
                    Assert.True(Closed(form, t[1]));
                    Assert.False(Toggle(form, t[0]).Checked);
                }
            });
        }

        [Fact]
        public void LayoutSavedWithHiddenPanesComesBackOnLoadAndAtStart()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                // Three dock panes and one split panel, so the saved layout carries both kinds of
                // state.
                string[] hidden = { "Show / Hide Templates Panel", "Show / Hide Basic Particles", "Show / Hide Properties", "Show / Hide Template Components" };
                foreach (string key in hidden)
                    Flip(form, key);
                string file = Path.Combine(Harness.TempDir(), "mine.layout");
                Harness.ChooseFile(file);
                Harness.Click(form, "Save Layout");
                Assert.True(File.Exists(file));

                // Showing everything again means only the later load can hide these panes.
                foreach (string key in hidden)
                    Flip(form, key);
                Assert.False(Closed(form, "Templates") || Closed(form, "Properties") || Collapsed(form, "splitContainer2"));

                // A cancelled dialog loads nothing.
                Harness.Enqueue(f => f.Close());
                // The queued action closes the file dialog without a choice, so nothing is loaded
                // and Templates stays open.
                Harness.Click(form, "Load Layout");
                Assert.False(Closed(form, "Templates"));

                Harness.ChooseFile(file);
                Harness.Click(form, "Load Layout");
                Assert.True(Closed(form, "Templates") && Closed(form, "BasicParticles") && Closed(form, "Properties"));
                Assert.True(Collapsed(form, "splitContainer2"));
                Assert.False(Closed(form, "Components") || Closed(form, "EffectLibrary") || Collapsed(form, "splitContainer3"));
                // Loading also brings the menu checks in line with the restored layout.
                Assert.All(hidden, key => Assert.False(Toggle(form, key).Checked));
                Assert.True(Toggle(form, "Show / Hide Components").Checked);

                // Save As Default writes APPDATA's FxGen.layout, which the next window loads.
                Harness.Click(form, "Save Layout As Default");
                // A Form1 built directly reads the default layout while it is constructed, so it
                // starts with Properties closed and splitContainer2 collapsed.
                Form1 next = new Form1(log4net.LogManager.GetLogger("tests"));
                Assert.True(Closed(next, "Properties") && Collapsed(next, "splitContainer2"));
                Assert.False(Toggle(next, "Show / Hide Properties").Checked);
                // No queued answer is left over, so every dialog the test expected was actually
                // shown.
                Assert.Equal(0, Harness.PendingAnswers);
            });
        }

        /// <summary>
        /// libc descriptor calls used to capture standard error (descriptor 2) while the Help item
        /// is clicked.
        /// </summary>
        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int to);

        [DllImport("libc")]
        private static extern int open(string path, int flags, int mode);

        [DllImport("libc")]
        private static extern int close(int fd);

        [Fact]
        public void HelpReachesTheShellStandIn()
        {
            string log = Path.Combine(Harness.TempDir(), "stderr.txt");
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                // A copy of the original standard error is kept so the finally block can restore
                // it even if the click throws.
                int saved = dup(2);
                int file = open(log, 577, 420);
                dup2(file, 2);
                try
                {
                    Harness.Click(form, "FX Generator Help");
                }
                finally
                {
                    dup2(saved, 2);
                    close(file);
                    close(saved);
                }
            });
            // The path is built with a backslash, so the logged line must use that form, while the
            // existence check swaps in forward slashes.
            string help = Application.StartupPath + "\\fxgen.chm";
            Assert.Contains("ShellExecute open " + help, File.ReadAllText(log));
            Assert.True(File.Exists(help.Replace('\\', '/')));
        }

        [Fact]
        public void AboutShowsVersionNoSerialAndInstallationId()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                string[] shown = null;
                Harness.Enqueue(f =>
                {
                    // The fields are read while the dialog is open, and setting DialogResult on a
                    // modal form closes it.
                    shown = new[] { "version_label", "serialNumber_textBox", "installationID_textBox" }.Select(n => Harness.Get<Control>(f, n).Text).ToArray();
                    f.DialogResult = DialogResult.OK;
                });
                Harness.Click(form, "About");
                // Expects the version in parentheses, an empty serial and an installation ID equal
                // to General.GetHDSerialNumber.
                Assert.Equal(new[] { "(8.4.6)", "", General.GetHDSerialNumber().ToString() }, shown);
            });
        }

        [Fact]
        public void BurnEffectHandsTheOpenedEffectAndCameraToTheProducer()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                Harness.Click(form, "New Effect");
                Shell shell = ToolFunctions.effectLibrary.ShellLibrary.GetShell("noname");
                // Builds a Shell, Repeat, Star chain from the root, each AddLayer result being the
                // parent ID for the next.
                shell.AddLayer(shell.AddLayer(shell.AddLayer(0, new ShellLayer()), new RepeatLayer()), new StarLayer());
                shell.BaseCaliber = 150;

                // No opened effect: nothing to burn.
                Harness.Click(form, "Burn Effect");
                // With no effect opened in a tab, Burn Effect opens no producer form.
                Assert.Empty(Application.OpenForms.OfType<Producer.EffectProducerForm>());

                form.LibraryEffects_DoubleClick("noname");
                Harness.Click(form, "Burn Effect");
                Producer.EffectProducerForm producer = Application.OpenForms.OfType<Producer.EffectProducerForm>().Single();
                Producer.ProducerEffectParams p = producer.lastParams;
                producer.Close();
                // The producer gets the name, the caliber set above, a camera z of -500, the
                // colour string, a 320 x 200 frame and duration.ss of 3.
                Assert.Equal(new object[] { "noname", 150f, -500f, shell.GetTestingColorString(), 320, 200, 3 },
                    new object[] { p.effectName, p.caliber, p.cameraZ, p.colorString, p.frameWidth, p.frameHeight, p.duration.ss });
                // The library is handed over as the same instance.
                Assert.Same(ToolFunctions.effectLibrary, p.effectLibrary);
            });
        }
    }
}
