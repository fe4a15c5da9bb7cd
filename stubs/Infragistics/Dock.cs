// Working replacement for Infragistics UltraWinDock: docked panes laid out in the form's window docking areas
// (caption bar with close button, tab groups, side-by-side splits), Show/Close, AfterPaneButtonClick, and the
// panes' shown/closed states saved to / loaded from a stream.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// Holds the dock areas. At EndInit each docked area is laid out in its WindowDockingArea (the one that holds
    /// its panes' DockableWindows, or a new one added to HostControl): every control pane gets a caption bar with
    /// its Text and a close button, tab groups get a row of tab buttons, splits put their children side by side
    /// (VerticalSplit) or one above the other (HorizontalSplit).
    /// </summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        private const string Marker = "FXG.Dock.1";
        private bool built;

        /// <summary>Creates the manager and adds it to the container (if any).</summary>
        public UltraDockManager(IContainer container)
        {
            container?.Add(this);
            DockAreas = new DockAreasCollection(this);
            ControlPanes = new ControlPanesCollection(this);
        }

        /// <summary>The dock areas.</summary>
        public DockAreasCollection DockAreas { get; private set; }

        /// <summary>Every control pane, by key.</summary>
        public ControlPanesCollection ControlPanes { get; private set; }

        /// <summary>The form that holds the docking areas.</summary>
        public Control HostControl { get; set; }

        /// <summary>Kept for the designer.</summary>
        public bool UseDefaultContextMenus { get; set; }

        /// <summary>Kept for the designer.</summary>
        public WindowStyle WindowStyle { get; set; }

        /// <summary>Raised after a pane button (the close button) was clicked and acted on.</summary>
        public event PaneButtonEventHandler AfterPaneButtonClick;

        /// <summary>Nothing to do before the designer fills the manager.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Lays the docked areas out.</summary>
        public void EndInit()
        {
            if (built)
            {
                return;
            }
            built = true;
            foreach (DockAreaPane area in DockAreas.Docked())
            {
                area.BuildArea(this);
            }
            Sync();
        }

        /// <summary>Writes every control pane's key and whether it is closed (count first).</summary>
        public void SaveAsBinary(Stream stream)
        {
            List<DockableControlPane> panes = ControlPanes.All().ToList();
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                writer.Write(Marker);
                writer.Write(panes.Count);
                foreach (DockableControlPane pane in panes)
                {
                    writer.Write(pane.Key ?? "");
                    writer.Write(pane.closed);
                }
            }
        }

        /// <summary>Reads what SaveAsBinary wrote and closes or shows the panes with those keys.</summary>
        public void LoadFromBinary(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                if (reader.ReadString() != Marker)
                {
                    throw new InvalidDataException("Not a dock layout.");
                }
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    DockableControlPane pane = ControlPanes[reader.ReadString()];
                    bool closed = reader.ReadBoolean();
                    if (pane != null && closed)
                    {
                        pane.Close();
                    }
                    else if (pane != null && pane.closed)
                    {
                        pane.Show();
                    }
                }
            }
        }

        /// <summary>Brings every area's controls in line with the panes' texts, states and selections.</summary>
        internal void Sync()
        {
            if (!built)
            {
                return;
            }
            foreach (DockAreaPane area in DockAreas.Docked())
            {
                area.Sync();
            }
        }

        internal void CloseClicked(DockablePaneBase pane)
        {
            pane.Close();
            AfterPaneButtonClick?.Invoke(this, new PaneButtonEventArgs(PaneButton.Close, pane));
        }
    }

    /// <summary>The dock areas of a manager.</summary>
    public class DockAreasCollection
    {
        private readonly UltraDockManager manager;
        internal readonly List<DockAreaPane> areas = new List<DockAreaPane>();

        internal DockAreasCollection(UltraDockManager manager)
        {
            this.manager = manager;
        }

        /// <summary>Adds dock areas.</summary>
        public void AddRange(DockAreaPane[] range)
        {
            foreach (DockAreaPane area in range)
            {
                area.manager = manager;
                areas.Add(area);
            }
            manager.Sync();
        }

        /// <summary>The areas that are docked (floating ones are not shown) and have panes.</summary>
        internal IEnumerable<DockAreaPane> Docked()
        {
            return areas.Where(a => a.DockedLocation != DockedLocation.Floating && a.Panes.Count > 0);
        }
    }

    /// <summary>Control panes by key, searched through all areas and groups.</summary>
    public class ControlPanesCollection
    {
        private readonly UltraDockManager manager;

        internal ControlPanesCollection(UltraDockManager manager)
        {
            this.manager = manager;
        }

        /// <summary>The control pane with this key, or null.</summary>
        public DockableControlPane this[string key]
        {
            get { return All().FirstOrDefault(p => p.Key == key); }
        }

        internal IEnumerable<DockableControlPane> All()
        {
            return manager.DockAreas.areas.SelectMany(a => a.ControlPanes());
        }
    }

    /// <summary>A pane: a control pane or a group of panes.</summary>
    public abstract class DockablePaneBase
    {
        internal DockableGroupPane parentGroup;
        internal bool closed;
        private string text = "";

        /// <summary>Key for ControlPanes[key].</summary>
        public string Key { get; set; }

        /// <summary>Caption (caption bar and tab button).</summary>
        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Manager?.Sync(); }
        }

        /// <summary>Size when docked.</summary>
        public Size Size { get; set; }

        internal virtual UltraDockManager Manager
        {
            get { return parentGroup?.Manager; }
        }

        internal abstract Control View { get; }

        internal virtual bool IsShown
        {
            get { return !closed; }
        }

        /// <summary>Shows the pane again and selects it in its tab group.</summary>
        public void Show()
        {
            closed = false;
            DockablePaneBase child = this;
            for (DockableGroupPane group = parentGroup; group != null; group = group.parentGroup)
            {
                group.closed = false;
                if (group.ChildPaneStyle == ChildPaneStyle.TabGroup)
                {
                    group.SelectedTabIndex = group.Panes.IndexOf(child);
                }
                child = group;
            }
            Manager?.Sync();
        }

        /// <summary>Hides the pane (and its area when nothing else in it is shown).</summary>
        public void Close()
        {
            closed = true;
            Manager?.Sync();
        }

        internal abstract void Build(UltraDockManager manager);

        internal abstract void Sync();
    }

    /// <summary>A pane that shows one control in a DockableWindow with a caption bar and a close button.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        internal DockableWindow window;
        private Label caption;

        /// <summary>Creates a control pane (the ids are kept by the designer only).</summary>
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        /// <summary>The docked control.</summary>
        public Control Control { get; set; }

        /// <summary>Kept for the designer.</summary>
        public Rectangle OriginalControlBounds { get; set; }

        internal override Control View
        {
            get { return window; }
        }

        internal override void Build(UltraDockManager manager)
        {
            window = Control == null ? null : Control.Parent as DockableWindow;
            if (window == null)
            {
                window = new DockableWindow { Owner = manager };
                if (Control != null)
                {
                    window.Controls.Add(Control);
                }
            }
            window.Dock = DockStyle.Fill;
            Panel bar = new Panel { Dock = DockStyle.Top, Height = 22, BackColor = SystemColors.InactiveCaption };
            caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.InactiveCaptionText };
            Button close = new Button { Dock = DockStyle.Right, Width = 22, Text = "x", FlatStyle = FlatStyle.Flat, TabStop = false, BackColor = SystemColors.Control };
            close.Click += (s, e) => manager.CloseClicked(this);
            bar.Controls.Add(caption);
            bar.Controls.Add(close);
            window.Controls.Add(bar);
            if (Control != null)
            {
                Control.Dock = DockStyle.Fill;
                Control.BringToFront();
            }
        }

        internal override void Sync()
        {
            if (caption != null && caption.Text != Text)
            {
                caption.Text = Text;
            }
        }
    }

    /// <summary>A group of panes shown as tabs or split side by side / one above the other.</summary>
    public class DockableGroupPane : DockablePaneBase
    {
        private Panel view;
        private Panel content;
        private FlowLayoutPanel tabStrip;
        private readonly List<Button> tabButtons = new List<Button>();
        private readonly List<Splitter> splitters = new List<Splitter>();
        private readonly Dictionary<DockablePaneBase, int> extents = new Dictionary<DockablePaneBase, int>();
        private string arranged;
        private int selectedTabIndex;
        private Font boldFont;

        /// <summary>Creates a group pane (the ids are kept by the designer only).</summary>
        public DockableGroupPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) : this()
        {
        }

        internal DockableGroupPane()
        {
            Panes = new DockablePanesCollection(this);
            ChildPaneStyle = ChildPaneStyle.HorizontalSplit;
        }

        /// <summary>How the children are arranged.</summary>
        public ChildPaneStyle ChildPaneStyle { get; set; }

        /// <summary>The child panes.</summary>
        public DockablePanesCollection Panes { get; private set; }

        /// <summary>The shown child of a tab group.</summary>
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set { selectedTabIndex = value; Manager?.Sync(); }
        }

        internal override Control View
        {
            get { return view; }
        }

        internal override bool IsShown
        {
            get { return !closed && Panes.Any(p => p.IsShown); }
        }

        internal IEnumerable<DockableControlPane> ControlPanes()
        {
            foreach (DockablePaneBase pane in Panes)
            {
                DockableGroupPane group = pane as DockableGroupPane;
                if (group != null)
                {
                    foreach (DockableControlPane inner in group.ControlPanes())
                    {
                        yield return inner;
                    }
                }
                else
                {
                    yield return (DockableControlPane)pane;
                }
            }
        }

        internal override void Build(UltraDockManager manager)
        {
            view = new Panel { Dock = DockStyle.Fill };
            content = view;
            if (ChildPaneStyle == ChildPaneStyle.TabGroup)
            {
                content = new Panel { Dock = DockStyle.Fill };
                tabStrip = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 24, WrapContents = false };
                view.Controls.Add(content);
                view.Controls.Add(tabStrip);
            }
            for (int i = 0; i < Panes.Count; i++)
            {
                DockablePaneBase pane = Panes[i];
                pane.Build(manager);
                if (pane.View == null)
                {
                    continue;
                }
                content.Controls.Add(pane.View);
                if (tabStrip != null)
                {
                    int index = i;
                    Button button = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, TabStop = false, Margin = new Padding(1, 0, 1, 0) };
                    button.Click += (s, e) => SelectedTabIndex = index;
                    tabButtons.Add(button);
                    tabStrip.Controls.Add(button);
                }
                else
                {
                    int extent = ChildPaneStyle == ChildPaneStyle.VerticalSplit ? pane.Size.Width : pane.Size.Height;
                    extents[pane] = extent > 0 ? extent : 200;
                }
            }
        }

        internal override void Sync()
        {
            foreach (DockablePaneBase pane in Panes)
            {
                pane.Sync();
            }
            if (view == null)
            {
                return;
            }
            if (tabStrip != null)
            {
                SyncTabs();
            }
            else
            {
                SyncSplit();
            }
        }

        private void SyncTabs()
        {
            List<DockablePaneBase> panes = Panes.Where(p => p.View != null).ToList();
            int selected = selectedTabIndex;
            if (selected < 0 || selected >= Panes.Count || !Panes[selected].IsShown || Panes[selected].View == null)
            {
                DockablePaneBase first = panes.FirstOrDefault(p => p.IsShown);
                selected = first == null ? selectedTabIndex : Panes.IndexOf(first);
                selectedTabIndex = selected;
            }
            for (int i = 0; i < panes.Count; i++)
            {
                DockablePaneBase pane = panes[i];
                bool isSelected = Panes.IndexOf(pane) == selected;
                pane.View.Visible = isSelected && pane.IsShown;
                Button button = tabButtons[i];
                string text = TabText(pane);
                if (button.Text != text)
                {
                    button.Text = text;
                }
                button.Visible = pane.IsShown;
                button.BackColor = isSelected ? SystemColors.Window : SystemColors.Control;
                boldFont = boldFont ?? new Font(view.Font, FontStyle.Bold);
                button.Font = isSelected ? boldFont : view.Font;
            }
            tabStrip.Visible = panes.Count(p => p.IsShown) >= 2;
        }

        private static string TabText(DockablePaneBase pane)
        {
            DockableGroupPane group = pane as DockableGroupPane;
            if (pane.Text.Length > 0 || group == null)
            {
                return pane.Text;
            }
            DockableControlPane first = group.ControlPanes().FirstOrDefault(p => p.IsShown);
            return first == null ? "" : first.Text;
        }

        /// <summary>Docks the shown children one after the other with splitters between; the last one fills.</summary>
        private void SyncSplit()
        {
            List<DockablePaneBase> shown = Panes.Where(p => p.View != null && p.IsShown).ToList();
            foreach (DockablePaneBase pane in Panes.Where(p => p.View != null))
            {
                pane.View.Visible = pane.IsShown;
            }
            string key = string.Join(",", shown.Select(p => Panes.IndexOf(p)));
            if (key == arranged)
            {
                return;
            }
            arranged = key;
            bool vertical = ChildPaneStyle == ChildPaneStyle.VerticalSplit;
            DockStyle side = vertical ? DockStyle.Left : DockStyle.Top;
            foreach (DockablePaneBase pane in Panes.Where(p => p.View != null && p.View.Dock == side))
            {
                extents[pane] = vertical ? pane.View.Width : pane.View.Height;
            }
            foreach (Splitter old in splitters)
            {
                old.Dispose();
            }
            splitters.Clear();
            view.SuspendLayout();
            // Docking goes from the last control to the first: order them last pane first, first pane last.
            List<Control> order = new List<Control>();
            for (int i = shown.Count - 1; i >= 0; i--)
            {
                Control paneView = shown[i].View;
                if (i == shown.Count - 1)
                {
                    paneView.Dock = DockStyle.Fill;
                }
                else
                {
                    int extent = extents[shown[i]];
                    paneView.Dock = side;
                    if (vertical)
                    {
                        paneView.Width = extent;
                    }
                    else
                    {
                        paneView.Height = extent;
                    }
                    Splitter splitter = new Splitter { Dock = side, Size = new Size(4, 4) };
                    splitters.Add(splitter);
                    view.Controls.Add(splitter);
                    order.Add(splitter);
                }
                order.Add(paneView);
            }
            for (int i = 0; i < order.Count; i++)
            {
                view.Controls.SetChildIndex(order[i], i);
            }
            view.ResumeLayout(true);
        }
    }

    /// <summary>A docked (or floating) area of the host form: the top level of a pane tree.</summary>
    public class DockAreaPane : DockableGroupPane
    {
        internal UltraDockManager manager;
        private WindowDockingArea area;
        private Splitter edge;

        /// <summary>Creates an area at that location (the id is kept by the designer only).</summary>
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
        }

        /// <summary>Where the area is docked.</summary>
        public DockedLocation DockedLocation { get; private set; }

        /// <summary>Kept for the designer.</summary>
        public Guid DockedBefore { get; set; }

        /// <summary>Kept for the designer.</summary>
        public Point FloatingLocation { get; set; }

        internal override UltraDockManager Manager
        {
            get { return manager; }
        }

        /// <summary>Builds the pane tree into the WindowDockingArea that already holds its windows, or a new one.</summary>
        internal void BuildArea(UltraDockManager owner)
        {
            foreach (DockableControlPane pane in ControlPanes())
            {
                DockableWindow window = pane.Control == null ? null : pane.Control.Parent as DockableWindow;
                area = area ?? (window == null ? null : window.Parent as WindowDockingArea);
            }
            DockStyle dock = DockedLocation == DockedLocation.DockedTop ? DockStyle.Top
                : DockedLocation == DockedLocation.DockedBottom ? DockStyle.Bottom
                : DockedLocation == DockedLocation.DockedLeft ? DockStyle.Left : DockStyle.Right;
            Control host = area == null ? owner.HostControl : area.Parent;
            if (area == null)
            {
                area = new WindowDockingArea { Owner = owner, Dock = dock };
                if (Size.Width > 0 && Size.Height > 0)
                {
                    area.Size = Size;
                }
                if (host != null)
                {
                    host.Controls.Add(area);
                    area.BringToFront();
                }
            }
            Build(owner);
            area.Controls.Add(View);
            View.BringToFront();
            if (host != null)
            {
                edge = new Splitter { Dock = area.Dock, Size = new Size(4, 4) };
                host.Controls.Add(edge);
                host.Controls.SetChildIndex(edge, host.Controls.GetChildIndex(area));
            }
        }

        internal override void Sync()
        {
            base.Sync();
            if (area != null)
            {
                area.Visible = IsShown;
            }
            if (edge != null)
            {
                edge.Visible = IsShown;
            }
        }
    }

    /// <summary>The child panes of a group.</summary>
    public class DockablePanesCollection : IEnumerable<DockablePaneBase>
    {
        private readonly DockableGroupPane owner;
        private readonly List<DockablePaneBase> panes = new List<DockablePaneBase>();

        internal DockablePanesCollection(DockableGroupPane owner)
        {
            this.owner = owner;
        }

        /// <summary>Adds child panes.</summary>
        public void AddRange(DockablePaneBase[] range)
        {
            foreach (DockablePaneBase pane in range)
            {
                pane.parentGroup = owner;
                panes.Add(pane);
            }
        }

        /// <summary>Number of child panes.</summary>
        public int Count
        {
            get { return panes.Count; }
        }

        /// <summary>Child pane at index.</summary>
        public DockablePaneBase this[int index]
        {
            get { return panes[index]; }
        }

        internal int IndexOf(DockablePaneBase pane)
        {
            return panes.IndexOf(pane);
        }

        /// <summary>Enumerates the child panes.</summary>
        public IEnumerator<DockablePaneBase> GetEnumerator()
        {
            return panes.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Data of AfterPaneButtonClick.</summary>
    public class PaneButtonEventArgs : EventArgs
    {
        /// <summary>Creates the data for a click on a pane's button.</summary>
        public PaneButtonEventArgs(PaneButton button, DockablePaneBase pane)
        {
            Button = button;
            Pane = pane;
        }

        /// <summary>Which button.</summary>
        public PaneButton Button { get; private set; }

        /// <summary>Whose button.</summary>
        public DockablePaneBase Pane { get; private set; }
    }

    /// <summary>Handler of AfterPaneButtonClick.</summary>
    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

    /// <summary>A docked area of the form that holds the panes' windows.</summary>
    public class WindowDockingArea : Panel
    {
        /// <summary>The manager.</summary>
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>The window of one control pane: caption bar and the control.</summary>
    public class DockableWindow : Panel
    {
        /// <summary>The manager.</summary>
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>Edge strip for unpinned panes (none here; stays empty).</summary>
    public class UnpinnedTabArea : Panel
    {
        /// <summary>The manager.</summary>
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>Fly-out host for unpinned panes (none here; stays empty).</summary>
    public class AutoHideControl : Panel
    {
        /// <summary>The manager.</summary>
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>Where a dock area sits.</summary>
    public enum DockedLocation
    {
        Floating,
        DockedTop,
        DockedBottom,
        DockedLeft,
        DockedRight
    }

    /// <summary>How a group arranges its children.</summary>
    public enum ChildPaneStyle
    {
        TabGroup,
        VerticalSplit,
        HorizontalSplit
    }

    /// <summary>Look of the dock manager (kept for the designer).</summary>
    public enum WindowStyle
    {
        Office2003
    }

    /// <summary>Buttons of a pane's caption.</summary>
    public enum PaneButton
    {
        Close
    }
}
