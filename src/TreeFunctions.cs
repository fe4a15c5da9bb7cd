/*
 * Fills an Infragistics tree from a layer hierarchy. ShowChildren walks a layer's children, adds
 * one tree node per child under the given node, picks that node's image from the child's layer
 * type, and then recurses into the child so the whole subtree is built.
 */
using System.Drawing;
using System.Windows.Forms;

using log4net;

using VSDComponents;
using VSDSupport;


using Infragistics.Win;
using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinTabControl;

using LicenseValidator;

namespace FX_Generator
{
    /// <summary>
    /// Class of functions to control the tree
    /// </summary>
    public class TreeFunctions
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TreeFunctions()
        {
        }

        /// <summary>
        /// This function show the children of a layer
        /// </summary>
        /// <param name="node">Layer to show</param>
        /// <param name="treeNode">root tree node of this layer</param>
        public static void ShowChildren(Layer node, UltraTreeNode treeNode)
        {
            // Depth-first order: each child's entire subtree is added before its next sibling, so
            // sibling nodes appear in childrenList order.
            for(int index = 0; index < node.childrenList.Count; index++)
            {
                Layer currentLayer = (Layer)node.childrenList[index];
                // The node key is the layer ID as text and its caption is the layer name.
                UltraTreeNode child = treeNode.Nodes.Add(currentLayer.ID.ToString(), currentLayer.name);
                // Picks the image index from the layer type, e.g. a SHELL layer gets image 4; a
                // type not listed here leaves the node's image unset.
                switch(currentLayer.type)
                {
                    case LAYER_TYPE.BEHAVIOR:
                        child.Override.NodeAppearance.Image = 0;
                        break;

                    case LAYER_TYPE.DELAY:
                        child.Override.NodeAppearance.Image = 1;
                        break;

                    case LAYER_TYPE.PLANE:
                        child.Override.NodeAppearance.Image = 2;
                        break;

                    case LAYER_TYPE.REPEAT:
                        child.Override.NodeAppearance.Image = 3;
                        break;

                    case LAYER_TYPE.SHELL:
                        child.Override.NodeAppearance.Image = 4;
                        break;

                    case LAYER_TYPE.SOUND:
                        child.Override.NodeAppearance.Image = 5;
                        break;

                    case LAYER_TYPE.STAR:
                        child.Override.NodeAppearance.Image = 6;
                        break;
                }
                // Recursion stops at a layer whose childrenList is empty.
                ShowChildren(currentLayer, child);
            }
        }
    }
}
