// Working replacement for the Codejock Xtreme PropertyGrid ActiveX control: an editable property grid (categories,
// items with text, number, bool or list values, read-only items, in-place "..." buttons) built on a WinForms DataGridView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace XtremePropertyGrid
{
    /// <summary>
    /// One row of the grid: a caption and a value under a category
    /// </summary>
    public interface PropertyGridItem
    {
        /// <summary>Shown name</summary>
        string Caption { get; }

        /// <summary>Value: a string, a number or a bool; setting it updates the grid</summary>
        object Value { get; set; }

        /// <summary>Free data given when the item was added</summary>
        object Tag { get; }

        /// <summary>When true the user cannot change the value</summary>
        bool ReadOnly { get; set; }

        /// <summary>Values the user picks from (a drop-down list); null for a free value</summary>
        string[] Choices { get; set; }

        /// <summary>Shows a "..." button that raises InplaceButtonDown</summary>
        bool HasInplaceButton { get; set; }
    }

    /// <summary>
    /// The "..." button of an item, given to InplaceButtonDown
    /// </summary>
    public interface IPropertyGridInplaceButton
    {
        /// <summary>The item the button belongs to</summary>
        PropertyGridItem Item { get; }
    }
}

namespace AxXtremePropertyGrid
{
    using XtremePropertyGrid;

    /// <summary>
    /// Arguments of InplaceButtonDown: button is an IPropertyGridInplaceButton
    /// </summary>
    public class _DPropertyGridEvents_InplaceButtonDownEvent
    {
        public object button;

        /// <summary>Arguments for a pressed button</summary>
        public _DPropertyGridEvents_InplaceButtonDownEvent(object button)
        {
            this.button = button;
        }
    }

    public delegate void _DPropertyGridEvents_InplaceButtonDownEventHandler(object sender, _DPropertyGridEvents_InplaceButtonDownEvent e);

    /// <summary>
    /// Arguments of ValueChanged: the item, whose Value already holds the value the user committed;
    /// a handler that refuses the value sets cancel and the item gets its old value back
    /// </summary>
    public class PropertyGridValueChangedEventArgs : EventArgs
    {
        public PropertyGridItem item;
        public bool cancel;

        /// <summary>Arguments for a committed item</summary>
        public PropertyGridValueChangedEventArgs(PropertyGridItem item)
        {
            this.item = item;
        }
    }

    /// <summary>
    /// An editable property grid: category rows, then caption / value / "..." columns
    /// </summary>
    public class AxPropertyGrid : Control
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly List<Item> items = new List<Item>();
        private Item selected;
        private bool filling;
        private Font categoryFont;

        /// <summary>Raised when the "..." button of an item is pressed</summary>
        public event _DPropertyGridEvents_InplaceButtonDownEventHandler InplaceButtonDown;

        /// <summary>Raised after the user commits a new value (not when code sets Value)</summary>
        public event EventHandler<PropertyGridValueChangedEventArgs> ValueChanged;

        /// <summary>Creates an empty grid</summary>
        public AxPropertyGrid()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.ColumnHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            grid.BackgroundColor = SystemColors.Window;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "caption", ReadOnly = true, FillWeight = 45 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "value", FillWeight = 55 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "button", ReadOnly = true, Width = 24, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CellMouseDown += Grid_CellMouseDown;
            grid.CellClick += Grid_CellClick;
            grid.KeyDown += Grid_KeyDown;
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(grid);
        }

        /// <summary>The item the user last selected; null when none. Setting it selects the item's value cell.</summary>
        public PropertyGridItem Selected
        {
            get { return selected; }
            set
            {
                selected = value as Item;
                if (selected != null)
                {
                    grid.CurrentCell = selected.row.Cells[1];
                }
            }
        }

        /// <summary>Removes every category and item</summary>
        public void Clear()
        {
            filling = true;
            grid.CancelEdit();
            grid.CurrentCell = null;
            grid.Rows.Clear();
            items.Clear();
            selected = null;
            filling = false;
        }

        /// <summary>Adds an item under a category (the category row is added with its first item)</summary>
        public PropertyGridItem AddItem(string category, string caption, object value, object tag)
        {
            filling = true;
            if (!items.Exists(i => i.Category == category))
            {
                DataGridViewRow header = grid.Rows[grid.Rows.Add(category, "", "")];
                header.ReadOnly = true;
                header.DefaultCellStyle.BackColor = SystemColors.Control;
                header.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                header.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
                categoryFont = categoryFont ?? new Font(Font, FontStyle.Bold);
                header.DefaultCellStyle.Font = categoryFont;
            }
            int index = grid.Rows.Count;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (items[i].Category == category)
                {
                    index = items[i].row.Index + 1;
                    break;
                }
            }
            grid.Rows.Insert(index, "  " + caption, "", "");
            Item item = new Item(this, grid.Rows[index], category, caption, tag);
            items.Add(item);
            item.Value = value;
            filling = false;
            if (grid.CurrentCell != null && selected == null)
            {
                grid.CurrentCell = null;
            }
            return item;
        }

        /// <summary>The first item whose Tag or Caption equals key; null when none</summary>
        public PropertyGridItem FindItem(string key)
        {
            Item found = items.Find(i => key.Equals(i.Tag as string));
            return found ?? items.Find(i => i.Caption == key);
        }

        /// <summary>Commits a value as if the user had entered it: converts it to the type of the item's value
        /// (false when it cannot, or when it is not one of the Choices), stores it and raises ValueChanged
        /// (false when a handler cancels)</summary>
        public bool CommitValue(PropertyGridItem item, object value)
        {
            Item target = item as Item;
            object converted;
            if (target == null || target.ReadOnly || !TryConvert(value, target.Value, out converted)
                || (target.Choices != null && Array.IndexOf(target.Choices, converted as string) < 0))
            {
                return false;
            }
            object old = target.Value;
            target.Value = converted;
            PropertyGridValueChangedEventArgs e = new PropertyGridValueChangedEventArgs(target);
            ValueChanged?.Invoke(this, e);
            if (e.cancel)
            {
                target.Value = old;
            }
            return !e.cancel;
        }

        /// <summary>Presses the "..." button of an item</summary>
        public void PressInplaceButton(PropertyGridItem item)
        {
            Item target = item as Item;
            if (target != null && target.HasInplaceButton && !target.ReadOnly)
            {
                selected = target;
                InplaceButtonDown?.Invoke(this, new _DPropertyGridEvents_InplaceButtonDownEvent(new InplaceButton(target)));
            }
        }

        private static bool TryConvert(object value, object current, out object converted)
        {
            converted = value;
            try
            {
                if (current is bool && !(value is bool))
                {
                    converted = bool.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                else if (current != null && !(current is string) && !(current is bool))
                {
                    converted = Convert.ChangeType(value, current.GetType(), CultureInfo.CurrentCulture);
                }
                else
                {
                    converted = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
                }
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        private Item ItemOfRow(int rowIndex)
        {
            return rowIndex < 0 ? null : items.Find(i => i.row.Index == rowIndex);
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewComboBoxCell)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Item item = ItemOfRow(e.RowIndex);
            if (!filling && item != null && e.ColumnIndex == 1 && !item.showing)
            {
                Defer(item, grid.Rows[e.RowIndex].Cells[1].Value);
            }
        }

        /// <summary>
        /// Check boxes are toggled here (their cells stay read-only to the DataGridView): a click or the space bar
        /// </summary>
        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Item item = ItemOfRow(e.RowIndex);
            if (item != null && e.ColumnIndex == 1 && item.Value is bool && !item.ReadOnly)
            {
                Defer(item, !(bool)item.Value);
            }
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && grid.CurrentCell != null && grid.CurrentCell.ColumnIndex == 1)
            {
                Grid_CellClick(sender, new DataGridViewCellEventArgs(1, grid.CurrentCell.RowIndex));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Commits once the grid has finished its edit, so that the owner may refresh or rebuild rows
        /// </summary>
        private void Defer(Item item, object value)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => Commit(item, value)));
            }
            else
            {
                Commit(item, value);
            }
        }

        private void Commit(Item item, object value)
        {
            if (!items.Contains(item))
            {
                return;
            }
            if (!CommitValue(item, value))
            {
                item.Value = item.Value;
            }
        }

        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Item item = ItemOfRow(e.RowIndex);
            selected = item;
            if (item != null && e.ColumnIndex == 2 && e.Button == MouseButtons.Left)
            {
                PressInplaceButton(item);
            }
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!filling && grid.CurrentCell != null && grid.ContainsFocus)
            {
                selected = ItemOfRow(grid.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// An item: its grid row shows the caption, the value (text, check box or list) and the "..." button
        /// </summary>
        private class Item : PropertyGridItem
        {
            private readonly AxPropertyGrid owner;
            internal readonly DataGridViewRow row;
            internal bool showing;
            private object value;
            private bool readOnly;
            private string[] choices;
            private bool hasButton;

            internal Item(AxPropertyGrid owner, DataGridViewRow row, string category, string caption, object tag)
            {
                this.owner = owner;
                this.row = row;
                Category = category;
                Caption = caption;
                Tag = tag;
                row.Cells[0].ReadOnly = true;
                row.Cells[2].ReadOnly = true;
            }

            public string Caption { get; private set; }

            /// <summary>Name of the category the item is listed under</summary>
            public string Category { get; private set; }

            public object Tag { get; private set; }

            public object Value
            {
                get { return value; }
                set { this.value = value; Show(); }
            }

            public bool ReadOnly
            {
                get { return readOnly; }
                set { readOnly = value; Show(); }
            }

            public string[] Choices
            {
                get { return choices; }
                set { choices = value; Show(); }
            }

            public bool HasInplaceButton
            {
                get { return hasButton; }
                set { hasButton = value; Show(); }
            }

            /// <summary>Puts the right kind of value cell in the row and shows the value in it</summary>
            private void Show()
            {
                showing = true;
                DataGridViewCell cell = row.Cells[1];
                if (value is bool && !(cell is DataGridViewCheckBoxCell))
                {
                    cell = new DataGridViewCheckBoxCell();
                }
                else if (choices != null && !readOnly && !(value is bool))
                {
                    DataGridViewComboBoxCell combo = cell as DataGridViewComboBoxCell ?? new DataGridViewComboBoxCell();
                    combo.Items.Clear();
                    combo.Items.AddRange(choices);
                    string text = Convert.ToString(value, CultureInfo.CurrentCulture);
                    if (!combo.Items.Contains(text))
                    {
                        combo.Items.Add(text);
                    }
                    cell = combo;
                }
                else if (!(value is bool) && !(cell is DataGridViewTextBoxCell))
                {
                    cell = new DataGridViewTextBoxCell();
                }
                if (cell != row.Cells[1])
                {
                    if (owner.grid.CurrentCell == row.Cells[1])
                    {
                        owner.grid.CurrentCell = row.Cells[0];
                    }
                    row.Cells[1] = cell;
                }
                cell.Value = value is bool ? value : Convert.ToString(value, CultureInfo.CurrentCulture);
                cell.ReadOnly = readOnly || value is bool;
                cell.Style.ForeColor = readOnly ? SystemColors.GrayText : SystemColors.WindowText;
                row.Cells[2].Value = hasButton && !readOnly ? "..." : "";
                showing = false;
            }
        }

        /// <summary>
        /// The "..." button of an item
        /// </summary>
        private class InplaceButton : IPropertyGridInplaceButton
        {
            internal InplaceButton(PropertyGridItem item)
            {
                Item = item;
            }

            public PropertyGridItem Item { get; private set; }
        }
    }
}
