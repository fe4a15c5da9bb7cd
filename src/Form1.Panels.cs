/*
 * Main-form logic for the effect library and its opened effect tabs, the startup and periodic
 * license checks, the saved dock and toolbar layout, and the prompts shown when the form closes.
 * Opened effects are tracked twice: as EffectTab_Container controls in tabList and as UltraTabs in
 * OpenedEffects, keyed "templates." or "effects." plus the effect name. The close, save, restore
 * and tab-change handlers take the library from that prefix and the name from the rest of the key,
 * then match tabList entries by name and library reference. Form1_Load must pass the license check
 * before it starts the one-minute timer and loads the recent-file list and the template library.
 * Closing runs through CreateNewLibrary, and mustQuit lets a license failure close the form even
 * when the user cancels the save prompt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using FX_Generator_Components;
using Infragistics.Win.UltraWinDock;
using LicenseValidator;

namespace FX_Generator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each tab's test viewer is deinitialized while tabList still holds the tabs. Then the
        /// UltraTab collection and tabList are both cleared, so the two lists stay in step and both
        /// end up empty.
        /// </summary>
        public void CloseEffectPanels()
        {
            for (int i = 0; i < this.tabList.Count; i++)
            {
                this.tabList[i].DeinitializeTestViewer();
            }
            this.OpenedEffects.Tabs.Clear();
            this.tabList.Clear();
        }


        /// <summary>
        /// Returns true once the current effect library has been replaced by an empty one and all
        /// effect tabs are closed. Returns false if the user cancels the prompt or the save dialog,
        /// and then the library, its path and the open tabs are left as they were.
        /// Form1_FormClosing uses the return value to decide whether the close goes ahead.
        /// </summary>
        private bool CreateNewLibrary()
        {
            // The save prompt appears only when modifiedLibrary is set. An unmodified library is
            // reset at once in the final else branch.
            if (this.modifiedLibrary == true)
            {
                DialogResult answer = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_LibraryModified"), "Visual Show Director - FX Generator message",
                        MessageBoxButtons.YesNoCancel);
                if (answer == DialogResult.Yes)
                {
                    // A null pathLibrary means the library has never been saved, so a file name is
                    // asked for first.
                    if (ToolFunctions.pathLibrary == null)
                    {
                        SaveFileDialog fileSaver = new SaveFileDialog();
                        fileSaver.Filter = "FX Generator Libraries (*.lib)|*.lib";
                        DialogResult result = fileSaver.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The path is stored before Save so that the same path is written to
                            // disk and added to the recent-file list.
                            ToolFunctions.pathLibrary = fileSaver.FileName;
                            this.effectsLibrary.Save(ToolFunctions.pathLibrary);
                            this.recentFiles.AddItem(ToolFunctions.pathLibrary);
                            // The recent list is written to FXGen.cfg in the application folder
                            // under APPDATA, the same file that Form1_Load reads at startup.
                            string appFolder = Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";
                            this.recentFiles.Save(appFolder + @"\FXGen.cfg");
                            this.UpdateListRecentFiles();
                            // After saving, the library is emptied and its "libraryType" marker is
                            // set back to "effect". Clear may drop user information, and the
                            // template library carries "template" under the same key.
                            effectsLibrary.Clear();
                            effectsLibrary.SetUserInformation("libraryType", "effect");
                            ToolFunctions.pathLibrary = null;
                            this.modifiedLibrary = false;
                        }
                        else
                        {
                            // Cancelling the save dialog aborts the whole operation. The method
                            // returns before CloseEffectPanels, so the tabs stay open.
                            return (false);
                        }
                    }
                    else
                    {
                        // The library already has a path, so it is saved there without a dialog.
                        // The rest of the steps match the dialog branch.
                        this.effectsLibrary.Save(ToolFunctions.pathLibrary);
                        this.recentFiles.AddItem(ToolFunctions.pathLibrary);
                        string appFolder = Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";
                        this.recentFiles.Save(appFolder + @"\FXGen.cfg");
                        this.UpdateListRecentFiles();
                        effectsLibrary.Clear();
                        effectsLibrary.SetUserInformation("libraryType", "effect");
                        ToolFunctions.pathLibrary = null;
                        this.modifiedLibrary = false;
                    }
                }
                else if (answer == DialogResult.No)
                {
                    // "No" discards the unsaved changes. The library is reset the same way as
                    // after a save.
                    this.effectsLibrary.Clear();
                    effectsLibrary.SetUserInformation("libraryType", "effect");
                    ToolFunctions.pathLibrary = null;
                    this.modifiedLibrary = false;
                }
                else if (answer == DialogResult.Cancel)
                {
                    // "Cancel" returns false. On close, the form then stays open unless mustQuit
                    // is set.
                    return false;
                }
            }
            else
            {
                // Nothing is unsaved, so the library is reset without any prompt.
                this.effectsLibrary.Clear();
                effectsLibrary.SetUserInformation("libraryType", "effect");
                ToolFunctions.pathLibrary = null;
                this.modifiedLibrary = false;
            }
            // Every path that reaches this line has replaced the library, so tabs that still point
            // at the old shells are closed.
            this.CloseEffectPanels();
            return (true);
        }

        /// <summary>
        /// Method that creates buttons when recently opened files are requested
        /// </summary>
        private void UpdateListRecentFiles()
        {
            // The "Recent Libraries" popup is rebuilt from scratch on each call. Its buttons carry
            // no state beyond a caption and a positional key.
            PopupMenuTool opened = (PopupMenuTool)this.ultraToolbarsManager1.Tools["Recent Libraries"];

            //First remove all of them
            int toolCount = opened.Tools.Count;
            // The tool count is read before the loop. Each pass takes the key at index 0 and
            // removes the root tool with that key from the toolbar manager. The Clear that follows
            // empties whatever is left in the popup itself.
            for (int i = 0; i < toolCount; i++)
            {
                // The root tools are removed so that the keys "0", "1", … are free again for the
                // buttons added below.
                String key = opened.Tools[0].Key;
                this.ultraToolbarsManager1.Tools.Remove(this.ultraToolbarsManager1.Tools[key]);
            }
            opened.Tools.Clear();
            //Next, add them as new tools
            for (int i = 0; i < this.recentFiles.Count; i++)
            {
                String strNewOpened = this.recentFiles[i];
                // Each button's key is its index in recentFiles, for example "0" for the newest
                // entry, and its caption is the full library path.
                ButtonTool bt = new ButtonTool(i + "");
                bt.SharedProps.Caption = strNewOpened;
                this.ultraToolbarsManager1.Tools.Add(bt);
                opened.Tools.Add(bt);
            }
        }

        /// <summary>
        /// Method executed when Form starts
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void Form1_Load(object sender, EventArgs e)
        {
            int state;
            // The splash screen is hidden only after the template library has loaded. The license
            // branches below return before reaching that point.
            splashScreen loadScreen = new splashScreen();
            loadScreen.Show();

            // The integer state is compared against the CheckUnlockCodeStatCodes values cast to
            // int. Unlisted codes fall to the default branch and the program exits.
            state = this.protection.CheckForUnlockingCode();

            switch (state)
            {
                // All three PRO codes take the same path. securityVersion is set before the check
                // so that keyProtection_Timer_Tick later knows which check to repeat.
                case (int)CheckUnlockCodeStatCodes.PRO_FULLMODEPARTIAL:
                case (int)CheckUnlockCodeStatCodes.PRO_FULLMODE:
                case (int)CheckUnlockCodeStatCodes.PRO_DEMOMODE:
                    securityVersion = APPLICATION_VERSION.SECURITY_PRO;
                    if (CheckProValidActivation())
                    {
                        break;
                    } 
                    else 
                    {
                        // mustQuit must be set before Close, because Form1_FormClosing uses it to
                        // let the close through even if CreateNewLibrary returns false.
                        mustQuit = true;
                        Close();
                        return;
                    }
                // All three CLOUD codes take the same path as the PRO codes, but use the online
                // check and the cloud timing constants.
                case (int)CheckUnlockCodeStatCodes.CLOUD_FULLMODEPARTIAL:
                case (int)CheckUnlockCodeStatCodes.CLOUD_FULLMODE:
                case (int)CheckUnlockCodeStatCodes.CLOUD_DEMOMODE:
                    securityVersion = APPLICATION_VERSION.SECURITY_CLOUD;
                    if (CheckOnlineValidActivation())
                    {
                        break;
                    }
                    else
                    {
                        mustQuit = true;
                        Close();
                        return;
                    }
                // Any state that is neither a PRO nor a CLOUD code ends the program without
                // running an activation check.
                default:
                    MessageBox.Show("Your product is not registered on this machine. An Active Serial Number is required and you must register it on this machine. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");
                    mustQuit = true;
                    Close();
                    return;
            }

            // The timer fires once a minute. Each tick lowers securityProDelay by one, and a full
            // activation check runs only when that count reaches zero.
            this.keyProtection_Timer = new System.Windows.Forms.Timer();
            this.keyProtection_Timer.Tick += new EventHandler(keyProtection_Timer_Tick);
            this.keyProtection_Timer.Interval = 60000; // 1 minute
            this.keyProtection_Timer.Enabled = true;

            string appFolder = Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";
            // The recent-file list is loaded from the file that CreateNewLibrary writes, and the
            // popup menu is then rebuilt from it.
            this.recentFiles.Load(appFolder + @"\FXGen.cfg");
            this.UpdateListRecentFiles();


            // Templates
            this.templatePhysicalStructure_Viewer.Clear_PhysicalStructure();
            // Both physical-structure viewers are emptied before any library content is shown.
            this.libraryPhysicalStructure_Viewer.Clear_PhysicalStructure();

            // A user copy of the template library in the APPDATA folder is preferred over the copy
            // shipped in the Resources folder. Form1_FormClosing saves edited templates to this
            // same APPDATA path.
            string templatesLibrary = appFolder + @"\TemplatesLibrary.lib";
            if (File.Exists(templatesLibrary))
            {
                this.templateLibrary.Load(templatesLibrary);
            }
            else
            {
                this.templateLibrary.Load(Application.StartupPath + @"\Resources\Templates\TemplatesLibrary.lib");
            }
            // If we are using an Old Fx Templates Library, we have to set the Fogs with category "template"
            for (int i = 0; i < this.templateLibrary.ShellLibrary.GetShellCount(); i++)
            {
                VSDSupport.Shell s = templateLibrary.ShellLibrary.GetShell(i);
                s.SetInformationValue("category", "template");
            }
            // The template library gets the "template" marker, while CreateNewLibrary gives the
            // effect library "effect".
            templateLibrary.SetUserInformation("libraryType", "template");
            this.templateEffects_Container.ShowListOfEffects();


            loadScreen.Hide();
        }

        /// <summary>
        /// Returns true when the serial is usable and false after it has logged the status and
        /// shown an exit message. STAT_OUTSIDE extends the stored expiry: if GetNowAsMinutes
        /// returns 1000 and the offline delay is 60, then 1060 is stored. STAT_DEMO_DOTNET passes
        /// without touching the expiry.
        /// </summary>
        private Boolean CheckProValidActivation()
        {
            IsActiveStatCodes activeStatus = protection.CheckIsActiveSN();
            switch (activeStatus)
            {
                case (IsActiveStatCodes.STAT_OUTSIDE):
                    protection.StoreExpireTime(Utilities.GetNowAsMinutes() + protection.SECURITY_PRO_OFFLINE_DELAY_MINUTES);
                    return true;
                case (IsActiveStatCodes.STAT_DEMO_DOTNET):
                    return true;
                default:
                    // Any other status is turned into text, logged and shown to the user. The
                    // callers then set mustQuit and close the form.
                    string sMsg = Utilities.GetIsActiveStatString(activeStatus);
                    Log.WarnFormat(@"CheckProValidActivation: CheckIsActiveSN returned {0} and will exit", sMsg);
                    MessageBox.Show(sMsg + " An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");
                    return false;
            }
        }

        /// <summary>
        /// This is the cloud version of the activation check. It is used both at startup and by the
        /// timer. hasWarnedExpiring is a form field, so each of its warnings is shown at most once
        /// per run, however many times the check repeats.
        /// </summary>
        private Boolean CheckOnlineValidActivation()
        {
            string sMsg;
            IsActiveStatCodes activeStatus = protection.CheckIsActiveSN();
            switch (activeStatus)
            {
                case (IsActiveStatCodes.STAT_OUTSIDE):
                    // The stored expiry is extended by the cloud offline delay. The warning below
                    // compares checked_expireMinutes against the warning threshold.
                    protection.StoreExpireTime(Utilities.GetNowAsMinutes() + protection.SECURITY_CLOUD_OFFLINE_DELAY_MINUTES);
                    if ((protection.checked_expireMinutes < protection.SECURITY_EXPIRE_WARNING_MINUTES) && (!hasWarnedExpiring))
                    {
                        hasWarnedExpiring = true;
                        MessageBox.Show("You have " + protection.checked_expireMinutes.ToString() +
                            " minutes before your time expires. Go to http://www.activation-help.example/BuyTimeHelp.asp to purchase more time.");
                    }
                    return true;
                case (IsActiveStatCodes.STAT_DEMO_DOTNET):
                    // For a demo status, MinutesUntilExpire returning exactly 0 ends the program.
                    // Any non-zero value keeps it running.
                    Int64 expireIn;
                    expireIn = protection.MinutesUntilExpire();
                    if (expireIn == 0)
                    {
                        MessageBox.Show("You need to connect to the internet to validate your registration. An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");
                        return false;
                    }
                    else
                    {
                        // This branch and the STAT_OUTSIDE branch share hasWarnedExpiring, so once
                        // either warning has been shown, neither appears again.
                        if (!hasWarnedExpiring)
                        {
                            hasWarnedExpiring = true;
                            Int64 timeLeft = 0;
                            // The time shown is the absolute value. For example, an expireIn of
                            // -90 or of 90 both pass 90 to GenClockFromMinutes.
                            if (expireIn < 0)
                            {
                                timeLeft = -expireIn;
                            }
                            else
                            {
                                timeLeft = expireIn;
                            }
                            MessageBox.Show("You have " + protection.GenClockFromMinutes(timeLeft) +
                                " to connect to the internet to validate your registration. An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.");
                        }
                        return true;
                    }
                default:
                    sMsg = Utilities.GetIsActiveStatString(activeStatus);
                    Log.WarnFormat(@"CheckOnlineValidActivation: CheckIsActiveSN returned {0} and will exit", sMsg);
                    MessageBox.Show(sMsg + " An Active Online Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");
                    return false;

            }
        }

        /// <summary>
        /// The timer is disabled for the whole check so that ticks do not pile up while an
        /// activation message box is open. It is turned back on at the end only when the form keeps
        /// running.
        /// </summary>
        private void keyProtection_Timer_Tick(object sender, EventArgs e)
        {
            this.keyProtection_Timer.Enabled = false;
            if (securityVersion == APPLICATION_VERSION.SECURITY_PRO)
            {
                // securityProDelay counts ticks, so one step is one minute. When it reaches zero
                // it is reset to the PRO cycle length. With a cycle of 5, for example, the full
                // check runs on every fifth tick.
                securityProDelay--;
                if (securityProDelay <= 0)
                {
                    securityProDelay = protection.SECURITY_PRO_ACTIVECYCLE_CHECK_MINUTES;
                    if (!CheckProValidActivation())
                    {
                        mustQuit = true;
                        Close();
                        return;
                    }
                }
            }
            else if (securityVersion == APPLICATION_VERSION.SECURITY_CLOUD)
            {
                // Cloud mode uses the same counter field, reset to the cloud cycle length instead.
                securityProDelay--;
                if (securityProDelay <= 0)
                {
                    securityProDelay = protection.SECURITY_CLOUD_ACTIVECYCLE_CHECK_MINUTES;
                    if (!CheckOnlineValidActivation())
                    {
                        mustQuit = true;
                        Close();
                        return;
                    }
                }
            }
            else
            {
                // A securityVersion other than PRO or CLOUD closes the form on the first tick.
                mustQuit = true;
                Close();
                return;
            }
            this.keyProtection_Timer.Enabled = true;

        }

        /// <summary>
        /// Method that is executed when the mouse double-clicks on an effect that belongs to templates library
        /// </summary>
        /// <param name="effectName">Name of the effect</param>
        public void TemplateEffects_DoubleClick(string effectName)
        {
            /* Check if the template is already open */
            for (int i = 0; i < this.tabList.Count; i++)
            {
                // An effect counts as already open only when both its name and its library
                // reference match. That lets an effect with the same name be open from the
                // templates and from the library at once.
                if (this.tabList[i].Name.Equals(effectName) && (tabList[i].libraryEffect == this.templateLibrary))
                {
                    return;
                }
            }

            // Otherwise, Create a new panel and continue as usual
            EffectTab_Container tabPage = new EffectTab_Container();
            tabPage.Name = effectName;
            tabPage.Dock = DockStyle.Fill;
            tabPage.Size = new System.Drawing.Size(400, 300);
            // Every tab shares the form's single tree-structure viewer and its single
            // misc-properties viewer. The tab's physical-structure viewer reports changes through
            // RefreshEffect_Delegate.
            tabPage.treeStructure = this.effectTreeStructure_Viewer;
            tabPage.physicalStructure_Viewer.refreshEffect = new Component_Delegates.PropertyChangeDelegate(RefreshEffect_Delegate);
            tabPage.physicalStructure_Viewer.miscProperties = this.miscProperties_Viewer;
            tabPage.ShowEffect(effectName, templateLibrary);

            // The "templates." prefix is ten characters long, which matches Substring(10) in
            // OpenedEffects_SelectedTabChanged. The close, save and restore handlers use
            // StartsWith("template") to pick templateLibrary.
            UltraTab mainTab = this.OpenedEffects.Tabs.Add("templates." + effectName, effectName);
            mainTab.TabPage.ContextMenuStrip = new ContextMenuStrip();
            mainTab.TabPage.Controls.Add(tabPage);

            // Selecting the tab can raise SelectedTabChanged. That handler looks the shell up in
            // the library, not in tabList, so it works even though the tab is added to tabList
            // only on the next line.
            this.OpenedEffects.SelectedTab = mainTab;

            // We have to add this tab to the list of tabs
            tabList.Add(tabPage);

            // The effect-library list is redrawn after a template is opened.
            this.libraryEffects_Container.ShowListOfEffects();

            // Backup the shell to ensure restoring option
            tabPage.CreateShellBackup();


            // to know that a modification has been done
            this.modifiedLibrary = true;
        }

        /// <summary>
        /// Method that is executed when the mouse double-clicks on an effect
        /// </summary>
        /// <param name="effectName">Name of the effect</param>
        public void LibraryEffects_DoubleClick(string effectName)
        {
            /* Check if the effect is already open */
            for (int i = 0; i < this.tabList.Count; i++)
            {
                // This is the same duplicate check as for templates, matched against
                // effectsLibrary.
                if (this.tabList[i].Name.Equals(effectName) && (tabList[i].libraryEffect == this.effectsLibrary))
                {
                    return;
                }
            }

            // Otherwise, Create a new panel and continue as usual
            EffectTab_Container tabPage = new EffectTab_Container();
            tabPage.Name = effectName;
            tabPage.Dock = DockStyle.Fill;
            tabPage.Size = new System.Drawing.Size(400, 300);
            tabPage.treeStructure = this.effectTreeStructure_Viewer;
            // The wiring matches TemplateEffects_DoubleClick, with effectsLibrary as the source of
            // the shell.
            tabPage.physicalStructure_Viewer.refreshEffect = new Component_Delegates.PropertyChangeDelegate(RefreshEffect_Delegate);
            tabPage.physicalStructure_Viewer.miscProperties = this.miscProperties_Viewer;
            tabPage.ShowEffect(effectName, effectsLibrary);

            tabList.Add(tabPage); // to deal with duplicate effects in templates and library

            // The "effects." prefix is eight characters long, which matches Substring(8) in
            // OpenedEffects_SelectedTabChanged.
            UltraTab mainTab = this.OpenedEffects.Tabs.Add("effects." + effectName, effectName);
            mainTab.TabPage.ContextMenuStrip = new ContextMenuStrip();
            mainTab.TabPage.Controls.Add(tabPage);

            this.OpenedEffects.SelectedTab = mainTab;

            // Backup the shell to ensure restoring option
            tabPage.CreateShellBackup();

            // The tab's labels are set from resource strings after the effect is shown.
            tabPage.physicalStructure_Viewer.label_PhysicalStructure.Text = ToolFunctions.GetResourceMessage("MainForm_OpenedEffects_PhysicalStructure");
            tabPage.physicalStructure_Viewer.NumberOfLevels_label.Text = ToolFunctions.GetResourceMessage("MainForm_OpenedEffects_NumberOfLevels");
        
        }

        /// <summary>
        /// Method that is executed when the mouse has clicked on a component
        /// </summary>
        /// <param name="panel">Panel to delete / remove the highlighted component</param>
        public void SelectionPanelDelegate(PanelType panel)
        {
            // The argument names the panel whose selection should be cleared. The default and
            // opened-effects panels have nothing to clear, and any value not listed is ignored.
            if (panel == PanelType.PANEL_DEFAULT)
            {
                return;
            }
            else if (panel == PanelType.PANEL_OPENEDEFFECTS)
            {
                return;
            }
            else if (panel == PanelType.PANEL_BASICPARTICLES)
            {
                this.basicParticles_Container.DeselectParticles();
            }
            else if (panel == PanelType.PANEL_LIBRARYEFFECTS)
            {
                this.libraryEffects_Container.DeselectEffects();
            }
            else if (panel == PanelType.PANEL_TEMPLATEEFFECTS)
            {
                this.templateEffects_Container.DeselectEffects();
            }
        }

        /// <summary>
        /// Method that is already no being used
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void templatePhysicalStructure_Viewer_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Method that is used when the user has requested to close a panel
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void ultraDockManager1_AfterPaneButtonClick(object sender, PaneButtonEventArgs e)
        {
            // When a dock pane is closed, the toolbar state button for that pane is unchecked,
            // keeping the show/hide toggles in step with what is visible. Each pane key is checked
            // against all eight names in turn, and an unknown key changes nothing.
            if (e.Button == PaneButton.Close)
            {
                string subObjectName = e.Pane.Key;
                if (subObjectName.Equals("Templates"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Templates Panel"];
                    sbt.Checked = false;
                }
                if (subObjectName.Equals("EffectLibrary"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Effect Library Panel"];
                    sbt.Checked = false;
                }
                if (subObjectName.Equals("OpenedEffects"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Opened Effects"];
                    sbt.Checked = false;
                }
                if (subObjectName.Equals("BasicParticles"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Basic Particles"];
                    sbt.Checked = false;
                }
                if (subObjectName.Equals("Components"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Components"];
                    sbt.Checked = false;
                }
                if (subObjectName.Equals("TreeStructure"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Tree Structure"];
                    sbt.Checked = false;
                }
                if (subObjectName.Equals("Colors"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Colors"];
                    sbt.Checked = false;
                }
                if (subObjectName.Equals("Properties"))
                {
                    StateButtonTool sbt = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Properties"];
                    sbt.Checked = false;
                }
            }
        }

        /// <summary>
        /// Method that updates the title of the form with the path of the current library
        /// </summary>
        public void ChangeTitleForm()
        {
            // Without a library path, the title shows only the resource title. Otherwise the path
            // is appended after " - ".
            if (ToolFunctions.pathLibrary == null)
            {
                this.Text = ToolFunctions.GetResourceMessage("MainForm_Title");
                return;
            }
            this.Text = ToolFunctions.GetResourceMessage("MainForm_Title") + " - " + ToolFunctions.pathLibrary;
        }

        /// <summary>
        /// Method executed when the Form is closing
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Used to cancel the closing</param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CreateNewLibrary deals with an unsaved effect library and, if it succeeds, clears
            // the library and closes all tabs. Only after that is the user asked about the
            // template library.
            if (this.CreateNewLibrary())
            {
                e.Cancel = false;
                if (this.modifiedTemplates)
                {
                    // The template prompt offers only Yes or No, so it cannot cancel the close.
                    // "No" throws the template edits away.
                    DialogResult answer = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_TemplateLibraryModified"), ToolFunctions.GetResourceMessage("MessageBox_Title"),
                            MessageBoxButtons.YesNo);
                    if (answer == DialogResult.Yes)
                    {
                        string appFolder = Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";
                        // Templates are saved to the APPDATA path that Form1_Load loads first on
                        // the next start.
                        this.templateLibrary.Save(appFolder + @"\TemplatesLibrary.lib");
                    }
                }
            }
            else
            {
                // When the save prompt was cancelled, the close is still allowed if a license
                // check asked to quit. modifiedLibrary is cleared in that case.
                if (this.mustQuit)
                {
                    this.modifiedLibrary = false;
                    e.Cancel = false;
                    return;
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Method that is used to load a .layout file (known as a layout, an xml, or an specific data interchange format)
        /// </summary>
        /// <param name="filename">Path and name of the file to load</param>
        public void LoadLayoutFile(string filename) 
        {
            // Both managers read from one stream, the dock manager first and then the toolbars.
            // This must match the write order in SaveLayoutFile. FileMode.Open throws if the file
            // does not exist.
            FileStream fs = new FileStream(filename, FileMode.Open);
            try
            {
                this.ultraDockManager1.LoadFromBinary(fs);
                this.ultraToolbarsManager1.LoadFromBinary(fs);
            }
            finally
            {
                fs.Close();
            }
            // After loading, each split container's second panel is collapsed or shown to match
            // the checked state of its toolbar button. A null lookup leaves that split container
            // as it was.
            StateButtonTool sbTool;
            sbTool = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Effect Library Physical Structure"];
            if (sbTool != null)
            {
                this.splitContainer6.Panel2Collapsed = !sbTool.Checked;
            }
            sbTool = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Effect Library Components"];
            if (sbTool != null)
            {
                this.splitContainer5.Panel2Collapsed = !sbTool.Checked;
            }
            sbTool = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Effect Library Effect Properties"];
            if (sbTool != null)
            {
                this.splitContainer4.Panel2Collapsed = !sbTool.Checked;
            }
            sbTool = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Template Physical Structure"];
            if (sbTool != null)
            {
                this.splitContainer3.Panel2Collapsed = !sbTool.Checked;
            }
            sbTool = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Template Components"];
            if (sbTool != null)
            {
                this.splitContainer2.Panel2Collapsed = !sbTool.Checked;
            }
            sbTool = (StateButtonTool)this.ultraToolbarsManager1.Tools["Show / Hide Template Effect Properties"];
            if (sbTool != null)
            {
                this.splitContainer1.Panel2Collapsed = !sbTool.Checked;
            }
        }

        /// <summary>
        /// Method that is used to save a .layout file (known as a layout, an xml, or an specific data interchange format)
        /// </summary>
        /// <param name="filename">Path and name of the file to save</param>
        public void SaveLayoutFile(string filename)
        {
            // FileMode.Create replaces any existing file. The dock manager is written before the
            // toolbars, the order LoadLayoutFile reads them back in.
            FileStream fs = new FileStream(filename, FileMode.Create);
            try
            {
                this.ultraDockManager1.SaveAsBinary(fs);
                this.ultraToolbarsManager1.SaveAsBinary(fs, true);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Method that closes the currently opened tab
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The effect name is everything after the first dot of the tab key. For example,
            // "effects.Rain" gives "Rain" and "templates.Rain" gives "Rain".
            string objName = this.OpenedEffects.SelectedTab.Key;
            objName = objName.Substring(objName.IndexOf(".") + 1);

            VSDSupport.EffectLibrary library;
            // StartsWith("template") matches the "templates." keys. Any other key is treated as
            // belonging to the effect library.
            if (this.OpenedEffects.SelectedTab.Key.StartsWith("template"))
            {
                library = this.templateLibrary;
            }
            else
            {
                library = this.effectsLibrary;
            }

            for (int i = 0; i < this.tabList.Count; i++)
            {
                // The tab is found by the same name-and-library pair used when it was opened. If
                // there is no match, nothing happens.
                if (tabList[i].Name.Equals(objName) && (tabList[i].libraryEffect == library))
                {
                    //Recovering Backup
                    VSDSupport.Shell backup = this.tabList[i].backupShell;

                    // The shared tree and properties viewers are cleared because they were showing
                    // this tab's shell.
                    this.effectTreeStructure_Viewer.Clear_TreeStructure();
                    this.miscProperties_Viewer.Clear_MiscProperties();

                    this.tabList[i].DeinitializeTestViewer();

                    this.tabList.RemoveAt(i);
                    this.OpenedEffects.Tabs.Remove(this.OpenedEffects.SelectedTab);

                    //Put the original Shell instead of the one that contains the modifications
                    for (int j = 0; j < library.ShellLibrary.GetShellCount(); j++)
                    {
                        if (library.ShellLibrary.GetShell(j).Name.Equals(objName))
                        {
                            library.ShellLibrary.SetShell(j, backup);
                            break;
                        }
                    }
                    return;
                }
            }
        }


        /// <summary>
        /// Method that saves the currently opened tab
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string objName = this.OpenedEffects.SelectedTab.Key;
            objName = objName.Substring(objName.IndexOf(".") + 1);

            VSDSupport.EffectLibrary library;
            if (this.OpenedEffects.SelectedTab.Key.StartsWith("template"))
            {
                library = this.templateLibrary;
            }
            else
            {
                library = this.effectsLibrary;
            }

            for (int i = 0; i < this.tabList.Count; i++)
            {
                if (tabList[i].Name.Equals(objName) && (tabList[i].libraryEffect == library))
                {
                    // Saving makes the current shell the new backup, so a later Close or Restore
                    // returns to this point. The caption is reset to the bare effect name.
                    tabList[i].CreateShellBackup();
                    this.OpenedEffects.SelectedTab.Text = objName;
                    return;
                }
            }
        }

        /// <summary>
        /// Method that saves and then closes the currently opened tab
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>>
        private void saveAndCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string objName = this.OpenedEffects.SelectedTab.Key;
            objName = objName.Substring(objName.IndexOf(".") + 1);

            VSDSupport.EffectLibrary library;
            if (this.OpenedEffects.SelectedTab.Key.StartsWith("template"))
            {
                library = this.templateLibrary;
            }
            else
            {
                library = this.effectsLibrary;
            }

            for (int i = 0; i < this.tabList.Count; i++)
            {
                // This removes the tab the same way as Close but does not put the backup back, so
                // the edits stay in the library.
                if (tabList[i].Name.Equals(objName) && (tabList[i].libraryEffect == library))
                {
                    this.effectTreeStructure_Viewer.Clear_TreeStructure();
                    this.miscProperties_Viewer.Clear_MiscProperties();

                    this.tabList[i].DeinitializeTestViewer();

                    this.tabList.RemoveAt(i);
                    this.OpenedEffects.Tabs.Remove(this.OpenedEffects.SelectedTab);
                    return;
                }
            }
        }

        /// <summary>
        /// Method that restores a currently opened tab by using its backup
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string objName = this.OpenedEffects.SelectedTab.Key;
            objName = objName.Substring(objName.IndexOf(".") + 1);

            VSDSupport.EffectLibrary library;
            if (this.OpenedEffects.SelectedTab.Key.StartsWith("template"))
            {
                library = this.templateLibrary;
            }
            else
            {
                library = this.effectsLibrary;
            }

            for (int i = 0; i < this.tabList.Count; i++)
            {
                if (tabList[i].Name.Equals(objName) && (tabList[i].libraryEffect == library))
                {
                    // Restore puts the backup into the library and makes it the active shell. The
                    // tab and the shared viewers are then rebuilt from it, and the tab stays open.
                    VSDSupport.Shell backup = this.tabList[i].backupShell;

                    //Put the original Shell instead of the one that contains the modifications
                    for (int j = 0; j < library.ShellLibrary.GetShellCount(); j++)
                    {
                        if (library.ShellLibrary.GetShell(j).Name.Equals(objName))
                        {
                            library.ShellLibrary.SetShell(j, backup);
                            ToolFunctions.activeShell = backup;
                            break;
                        }
                    }
                    // The tab reloads the effect by name from the library, which now holds the
                    // backup.
                    tabList[i].ShowEffect(objName, library);

                    this.effectTreeStructure_Viewer.ShowTreeStructure(backup);
                    this.miscProperties_Viewer.Clear_MiscProperties();
                    // Properties are shown for layer 0 of the restored shell, the same layer
                    // OpenedEffects_SelectedTabChanged shows.
                    this.miscProperties_Viewer.ShowLayerProperties(backup.GetLayer(0), backup, true);

                    this.OpenedEffects.SelectedTab.Text = objName;
                    return;
                }
            }
        }

        private void OpenedEffects_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // A null tab, with no tab selected, leaves the viewers as they are.
            if (e.Tab != null)
            {
                string name;
                VSDSupport.EffectLibrary library;
                if (e.Tab.Key.StartsWith("templates."))
                {
                    library = this.templateLibrary;
                    // Substring(10) removes the "templates." prefix and Substring(8) removes
                    // "effects.". For example, "effects.Rain" gives "Rain".
                    name = e.Tab.Key.Substring(10);
                }
                else
                {
                    library = this.effectsLibrary;
                    name = e.Tab.Key.Substring(8);
                }
                VSDSupport.Shell effect = library.ShellLibrary.GetShell(name);
                // If the library has no shell with that name, the viewers are not updated.
                if (effect != null)
                {
                    this.effectTreeStructure_Viewer.ShowTreeStructure(effect);
                    this.miscProperties_Viewer.Clear_MiscProperties();
                    this.miscProperties_Viewer.ShowLayerProperties(effect.GetLayer(0), effect, true);
                    // The read-only setting comes from the shell's "template" category, which
                    // Form1_Load gives to every template. It is applied after the properties have
                    // been shown.
                    if (effect.GetInformationValue("category").Equals("template"))
                    {
                        this.miscProperties_Viewer.SetReadOnly();
                    }
                    // The color panel and the active shell are switched to the selected effect, so
                    // later edits apply to it.
                    ToolFunctions.colorPanel.colorString = effect.GetColorString();
                    ToolFunctions.colorPanel.DrawColorString();
                    ToolFunctions.activeShell = effect;
                }
            }
        }
    }
}
