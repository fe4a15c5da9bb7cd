// Working replacement for Infragistics UltraWinTabControl: keyed tabs over a WinForms TabControl, with a
// SelectedTabChanged event and the control's context menu on the tab strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>A tab control whose tabs have keys; hosts a WinForms TabControl that fills it.</summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        internal readonly TabControl inner = new TabControl();
        private UltraTab lastSelected;
        private Appearance selectedTabAppearance;

        /// <summary>Creates an empty tab control.</summary>
        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            inner.Dock = DockStyle.Fill;
            inner.SelectedIndexChanged += (s, e) => CheckSelection();
            inner.MouseUp += Inner_MouseUp;
            inner.DrawItem += Inner_DrawItem;
            Controls.Add(inner);
        }

        /// <summary>The tabs, in display order.</summary>
        public UltraTabsCollection Tabs { get; private set; }

        /// <summary>The shown tab, null when there is none; setting it shows that tab.</summary>
        public UltraTab SelectedTab
        {
            get { return inner.SelectedTab == null ? null : (UltraTab)inner.SelectedTab.Tag; }
            set
            {
                if (value != null && inner.TabPages.Contains(value.TabPage))
                {
                    inner.SelectedTab = value.TabPage;
                }
                CheckSelection();
            }
        }

        /// <summary>Look of the selected tab's caption (bold and colour are drawn).</summary>
        public Appearance SelectedTabAppearance
        {
            get { return selectedTabAppearance; }
            set
            {
                selectedTabAppearance = value;
                inner.DrawMode = value == null ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
                inner.Invalidate();
            }
        }

        /// <summary>Page whose controls all tabs share; kept hidden (no designer content uses it).</summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        /// <summary>Kept for the designer.</summary>
        public bool SupportThemes { get; set; }

        /// <summary>Kept for the designer.</summary>
        public UIElementButtonStyle TabButtonStyle { get; set; }

        /// <summary>Raised whenever the selected tab changes, also to or from none (Tab null).</summary>
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        /// <summary>Nothing to defer.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Nothing to defer.</summary>
        public void EndInit()
        {
        }

        /// <summary>A shared controls page added by the designer stays hidden: the TabControl refuses non-TabPages.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabSharedControlsPage)
            {
                e.Control.Visible = false;
            }
        }

        internal void CheckSelection()
        {
            if (inner.SelectedIndex < 0 && inner.TabCount > 0)
            {
                inner.SelectedIndex = 0;
            }
            UltraTab current = SelectedTab;
            if (current != lastSelected)
            {
                lastSelected = current;
                inner.Invalidate();
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(current));
            }
        }

        private void Inner_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            for (int i = 0; i < inner.TabCount; i++)
            {
                if (inner.GetTabRect(i).Contains(e.Location))
                {
                    inner.SelectedIndex = i;
                    CheckSelection();
                    ContextMenuStrip?.Show(inner, e.Location);
                    return;
                }
            }
        }

        private void Inner_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= inner.TabCount)
            {
                return;
            }
            bool selected = e.Index == inner.SelectedIndex && selectedTabAppearance != null;
            Font font = selected ? selectedTabAppearance.GetFont(Font) : Font;
            Color color = selected && !selectedTabAppearance.ForeColor.IsEmpty ? selectedTabAppearance.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, inner.TabPages[e.Index].Text, font, e.Bounds, color,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (font != Font)
            {
                font.Dispose();
            }
        }
    }

    /// <summary>The tabs of an UltraTabControl.</summary>
    public class UltraTabsCollection
    {
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        /// <summary>Adds a tab at the end; the first tab added becomes the selected one.</summary>
        public UltraTab Add(string key, string text)
        {
            UltraTab tab = new UltraTab(key, text);
            owner.inner.TabPages.Add(tab.TabPage);
            owner.CheckSelection();
            return tab;
        }

        /// <summary>Removes a tab; the page of the tab selected after it is shown (Mono's TabControl keeps the
        /// SelectedIndex and leaves the page that slides into it hidden).</summary>
        public void Remove(UltraTab tab)
        {
            if (tab != null)
            {
                owner.inner.TabPages.Remove(tab.TabPage);
                if (owner.inner.SelectedTab != null)
                {
                    ((Control)owner.inner.SelectedTab).Visible = true;
                }
                owner.CheckSelection();
            }
        }

        /// <summary>Removes the tab at index.</summary>
        public void RemoveAt(int index)
        {
            Remove(this[index]);
        }

        /// <summary>Removes every tab.</summary>
        public void Clear()
        {
            owner.inner.TabPages.Clear();
            owner.CheckSelection();
        }

        /// <summary>Number of tabs.</summary>
        public int Count
        {
            get { return owner.inner.TabCount; }
        }

        /// <summary>Tab at index.</summary>
        public UltraTab this[int index]
        {
            get { return (UltraTab)owner.inner.TabPages[index].Tag; }
        }

        /// <summary>Tab with this key, or null.</summary>
        public UltraTab this[string key]
        {
            get
            {
                foreach (TabPage page in owner.inner.TabPages)
                {
                    if (((UltraTab)page.Tag).Key == key)
                    {
                        return (UltraTab)page.Tag;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>One tab: a key, its caption and the page holding its content.</summary>
    public class UltraTab
    {
        internal UltraTab(string key, string text)
        {
            Key = key;
            TabPage = new TabPage(text);
            TabPage.Tag = this;
        }

        /// <summary>Key for Tabs[key].</summary>
        public string Key { get; set; }

        /// <summary>Caption.</summary>
        public string Text
        {
            get { return TabPage.Text; }
            set { TabPage.Text = value; }
        }

        /// <summary>The page; its Controls hold the tab's content.</summary>
        public TabPage TabPage { get; private set; }
    }

    /// <summary>The designer's shared controls page (kept hidden).</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    /// <summary>Data of SelectedTabChanged.</summary>
    public class SelectedTabChangedEventArgs : EventArgs
    {
        /// <summary>Creates the data for the newly selected tab (null for none).</summary>
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        /// <summary>The newly selected tab, or null.</summary>
        public UltraTab Tab { get; private set; }
    }

    /// <summary>Handler of SelectedTabChanged.</summary>
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
