/*
 * Declares the panel identifiers and the callback signatures the components use to reach their
 * host; the basic-particles list, for example, invokes its SelectionDelegate with
 * PANEL_LIBRARYEFFECTS and then PANEL_TEMPLATEEFFECTS once a particle is selected.
 */
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// Panels whose highlight another panel's selection drops
    /// </summary>
    public enum PanelType
    {
        /// <summary>
        /// As the first member, this is the value of an unset PanelType field.
        /// </summary>
        PANEL_DEFAULT,
        PANEL_OPENEDEFFECTS,
        PANEL_BASICPARTICLES,
        PANEL_LIBRARYEFFECTS,
        PANEL_TEMPLATEEFFECTS
    }

    /// <summary>
    /// Delegates through which the components call back the main form
    /// </summary>
    public class Component_Delegates
    {
        public delegate void PropertyChangeDelegate(string effectName, EffectLibrary libraryEffect, Shell oldShell, bool state);
        public delegate void LibraryModifiedDelegate(string libraryType);
        public delegate void DoubleClickDelegate(string effectName);
        /// <summary>
        /// Called once for each panel, so a handler sees one call per panel.
        /// </summary>
        public delegate void SelectionDelegate(PanelType panel);
        public delegate void EffectNameChangeDelegate(string oldName, string newName);
        public delegate void ParticleMixNameChangeDelegate(string oldName, string newName);
        public delegate void ParticleMixPropertyChangeDelegate(string particleMixName, CustomParticle oldParticleMix);
        public delegate void LayerSelectionDelegate(string effectName, int layerID);
    }
}
