/*
 * Stand-in for AntdUI: plain Windows Forms controls with the members of AntdUI's Button, Label,
 * Input, InputNumber and Checkbox that the window sets and reads.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public class Button : System.Windows.Forms.Button
    {
        private TTypeMini type;

        public TJoinMode JoinMode { get; set; }

        public TTypeMini Type
        {
            get => type;
            set
            {
                type = value;
                BackColor = value == TTypeMini.Primary ? Color.FromArgb(22, 119, 255)
                    : value == TTypeMini.Warn ? Color.FromArgb(250, 173, 20)
                    : value == TTypeMini.Error ? Color.FromArgb(255, 77, 79) : SystemColors.Control;
                ForeColor = value == TTypeMini.Default ? SystemColors.ControlText : Color.White;
            }
        }
    }

    public class Label : System.Windows.Forms.Label
    {
    }

    public class Input : TextBox
    {
    }

    /// <summary>
    /// A text box that holds a number between Minimum and Maximum; typed text that parses
    /// within the range becomes the Value and raises ValueChanged.
    /// </summary>
    public class InputNumber : Input
    {
        private decimal value;

        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 100;
        public string SuffixText { get; set; }

        public event DecimalEventHandler ValueChanged;

        public decimal Value
        {
            get => value;
            set
            {
                var v = Math.Min(Maximum, Math.Max(Minimum, value));
                Text = v.ToString();
                SetValue(v);
            }
        }

        private void SetValue(decimal v)
        {
            if (v == value) return;
            value = v;
            ValueChanged?.Invoke(this, new DecimalEventArgs(v));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (decimal.TryParse(Text.Trim(), out var v) && v >= Minimum && v <= Maximum) SetValue(v);
        }

        protected override void OnLeave(EventArgs e)
        {
            Text = value.ToString();
            base.OnLeave(e);
        }
    }

    public class Checkbox : CheckBox
    {
        public new event BoolEventHandler CheckedChanged;

        public TAutoSize AutoSizeMode
        {
            get => AutoSize ? TAutoSize.Auto : TAutoSize.None;
            set => AutoSize = value == TAutoSize.Auto;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckedChanged?.Invoke(this, new BoolEventArgs(Checked));
        }
    }
}
