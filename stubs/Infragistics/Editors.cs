// Working replacement for Infragistics UltraWinEditors: an option set (a row of radio buttons), a check box and
// a text box, built on WinForms controls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A row of radio buttons, one per item; CheckedIndex is the checked one (-1 for none).</summary>
    public class UltraOptionSet : Control
    {
        private readonly FlowLayoutPanel row = new FlowLayoutPanel();
        private int checkedIndex = -1;
        private bool updating;

        /// <summary>Creates an empty option set.</summary>
        public UltraOptionSet()
        {
            Items = new ValueListItemsCollection(this);
            row.Dock = DockStyle.Fill;
            row.WrapContents = false;
            Controls.Add(row);
        }

        /// <summary>The options, in display order.</summary>
        public ValueListItemsCollection Items { get; private set; }

        /// <summary>Index of the checked item, -1 when none; setting it checks that item.</summary>
        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count)
                {
                    value = -1;
                }
                if (value == checkedIndex)
                {
                    return;
                }
                checkedIndex = value;
                updating = true;
                for (int i = 0; i < row.Controls.Count; i++)
                {
                    ((RadioButton)row.Controls[i]).Checked = i == value;
                }
                updating = false;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Raised when the checked item changes, by the user or by code.</summary>
        public event EventHandler ValueChanged;

        internal RadioButton AddButton(string text)
        {
            RadioButton button = new RadioButton();
            button.Text = text;
            button.AutoSize = true;
            button.CheckedChanged += (s, e) =>
            {
                if (!updating && button.Checked)
                {
                    CheckedIndex = row.Controls.IndexOf(button);
                }
            };
            row.Controls.Add(button);
            return button;
        }
    }

    /// <summary>The items of an UltraOptionSet.</summary>
    public class ValueListItemsCollection
    {
        private readonly UltraOptionSet owner;
        private readonly List<ValueListItem> items = new List<ValueListItem>();

        internal ValueListItemsCollection(UltraOptionSet owner)
        {
            this.owner = owner;
        }

        /// <summary>Adds an option showing displayText.</summary>
        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, owner.AddButton(displayText));
            items.Add(item);
            return item;
        }

        /// <summary>Number of items.</summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>Item at index.</summary>
        public ValueListItem this[int index]
        {
            get { return items[index]; }
        }
    }

    /// <summary>One option: a value and the text of its radio button.</summary>
    public class ValueListItem
    {
        private readonly RadioButton button;

        internal ValueListItem(object dataValue, RadioButton button)
        {
            DataValue = dataValue;
            this.button = button;
        }

        /// <summary>The value this option stands for.</summary>
        public object DataValue { get; set; }

        /// <summary>The text shown beside the radio button.</summary>
        public string DisplayText
        {
            get { return button.Text; }
            set { button.Text = value; }
        }
    }

    /// <summary>A plain WinForms check box.</summary>
    public class UltraCheckEditor : CheckBox
    {
    }

    /// <summary>A plain WinForms text box.</summary>
    public class UltraTextEditor : TextBox
    {
    }
}
