/*
 * Dispatches every toolbar and menu command of the main form from one click handler, branching on
 * the string key of the clicked tool. The branches work on the shared state of the form: the open
 * effect library and template library, the modified flags, the recent-files list, the undo stack
 * and the docked viewers and tabs. Most editing branches follow one order: clone the shell or
 * particle mix, change the live object, record the before and after copies on the undo stack, then
 * set the modified flag and redraw the affected views. Library open, save and history branches
 * also keep the recent-files list and its config file under the APPDATA ShowDirector folder up to
 * date.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using AxXtremePropertyGrid;
using XtremePropertyGrid;

using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using FX_Generator_Components;
using LicenseValidator;
using log4net;
using VSDSupport;

namespace FX_Generator
{
	public partial class Form1 : Form
	{
		#region Events
		/// <summary>
		/// Every branch is a separate if rather than an else-if chain, so each branch tests the key
		/// on its own and the key alone decides which runs. A return inside any branch leaves the
		/// whole handler at once. Several keys share a body; for example "Cut" and "Button_Cut"
		/// both call CutLayer, and both spellings of "Add Effect to Effect(s) Manager" add the same
		/// row.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			#region Effect Library Menus

			// NEW LIBRARY
			if (e.Tool.Key == "New Library")
			{
				// The same view refresh sequence follows every library reset here, so each panel
				// shows the now empty library instead of stale data from the one just replaced.
				this.CreateNewLibrary();
				this.libraryEffects_Container.ShowListOfEffects();
				this.miscComponents.ShowParticleMixes();
				this.effectTreeStructure_Viewer.Clear_TreeStructure();
				this.miscProperties_Viewer.Clear_MiscProperties();
				this.ChangeTitleForm();
			}

			// OPEN LIBRARY
			if (e.Tool.Key == "Open Library")
			{
				// The dialog is shown before anything is reset, so cancelling it leaves the
				// current library and views untouched.
				OpenFileDialog effectsLibraryFileDialog = new OpenFileDialog();
				effectsLibraryFileDialog.Filter = "FX Generator Libraries (*.lib)|*.lib";
				DialogResult response = effectsLibraryFileDialog.ShowDialog();

				// The && short-circuits, so CreateNewLibrary is called only after the user
				// confirms a file, and loading goes ahead only when it reports true.
				if ((response == DialogResult.OK) && (this.CreateNewLibrary() == true))

				{
					// On a failed load the library has already been reset, so the views are still
					// refreshed to match that reset state before returning, and pathLibrary keeps
					// its previous value.
					if(!this.effectsLibrary.Load(effectsLibraryFileDialog.FileName))
					{
						MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_EffectLibraryNotValid"));
						this.libraryEffects_Container.ShowListOfEffects();
						this.miscComponents.ShowParticleMixes();
						this.effectTreeStructure_Viewer.Clear_TreeStructure();
						this.miscProperties_Viewer.Clear_MiscProperties();
						this.ChangeTitleForm();
						return;
					}
					
					// Snapshots are refreshed before the path is stored; the boolean this returns
					// is not used in this branch, so opening never marks the library as modified.
					this.RefreshEffectLibrarySnapshots(this.effectsLibrary,true);

					// pathLibrary is set only after a successful load, so a later plain Save
					// writes back to this file without asking.
					ToolFunctions.pathLibrary = effectsLibraryFileDialog.FileName;
					this.libraryEffects_Container.ShowListOfEffects();

					recentFiles.AddItem(ToolFunctions.pathLibrary);

					// The config folder is built from the APPDATA environment variable; saving the
					// recent-files list right after adding the entry keeps the FXGen.cfg file in
					// step with the menu that UpdateListRecentFiles rebuilds.
					string configDir = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
					recentFiles.Save(configDir + "\\FXGen.cfg");
					this.UpdateListRecentFiles();

					this.miscComponents.ShowParticleMixes();
					this.effectTreeStructure_Viewer.Clear_TreeStructure();
					this.miscProperties_Viewer.Clear_MiscProperties();
					this.ChangeTitleForm();
				}
			}

			// SAVE LIBRARY
			if ((e.Tool.Key == "Save Library") && (modifiedLibrary == true))
			{
				
				// Save runs only while modifiedLibrary is true. With a known path it writes
				// straight to it; with no path yet it falls through to a Save dialog like Save As.
				if (ToolFunctions.pathLibrary != null)
				{
					// If the save fails the handler returns at once, leaving modifiedLibrary true
					// and the recent-files list unchanged so the library still counts as unsaved.
					if (!this.EffectsLibSafeSave(ToolFunctions.pathLibrary))
						return;

					modifiedLibrary = false;
					recentFiles.AddItem(ToolFunctions.pathLibrary);

					string configDir = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
					recentFiles.Save(configDir + "\\FXGen.cfg");
					this.UpdateListRecentFiles();

					this.ChangeTitleForm();
				}
				else
				{
					// pathLibrary is updated from the dialog before the save is tried, so even a
					// failed save leaves the new path as the target of the next plain Save.
					SaveFileDialog effectsLibraryFileDialog = new SaveFileDialog();
					effectsLibraryFileDialog.Filter = "FX Generator Libraries (*.lib)|*.lib";
					DialogResult response = effectsLibraryFileDialog.ShowDialog();

					if (response == DialogResult.OK)
					{
						ToolFunctions.pathLibrary = effectsLibraryFileDialog.FileName;
						if (!this.EffectsLibSafeSave(ToolFunctions.pathLibrary))
							return;
						modifiedLibrary = false;
						recentFiles.AddItem(ToolFunctions.pathLibrary);

						string configDir = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
						recentFiles.Save(configDir + "\\FXGen.cfg");
						this.UpdateListRecentFiles();
						this.ChangeTitleForm();
					}
					else
					{ return; }
				}
			}

			// SAVE LIBRARY AS
			if (e.Tool.Key == "Save Library As")
			{
				// Save As runs whether or not the library is modified, and it always prompts for a
				// target, which then becomes pathLibrary for later saves.
				SaveFileDialog effectsLibraryFileDialog = new SaveFileDialog();
				effectsLibraryFileDialog.Filter = "FX Generator Libraries (*.lib)|*.lib";
				DialogResult response = effectsLibraryFileDialog.ShowDialog();

				if (response == DialogResult.OK)
				{
					ToolFunctions.pathLibrary = effectsLibraryFileDialog.FileName;
					if (!this.EffectsLibSafeSave(ToolFunctions.pathLibrary))
						return;
					modifiedLibrary = false;

					recentFiles.AddItem(ToolFunctions.pathLibrary);
					string configDir = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
					recentFiles.Save(configDir + "\\FXGen.cfg");
					this.UpdateListRecentFiles();

					this.ChangeTitleForm();
				}
			}

			// IMPORT LIBRARY
			if (e.Tool.Key == "Import Library")
			{
				// Import merges a second library into the open one instead of replacing it, so the
				// current path and recent-files list are left alone.
				OpenFileDialog effectsLibraryFileDialog = new OpenFileDialog();
				effectsLibraryFileDialog.Filter = "FX Generator Libraries (*.lib)|*.lib";
				DialogResult response = effectsLibraryFileDialog.ShowDialog();

				if (response == DialogResult.OK)
				{
					// The imported file is loaded into a separate EffectLibrary; on failure the
					// open library has not been touched.
					EffectLibrary importedLibrary = new EffectLibrary();
					if(!importedLibrary.Load(effectsLibraryFileDialog.FileName))
					{
						MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_EffectLibraryNotValid"));
						return;
					}
					// Add Shells
					for (int index = 0; index < importedLibrary.ShellLibrary.GetShellCount(); index++)
					{
						Shell newShell = importedLibrary.ShellLibrary.GetShell(index);
						// Each imported shell is renamed against the current library before it is
						// added, so a name clash yields a new unique name instead of a duplicate
						// entry.
						newShell.Name = ShellFunctions.ChooseUniqueEffectName(this.effectsLibrary, newShell.Name);
						this.effectsLibrary.ShellLibrary.AddShell(newShell);
					}
					// Add Particle Mixes
					for(int index = 0; index < importedLibrary.CustomParticleCount; index++)
					{
						CustomParticle newParticle = importedLibrary.get_CustomParticles(index);
						// Particle mixes get the same treatment through the particle-specific name
						// chooser, against the current library's existing mix names.
						newParticle.name = ShellFunctions.ChooseUniqueParticleName(this.effectsLibrary, newParticle.name);
						this.effectsLibrary.AddCustomParticle(newParticle);
					}
					this.libraryEffects_Container.ShowListOfEffects();
					this.miscComponents.ShowParticleMixes();
					this.modifiedLibrary = true;
				}
			}

			// CLOSE LIBRARY
			if (e.Tool.Key == "Close Library")
			{
				// Close reuses CreateNewLibrary; its result is ignored here and the views are
				// cleared whatever it returns.
				this.CreateNewLibrary();
				this.libraryEffects_Container.ShowListOfEffects();
				this.ChangeTitleForm();
				this.miscComponents.ShowParticleMixes();
				this.effectTreeStructure_Viewer.Clear_TreeStructure();
				this.miscProperties_Viewer.Clear_MiscProperties();
			}
			
			// QUIT
			if (e.Tool.Key == "Quit")
			{
				this.Close();
			}

			// LIBRARY HISTORY
			for (int index = 0; index < 10; index++)
			{
				// History menu items have the keys "0" to "9", matching indexes into recentFiles;
				// the break stops the search after the first match whether or not that file could
				// be opened.
				if (e.Tool.Key == index.ToString())
				{
					// A missing file skips the reset entirely, so the current library stays open;
					// CreateNewLibrary is only reached for a file that exists.
					if (File.Exists(this.recentFiles[index]) && this.CreateNewLibrary())
					{
						if(!this.effectsLibrary.Load(this.recentFiles[index]))
						{
							MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_EffectLibraryNotValid"));
							this.libraryEffects_Container.ShowListOfEffects();
							this.miscComponents.ShowParticleMixes();
							this.effectTreeStructure_Viewer.Clear_TreeStructure();
							this.miscProperties_Viewer.Clear_MiscProperties();
							this.ChangeTitleForm();
							return;
						}
						
						// Unlike Open Library, this path marks the library modified when the
						// snapshot refresh returns true, so regenerated snapshots count as unsaved
						// changes.
						if (this.RefreshEffectLibrarySnapshots(this.effectsLibrary,true) == true)
						{ this.modifiedLibrary = true; }
					
						// The library path is taken from the history entry, not re-added to the
						// recent list, so the list order is not changed by opening from it.
						ToolFunctions.pathLibrary = this.recentFiles[index];
						this.ChangeTitleForm();
						this.libraryEffects_Container.ShowListOfEffects();
						this.miscComponents.ShowParticleMixes();
						this.effectTreeStructure_Viewer.Clear_TreeStructure();
						this.miscProperties_Viewer.Clear_MiscProperties();
					}
					break;
				}
			}

			if (e.Tool.Key == "ButtonCamera")
			{ ToolFunctions.selectedTool = ToolFunctions.ToolType.CAMERA; }

			#endregion

			#region Templates Menus

			// ADD LAYER
			if (e.Tool.Key == "Button_AddLayer")
			{ this.contextMenuStrip_AddLayer.Show(MousePosition.X,MousePosition.Y); }

			// LOAD LAYOUT
			if (e.Tool.Key == "Load Layout")
			{
				OpenFileDialog loadLayoutFileDialog = new OpenFileDialog();
				loadLayoutFileDialog.Filter = "FX Generator layout files (*.layout)|*.layout";
				DialogResult response = loadLayoutFileDialog.ShowDialog();

				if (response == DialogResult.OK)
				{
					// Load the layout
					this.LoadLayoutFile(loadLayoutFileDialog.FileName);
				}
			}

			// SAVE LAYOUT
			if (e.Tool.Key == "Save Layout")
			{
				SaveFileDialog saveLayoutFileDialog = new SaveFileDialog();
				saveLayoutFileDialog.Filter = "FX Generator layout files (*.layout)|*.layout";
				DialogResult response = saveLayoutFileDialog.ShowDialog();

				if (response == DialogResult.OK)
				{
					// Save the layout
					this.SaveLayoutFile(saveLayoutFileDialog.FileName);
				}
			}

			// SAVE LAYOUT AS DEFAULT
			if (e.Tool.Key == "Save Layout As Default")
			{
				// Save the default layout
				string configDir = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
				// The default layout is written to FxGen.layout in the same APPDATA ShowDirector
				// folder that holds the recent-files config.
				this.SaveLayoutFile(configDir + "\\FxGen.layout");
			}

			// SHOW / HIDE TEMPLATE PHYSICAL STRUCTURE
			if (e.Tool.Key == "Show / Hide Template Physical Structure")
			{
				// The cast assumes this tool is a StateButtonTool; its Checked state after the
				// click decides visibility, so a checked button shows the panel by collapsing
				// nothing and an unchecked one collapses Panel2.
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				this.splitContainer3.Panel2Collapsed = !stateButton.Checked;
			}

			// SHOW / HIDE TEMPLATE EFFECT COMPONENTS
			if (e.Tool.Key == "Show / Hide Template Components")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				this.splitContainer2.Panel2Collapsed = !stateButton.Checked;
			}

			// SHOW / HIDE TEMPLATE EFFECT PROPERTIES
			if (e.Tool.Key == "Show / Hide Template Effect Properties")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				this.splitContainer1.Panel2Collapsed = !stateButton.Checked;
			}

			// SHOW / HIDE TEMPLATES PANEL
			if (e.Tool.Key == "Show / Hide Templates Panel")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				// Docked panes are looked up by key in the dock manager and shown or closed to
				// match the button's checked state.
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["Templates"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["Templates"].Close(); }
			}

			#endregion 
		
			#region Effect Library Menus

			// SHOW / HIDE EFFECT LIBRARY PHYSICAL STRUCTURE
			if (e.Tool.Key == "Show / Hide Effect Library Physical Structure")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				this.splitContainer6.Panel2Collapsed = !stateButton.Checked;
			}

			// SHOW / HIDE EFFECT LIBRARY EFFECT COMPONENTS
			if (e.Tool.Key == "Show / Hide Effect Library Components")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				this.splitContainer5.Panel2Collapsed = !stateButton.Checked;
			}

			// SHOW / HIDE EFFECT LIBRARY EFFECT PROPERTIES
			if (e.Tool.Key == "Show / Hide Effect Library Effect Properties")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				this.splitContainer4.Panel2Collapsed = !stateButton.Checked;
			}

			// SHOW / HIDE EFFECT LIBRARY PANEL
			if (e.Tool.Key == "Show / Hide Effect Library Panel")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["EffectLibrary"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["EffectLibrary"].Close(); }
			}

			// SHOW / HIDE OPENED EFFECTS
			if (e.Tool.Key == "Show / Hide Opened Effects")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["OpenedEffects"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["OpenedEffects"].Close(); }
			}

			// SHOW / HIDE BASIC PARTICLES
			if (e.Tool.Key == "Show / Hide Basic Particles")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["BasicParticles"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["BasicParticles"].Close(); }
			}

			// SHOW / HIDE COMPONENTS
			if (e.Tool.Key == "Show / Hide Components")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["Components"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["Components"].Close(); }
			}

			// SHOW / HIDE TREE STRUCTURE
			if (e.Tool.Key == "Show / Hide Tree Structure")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["TreeStructure"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["TreeStructure"].Close(); }
			}

			// SHOW / HIDE COLORS
			if (e.Tool.Key == "Show / Hide Colors")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				// Here the button's state is overwritten from the panel's visibility instead of
				// being trusted: a visible panel unchecks the button and hides, a hidden one
				// checks it and shows, so the two cannot drift apart.
				stateButton.Checked = !ToolFunctions.colorPanel.Visible;
				if (stateButton.Checked == true)
				{ ToolFunctions.colorPanel.Show(this); }
				else
				{ ToolFunctions.colorPanel.Hide(); }
			}

			// SHOW / HIDE PROPERTIES
			if (e.Tool.Key == "Show / Hide Properties")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["Properties"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["Properties"].Close(); }
			}

			// SHOW / HIDE EFFECTS MANAGER
			if (e.Tool.Key == "Show / Hide Effect Manager")
			{
				StateButtonTool stateButton = (StateButtonTool) e.Tool;
				if (stateButton.Checked == true)
				{ this.ultraDockManager1.ControlPanes["EffectManager"].Show(); }
				else
				{ this.ultraDockManager1.ControlPanes["EffectManager"].Close(); }
			}

			// NEW EFFECT
			if (e.Tool.Key == "New Effect")
			{
				// New effects start as "noname"; the loop below looks for the first free name in
				// the library.
				Shell newEffect = new Shell();
				newEffect.Name = "noname";
				// Suffixes start at 1. With "noname" and "noname1" both taken, the loop tries
				// "noname", then "noname1", then "noname2", which is free and gets added.
				int index = 1;
				UndoRedoRecord sampleUndo = new UndoRedoRecord();
				UndoRedoRecord sampleRedo = new UndoRedoRecord();

				while (true)
				{
					if (this.effectsLibrary.ShellLibrary.GetShell(newEffect.Name) == null)
					{
						this.effectsLibrary.ShellLibrary.AddShell(newEffect);
						this.libraryEffects_Container.ShowListOfEffects();
						modifiedLibrary = true;
						break;
					}
					newEffect.Name = "noname" + index; index++;
				}

				// Undo / Redo
					sampleUndo.nameShellUndo = newEffect.Name;
					// The undo record holds a clone of the new shell as shellAfter and null as
					// shellBefore, the reverse of the deletion record further down; the redo
					// record passed alongside is left empty.
					sampleUndo.nameShellRedo = newEffect.Name;
					sampleUndo.shellAfter    = newEffect.CloneShell();
					sampleUndo.shellBefore   = null;
					stack.InsertRecord(sampleUndo, sampleRedo);
			}

			// RENAME EFFECT
			if (e.Tool.Key == "Rename Effect")
			{
				// Renaming starts an in-place label edit on the selected list item; nothing is
				// renamed until that edit ends.
				if (this.libraryEffects_Container.selectedEffect != null)
				{this.libraryEffects_Container.selectedEffect.BeginEdit();}
			}

			// DELETE EFFECT
			if (e.Tool.Key == "Delete Effect")
			{
				// Delete acts only on the effect selected in the library list and asks for
				// confirmation, with the effect name appended to the resource message.
				if (this.libraryEffects_Container.selectedEffect != null)
				{
					// Confirm the action
					DialogResult response = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_EffectRemove") +
						this.libraryEffects_Container.selectedEffect.Text + "?",
						ToolFunctions.GetResourceMessage("MessageBox_Title"),
						MessageBoxButtons.YesNo);

					if (response == DialogResult.Yes)
					{
						// Undo / Redo
						UndoRedoRecord sampleUndo = new UndoRedoRecord();
						UndoRedoRecord sampleRedo = new UndoRedoRecord();

						// Check if this effect is being edited
						for (int index = 0; index < this.OpenedEffects.Tabs.Count; index++)
						{
							// Opened tabs for library effects use the key "effects." plus the
							// effect name, so this finds a tab editing the effect about to be
							// deleted.
							if (this.OpenedEffects.Tabs[index].Key.Equals("effects." + this.libraryEffects_Container.selectedEffect.Text))
							{
								// The tab page's control is looked up by the effect name and cast
								// to EffectTab_Container.
								EffectTab_Container tabEffect = (EffectTab_Container)this.OpenedEffects.Tabs[index].TabPage.Controls[this.libraryEffects_Container.selectedEffect.Text];

								// The tab is closed only if it edits this library and not the
								// template library, which may hold an effect of the same name.
								if (tabEffect.libraryEffect == this.effectsLibrary)
								{
									tabEffect.DeinitializeTestViewer();
									this.tabList.Remove(tabEffect);
									this.OpenedEffects.Tabs.RemoveAt(index);

									// The tree and property viewers are cleared only when they are
									// showing the shell of the tab being closed; the shell is
									// looked up before deletion, so it still exists here.
									if (tabEffect.libraryEffect.ShellLibrary.GetShell(tabEffect.nameEffect) == this.effectTreeStructure_Viewer.currentShell)
									{
										this.effectTreeStructure_Viewer.Clear_TreeStructure();
										this.miscProperties_Viewer.Clear_MiscProperties();
									}
									break;
								}
							}
						}

						// Undo / Redo
				    	sampleUndo.nameShellUndo = this.libraryEffects_Container.selectedEffect.Text;
						sampleUndo.nameShellRedo = this.libraryEffects_Container.selectedEffect.Text;
						// The shell is cloned into shellBefore before DeleteShell runs, because
						// afterwards the lookup would find nothing to copy.
						sampleUndo.shellBefore   = this.effectsLibrary.ShellLibrary.GetShell(this.libraryEffects_Container.selectedEffect.Text).CloneShell();
						sampleUndo.shellAfter    = null;
						stack.InsertRecord(sampleUndo, sampleRedo);

						// Effect deletion
						this.effectsLibrary.ShellLibrary.DeleteShell(this.libraryEffects_Container.selectedEffect.Text);
						// After deletion the list is redrawn and the library-side structure,
						// component and property viewers are cleared, since they may show the
						// removed effect.
						this.libraryEffects_Container.ShowListOfEffects();
						this.libraryPhysicalStructure_Viewer.Clear_PhysicalStructure();
						this.libraryEffectComponents_Container.Clear_EffectComponents();
						this.libraryEffectProperties_Viewer.Clear_EffectProperties();
						modifiedLibrary = true;
					}
				}
			}

			// DUPLICATE EFFECT
			if (e.Tool.Key == "Duplicate Effect")
			{
				if (this.libraryEffects_Container.selectedEffect != null)
				{
					// Undo / Redo
					UndoRedoRecord sampleUndo = new UndoRedoRecord();
					UndoRedoRecord sampleRedo = new UndoRedoRecord();

					// Effect Duplication
					string currentName    = this.libraryEffects_Container.selectedEffect.Text;
					Shell currentEffect   = this.effectsLibrary.ShellLibrary.GetShell(currentName);
					// The duplicate is a clone, so editing it later does not change the source
					// shell.
					Shell duplicateEffect = currentEffect.CloneShell();
					// The clone keeps the source name until ChooseUniqueEffectName returns a name
					// not yet used in this library.
					string duplicateName  = ShellFunctions.ChooseUniqueEffectName(this.effectsLibrary, duplicateEffect.Name);
					duplicateEffect.Name = duplicateName;
					this.effectsLibrary.ShellLibrary.AddShell(duplicateEffect);
					this.libraryEffects_Container.ShowListOfEffects();
					modifiedLibrary = true;

					// Undo / Redo
				    sampleUndo.nameShellUndo = duplicateName;
					sampleUndo.nameShellRedo = duplicateName;
					sampleUndo.shellBefore   = null;
					sampleUndo.shellAfter    = duplicateEffect.CloneShell();
					stack.InsertRecord(sampleUndo, sampleRedo);
				}
			}

			// MAKE AS TEMPLATE
			if (e.Tool.Key == "Make As Template")
			{
				if (this.libraryEffects_Container.selectedEffect != null)
				{
					// Undo / Redo
					UndoRedoRecord sampleUndo = new UndoRedoRecord();
					UndoRedoRecord sampleRedo = new UndoRedoRecord();

					// Copy Selected Effect - > Templates Library					
					string currentName = this.libraryEffects_Container.selectedEffect.Text;
					Shell currentEffect = this.effectsLibrary.ShellLibrary.GetShell(currentName);
					// The selected effect is cloned into the template library, with its name made
					// unique against the templates, not against the effect library.
					Shell newTemplate = currentEffect.CloneShell();
					string newName = ShellFunctions.ChooseUniqueEffectName(this.templateLibrary, newTemplate.Name);
					newTemplate.Name = newName;
					this.templateLibrary.ShellLibrary.AddShell(newTemplate);
					this.templateEffects_Container.ShowListOfEffects();
					// Only modifiedTemplates is set; the effect library itself is not changed by
					// this command.
					this.modifiedTemplates = true;

					// Undo / Redo
				    sampleUndo.nameShellUndo = newName;
					sampleUndo.nameShellRedo = newName;
					sampleUndo.shellBefore   = null;
					sampleUndo.shellAfter    = newTemplate.CloneShell();
					stack.InsertRecord(sampleRedo, sampleUndo);
				}
			}

			// IMPORT EFFECT
			if (e.Tool.Key == "Import Effect")
			{
				OpenFileDialog effectOpen = new OpenFileDialog();
				effectOpen.Filter = "FX Generator effect files (*.fx)|*.fx";
				effectOpen.Multiselect = true;
				DialogResult response = effectOpen.ShowDialog();

				if (response == DialogResult.OK)
				{
					// Several .fx files may be chosen; each is loaded into the open library in the
					// order the dialog returns them.
					for (int index = 0; index < effectOpen.FileNames.Length; index++)
					{
						string fileName = effectOpen.FileNames[index];
						
						// Effect load
						this.effectsLibrary.LoadEffect(fileName);
					}

					// The list and the particle mixes are redrawn once after all files load, and
					// the library is marked modified.
					this.libraryEffects_Container.ShowListOfEffects();
					this.miscComponents.ShowParticleMixes();
					this.modifiedLibrary = true;
				}
			}

			// EXPORT EFFECT
			if (e.Tool.Key == "Export Effect")
			{
				// Check if there is only one effect selected
				if (this.libraryEffects_Container.effectsContainer_ListView.SelectedItems.Count == 1)
				{
					// With exactly one item selected the export asks for a single .fx file name
					// and saves that effect under it.
					if (this.libraryEffects_Container.selectedEffect != null)
					{
						SaveFileDialog saveDialog = new SaveFileDialog();
						saveDialog.Filter = "FX Generator effect files (*.fx)|*.fx";
						DialogResult response = saveDialog.ShowDialog();

						if (response == DialogResult.OK)
						{
							EffectDescription currentEffect = new EffectDescription(this.libraryEffects_Container.selectedEffect.Text,EFFECT_TYPE.BASIC);
							this.effectsLibrary.SaveEffect(currentEffect,saveDialog.FileName);
						}
					}
				}
				else
				{
					// if there are more effects selected ask a folder
					FolderBrowserDialog folderDialog = new FolderBrowserDialog();
					// Any other selection count, including none, asks for a folder instead; with
					// nothing selected the loop below exports no files.
					if (folderDialog.ShowDialog() == DialogResult.OK)
					{
						string pathFolder = folderDialog.SelectedPath;

						// A trailing backslash is added when missing, so the file name can be
						// joined directly.
						if (!pathFolder.EndsWith("\\"))
						{ pathFolder+="\\"; }

						// Export the effects
						for (int index = 0; index < this.libraryEffects_Container.effectsContainer_ListView.SelectedItems.Count; index++)
						{
							// Each selected effect is written as its list text plus ".fx" in that
							// folder, so "Comet" becomes "Comet.fx" there; existing files of that
							// name are the target of SaveEffect.
							EffectDescription effectDescriptor = new EffectDescription(this.libraryEffects_Container.effectsContainer_ListView.SelectedItems[index].Text,EFFECT_TYPE.BASIC);
							this.effectsLibrary.SaveEffect(effectDescriptor,pathFolder + effectDescriptor.name + ".fx");
						}
					}
				}
			}
			
			#endregion

			#region Effect Editor Menus

			// UNDO
			if (e.Tool.Key == "Undo")
			{
				// Undo and Redo share one routine, told apart by the UndoRedoType argument.
				UndoRedoOperation(UndoRedoType.Undo);
			}

			// REDO
			if (e.Tool.Key == "Redo")
			{
				UndoRedoOperation(UndoRedoType.Redo);
			}

			// CUT
			if (e.Tool.Key == "Cut")
			{
				// The toolbar buttons "Button_Cut", "Button_Copy" and "Button_Paste" below call
				// these same layer routines.
				CutLayer();                                            
			}

			// COPY
			if (e.Tool.Key == "Copy")
			{
				CopyLayer();
			}

			// PASTE
			if (e.Tool.Key == "Paste")
			{
				PasteLayer();
			}

			// SELECT
			if (e.Tool.Key == "Button_Select")
			{ ToolFunctions.selectedTool = ToolFunctions.ToolType.SELECT_LAYER; }

			// CREATE PARTICLE
			if (e.Tool.Key == "Button_CreateParticle")
			{
				// Selects by default the "noname" particle
				if (this.basicParticles_Container.GetSelectedParticle() == null)
				{
					this.miscProperties_Viewer.Clear_MiscProperties();
					// Drawing tools need a particle; when none is chosen the properties viewer
					// shows particle 0 of the manager so the tool has one.
					this.miscProperties_Viewer.ShowParticleProperties(manager.GetParticleName(0),this.manager);
				}
				ToolFunctions.selectedTool = ToolFunctions.ToolType.DATA_EMITTER;
			}

			// LINE
			if (e.Tool.Key == "Button_Line")
			{
				// Selects by default the "noname" particle
				if (this.basicParticles_Container.GetSelectedParticle() == null)
				{
					this.miscProperties_Viewer.Clear_MiscProperties();
					this.miscProperties_Viewer.ShowParticleProperties(manager.GetParticleName(0),this.manager);
				}
				ToolFunctions.selectedTool = ToolFunctions.ToolType.LINE;
			}

			// CIRCLE
			if (e.Tool.Key == "Button_Circle")
			{
				// Selects by default the "noname" particle
				if (this.basicParticles_Container.GetSelectedParticle() == null)
				{
					this.miscProperties_Viewer.Clear_MiscProperties();
					this.miscProperties_Viewer.ShowParticleProperties(manager.GetParticleName(0),this.manager);
				}
				ToolFunctions.selectedTool = ToolFunctions.ToolType.CIRCLE;
			}

			// POLYGON
			if (e.Tool.Key == "Button_Polygon")
			{
				// Selects by default the "noname" particle
				if (this.basicParticles_Container.GetSelectedParticle() == null)
				{
					this.miscProperties_Viewer.Clear_MiscProperties();
					this.miscProperties_Viewer.ShowParticleProperties(manager.GetParticleName(0),this.manager);
				}
				ToolFunctions.selectedTool = ToolFunctions.ToolType.POLYGON;
			}

			// REMOVE LAYER
			if (e.Tool.Key == "Button_RemoveLayer")
			{
				// The context-menu handler is reused directly, passing the toolbar sender and null
				// event arguments.
				this.removeLayerToolStripMenuItem_Click(sender,null);
			}

			// CUT
			if (e.Tool.Key == "Button_Cut")
			{
				CutLayer();			
			}

			// COPY
			if (e.Tool.Key == "Button_Copy")
			{
				CopyLayer();
			}

			// PASTE
			if (e.Tool.Key == "Button_Paste")
			{
				PasteLayer();
			}

			// HORIZONTAL SPLIT
			if (e.Tool.Key == "Button_HorizontalSplit")
			{
				// The three split buttons differ only in the DISTRIBUTION_SPLIT_TYPE passed to
				// SplitLayer.
				this.SplitLayer(DISTRIBUTION_SPLIT_TYPE.HORIZONTAL);
			}

			// VERTICAL SPLIT
			if (e.Tool.Key == "Button_VerticalSplit")
			{
				this.SplitLayer(DISTRIBUTION_SPLIT_TYPE.VERTICAL);
			}

			// DEPTH SPLIT
			if (e.Tool.Key == "Button_DepthSplit")
			{
				this.SplitLayer(DISTRIBUTION_SPLIT_TYPE.DEPTH);
			}

			// ACCURATE
			if (e.Tool.Key == "Button_AccurateParticles")
			{
				// Distribution presets act on the layer selected in the tree, and only when the
				// tree shows an effect rather than a template.
				Layer auxLayer = this.effectTreeStructure_Viewer.GetSelectedLayer();
				if (auxLayer != null)
				{
					if (this.effectTreeStructure_Viewer.GetTemplateFlag() == false)
					{
						// Star layers and shell-like layers are separate classes with their own
						// distribution, so each case casts to its own type; other layer types fall
						// through the switch unchanged.
						switch (auxLayer.type)
						{
							case LAYER_TYPE.STAR:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								StarLayer auxStarLayer = (StarLayer) auxLayer;
								// Accuracy 100 is the value this button sets; the Random button
								// below sets the same field to 0, and ResetDots then regenerates
								// the dots from it.
								auxStarLayer.distribution.distributionAccuracy = 100;
								auxStarLayer.ResetDots();
								
								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);

								// The clone taken before the change is passed to
								// RefreshEffect_Delegate as the saved state, so the undo record
								// can hold the shell as it was before the preset.
								this.modifiedLibrary = true;								
								break;
							}
							// PHYSICAL_ELEMENT and SHELL share one body and are both cast to
							// ShellLayer.
							case LAYER_TYPE.PHYSICAL_ELEMENT:
							case LAYER_TYPE.SHELL:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								ShellLayer auxShellLayer = (ShellLayer) auxLayer;
								auxShellLayer.distribution.distributionAccuracy = 100;
								
								auxShellLayer.ResetDots();

								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);

								this.modifiedLibrary = true;
								break;
							}
						}
					}
				}
			}

			// RANDOM
			if (e.Tool.Key == "Button_RandomParticles")
			{
				Layer auxLayer = this.effectTreeStructure_Viewer.GetSelectedLayer();
				if (auxLayer != null)
				{
					if (this.effectTreeStructure_Viewer.GetTemplateFlag() == false)
					{
						switch (auxLayer.type)
						{
							case LAYER_TYPE.STAR:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								StarLayer auxStarLayer = (StarLayer) auxLayer;
								// Setting accuracy to 0 is the only difference from the Accurate
								// branch above.
								auxStarLayer.distribution.distributionAccuracy = 0;
								auxStarLayer.ResetDots();
								
								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);

								this.modifiedLibrary = true;
								break;
							}
							case LAYER_TYPE.PHYSICAL_ELEMENT:
							case LAYER_TYPE.SHELL:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								ShellLayer auxShellLayer = (ShellLayer) auxLayer;
								auxShellLayer.distribution.distributionAccuracy = 0;
								auxShellLayer.ResetDots();

								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);

								this.modifiedLibrary = true;
								break;
							}
						}
					}
				}
			}

			// CIRCLE
			if (e.Tool.Key == "Button_CircleParticles")
			{
				Layer auxLayer = this.effectTreeStructure_Viewer.GetSelectedLayer();
				if (auxLayer != null)
				{
					if (this.effectTreeStructure_Viewer.GetTemplateFlag() == false)
					{
						switch (auxLayer.type)
						{
							case LAYER_TYPE.STAR:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								StarLayer auxStarLayer = (StarLayer) auxLayer;
								// The circle preset writes a fixed set of distribution values and
								// then regenerates the dots; the same values are used for both
								// layer kinds.
								auxStarLayer.distribution.surfaceType      = 3;
								auxStarLayer.distribution.creationType     = 1;
								auxStarLayer.distribution.width            = 360;
								auxStarLayer.distribution.height           = 0;
								auxStarLayer.ResetDots();
								
								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);
								this.modifiedLibrary = true;
								break;
							}
							case LAYER_TYPE.PHYSICAL_ELEMENT:
							case LAYER_TYPE.SHELL:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								ShellLayer auxShellLayer = (ShellLayer) auxLayer;
								auxShellLayer.distribution.surfaceType      = 3;
								auxShellLayer.distribution.creationType     = 1;
								auxShellLayer.distribution.width            = 360;
								auxShellLayer.distribution.height           = 0;
								auxShellLayer.ResetDots();

								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);
								this.modifiedLibrary = true;
								break;
							}
						}
					}
				}
			}

			// CONCENTRIC
			if (e.Tool.Key == "Button_ConcentricParticles")
			{
				Layer auxLayer = this.effectTreeStructure_Viewer.GetSelectedLayer();
				if (auxLayer != null)
				{
					if (this.effectTreeStructure_Viewer.GetTemplateFlag() == false)
					{
						switch (auxLayer.type)
						{
							case LAYER_TYPE.STAR:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								StarLayer auxStarLayer = (StarLayer) auxLayer;
								// The concentric preset differs from the circle one only in the
								// surfaceType and the width and height it writes.
								auxStarLayer.distribution.surfaceType      = 2;
								auxStarLayer.distribution.creationType     = 1;
								auxStarLayer.distribution.width            = 40;
								auxStarLayer.distribution.height           = 40;
								auxStarLayer.ResetDots();

								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);
								this.modifiedLibrary = true;
								break;
							}
							case LAYER_TYPE.PHYSICAL_ELEMENT:
							case LAYER_TYPE.SHELL:
							{	
								// Undo / Redo
								Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();

								ShellLayer auxShellLayer = (ShellLayer) auxLayer;
								auxShellLayer.distribution.surfaceType      = 2;
								auxShellLayer.distribution.creationType     = 1;
								auxShellLayer.distribution.width            = 40;
								auxShellLayer.distribution.height           = 40;
								auxShellLayer.ResetDots();

								// Undo / Redo
								this.RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);
								this.modifiedLibrary = true;
								break;
							}
						}
					}
				}
			}

			// ADD PLANE
			if (e.Tool.Key == "Button_AddPlane")
			{
				if (this.effectTreeStructure_Viewer.GetTemplateFlag() == false)
				{
					// Undo / Redo
					Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();
					
					// If the selected layer is null, all the layers are in the list
					Layer selectedLayer = this.effectTreeStructure_Viewer.GetSelectedLayer();
					// With no layer selected, layer 0 of the shell becomes the parent for the new
					// plane.
					if (selectedLayer == null)
					{ selectedLayer = this.effectTreeStructure_Viewer.currentShell.GetLayer(0); }

					PlaneLayer newLayer = new PlaneLayer();
					// AddLayer returns the new layer's ID, kept so the node can be selected after
					// the tree is rebuilt.
					int newLayerID = this.effectTreeStructure_Viewer.currentShell.AddLayer(selectedLayer.ID,newLayer);
					
					this.effectTreeStructure_Viewer.ShowTreeStructure(this.effectTreeStructure_Viewer.currentShell);
					
					// Undo / Redo
					RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);
					// Selection comes last because ShowTreeStructure rebuilds the nodes, and a
					// node picked earlier would be lost.
					this.effectTreeStructure_Viewer.SelectNode(newLayerID);	
				}
			}

			// DELETE PLANE
			if (e.Tool.Key == "Button_DeletePlane")
			{
				Layer selectedLayer = this.effectTreeStructure_Viewer.GetSelectedLayer();
				if ((selectedLayer != null) && (this.effectTreeStructure_Viewer.GetTemplateFlag() == false))
				{
					// Only plane layers can be deleted from this button; other selected layer
					// types are ignored.
					if (selectedLayer.type == LAYER_TYPE.PLANE)
					{
						// Confirm the action
						DialogResult response = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_PlaneLayerRemove"),
							ToolFunctions.GetResourceMessage("MessageBox_Title"),
							MessageBoxButtons.YesNo);

						if (response == DialogResult.Yes)
						{
							// Undo / Redo
							Shell auxShell = this.effectTreeStructure_Viewer.currentShell.CloneShell();
					
							// The shell is cloned before DeleteLayer so the pre-delete state is
							// what goes to RefreshEffect_Delegate.
							this.effectTreeStructure_Viewer.currentShell.DeleteLayer(selectedLayer.ID);
							this.effectTreeStructure_Viewer.ShowTreeStructure(this.effectTreeStructure_Viewer.currentShell);
							
							RefreshEffect_Delegate(this.effectTreeStructure_Viewer.currentShell.Name,this.effectsLibrary,auxShell,true);
							
							this.miscProperties_Viewer.Clear_MiscProperties();
						}
					}
				}
			}

			// RESIZE PLANE
			if (e.Tool.Key == "Button_ResizePlane")
			{ ToolFunctions.selectedTool = ToolFunctions.ToolType.RESIZE_PLANE; }

			// ROTATE PLANE
			if (e.Tool.Key == "Button_RotatePlane")
			{ ToolFunctions.selectedTool = ToolFunctions.ToolType.ROTATE_PLANE; }

			// MOVE PLANE
			if (e.Tool.Key == "Button_MovePlane")
			{ ToolFunctions.selectedTool = ToolFunctions.ToolType.MOVE_PLANE; }

			// FILL AREA
			if (e.Tool.Key == "Button_FillArea")
			{
				if (this.basicParticles_Container.GetSelectedParticle() == null)
				{
					this.miscProperties_Viewer.Clear_MiscProperties();
					this.miscProperties_Viewer.ShowParticleProperties(manager.GetParticleName(0),this.manager);
				}
				ToolFunctions.selectedTool = ToolFunctions.ToolType.FILL_TOOL;
			}

			// PLOT IMAGE TO PLANE
			if (e.Tool.Key == "Button_PlotImage")
			{
				// Is a active tab opened ?
				if (this.OpenedEffects.SelectedTab != null)
				{
					if (this.effectTreeStructure_Viewer.GetTemplateFlag() == false)
					{
						// Tab keys are "effects." plus the effect name; dropping the first 8
						// characters leaves the name, so "effects.Comet" gives "Comet".
						string tabTitle = this.OpenedEffects.SelectedTab.Key.Substring(8);
						for (int index = 0; index < this.tabList.Count; index++)
						{
							if (this.tabList[index].nameEffect.Equals(tabTitle))
							{
								PhysicalStructure_Viewer physicalStructure_Viewer = this.tabList[index].physicalStructure_Viewer;

								// Check if there one plane layer selected
								if ((physicalStructure_Viewer.paintSingleLevel == true) && (physicalStructure_Viewer.activeLayer != -1))
								{
									// Plotting needs the viewer in single-level mode with a real
									// active layer; -1 means no layer is active.
									Layer currentLayer = this.effectsLibrary.ShellLibrary.GetShell(tabTitle).GetLayer(physicalStructure_Viewer.activeLayer);

									if (currentLayer.type == LAYER_TYPE.PLANE)
									{
										// Load Picture
										OpenFileDialog openImageDialog = new OpenFileDialog();
										openImageDialog.Filter = "Bitmap files (*.bmp;*.jpg;*.pcx;*.tga;*.png)|*.bmp;*.jpg;*.pcx;*.tga;*.png";
										DialogResult response = openImageDialog.ShowDialog();

										// Plot the image to a plane layer shell
										if (response == DialogResult.OK)
										{
											// Undo / Redo
											Shell auxShell = this.effectsLibrary.ShellLibrary.GetShell(tabTitle);
											Shell auxSaveShell = auxShell.CloneShell();

											// The image is loaded from the chosen file, plotted
											// onto the plane layer of the live shell and then
											// disposed, so the file is not held open after
											// plotting.
											Bitmap plotImage = (Bitmap) Image.FromFile(openImageDialog.FileName,true);
											PlaneLayer plotLayer = (PlaneLayer) currentLayer;
											this.PlotImage(auxShell,plotLayer,plotImage);
											plotImage.Dispose();
											physicalStructure_Viewer.PhysicalStructure_Draw();

											// Undo / Redo
											physicalStructure_Viewer.suspendRefresh = true;
											// suspendRefresh is set on this viewer only around the
											// delegate call, which receives the clone taken before
											// plotting.
											this.RefreshEffect_Delegate(tabTitle,this.effectsLibrary,auxSaveShell,true);
											physicalStructure_Viewer.suspendRefresh = false;
					
											// Refresh Color Panel
											ToolFunctions.colorPanel.colorString = auxShell.GetColorString();
											// The plot can change the shell's colours, so the
											// colour panel is given the new colour string and
											// redrawn.
											ToolFunctions.colorPanel.DrawColorString();
										}
									}
								}
							}
						}
					}
				}
			}

			// ERASER
			if (e.Tool.Key == "Button_Eraser")
			{ ToolFunctions.selectedTool = ToolFunctions.ToolType.ERASER; }

			// COLOR PANEL
			if (e.Tool.Key == "Color Panel")
			{
				// Unlike the Show / Hide Colors toggle, this only ever shows the panel.
				if (!ToolFunctions.colorPanel.Visible)
					ToolFunctions.colorPanel.Show(this);
			}

			#endregion

			#region Components Menus

			// NEW PARTICLE
			if (e.Tool.Key == "New Particle")
			{
				CustomParticle particleMix = new CustomParticle();
				// New mixes are based on the name "Particle", made unique against the library's
				// existing mixes.
				particleMix.name = ShellFunctions.ChooseUniqueParticleName(this.effectsLibrary,"Particle");
				this.effectsLibrary.AddCustomParticle(particleMix);

				this.modifiedLibrary = true;
				this.miscComponents.ShowParticleMixes();

				// Undo / Redo
				UndoRedoRecord sampleUndo = new UndoRedoRecord();
				UndoRedoRecord sampleRedo = new UndoRedoRecord();
				sampleUndo.nameParticleMixUndo = particleMix.name;
				sampleUndo.nameParticleMixRedo = particleMix.name;
				// The mix is cloned into the undo record after being added, so later edits to the
				// live mix do not alter the record.
				sampleUndo.particleMixAfter    = particleMix.Clone();
				sampleUndo.particleMixBefore   = null;
				stack.InsertRecord(sampleUndo, sampleRedo);
			}

			// DELETE PARTICLE
			if (e.Tool.Key == "Delete Particles")
			{
				List<String> itemsSelected = this.miscComponents.GetSelectedParticleMixes();

				if (itemsSelected.Count > 0)
				{
					DialogResult response = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_MixParticleRemove"),
						ToolFunctions.GetResourceMessage("MessageBox_Title"),
						MessageBoxButtons.YesNo);

					if (response == DialogResult.Yes)
					{
						for (int index = 0; index < itemsSelected.Count; index++)
						{
							// Undo / Redo
							UndoRedoRecord sampleUndo = new UndoRedoRecord();
							UndoRedoRecord sampleRedo = new UndoRedoRecord();
							sampleUndo.nameParticleMixUndo = itemsSelected[index];
							sampleUndo.nameParticleMixRedo = itemsSelected[index];
							// Each mix is cloned into its own undo record before
							// RemoveCustomParticle runs, so deleting three mixes pushes three
							// records.
							sampleUndo.particleMixBefore   = this.effectsLibrary.get_CustomParticles(itemsSelected[index]).Clone();
							sampleUndo.particleMixAfter    = null;
							stack.InsertRecord(sampleUndo, sampleRedo);

							this.effectsLibrary.RemoveCustomParticle(itemsSelected[index]);
						}

						modifiedLibrary = true;
						this.miscComponents.ShowParticleMixes();
						this.miscProperties_Viewer.Clear_MiscProperties();
					}
				}
			}

			// DUPLICATE PARTICLE
			if (e.Tool.Key == "Duplicate Particles")
			{
				List<string> itemsSelected = this.miscComponents.GetSelectedParticleMixes();

				if (itemsSelected.Count > 0)
				{
					for (int index = 0; index < itemsSelected.Count; index++)
					{
						// The selected mix is cloned and renamed with a unique name, so the copy
						// never shares a name with the source.
						CustomParticle particleMix = this.effectsLibrary.get_CustomParticles(itemsSelected[index]).Clone();
						particleMix.name           = ShellFunctions.ChooseUniqueParticleName(this.effectsLibrary,particleMix.name);


						this.effectsLibrary.AddCustomParticle(particleMix);
						
						// Undo / Redo
						UndoRedoRecord sampleUndo = new UndoRedoRecord();
						UndoRedoRecord sampleRedo = new UndoRedoRecord();
						sampleUndo.nameParticleMixUndo = particleMix.name;
						sampleUndo.nameParticleMixRedo = particleMix.name;
						sampleUndo.particleMixBefore   = null;
						sampleUndo.particleMixAfter    = particleMix.Clone();
						stack.InsertRecord(sampleUndo, sampleRedo);
					}

					modifiedLibrary = true;
					this.miscComponents.ShowParticleMixes();
				}
			}

			// ADD SPRAY
			if (e.Tool.Key == "Add Spray")
			{
				List<String> itemsSelected = this.miscComponents.GetSelectedParticleMixes();

				if (itemsSelected.Count == 1)
				{
					// Undo / Redo
					UndoRedoRecord sampleUndo = new UndoRedoRecord();
					UndoRedoRecord sampleRedo = new UndoRedoRecord();
					// Sprays are added only when exactly one mix is selected.
					CustomParticle originalParticleMix = this.effectsLibrary.get_CustomParticles(itemsSelected[0]);
					CustomParticle clonedParticleMix   = originalParticleMix.Clone();
					sampleUndo.nameParticleMixUndo = originalParticleMix.name;
					sampleUndo.nameParticleMixRedo = originalParticleMix.name;
					// The pre-change clone is stored as the before state and later passed to the
					// property-change delegate.
					sampleUndo.particleMixBefore   = clonedParticleMix;

					// The new spray always starts as the manager's spray 0, added to the live mix.
					originalParticleMix.sprays.Add(this.manager.GetSprayName(0));

					sampleUndo.particleMixAfter = originalParticleMix.Clone();
					stack.InsertRecord(sampleUndo, sampleRedo);

					modifiedLibrary = true;
					this.miscProperties_Viewer.Clear_MiscProperties();
					this.miscProperties_Viewer.ShowParticleMixProperties(itemsSelected[0],this.effectsLibrary,this.manager);
					// The delegate gets the mix name and the clone taken before the spray was
					// added.
					this.ParticleMixPropertyChange_Delegate(originalParticleMix.name,clonedParticleMix);
				}
			}

			// DELETE SPRAY
			if (e.Tool.Key == "Delete Spray")
			{	
				List<String> itemsSelected = this.miscComponents.GetSelectedParticleMixes();

				// Deleting a spray needs exactly one selected mix and a selected row in the
				// property grid.
				if ((itemsSelected.Count == 1) && (this.miscProperties_Viewer.Properties.propertyGrid.Selected != null))
				{
					DialogResult response = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_SprayRemove"),
						ToolFunctions.GetResourceMessage("MessageBox_Title"),
						MessageBoxButtons.YesNo);

					if (response == DialogResult.Yes)
					{	
						CustomParticle selectedParticleMix = this.effectsLibrary.get_CustomParticles(itemsSelected[0]);
						PropertyGridItem selectedProperty = this.miscProperties_Viewer.Properties.propertyGrid.Selected; 

						// Spray rows carry a tag of the form "particleMix.<mix>.<index>"; rows
						// whose tag lacks this prefix, or have no tag, are skipped.
						if ((selectedProperty.Tag != null) && (((string) selectedProperty.Tag).StartsWith("particleMix." + itemsSelected[0] + ".")))
						{
							// Undo / Redo
							UndoRedoRecord sampleUndo = new UndoRedoRecord();
							UndoRedoRecord sampleRedo = new UndoRedoRecord();

							// "particleMix." is 12 characters plus the dot after the name, hence
							// 13 plus the name length. For mix "Sparks", tag
							// "particleMix.Sparks.2" yields index 2.
							int sprayIndex = General.ToInt32(((string) selectedProperty.Tag).Substring(13+itemsSelected[0].Length));
							sampleUndo.nameParticleMixUndo = selectedParticleMix.name;
							sampleUndo.nameParticleMixRedo = selectedParticleMix.name;
							sampleUndo.particleMixBefore   = selectedParticleMix.Clone();

							selectedParticleMix.sprays.RemoveAt(sprayIndex);

							sampleUndo.particleMixAfter    = selectedParticleMix.Clone();
							stack.InsertRecord(sampleUndo, sampleRedo);

							modifiedLibrary = true;
						}

						// The property grid is rebuilt after the dialog even when no spray was
						// removed, since the row indexes shift after a removal.
						this.miscProperties_Viewer.Clear_MiscProperties();
						this.miscProperties_Viewer.ShowParticleMixProperties(itemsSelected[0],this.effectsLibrary,this.manager);
					}
				}
			}

			// REFRESH SNAPSHOTS
			if (e.Tool.Key == "Refresh Snapshots")
			{
				// Snapshots regenerated by the refresh count as a library change, so the modified
				// flag is set when it returns true.
				if (this.RefreshEffectLibrarySnapshots(this.effectsLibrary,true) == true)
				{ this.modifiedLibrary = true; }

                this.libraryEffects_Container.ShowListOfEffects();
			}

			#endregion

			#region Manager Menus

			// NEW EFFECTS MANAGER
			if (e.Tool.Key == "New Effects Manager")
			{
				SaveFileDialog saveNewEffectsManagerDialog = new SaveFileDialog();
				saveNewEffectsManagerDialog.Filter = "Visual Show Director Effect Manager file (*.efx)|*.efx";
				if (saveNewEffectsManagerDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = saveNewEffectsManagerDialog.FileName;

					// Check if the effects manager is already opened
					if (this.CheckEffectManagerTab(fileName))
					{
						// A manager file already open in a tab is refused before anything is
						// written, so its data is not overwritten.
						MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_AlreadyOpenedEffectManagerError"),ToolFunctions.GetResourceMessage("MessageBox_Title"));
						return;
					}

					// Create an empty file
					System.IO.FileStream fileStream = null;
					try
					{
						// FileMode.Create replaces an existing file, and the empty_efx resource
						// bytes become the starting content of the new manager.
						fileStream = new System.IO.FileStream(fileName,System.IO.FileMode.Create);
						byte[] data = FX_Generator.Properties.Resources.empty_efx;
						fileStream.Write(data,0,data.Length);
						fileStream.Close();
					}
					catch(Exception exc)
					{
						// On any failure the stream is closed, the error is logged and shown, and
						// no tab is opened.
						if (fileStream != null)
							fileStream.Close();
						Log.ErrorFormat("An unexpected exception was caught creating the new .efx file! {0}", exc.ToString());
						MessageBox.Show(string.Format("An unexpected exception was caught creating the new .efx file! {0}", exc.ToString()));
						return;
					}
					
					// Open a new tab in the effects managers
					this.OpenNewEffectManagerTab(fileName);
				}
			}

			// OPEN EFFECTS MANAGER
			if (e.Tool.Key == "Open Effects Manager")
			{
				OpenFileDialog openEffectsManagerDialog = new OpenFileDialog();
				// Opening accepts both .efx and .xls files; both go straight to
				// OpenNewEffectManagerTab.
				openEffectsManagerDialog.Filter = "Visual Show Director Effect Manager file (*.efx)|*.efx|Excel files (*.xls)|*.xls";
				if (openEffectsManagerDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = openEffectsManagerDialog.FileName;
					// Open a new tab in the effects managers
					this.OpenNewEffectManagerTab(fileName);
				}
			}

			// CLOSE EFFECTS MANAGER
			if (e.Tool.Key == "Close Effects Manager")
			{
				if (this.EffectManager.SelectedTab != null)
				{
					// Every manager tab holds its DataGrid_Visual as control 0; the database is
					// closed before the grid and tab are removed.
					DataGrid_Visual currentGrid = (DataGrid_Visual)this.EffectManager.SelectedTab.TabPage.Controls[0];
					currentGrid.CloseDatabase();
					this.emList.Remove(currentGrid);
					this.EffectManager.Tabs.Remove(this.EffectManager.SelectedTab);
				}
			}

			// SAVE EFFECTS MANAGER AS
			if (e.Tool.Key == "Save Effect Manager As")
			{
				if ((this.EffectManager.SelectedTab != null))
				{
					DataGrid_Visual currentGrid = (DataGrid_Visual)this.EffectManager.SelectedTab.TabPage.Controls[0];

					SaveFileDialog saveNewEffectsManagerDialog = new SaveFileDialog();
					saveNewEffectsManagerDialog.Filter = "Visual Show Director Effect Manager file (*.efx)|*.efx|Excel files (*.xls)|*.xls";
					if (saveNewEffectsManagerDialog.ShowDialog() == DialogResult.OK)
					{
						string fileName = saveNewEffectsManagerDialog.FileName;

						// An .xls target is converted by an external ExcelImportExport process,
						// reading from the current database file and writing the chosen one; the
						// grid stays on its old file.
						if (fileName.EndsWith(".xls"))
						{
							// Export to excel format
							string oldFilename = currentGrid.databaseFilename;

							Process proc = new Process();
							proc.StartInfo.FileName  = "ExcelImportExport.exe";
							// Both paths are quoted so file names with spaces pass as single
							// arguments.
							proc.StartInfo.Arguments = string.Format("\"{0}\" \"{1}\" -quiet",oldFilename,fileName);
							proc.StartInfo.ErrorDialog = true;
							proc.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
							proc.Start();
							// The process gets 60000 ms, one minute; ExitCode is read only if it
							// exited in time, and a timeout or non-zero code counts as failure.
							bool converted = proc.WaitForExit(60000) && proc.ExitCode == 0;
							proc.Dispose();
							if (!converted)
								MessageBox.Show("Unable to save " + fileName + "!", ToolFunctions.GetResourceMessage("MessageBox_Title"));
						}
						else
						{
							// Close the old database, copy the file and open the new database
							string oldFilename = currentGrid.databaseFilename;
							// The database is closed before File.Copy so the file can be copied,
							// then reopened at the new path, which the grid uses from then on.
							currentGrid.CloseDatabase();
							File.Copy(oldFilename,fileName,true);
							currentGrid.OpenDatabase(fileName,"Effects");

							// Show the name in the tab
							string nameOnly = fileName.Substring(saveNewEffectsManagerDialog.FileName.LastIndexOf("\\")+1);
							// The tab shows only the part after the last backslash, so
							// "C:\shows\main.efx" gives "main.efx".
							this.EffectManager.SelectedTab.Text = nameOnly;
						}
					}
				}
			}

			// CREATE EFFECTS MANAGER FROM LIBRARY
			if (e.Tool.Key == "Create Effects Manager from Library")
			{
				this.CreateEffectManagerFromLibrary();
			}

			// ADD ROW
			if (e.Tool.Key == "Add Row")
			{
				if (this.EffectManager.SelectedTab != null)
				{
					DataGrid_Visual currentTab = (DataGrid_Visual) this.EffectManager.SelectedTab.TabPage.Controls[0];
					// The new row is an array of nulls, one per column; SetVisibleRow(-1) is
					// called after the grid update.
					currentTab.AddNewRow(new object[currentTab.GetColumnCount()]);
					currentTab.UpdateDataGrid();
					currentTab.SetVisibleRow(-1);
				}
			}

			// DELETE ROWS
			if (e.Tool.Key == "Delete Rows")
			{
				if (this.EffectManager.SelectedTab != null)
				{
					DataGrid_Visual currentTab = (DataGrid_Visual) this.EffectManager.SelectedTab.TabPage.Controls[0];
					currentTab.DeleteSelectedRows();
				}
			}

			// FILL DOWN
			if (e.Tool.Key == "Fill Down")
			{
				if (this.EffectManager.SelectedTab != null)
				{
					DataGrid_Visual currentTab = (DataGrid_Visual) this.EffectManager.SelectedTab.TabPage.Controls[0];

					// Fill down elements
					DialogResult response = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_CellsFillDown"),ToolFunctions.GetResourceMessage("MessageBox_Title"),
						MessageBoxButtons.YesNo);	

					if (response == DialogResult.Yes)
					{
						// Fill down runs on the current tab only after the user confirms.
						currentTab.FillDown();
					}
				}
			}

			// FILTER
			if (e.Tool.Key == "Filter")
			{
				// Select options tab
				this.libraryEffects_Container.options_ultraOptionSet.CheckedIndex = 1;
				// The filter and sort buttons are reused directly with null arguments, after
				// switching the options set to index 1.
				this.libraryEffects_Container.filter_button_Click(null,null);
			}

			// SORT
			if (e.Tool.Key == "Sort")
			{
				// Select options tab
				this.libraryEffects_Container.options_ultraOptionSet.CheckedIndex = 1;
				this.libraryEffects_Container.sort_button_Click(null,null);
			}

			// ADD EFFECT TO EFFECT MANAGER
			if ((e.Tool.Key == "Add Effect to Effect Manager") || (e.Tool.Key == "Add Effect to Effects Manager"))
			{
				// A row can be added only when both a manager tab and an opened effect tab are
				// selected.
				if (this.EffectManager.SelectedTab != null)
				{
					DataGrid_Visual currentTab = (DataGrid_Visual) this.EffectManager.SelectedTab.TabPage.Controls[0];
					
					// Add Row to effect manager
					if (this.OpenedEffects.SelectedTab != null)
					{
						EffectTab_Container auxTab = (EffectTab_Container) this.OpenedEffects.SelectedTab.TabPage.Controls[0];
						Shell effectData = auxTab.libraryEffect.ShellLibrary.GetShell(auxTab.nameEffect);

						int numColumns = currentTab.GetColumnCount();
						// All cells start null so columns not set below stay empty.
						object[] data = new object[numColumns];
						for (int index = 0; index < numColumns; index++)
						{
							data[index] = null;
						}

						// Columns 0 to 5 take active, caliber, published name, two fixed numbers
						// and description; column 17 is written too, so the grid must have at
						// least 18 columns.
						data[0]  =  "x";								//	active
						data[1]  =  ((int) effectData.BaseCaliber).ToString();	//	caliber
						data[2]  =  effectData.Name;							//	published_name
						data[3]  =  "0";
						data[4]  =  "300";
						data[5]  =  effectData.Description;					//	description
						// The shoot string joins the effect name, its testing colour string and
						// two zeros with "*".
						data[17] =  "shoot(" + effectData.Name + "*" + effectData.GetTestingColorString() + "*0*0)";	//	user_property_1

						currentTab.AddNewRow(data);
						currentTab.UpdateDataGrid();
						currentTab.SetVisibleRow(-1);
					}
				}
			}

			// Burn selected effect
			if (e.Tool.Key == "Burn Effect")
			{
				if (this.OpenedEffects.SelectedTab != null)
				{
					// Get the data from the testviewer
					EffectTab_Container auxiliaryEffect = (EffectTab_Container) this.OpenedEffects.SelectedTab.TabPage.Controls[0];
					Shell effect = auxiliaryEffect.libraryEffect.ShellLibrary.GetShell(auxiliaryEffect.nameEffect);
					// Camera position and rotation come from the test viewer of the selected tab,
					// so the burn uses the view currently shown.
					TestViewer.CameraProp cameraData = auxiliaryEffect.testViewerControl.GetCamera();

					// Fill the parameters for the producer
					Producer.ProducerEffectParams producerParams = new Producer.ProducerEffectParams();

					producerParams.caliber    = effect.BaseCaliber;
					producerParams.cameraX    = cameraData.x;
					producerParams.cameraY    = cameraData.y;
					producerParams.cameraZ    = cameraData.z;
					producerParams.cameraRX   = cameraData.rx;
					producerParams.cameraRY   = cameraData.ry;
					producerParams.cameraRZ   = cameraData.rz;
					producerParams.colorString = effect.GetTestingColorString();
					// Duration is 0 h 0 m 3 s 0 frames; the output is 320 by 200 at 30 frames per
					// second.
					producerParams.duration.ff = 0;
					producerParams.duration.ss = 3;
					producerParams.duration.mm = 0;
					producerParams.duration.hh = 0;
					producerParams.effectLibrary = auxiliaryEffect.libraryEffect;
					producerParams.effectName = effect.Name;
					producerParams.frameHeight = 200;
					producerParams.frameWidth = 320;
					producerParams.frameRate = 30;
					// The particle library path is built from the program's start-up folder.
					producerParams.particleLibraryFilename = Application.StartupPath + "\\Resources\\Particles\\ParticleLibrary.lib";

					// Create the producer and burn the file
					Producer.EffectProducerForm producerApp = new Producer.EffectProducerForm();
					// A new producer form is made for each burn and given the filled parameters.
					producerApp.RunProducer(producerParams);
				}
			}

			// EXPORT VISUAL REFERENCES
			if (e.Tool.Key == "Export Visual Reference")
			{
				// Copy the effect string to the clipboard.
				if (this.OpenedEffects.SelectedTab != null)
				{
					// Get the data from the testviewer
					EffectTab_Container auxiliaryEffect = (EffectTab_Container) this.OpenedEffects.SelectedTab.TabPage.Controls[0];
					Shell effect = auxiliaryEffect.libraryEffect.ShellLibrary.GetShell(auxiliaryEffect.nameEffect);

					List<int> intColors = effect.GetColorString();
					string stringColors = "";
					// Each colour keeps only its low 24 bits, written as uppercase hex without
					// zero padding and joined by "-". For 0xFF00FF00 and 0x00123456 the result is
					// "FF00-123456".
					for (int index = 0; index < intColors.Count; index++)
					{
						if (index != 0)
						{ stringColors+="-"+System.Convert.ToString(intColors[index] & 0xFFFFFF,16).ToUpper(); }
						else
						{ stringColors+=System.Convert.ToString(intColors[index] & 0xFFFFFF,16).ToUpper(); }
					}

					// The clipboard string takes its name from ToolFunctions.activeShell, and
					// SetDataObject with true keeps it on the clipboard after the program exits.
					string clipboardString = "shoot(" + ToolFunctions.activeShell.Name + "*" + stringColors + "*0*0)";
					System.Windows.Forms.Clipboard.SetDataObject(clipboardString,true);
				}

				// Export the file
				ShellLibrary currentShellLibrary = ToolFunctions.effectLibrary.ShellLibrary;
				// The file export runs whether or not an effect tab is selected, and only when the
				// shared library has at least one shell.
				if (currentShellLibrary != null)
				{
					int totalLoaded = currentShellLibrary.GetShellCount();

					if (totalLoaded > 0)
					{
						string libraryName   = LicenseValidator.Utilities.GetFilenameNoExtension(ToolFunctions.pathLibrary);
						// The output file is named after the library file without its extension,
						// with ".eft" added, in APPDATA\ShowDirector.
						string outputPath    = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector\\" + libraryName + ".eft";
						StreamWriter outFile = null;

						try
						{
							outFile = new StreamWriter(outputPath, false);
						}
						catch (Exception exc)
						{
							// A failure to open the output file is logged and ends the handler, so
							// no partial file is written.
							Log.Error("ExportVisualReferences - Output File Open Exception: ",exc);
							return;
						}

						for (int index = 0; index < totalLoaded; index++)
						{
							// Get content
							Shell currShell = currentShellLibrary.GetShell(index);
							// Each line of the file is one shell name, in library order.
							string currContents = currShell.Name;

							// Write to file
							outFile.WriteLine(currContents);
						}

						if (outFile != null)
						{ outFile.Close(); }
					}
				}
			}

			// Delete Template
			if (e.Tool.Key == "Delete Template")
			{
				// Template deletion mirrors effect deletion but uses the template list, the
				// "templates." tab key and the template library.
				if (this.templateEffects_Container.selectedEffect != null)
				{
					// Confirm the action
					DialogResult response = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_EffectRemove") +
						this.templateEffects_Container.selectedEffect.Text + "?",
						ToolFunctions.GetResourceMessage("MessageBox_Title"),
						MessageBoxButtons.YesNo);

					if (response == DialogResult.Yes)
					{
						// Undo / Redo
						UndoRedoRecord sampleUndo = new UndoRedoRecord();
						UndoRedoRecord sampleRedo = new UndoRedoRecord();

						// Check if this effect is being edited
						for (int index = 0; index < this.OpenedEffects.Tabs.Count; index++)
						{
							if (this.OpenedEffects.Tabs[index].Key.Equals("templates." + this.templateEffects_Container.selectedEffect.Text))
							{
								EffectTab_Container tabEffect = (EffectTab_Container)this.OpenedEffects.Tabs[index].TabPage.Controls[this.templateEffects_Container.selectedEffect.Text];

								// Only a tab editing the template library is closed, not an effect
								// tab with the same name.
								if (tabEffect.libraryEffect == templateLibrary)
								{
									tabEffect.DeinitializeTestViewer();
									this.tabList.Remove(tabEffect);
									this.OpenedEffects.Tabs.RemoveAt(index);

									if (tabEffect.libraryEffect.ShellLibrary.GetShell(tabEffect.nameEffect) == this.effectTreeStructure_Viewer.currentShell)
									{
										this.effectTreeStructure_Viewer.Clear_TreeStructure();
										this.miscProperties_Viewer.Clear_MiscProperties();
									}
									break;
								}
							}
						}

						// Undo / Redo
				    	sampleUndo.nameShellUndo = this.templateEffects_Container.selectedEffect.Text;
						sampleUndo.nameShellRedo = this.templateEffects_Container.selectedEffect.Text;
						// The template shell is cloned before deletion so the undo record can hold
						// it.
						sampleUndo.shellBefore   = this.templateLibrary.ShellLibrary.GetShell(this.templateEffects_Container.selectedEffect.Text).CloneShell();
						sampleUndo.shellAfter    = null;
						stack.InsertRecord(sampleRedo, sampleUndo);

						// Effect deletion
						this.templateLibrary.ShellLibrary.DeleteShell(this.templateEffects_Container.selectedEffect.Text);
						this.templateEffects_Container.ShowListOfEffects();
						this.templatePhysicalStructure_Viewer.Clear_PhysicalStructure();
						this.templateEffectComponents_Container.Clear_EffectComponents();
						this.templateEffectProperties_Viewer.Clear_EffectProperties();
						// Deleting a template marks only the templates as modified, not the effect
						// library.
						modifiedTemplates = true;
					}
				}
			}

			if (e.Tool.Key == "Filter Effects Manager")
			{
				// Filtering and sorting the effects manager are handled in their own routines.
				this.FilterEffectsManager();
			}

			if (e.Tool.Key == "Sort Effects Manager")
			{
				this.SortEffectsManager();
			}

			#endregion

			#region Help Menus

			// HELP
			if (e.Tool.Key == "FX Generator Help")
			{
				// The help file fxgen.chm is opened from the program's start-up folder through
				// ShellExecute.
				ShellExecute(0,"open",Application.StartupPath+"\\fxgen.chm","","",1);
			}

			// ABOUT
			if (e.Tool.Key == "About")
			{
				// The About dialog is given the form's logger and shown modally.
				AboutForm aboutForm = new AboutForm(this.Log);
				aboutForm.ShowDialog();
			}

			#endregion
		}
		#endregion
	}
}
