// Working replacement for the VSDSupport library: Shell (one effect: its layer tree, colours, information
// values and snapshot) and ShellLibrary (the effects of a library).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VSDSupport
{
    /// <summary>
    /// One effect: a tree of layers under the root layer (ID 0, "Effect"), a colour string,
    /// key/value information and a snapshot picture.
    /// </summary>
    public class Shell
    {
        public string Name = "noname";
        public string Description = "";
        public float BaseCaliber = 100;

        Layer root;
        List<int> colors;
        Dictionary<string, string> information = new Dictionary<string, string>();
        Bitmap snapshot;

        static readonly uint[] DefaultColors =
        {
            0xFFFF0000, 0xFF00FF00, 0xFF0000FF, 0xFFFFFF00, 0xFFFF00FF, 0xFF00FFFF, 0xFFFFFFFF, 0xFFFF8000
        };

        /// <summary>
        /// Creates an effect named "noname" holding only the root layer and 8 colours.
        /// </summary>
        public Shell()
        {
            SetRoot(new Layer());
            colors = DefaultColors.Select(c => unchecked((int)c)).ToList();
        }

        /// <summary>
        /// The root layer (used by the library reader).
        /// </summary>
        internal Layer Root
        {
            get { return root; }
        }

        /// <summary>
        /// Replaces the whole tree (used by the library reader and CopyShell).
        /// </summary>
        internal void SetRoot(Layer newRoot)
        {
            root = newRoot;
            foreach (Layer l in GetAllLayers())
            {
                l.owner = this;
            }
        }

        /// <summary>
        /// Information values in insertion order (used by the library writer).
        /// </summary>
        internal IEnumerable<KeyValuePair<string, string>> Information
        {
            get { return information; }
        }

        /// <summary>
        /// Returns a deep copy of this effect.
        /// </summary>
        public Shell CloneShell()
        {
            Shell copy = new Shell();
            copy.CopyShell(this);
            return copy;
        }

        /// <summary>
        /// Makes this effect a deep copy of src, name included.
        /// </summary>
        public void CopyShell(Shell src)
        {
            Name = src.Name;
            Description = src.Description;
            BaseCaliber = src.BaseCaliber;
            SetRoot(src.root.Clone());
            colors = new List<int>(src.colors);
            information = new Dictionary<string, string>(src.information);
            snapshot = src.snapshot;
        }

        /// <summary>
        /// The layer with this ID, or null.
        /// </summary>
        public Layer GetLayer(int id)
        {
            return GetAllLayers().FirstOrDefault(l => l.ID == id);
        }

        /// <summary>
        /// The parent of the layer with this ID, or null (root or unknown ID).
        /// </summary>
        public Layer GetFatherLayer(int id)
        {
            return GetAllLayers().FirstOrDefault(l => l.childrenList.Cast<Layer>().Any(c => c.ID == id));
        }

        /// <summary>
        /// Appends layer (with its sub-layers, given fresh unique IDs) to the children of parentId
        /// and returns its new ID. A layer already in an effect's tree is cloned first.
        /// </summary>
        public int AddLayer(int parentId, Layer layer)
        {
            Layer parent = GetLayer(parentId);
            if (parent == null)
            {
                throw new ArgumentException("No layer with ID " + parentId + " in effect " + Name);
            }
            if (layer.owner != null && layer.owner.GetLayer(layer.ID) == layer)
            {
                layer = layer.Clone();
            }
            int next = GetAllLayers().Max(l => l.ID) + 1;
            List<Layer> added = new List<Layer>();
            Collect(layer, added);
            foreach (Layer l in added)
            {
                l.ID = next++;
                l.owner = this;
                l.ResetDots();
            }
            parent.childrenList.Add(layer);
            return layer.ID;
        }

        /// <summary>
        /// Removes the layer with this ID and its sub-tree (for the root: all its sub-layers).
        /// </summary>
        public void DeleteLayer(int id)
        {
            Layer layer = GetLayer(id);
            if (layer == null)
            {
                return;
            }
            List<Layer> removed = new List<Layer>();
            if (layer == root)
            {
                foreach (Layer child in root.childrenList)
                {
                    Collect(child, removed);
                }
                root.childrenList.Clear();
            }
            else
            {
                Collect(layer, removed);
                GetFatherLayer(id).childrenList.Remove(layer);
            }
            foreach (Layer l in removed)
            {
                l.owner = null;
            }
        }

        /// <summary>
        /// Deep copy of a layer and its sub-layers.
        /// </summary>
        public Layer CopyLayer(Layer l)
        {
            return l.Clone();
        }

        /// <summary>
        /// Deep copy of the layer with this ID, or null.
        /// </summary>
        public Layer CopyLayer(int id)
        {
            Layer l = GetLayer(id);
            return l == null ? null : l.Clone();
        }

        /// <summary>
        /// A copy of the colours (ARGB).
        /// </summary>
        public List<int> GetColorString()
        {
            return new List<int>(colors);
        }

        /// <summary>
        /// Replaces the colours with a copy of the list.
        /// </summary>
        public void SetColorString(List<int> colorString)
        {
            colors = new List<int>(colorString);
        }

        /// <summary>
        /// The colours as RGB hex joined by '-', e.g. "FF0000-00FF00".
        /// </summary>
        public string GetTestingColorString()
        {
            return string.Join("-", colors.Select(c => (c & 0xFFFFFF).ToString("X6")));
        }

        /// <summary>
        /// Stores the snapshot picture.
        /// </summary>
        public void SetSnapshot(Bitmap b)
        {
            snapshot = b;
        }

        /// <summary>
        /// The snapshot picture, or null.
        /// </summary>
        public Bitmap GetSnapshot()
        {
            return snapshot;
        }

        /// <summary>
        /// Sets an information value.
        /// </summary>
        public void SetInformationValue(string key, string value)
        {
            information[key] = value ?? "";
        }

        /// <summary>
        /// An information value, "" when missing.
        /// </summary>
        public string GetInformationValue(string key)
        {
            string value;
            return information.TryGetValue(key, out value) ? value : "";
        }

        /// <summary>
        /// Every layer: root first, then depth-first.
        /// </summary>
        public List<Layer> GetAllLayers()
        {
            List<Layer> all = new List<Layer>();
            Collect(root, all);
            return all;
        }

        static void Collect(Layer layer, List<Layer> into)
        {
            into.Add(layer);
            foreach (Layer child in layer.childrenList)
            {
                Collect(child, into);
            }
        }
    }

    /// <summary>
    /// The effects of a library, in order.
    /// </summary>
    public class ShellLibrary
    {
        List<Shell> shells = new List<Shell>();

        /// <summary>
        /// Number of effects.
        /// </summary>
        public int GetShellCount()
        {
            return shells.Count;
        }

        /// <summary>
        /// The effect at this index.
        /// </summary>
        public Shell GetShell(int index)
        {
            return shells[index];
        }

        /// <summary>
        /// The effect with this name, or null.
        /// </summary>
        public Shell GetShell(string name)
        {
            return shells.FirstOrDefault(s => s.Name == name);
        }

        /// <summary>
        /// Appends an effect.
        /// </summary>
        public void AddShell(Shell shell)
        {
            shells.Add(shell);
        }

        /// <summary>
        /// Removes the effect with this name.
        /// </summary>
        public void DeleteShell(string name)
        {
            Shell s = GetShell(name);
            if (s != null)
            {
                shells.Remove(s);
            }
        }

        /// <summary>
        /// Replaces the effect at this index.
        /// </summary>
        public void SetShell(int index, Shell shell)
        {
            shells[index] = shell;
        }

        /// <summary>
        /// Removes every effect.
        /// </summary>
        internal void Clear()
        {
            shells.Clear();
        }
    }
}
