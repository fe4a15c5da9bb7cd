/*
 * Builds the main editor window: the constructor creates two separate EffectLibrary instances, one
 * for templates and one for user effects, and binds each to its own set of viewer components. Both
 * sets also share one tree-structure viewer and one misc-properties viewer. Selection, rename,
 * refresh and modification events from those components are routed back into form methods through
 * delegates. The particle manager is loaded from the install folder, and localization and icons
 * are published through static ToolFunctions fields. Three private helpers walk a dotted path
 * through nested popup menus to change a toolbar tool's caption, image or check state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using log4net;

using LicenseValidator;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using VSDComponents;

using FX_Generator_Components;
using VSDSupport;

namespace FX_Generator
{
	public partial class Form1 : Form
	{
		#region Declarations
		private const float starResizeFactor = 3.0f;

		/// <summary>
		/// Both libraries are replaced with fresh instances in the constructor before any component
		/// or ToolFunctions receives them, so the objects shared across the form are the ones
		/// created there, not these initializers.
		/// </summary>
		EffectLibrary templateLibrary = new EffectLibrary();
		EffectLibrary effectsLibrary = new EffectLibrary();
		List<EffectTab_Container> tabList = new List<EffectTab_Container>();
		List<DataGrid_Visual> emList = new List<DataGrid_Visual>();

		UndoRedoStack stack = new UndoRedoStack();
		public ILog Log;

		bool modifiedLibrary = false;
		bool modifiedTemplates = false;
		bool mustQuit = false;

		/// <summary>
		/// Created in the constructor and filled from ParticleLibrary.lib, then handed to the
		/// misc-properties viewer, the basic-particles container and the misc-components container,
		/// so all three read the same particle set.
		/// </summary>
		VSDSupport.ParticleManager manager;
		MRU recentFiles = new MRU(10);

		private Layer copiedLayer = null;

        private bool hasWarnedExpiring = false;
        private int securityProDelay = 0;
        private APPLICATION_VERSION securityVersion = APPLICATION_VERSION.FXGEN_FULL;
        /// <summary>
        /// Built in the constructor only after Log is assigned, because the logger is passed to its
        /// constructor.
        /// </summary>
        LicenseValidator.UnlockingCodeProtection protection;

		/// <summary>
		/// The fields below are controls created by InitializeComponent; every one of them is null
		/// until that call has run.
		/// </summary>
		private System.Windows.Forms.Timer keyProtection_Timer;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel Templates;
		private System.Windows.Forms.Panel EffectLibrary;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel Panel_Components;
		private System.Windows.Forms.Panel BasicParticles;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinDock.AutoHideControl _Form1AutoHideControl;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow6;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea5;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
		private System.Windows.Forms.Panel PanelTree;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow7;
		private System.Windows.Forms.ImageList imageList_Tree;
		/// <summary>
		/// The template* and library* fields form two parallel component sets, each bound to its
		/// own EffectLibrary in the constructor; effectTreeStructure_Viewer and
		/// miscProperties_Viewer are shared by both sets.
		/// </summary>
		private FX_Generator_Components.Effects_Container templateEffects_Container;
		private FX_Generator_Components.PhysicalStructure_Viewer templatePhysicalStructure_Viewer;
		private FX_Generator_Components.EffectComponents_Container templateEffectComponents_Container;
		private FX_Generator_Components.EffectProperties_Viewer templateEffectProperties_Viewer;
		private FX_Generator_Components.Effects_Container libraryEffects_Container;
		private FX_Generator_Components.PhysicalStructure_Viewer libraryPhysicalStructure_Viewer;
		private FX_Generator_Components.EffectComponents_Container libraryEffectComponents_Container;
		private FX_Generator_Components.EffectProperties_Viewer libraryEffectProperties_Viewer;
		private FX_Generator_Components.EffectTreeStructure_Viewer effectTreeStructure_Viewer;
		private FX_Generator_Components.MiscProperties_Viewer miscProperties_Viewer;
		private FX_Generator_Components.BasicParticles_Container basicParticles_Container;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl OpenedEffects;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow8;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_OpenedEffects;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.SplitContainer splitContainer4;
		private System.Windows.Forms.SplitContainer splitContainer5;
		private System.Windows.Forms.SplitContainer splitContainer6;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_AddLayer;
		private System.Windows.Forms.ToolStripMenuItem addStarLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addShellLayerToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_TreeStructure;
		private System.Windows.Forms.ToolStripMenuItem addStarLayerToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem addShellLayerToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem addDelayLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addRepeatLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addBehaviorLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addSoundLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem removeLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem duplicateLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addFreehandStarLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addPlaneLayerToolStripMenuItem;
		private FX_Generator_Components.MiscComponents_Container miscComponents;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAndCloseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl EffectManager;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow5;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem exportLayerAsSCXToolStripMenuItem;
		private System.Windows.Forms.WebBrowser webBrowser1;

		/// <summary>
		/// EntryPoint ShellExecuteW with ExactSpelling binds straight to the Unicode export, which
		/// matches CharSet.Unicode so the string arguments are marshalled as UTF-16.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "ShellExecuteW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern int ShellExecute(int hwnd, string operation, string file, string parameters, string directory, int showCmd);

		#endregion

		#region Constructor
		/// <summary>
		/// Receives the application logger, which is used for error reporting here and is also
		/// passed to the license protection object.
		/// </summary>
		public Form1(ILog log)
		{
			// This must run first, because every later step dereferences designer-created controls
			// such as the containers and viewers.
			InitializeComponent();

			Log = log;
            this.protection = new LicenseValidator.UnlockingCodeProtection(Log);

			// Only SEHException from the native particle manager is caught; the full exception
			// text goes to the log, while the message box shows just the stack trace, and
			// construction then continues.
			try
			{
				manager = new VSDSupport.ParticleManager();
			}
			catch (System.Runtime.InteropServices.SEHException e)
			{
				Log.Error("Form1: " + e.ToString());
				MessageBox.Show("Form1: " + e.StackTrace);
			}

			VisualConfigFile visualConfig = new VisualConfigFile();
			String configDir = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
			visualConfig.Load(configDir + "\\visual.cfg");

			// ToolFunctions holds static, process-wide message texts, icon set and color panel,
			// which other components read; they must be set before InitIcons and InitMessages run
			// later in this constructor.
			ToolFunctions.messages = new SDLocalization.MsgTexts();
			ToolFunctions.messages.messageFileName = "FXGeneratorMessages";
			ToolFunctions.messages.language(visualConfig.GetValue("language"));
			ToolFunctions.icons = new SDLocalization.IconSet();
			ToolFunctions.icons.CurrentIconSet = "FXGenerator";
			ToolFunctions.colorPanel = new ColorPanel();
			// The color panel refreshes effects through the same RefreshEffect_Delegate that
			// miscProperties_Viewer.refreshEffect is given further down.
			ToolFunctions.colorPanel.refreshEffectDelegate = new Component_Delegates.PropertyChangeDelegate(RefreshEffect_Delegate);

			// Example: an install in C:\App loads C:\App\Resources\Particles\ParticleLibrary.lib.
			manager.Load(Application.StartupPath + "\\" + "Resources" + "\\" + "Particles" + "\\" + "ParticleLibrary.lib");
			templateLibrary = new EffectLibrary();
			effectsLibrary = new EffectLibrary();

			// These static references are published right after the fresh libraries are created,
			// so they point at the same instances the components receive below.
			ToolFunctions.templateLibrary = templateLibrary;
			ToolFunctions.effectLibrary = effectsLibrary;

			// Gives the two effect lists different text colors, grey-beige (172,168,153) for
			// templates and orange (255,128,0) for the effect library, so the two can be told
			// apart.
			templateEffects_Container.effectsContainer_ListView.ForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			libraryEffects_Container.effectsContainer_ListView.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);

			templateEffects_Container.library = templateLibrary;
			templateEffects_Container.physicalStructure = templatePhysicalStructure_Viewer;
			// This reads physicalStructure back through the container, so it depends on the
			// previous line having already stored templatePhysicalStructure_Viewer.
			templateEffects_Container.physicalStructure.miscProperties = miscProperties_Viewer;
			templateEffects_Container.effectComponents = templateEffectComponents_Container;
			templateEffects_Container.effectProperties = templateEffectProperties_Viewer;
			templateEffects_Container.effectTreeStructure = effectTreeStructure_Viewer;
			// Label editing is switched off only for the template list; the library list keeps its
			// designer setting and also gets delegateEffectNameChange further down.
			templateEffects_Container.effectsContainer_ListView.LabelEdit = false;
			// Both effect containers report changes through this same LibraryModified_Delegate;
			// the handler receives no other sign of which library the change came from.
			templateEffects_Container.delegateLibraryModified = new Component_Delegates.LibraryModifiedDelegate(LibraryModified_Delegate);

			templatePhysicalStructure_Viewer.library = templateLibrary;
			templatePhysicalStructure_Viewer.treeStructure = effectTreeStructure_Viewer;

			templateEffectComponents_Container.library = templateLibrary;
			templateEffectComponents_Container.physicalStructure = templatePhysicalStructure_Viewer;
			templateEffectComponents_Container.effectProperties = templateEffectProperties_Viewer;

			// This mirrors the template wiring above, but uses effectsLibrary and the library*
			// viewers, while reusing the same shared tree and misc-properties viewers.
			libraryEffects_Container.library = effectsLibrary;
			libraryEffects_Container.physicalStructure = libraryPhysicalStructure_Viewer;
			// As with the template set, this depends on physicalStructure having been assigned on
			// the line before.
			libraryEffects_Container.physicalStructure.miscProperties = miscProperties_Viewer;
			libraryEffects_Container.effectComponents = libraryEffectComponents_Container;
			libraryEffects_Container.effectProperties = libraryEffectProperties_Viewer;
			libraryEffects_Container.effectTreeStructure = effectTreeStructure_Viewer;
			libraryEffects_Container.delegateLibraryModified = new Component_Delegates.LibraryModifiedDelegate(LibraryModified_Delegate);

			libraryPhysicalStructure_Viewer.library = effectsLibrary;
			libraryPhysicalStructure_Viewer.treeStructure = effectTreeStructure_Viewer;

			libraryEffectComponents_Container.library = effectsLibrary;
			libraryEffectComponents_Container.physicalStructure = libraryPhysicalStructure_Viewer;
			libraryEffectComponents_Container.effectProperties = libraryEffectProperties_Viewer;

			effectTreeStructure_Viewer.miscProperties = miscProperties_Viewer;

			// The misc-properties viewer receives both libraries together with the particle
			// manager and the tree viewer, so it can act on whichever set is currently selected.
			miscProperties_Viewer.manager = manager;
			miscProperties_Viewer.templateLibrary = templateLibrary;
			miscProperties_Viewer.effectsLibrary = effectsLibrary;
			miscProperties_Viewer.treeStructure = effectTreeStructure_Viewer;

			// Double-clicks go to separate handlers for each library, unlike selection, which uses
			// a single handler.
			templateEffects_Container.effectDoubleClick = new Component_Delegates.DoubleClickDelegate(TemplateEffects_DoubleClick);

			libraryEffects_Container.effectDoubleClick = new Component_Delegates.DoubleClickDelegate(LibraryEffects_DoubleClick);

			// The particle manager is assigned before ShowParticles is called; miscProperties and
			// the selection delegate are only set after that call.
			basicParticles_Container.particles = manager;
			basicParticles_Container.ShowParticles();
			basicParticles_Container.miscProperties = miscProperties_Viewer;
			// Four sources report selection through the single SelectionPanelDelegate: basic
			// particles, the tree structure, the template list and the library list.
			basicParticles_Container.delegateBasicParticles = new Component_Delegates.SelectionDelegate(SelectionPanelDelegate);

			effectTreeStructure_Viewer.delegateTreeStructure = new Component_Delegates.SelectionDelegate(SelectionPanelDelegate);

			templateEffects_Container.delegateEffectSelection = new Component_Delegates.SelectionDelegate(SelectionPanelDelegate);

			libraryEffects_Container.delegateEffectSelection = new Component_Delegates.SelectionDelegate(SelectionPanelDelegate);

			ChangeTitleForm();

			// These callbacks let property edits made in the shared viewer refresh the effect,
			// rename effects or particle mixes, and push particle-mix property changes back into
			// the form.
			miscProperties_Viewer.refreshEffect = new Component_Delegates.PropertyChangeDelegate(RefreshEffect_Delegate);
			miscProperties_Viewer.effectNameChange = new Component_Delegates.EffectNameChangeDelegate(EffectNameChange_Delegate);
			miscProperties_Viewer.particleMixNameChange = new Component_Delegates.ParticleMixNameChangeDelegate(ParticleMixNameChange_Delegate);
			miscProperties_Viewer.particleMixPropertyChange = new Component_Delegates.ParticleMixPropertyChangeDelegate(ParticleMixPropertyChange_Delegate);

			// Effect renames come from two places, the misc-properties viewer and the library
			// list; the template list has no rename delegate.
			libraryEffects_Container.delegateEffectNameChange = new Component_Delegates.EffectNameChangeDelegate(EffectNameChange_Delegate);

			// The handler is added with +=, so any handlers already attached to the property
			// grid's in-place button event stay in place.
			miscProperties_Viewer.Properties.propertyGrid.InplaceButtonDown += propertyGrid_InplaceButtonDown;
			effectTreeStructure_Viewer.layerSelectionDelegate = new Component_Delegates.LayerSelectionDelegate(LayerSelection_Delegate);

			// PARTICLE MIX TAB CONTENT
			miscComponents.miscProperties = miscProperties_Viewer;
			// The particle-mix components only ever see effectsLibrary, never the template
			// library; ShowBehaviors is called after the library and manager are both set.
			miscComponents.library = effectsLibrary;
			miscComponents.manager = manager;
			miscComponents.ShowBehaviors();

			// LOAD ICONS
			InitIcons(32, 32);

			// The user's saved layout under APPDATA takes priority, then the copy shipped in
			// Resources; if neither file exists, no layout file is loaded and the designer layout
			// stays.
			String layoutPath = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector\\FxGen.layout";
			if (File.Exists(layoutPath))
				LoadLayoutFile(layoutPath);
			else if (File.Exists(Application.StartupPath + "\\Resources\\FxGen.layout"))
				LoadLayoutFile(Application.StartupPath + "\\Resources\\FxGen.layout");

			// Runs after the localization objects above are in place, because it depends on
			// ToolFunctions.messages.
			InitMessages();

			// The path has no dot, so the walk in SetToolCheckState skips its loop and checks the
			// top-level Button_Select tool directly.
			SetToolCheckState("Tools", "Button_Select", true);
		} // Form1 header

		#endregion

		#region Methods

		///<summary>
		///Setting toolbar element caption
		///</summary>
		///<param name="path">Element path</param>
		///<param name="msg">Message</param>
		///<param name="toolbarName">Toolbar name</param>
		private void SetToolbarMessage(string toolbarName, string path, string msg)
		{
			// Example: a path of "File.Save" splits into ["File","Save"]; the loop descends once
			// into the "File" popup, and then the "Save" tool gets the caption. An empty path, or
			// one made only of dots, splits into an empty array and changes nothing.
			UltraToolbar ultraToolbar = ultraToolbarsManager1.Toolbars[toolbarName];
			String[] toolPath = path.Split(new String[] { "." }, StringSplitOptions.RemoveEmptyEntries);
			if (toolPath != null && toolPath.Length > 0)
			{
				ToolsCollection toolsCollection = ultraToolbar.Tools;
				int toolPathLength = toolPath.Length;
				for (int i = 0; i < toolPathLength - 1; i++)
				{
					ToolBase toolBase = toolsCollection[toolPath[i]];
					// Every segment except the last must name a PopupMenuTool, because the cast
					// throws InvalidCastException for any other kind of tool.
					toolsCollection = ((PopupMenuTool)toolBase).Tools;
				} // for toolPathLength - 1
				// The caption is set on SharedProps, the properties shared by every instance of
				// the tool, not on a single instance.
				toolsCollection[toolPath[toolPathLength - 1]].SharedProps.Caption = msg;
			} // if toolPath is not null
		} // SetToolbarMessage

		///<summary>
		///Setting toolbar element icon
		///<param name="path">Element path</param>
		///</summary>
		///<param name="bmp">Bitmap to be set</param>
		///<param name="toolbarName">Toolbar name</param>
		private void SetToolbarIcon(string toolbarName, string path, Bitmap bmp)
		{
			// Walks the dotted path in the same way as SetToolbarMessage, with the same rules:
			// intermediate segments must be popups, and an empty path does nothing.
			UltraToolbar ultraToolbar = ultraToolbarsManager1.Toolbars[toolbarName];
			String[] toolPath = path.Split(new String[] { "." }, StringSplitOptions.RemoveEmptyEntries);
			if (toolPath != null && toolPath.Length > 0)
			{
				ToolsCollection toolsCollection = ultraToolbar.Tools;
				int toolPathLength = toolPath.Length;
				for (int i = 0; i < toolPathLength - 1; i++)
				{
					ToolBase toolBase = toolsCollection[toolPath[i]];
					toolsCollection = ((PopupMenuTool)toolBase).Tools;
				} // for toolPathLength - 1
				// The same bitmap object is assigned in four places, instance and shared props,
				// each in both large and small appearances, so it appears whichever size or
				// property level the toolbar renders.
				toolsCollection[toolPath[toolPathLength - 1]].InstanceProps.AppearancesLarge.AppearanceOnToolbar.Image = bmp;
				toolsCollection[toolPath[toolPathLength - 1]].InstanceProps.AppearancesSmall.AppearanceOnToolbar.Image = bmp;
				toolsCollection[toolPath[toolPathLength - 1]].SharedProps.AppearancesLarge.AppearanceOnToolbar.Image = bmp;
				toolsCollection[toolPath[toolPathLength - 1]].SharedProps.AppearancesSmall.AppearanceOnToolbar.Image = bmp;
			} // if toolPath is not null
		} // SetToolbarIcon

		///<summary>
		///Setting toolbar check state
		///<param name="state">True for checked state, false for unchecked</param>
		///<param name="path">Element path</param>
		///</summary>
		///<param name="toolbarName">Toolbar name</param>
		private void SetToolCheckState(string toolbarName, string path, bool state)
		{
			// Walks the same dotted path as SetToolbarMessage, but the final tool must be a
			// StateButtonTool, since the cast before setting Checked throws for any other kind of
			// tool.
			UltraToolbar ultraToolbar = ultraToolbarsManager1.Toolbars[toolbarName];
			String[] toolPath = path.Split(new String[] { "." }, StringSplitOptions.RemoveEmptyEntries);
			if (toolPath != null && toolPath.Length > 0)
			{
				ToolsCollection toolsCollection = ultraToolbar.Tools;
				int toolPathLength = toolPath.Length;
				for (int i = 0; i < toolPathLength - 1; i++)
				{
					ToolBase toolBase = toolsCollection[toolPath[i]];
					toolsCollection = ((PopupMenuTool)toolBase).Tools;
				} // for toolPathLength - 1
				((StateButtonTool)toolsCollection[toolPath[toolPathLength - 1]]).Checked = state;
			} // if toolPath is not null
		} // SetToolCheckState
		#endregion
	} // Form1
} // FX_Generator
