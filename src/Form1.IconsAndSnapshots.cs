/*
 * Sets the toolbar and context-menu icons, passes a layer selection to the tab whose effect name
 * matches, and opens the shared color panel for color-index properties. It also renders a snapshot
 * bitmap for each shell in an effect library and saves the effects library through a temporary
 * file. Snapshot refresh runs from RefreshEffectLibrarySnapshots into ShowSnapshots, which drives
 * a SnapshotManager for each shell and always deinitializes it. Saving writes to a randomly named
 * file next to the target, then replaces or moves it into place only if that file exists and is
 * not empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VSDSupport;
using FX_Generator_Components;
using log4net;
using System.Reflection;
using System.Drawing.Imaging;
namespace FX_Generator
{
    public partial class Form1 : Form
    {
        // Initializes the icons on the toolbar and on the right-click menu
        // for the given icon size.
        private void InitIcons(int iconWidth, int iconHeight)
        {
            //Toolbar
            ultraToolbarsManager1.UseLargeImagesOnToolbar = false;

            // The small image size is half the large size, using integer division: a 32x32 request
            // gives 16x16, and a 33x33 request also gives 16x16.
            ultraToolbarsManager1.ImageSizeLarge = new Size(iconWidth, iconHeight);
            ultraToolbarsManager1.ImageSizeSmall = new Size(iconWidth / 2, iconHeight / 2);

            // Each toolbar icon is requested at the full iconWidth by iconHeight size. Adding a
            // button means pairing its tool key with a resource icon name here.
            SetToolbarIcon("Tools", "Button_Select", ToolFunctions.GetResourceIcon("Pointer", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_Cut", ToolFunctions.GetResourceIcon("Edit_Cut", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_Copy", ToolFunctions.GetResourceIcon("Edit_Copy", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_Paste", ToolFunctions.GetResourceIcon("Edit_Paste", iconWidth, iconHeight));

            SetToolbarIcon("Tools", "Button_CreateParticle", ToolFunctions.GetResourceIcon("Edit_Draw_Particle", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_Line", ToolFunctions.GetResourceIcon("Edit_Draw_Line", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_Circle", ToolFunctions.GetResourceIcon("Edit_Draw_Circle", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_Polygon", ToolFunctions.GetResourceIcon("Edit_Draw_Polygon", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_FillArea", ToolFunctions.GetResourceIcon("Edit_Fill_Area", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_PlotImage", ToolFunctions.GetResourceIcon("Image_Plot", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_Eraser", ToolFunctions.GetResourceIcon("Edit_Eraser", iconWidth, iconHeight));

            SetToolbarIcon("Tools", "ButtonCamera", ToolFunctions.GetResourceIcon("Viewer_Structure_CameraMove", iconWidth, iconHeight));

            SetToolbarIcon("Tools", "Button_VerticalSplit", ToolFunctions.GetResourceIcon("Split_Layer_Vertically", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_HorizontalSplit", ToolFunctions.GetResourceIcon("Split_Layer_Horizontally", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_DepthSplit", ToolFunctions.GetResourceIcon("Split_Layer_Depth", iconWidth, iconHeight));

            SetToolbarIcon("Tools", "Button_AddLayer", ToolFunctions.GetResourceIcon("Layer_Add", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_RemoveLayer", ToolFunctions.GetResourceIcon("Layer_Remove", iconWidth, iconHeight));

            SetToolbarIcon("Tools", "Button_AccurateParticles", ToolFunctions.GetResourceIcon("Particles_Distribute_Uniform", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_RandomParticles", ToolFunctions.GetResourceIcon("Particles_Distribute_Randomly", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_CircleParticles", ToolFunctions.GetResourceIcon("Particles_Distribute_Circle", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_ConcentricParticles", ToolFunctions.GetResourceIcon("Particles_Distribute_Mine", iconWidth, iconHeight));

            SetToolbarIcon("Tools", "Button_AddPlane", ToolFunctions.GetResourceIcon("Plane_Add", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_DeletePlane", ToolFunctions.GetResourceIcon("Plane_Delete", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_ResizePlane", ToolFunctions.GetResourceIcon("Plane_Resize", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_RotatePlane", ToolFunctions.GetResourceIcon("Plane_Rotate", iconWidth, iconHeight));
            SetToolbarIcon("Tools", "Button_MovePlane", ToolFunctions.GetResourceIcon("Plane_Move", iconWidth, iconHeight));

            // Unlike the other keys, this tool key contains a space, and it is passed exactly as
            // written.
            SetToolbarIcon("Tools", "Color Panel", ToolFunctions.GetResourceIcon("Color_Panel", iconWidth, iconHeight));

            //Right-click Menu
            addStarLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Star", 16, 16);
            // Menu icons are always loaded at 16x16, whatever size is passed in. Several resources
            // are assigned to two menu items, so changing one icon means updating both
            // assignments.
            addStarLayerToolStripMenuItem1.Image = ToolFunctions.GetResourceIcon("Node_Star", 16, 16);

            addShellLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Shell", 16, 16);
            addShellLayerToolStripMenuItem1.Image = ToolFunctions.GetResourceIcon("Node_Shell", 16, 16);

            addDelayLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Delay", 16, 16);

            addRepeatLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Repeat", 16, 16);

            addBehaviorLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Behavior", 16, 16);

            addSoundLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Sound", 16, 16);

            addFreehandStarLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Freehand", 16, 16);
            addFToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Freehand", 16, 16);

            addPlaneLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Node_Plane", 16, 16);

            removeLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Layer_Remove", 16, 16);

            duplicateLayerToolStripMenuItem.Image = ToolFunctions.GetResourceIcon("Layer_Duplicate", 16, 16);

        }

        /////////////////////////////////////////////////////////////////////////////////////
        private void LayerSelection_Delegate(string effectName, int layerID)
        {
            // Find corresponding tab and select its layer
            for (int i = 0; i < tabList.Count; ++i)
            {
                // Equals is a case-sensitive ordinal comparison. Only the first tab with a
                // matching name gets the selection. If no tab matches, the call does nothing.
                if (tabList[i].nameEffect.Equals(effectName))
                {
                    tabList[i].SelectLayer(layerID);
                    break;
                }
            }
        }
        //*****************************************************************
        // Show a color selection panel when clicking on certain elements.
        //*****************************************************************
        private void propertyGrid_InplaceButtonDown(object sender, AxXtremePropertyGrid._DPropertyGridEvents_InplaceButtonDownEvent e)
        {
            // The Tag check comes first because the next line casts the Tag to string.
            if ((e.button as XtremePropertyGrid.IPropertyGridInplaceButton).Item.Tag != null)
            {
                string tag = (string)((e.button as XtremePropertyGrid.IPropertyGridInplaceButton).Item.Tag);
                // Only property items whose tag ends with ".colorIndex" open the panel. Checking
                // Visible first means repeated clicks do not show an already open panel again. The
                // panel is shown with this form as its owner.
                if (tag.EndsWith(".colorIndex") == true)
                {
                    if (!ToolFunctions.colorPanel.Visible)
                    {
                        ToolFunctions.colorPanel.Show(this);
                    }
                }
            }
        }
        private void EffectLibrary_Paint(object sender, PaintEventArgs e)
        {

        }

        //*****************************************************************
        // Compute a snapshot image for each shell of the library.
        //*****************************************************************

        bool ShowSnapshots(EffectLibrary library)
        {
            // This flag stays false when the library has no shells, so the caller can tell that
            // nothing was rendered.
            bool snapshotCreated = false;
            // Show a progress bar form
            Form progressForm = Messages.CreateProgressMessageForm(ToolFunctions.GetResourceMessage("MessageBox_ComputingSnapshots"), ToolFunctions.GetResourceMessage("MessageBox_FXGenerator"));
            progressForm.Show();
            progressForm.Refresh();
            // Processing pending messages here lets the progress form paint before the long
            // rendering loop starts.
            Application.DoEvents();

            // Instantiate a manager
            SnapshotManager snapshotManager = new SnapshotManager(Application.StartupPath + "\\Resources\\Particles\\ParticleLibrary.lib", library, 64, 64);

            // The finally block closes the progress form and releases the manager even when a
            // shell fails. The exception still propagates, and RefreshEffectLibrarySnapshots
            // catches it.
            try
            {
                // Set the snapshot for each shell in the library
                for (int i = 0; i < library.ShellLibrary.GetShellCount(); i++)
                {
                    Shell shell = library.ShellLibrary.GetShell(i);
                    // Each snapshot is rendered by looking up the effect by the shell's name and
                    // is stored on the shell itself.
                    shell.SetSnapshot(snapshotManager.CreateBitmapFromEffect(shell.Name, -1000.0f));
                    snapshotCreated = true;
                    // Progress is computed from the index before it advances, multiplying before
                    // dividing to keep integer precision. With 4 shells the bar shows 0, 25, 50
                    // and 75, so it never reaches 100 inside the loop.
                    Messages.SetProgressBarValue(i * 100 / library.ShellLibrary.GetShellCount(), progressForm);
                    progressForm.Refresh();

                    // Avoid freezing the application
                    Application.DoEvents();
                }
            }
            finally
            {
                //Hide the progress bar form
                progressForm.Close();

                // Cleanup the snapshot manager's resources
                snapshotManager.Deinitialize();
            }
            // This returns true once at least one shell has received a snapshot.
            return snapshotCreated;
        }

        //*****************************************************************
        // Refresh the snapshots of the library, optionally showing a wait dialog.
        //*****************************************************************


        bool RefreshEffectLibrarySnapshots(EffectLibrary library, bool showWaitDialog)
        {
            bool snapshotsCreated = false;
            // The dialog is always created but shown only on request. The finally block closes it
            // either way, and ShowSnapshots shows its own progress form as well.
            WaitDlg waitDlg = new WaitDlg();
            waitDlg.DisplayText = ToolFunctions.GetResourceMessage("MessageBox_ComputingSnapshots");
            if (showWaitDialog == true)
            {
                waitDlg.Show();
                waitDlg.Update();
            }
            try
            {
                // If ShowSnapshots throws, this assignment never happens and the method returns
                // false.
                snapshotsCreated = ShowSnapshots(library);
            }
            catch (Exception exc)
            {
                // The error is written to the log and also shown to the user, including the full
                // exception text.
                Log.Error("Snapshot Creation Error! : " + exc.ToString());
                MessageBox.Show("Snapshot Creation Error! : " + exc.ToString(), "Snapshot Creation!", MessageBoxButtons.OK);
            }
            finally
            {
                waitDlg.Close();
            }
            return snapshotsCreated;
        }
        private bool EffectsLibSafeSave(String path)
        {
            WaitDlg waitDlg = new WaitDlg();
            // This dialog text is a literal string, not a resource message like the one used for
            // snapshots.
            waitDlg.DisplayText = "Saving library, please wait...";
            waitDlg.Show();
            waitDlg.Update();
            // The temporary file is created in the target's own directory, so the later
            // File.Replace or File.Move works within the same folder.
            String DirectoryPath = Path.GetDirectoryName(path);
            string filename = Path.GetRandomFileName();
            string filePath = Path.Combine(DirectoryPath, filename);

            try
            {
                // The library is written to the temporary path first, so a failed save never
                // touches the existing file at path.
                effectsLibrary.Save(filePath); //normal save
            }
            catch (Exception e)
            {
                Log.Error("Unable to save Effects Library!\nError: " + e.ToString());
                MessageBox.Show("Unable to save Effects Library!\nError: " + e.ToString());
                // On a save failure, the temporary file is removed, the dialog is closed, and
                // false is returned without changing the target.
                File.Delete(filePath); //remove temp file
                waitDlg.Close();
                return false;
            }
            bool saved = false;
            if (File.Exists(filePath))
            {
                // A missing or zero-length temporary file counts as a failed save, and the method
                // returns false.
                if (new FileInfo(filePath).Length > 0)
                {
                    try
                    {
                        // File.Replace requires the destination to exist already, so a first save
                        // into a new path uses File.Move instead. Passing null as the backup name
                        // means no backup copy is kept.
                        if (File.Exists(path))
                            File.Replace(filePath, path, null); //the original is replaced only once the new file is whole
                        else
                            File.Move(filePath, path);
                        saved = true;
                        // After a successful Replace or Move the temporary path no longer exists.
                        // File.Delete does not throw for a missing file, so this line only clears
                        // a leftover.
                        File.Delete(filePath);
                    }
                    catch (Exception IOE)
                    {
                        Log.Error("Copy Error! : " + IOE.ToString());
                        MessageBox.Show("Copy Error! : " + IOE.ToString(), "Copy Error!", MessageBoxButtons.OK);
                        // After a failed copy, the temporary file is deleted, so neither the
                        // target nor any leftover file contains the partial save.
                        File.Delete(filePath); //remove temp file
                    }
                }
            }
            waitDlg.Close();
            // This is true only when the temporary file was moved or swapped into the target path.
            return saved;
        }

    }
}
