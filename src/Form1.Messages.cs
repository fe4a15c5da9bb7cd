/*
 * Replaces the visible text of the main window's docked panes, panel labels, view-option buttons,
 * context-menu items and toolbar tools with strings fetched by resource name through
 * ToolFunctions.GetResourceMessage. All of this happens in one method of the partial Form1 class.
 * Each step looks up a resource name, then either assigns the result straight to a control's Text
 * or DisplayText or passes it to SetToolbarMessage together with a toolbar name and a tool key.
 * The controls are Form1 fields set up elsewhere, so the method has to run only after they exist.
 * The method itself keeps no state and writes captions in a fixed order: panes, panel contents,
 * menus, popups, then tool buttons.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using log4net;
using FX_Generator_Components;

namespace FX_Generator 
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets captions in groups: pane titles, the effect-library and template view switches, the
        /// components view switch, the Main Menu tree, two sets of tree-structure popup items, the
        /// opened-effects popup and the Tools toolbar. Each direct assignment here only overwrites
        /// a caption with a fresh lookup, so running the method again repeats the same writes
        /// instead of adding anything. Any of the referenced controls still being null when this
        /// runs would end it at that statement with a NullReferenceException, leaving later
        /// captions unset.
        /// </summary>
        private void InitMessages()
        {
            // Dock panes are fetched from ControlPanes by their string key, so each key here must
            // match the key the pane was created with; only the visible title changes, and the key
            // stays as it was for later lookups.
            ultraDockManager1.ControlPanes["Templates"].Text = ToolFunctions.GetResourceMessage("MainForm_TemplatesPanelTitle");
            // Each pane's resource name is MainForm_ plus the pane key plus PanelTitle; for
            // example, key EffectLibrary reads MainForm_EffectLibraryPanelTitle and key Properties
            // reads MainForm_PropertiesPanelTitle.
            ultraDockManager1.ControlPanes["EffectLibrary"].Text = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanelTitle");
            ultraDockManager1.ControlPanes["OpenedEffects"].Text = ToolFunctions.GetResourceMessage("MainForm_OpenedEffectsPanelTitle");
            ultraDockManager1.ControlPanes["EffectManager"].Text = ToolFunctions.GetResourceMessage("MainForm_EffectManagerPanelTitle");
            ultraDockManager1.ControlPanes["BasicParticles"].Text = ToolFunctions.GetResourceMessage("MainForm_BasicParticlesPanelTitle");
            ultraDockManager1.ControlPanes["Components"].Text = ToolFunctions.GetResourceMessage("MainForm_ComponentsPanelTitle");
            ultraDockManager1.ControlPanes["TreeStructure"].Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePanelTitle");
            ultraDockManager1.ControlPanes["Properties"].Text = ToolFunctions.GetResourceMessage("MainForm_PropertiesPanelTitle");

            // The library and template containers are given identical resource names, so both show
            // the same caption and view choices, and a translation changed for one changes for the
            // other.
            libraryEffects_Container.ultraLabel_ShowEffectsBy.Text = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_ShowEffectsBy");
            // Items are addressed by position: index 0 gets the thumbnails text and index 1 the
            // details text. The option set must therefore hold at least two items in that order,
            // or the captions land on the wrong choices.
            libraryEffects_Container.options_ultraOptionSet.Items[0].DisplayText = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_Thumbnails");
            libraryEffects_Container.options_ultraOptionSet.Items[1].DisplayText = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_Details");
            templateEffects_Container.ultraLabel_ShowEffectsBy.Text = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_ShowEffectsBy");
            templateEffects_Container.options_ultraOptionSet.Items[0].DisplayText = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_Thumbnails");
            templateEffects_Container.options_ultraOptionSet.Items[1].DisplayText = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_Details");
            // The components panel has its own caption resource but reuses the effect-library
            // names for its two radio buttons, so those labels read the same as the library
            // panel's Thumbnails and Details options.
            miscComponents.label_ShowComponentsBy.Text = ToolFunctions.GetResourceMessage("MainForm_ComponentsPanel_ShowComponentsBy");
            miscComponents.radioButton_Thumbnails.Text = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_Thumbnails");
            miscComponents.radioButton_Details.Text = ToolFunctions.GetResourceMessage("MainForm_EffectLibraryPanel_Details");

            // Main Menu entries pass the toolbar name, a tool key and the looked-up text. Each key
            // is the parent entry's key joined to the entry's own name with a dot, e.g. Edit.Undo
            // under Edit, and every parent is set before its children.
            SetToolbarMessage("Main Menu", "File", ToolFunctions.GetResourceMessage("MainForm_MainMenu_File"));
            SetToolbarMessage("Main Menu", "File.New Library", ToolFunctions.GetResourceMessage("MainForm_MainMenu_NewLibrary"));
            SetToolbarMessage("Main Menu", "File.Open Library", ToolFunctions.GetResourceMessage("MainForm_MainMenu_OpenLibrary"));
            SetToolbarMessage("Main Menu", "File.Save Library", ToolFunctions.GetResourceMessage("MainForm_MainMenu_SaveLibrary"));
            SetToolbarMessage("Main Menu", "File.Save Library As", ToolFunctions.GetResourceMessage("MainForm_MainMenu_SaveLibraryAs"));
            SetToolbarMessage("Main Menu", "File.Import Library", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ImportLibrary"));
            SetToolbarMessage("Main Menu", "File.Close Library", ToolFunctions.GetResourceMessage("MainForm_MainMenu_CloseLibrary"));
            SetToolbarMessage("Main Menu", "File.Recent Libraries", ToolFunctions.GetResourceMessage("MainForm_MainMenu_RecentLibraries"));
            SetToolbarMessage("Main Menu", "File.Quit", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Quit"));
            SetToolbarMessage("Main Menu", "Edit", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Edit"));
            SetToolbarMessage("Main Menu", "Edit.Undo", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Undo"));
            SetToolbarMessage("Main Menu", "Edit.Redo", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Redo"));
            SetToolbarMessage("Main Menu", "Edit.Cut", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Cut"));
            SetToolbarMessage("Main Menu", "Edit.Copy", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Copy"));
            SetToolbarMessage("Main Menu", "Edit.Paste", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Paste"));
            SetToolbarMessage("Main Menu", "Edit.Filter", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Filter"));
            SetToolbarMessage("Main Menu", "Edit.Sort", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Sort"));
            SetToolbarMessage("Main Menu", "Effects", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Effects"));
            SetToolbarMessage("Main Menu", "Effects.New Effect", ToolFunctions.GetResourceMessage("MainForm_MainMenu_NewEffect"));
            SetToolbarMessage("Main Menu", "Effects.Rename Effect", ToolFunctions.GetResourceMessage("MainForm_MainMenu_RenameEffect"));
            SetToolbarMessage("Main Menu", "Effects.Delete Effect", ToolFunctions.GetResourceMessage("MainForm_MainMenu_DeleteEffect"));
            SetToolbarMessage("Main Menu", "Effects.Duplicate Effect", ToolFunctions.GetResourceMessage("MainForm_MainMenu_DuplicateEffect"));
            SetToolbarMessage("Main Menu", "Effects.Make As Template", ToolFunctions.GetResourceMessage("MainForm_MainMenu_MakeAsTemplate"));
            SetToolbarMessage("Main Menu", "Effects.Delete Template", ToolFunctions.GetResourceMessage("MainForm_MainMenu_DeleteTemplate"));
            SetToolbarMessage("Main Menu", "Effects.Refresh Snapshots", ToolFunctions.GetResourceMessage("MainForm_MainMenu_RefreshSnapshots"));
            // The tool key says Burn Effect while the resource name says ProduceEffect. The two
            // strings are independent, so the key must keep matching the tool and the resource
            // name must keep matching the table entry.
            SetToolbarMessage("Main Menu", "Effects.Burn Effect", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ProduceEffect"));
            SetToolbarMessage("Main Menu", "Effects.Export Visual Reference", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ExportVisualReference"));
            SetToolbarMessage("Main Menu", "Effects.Import Effect", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ImportEffect"));
            SetToolbarMessage("Main Menu", "Effects.Export Effect", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ExportEffect"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_EffectsManager"));
            // Effects Manager entries sit one level deeper, so their keys have three dot-separated
            // parts, e.g. Effects.Effects Manager.Add Row. The submenu entry itself is set one
            // call earlier with the two-part key.
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.New Effects Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_NewEffectsManager"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Open Effects Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_OpenEffectsManager"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Close Effects Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_CloseEffectsManager"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Save Effect Manager As", ToolFunctions.GetResourceMessage("MainForm_MainMenu_SaveEffectsManagerAs"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Create Effects Manager from Library", ToolFunctions.GetResourceMessage("MainForm_MainMenu_CreateEffectsManagerFromLibrary"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Add Row", ToolFunctions.GetResourceMessage("MainForm_MainMenu_AddRow"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Delete Rows", ToolFunctions.GetResourceMessage("MainForm_MainMenu_DeleteRows"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Fill Down", ToolFunctions.GetResourceMessage("MainForm_MainMenu_FillDown"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Add Effect to Effect Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_AddEffectToEffectManager"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Filter Effects Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_FilterEffectsManager"));
            SetToolbarMessage("Main Menu", "Effects.Effects Manager.Sort Effects Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_SortEffectsManager"));
            SetToolbarMessage("Main Menu", "Effects.Components", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Components"));
            // Component entries follow the same three-part pattern under Effects.Components, which
            // is set immediately before them.
            SetToolbarMessage("Main Menu", "Effects.Components.New Particle", ToolFunctions.GetResourceMessage("MainForm_MainMenu_NewParticle"));
            SetToolbarMessage("Main Menu", "Effects.Components.Delete Particles", ToolFunctions.GetResourceMessage("MainForm_MainMenu_DeleteParticles"));
            SetToolbarMessage("Main Menu", "Effects.Components.Duplicate Particles", ToolFunctions.GetResourceMessage("MainForm_MainMenu_DuplicateParticles"));
            SetToolbarMessage("Main Menu", "Effects.Components.Add Spray", ToolFunctions.GetResourceMessage("MainForm_MainMenu_AddSpray"));
            SetToolbarMessage("Main Menu", "Effects.Components.Delete Spray", ToolFunctions.GetResourceMessage("MainForm_MainMenu_DeleteSpray"));
            SetToolbarMessage("Main Menu", "Layout", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Layout"));
            SetToolbarMessage("Main Menu", "Layout.Load Layout", ToolFunctions.GetResourceMessage("MainForm_MainMenu_LoadLayout"));
            SetToolbarMessage("Main Menu", "Layout.Save Layout", ToolFunctions.GetResourceMessage("MainForm_MainMenu_SaveLayout"));
            SetToolbarMessage("Main Menu", "Layout.Save Layout As Default", ToolFunctions.GetResourceMessage("MainForm_MainMenu_SaveLayoutAsDefault"));
            SetToolbarMessage("Main Menu", "Window", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Window"));
            // The Templates and Effect Library show/hide submenus share three resource names
            // (physical structure, components, effect properties), so one translation serves both.
            // Only the two parent entries and the two panel toggles use names of their own.
            SetToolbarMessage("Main Menu", "Window.Show / Hide Templates", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideTemplates"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Templates.Show / Hide Template Physical Structure", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHidePhysicalStructure"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Templates.Show / Hide Template Components", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideComponents"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Templates.Show / Hide Template Effect Properties", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideEffectProperties"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Templates.Show / Hide Templates Panel", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideTemplatesPanel"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Effect Library", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideEffectLibrary"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Effect Library.Show / Hide Effect Library Physical Structure", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHidePhysicalStructure"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Effect Library.Show / Hide Effect Library Components", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideComponents"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Effect Library.Show / Hide Effect Library Effect Properties", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideEffectProperties"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Effect Library.Show / Hide Effect Library Panel", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideEffectLibraryPanel"));
            // The remaining Window entries toggle single panes, and their resource names end in
            // Panel; for example, Show / Hide Colors reads MainForm_MainMenu_ShowHideColorsPanel.
            SetToolbarMessage("Main Menu", "Window.Show / Hide Opened Effects", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideOpenedEffectsPanel"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Basic Particles", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideBasicParticlesPanel"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Components", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideComponentsPanel"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Tree Structure", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideTreeStructurePanel"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Colors", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideColorsPanel"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Properties", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHidePropertiesPanel"));
            SetToolbarMessage("Main Menu", "Window.Show / Hide Effect Manager", ToolFunctions.GetResourceMessage("MainForm_MainMenu_ShowHideEffectManagerPanel"));
            SetToolbarMessage("Main Menu", "Help", ToolFunctions.GetResourceMessage("MainForm_MainMenu_Help"));
            SetToolbarMessage("Main Menu", "Help.FX Generator Help", ToolFunctions.GetResourceMessage("MainForm_MainMenu_FXGeneratorHelp"));
            SetToolbarMessage("Main Menu", "Help.About", ToolFunctions.GetResourceMessage("MainForm_MainMenu_About"));

            // The star and shell items here carry a 1 suffix and share their resource names with
            // the two items set after the opened-effects popup. The freehand star entry likewise
            // shares its name with addFToolStripMenuItem, so both menus show the same captions for
            // these layer kinds.
            addStarLayerToolStripMenuItem1.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddStarLayer");
            addShellLayerToolStripMenuItem1.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddShellLayer");
            addDelayLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddDelayLayer");
            addRepeatLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddRepeatLayer");
            addBehaviorLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddBehaviorLayer");
            addSoundLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddSoundLayer");
            addFreehandStarLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddFreehandStarLayer");
            addPlaneLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddPlaneLayer");
            removeLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_RemoveLayer");
            duplicateLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_DuplicateLayer");

            // The close item takes the CloseWithoutSave resource although its field is named
            // closeToolStripMenuItem, so the field name and resource name differ and both need
            // tracking when either is renamed.
            saveToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_OpenedEffectsPopup_Save");
            saveAndCloseToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_OpenedEffectsPopup_SaveAndClose");
            closeToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_OpenedEffectsPopup_CloseWithoutSave");
            restoreToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_OpenedEffectsPopup_Restore");

            // This second menu has only three add entries. All three reuse the tree-structure
            // popup resource names instead of names of their own.
            addStarLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddStarLayer");
            addShellLayerToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddShellLayer");
            addFToolStripMenuItem.Text = ToolFunctions.GetResourceMessage("MainForm_TreeStructurePopup_AddFreehandStarLayer");

            // Tools keys are single button keys with no dotted path, and each text comes from the
            // MainForm_Tooltip_ group. The keys must stay exactly as written, e.g. ButtonCamera
            // without an underscore.
            SetToolbarMessage("Tools", "Button_Select", ToolFunctions.GetResourceMessage("MainForm_Tooltip_Selection"));
            SetToolbarMessage("Tools", "Button_Cut", ToolFunctions.GetResourceMessage("MainForm_Tooltip_Cut"));
            SetToolbarMessage("Tools", "Button_Copy", ToolFunctions.GetResourceMessage("MainForm_Tooltip_Copy"));
            SetToolbarMessage("Tools", "Button_Paste", ToolFunctions.GetResourceMessage("MainForm_Tooltip_Paste"));
            // Button_CreateParticle pairs with PlaceParticle, and the line, circle and polygon
            // buttons pair with CreateLine, CreateCircle and CreatePolygon, so the button key
            // alone does not predict the resource name.
            SetToolbarMessage("Tools", "Button_CreateParticle", ToolFunctions.GetResourceMessage("MainForm_Tooltip_PlaceParticle"));
            SetToolbarMessage("Tools", "Button_Line", ToolFunctions.GetResourceMessage("MainForm_Tooltip_CreateLine"));
            SetToolbarMessage("Tools", "Button_Circle", ToolFunctions.GetResourceMessage("MainForm_Tooltip_CreateCircle"));
            SetToolbarMessage("Tools", "Button_Polygon", ToolFunctions.GetResourceMessage("MainForm_Tooltip_CreatePolygon"));
            SetToolbarMessage("Tools", "Button_FillArea", ToolFunctions.GetResourceMessage("MainForm_Tooltip_FillArea"));
            SetToolbarMessage("Tools", "Button_PlotImage", ToolFunctions.GetResourceMessage("MainForm_Tooltip_PlotImage"));
            SetToolbarMessage("Tools", "Button_Eraser", ToolFunctions.GetResourceMessage("MainForm_Tooltip_Eraser"));
            SetToolbarMessage("Tools", "ButtonCamera", ToolFunctions.GetResourceMessage("MainForm_Tooltip_CameraMovement"));
            // The three split buttons map vertical, horizontal and depth to SplitLayerVertically,
            // SplitLayerHorizontally and SplitLayerInDepth respectively.
            SetToolbarMessage("Tools", "Button_VerticalSplit", ToolFunctions.GetResourceMessage("MainForm_Tooltip_SplitLayerVertically"));
            SetToolbarMessage("Tools", "Button_HorizontalSplit", ToolFunctions.GetResourceMessage("MainForm_Tooltip_SplitLayerHorizontally"));
            SetToolbarMessage("Tools", "Button_DepthSplit", ToolFunctions.GetResourceMessage("MainForm_Tooltip_SplitLayerInDepth"));
            SetToolbarMessage("Tools", "Button_AddLayer", ToolFunctions.GetResourceMessage("MainForm_Tooltip_AddLayer"));
            SetToolbarMessage("Tools", "Button_RemoveLayer", ToolFunctions.GetResourceMessage("MainForm_Tooltip_RemoveLayer"));
            // Each of the four distribution buttons reads a Tooltip_DistributeParticles resource.
            // Button_ConcentricParticles reads the one ending in ToMineShape, so key and resource
            // name cannot be derived from each other.
            SetToolbarMessage("Tools", "Button_AccurateParticles", ToolFunctions.GetResourceMessage("MainForm_Tooltip_DistributeParticlesAccurately"));
            SetToolbarMessage("Tools", "Button_RandomParticles", ToolFunctions.GetResourceMessage("MainForm_Tooltip_DistributeParticlesRandomly"));
            SetToolbarMessage("Tools", "Button_CircleParticles", ToolFunctions.GetResourceMessage("MainForm_Tooltip_DistributeParticlesToCircleShape"));
            SetToolbarMessage("Tools", "Button_ConcentricParticles", ToolFunctions.GetResourceMessage("MainForm_Tooltip_DistributeParticlesToMineShape"));
            // Five plane buttons follow, each with a resource named after its action; for example,
            // Button_RotatePlane reads MainForm_Tooltip_RotatePlane.
            SetToolbarMessage("Tools", "Button_AddPlane", ToolFunctions.GetResourceMessage("MainForm_Tooltip_AddPlane"));
            SetToolbarMessage("Tools", "Button_DeletePlane", ToolFunctions.GetResourceMessage("MainForm_Tooltip_DeletePlane"));
            SetToolbarMessage("Tools", "Button_ResizePlane", ToolFunctions.GetResourceMessage("MainForm_Tooltip_ResizePlane"));
            SetToolbarMessage("Tools", "Button_RotatePlane", ToolFunctions.GetResourceMessage("MainForm_Tooltip_RotatePlane"));
            SetToolbarMessage("Tools", "Button_MovePlane", ToolFunctions.GetResourceMessage("MainForm_Tooltip_MovePlane"));
            // The last Tools key, Color Panel, has a space and no Button_ prefix, unlike the keys
            // above it, and takes its text from MainForm_Tooltip_ColorPanel.
            SetToolbarMessage("Tools", "Color Panel", ToolFunctions.GetResourceMessage("MainForm_Tooltip_ColorPanel"));
        }
    }
}
