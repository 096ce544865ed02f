/*
 * Stand-in for AntdUI's Select: a drop-down list, with an optional suffix button that raises
 * SuffixClick (shown when SuffixSvg is set; the SVG itself is not drawn). SelectedValue is the
 * value of a SelectItem, or the item itself for plain items.
 */
using System.Windows.Forms;

namespace AntdUI
{
    public class SelectItem
    {
        public SelectItem(string text, object tag)
        {
            Text = text;
            Tag = tag;
        }

        public string Text { get; set; }
        public object Tag { get; set; }

        public override string ToString() => Text;
    }

    public class SelectItems
    {
        private readonly ComboBox.ObjectCollection items;

        internal SelectItems(ComboBox.ObjectCollection items) { this.items = items; }

        public int Count => items.Count;
        public object this[int index] => items[index];
        public void Add(object item) => items.Add(item);
        public void AddRange(object[] range) => items.AddRange(range);
        public void Clear() => items.Clear();
        public List<T> ToList<T>() => items.OfType<T>().ToList();
    }

    public class Select : UserControl
    {
        private readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
        private System.Windows.Forms.Button suffix;
        private string suffixSvg;

        public Select()
        {
            Items = new SelectItems(combo.Items);
            Controls.Add(combo);
            combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new IntEventArgs(combo.SelectedIndex));
        }

        public SelectItems Items { get; }
        public event IntEventHandler SelectedIndexChanged;
        public event MouseEventHandler SuffixClick;
        /// <summary>
        /// Only stored in this stub and never affects drawing, whereas in AntdUI it shows or hides
        /// the drop-down arrow.
        /// </summary>
        public bool DropDownArrow { get; set; } = true;

        /// <summary>True: only items of the list can be chosen; false: any text can be typed.</summary>
        public bool List
        {
            get => combo.DropDownStyle == ComboBoxStyle.DropDownList;
            set => combo.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// Stored but unused here; in AntdUI it sizes the drop-down list to its items.
        /// </summary>
        public bool ListAutoWidth { get; set; }

        public int MaxCount
        {
            get => combo.MaxDropDownItems;
            set => combo.MaxDropDownItems = value;
        }

        public string SuffixSvg
        {
            get => suffixSvg;
            set
            {
                suffixSvg = value;
                if (suffix != null || string.IsNullOrEmpty(value)) return;
                suffix = new System.Windows.Forms.Button { Dock = DockStyle.Right, Width = 28, Text = "↻" };
                suffix.Click += (s, e) => SuffixClick?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Controls.Add(suffix);
            }
        }

        public int SelectedIndex
        {
            get => combo.SelectedIndex;
            set => combo.SelectedIndex = value;
        }

        public object SelectedValue
        {
            get => combo.SelectedItem is SelectItem item ? item.Tag : combo.SelectedItem;
            set
            {
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    var v = combo.Items[i] is SelectItem item ? item.Tag : combo.Items[i];
                    if (Equals(v, value)) { combo.SelectedIndex = i; return; }
                }
            }
        }

        public override string Text
        {
            get => combo.Text;
            set
            {
                if (List)
                {
                    int i = combo.FindStringExact(value);
                    if (i >= 0) combo.SelectedIndex = i;
                }
                else
                {
                    combo.Text = value;
                }
            }
        }

        /// <summary>Drops the selection and the text.</summary>
        public void Clear()
        {
            combo.SelectedIndex = -1;
            if (!List) combo.Text = "";
        }
    }
}
