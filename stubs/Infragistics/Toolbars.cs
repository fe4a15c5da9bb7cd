// Working replacement for Infragistics UltraWinToolbars: a toolbars manager that shows its main menu bar as a
// MenuStrip and its other toolbars as ToolStrips, with shared tool properties, state buttons, option sets,
// ToolClick, and the tools' checked states saved to / loaded from a stream.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Holds the root tools, the toolbars (made of tool instances) and the option sets. At EndInit it renders the
    /// toolbars into the container's top UltraToolbarsDockArea; later changes to captions, images, checks and
    /// popup contents show up (dropdowns are rebuilt each time they open).
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private const string Marker = "FXG.Toolbars.1";
        internal readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<RenderedToolbar> rendered = new List<RenderedToolbar>();
        private bool initializing;
        private bool useLargeImages;
        private Size imageSizeLarge = new Size(32, 32);
        private Size imageSizeSmall = new Size(16, 16);

        /// <summary>Creates the manager and adds it to the container (if any).</summary>
        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
            Toolbars = new ToolbarsCollection(this);
            Tools = new ToolsCollection { manager = this };
            OptionSets = new OptionSetsCollection();
        }

        /// <summary>The toolbars.</summary>
        public ToolbarsCollection Toolbars { get; private set; }

        /// <summary>The root tools; instances with the same key share their SharedProps, Checked and popup Tools.</summary>
        public ToolsCollection Tools { get; private set; }

        /// <summary>Groups of mutually exclusive state buttons.</summary>
        public OptionSetsCollection OptionSets { get; private set; }

        /// <summary>The form whose top dock area shows the toolbars.</summary>
        public Control DockWithinContainer { get; set; }

        /// <summary>Kept for the designer.</summary>
        public int DesignerFlags { get; set; }

        /// <summary>Whether toolbar buttons use the large images and size.</summary>
        public bool UseLargeImagesOnToolbar
        {
            get { return useLargeImages; }
            set { useLargeImages = value; Changed(); }
        }

        /// <summary>Image size on toolbars when UseLargeImagesOnToolbar.</summary>
        public Size ImageSizeLarge
        {
            get { return imageSizeLarge; }
            set { imageSizeLarge = value; Changed(); }
        }

        /// <summary>Image size on toolbars otherwise.</summary>
        public Size ImageSizeSmall
        {
            get { return imageSizeSmall; }
            set { imageSizeSmall = value; Changed(); }
        }

        /// <summary>Raised after a tool is clicked (a state button has already toggled).</summary>
        public event ToolClickEventHandler ToolClick;

        /// <summary>Delays rendering until EndInit.</summary>
        public void BeginInit()
        {
            initializing = true;
        }

        /// <summary>Renders the toolbars.</summary>
        public void EndInit()
        {
            initializing = false;
            Render();
        }

        /// <summary>Writes the checked state of every root state button (count, then key and state).</summary>
        public void SaveAsBinary(Stream stream, bool saveUserCustomizations)
        {
            List<StateButtonTool> states = Tools.OfType<StateButtonTool>().ToList();
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(Marker);
                writer.Write(states.Count);
                foreach (StateButtonTool tool in states)
                {
                    writer.Write(tool.Key);
                    writer.Write(tool.Checked);
                }
            }
        }

        /// <summary>Reads what SaveAsBinary wrote and applies the checked states to the root tools with those keys.</summary>
        public void LoadFromBinary(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                if (reader.ReadString() != Marker)
                {
                    throw new InvalidDataException("Not a toolbars layout.");
                }
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = reader.ReadString();
                    bool state = reader.ReadBoolean();
                    StateButtonTool tool = Tools[key] as StateButtonTool;
                    if (tool != null)
                    {
                        tool.Checked = state;
                    }
                }
            }
        }

        /// <summary>Clicks a tool as the user would: toggles a state button, then raises ToolClick.</summary>
        internal void ClickTool(ToolBase tool)
        {
            StateButtonTool state = tool as StateButtonTool;
            if (state != null)
            {
                OptionSet set = OptionSets.Find(state.RootState.OptionSetKey);
                if (!(set != null && !set.AllowAllUp && state.Checked))
                {
                    state.Checked = !state.Checked;
                }
            }
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }

        /// <summary>Something shown changed: update the rendered toolbars.</summary>
        internal void Changed()
        {
            if (initializing)
            {
                return;
            }
            foreach (RenderedToolbar r in rendered)
            {
                r.Sync();
            }
        }

        private void Render()
        {
            if (rendered.Count > 0)
            {
                Changed();
                return;
            }
            UltraToolbarsDockArea area = dockAreas.FirstOrDefault(a => a.DockedPosition == DockedPosition.Top);
            if (area == null)
            {
                if (DockWithinContainer == null)
                {
                    return;
                }
                area = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, ToolbarsManager = this };
                DockWithinContainer.Controls.Add(area);
            }
            // Dock Top stacks the last added control highest, so add the bottom row first.
            List<UltraToolbar> ordered = Toolbars.OrderBy(t => t.DockedRow).ThenBy(t => t.DockedColumn).ToList();
            area.SuspendLayout();
            for (int i = ordered.Count - 1; i >= 0; i--)
            {
                RenderedToolbar r = new RenderedToolbar(this, ordered[i]);
                rendered.Add(r);
                area.Controls.Add(r.strip);
                r.Sync();
            }
            area.ResumeLayout(true);
        }

        /// <summary>The image a tool shows on a toolbar (onToolbar) or in a menu, or null.</summary>
        internal Image ImageOf(ToolBase tool, bool onToolbar)
        {
            ToolAppearances[] sets = useLargeImages && onToolbar
                ? new[] { tool.InstanceProps.AppearancesLarge, tool.SharedProps.AppearancesLarge, tool.InstanceProps.AppearancesSmall, tool.SharedProps.AppearancesSmall }
                : new[] { tool.InstanceProps.AppearancesSmall, tool.SharedProps.AppearancesSmall, tool.InstanceProps.AppearancesLarge, tool.SharedProps.AppearancesLarge };
            foreach (ToolAppearances set in sets)
            {
                Image image = (onToolbar ? set.ImageOnToolbar : null) ?? set.ImageAnywhere;
                if (image != null)
                {
                    return image;
                }
            }
            return null;
        }

        /// <summary>Fills a dropdown with the items of a popup menu tool (submenus filled too).</summary>
        internal void BuildDropDown(PopupMenuTool popup, ToolStripItemCollection items, int depth)
        {
            items.Clear();
            if (depth > 8)
            {
                return;
            }
            foreach (ToolBase tool in popup.Tools.ToList())
            {
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
                {
                    items.Add(new ToolStripSeparator());
                }
                ToolStripMenuItem item = new ToolStripMenuItem(tool.SharedProps.Caption);
                if (tool.SharedProps.DisplayStyle != ToolDisplayStyle.TextOnlyAlways)
                {
                    item.Image = ImageOf(tool, false);
                }
                StateButtonTool state = tool as StateButtonTool;
                if (state != null)
                {
                    item.Checked = state.Checked;
                }
                PopupMenuTool sub = tool as PopupMenuTool;
                if (sub != null)
                {
                    BuildDropDown(sub, item.DropDownItems, depth + 1);
                }
                else
                {
                    ToolBase clicked = tool;
                    item.Click += (s, e) => ClickTool(clicked);
                }
                items.Add(item);
            }
        }

        /// <summary>One toolbar shown as a strip; Sync rebuilds it when its tools changed, else updates the items.</summary>
        private class RenderedToolbar
        {
            internal readonly ToolStrip strip;
            private readonly UltraToolbarsManager manager;
            private readonly UltraToolbar toolbar;
            private readonly List<ToolBase> tools = new List<ToolBase>();
            private readonly List<ToolStripItem> items = new List<ToolStripItem>();

            internal RenderedToolbar(UltraToolbarsManager manager, UltraToolbar toolbar)
            {
                this.manager = manager;
                this.toolbar = toolbar;
                strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                strip.Dock = DockStyle.Top;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Text = toolbar.Text;
            }

            internal void Sync()
            {
                if (!tools.SequenceEqual(toolbar.Tools))
                {
                    Rebuild();
                }
                Size size = manager.useLargeImages ? manager.imageSizeLarge : manager.imageSizeSmall;
                if (!toolbar.IsMainMenuBar && strip.ImageScalingSize != size)
                {
                    strip.ImageScalingSize = size;
                }
                for (int i = 0; i < tools.Count; i++)
                {
                    Update(items[i], tools[i]);
                }
            }

            private void Rebuild()
            {
                strip.Items.Clear();
                tools.Clear();
                items.Clear();
                foreach (ToolBase tool in toolbar.Tools)
                {
                    if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    ToolStripItem item = CreateItem(tool);
                    strip.Items.Add(item);
                    tools.Add(tool);
                    items.Add(item);
                }
            }

            private ToolStripItem CreateItem(ToolBase tool)
            {
                PopupMenuTool popup = tool as PopupMenuTool;
                if (popup != null)
                {
                    ToolStripDropDownItem dropDown = toolbar.IsMainMenuBar ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    manager.BuildDropDown(popup, dropDown.DropDownItems, 0);
                    dropDown.DropDownOpening += (s, e) => manager.BuildDropDown(popup, dropDown.DropDownItems, 0);
                    return dropDown;
                }
                ToolStripItem item = toolbar.IsMainMenuBar ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += (s, e) => manager.ClickTool(tool);
                return item;
            }

            private void Update(ToolStripItem item, ToolBase tool)
            {
                string caption = tool.SharedProps.Caption ?? "";
                ToolDisplayStyle style = tool.SharedProps.DisplayStyle;
                Image image = style == ToolDisplayStyle.TextOnlyAlways ? null : manager.ImageOf(tool, !toolbar.IsMainMenuBar);
                bool showText = image == null || toolbar.IsMainMenuBar || style == ToolDisplayStyle.ImageAndText;
                ToolStripItemDisplayStyle display = image == null ? ToolStripItemDisplayStyle.Text
                    : showText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                if (item.Text != caption)
                {
                    item.Text = caption;
                }
                item.ToolTipText = caption;
                if (item.Image != image)
                {
                    item.Image = image;
                }
                if (item.DisplayStyle != display)
                {
                    item.DisplayStyle = display;
                }
                ToolStripButton button = item as ToolStripButton;
                StateButtonTool state = tool as StateButtonTool;
                if (button != null && state != null && button.Checked != state.Checked)
                {
                    button.Checked = state.Checked;
                }
            }
        }
    }

    /// <summary>A strip of the form where the manager shows its toolbars; docks to its DockedPosition.</summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition position;
        private UltraToolbarsManager manager;

        /// <summary>Which edge of the form this area covers.</summary>
        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }

        /// <summary>The manager whose toolbars this area shows.</summary>
        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                manager?.dockAreas.Remove(this);
                manager = value;
                manager?.dockAreas.Add(this);
            }
        }

        /// <summary>Fits the area to its strips.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int extent = 0;
            foreach (Control strip in Controls)
            {
                if (strip.Visible)
                {
                    extent += Dock == DockStyle.Top || Dock == DockStyle.Bottom ? strip.Height : strip.Width;
                }
            }
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                Height = extent;
            }
            else
            {
                Width = extent;
            }
        }
    }

    /// <summary>A toolbar: a row of tool instances. IsMainMenuBar shows it as the menu bar.</summary>
    public class UltraToolbar
    {
        internal UltraToolbarsManager manager;

        /// <summary>Creates a toolbar with this key.</summary>
        public UltraToolbar(string key)
        {
            Key = key;
            Text = key;
            Tools = new ToolsCollection { toolbar = this };
        }

        /// <summary>Key for Toolbars[key].</summary>
        public string Key { get; private set; }

        /// <summary>Name of the toolbar.</summary>
        public string Text { get; set; }

        /// <summary>Order within its row.</summary>
        public int DockedColumn { get; set; }

        /// <summary>Row in the dock area (0 = top).</summary>
        public int DockedRow { get; set; }

        /// <summary>Shown as a menu bar.</summary>
        public bool IsMainMenuBar { get; set; }

        /// <summary>The tool instances on this toolbar.</summary>
        public ToolsCollection Tools { get; private set; }
    }

    /// <summary>The toolbars of a manager.</summary>
    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        /// <summary>Adds toolbars.</summary>
        public void AddRange(UltraToolbar[] range)
        {
            foreach (UltraToolbar toolbar in range)
            {
                toolbar.manager = manager;
                toolbars.Add(toolbar);
            }
            manager.Changed();
        }

        /// <summary>The toolbar with this key, or null.</summary>
        public UltraToolbar this[string key]
        {
            get { return toolbars.FirstOrDefault(t => t.Key == key); }
        }

        /// <summary>Enumerates the toolbars.</summary>
        public IEnumerator<UltraToolbar> GetEnumerator()
        {
            return toolbars.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A list of tools: the manager's root tools, a toolbar's or a popup menu's tool instances.</summary>
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        internal UltraToolbarsManager manager;
        internal UltraToolbar toolbar;
        internal ToolBase tool;
        private readonly List<ToolBase> tools = new List<ToolBase>();

        internal UltraToolbarsManager Manager
        {
            get { return manager ?? toolbar?.manager ?? tool?.Manager; }
        }

        /// <summary>The first tool with this key, or null.</summary>
        public ToolBase this[string key]
        {
            get { return tools.FirstOrDefault(t => t.Key == key); }
        }

        /// <summary>Tool at index.</summary>
        public ToolBase this[int index]
        {
            get { return tools[index]; }
        }

        /// <summary>Number of tools.</summary>
        public int Count
        {
            get { return tools.Count; }
        }

        /// <summary>Adds a tool at the end.</summary>
        public void Add(ToolBase item)
        {
            item.parent = this;
            tools.Add(item);
            Manager?.Changed();
        }

        /// <summary>Adds tools at the end.</summary>
        public void AddRange(ToolBase[] range)
        {
            foreach (ToolBase item in range)
            {
                item.parent = this;
                tools.Add(item);
            }
            Manager?.Changed();
        }

        /// <summary>Removes a tool (null is ignored). Removing a root tool also removes its instances everywhere.</summary>
        public void Remove(ToolBase item)
        {
            if (item == null || !tools.Remove(item))
            {
                return;
            }
            if (manager != null)
            {
                foreach (UltraToolbar bar in manager.Toolbars)
                {
                    bar.Tools.tools.RemoveAll(t => t.Key == item.Key);
                }
                foreach (PopupMenuTool popup in tools.OfType<PopupMenuTool>())
                {
                    popup.Tools.tools.RemoveAll(t => t.Key == item.Key);
                }
            }
            Manager?.Changed();
        }

        /// <summary>Removes every tool.</summary>
        public void Clear()
        {
            tools.Clear();
            Manager?.Changed();
        }

        /// <summary>Enumerates the tools.</summary>
        public IEnumerator<ToolBase> GetEnumerator()
        {
            return tools.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A tool. A tool placed on a toolbar or in a popup is an instance: it shares SharedProps (and Checked, popup
    /// Tools) with the manager's root tool of the same key; InstanceProps are its own.
    /// </summary>
    public abstract class ToolBase
    {
        internal ToolsCollection parent;
        private readonly SharedProps sharedProps;

        /// <summary>Creates a tool with this key.</summary>
        protected ToolBase(string key)
        {
            Key = key;
            sharedProps = new SharedProps(this);
            InstanceProps = new InstanceProps(this);
        }

        /// <summary>Key: the same for a root tool and its instances.</summary>
        public string Key { get; private set; }

        /// <summary>Properties shared by the root tool and all its instances.</summary>
        public SharedProps SharedProps
        {
            get { return Root.sharedProps; }
        }

        /// <summary>Properties of this instance only.</summary>
        public InstanceProps InstanceProps { get; private set; }

        internal UltraToolbarsManager Manager
        {
            get { return parent?.Manager; }
        }

        /// <summary>The manager's root tool with this key (this tool when there is none yet).</summary>
        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager manager = Manager;
                ToolBase root = manager == null ? null : manager.Tools[Key];
                return root != null && root.GetType() == GetType() ? root : this;
            }
        }

        internal void Changed()
        {
            Manager?.Changed();
        }
    }

    /// <summary>A push button tool.</summary>
    public class ButtonTool : ToolBase
    {
        /// <summary>Creates a button tool.</summary>
        public ButtonTool(string key) : base(key)
        {
        }
    }

    /// <summary>A toggle tool; in an option set, checking one unchecks the others.</summary>
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        /// <summary>Creates a state button tool in the option set with that key ("" for none).</summary>
        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
            OptionSetKey = optionSetKey;
        }

        /// <summary>Key of the option set it belongs to.</summary>
        public string OptionSetKey { get; set; }

        /// <summary>How it shows in menus (always as a check mark here).</summary>
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        internal StateButtonTool RootState
        {
            get { return (StateButtonTool)Root; }
        }

        /// <summary>Checked state, shared with the root tool and its other instances.</summary>
        public bool Checked
        {
            get { return RootState.isChecked; }
            set
            {
                StateButtonTool root = RootState;
                if (root.isChecked == value)
                {
                    return;
                }
                root.isChecked = value;
                UltraToolbarsManager manager = Manager;
                if (value && manager != null && manager.OptionSets.Find(root.OptionSetKey) != null)
                {
                    foreach (StateButtonTool other in manager.Tools.OfType<StateButtonTool>())
                    {
                        if (other != root && other.OptionSetKey == root.OptionSetKey)
                        {
                            other.isChecked = false;
                        }
                    }
                }
                Changed();
            }
        }
    }

    /// <summary>A tool that opens a menu of tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;

        /// <summary>Creates a popup menu tool.</summary>
        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection { tool = this };
        }

        /// <summary>The menu's tool instances, shared with the root tool.</summary>
        public ToolsCollection Tools
        {
            get { return ((PopupMenuTool)Root).tools; }
        }
    }

    /// <summary>A colour picker tool (shown as a plain button).</summary>
    public class PopupColorPickerTool : ToolBase
    {
        /// <summary>Creates a colour picker tool.</summary>
        public PopupColorPickerTool(string key) : base(key)
        {
        }
    }

    /// <summary>Properties shared by a root tool and its instances.</summary>
    public class SharedProps
    {
        private readonly ToolBase owner;
        private string caption = "";
        private ToolDisplayStyle displayStyle;

        internal SharedProps(ToolBase owner)
        {
            this.owner = owner;
            AppearancesLarge = new ToolAppearances(owner);
            AppearancesSmall = new ToolAppearances(owner);
        }

        /// <summary>Text in menus, on text buttons and as the tooltip.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; owner.Changed(); }
        }

        /// <summary>Image and/or text.</summary>
        public ToolDisplayStyle DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; owner.Changed(); }
        }

        /// <summary>Large images.</summary>
        public ToolAppearances AppearancesLarge { get; private set; }

        /// <summary>Small images.</summary>
        public ToolAppearances AppearancesSmall { get; private set; }
    }

    /// <summary>Properties of one tool instance.</summary>
    public class InstanceProps
    {
        private readonly ToolBase owner;
        private bool isFirstInGroup;

        internal InstanceProps(ToolBase owner)
        {
            this.owner = owner;
            AppearancesLarge = new ToolAppearances(owner);
            AppearancesSmall = new ToolAppearances(owner);
        }

        /// <summary>A separator goes before this instance.</summary>
        public bool IsFirstInGroup
        {
            get { return isFirstInGroup; }
            set { isFirstInGroup = value; owner.Changed(); }
        }

        /// <summary>Large images.</summary>
        public ToolAppearances AppearancesLarge { get; private set; }

        /// <summary>Small images.</summary>
        public ToolAppearances AppearancesSmall { get; private set; }
    }

    /// <summary>A tool's appearance everywhere, and on toolbars only.</summary>
    public class ToolAppearances
    {
        private readonly ToolBase owner;
        private Appearance appearance;
        private Appearance appearanceOnToolbar;

        internal ToolAppearances(ToolBase owner)
        {
            this.owner = owner;
        }

        /// <summary>Used in menus and on toolbars.</summary>
        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set { appearance = Watch(value); }
        }

        /// <summary>Used on toolbars, before Appearance.</summary>
        public Appearance AppearanceOnToolbar
        {
            get { return appearanceOnToolbar ?? (AppearanceOnToolbar = new Appearance()); }
            set { appearanceOnToolbar = Watch(value); }
        }

        internal Image ImageAnywhere
        {
            get { return appearance?.GetImage(null); }
        }

        internal Image ImageOnToolbar
        {
            get { return appearanceOnToolbar?.GetImage(null); }
        }

        private Appearance Watch(Appearance value)
        {
            if (value != null)
            {
                value.Changed += (s, e) => owner.Changed();
            }
            owner.Changed();
            return value;
        }
    }

    /// <summary>A named group of state buttons of which at most one is checked.</summary>
    public class OptionSet
    {
        /// <summary>Creates an option set with this key.</summary>
        public OptionSet(string key)
        {
            Key = key;
            AllowAllUp = true;
        }

        /// <summary>Key that state buttons name as OptionSetKey.</summary>
        public string Key { get; private set; }

        /// <summary>False: clicking the checked button keeps it checked.</summary>
        public bool AllowAllUp { get; set; }
    }

    /// <summary>The option sets of a manager.</summary>
    public class OptionSetsCollection
    {
        private readonly List<OptionSet> sets = new List<OptionSet>();

        /// <summary>Adds an option set.</summary>
        public void Add(OptionSet set)
        {
            sets.Add(set);
        }

        internal OptionSet Find(string key)
        {
            return string.IsNullOrEmpty(key) ? null : sets.FirstOrDefault(s => s.Key == key);
        }
    }

    /// <summary>Data of ToolClick.</summary>
    public class ToolClickEventArgs : EventArgs
    {
        /// <summary>Creates the data for a clicked tool.</summary>
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        /// <summary>The clicked tool (Key tells which).</summary>
        public ToolBase Tool { get; private set; }
    }

    /// <summary>Handler of ToolClick.</summary>
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>How a tool shows: by tool type (image if any, else text), image and text, or text only.</summary>
    public enum ToolDisplayStyle
    {
        DefaultForToolType,
        ImageAndText,
        TextOnlyAlways
    }

    /// <summary>How a state button shows in menus.</summary>
    public enum StateButtonMenuDisplayStyle
    {
        DisplayCheckmark
    }

    /// <summary>Edge of a toolbar dock area.</summary>
    public enum DockedPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
