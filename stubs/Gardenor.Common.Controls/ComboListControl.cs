// A replacement for the maker's control library (Gardenor.Common.Controls), with only the
// members that the program calls: a drop-down list of entries with a request button beside it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
    public class ComboListControl : UserControl
    {
        private readonly ComboBox comboBoxItems;
        private readonly Button buttonRequest;
        private readonly List<object> values = new List<object>();

        public ComboListControl()
        {
            this.comboBoxItems = new ComboBox { Name = "comboBoxItems", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            this.buttonRequest = new Button { Name = "buttonRequest", Dock = DockStyle.Right, Text = "Refresh", UseVisualStyleBackColor = true };
            this.comboBoxItems.SelectedIndexChanged += (sender, e) => this.Raise(this.SelectedItemChanged);
            this.buttonRequest.Click += (sender, e) => this.Raise(this.RequestButtonClick);
            this.Controls.Add(this.comboBoxItems);
            this.Controls.Add(this.buttonRequest);
        }

        public event EventHandler RequestButtonClick;
        public event EventHandler SelectedItemChanged;

        /// <summary>The value behind the chosen entry, or null when none is chosen.</summary>
        public object SelectedValue
        {
            get { return this.comboBoxItems.SelectedIndex < 0 ? null : this.values[this.comboBoxItems.SelectedIndex]; }
        }

        /// <summary>Replaces the list with the keys, keeping each value; nothing is chosen until the user picks an entry.</summary>
        public void SetContent<T>(IEnumerable<KeyValuePair<string, T>> items)
        {
            this.comboBoxItems.SelectedIndex = -1;
            this.comboBoxItems.Items.Clear();
            this.values.Clear();
            foreach (KeyValuePair<string, T> item in items)
            {
                this.values.Add(item.Value);
                this.comboBoxItems.Items.Add(item.Key);
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
