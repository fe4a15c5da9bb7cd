/*
 * Checks that a newly built main window has its menus, pane titles, checked Select tool and first
 * basic particle in place. It then runs the form's load handler with every message box answered OK
 * and each shown text recorded. Exactly one message must appear, it must mention "not registered",
 * and the form's private mustQuit flag must end up set. Private members are reached through
 * Harness.Get and Harness.Call inside Harness.Run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FX_Generator;
using FX_Generator_Components;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace FXGenerator.Tests
{
    /// <summary>J1: the window is built, then the licence stand-in refuses and the program closes.</summary>
    public class StartTests
    {
        [Fact]
        public void WindowIsBuiltThenLicenceRefusalClosesIt()
        {
            Harness.Run(() =>
            {
                Form1 form = Harness.NewForm();
                UltraToolbarsManager toolbars = Harness.Get<UltraToolbarsManager>(form, "ultraToolbarsManager1");
                UltraDockManager panes = Harness.Get<UltraDockManager>(form, "ultraDockManager1");
                Assert.Equal("File", toolbars.Toolbars["Main Menu"].Tools["File"].SharedProps.Caption);
                Assert.Equal(ToolFunctions.GetResourceMessage("MainForm_MainMenu_NewLibrary"), toolbars.Tools["New Library"].SharedProps.Caption);
                // If the title still equalled the resource key, the lookup would have left the key
                // in place instead of the text.
                Assert.NotEqual("MainForm_PropertiesPanelTitle", panes.ControlPanes["Properties"].Text);
                Assert.True(((StateButtonTool)toolbars.Toolbars["Tools"].Tools["Button_Select"]).Checked);
                ListView particles = Harness.Get<ListView>(Harness.Get<BasicParticles_Container>(form, "basicParticles_Container"), "particles_listView");
                Assert.Equal("noname", particles.Items[0].Text);

                List<string> shown = new List<string>();
                // The answer is queued before Form1_Load runs because the box opens during that
                // call, and its text is added to shown.
                Harness.Answer(DialogResult.OK, shown);
                Harness.Call(form, "Form1_Load", form, EventArgs.Empty);

                Assert.Contains("not registered", Assert.Single(shown));
                Assert.True(Harness.Get<bool>(form, "mustQuit"));
            });
        }
    }
}
