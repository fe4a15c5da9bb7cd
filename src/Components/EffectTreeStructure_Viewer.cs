using System;
using System.Drawing;
using System.Windows.Forms;
using FX_Generator;
using Infragistics.Win.UltraWinTree;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// Tree of the layers of the current effect; selecting a layer shows its properties
    /// </summary>
    public partial class EffectTreeStructure_Viewer : UserControl
    {
        public MiscProperties_Viewer miscProperties;
        public Component_Delegates.SelectionDelegate delegateTreeStructure;
        public Component_Delegates.LayerSelectionDelegate layerSelectionDelegate;
        public Shell currentShell;

        /// <summary>
        /// Index in the image list of the root node's icon (0-6 are the layer icons that TreeFunctions picks)
        /// </summary>
        private const int ROOT_IMAGE = 7;

        /// <summary>
        /// Index of the star icon (the one TreeFunctions gives star layers)
        /// </summary>
        private const int STAR_IMAGE = 6;

        private readonly TreeView treeView;
        private bool silent;

        /// <summary>
        /// Constructor
        /// </summary>
        public EffectTreeStructure_Viewer()
        {
            InitializeComponent();
            // Behavior, Delay, PatternShell (plane), Repeat, Shell, Sound, Star, effect (root)
            Color[] colors = { Color.MediumPurple, Color.SteelBlue, Color.Teal, Color.OliveDrab, Color.OrangeRed, Color.Goldenrod, Color.Crimson, Color.DimGray };
            string letters = "BDPRSN*E";
            for (int index = 0; index < colors.Length; index++)
            {
                Bitmap icon = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(icon))
                using (Brush brush = new SolidBrush(colors[index]))
                using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
                {
                    g.FillEllipse(brush, 1, 1, 14, 14);
                    g.DrawString(letters.Substring(index, 1), font, Brushes.White, 3, 2);
                }
                layers_imageList.Images.Add(icon);
            }
            treeStructure_ultraTree.ImageList = layers_imageList;
            treeView = (TreeView)treeStructure_ultraTree.Controls[0];
            treeView.MouseDown += TreeView_MouseDown;
            treeView.NodeMouseClick += TreeView_NodeMouseClick;
            treeStructure_ultraTree.AfterActivate += TreeStructure_AfterActivate;
        }

        /// <summary>
        /// Empties the tree
        /// </summary>
        public void Clear_TreeStructure()
        {
            silent = true;
            treeStructure_ultraTree.Nodes.Clear();
            silent = false;
            currentShell = null;
        }

        /// <summary>
        /// Shows the layers of a shell; the selected layer stays selected (without selection callbacks) when the
        /// shell is the same effect and still has it
        /// </summary>
        public void ShowTreeStructure(Shell shell)
        {
            Layer selected = GetSelectedLayer();
            bool sameEffect = currentShell != null && shell != null && currentShell.Name == shell.Name
                && currentShell.GetInformationValue("category") == shell.GetInformationValue("category");
            Clear_TreeStructure();
            if (shell == null)
            {
                return;
            }
            currentShell = shell;
            Layer root = shell.GetLayer(0);
            silent = true;
            UltraTreeNode rootNode = treeStructure_ultraTree.Nodes.Add("0", shell.Name);
            rootNode.Override.NodeAppearance.Image = ROOT_IMAGE;
            if (root != null)
            {
                TreeFunctions.ShowChildren(root, rootNode);
                SetStarImage(rootNode);
            }
            treeStructure_ultraTree.ExpandAll();
            if (selected != null && sameEffect && shell.GetLayer(selected.ID) != null)
            {
                treeStructure_ultraTree.ActiveNode = treeStructure_ultraTree.GetNodeByKey(selected.ID.ToString());
                if (miscProperties != null)
                {
                    miscProperties.RefreshValues();
                }
            }
            silent = false;
        }

        /// <summary>
        /// Layers that TreeFunctions gives no icon (freehand stars) get the star icon
        /// </summary>
        private void SetStarImage(UltraTreeNode parent)
        {
            for (int index = 0; index < parent.Nodes.Count; index++)
            {
                UltraTreeNode node = parent.Nodes[index];
                if (node.Override.NodeAppearance.Image == null)
                {
                    node.Override.NodeAppearance.Image = STAR_IMAGE;
                }
                SetStarImage(node);
            }
        }

        /// <summary>
        /// The layer of the selected node; null when none
        /// </summary>
        public Layer GetSelectedLayer()
        {
            UltraTreeNode node = treeStructure_ultraTree.ActiveNode;
            if (node == null || currentShell == null)
            {
                return null;
            }
            return currentShell.GetLayer(int.Parse(node.Key));
        }

        /// <summary>
        /// True when the current shell is a template (read-only)
        /// </summary>
        public bool GetTemplateFlag()
        {
            return currentShell != null && currentShell.GetInformationValue("category") == "template";
        }

        /// <summary>
        /// Selects a layer's node as if the user had clicked it
        /// </summary>
        public void SelectNode(int layerId)
        {
            UltraTreeNode node = treeStructure_ultraTree.GetNodeByKey(layerId.ToString());
            if (node == null)
            {
                return;
            }
            if (treeStructure_ultraTree.ActiveNode == node)
            {
                LayerSelected();
            }
            else
            {
                treeStructure_ultraTree.ActiveNode = node;
            }
        }

        /// <summary>
        /// Shows the selected layer's properties and tells the other panels
        /// </summary>
        private void LayerSelected()
        {
            Layer layer = GetSelectedLayer();
            if (layer == null)
            {
                return;
            }
            if (miscProperties != null)
            {
                miscProperties.Clear_MiscProperties();
                miscProperties.ShowLayerProperties(layer, currentShell, !GetTemplateFlag());
                if (GetTemplateFlag())
                {
                    miscProperties.SetReadOnly();
                }
            }
            delegateTreeStructure?.Invoke(PanelType.PANEL_BASICPARTICLES);
            layerSelectionDelegate?.Invoke(currentShell.Name, layer.ID);
        }

        private void TreeStructure_AfterActivate(object sender, EventArgs e)
        {
            if (!silent)
            {
                LayerSelected();
            }
        }

        /// <summary>
        /// A right click selects the node under the mouse before the tree menu opens
        /// </summary>
        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = treeView.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    treeView.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Clicking the node that is already selected shows its layer again (the properties panel may show
        /// something else meanwhile); a click on another node selects it, which raises AfterActivate
        /// </summary>
        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Node == treeView.SelectedNode)
            {
                LayerSelected();
            }
        }

        /// <summary>
        /// The tree menu set on this control also opens over the tree itself
        /// </summary>
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            treeView.ContextMenuStrip = ContextMenuStrip;
        }
    }
}
