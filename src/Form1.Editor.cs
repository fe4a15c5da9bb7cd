/*
 * Handles edits in the main form's effect editor and keeps the open tabs, the viewers and the undo
 * stack in step with the effect and template libraries. Most layer commands follow the same
 * pattern: clone the shell currently shown in effectTreeStructure_Viewer, change it, then call
 * RefreshEffect_Delegate. That call redraws the matching tab, pushes a before/after UndoRedoRecord
 * onto stack and sets modifiedLibrary. Particle-mix and effect renames build their own records,
 * and UndoRedoOperation applies whatever stack.Undo or stack.Redo hands back to both libraries,
 * then closes tabs whose shell no longer exists. The rest converts a bitmap into plane-layer
 * particles and opens spreadsheet or effect databases in EffectManager tabs tracked by emList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using FX_Generator_Components;
using Infragistics.Win.UltraWinTabControl;
using LicenseValidator;
using VSDComponents;
using VSDSupport;
using System.Diagnostics;

namespace FX_Generator
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Called after a shell in libraryEffect has been edited; oldShell must be a snapshot taken
        /// before the edit and must not be null. effectName must still resolve in libraryEffect
        /// afterwards, since its shell is cloned as the after state. An undo record is pushed even
        /// when no open tab shows the effect.
        /// </summary>
        void RefreshEffect_Delegate(string effectName, EffectLibrary libraryEffect, Shell oldShell, bool state)
        {
            UndoRedoRecord urRecord = new UndoRedoRecord();
            UndoRedoRecord urRedoRecord = new UndoRedoRecord();
            // Tab keys have the form prefix.name, such as "effects.Peony", so a suffix match on
            // "." plus the name finds the tab. The library check then tells effect tabs apart from
            // template tabs with the same name.
            for (int i = 0; i < this.OpenedEffects.Tabs.Count; i++)
            {
                if (this.OpenedEffects.Tabs[i].Key.EndsWith("." + effectName))
                {
                    EffectTab_Container ec = ((EffectTab_Container)this.OpenedEffects.Tabs[i].TabPage.Controls[effectName]);
                    if (ec.libraryEffect == libraryEffect)
                    {
                        // RefreshEffect draws with the colour string of ToolFunctions.activeShell.
                        // The colour panel's string is swapped in for the redraw and the saved one
                        // is put back afterwards, so the active shell's own colours are unchanged.
                        List<int> savedColorString = ToolFunctions.activeShell.GetColorString();
                        ToolFunctions.activeShell.SetColorString(ToolFunctions.colorPanel.colorString);
                        // tabList is indexed with the tab position, so it must stay in the same
                        // order as OpenedEffects.Tabs.
                        tabList[i].RefreshEffect();
                        ToolFunctions.activeShell.SetColorString(savedColorString);

                        // When state is true the edit counts as unsaved, and a trailing asterisk
                        // is added to the tab caption.
                        if (state)
                        {
                            tabList[i].effectIsModified = true;
                            this.OpenedEffects.Tabs[i].Text = effectName + "*";
                        }
                        break;
                    }
                }
            }
            // The same name is used for undo and redo because the shell was changed in place and
            // not renamed. The empty urRedoRecord is passed along unchanged.
            urRecord.nameShellUndo = effectName;
            urRecord.nameShellRedo = effectName;
            urRecord.shellBefore = oldShell.CloneShell();
            urRecord.shellAfter = libraryEffect.ShellLibrary.GetShell(effectName).CloneShell();
            stack.InsertRecord(urRecord, urRedoRecord);
            effectTreeStructure_Viewer.ShowTreeStructure(libraryEffect.ShellLibrary.GetShell(effectName));
            modifiedLibrary = true;
        }

        /// <summary>
        /// oldParticleMix is the mix as it was before the property edit, and the current library
        /// copy supplies the after state. Both are cloned, so later edits to the live object do not
        /// change the record.
        /// </summary>
        void ParticleMixPropertyChange_Delegate(string particleMixName, CustomParticle oldParticleMix)
        {
            UndoRedoRecord urRecord = new UndoRedoRecord();
            UndoRedoRecord urRedoRecord = new UndoRedoRecord();
            urRecord.nameParticleMixUndo = particleMixName;
            urRecord.nameParticleMixRedo = particleMixName;
            CustomParticle newParticleMix = effectsLibrary.get_CustomParticles(particleMixName);            
            urRecord.particleMixBefore = oldParticleMix.Clone();
            urRecord.particleMixAfter = newParticleMix.Clone();
            stack.InsertRecord(urRecord, urRedoRecord);
            modifiedLibrary = true;
            // Every open tab is redrawn, not just one effect, because any shell may use the mix.
            // This assumes the EffectTab_Container is the first control on each tab page.
            for (int i = 0; i < this.OpenedEffects.Tabs.Count; i++)
            {
                EffectTab_Container container = ((EffectTab_Container)this.OpenedEffects.Tabs[i].TabPage.Controls[0]);
                container.RefreshEffect();
            }
        }

        /// <summary>
        /// Walks the layer tree depth first and renames particle references on each layer. The
        /// comparison ignores case, so an oldName of "Red" also matches "red" and "RED". Plane and
        /// sphere layers check each of their particles, and a star layer checks its single
        /// particleName. Other layer types are only descended through.
        /// </summary>
        void ChangeParticleName(Layer layer, string oldName, string newName)
        {            
            switch (layer.type)
            {
                case LAYER_TYPE.PLANE:
                    PlaneLayer pl = (PlaneLayer)layer;
                    for (int j = 0; j < pl.particles.Count; j++)
                    {
                        if (pl.particles[j].particleName.ToLower().Equals(oldName.ToLower()))
                        {
                            pl.particles[j].particleName = newName;        
                        }
                    }
                    break;
                case LAYER_TYPE.SPHERE:
                    SphereLayer sphereLayer = (SphereLayer)layer;
                    for (int j = 0; j < sphereLayer.particles.Count; j++)
                    {
                        if (sphereLayer.particles[j].particleName.ToLower().Equals(oldName.ToLower()))
                        {
                            sphereLayer.particles[j].particleName = newName;
                        }
                    }
                    break;
                case LAYER_TYPE.STAR:
                    StarLayer sl = (StarLayer)layer;
                    if (sl.particleName.ToLower().Equals(oldName.ToLower()))
                    {
                        sl.particleName = newName;
                    }
                    break;
            }

            // Recursion covers all descendants, so calling this on the root layer renames the
            // reference across the whole shell.
            for (int i = 0; i < layer.childrenList.Count; i++)
            {
                ChangeParticleName((Layer)layer.childrenList[i], oldName, newName);
            }
        }

        //modify effects to rename particleMixes
        void ParticleMixNameChange_Delegate(string oldName, string newName)
        {
            // The record's undo name is the new name and its redo name is the old one. The before
            // clone is given the old name, so undoing rebuilds the mix under oldName.
            UndoRedoRecord urRecord = new UndoRedoRecord();
            UndoRedoRecord urRedoRecord = new UndoRedoRecord();
            // The rename in miscComponents happens first, so the lookup by newName below finds the
            // renamed mix in effectsLibrary.
            this.miscComponents.RenameParticleMix(oldName, newName);
            this.modifiedLibrary = true;
            urRecord.nameParticleMixUndo = newName;
            urRecord.nameParticleMixRedo = oldName;
            CustomParticle newParticleMix = effectsLibrary.get_CustomParticles(newName);
            urRecord.particleMixBefore = newParticleMix.Clone();
            urRecord.particleMixBefore.name = oldName;
            urRecord.particleMixAfter = newParticleMix.Clone();
            stack.InsertRecord(urRecord, urRedoRecord);
            // Each open tab's shell is rewritten from its root layer (layer 0), so effects keep
            // pointing at the renamed mix, and the tab is then redrawn.
            for (int i = 0; i < OpenedEffects.Tabs.Count; i++)
            {
                EffectTab_Container container = ((EffectTab_Container)this.OpenedEffects.Tabs[i].TabPage.Controls[0]);
                Shell s = container.libraryEffect.ShellLibrary.GetShell(container.nameEffect);
                ChangeParticleName(s.GetLayer(0), oldName, newName);
                container.RefreshEffect();
            }
        }

        /// <summary>
        /// Only the strings "template" and "effect" set a dirty flag; the match is case-sensitive
        /// and any other value is ignored.
        /// </summary>
        void LibraryModified_Delegate(string libraryType)
        {
            if (libraryType.Equals("template"))
                this.modifiedTemplates = true;
            if (libraryType.Equals("effect"))
                this.modifiedLibrary = true;
        }

        /// <summary>
        /// Renames the open tab for an effect, if there is one, and records the rename for undo. It
        /// assumes the library already holds the shell under newName, because GetShell(newName) is
        /// cloned without a null check.
        /// </summary>
        void EffectNameChange_Delegate(string oldName, string newName)
        {
            UndoRedoRecord urRecord = new UndoRedoRecord();
            UndoRedoRecord urRedoRecord = new UndoRedoRecord();
            for (int i = 0; i < this.OpenedEffects.Tabs.Count; i++)
            {
                if (this.OpenedEffects.Tabs[i].Key.Equals("effects." + oldName) &&
                    this.OpenedEffects.Tabs[i].Key.StartsWith("effects"))
                {
                    // The key, the caption and the child control's name are all updated so that
                    // later lookups by "effects." plus the name, or by the control name, find this
                    // tab. The control is renamed before it is fetched by newName.
                    this.OpenedEffects.Tabs[i].Text = newName + "*";
                    this.OpenedEffects.Tabs[i].Key = "effects." + newName;
                    this.OpenedEffects.Tabs[i].TabPage.Controls[oldName].Name = newName;
                    EffectTab_Container ec = ((EffectTab_Container)this.OpenedEffects.Tabs[i].TabPage.Controls[newName]);
                    ec.effectIsModified = true;
                    ec.ShowEffect(newName, effectsLibrary);
                    this.effectTreeStructure_Viewer.ShowTreeStructure(effectsLibrary.ShellLibrary.GetShell(newName));
                    break;
                }
            }
            this.modifiedLibrary = true;
            // As with mix renames, the before clone carries oldName, so undo brings back the shell
            // under its previous name.
            urRecord.nameShellUndo = newName;
            urRecord.nameShellRedo = oldName;
            Shell s = effectsLibrary.ShellLibrary.GetShell(newName);
            urRecord.shellBefore = s.CloneShell();
            urRecord.shellBefore.Name = oldName;
            urRecord.shellAfter = s.CloneShell();
            stack.InsertRecord(urRecord, urRedoRecord);
            libraryEffects_Container.ShowListOfEffects();
        }

        /// <summary>
        /// Applies one undo or redo step from stack. The returned array has eight slots: [0]/[1] an
        /// effect-library shell name and state, [2]/[3] a template-library shell, [4]/[5] an
        /// effect-library particle mix, and [6]/[7] a template-library mix. A null name means that
        /// slot is unused. A null state with a name means the item should not exist, so it is
        /// deleted.
        /// </summary>
        public void UndoRedoOperation(UndoRedoType type)
        {
            object[] libraryState = null;

            if (type == UndoRedoType.Redo)
                libraryState = stack.Redo();
            else if (type == UndoRedoType.Undo)
                libraryState = stack.Undo();            
            // A null result, for example when there is nothing left to undo, leaves everything as
            // it is.
            if (libraryState != null)
            {
                string name = (string)libraryState[0];
                Shell shellDone = (Shell)libraryState[1];

                Shell shell;

                if (name != null)
                {
                    // If the shell is missing, as after undoing a delete or a rename, an empty
                    // Shell is added and then filled by CopyShell. The restored state supplies the
                    // content.
                    shell = this.effectsLibrary.ShellLibrary.GetShell(name);
                    if (shell == null)
                    {
                        shell = new Shell();
                        this.effectsLibrary.ShellLibrary.AddShell(shell);
                    }
                    if (shellDone != null)
                    {
                        shell.CopyShell(shellDone);
                    }
                    else
                    {
                        this.effectsLibrary.ShellLibrary.DeleteShell(name);
                    }
                    this.libraryEffects_Container.ShowListOfEffects();                    
                }
                // Template-library shells are handled the same way as effect-library shells, but
                // against templateLibrary and its list view.
                name = (string)libraryState[2];
                shellDone = (Shell)libraryState[3];
                if (name != null)
                {
                    shell = this.templateLibrary.ShellLibrary.GetShell(name);
                    if (shell == null)
                    {
                        shell = new Shell();
                        this.templateLibrary.ShellLibrary.AddShell(shell);
                    }
                    if (shellDone != null)
                    {
                        shell.CopyShell(shellDone);
                    }
                    else
                    {
                        this.templateLibrary.ShellLibrary.DeleteShell(name);
                    }
                    this.templateEffects_Container.ShowListOfEffects();                    
                }

                // Particle mixes are restored in place with CopyCustomParticle in the same way. A
                // missing mix is created first, and a null saved mix removes it by name.
                string particleMixUndo = (string)libraryState[4];
                CustomParticle particleMixBefore = (CustomParticle)libraryState[5];
                if (particleMixUndo != null)
                {
                
                    CustomParticle particleMixUndone = effectsLibrary.get_CustomParticles(particleMixUndo);
                    if (particleMixUndone == null)
                    {
                        particleMixUndone = new CustomParticle();
                        effectsLibrary.AddCustomParticle(particleMixUndone);
                    }
                    if (particleMixBefore != null)
                    {
                        particleMixUndone.CopyCustomParticle(particleMixBefore);
                    }
                    else
                    {
                        effectsLibrary.RemoveCustomParticle(particleMixUndo);
                    }
                    this.miscComponents.ShowParticleMixes();
                }
                particleMixUndo = (string)libraryState[6];
                particleMixBefore = (CustomParticle)libraryState[7];
                if (particleMixUndo != null)
                {
                    CustomParticle particleMixUndone = templateLibrary.get_CustomParticles(particleMixUndo);
                    if (particleMixUndone == null)
                    {
                        particleMixUndone = new CustomParticle();
                        templateLibrary.AddCustomParticle(particleMixUndone);
                    }
                    if (particleMixBefore != null)
                    {
                        particleMixUndone.CopyCustomParticle(particleMixBefore);
                    }
                    else
                    {
                        templateLibrary.RemoveCustomParticle(particleMixUndo);
                    }
                    this.miscComponents.ShowParticleMixes();
                }

                // Selection-dependent panels are cleared, because the layer or effect they showed
                // may have been replaced or removed.
                libraryPhysicalStructure_Viewer.Clear_PhysicalStructure();
                templatePhysicalStructure_Viewer.Clear_PhysicalStructure();
                libraryEffectComponents_Container.Clear_EffectComponents();
                templateEffectComponents_Container.Clear_EffectComponents();
                libraryEffectProperties_Viewer.Clear_EffectProperties();
                templateEffectProperties_Viewer.Clear_EffectProperties();
                // Iterating backwards keeps the remaining indices valid while tabs are removed.
                // Each tab whose effect name no longer resolves in its library is closed, and its
                // test viewer is released first.
                for (int i = this.OpenedEffects.Tabs.Count - 1; i >= 0; i--)
                {
                    EffectTab_Container ec = ((EffectTab_Container)this.OpenedEffects.Tabs[i].TabPage.Controls[0]);
                    if (ec.libraryEffect.ShellLibrary.GetShell(ec.nameEffect) == null)
                    {
                        ec.DeinitializeTestViewer();
                        tabList.Remove(ec);
                        this.OpenedEffects.Tabs.Remove(this.OpenedEffects.Tabs[i]);
                    }
                }
                // The surviving selected tab is redrawn from the restored shell, and its colour
                // string is loaded back into the colour panel so the panel matches that shell.
                if (this.OpenedEffects.SelectedTab != null)
                {
                    EffectTab_Container ec = ((EffectTab_Container)this.OpenedEffects.SelectedTab.TabPage.Controls[0]);
                    Shell s = ec.libraryEffect.ShellLibrary.GetShell(ec.nameEffect);
                    effectTreeStructure_Viewer.ShowTreeStructure(s);
                    miscProperties_Viewer.ShowLayerProperties(s.GetLayer(0), s, true);
                    ToolFunctions.colorPanel.colorString = s.GetColorString();
                    ToolFunctions.colorPanel.DrawColorString();
                    ec.RefreshEffect();
                    ec.RefreshPhysicalStructure();
                }
                if (this.OpenedEffects.Tabs.Count < 1)
                {
                    effectTreeStructure_Viewer.Clear_TreeStructure();
                    this.miscProperties_Viewer.Clear_MiscProperties();
                }
            }
        }
        
        /// <summary>
        /// Adds a StarLayer with default values under the selected node through
        /// AddLayerToTreeStructure.
        /// </summary>
        private void aToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerToTreeStructure(new StarLayer());
        }

        private void addShellLayerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A shell layer needs an effect to point at, so nothing is added while the effect
            // library is empty; otherwise the first shell is used.
            if (ToolFunctions.effectLibrary.ShellLibrary.GetShellCount() > 0)
            {
                ShellLayer sl = new ShellLayer();
                sl.effectName = ToolFunctions.effectLibrary.ShellLibrary.GetShell(0).Name;
                AddLayerToTreeStructure(sl);
            }
        }

        private void addDelayLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerToTreeStructure(new DelayLayer());
        }

        private void addRepeatLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerToTreeStructure(new RepeatLayer());
        }

        private void addBehaviorLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerToTreeStructure(new BehaviorLayer());
        }

        private void addSoundLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLayerToTreeStructure(new SoundLayer());
        }

        /// <summary>
        /// Removes the selected layer after confirmation. The root (ID 0) and template shells are
        /// never edited. A second prompt chooses between deleting the whole subtree (Yes) and
        /// keeping the children by moving them to the removed layer's parent (No).
        /// </summary>
        private void removeLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Layer l = effectTreeStructure_Viewer.GetSelectedLayer();
            if (l != null && l.ID != 0 && !effectTreeStructure_Viewer.GetTemplateFlag())                
            {
                DialogResult dr = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_LayerRemove"),
                    ToolFunctions.GetResourceMessage("MessageBox_Title"),
                    MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    dr = MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_SubLayerRemove"),
                        ToolFunctions.GetResourceMessage("MessageBox_Title"),
                        MessageBoxButtons.YesNo);
                    // The shell snapshot and the ID list are taken before anything is deleted, so
                    // the undo record and the follow-up selection see the tree as it was.
                    Shell shell = effectTreeStructure_Viewer.currentShell;
                    Shell oldShell = shell.CloneShell();
                    List<int> selectedLayerList = ShellFunctions.GetLayerIDs(shell, l.ID);
                    // The removed layer's own ID is dropped from the list; the first of the
                    // remaining IDs, if any, is selected after the edit.
                    selectedLayerList.Remove(l.ID);
                    if (dr == DialogResult.Yes)
                    {
                        shell.DeleteLayer(l.ID);
                    }
                    else
                    {                        
                        // Children are attached to the parent before DeleteLayer runs, so they are
                        // not deleted along with the layer.
                        Layer father = shell.GetFatherLayer(l.ID);
                        for (int i = 0; i < l.childrenList.Count; i++)
                        {
                            shell.AddLayer(father.ID, (Layer)l.childrenList[i]);
                        }
                        shell.DeleteLayer(l.ID);
                    }
                    effectTreeStructure_Viewer.ShowTreeStructure(shell);
                    RefreshEffect_Delegate(shell.Name, this.effectsLibrary, oldShell, true);
                    if (selectedLayerList.Count > 0)
                        LayerSelection_Delegate(shell.Name, selectedLayerList[0]);
                    this.modifiedLibrary = true;                    
                }
            }
        }

        private void duplicateLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
            // Root and template layers are excluded, since the copy is placed beside the original
            // under its parent and the root has none.
            if (selectedLayer != null && selectedLayer.ID != 0 && !effectTreeStructure_Viewer.GetTemplateFlag())
            {
                Shell shell = effectTreeStructure_Viewer.currentShell;
                Layer father = shell.GetFatherLayer(selectedLayer.ID);
                Shell oldShell = shell.CloneShell();
                Layer copiedLayer = shell.CopyLayer(selectedLayer);
                shell.AddLayer(father.ID, copiedLayer);
                RefreshEffect_Delegate(shell.Name, effectsLibrary, oldShell, true);
                this.modifiedLibrary = true;
            }
        }

        /// <summary>
        /// Attaches layer as a child of the selected node in the shown shell, refreshes the effect,
        /// and selects the new node by the ID returned from AddLayer. Nothing happens without a
        /// selection or when a template is shown.
        /// </summary>
        public void AddLayerToTreeStructure(Layer layer)
        {
            Layer selectedLayer = this.effectTreeStructure_Viewer.GetSelectedLayer();
            if (selectedLayer != null && !effectTreeStructure_Viewer.GetTemplateFlag())
            {
                Shell shell = this.effectTreeStructure_Viewer.currentShell;
                Shell oldShell = shell.CloneShell();
                int newLayerID = shell.AddLayer(selectedLayer.ID, layer);
                this.effectTreeStructure_Viewer.ShowTreeStructure(shell);
                RefreshEffect_Delegate(shell.Name, effectsLibrary, oldShell, true);
                this.modifiedLibrary = true;
                this.effectTreeStructure_Viewer.SelectNode(newLayerID);
            }
        }

        /// <summary>
        /// Builds a star layer with fixed defaults, for example 30 particles of size 7 lasting
        /// 1000, spread over a width of 360 and a height of 180.
        /// </summary>
        private void addStarLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!effectTreeStructure_Viewer.GetTemplateFlag() && effectTreeStructure_Viewer.currentShell != null)
            {
                Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
                Shell oldShell = effectTreeStructure_Viewer.currentShell.CloneShell();
                StarLayer layer = new StarLayer();
                layer.caliberRelated = false;
                layer.colorIndex = 0;
                layer.distribution.alpha = 0;
                layer.distribution.beta = 0;
                layer.distribution.creationType = 1;
                layer.distribution.distributionAccuracy = 100;
                layer.distribution.height = 180;
                layer.distribution.opening = 100;
                layer.distribution.openingVariation = 0;
                layer.distribution.surfaceType = 1;
                layer.distribution.width = 360;
                layer.name = "Star";
                layer.particleCount = 30;
                layer.particleDuration = 1000;
                // Uses the particle selected in the basic-particle list, or falls back to the
                // manager's first particle name.
                string selectedParticle = basicParticles_Container.GetSelectedParticle();
                if (selectedParticle != null)
                {
                    layer.particleName = selectedParticle;
                }
                else
                {
                    layer.particleName = manager.GetParticleName(0);
                }
                layer.particleSize = 7;
                layer.SDDuration = false;
                int newLayerID;
                // With no selection the layer goes under the root, ID 0.
                if (selectedLayer != null)
                {
                    newLayerID = effectTreeStructure_Viewer.currentShell.AddLayer(selectedLayer.ID, layer);
                }
                else
                {
                    newLayerID = effectTreeStructure_Viewer.currentShell.AddLayer(0, layer);
                }
                effectTreeStructure_Viewer.ShowTreeStructure(effectTreeStructure_Viewer.currentShell);
                RefreshEffect_Delegate(effectTreeStructure_Viewer.currentShell.Name, effectsLibrary, oldShell, true);
                this.modifiedLibrary = true;
                effectTreeStructure_Viewer.SelectNode(newLayerID);
            }
        }

        /// <summary>
        /// Adds a sphere layer named "Freehand Stars" under the selection, or under the root layer
        /// if nothing is selected. Its opening is half the shell's BaseCaliber, so a caliber of 100
        /// gives an opening of 50. The tree is redrawn inside RefreshEffect_Delegate.
        /// </summary>
        private void addFreehandStarLayerToolStripMenuItem_Click(object sender, EventArgs e)	
        {
            if (!effectTreeStructure_Viewer.GetTemplateFlag() && effectTreeStructure_Viewer.currentShell != null)
            {
                
                Shell oldShell = effectTreeStructure_Viewer.currentShell.CloneShell();
                Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
                if (selectedLayer == null)
                    selectedLayer = effectTreeStructure_Viewer.currentShell.GetLayer(0);
                
                SphereLayer sLayer = new SphereLayer();                
                sLayer.distribution.opening = effectTreeStructure_Viewer.currentShell.BaseCaliber / 2;
                sLayer.distribution.openingVariation = 0;
                sLayer.name = "Freehand Stars";

                int newLayerID = effectTreeStructure_Viewer.currentShell.AddLayer(selectedLayer.ID, sLayer);

                RefreshEffect_Delegate(effectTreeStructure_Viewer.currentShell.Name, effectsLibrary, oldShell, true);
                this.modifiedLibrary = true;
                effectTreeStructure_Viewer.SelectNode(newLayerID);

            }
        }

        /// <summary>
        /// Adds a shell layer with fixed defaults: 30 sub-effects of duration 2000, with opening
        /// and height set to half the shell's BaseCaliber. It points at the effect library's first
        /// shell, or at an empty name when the library has none.
        /// </summary>
        private void addShellLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!effectTreeStructure_Viewer.GetTemplateFlag() && effectTreeStructure_Viewer.currentShell != null)
            {
                //adding default shell layer
                Shell oldShell = effectTreeStructure_Viewer.currentShell.CloneShell();
                Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
                if (selectedLayer == null)
                    selectedLayer = effectTreeStructure_Viewer.currentShell.GetLayer(0);
                ShellLayer sLayer = new ShellLayer();
                sLayer.caliber = 100;
                sLayer.caliberRelated = false;
                sLayer.colorIndex = 0;
                sLayer.distribution.alpha = 0;
                sLayer.distribution.beta = 90;
                sLayer.distribution.creationType = 1;
                sLayer.distribution.distributionAccuracy = 100;
                sLayer.distribution.height = 180;
                sLayer.distribution.opening = effectTreeStructure_Viewer.currentShell.BaseCaliber / 2;
                sLayer.distribution.openingVariation = 0;
                sLayer.distribution.surfaceType = 1;
                sLayer.distribution.width = 360;
                sLayer.effectCount = 30;
                sLayer.effectDuration = 2000;
                if (ToolFunctions.effectLibrary.ShellLibrary.GetShellCount() > 0)
                {
                    sLayer.effectName = ToolFunctions.effectLibrary.ShellLibrary.GetShell(0).Name;
                }
                else
                {
                    sLayer.effectName = "";
                }
                sLayer.height = effectTreeStructure_Viewer.currentShell.BaseCaliber / 2;
                sLayer.name = "Shell";
                sLayer.pft = 0;
                int newLayerID = effectTreeStructure_Viewer.currentShell.AddLayer(selectedLayer.ID, sLayer);
                RefreshEffect_Delegate(effectTreeStructure_Viewer.currentShell.Name, effectsLibrary, oldShell, true);
                this.modifiedLibrary = true;
                effectTreeStructure_Viewer.SelectNode(newLayerID);
            }
        }

        /// <summary>
        /// Keeps a copy of the selected layer in copiedLayer before deleting it, so a later
        /// PasteLayer can insert it.
        /// </summary>
        public void CutLayer()
        {
            Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
            if (selectedLayer != null && !effectTreeStructure_Viewer.GetTemplateFlag())
            {
                Shell oldShell = effectTreeStructure_Viewer.currentShell.CloneShell();
                this.copiedLayer = effectTreeStructure_Viewer.currentShell.CopyLayer(selectedLayer);
                effectTreeStructure_Viewer.currentShell.DeleteLayer(selectedLayer.ID);
                effectTreeStructure_Viewer.ShowTreeStructure(effectTreeStructure_Viewer.currentShell);
                RefreshEffect_Delegate(effectTreeStructure_Viewer.currentShell.Name, effectsLibrary, oldShell, true);
                this.modifiedLibrary = true;
            }
        }

        /// <summary>
        /// Only fills copiedLayer; the shell is not changed, so no undo record or refresh is
        /// needed.
        /// </summary>
        public void CopyLayer()
        {
            Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
            if (selectedLayer != null && !effectTreeStructure_Viewer.GetTemplateFlag())
            {
                this.copiedLayer = effectTreeStructure_Viewer.currentShell.CopyLayer(selectedLayer);                
            }
        }

        /// <summary>
        /// Inserts copiedLayer as a child of the selected node. The same copiedLayer object is
        /// passed on every paste.
        /// </summary>
        public void PasteLayer()
        {
            Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
            if (this.copiedLayer != null && selectedLayer != null && !effectTreeStructure_Viewer.GetTemplateFlag())
            {
                Shell oldShell = effectTreeStructure_Viewer.currentShell.CloneShell();
                effectTreeStructure_Viewer.currentShell.AddLayer(selectedLayer.ID, this.copiedLayer);                
                effectTreeStructure_Viewer.ShowTreeStructure(effectTreeStructure_Viewer.currentShell);
                RefreshEffect_Delegate(effectTreeStructure_Viewer.currentShell.Name, effectsLibrary, oldShell, true);
                this.modifiedLibrary = true;
            }
        }

        /// <summary>
        /// Replaces the selected layer with two copies that share its content between them
        /// according to splitType, if CanSplit allows it; otherwise a message is shown. Both copies
        /// are added under the original's parent, and the original is deleted afterwards.
        /// </summary>
        public void SplitLayer(DISTRIBUTION_SPLIT_TYPE splitType)
        {
            Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
            if (selectedLayer != null && !effectTreeStructure_Viewer.GetTemplateFlag())
            {
                if (selectedLayer.CanSplit(splitType))
                {
                    Shell oldShell = effectTreeStructure_Viewer.currentShell.CloneShell();
                    Layer clone1 = effectTreeStructure_Viewer.currentShell.CopyLayer(selectedLayer.ID);
                    Layer clone2 = effectTreeStructure_Viewer.currentShell.CopyLayer(selectedLayer.ID);
                    // Sphere-layer copies have their particles cleared first, so SplitSphereLayer
                    // can fill each half without duplicating the original's particles. Other types
                    // split only their distribution.
                    if (selectedLayer.type == LAYER_TYPE.SPHERE)
                    {
                        ((SphereLayer)clone1).particles.Clear();
                        ((SphereLayer)clone2).particles.Clear();
                        SphereLayer s = (SphereLayer)selectedLayer;
                        s.SplitSphereLayer(splitType, (SphereLayer)clone1, (SphereLayer)clone2);
                    }
                    else
                    {
                        selectedLayer.SplitDistribution(splitType, clone1, clone2);
                    }
                    Layer father = effectTreeStructure_Viewer.currentShell.GetFatherLayer(selectedLayer.ID);
                    effectTreeStructure_Viewer.currentShell.AddLayer(father.ID, clone1);
                    effectTreeStructure_Viewer.currentShell.AddLayer(father.ID, clone2);
                    effectTreeStructure_Viewer.currentShell.DeleteLayer(selectedLayer.ID);
                    effectTreeStructure_Viewer.ShowTreeStructure(effectTreeStructure_Viewer.currentShell);
                    RefreshEffect_Delegate(effectTreeStructure_Viewer.currentShell.Name,effectsLibrary,oldShell,true);
                    this.modifiedLibrary = true;
                }
                else
                {
                    MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_CantSplitLayer"),
                        ToolFunctions.GetResourceMessage("MessageBox_Title"));
                }
            }
        }

        /// <summary>
        /// Returns v squared, for example 5 gives 25. In an unchecked context, large values such as
        /// 50000 overflow int and wrap around.
        /// </summary>
        public int GetSquareValue(int v)
        {
            return v*v;
        }

        /// <summary>
        /// Rebuilds the plane layer's particles from a bitmap on a regular grid in plane
        /// coordinates from -0.5 to 0.5. Example: ToolFunctions.particleSize 6 gives particleSize 2
        /// and prob 4. With planeSizeWidth 64 that gives planeHProb 0.0625, and 16 columns centred
        /// from -0.46875 to 0.46875. If prob is larger than the plane size, the count becomes 0 and
        /// the layer is left empty.
        /// </summary>
        public void PlotImage(Shell shell, PlaneLayer planeLayer, Bitmap bitmap)
        {
            float particleSize = ToolFunctions.particleSize / 3f;
            float prob = particleSize+2;
            float planeHProb = prob / planeLayer.planeSizeWidth;
            float planeVProb = prob / planeLayer.planeSizeHeight;
            int maxWidthPoints = (int)(1 / planeHProb);
            int maxHeightPoints = (int)(1 / planeVProb);            

            planeLayer.particles.Clear();
            for (int i = 0; i < maxWidthPoints; i++)
			{
                for (int j = 0; j < maxHeightPoints; j++)
			    {            
                    // X grows left to right and Y decreases from the top edge, matching the
                    // bitmap's row order. Each point sits in the middle of its cell.
                    float posX = planeHProb / 2 + planeHProb * i - 0.5f;
                    float posY = -planeVProb / 2 - planeVProb * j + 0.5f;

                    // Maps the grid cell to a bitmap pixel by proportion; with 16 columns and a
                    // width of 320 the sampled x values are 0, 20, up to 300.
                    int indexX = i * bitmap.Width / maxWidthPoints;
                    int indexY = j * bitmap.Height / maxHeightPoints;
                    
                    // The alpha byte is masked off. Black (0) produces no particle, and neither
                    // does a position where CheckDot returns true.
                    int color = bitmap.GetPixel(indexX, indexY).ToArgb() & 0xffffff;
                    if (color > 0 && 
                        !planeLayer.CheckDot( posX, posY, 0, particleSize))
                    {
                        LayerParticle part = ShellFunctions.CreateLayerParticle(posX, posY, 0);
                        // The RGB value is stored as a negative colour index; for example, pure
                        // red 0xFF0000 becomes -16711680.
                        part.colorIndex = -(color & 0xffffff);
                        planeLayer.particles.Add(part);
                    }
			    }
			}
            // Called after the loop to clear the state built up by the CheckDot calls during this
            // fill.
            planeLayer.ResetDots();
        }

        /// <summary>
        /// A second menu entry that runs the same freehand-star handler.
        /// </summary>
        private void addFreehandStarLayerToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            addFreehandStarLayerToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Adds a default plane layer under the selection, or under the root. The library is marked
        /// modified through RefreshEffect_Delegate.
        /// </summary>
        private void addPlaneLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!effectTreeStructure_Viewer.GetTemplateFlag() && effectTreeStructure_Viewer.currentShell != null)
            {
                Shell oldShell = effectTreeStructure_Viewer.currentShell.CloneShell();
                Layer selectedLayer = effectTreeStructure_Viewer.GetSelectedLayer();
                if (selectedLayer == null)
                    selectedLayer = effectTreeStructure_Viewer.currentShell.GetLayer(0);
                PlaneLayer pLayer = new PlaneLayer();                
                int newLayerID = effectTreeStructure_Viewer.currentShell.AddLayer(selectedLayer.ID, pLayer);
                effectTreeStructure_Viewer.ShowTreeStructure(effectTreeStructure_Viewer.currentShell);
                RefreshEffect_Delegate(effectTreeStructure_Viewer.currentShell.Name, effectsLibrary, oldShell, true);
                effectTreeStructure_Viewer.SelectNode(newLayerID);
            }
        }

        /// <summary>
        /// Reports whether a database with this file name is already open in an effect manager tab;
        /// the comparison ignores case.
        /// </summary>
        bool CheckEffectManagerTab(string filename)
        {

            for (int i = 0; i < emList.Count; i++)
            {
                if (emList[i].databaseFilename.ToLower().Equals(filename.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens filename in a new EffectManager tab. A name ending in ".xls" (case-sensitive) is
        /// first converted to an ".efx" file with the same base name and folder by running
        /// ExcelImportExport.exe. The tab then opens the converted file.
        /// </summary>
        void OpenNewEffectManagerTab(string filename)
        {
            string effectFolder, effectName, newEffectLibraryFile;
            if (filename.EndsWith(".xls"))
            {
                effectName = Utilities.GetFilenameNoExtension(filename);
                effectFolder = Utilities.GetPath(filename);
                newEffectLibraryFile = effectFolder + effectName + ".efx";                
                Process excelLoadProcess = new Process();
                excelLoadProcess.StartInfo.FileName = "ExcelImportExport.exe";
                excelLoadProcess.StartInfo.Arguments = string.Format("\"{0}\" \"{1}\" -quiet",
                    filename, newEffectLibraryFile);
                excelLoadProcess.StartInfo.ErrorDialog = true;
                excelLoadProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                excelLoadProcess.Start();
                // Conversion counts as done only if the tool exits within 60 seconds with exit
                // code 0. On a timeout or a non-zero code a message is shown and no tab is opened.
                bool converted = excelLoadProcess.WaitForExit(60000) && excelLoadProcess.ExitCode == 0;
                excelLoadProcess.Dispose();
                if (!converted)
                {
                    MessageBox.Show("Unable to convert " + filename + "!", ToolFunctions.GetResourceMessage("MessageBox_Title"));
                    return;
                }
                filename = newEffectLibraryFile;
            }
            
            // The duplicate check runs after conversion, so it compares the .efx path that will
            // actually be opened.
            if (CheckEffectManagerTab(filename))
            {
                MessageBox.Show(ToolFunctions.GetResourceMessage("MessageBox_SameEffectManagerOpenedError"),
                        ToolFunctions.GetResourceMessage("MessageBox_Title"));
                return;
            }
            // The caption is the part after the last backslash, while the tab key is the full
            // path.
            string tabName = filename.Substring(filename.LastIndexOf("\\") + 1);

            DataGrid_Visual dataGrid = new DataGrid_Visual();
            dataGrid.OpenDatabase(filename, "Effects");
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.parentForm = this;
            Infragistics.Win.UltraWinTabControl.UltraTab newTab = this.EffectManager.Tabs.Add(filename, tabName);
            newTab.TabPage.Controls.Add(dataGrid);
            this.EffectManager.SelectedTab = newTab;
            // emList records the grid so CheckEffectManagerTab can find this file later.
            emList.Add(dataGrid);
        }
    }
}
