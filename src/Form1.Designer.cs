namespace FX_Generator
{
    partial class Form1
    {
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("activatedTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainMenu_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool File = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Edit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Effects = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Effects");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Layout = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Layout");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Window = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Help = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.UltraToolbar Tools = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Tools");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Select = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Select", "activatedTool");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Cut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Cut");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Copy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Copy");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Paste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Paste");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_CreateParticle = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_CreateParticle", "activatedTool");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Line = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Line", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Circle = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Circle", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Polygon = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Polygon", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_FillArea = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_FillArea", "activatedTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_PlotImage = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_PlotImage");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Eraser = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Eraser", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonCamera = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonCamera", "activatedTool");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Add_Effect_to_Effects_Manager = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Effect to Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_VerticalSplit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_VerticalSplit");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_HorizontalSplit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_HorizontalSplit");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_DepthSplit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_DepthSplit");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_AddLayer = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_AddLayer");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_RemoveLayer = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_RemoveLayer");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_AccurateParticles = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_AccurateParticles");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_RandomParticles = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_RandomParticles");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_CircleParticles = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_CircleParticles");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_ConcentricParticles = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_ConcentricParticles");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_AddPlane = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_AddPlane");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_DeletePlane = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_DeletePlane");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_ResizePlane = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_ResizePlane", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_RotatePlane = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_RotatePlane", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_MovePlane = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_MovePlane", "activatedTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_ColorsPanel = new Infragistics.Win.UltraWinToolbars.ButtonTool("Color Panel");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Delete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Cut_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Copy_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Paste_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool7");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool8");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool9");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Camera = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Camera");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_VerticalSplit_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_VerticalSplit");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_HorizontalSplit_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_HorizontalSplit");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_DepthSplit_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_DepthSplit");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_AccurateParticles_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_AccurateParticles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_RandomParticles_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_RandomParticles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_CircleParticles_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_CircleParticles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_ConcentricParticles_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_ConcentricParticles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Magnet_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Magnet");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_Rejector_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_Rejector");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool popupColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("PopupColorPickerTool1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool File_Library = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Library_File_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Open_Library_File_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Library_File_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Library_As_File_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Library As");
            Infragistics.Win.UltraWinToolbars.ButtonTool Import_Library_File_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Close_Library_File_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close Library");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Recent_Libraries_File_Library = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Recent Libraries");
            Infragistics.Win.UltraWinToolbars.ButtonTool Quit_File_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quit");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Library_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Open_Library_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Library_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Library_As_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Library As");
            Infragistics.Win.UltraWinToolbars.ButtonTool Import_Library_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Close_Library_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Quit_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quit");
            Infragistics.Win.UltraWinToolbars.ButtonTool Share_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Share Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Export_Excel_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool Library_Information_Opened_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Library Data");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Edit_Libraries = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool Undo_Edit_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Redo_Edit_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut_Edit_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy_Edit_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste_Edit_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Filter_Edit_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool Sort_Edit_Libraries = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort");
            Infragistics.Win.UltraWinToolbars.ButtonTool Cut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool Redo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Undo = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Copy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool Paste = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool Filter = new Infragistics.Win.UltraWinToolbars.ButtonTool("Filter");
            Infragistics.Win.UltraWinToolbars.ButtonTool Sort = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Effects_Tools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Effects");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Effect = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Rename_Effect_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Effect_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Duplicate_Effect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Make_As_Template_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Make As Template");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Template_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Template");
            Infragistics.Win.UltraWinToolbars.ButtonTool Refresh_ShapShots_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh Snapshots");
            Infragistics.Win.UltraWinToolbars.ButtonTool Burn_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Burn Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Visual_Reference_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Visual Reference");
            Infragistics.Win.UltraWinToolbars.ButtonTool Import_Effect_Effects_Tools = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Export_Effect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Effect");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Effect_Manager_Effects_Tools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Effects Manager");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Components_Effects_Tools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Components");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Effect_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Rename_Effect_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Effect_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Duplicate_Effect_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Make_As_Template_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Make As Template");
            Infragistics.Win.UltraWinToolbars.ButtonTool Import_Effect_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Export_Effect_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Export_Excel_Effect_Data_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Excel Effect Data");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Effect_Manager_Components_Effects_Tools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Effects_Manager = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Open_Effects_Manager = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Close_Effects_Manager = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Effect_Manager_As = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Effect Manager As");
            Infragistics.Win.UltraWinToolbars.ButtonTool Create_Effects_Manager_from_Library = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Effects Manager from Library");
            Infragistics.Win.UltraWinToolbars.ButtonTool Add_Row = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Row");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Rows = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Rows");
            Infragistics.Win.UltraWinToolbars.ButtonTool Fill_Down = new Infragistics.Win.UltraWinToolbars.ButtonTool("Fill Down");
            Infragistics.Win.UltraWinToolbars.ButtonTool EffectManager_Effect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Effect to Effect Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Filter_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Filter Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Sort_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Effects Manager");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Components = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Components");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Particle = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Particle");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Particle = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Particles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Duplicate_Particles = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Particles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Add_Spray = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Spray");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Spray = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Spray");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Effects_Manager_Effect_Component = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Open_Effects_Manager_Effect_Component = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Add_Row_Effect_Component = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Row");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Rows_Effect_Component = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Rows");
            Infragistics.Win.UltraWinToolbars.ButtonTool Fill_Down_Effect_Component = new Infragistics.Win.UltraWinToolbars.ButtonTool("Fill Down");
            Infragistics.Win.UltraWinToolbars.ButtonTool Filter_Effect_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Filter Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Sort_Effects_Manager_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sort Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Match_Effects_Manager_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Match Effects");
            Infragistics.Win.UltraWinToolbars.ButtonTool Change_Colors_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Change Colours");
            Infragistics.Win.UltraWinToolbars.ButtonTool Close_Effects_Manager_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close Effects Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool New_Particle_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Particle");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Particles_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Particles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Duplicate_Particles_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplicate Particles");
            Infragistics.Win.UltraWinToolbars.ButtonTool Add_Spray_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Spray");
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Spray_Components = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Spray");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Layout_Show_Hide = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Layout");
            Infragistics.Win.UltraWinToolbars.ButtonTool Load_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Layout");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Layout");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Layout_As_Default = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Layout As Default");
            Infragistics.Win.UltraWinToolbars.ButtonTool Load_Layout_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Layout");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Layout_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Layout");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Layout_As_Default_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Layout As Default");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Help_Show_Hide = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool FXG_Help = new Infragistics.Win.UltraWinToolbars.ButtonTool("FX Generator Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool About = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool FXG_Help_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("FX Generator Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool About_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonCamera_Show_Hide = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ButtonCamera", "activatedTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_AddLayer_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_AddLayer");
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_RemoveLayer_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_RemoveLayer");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Recent_Libraries = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Recent Libraries");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Effects_Tools_Window = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Show_Hide_Templates_Window = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Show / Hide Templates");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Show_Hide_Effect_Library_Windows = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Show / Hide Effect Library");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_OpenedEffects = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Opened Effects", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_BasicParticles = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Basic Particles", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Components_Window = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Components", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_TreeStructure = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Tree Structure", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Colors = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Colors", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Properties = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Properties", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Effect_Manager = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Manager", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Show_Hide_Templates = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Show / Hide Templates");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Template_Effect_PhysicalStructure = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Template Physical Structure", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Template_Components = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Template Components", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Template_Effect_Properties = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Template Effect Properties", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Templates = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Templates Panel", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Show_Hide_Effect_Library = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Show / Hide Effect Library");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Library_Effect_PhysicalStructure = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Physical Structure", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Library_Components = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Components", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Library_Effect_Properties = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Effect Properties", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Effect_Library = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Panel", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_OpenedEffects_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Opened Effects", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_BasicParticles_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Basic Particles", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Components_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Components", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_TreeStructure_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Tree Structure", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Colors_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Colors", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Properties_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Properties", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Template_Effect_PhysicalStructure_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Template Physical Structure", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Template_Components_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Template Components", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Template_Effect_Properties_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Template Effect Properties", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Templates_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Templates Panel", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Library_Effect_PhysicalStructure_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Physical Structure", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Library_Components_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Components", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Library_Effect_Properties_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Effect Properties", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Effect_Library_Root = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Library Panel", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_CreateParticle_View = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_CreateParticle", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Select_View = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Select", "activatedTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_ResizePlane_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_ResizePlane", "activatedTool");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_RotatePlane_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_RotatePlane", "activatedTool");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_MovePlane_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_MovePlane", "activatedTool");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Lines_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Line", "activatedTool");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Circle_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Circle", "activatedTool");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Polygon_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Polygon", "activatedTool");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_FillArea_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_FillArea", "activatedTool");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_AddPlane_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_AddPlane");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_DeletePlane_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_DeletePlane");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_PlotImage_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Button_PlotImage");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool Button_Eraser_Layout = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Button_Eraser", "activatedTool");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Button_ColorsPanel_Layout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Color Panel");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Refresh_ShapShots = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh Snapshots");
            Infragistics.Win.UltraWinToolbars.ButtonTool Create_Effects_Manager_from_Library_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Effects Manager from Library");
            Infragistics.Win.UltraWinToolbars.StateButtonTool Toggle_ShowHide_Effect_Manager_Show_Hide = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Show / Hide Effect Manager", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool EffectManager_Effect_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Effect to Effect Manager");
            Infragistics.Win.UltraWinToolbars.ButtonTool Burn_Effects_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Burn Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Download_WebEffect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Download Web Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Upload_WebEffect = new Infragistics.Win.UltraWinToolbars.ButtonTool("Upload Web Effect");
            Infragistics.Win.UltraWinToolbars.ButtonTool Visual_Reference_Effects_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export Visual Reference");
            Infragistics.Win.UltraWinToolbars.ButtonTool Save_Effect_Manager_As_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Effect Manager As");
            Infragistics.Win.UltraWinToolbars.ButtonTool Add_Effect_to_Effects_Manager_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Effect to Effects Manager");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool Delete_Template_Effects_Show_Hide = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Template");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane_Floating = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("6b86ed08-32a5-41ff-bd32-eb9c9a8e2a67"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("b6a000af-fbfb-4608-97a6-21b54dc663c1"));
            Infragistics.Win.UltraWinDock.DockableControlPane Templates_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9eecc575-b011-4cbf-b2f4-1007ec75c0ae"), new System.Guid("6b86ed08-32a5-41ff-bd32-eb9c9a8e2a67"), -1, new System.Guid("b6a000af-fbfb-4608-97a6-21b54dc663c1"), 0);
            Infragistics.Win.UltraWinDock.DockableControlPane EffectLibrary_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a740854b-8908-463a-a59f-69452c697843"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b6a000af-fbfb-4608-97a6-21b54dc663c1"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane OpenedEffects_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("1c28ead4-119a-4bc3-aec7-25a80f368eb9"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b6a000af-fbfb-4608-97a6-21b54dc663c1"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane EffectManager_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("4368374c-e896-4b8c-9d75-3ecf958daadc"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b6a000af-fbfb-4608-97a6-21b54dc663c1"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane_Bottom = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("6cd0a38f-d5a0-47ff-9a31-67d078681e61"));
            Infragistics.Win.UltraWinDock.DockableGroupPane EffectsDock = new Infragistics.Win.UltraWinDock.DockableGroupPane(new System.Guid("f29c73b6-61b1-4479-a2d0-be9a77237a69"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("6cd0a38f-d5a0-47ff-9a31-67d078681e61"), -1);
            Infragistics.Win.UltraWinDock.DockableGroupPane dockableGroupPane2 = new Infragistics.Win.UltraWinDock.DockableGroupPane(new System.Guid("3966562e-2582-406c-8387-44ce3e9908db"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f29c73b6-61b1-4479-a2d0-be9a77237a69"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane BasicParticles_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f290d52f-5c11-47cd-963a-178b7f0ad7cf"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("3966562e-2582-406c-8387-44ce3e9908db"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane Components_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f5e368d7-14ad-4136-963f-67f4e095bcac"), new System.Guid("a956864d-6836-455e-978c-4220cd8ac8f3"), -1, new System.Guid("3966562e-2582-406c-8387-44ce3e9908db"), 2);
            Infragistics.Win.UltraWinDock.DockableControlPane TreeStructure_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("7ec39209-35de-4cfe-833d-d3df301e2403"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("3966562e-2582-406c-8387-44ce3e9908db"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane Properties_Pane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("3fbf3dd7-291e-4876-b3ef-b08a6fe15222"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("6cd0a38f-d5a0-47ff-9a31-67d078681e61"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane_Floating2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("a956864d-6836-455e-978c-4220cd8ac8f3"));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.Templates = new System.Windows.Forms.Panel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.templateEffects_Container = new FX_Generator_Components.Effects_Container();
            this.templatePhysicalStructure_Viewer = new FX_Generator_Components.PhysicalStructure_Viewer();
            this.templateEffectComponents_Container = new FX_Generator_Components.EffectComponents_Container();
            this.templateEffectProperties_Viewer = new FX_Generator_Components.EffectProperties_Viewer();
            this.EffectLibrary = new System.Windows.Forms.Panel();
            splitContainer4 = new System.Windows.Forms.SplitContainer();
            splitContainer5 = new System.Windows.Forms.SplitContainer();
            splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.libraryEffects_Container = new FX_Generator_Components.Effects_Container();
            this.libraryPhysicalStructure_Viewer = new FX_Generator_Components.PhysicalStructure_Viewer();
            this.libraryEffectComponents_Container = new FX_Generator_Components.EffectComponents_Container();
            this.libraryEffectProperties_Viewer = new FX_Generator_Components.EffectProperties_Viewer();
            this.OpenedEffects = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.contextMenuStrip_OpenedEffects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAndCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.EffectManager = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.BasicParticles = new System.Windows.Forms.Panel();
            this.basicParticles_Container = new FX_Generator_Components.BasicParticles_Container();
            this.Panel_Components = new System.Windows.Forms.Panel();
            this.miscComponents = new FX_Generator_Components.MiscComponents_Container();
            this.PanelTree = new System.Windows.Forms.Panel();
            this.effectTreeStructure_Viewer = new FX_Generator_Components.EffectTreeStructure_Viewer();
            this.contextMenuStrip_TreeStructure = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addStarLayerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addShellLayerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addDelayLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRepeatLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBehaviorLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSoundLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFreehandStarLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPlaneLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportLayerAsSCXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.miscProperties_Viewer = new FX_Generator_Components.MiscProperties_Viewer();
            this.imageList_Tree = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Form1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._Form1UnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._Form1UnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._Form1UnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._Form1UnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._Form1AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow5 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow8 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow6 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow7 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.contextMenuStrip_AddLayer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addStarLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addShellLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Templates.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            this.EffectLibrary.SuspendLayout();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenedEffects)).BeginInit();
            this.OpenedEffects.SuspendLayout();
            this.contextMenuStrip_OpenedEffects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EffectManager)).BeginInit();
            this.EffectManager.SuspendLayout();
            this.BasicParticles.SuspendLayout();
            this.Panel_Components.SuspendLayout();
            this.PanelTree.SuspendLayout();
            this.contextMenuStrip_TreeStructure.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.windowDockingArea3.SuspendLayout();
            this.dockableWindow5.SuspendLayout();
            this.dockableWindow8.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow6.SuspendLayout();
            this.windowDockingArea5.SuspendLayout();
            this.dockableWindow7.SuspendLayout();
            this.contextMenuStrip_AddLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // Templates
            // 
            this.Templates.Controls.Add(splitContainer1);
            this.Templates.Location = new System.Drawing.Point(0, 26);
            this.Templates.Name = "Templates";
            this.Templates.Size = new System.Drawing.Size(999, 298);
            this.Templates.TabIndex = 2;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(this.templateEffectProperties_Viewer);
            splitContainer1.Size = new System.Drawing.Size(999, 298);
            splitContainer1.SplitterDistance = 681;
            splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(this.templateEffectComponents_Container);
            splitContainer2.Size = new System.Drawing.Size(681, 298);
            splitContainer2.SplitterDistance = 570;
            splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer3.Location = new System.Drawing.Point(0, 0);
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(this.templateEffects_Container);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(this.templatePhysicalStructure_Viewer);
            splitContainer3.Size = new System.Drawing.Size(570, 298);
            splitContainer3.SplitterDistance = 306;
            splitContainer3.TabIndex = 0;
            // 
            // templateEffects_Container
            // 
            this.templateEffects_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateEffects_Container.Location = new System.Drawing.Point(0, 0);
            this.templateEffects_Container.Name = "templateEffects_Container";
            this.templateEffects_Container.Size = new System.Drawing.Size(302, 294);
            this.templateEffects_Container.TabIndex = 0;
            // 
            // templatePhysicalStructure_Viewer
            // 
            this.templatePhysicalStructure_Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatePhysicalStructure_Viewer.Location = new System.Drawing.Point(0, 0);
            this.templatePhysicalStructure_Viewer.Name = "templatePhysicalStructure_Viewer";
            this.templatePhysicalStructure_Viewer.Size = new System.Drawing.Size(256, 294);
            this.templatePhysicalStructure_Viewer.TabIndex = 0;
            this.templatePhysicalStructure_Viewer.Load += new System.EventHandler(this.templatePhysicalStructure_Viewer_Load);
            // 
            // templateEffectComponents_Container
            // 
            this.templateEffectComponents_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateEffectComponents_Container.Location = new System.Drawing.Point(0, 0);
            this.templateEffectComponents_Container.Name = "templateEffectComponents_Container";
            this.templateEffectComponents_Container.Size = new System.Drawing.Size(103, 294);
            this.templateEffectComponents_Container.TabIndex = 0;
            // 
            // templateEffectProperties_Viewer
            // 
            this.templateEffectProperties_Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateEffectProperties_Viewer.Location = new System.Drawing.Point(0, 0);
            this.templateEffectProperties_Viewer.Name = "templateEffectProperties_Viewer";
            this.templateEffectProperties_Viewer.Size = new System.Drawing.Size(310, 294);
            this.templateEffectProperties_Viewer.TabIndex = 0;
            // 
            // EffectLibrary
            // 
            this.EffectLibrary.Controls.Add(splitContainer4);
            this.EffectLibrary.Location = new System.Drawing.Point(0, 26);
            this.EffectLibrary.Name = "EffectLibrary";
            this.EffectLibrary.Size = new System.Drawing.Size(999, 189);
            this.EffectLibrary.TabIndex = 14;
            this.EffectLibrary.Paint += new System.Windows.Forms.PaintEventHandler(this.EffectLibrary_Paint);
            // 
            // splitContainer4
            // 
            splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer4.Location = new System.Drawing.Point(0, 0);
            splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(splitContainer5);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(this.libraryEffectProperties_Viewer);
            splitContainer4.Size = new System.Drawing.Size(999, 189);
            splitContainer4.SplitterDistance = 678;
            splitContainer4.TabIndex = 0;
            // 
            // splitContainer5
            // 
            splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer5.Location = new System.Drawing.Point(0, 0);
            splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(splitContainer6);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(this.libraryEffectComponents_Container);
            splitContainer5.Size = new System.Drawing.Size(678, 189);
            splitContainer5.SplitterDistance = 567;
            splitContainer5.TabIndex = 0;
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer6.Location = new System.Drawing.Point(0, 0);
            splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(this.libraryEffects_Container);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(this.libraryPhysicalStructure_Viewer);
            splitContainer6.Size = new System.Drawing.Size(567, 189);
            splitContainer6.SplitterDistance = 304;
            splitContainer6.TabIndex = 0;
            // 
            // libraryEffects_Container
            // 
            this.libraryEffects_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryEffects_Container.Location = new System.Drawing.Point(0, 0);
            this.libraryEffects_Container.Name = "libraryEffects_Container";
            this.libraryEffects_Container.Size = new System.Drawing.Size(300, 185);
            this.libraryEffects_Container.TabIndex = 0;
            // 
            // libraryPhysicalStructure_Viewer
            // 
            this.libraryPhysicalStructure_Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryPhysicalStructure_Viewer.Location = new System.Drawing.Point(0, 0);
            this.libraryPhysicalStructure_Viewer.Name = "libraryPhysicalStructure_Viewer";
            this.libraryPhysicalStructure_Viewer.Size = new System.Drawing.Size(255, 185);
            this.libraryPhysicalStructure_Viewer.TabIndex = 0;
            // 
            // libraryEffectComponents_Container
            // 
            this.libraryEffectComponents_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryEffectComponents_Container.Location = new System.Drawing.Point(0, 0);
            this.libraryEffectComponents_Container.Name = "libraryEffectComponents_Container";
            this.libraryEffectComponents_Container.Size = new System.Drawing.Size(103, 185);
            this.libraryEffectComponents_Container.TabIndex = 0;
            // 
            // libraryEffectProperties_Viewer
            // 
            this.libraryEffectProperties_Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryEffectProperties_Viewer.Location = new System.Drawing.Point(0, 0);
            this.libraryEffectProperties_Viewer.Name = "libraryEffectProperties_Viewer";
            this.libraryEffectProperties_Viewer.Size = new System.Drawing.Size(313, 185);
            this.libraryEffectProperties_Viewer.TabIndex = 0;
            // 
            // OpenedEffects
            // 
            this.OpenedEffects.ContextMenuStrip = this.contextMenuStrip_OpenedEffects;
            this.OpenedEffects.Controls.Add(this.ultraTabSharedControlsPage1);
            this.OpenedEffects.Location = new System.Drawing.Point(0, 26);
            this.OpenedEffects.Name = "OpenedEffects";
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.OpenedEffects.SelectedTabAppearance = appearance2;
            this.OpenedEffects.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.OpenedEffects.Size = new System.Drawing.Size(999, 189);
            this.OpenedEffects.SupportThemes = false;
            this.OpenedEffects.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.OpenedEffects.TabIndex = 40;
            this.OpenedEffects.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.OpenedEffects_SelectedTabChanged);
            // 
            // contextMenuStrip_OpenedEffects
            // 
            this.contextMenuStrip_OpenedEffects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAndCloseToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.restoreToolStripMenuItem});
            this.contextMenuStrip_OpenedEffects.Name = "contextMenuStrip1";
            this.contextMenuStrip_OpenedEffects.Size = new System.Drawing.Size(182, 92);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAndCloseToolStripMenuItem
            // 
            this.saveAndCloseToolStripMenuItem.Name = "saveAndCloseToolStripMenuItem";
            this.saveAndCloseToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.saveAndCloseToolStripMenuItem.Text = "Save and close";
            this.saveAndCloseToolStripMenuItem.Click += new System.EventHandler(this.saveAndCloseToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.closeToolStripMenuItem.Text = "Close without save";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(995, 166);
            // 
            // EffectManager
            // 
            this.EffectManager.Controls.Add(this.ultraTabSharedControlsPage2);
            this.EffectManager.Location = new System.Drawing.Point(0, 26);
            this.EffectManager.Name = "EffectManager";
            this.EffectManager.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.EffectManager.Size = new System.Drawing.Size(999, 298);
            this.EffectManager.TabIndex = 40;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(995, 275);
            // 
            // BasicParticles
            // 
            this.BasicParticles.Controls.Add(this.basicParticles_Container);
            this.BasicParticles.Location = new System.Drawing.Point(0, 26);
            this.BasicParticles.Name = "BasicParticles";
            this.BasicParticles.Size = new System.Drawing.Size(605, 280);
            this.BasicParticles.TabIndex = 16;
            // 
            // basicParticles_Container
            // 
            this.basicParticles_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicParticles_Container.Location = new System.Drawing.Point(0, 0);
            this.basicParticles_Container.Name = "basicParticles_Container";
            this.basicParticles_Container.Size = new System.Drawing.Size(605, 280);
            this.basicParticles_Container.TabIndex = 0;
            // 
            // Panel_Components
            // 
            this.Panel_Components.Controls.Add(this.miscComponents);
            this.Panel_Components.Location = new System.Drawing.Point(0, 26);
            this.Panel_Components.Name = "Panel_Components";
            this.Panel_Components.Size = new System.Drawing.Size(605, 280);
            this.Panel_Components.TabIndex = 17;
            // 
            // miscComponents
            // 
            this.miscComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miscComponents.Location = new System.Drawing.Point(0, 0);
            this.miscComponents.Name = "miscComponents";
            this.miscComponents.Size = new System.Drawing.Size(605, 280);
            this.miscComponents.TabIndex = 0;
            // 
            // PanelTree
            // 
            this.PanelTree.Controls.Add(this.effectTreeStructure_Viewer);
            this.PanelTree.Location = new System.Drawing.Point(0, 26);
            this.PanelTree.Name = "PanelTree";
            this.PanelTree.Size = new System.Drawing.Size(605, 280);
            this.PanelTree.TabIndex = 40;
            // 
            // effectTreeStructure_Viewer
            // 
            this.effectTreeStructure_Viewer.ContextMenuStrip = this.contextMenuStrip_TreeStructure;
            this.effectTreeStructure_Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effectTreeStructure_Viewer.Location = new System.Drawing.Point(0, 0);
            this.effectTreeStructure_Viewer.Name = "effectTreeStructure_Viewer";
            this.effectTreeStructure_Viewer.Size = new System.Drawing.Size(605, 280);
            this.effectTreeStructure_Viewer.TabIndex = 0;
            // 
            // contextMenuStrip_TreeStructure
            // 
            this.contextMenuStrip_TreeStructure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStarLayerToolStripMenuItem1,
            this.addShellLayerToolStripMenuItem1,
            this.addDelayLayerToolStripMenuItem,
            this.addRepeatLayerToolStripMenuItem,
            this.addBehaviorLayerToolStripMenuItem,
            this.addSoundLayerToolStripMenuItem,
            this.addFreehandStarLayerToolStripMenuItem,
            this.addPlaneLayerToolStripMenuItem,
            this.toolStripMenuItem1,
            this.removeLayerToolStripMenuItem,
            this.duplicateLayerToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exportLayerAsSCXToolStripMenuItem});
            this.contextMenuStrip_TreeStructure.Name = "contextMenuStrip2";
            this.contextMenuStrip_TreeStructure.Size = new System.Drawing.Size(211, 258);
            // 
            // addStarLayerToolStripMenuItem1
            // 
            this.addStarLayerToolStripMenuItem1.Name = "addStarLayerToolStripMenuItem1";
            this.addStarLayerToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
            this.addStarLayerToolStripMenuItem1.Text = "Add Star Layer";
            this.addStarLayerToolStripMenuItem1.Click += new System.EventHandler(this.addStarLayerToolStripMenuItem_Click);
            // 
            // addShellLayerToolStripMenuItem1
            // 
            this.addShellLayerToolStripMenuItem1.Name = "addShellLayerToolStripMenuItem1";
            this.addShellLayerToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
            this.addShellLayerToolStripMenuItem1.Text = "Add Shell Layer";
            this.addShellLayerToolStripMenuItem1.Click += new System.EventHandler(this.addShellLayerToolStripMenuItem1_Click);
            // 
            // addDelayLayerToolStripMenuItem
            // 
            this.addDelayLayerToolStripMenuItem.Name = "addDelayLayerToolStripMenuItem";
            this.addDelayLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addDelayLayerToolStripMenuItem.Text = "Add Delay Layer";
            this.addDelayLayerToolStripMenuItem.Click += new System.EventHandler(this.addDelayLayerToolStripMenuItem_Click);
            // 
            // addRepeatLayerToolStripMenuItem
            // 
            this.addRepeatLayerToolStripMenuItem.Name = "addRepeatLayerToolStripMenuItem";
            this.addRepeatLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addRepeatLayerToolStripMenuItem.Text = "Add Repeat Layer";
            this.addRepeatLayerToolStripMenuItem.Click += new System.EventHandler(this.addRepeatLayerToolStripMenuItem_Click);
            // 
            // addBehaviorLayerToolStripMenuItem
            // 
            this.addBehaviorLayerToolStripMenuItem.Name = "addBehaviorLayerToolStripMenuItem";
            this.addBehaviorLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addBehaviorLayerToolStripMenuItem.Text = "Add Behavior Layer";
            this.addBehaviorLayerToolStripMenuItem.Click += new System.EventHandler(this.addBehaviorLayerToolStripMenuItem_Click);
            // 
            // addSoundLayerToolStripMenuItem
            // 
            this.addSoundLayerToolStripMenuItem.Name = "addSoundLayerToolStripMenuItem";
            this.addSoundLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addSoundLayerToolStripMenuItem.Text = "Add Sound Layer";
            this.addSoundLayerToolStripMenuItem.Click += new System.EventHandler(this.addSoundLayerToolStripMenuItem_Click);
            // 
            // addFreehandStarLayerToolStripMenuItem
            // 
            this.addFreehandStarLayerToolStripMenuItem.Name = "addFreehandStarLayerToolStripMenuItem";
            this.addFreehandStarLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addFreehandStarLayerToolStripMenuItem.Text = "Add Freehand Star Layer";
            this.addFreehandStarLayerToolStripMenuItem.Click += new System.EventHandler(this.addFreehandStarLayerToolStripMenuItem_Click_1);
            // 
            // addPlaneLayerToolStripMenuItem
            // 
            this.addPlaneLayerToolStripMenuItem.Name = "addPlaneLayerToolStripMenuItem";
            this.addPlaneLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addPlaneLayerToolStripMenuItem.Text = "Add Plane Layer";
            this.addPlaneLayerToolStripMenuItem.Click += new System.EventHandler(this.addPlaneLayerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(207, 6);
            // 
            // removeLayerToolStripMenuItem
            // 
            this.removeLayerToolStripMenuItem.Name = "removeLayerToolStripMenuItem";
            this.removeLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.removeLayerToolStripMenuItem.Text = "Remove Layer";
            this.removeLayerToolStripMenuItem.Click += new System.EventHandler(this.removeLayerToolStripMenuItem_Click);
            // 
            // duplicateLayerToolStripMenuItem
            // 
            this.duplicateLayerToolStripMenuItem.Name = "duplicateLayerToolStripMenuItem";
            this.duplicateLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.duplicateLayerToolStripMenuItem.Text = "Duplicate Layer";
            this.duplicateLayerToolStripMenuItem.Click += new System.EventHandler(this.duplicateLayerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(207, 6);
            // 
            // exportLayerAsSCXToolStripMenuItem
            // 
            this.exportLayerAsSCXToolStripMenuItem.Name = "exportLayerAsSCXToolStripMenuItem";
            this.exportLayerAsSCXToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.exportLayerAsSCXToolStripMenuItem.Text = "Export Layer as SCX";
            this.exportLayerAsSCXToolStripMenuItem.Click += new System.EventHandler(this.exportLayerAsSCXToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.miscProperties_Viewer);
            this.panel2.Location = new System.Drawing.Point(0, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(389, 302);
            this.panel2.TabIndex = 16;
            // 
            // miscProperties_Viewer
            // 
            this.miscProperties_Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miscProperties_Viewer.Location = new System.Drawing.Point(0, 0);
            this.miscProperties_Viewer.Name = "miscProperties_Viewer";
            this.miscProperties_Viewer.Size = new System.Drawing.Size(389, 302);
            this.miscProperties_Viewer.TabIndex = 0;
            // 
            // imageList_Tree
            // 
            this.imageList_Tree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Tree.ImageStream")));
            this.imageList_Tree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Tree.Images.SetKeyName(0, "Behavior_Node.png");
            this.imageList_Tree.Images.SetKeyName(1, "Delay_Node.png");
            this.imageList_Tree.Images.SetKeyName(2, "PatternShell_Node.png");
            this.imageList_Tree.Images.SetKeyName(3, "Repeat_Node.png");
            this.imageList_Tree.Images.SetKeyName(4, "Shell_Node.png");
            this.imageList_Tree.Images.SetKeyName(5, "Sound_Node.png");
            this.imageList_Tree.Images.SetKeyName(6, "Star_Node.png");
            this.imageList_Tree.Images.SetKeyName(7, "");
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            optionSet1.AllowAllUp = false;
            this.ultraToolbarsManager1.OptionSets.Add(optionSet1);
            MainMenu_Toolbar.DockedColumn = 0;
            MainMenu_Toolbar.DockedRow = 0;
            MainMenu_Toolbar.IsMainMenuBar = true;
            MainMenu_Toolbar.Text = "Main Menu";
            MainMenu_Toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            File,
            Edit,
            Effects,
            Layout,
            Window,
            Help});
            Tools.DockedColumn = 0;
            Tools.DockedRow = 1;
            Tools.Text = "Tools";
            appearance3.Image = ((object)(resources.GetObject("appearance2.Image")));
            Button_Select.InstanceProps.AppearancesSmall.Appearance = appearance3;
            appearance4.Image = ((object)(resources.GetObject("appearance3.Image")));
            Button_Cut.InstanceProps.AppearancesSmall.Appearance = appearance4;
            appearance5.Image = ((object)(resources.GetObject("appearance4.Image")));
            Button_Copy.InstanceProps.AppearancesSmall.Appearance = appearance5;
            appearance6.Image = ((object)(resources.GetObject("appearance5.Image")));
            Button_Paste.InstanceProps.AppearancesSmall.Appearance = appearance6;
            appearance7.Image = ((object)(resources.GetObject("appearance6.Image")));
            Button_CreateParticle.InstanceProps.AppearancesSmall.Appearance = appearance7;
            Button_CreateParticle.InstanceProps.IsFirstInGroup = true;
            appearance8.Image = ((object)(resources.GetObject("appearance7.Image")));
            ButtonCamera.InstanceProps.AppearancesSmall.Appearance = appearance8;
            ButtonCamera.InstanceProps.IsFirstInGroup = true;
            Add_Effect_to_Effects_Manager.InstanceProps.IsFirstInGroup = true;
            appearance9.Image = ((object)(resources.GetObject("appearance8.Image")));
            Button_VerticalSplit.InstanceProps.AppearancesSmall.Appearance = appearance9;
            Button_VerticalSplit.InstanceProps.IsFirstInGroup = true;
            appearance10.Image = ((object)(resources.GetObject("appearance9.Image")));
            Button_HorizontalSplit.InstanceProps.AppearancesSmall.Appearance = appearance10;
            appearance11.Image = ((object)(resources.GetObject("appearance10.Image")));
            Button_DepthSplit.InstanceProps.AppearancesSmall.Appearance = appearance11;
            appearance12.Image = ((object)(resources.GetObject("appearance11.Image")));
            Button_AddLayer.InstanceProps.AppearancesSmall.Appearance = appearance12;
            Button_AddLayer.InstanceProps.IsFirstInGroup = true;
            appearance13.Image = ((object)(resources.GetObject("appearance12.Image")));
            Button_RemoveLayer.InstanceProps.AppearancesSmall.Appearance = appearance13;
            appearance14.Image = ((object)(resources.GetObject("appearance13.Image")));
            Button_AccurateParticles.InstanceProps.AppearancesSmall.Appearance = appearance14;
            Button_AccurateParticles.InstanceProps.IsFirstInGroup = true;
            appearance15.Image = ((object)(resources.GetObject("appearance14.Image")));
            Button_RandomParticles.InstanceProps.AppearancesSmall.Appearance = appearance15;
            appearance16.Image = ((object)(resources.GetObject("appearance15.Image")));
            Button_CircleParticles.InstanceProps.AppearancesSmall.Appearance = appearance16;
            appearance17.Image = ((object)(resources.GetObject("appearance16.Image")));
            Button_ConcentricParticles.InstanceProps.AppearancesSmall.Appearance = appearance17;
            Button_AddPlane.InstanceProps.IsFirstInGroup = true;
            Button_ColorsPanel.InstanceProps.IsFirstInGroup = true;
            Tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Button_Select,
            Button_Cut,
            Button_Copy,
            Button_Paste,
            Button_CreateParticle,
            Button_Line,
            Button_Circle,
            Button_Polygon,
            Button_FillArea,
            Button_PlotImage,
            Button_Eraser,
            ButtonCamera,
            Add_Effect_to_Effects_Manager,
            Button_VerticalSplit,
            Button_HorizontalSplit,
            Button_DepthSplit,
            Button_AddLayer,
            Button_RemoveLayer,
            Button_AccurateParticles,
            Button_RandomParticles,
            Button_CircleParticles,
            Button_ConcentricParticles,
            Button_AddPlane,
            Button_DeletePlane,
            Button_ResizePlane,
            Button_RotatePlane,
            Button_MovePlane,
            Button_ColorsPanel});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainMenu_Toolbar,
            Tools});
            Button_Delete.SharedProps.Caption = "ButtonTool2";
            Button_Cut_Components.SharedProps.Caption = "Cut";
            Button_Copy_Components.SharedProps.Caption = "Copy";
            Button_Paste_Components.SharedProps.Caption = "Paste";
            ButtonTool7.SharedProps.Caption = "Create Line of Particles";
            ButtonTool8.SharedProps.Caption = "Create a Circle of Particles";
            ButtonTool9.SharedProps.Caption = "Create a Polygon of Particles";
            Button_Camera.SharedProps.Caption = "Camera Movement";
            Button_VerticalSplit_Components.SharedProps.Caption = "Split Layer Vertically";
            Button_HorizontalSplit_Components.SharedProps.Caption = "Split Layer Horizontally";
            Button_DepthSplit_Components.SharedProps.Caption = "Split Layer in Depth";
            Button_AccurateParticles_Components.SharedProps.Caption = "Distribute Particles Accurately";
            Button_RandomParticles_Components.SharedProps.Caption = "Distribute Particles Randomly";
            Button_CircleParticles_Components.SharedProps.Caption = "Distribute Particles to Circle Shape";
            Button_ConcentricParticles_Components.SharedProps.Caption = "Distribute Particles to Mine Shape";
            Button_Magnet_Components.SharedProps.Caption = "Create Magnet";
            Button_Rejector_Components.SharedProps.Caption = "Create Rejecter";
            popupColorPickerTool1.SharedProps.Caption = "PopupColorPickerTool1";
            File_Library.SharedProps.Caption = "File";
            File_Library.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Quit_File_Library.InstanceProps.IsFirstInGroup = true;
            File_Library.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            New_Library_File_Library,
            Open_Library_File_Library,
            Save_Library_File_Library,
            Save_Library_As_File_Library,
            Import_Library_File_Library,
            Close_Library_File_Library,
            Recent_Libraries_File_Library,
            Quit_File_Library});
            New_Library_Opened_Libraries.SharedProps.Caption = "New Library";
            Open_Library_Opened_Libraries.SharedProps.Caption = "Open Library";
            Save_Library_Opened_Libraries.SharedProps.Caption = "Save Library";
            Save_Library_As_Opened_Libraries.SharedProps.Caption = "Save Library As";
            Import_Library_Opened_Libraries.SharedProps.Caption = "Import Library";
            Close_Library_Opened_Libraries.SharedProps.Caption = "Close Library";
            Quit_Opened_Libraries.SharedProps.Caption = "Quit";
            Share_Library.SharedProps.Caption = "Share Library";
            Export_Excel_Opened_Libraries.SharedProps.Caption = "Export Excel Library Data";
            Library_Information_Opened_Libraries.SharedProps.Caption = "Library Data";
            Edit_Libraries.SharedProps.Caption = "Edit";
            Edit_Libraries.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Cut_Edit_Libraries.InstanceProps.IsFirstInGroup = true;
            Filter_Edit_Libraries.InstanceProps.IsFirstInGroup = true;
            Edit_Libraries.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Undo_Edit_Libraries,
            Redo_Edit_Libraries,
            Cut_Edit_Libraries,
            Copy_Edit_Libraries,
            Paste_Edit_Libraries,
            Filter_Edit_Libraries,
            Sort_Edit_Libraries});
            Cut.SharedProps.Caption = "Cut";
            Redo.SharedProps.Caption = "Redo";
            Undo.SharedProps.Caption = "Undo";
            Copy.SharedProps.Caption = "Copy";
            Paste.SharedProps.Caption = "Paste";
            Filter.SharedProps.Caption = "Filter";
            Sort.SharedProps.Caption = "Sort";
            Effects_Tools.SharedProps.Caption = "Effects";
            Effects_Tools.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Import_Effect_Effects_Tools.InstanceProps.IsFirstInGroup = true;
            Effect_Manager_Effects_Tools.InstanceProps.IsFirstInGroup = true;
            Effects_Tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            New_Effect,
            Rename_Effect_Effects_Tools,
            Delete_Effect_Effects_Tools,
            Duplicate_Effect,
            Make_As_Template_Effects_Tools,
            Delete_Template_Effects_Tools,
            Refresh_ShapShots_Effects_Tools,
            Burn_Effects_Tools,
            Visual_Reference_Effects_Tools,
            Import_Effect_Effects_Tools,
            Export_Effect,
            Effect_Manager_Effects_Tools,
            Components_Effects_Tools});
            New_Effect_Components.SharedProps.Caption = "New Effect";
            Rename_Effect_Components.SharedProps.Caption = "Rename Effect";
            Delete_Effect_Components.SharedProps.Caption = "Delete Effect";
            Duplicate_Effect_Components.SharedProps.Caption = "Duplicate Effect";
            Make_As_Template_Components.SharedProps.Caption = "Make As Template";
            Import_Effect_Components.SharedProps.Caption = "Import Effect";
            Export_Effect_Components.SharedProps.Caption = "Export Effect";
            Export_Excel_Effect_Data_Components.SharedProps.Caption = "Export Excel Effect Data";
            Effect_Manager_Components_Effects_Tools.SharedProps.Caption = "Effects Manager";
            Add_Row.InstanceProps.IsFirstInGroup = true;
            Filter_Components.InstanceProps.IsFirstInGroup = true;
            Effect_Manager_Components_Effects_Tools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            New_Effects_Manager,
            Open_Effects_Manager,
            Close_Effects_Manager,
            Save_Effect_Manager_As,
            Create_Effects_Manager_from_Library,
            Add_Row,
            Delete_Rows,
            Fill_Down,
            EffectManager_Effect,
            Filter_Components,
            Sort_Components});
            Components.SharedProps.Caption = "Components";
            Add_Spray.InstanceProps.IsFirstInGroup = true;
            Components.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            New_Particle,
            Delete_Particle,
            Duplicate_Particles,
            Add_Spray,
            Delete_Spray});
            New_Effects_Manager_Effect_Component.SharedProps.Caption = "New Effects Manager";
            Open_Effects_Manager_Effect_Component.SharedProps.Caption = "Open Effects Manager";
            Add_Row_Effect_Component.SharedProps.Caption = "Add Row";
            Delete_Rows_Effect_Component.SharedProps.Caption = "Delete Rows";
            Fill_Down_Effect_Component.SharedProps.Caption = "Fill Down";
            Filter_Effect_Components.SharedProps.Caption = "Filter Effects Manager";
            Sort_Effects_Manager_Components.SharedProps.Caption = "Sort Effects Manager";
            Match_Effects_Manager_Components.SharedProps.Caption = "Match Effects";
            Change_Colors_Components.SharedProps.Caption = "Change Colours...";
            Close_Effects_Manager_Components.SharedProps.Caption = "Close Effects Manager";
            New_Particle_Components.SharedProps.Caption = "New Particle";
            Delete_Particles_Components.SharedProps.Caption = "Delete Particles";
            Duplicate_Particles_Components.SharedProps.Caption = "Duplicate Particles";
            Add_Spray_Components.SharedProps.Caption = "Add Spray";
            Delete_Spray_Components.SharedProps.Caption = "Delete Spray";
            Layout_Show_Hide.SharedProps.Caption = "Layout";
            Layout_Show_Hide.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Layout_Show_Hide.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Load_Layout,
            Save_Layout,
            Save_Layout_As_Default});
            Load_Layout_Layout.SharedProps.Caption = "Load Layout";
            Save_Layout_Layout.SharedProps.Caption = "Save Layout";
            Save_Layout_As_Default_Layout.SharedProps.Caption = "Save Layout As Default";
            Help_Show_Hide.SharedProps.Caption = "Help";
            Help_Show_Hide.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Help_Show_Hide.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            FXG_Help,
            About});
            FXG_Help_Show_Hide.SharedProps.Caption = "FX Generator Help";
            About_Show_Hide.SharedProps.Caption = "About";
            ButtonCamera_Show_Hide.OptionSetKey = "activatedTool";
            ButtonCamera_Show_Hide.SharedProps.Caption = "Camera Movement";
            Button_AddLayer_Show_Hide.SharedProps.Caption = "Add Layer";
            Button_RemoveLayer_Show_Hide.SharedProps.Caption = "Remove Layer";
            Recent_Libraries.SharedProps.Caption = "Recent Libraries";
            Effects_Tools_Window.SharedProps.Caption = "Window";
            Toggle_ShowHide_OpenedEffects.Checked = true;
            Toggle_ShowHide_OpenedEffects.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_BasicParticles.Checked = true;
            Toggle_ShowHide_BasicParticles.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Components_Window.Checked = true;
            Toggle_ShowHide_Components_Window.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_TreeStructure.Checked = true;
            Toggle_ShowHide_TreeStructure.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Colors.Checked = true;
            Toggle_ShowHide_Colors.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Properties.Checked = true;
            Toggle_ShowHide_Properties.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Effect_Manager.Checked = true;
            Toggle_ShowHide_Effect_Manager.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Effects_Tools_Window.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Show_Hide_Templates_Window,
            Show_Hide_Effect_Library_Windows,
            Toggle_ShowHide_OpenedEffects,
            Toggle_ShowHide_BasicParticles,
            Toggle_ShowHide_Components_Window,
            Toggle_ShowHide_TreeStructure,
            Toggle_ShowHide_Colors,
            Toggle_ShowHide_Properties,
            Toggle_ShowHide_Effect_Manager});
            Show_Hide_Templates.SharedProps.Caption = "Show / Hide Templates";
            Toggle_ShowHide_Template_Effect_PhysicalStructure.Checked = true;
            Toggle_ShowHide_Template_Effect_PhysicalStructure.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Template_Components.Checked = true;
            Toggle_ShowHide_Template_Components.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Template_Effect_Properties.Checked = true;
            Toggle_ShowHide_Template_Effect_Properties.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Templates.Checked = true;
            Toggle_ShowHide_Templates.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Show_Hide_Templates.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Toggle_ShowHide_Template_Effect_PhysicalStructure,
            Toggle_ShowHide_Template_Components,
            Toggle_ShowHide_Template_Effect_Properties,
            Toggle_ShowHide_Templates});
            Show_Hide_Effect_Library.SharedProps.Caption = "Show / Hide Effect Library";
            Toggle_ShowHide_Library_Effect_PhysicalStructure.Checked = true;
            Toggle_ShowHide_Library_Effect_PhysicalStructure.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Library_Components.Checked = true;
            Toggle_ShowHide_Library_Components.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Library_Effect_Properties.Checked = true;
            Toggle_ShowHide_Library_Effect_Properties.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Effect_Library.Checked = true;
            Toggle_ShowHide_Effect_Library.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Show_Hide_Effect_Library.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Toggle_ShowHide_Library_Effect_PhysicalStructure,
            Toggle_ShowHide_Library_Components,
            Toggle_ShowHide_Library_Effect_Properties,
            Toggle_ShowHide_Effect_Library});
            Toggle_ShowHide_OpenedEffects_Root.Checked = true;
            Toggle_ShowHide_OpenedEffects_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_OpenedEffects_Root.SharedProps.Caption = "Show / Hide Opened Effects";
            Toggle_ShowHide_BasicParticles_Root.Checked = true;
            Toggle_ShowHide_BasicParticles_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_BasicParticles_Root.SharedProps.Caption = "Show / Hide Basic Particles";
            Toggle_ShowHide_Components_Root.Checked = true;
            Toggle_ShowHide_Components_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Components_Root.SharedProps.Caption = "Show / Hide Components";
            Toggle_ShowHide_TreeStructure_Root.Checked = true;
            Toggle_ShowHide_TreeStructure_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_TreeStructure_Root.SharedProps.Caption = "Show / Hide Tree Structure";
            Toggle_ShowHide_Colors_Root.Checked = true;
            Toggle_ShowHide_Colors_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Colors_Root.SharedProps.Caption = "Show / Hide Colors";
            Toggle_ShowHide_Properties_Root.Checked = true;
            Toggle_ShowHide_Properties_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Properties_Root.SharedProps.Caption = "Show / Hide Properties";
            Toggle_ShowHide_Template_Effect_PhysicalStructure_Root.Checked = true;
            Toggle_ShowHide_Template_Effect_PhysicalStructure_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Template_Effect_PhysicalStructure_Root.SharedProps.Caption = "Show / Hide Physical Structure";
            Toggle_ShowHide_Template_Components_Root.Checked = true;
            Toggle_ShowHide_Template_Components_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Template_Components_Root.SharedProps.Caption = "Show / Hide Components";
            Toggle_ShowHide_Template_Effect_Properties_Root.Checked = true;
            Toggle_ShowHide_Template_Effect_Properties_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Template_Effect_Properties_Root.SharedProps.Caption = "Show / Hide Effect Properties";
            Toggle_ShowHide_Templates_Root.Checked = true;
            Toggle_ShowHide_Templates_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Templates_Root.SharedProps.Caption = "Show / Hide Templates Panel";
            Toggle_ShowHide_Library_Effect_PhysicalStructure_Root.Checked = true;
            Toggle_ShowHide_Library_Effect_PhysicalStructure_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Library_Effect_PhysicalStructure_Root.SharedProps.Caption = "Show / Hide Physical Structure";
            Toggle_ShowHide_Library_Components_Root.Checked = true;
            Toggle_ShowHide_Library_Components_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Library_Components_Root.SharedProps.Caption = "Show / Hide Components";
            Toggle_ShowHide_Library_Effect_Properties_Root.Checked = true;
            Toggle_ShowHide_Library_Effect_Properties_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Library_Effect_Properties_Root.SharedProps.Caption = "Show / Hide Effect Properties";
            Toggle_ShowHide_Effect_Library_Root.Checked = true;
            Toggle_ShowHide_Effect_Library_Root.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Effect_Library_Root.SharedProps.Caption = "Show / Hide Effect Library Panel";
            Button_CreateParticle_View.OptionSetKey = "activatedTool";
            Button_CreateParticle_View.SharedProps.Caption = "Place Particle";
            Button_Select_View.OptionSetKey = "activatedTool";
            Button_Select_View.SharedProps.Caption = "Selection";
            Button_Select_View.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            Button_ResizePlane_Layout.OptionSetKey = "activatedTool";
            appearance18.Image = ((object)(resources.GetObject("appearance17.Image")));
            Button_ResizePlane_Layout.SharedProps.AppearancesSmall.Appearance = appearance18;
            Button_ResizePlane_Layout.SharedProps.Caption = "Resize Plane";
            Button_RotatePlane_Layout.OptionSetKey = "activatedTool";
            appearance19.Image = ((object)(resources.GetObject("appearance18.Image")));
            Button_RotatePlane_Layout.SharedProps.AppearancesSmall.Appearance = appearance19;
            Button_RotatePlane_Layout.SharedProps.Caption = "Rotate Plane";
            Button_MovePlane_Layout.OptionSetKey = "activatedTool";
            appearance20.Image = ((object)(resources.GetObject("appearance19.Image")));
            Button_MovePlane_Layout.SharedProps.AppearancesSmall.Appearance = appearance20;
            Button_MovePlane_Layout.SharedProps.Caption = "Move Plane";
            Button_Lines_Layout.OptionSetKey = "activatedTool";
            appearance21.Image = ((object)(resources.GetObject("appearance20.Image")));
            Button_Lines_Layout.SharedProps.AppearancesSmall.Appearance = appearance21;
            Button_Lines_Layout.SharedProps.Caption = "Create Line";
            Button_Circle_Layout.OptionSetKey = "activatedTool";
            appearance22.Image = ((object)(resources.GetObject("appearance21.Image")));
            Button_Circle_Layout.SharedProps.AppearancesSmall.Appearance = appearance22;
            Button_Circle_Layout.SharedProps.Caption = "Create Circle";
            Button_Polygon_Layout.OptionSetKey = "activatedTool";
            appearance23.Image = ((object)(resources.GetObject("appearance22.Image")));
            Button_Polygon_Layout.SharedProps.AppearancesSmall.Appearance = appearance23;
            Button_Polygon_Layout.SharedProps.Caption = "Create Polygon";
            Button_FillArea_Layout.OptionSetKey = "activatedTool";
            appearance24.Image = ((object)(resources.GetObject("appearance23.Image")));
            Button_FillArea_Layout.SharedProps.AppearancesSmall.Appearance = appearance24;
            Button_FillArea_Layout.SharedProps.Caption = "Fill Area";
            appearance25.Image = ((object)(resources.GetObject("appearance24.Image")));
            Button_AddPlane_Layout.SharedProps.AppearancesSmall.Appearance = appearance25;
            Button_AddPlane_Layout.SharedProps.Caption = "Add Plane";
            appearance26.Image = ((object)(resources.GetObject("appearance25.Image")));
            Button_DeletePlane_Layout.SharedProps.AppearancesSmall.Appearance = appearance26;
            Button_DeletePlane_Layout.SharedProps.Caption = "Delete Plane";
            appearance27.Image = ((object)(resources.GetObject("appearance26.Image")));
            Button_PlotImage_Layout.SharedProps.AppearancesSmall.Appearance = appearance27;
            Button_PlotImage_Layout.SharedProps.Caption = "Plot Image";
            Button_Eraser_Layout.OptionSetKey = "activatedTool";
            appearance28.Image = ((object)(resources.GetObject("appearance27.Image")));
            Button_Eraser_Layout.SharedProps.AppearancesSmall.Appearance = appearance28;
            Button_Eraser_Layout.SharedProps.Caption = "Eraser";
            appearance29.Image = ((object)(resources.GetObject("appearance28.Image")));
            Button_ColorsPanel_Layout.SharedProps.AppearancesSmall.Appearance = appearance29;
            Button_ColorsPanel_Layout.SharedProps.Caption = "Color Panel";
            Refresh_ShapShots.SharedProps.Caption = "Refresh Snapshots";
            Create_Effects_Manager_from_Library_Show_Hide.SharedProps.Caption = "Create Effects Manager from Library";
            Toggle_ShowHide_Effect_Manager_Show_Hide.Checked = true;
            Toggle_ShowHide_Effect_Manager_Show_Hide.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            Toggle_ShowHide_Effect_Manager_Show_Hide.SharedProps.Caption = "Show / Hide Effect Manager";
            EffectManager_Effect_Show_Hide.SharedProps.Caption = "Add Effect to Effect Manager";
            Burn_Effects_Show_Hide.SharedProps.Caption = "Produce Effect";
            Download_WebEffect.SharedProps.Caption = "Download Web Effect";
            Upload_WebEffect.SharedProps.Caption = "Upload Web Effect";
            Visual_Reference_Effects_Show_Hide.SharedProps.Caption = "Export Visual Reference";
            Save_Effect_Manager_As_Show_Hide.SharedProps.Caption = "Save Effect Manager As";
            Add_Effect_to_Effects_Manager_Show_Hide.SharedProps.Caption = "Add Effect to Effects Manager";
            appearance30.Image = ((object)(resources.GetObject("appearance29.Image")));
            Add_Effect_to_Effects_Manager_Show_Hide.SharedProps.AppearancesSmall.Appearance = appearance30;
            Delete_Template_Effects_Show_Hide.SharedProps.Caption = "Delete Template";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Button_Delete,
            Button_Cut_Components,
            Button_Copy_Components,
            Button_Paste_Components,
            ButtonTool7,
            ButtonTool8,
            ButtonTool9,
            Button_Camera,
            Button_VerticalSplit_Components,
            Button_HorizontalSplit_Components,
            Button_DepthSplit_Components,
            Button_AccurateParticles_Components,
            Button_RandomParticles_Components,
            Button_CircleParticles_Components,
            Button_ConcentricParticles_Components,
            Button_Magnet_Components,
            Button_Rejector_Components,
            popupColorPickerTool1,
            File_Library,
            New_Library_Opened_Libraries,
            Open_Library_Opened_Libraries,
            Save_Library_Opened_Libraries,
            Save_Library_As_Opened_Libraries,
            Import_Library_Opened_Libraries,
            Close_Library_Opened_Libraries,
            Quit_Opened_Libraries,
            Share_Library,
            Export_Excel_Opened_Libraries,
            Library_Information_Opened_Libraries,
            Edit_Libraries,
            Cut,
            Redo,
            Undo,
            Copy,
            Paste,
            Filter,
            Sort,
            Effects_Tools,
            New_Effect_Components,
            Rename_Effect_Components,
            Delete_Effect_Components,
            Duplicate_Effect_Components,
            Make_As_Template_Components,
            Import_Effect_Components,
            Export_Effect_Components,
            Export_Excel_Effect_Data_Components,
            Effect_Manager_Components_Effects_Tools,
            Components,
            New_Effects_Manager_Effect_Component,
            Open_Effects_Manager_Effect_Component,
            Add_Row_Effect_Component,
            Delete_Rows_Effect_Component,
            Fill_Down_Effect_Component,
            Filter_Effect_Components,
            Sort_Effects_Manager_Components,
            Match_Effects_Manager_Components,
            Change_Colors_Components,
            Close_Effects_Manager_Components,
            New_Particle_Components,
            Delete_Particles_Components,
            Duplicate_Particles_Components,
            Add_Spray_Components,
            Delete_Spray_Components,
            Layout_Show_Hide,
            Load_Layout_Layout,
            Save_Layout_Layout,
            Save_Layout_As_Default_Layout,
            Help_Show_Hide,
            FXG_Help_Show_Hide,
            About_Show_Hide,
            ButtonCamera_Show_Hide,
            Button_AddLayer_Show_Hide,
            Button_RemoveLayer_Show_Hide,
            Recent_Libraries,
            Effects_Tools_Window,
            Show_Hide_Templates,
            Show_Hide_Effect_Library,
            Toggle_ShowHide_OpenedEffects_Root,
            Toggle_ShowHide_BasicParticles_Root,
            Toggle_ShowHide_Components_Root,
            Toggle_ShowHide_TreeStructure_Root,
            Toggle_ShowHide_Colors_Root,
            Toggle_ShowHide_Properties_Root,
            Toggle_ShowHide_Template_Effect_PhysicalStructure_Root,
            Toggle_ShowHide_Template_Components_Root,
            Toggle_ShowHide_Template_Effect_Properties_Root,
            Toggle_ShowHide_Templates_Root,
            Toggle_ShowHide_Library_Effect_PhysicalStructure_Root,
            Toggle_ShowHide_Library_Components_Root,
            Toggle_ShowHide_Library_Effect_Properties_Root,
            Toggle_ShowHide_Effect_Library_Root,
            Button_CreateParticle_View,
            Button_Select_View,
            Button_ResizePlane_Layout,
            Button_RotatePlane_Layout,
            Button_MovePlane_Layout,
            Button_Lines_Layout,
            Button_Circle_Layout,
            Button_Polygon_Layout,
            Button_FillArea_Layout,
            Button_AddPlane_Layout,
            Button_DeletePlane_Layout,
            Button_PlotImage_Layout,
            Button_Eraser_Layout,
            Button_ColorsPanel_Layout,
            Refresh_ShapShots,
            Create_Effects_Manager_from_Library_Show_Hide,
            Toggle_ShowHide_Effect_Manager_Show_Hide,
            EffectManager_Effect_Show_Hide,
            Burn_Effects_Show_Hide,
            Download_WebEffect,
            Upload_WebEffect,
            Visual_Reference_Effects_Show_Hide,
            Save_Effect_Manager_As_Show_Hide,
            Add_Effect_to_Effects_Manager_Show_Hide,
            Delete_Template_Effects_Show_Hide});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Form1_Toolbars_Dock_Area_Left
            // 
            this._Form1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 73);
            this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
            this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 705);
            this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Right
            // 
            this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(999, 73);
            this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
            this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 705);
            this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Top
            // 
            this._Form1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
            this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(999, 73);
            this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Bottom
            // 
            this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 778);
            this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
            this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(999, 0);
            this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraDockManager1
            // 
            dockAreaPane_Floating.DockedBefore = new System.Guid("b6a000af-fbfb-4608-97a6-21b54dc663c1");
            dockAreaPane_Floating.FloatingLocation = new System.Drawing.Point(160, 190);
            dockAreaPane_Floating.Size = new System.Drawing.Size(848, 304);
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.DockedBefore = new System.Guid("6cd0a38f-d5a0-47ff-9a31-67d078681e61");
            dockAreaPane1.FloatingLocation = new System.Drawing.Point(160, 190);
            dockAreaPane1.Key = "EffectsArea";
            Templates_Pane.Control = this.Templates;
            Templates_Pane.Key = "Templates";
            Templates_Pane.OriginalControlBounds = new System.Drawing.Rectangle(0, 167, 848, 263);
            Templates_Pane.Size = new System.Drawing.Size(999, 326);
            Templates_Pane.Text = "Template";
            EffectLibrary_Pane.Control = EffectLibrary;
            EffectLibrary_Pane.Key = "EffectLibrary";
            EffectLibrary_Pane.OriginalControlBounds = new System.Drawing.Rectangle(0, 371, 848, 277);
            EffectLibrary_Pane.Size = new System.Drawing.Size(999, 326);
            EffectLibrary_Pane.Text = "Effect Library";
            OpenedEffects_Pane.Control = OpenedEffects;
            OpenedEffects_Pane.Key = "OpenedEffects";
            OpenedEffects_Pane.OriginalControlBounds = new System.Drawing.Rectangle(191, 394, 200, 100);
            OpenedEffects_Pane.Size = new System.Drawing.Size(999, 326);
            OpenedEffects_Pane.Text = "Opened Effects";
            EffectManager_Pane.Control = this.EffectManager;
            EffectManager_Pane.Key = "EffectManager";
            EffectManager_Pane.OriginalControlBounds = new System.Drawing.Rectangle(150, 304, 406, 119);
            EffectManager_Pane.Size = new System.Drawing.Size(999, 326);
            EffectManager_Pane.Text = "Effect Manager";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            Templates_Pane,
            EffectLibrary_Pane,
            OpenedEffects_Pane,
            EffectManager_Pane});
            dockAreaPane1.Size = new System.Drawing.Size(999, 346);
            dockAreaPane_Bottom.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.VerticalSplit;
            dockAreaPane_Bottom.DockedBefore = new System.Guid("a956864d-6836-455e-978c-4220cd8ac8f3");
            dockableGroupPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            BasicParticles_Pane.Control = this.BasicParticles;
            BasicParticles_Pane.Key = "BasicParticles";
            BasicParticles_Pane.OriginalControlBounds = new System.Drawing.Rectangle(73, 349, 221, 143);
            BasicParticles_Pane.Size = new System.Drawing.Size(605, 308);
            BasicParticles_Pane.Text = "Basic Particles";
            Components_Pane.Control = this.Panel_Components;
            Components_Pane.Key = "Components";
            Components_Pane.OriginalControlBounds = new System.Drawing.Rectangle(409, 358, 245, 162);
            Components_Pane.Size = new System.Drawing.Size(605, 308);
            Components_Pane.Text = "Components";
            TreeStructure_Pane.Control = this.PanelTree;
            TreeStructure_Pane.Key = "TreeStructure";
            TreeStructure_Pane.OriginalControlBounds = new System.Drawing.Rectangle(117, 371, 243, 126);
            TreeStructure_Pane.Size = new System.Drawing.Size(605, 308);
            TreeStructure_Pane.Text = "Tree Structure";
            dockableGroupPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            BasicParticles_Pane,
            Components_Pane,
            TreeStructure_Pane});
            dockableGroupPane2.SelectedTabIndex = 1;
            dockableGroupPane2.Size = new System.Drawing.Size(203, 183);
            EffectsDock.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableGroupPane2});
            EffectsDock.Size = new System.Drawing.Size(604, 328);
            Properties_Pane.Control = this.panel2;
            Properties_Pane.Key = "Properties";
            Properties_Pane.OriginalControlBounds = new System.Drawing.Rectangle(165, 366, 300, 150);
            Properties_Pane.Size = new System.Drawing.Size(389, 328);
            Properties_Pane.Text = "Properties";
            dockAreaPane_Bottom.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            EffectsDock,
            Properties_Pane});
            dockAreaPane_Bottom.SelectedTabIndex = 1;
            dockAreaPane_Bottom.Size = new System.Drawing.Size(999, 328);
            dockAreaPane_Floating2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.VerticalSplit;
            dockAreaPane_Floating2.FloatingLocation = new System.Drawing.Point(664, 201);
            dockAreaPane_Floating2.Size = new System.Drawing.Size(194, 338);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane_Floating,
            dockAreaPane1,
            dockAreaPane_Bottom,
            dockAreaPane_Floating2});
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.UseDefaultContextMenus = false;
            this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2003;
            this.ultraDockManager1.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.ultraDockManager1_AfterPaneButtonClick);
            // 
            // _Form1UnpinnedTabAreaLeft
            // 
            this._Form1UnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._Form1UnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Form1UnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 73);
            this._Form1UnpinnedTabAreaLeft.Name = "_Form1UnpinnedTabAreaLeft";
            this._Form1UnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._Form1UnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 705);
            this._Form1UnpinnedTabAreaLeft.TabIndex = 22;
            // 
            // _Form1UnpinnedTabAreaRight
            // 
            this._Form1UnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._Form1UnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Form1UnpinnedTabAreaRight.Location = new System.Drawing.Point(999, 73);
            this._Form1UnpinnedTabAreaRight.Name = "_Form1UnpinnedTabAreaRight";
            this._Form1UnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._Form1UnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 705);
            this._Form1UnpinnedTabAreaRight.TabIndex = 23;
            // 
            // _Form1UnpinnedTabAreaTop
            // 
            this._Form1UnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._Form1UnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Form1UnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 73);
            this._Form1UnpinnedTabAreaTop.Name = "_Form1UnpinnedTabAreaTop";
            this._Form1UnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._Form1UnpinnedTabAreaTop.Size = new System.Drawing.Size(999, 0);
            this._Form1UnpinnedTabAreaTop.TabIndex = 24;
            // 
            // _Form1UnpinnedTabAreaBottom
            // 
            this._Form1UnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._Form1UnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Form1UnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 778);
            this._Form1UnpinnedTabAreaBottom.Name = "_Form1UnpinnedTabAreaBottom";
            this._Form1UnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._Form1UnpinnedTabAreaBottom.Size = new System.Drawing.Size(999, 0);
            this._Form1UnpinnedTabAreaBottom.TabIndex = 25;
            // 
            // _Form1AutoHideControl
            // 
            this._Form1AutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Form1AutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._Form1AutoHideControl.Name = "_Form1AutoHideControl";
            this._Form1AutoHideControl.Owner = this.ultraDockManager1;
            this._Form1AutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._Form1AutoHideControl.TabIndex = 26;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(848, 304);
            this.windowDockingArea1.TabIndex = 0;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.Templates);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(999, 326);
            this.dockableWindow1.TabIndex = 0;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.EffectLibrary);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.ultraDockManager1;
            this.dockableWindow2.Size = new System.Drawing.Size(999, 217);
            this.dockableWindow2.TabIndex = 1;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.OpenedEffects);
            this.dockableWindow3.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.ultraDockManager1;
            this.dockableWindow3.Size = new System.Drawing.Size(999, 217);
            this.dockableWindow3.TabIndex = 2;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow1);
            this.windowDockingArea3.Controls.Add(this.dockableWindow2);
            this.windowDockingArea3.Controls.Add(this.dockableWindow3);
            this.windowDockingArea3.Controls.Add(this.dockableWindow5);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea3.Location = new System.Drawing.Point(0, 73);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.ultraDockManager1;
            this.windowDockingArea3.Size = new System.Drawing.Size(999, 351);
            this.windowDockingArea3.TabIndex = 28;
            // 
            // dockableWindow5
            // 
            this.dockableWindow5.Controls.Add(this.EffectManager);
            this.dockableWindow5.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow5.Name = "dockableWindow5";
            this.dockableWindow5.Owner = this.ultraDockManager1;
            this.dockableWindow5.Size = new System.Drawing.Size(999, 326);
            this.dockableWindow5.TabIndex = 0;
            // 
            // dockableWindow8
            // 
            this.dockableWindow8.Controls.Add(this.BasicParticles);
            this.dockableWindow8.Location = new System.Drawing.Point(-10000, 5);
            this.dockableWindow8.Name = "dockableWindow8";
            this.dockableWindow8.Owner = this.ultraDockManager1;
            this.dockableWindow8.Size = new System.Drawing.Size(605, 308);
            this.dockableWindow8.TabIndex = 0;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.Panel_Components);
            this.dockableWindow4.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.ultraDockManager1;
            this.dockableWindow4.Size = new System.Drawing.Size(605, 308);
            this.dockableWindow4.TabIndex = 0;
            // 
            // dockableWindow6
            // 
            this.dockableWindow6.Controls.Add(this.PanelTree);
            this.dockableWindow6.Location = new System.Drawing.Point(-10000, 5);
            this.dockableWindow6.Name = "dockableWindow6";
            this.dockableWindow6.Owner = this.ultraDockManager1;
            this.dockableWindow6.Size = new System.Drawing.Size(605, 308);
            this.dockableWindow6.TabIndex = 2;
            // 
            // windowDockingArea5
            // 
            this.windowDockingArea5.Controls.Add(this.dockableWindow4);
            this.windowDockingArea5.Controls.Add(this.dockableWindow6);
            this.windowDockingArea5.Controls.Add(this.dockableWindow7);
            this.windowDockingArea5.Controls.Add(this.dockableWindow8);
            this.windowDockingArea5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea5.Location = new System.Drawing.Point(0, 445);
            this.windowDockingArea5.Name = "windowDockingArea5";
            this.windowDockingArea5.Owner = this.ultraDockManager1;
            this.windowDockingArea5.Size = new System.Drawing.Size(999, 333);
            this.windowDockingArea5.TabIndex = 34;
            // 
            // dockableWindow7
            // 
            this.dockableWindow7.Controls.Add(this.panel2);
            this.dockableWindow7.Location = new System.Drawing.Point(610, 5);
            this.dockableWindow7.Name = "dockableWindow7";
            this.dockableWindow7.Owner = this.ultraDockManager1;
            this.dockableWindow7.Size = new System.Drawing.Size(389, 328);
            this.dockableWindow7.TabIndex = 0;
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea4.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.ultraDockManager1;
            this.windowDockingArea4.Size = new System.Drawing.Size(194, 338);
            this.windowDockingArea4.TabIndex = 0;
            // 
            // contextMenuStrip_AddLayer
            // 
            this.contextMenuStrip_AddLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStarLayerToolStripMenuItem,
            this.addFToolStripMenuItem,
            this.addShellLayerToolStripMenuItem});
            this.contextMenuStrip_AddLayer.Name = "contextMenuStrip_AddLayer";
            this.contextMenuStrip_AddLayer.Size = new System.Drawing.Size(211, 70);
            // 
            // addStarLayerToolStripMenuItem
            // 
            this.addStarLayerToolStripMenuItem.Name = "addStarLayerToolStripMenuItem";
            this.addStarLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addStarLayerToolStripMenuItem.Text = "Add Star Layer";
            this.addStarLayerToolStripMenuItem.Click += new System.EventHandler(this.addStarLayerToolStripMenuItem_Click);
            // 
            // addFToolStripMenuItem
            // 
            this.addFToolStripMenuItem.Name = "addFToolStripMenuItem";
            this.addFToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addFToolStripMenuItem.Text = "Add Freehand Star Layer";
            this.addFToolStripMenuItem.Click += new System.EventHandler(this.addFreehandStarLayerToolStripMenuItem_Click);
            // 
            // addShellLayerToolStripMenuItem
            // 
            this.addShellLayerToolStripMenuItem.Name = "addShellLayerToolStripMenuItem";
            this.addShellLayerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.addShellLayerToolStripMenuItem.Text = "Add Shell Layer";
            this.addShellLayerToolStripMenuItem.Click += new System.EventHandler(this.addShellLayerToolStripMenuItem_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(250, 250);
            this.webBrowser1.TabIndex = 40;
            this.webBrowser1.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(999, 778);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this._Form1AutoHideControl);
            this.Controls.Add(this.windowDockingArea5);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this._Form1UnpinnedTabAreaTop);
            this.Controls.Add(this._Form1UnpinnedTabAreaBottom);
            this.Controls.Add(this._Form1UnpinnedTabAreaLeft);
            this.Controls.Add(this._Form1UnpinnedTabAreaRight);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Text = "Visual Show Director - FX Generator";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Templates.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            splitContainer3.ResumeLayout(false);
            this.EffectLibrary.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            splitContainer4.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel2.ResumeLayout(false);
            splitContainer5.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OpenedEffects)).EndInit();
            this.OpenedEffects.ResumeLayout(false);
            this.contextMenuStrip_OpenedEffects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EffectManager)).EndInit();
            this.EffectManager.ResumeLayout(false);
            this.BasicParticles.ResumeLayout(false);
            this.Panel_Components.ResumeLayout(false);
            this.PanelTree.ResumeLayout(false);
            this.contextMenuStrip_TreeStructure.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.windowDockingArea3.ResumeLayout(false);
            this.dockableWindow5.ResumeLayout(false);
            this.dockableWindow8.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.dockableWindow6.ResumeLayout(false);
            this.windowDockingArea5.ResumeLayout(false);
            this.dockableWindow7.ResumeLayout(false);
            this.contextMenuStrip_AddLayer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
