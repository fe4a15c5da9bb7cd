using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// List of a library's effects (the Templates and the Effect Library panes): thumbnails or details, filter and
    /// sort by name; selecting an effect shows it in the physical structure, components and properties panels.
    /// The pane is the templates one when its list does not allow label editing (Form1 sets LabelEdit = false).
    /// </summary>
    public partial class Effects_Container : UserControl
    {
        /// <summary>
        /// Library whose effects are listed
        /// </summary>
        public EffectLibrary library;

        /// <summary>
        /// Viewer showing the selected effect
        /// </summary>
        public PhysicalStructure_Viewer physicalStructure;

        /// <summary>
        /// Components of the selected effect
        /// </summary>
        public EffectComponents_Container effectComponents;

        /// <summary>
        /// Properties of the selected effect
        /// </summary>
        public EffectProperties_Viewer effectProperties;

        /// <summary>
        /// Tree of the opened effect
        /// </summary>
        public EffectTreeStructure_Viewer effectTreeStructure;

        /// <summary>
        /// Called with "effect" after an effect of the library was renamed
        /// </summary>
        public Component_Delegates.LibraryModifiedDelegate delegateLibraryModified;

        /// <summary>
        /// Called with the effect name on a double-click
        /// </summary>
        public Component_Delegates.DoubleClickDelegate effectDoubleClick;

        /// <summary>
        /// Called on a selection so that the other panels drop their highlight
        /// </summary>
        public Component_Delegates.SelectionDelegate delegateEffectSelection;

        /// <summary>
        /// Called with (old name, new name) after a rename; it rebuilds the list
        /// </summary>
        public Component_Delegates.EffectNameChangeDelegate delegateEffectNameChange;

        /// <summary>
        /// The selected effect's item, null for none
        /// </summary>
        public ListViewItem selectedEffect;

        private const int ThumbnailSize = 64;
        private static Bitmap blankThumbnail;
        private string filterText = "";
        private int sortOrder;
        private bool updating;

        /// <summary>
        /// Constructor
        /// </summary>
        public Effects_Container()
        {
            InitializeComponent();
            options_ultraOptionSet.Items.Add("thumbnails", "Thumbnails");
            options_ultraOptionSet.Items.Add("details", "Details");
            options_ultraOptionSet.CheckedIndex = 0;
            options_ultraOptionSet.ValueChanged += options_ultraOptionSet_ValueChanged;
        }

        /// <summary>
        /// True for the templates pane (its list does not allow label editing)
        /// </summary>
        private bool IsTemplatePane
        {
            get { return !effectsContainer_ListView.LabelEdit; }
        }

        /// <summary>
        /// Fills the list from the library: thumbnails (the shells' snapshots) or details (name, description, caliber),
        /// keeping the filter, the sort and the selected effect when it still exists
        /// </summary>
        public void ShowListOfEffects()
        {
            string selectedName = selectedEffect == null ? null : selectedEffect.Text;
            bool details = options_ultraOptionSet.CheckedIndex == 1;
            filter_Panel.Visible = details;

            updating = true;
            effectsContainer_ListView.BeginUpdate();
            effectsContainer_ListView.Items.Clear();
            thumbnails_ImageList.Images.Clear();
            effectsContainer_ListView.View = details ? View.Details : View.LargeIcon;
            selectedEffect = null;

            List<Shell> shells = GetListedShells();
            for (int i = 0; i < shells.Count; i++)
            {
                Shell shell = shells[i];
                ListViewItem item = new ListViewItem(shell.Name);
                item.Name = shell.Name;
                item.SubItems.Add(shell.Description);
                item.SubItems.Add(shell.BaseCaliber.ToString());
                if (!details)
                {
                    thumbnails_ImageList.Images.Add(GetThumbnail(shell));
                    item.ImageIndex = i;
                }
                effectsContainer_ListView.Items.Add(item);
                if (shell.Name == selectedName)
                {
                    item.Selected = true;
                    selectedEffect = item;
                }
            }
            effectsContainer_ListView.EndUpdate();
            updating = false;
        }

        /// <summary>
        /// Clears the selection
        /// </summary>
        public void DeselectEffects()
        {
            updating = true;
            effectsContainer_ListView.SelectedItems.Clear();
            updating = false;
            selectedEffect = null;
        }

        /// <summary>
        /// Keeps the effects whose name contains the filter text (case-insensitive)
        /// </summary>
        public void filter_button_Click(object sender, EventArgs e)
        {
            filterText = filter_textBox.Text.Trim();
            ShowListOfEffects();
        }

        /// <summary>
        /// Sorts the list by name; the next click reverses the order
        /// </summary>
        public void sort_button_Click(object sender, EventArgs e)
        {
            sortOrder = sortOrder == 1 ? -1 : 1;
            ShowListOfEffects();
        }

        /// <summary>
        /// The library's shells that pass the filter (Details view only, where it is shown), in the current sort order
        /// </summary>
        private List<Shell> GetListedShells()
        {
            List<Shell> shells = new List<Shell>();
            if (library == null)
            {
                return shells;
            }
            for (int i = 0; i < library.ShellLibrary.GetShellCount(); i++)
            {
                Shell shell = library.ShellLibrary.GetShell(i);
                if (filterText.Length == 0 || options_ultraOptionSet.CheckedIndex != 1 || shell.Name.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    shells.Add(shell);
                }
            }
            if (sortOrder != 0)
            {
                shells.Sort((a, b) => sortOrder * string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            }
            return shells;
        }

        /// <summary>
        /// The shell's snapshot, or a blank image when it has none
        /// </summary>
        private static Image GetThumbnail(Shell shell)
        {
            Bitmap snapshot = shell.GetSnapshot();
            if (snapshot != null)
            {
                return snapshot;
            }
            if (blankThumbnail == null)
            {
                blankThumbnail = new Bitmap(ThumbnailSize, ThumbnailSize);
                using (Graphics g = Graphics.FromImage(blankThumbnail))
                {
                    g.Clear(Color.Black);
                    g.DrawRectangle(Pens.DimGray, 0, 0, ThumbnailSize - 1, ThumbnailSize - 1);
                }
            }
            return blankThumbnail;
        }

        /// <summary>
        /// Switching thumbnails / details rebuilds the list
        /// </summary>
        private void options_ultraOptionSet_ValueChanged(object sender, EventArgs e)
        {
            ShowListOfEffects();
        }

        /// <summary>
        /// Selecting an item shows it in the other panels; deselecting the selected effect falls back to another
        /// selected item (without showing it again) or to none
        /// </summary>
        private void effectsContainer_ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (updating)
            {
                return;
            }
            if (e.IsSelected)
            {
                SelectEffect(e.Item);
            }
            else if (e.Item == selectedEffect)
            {
                selectedEffect = effectsContainer_ListView.SelectedItems.Count > 0 ? effectsContainer_ListView.SelectedItems[0] : null;
            }
        }

        /// <summary>
        /// Makes the item the selected effect: physical structure, components and properties show it,
        /// and the other effect pane and the basic particles drop their highlight
        /// </summary>
        private void SelectEffect(ListViewItem item)
        {
            selectedEffect = item;
            Shell shell = library == null ? null : library.ShellLibrary.GetShell(item.Text);
            if (shell == null)
            {
                return;
            }
            if (physicalStructure != null)
            {
                physicalStructure.library = library;
                physicalStructure.ShowEffect(shell.Name);
            }
            if (effectComponents != null)
            {
                effectComponents.ShowEffectComponents(shell);
            }
            if (effectProperties != null)
            {
                effectProperties.ShowEffectProperties(shell);
            }
            if (delegateEffectSelection != null)
            {
                delegateEffectSelection(IsTemplatePane ? PanelType.PANEL_LIBRARYEFFECTS : PanelType.PANEL_TEMPLATEEFFECTS);
                delegateEffectSelection(PanelType.PANEL_BASICPARTICLES);
            }
        }

        /// <summary>
        /// Double-click opens the effect
        /// </summary>
        private void effectsContainer_ListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = effectsContainer_ListView.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                item = selectedEffect;
            }
            if (item != null && effectDoubleClick != null)
            {
                effectDoubleClick(item.Text);
            }
        }

        /// <summary>
        /// A new label renames the effect (made unique); the list is rebuilt afterwards by delegateEffectNameChange
        /// </summary>
        private void effectsContainer_ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            e.CancelEdit = true;
            if (e.Label == null || e.Item < 0 || e.Item >= effectsContainer_ListView.Items.Count || library == null)
            {
                return;
            }
            string oldName = effectsContainer_ListView.Items[e.Item].Text;
            string label = e.Label.Trim();
            Shell shell = library.ShellLibrary.GetShell(oldName);
            if (label.Length == 0 || label == oldName || shell == null)
            {
                return;
            }
            // The shell's own name must not count as taken
            shell.Name = Guid.NewGuid().ToString("N");
            string newName = ShellFunctions.ChooseUniqueEffectName(library, label);
            shell.Name = newName;
            if (newName == oldName)
            {
                return;
            }
            Action finish = () => FinishRename(oldName, newName);
            if (IsHandleCreated)
            {
                BeginInvoke(finish);
            }
            else
            {
                finish();
            }
        }

        /// <summary>
        /// After a rename: tells the main form (which rebuilds the list) and selects the renamed effect again
        /// </summary>
        private void FinishRename(string oldName, string newName)
        {
            if (delegateEffectNameChange != null)
            {
                delegateEffectNameChange(oldName, newName);
            }
            else
            {
                ShowListOfEffects();
            }
            if (delegateLibraryModified != null)
            {
                delegateLibraryModified("effect");
            }
            ListViewItem item = effectsContainer_ListView.Items[newName];
            if (item != null)
            {
                updating = true;
                item.Selected = true;
                updating = false;
                SelectEffect(item);
            }
        }
    }
}
