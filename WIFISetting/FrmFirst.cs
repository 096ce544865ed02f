/*
 * Base of the program's windows: the title, the LanguageChange hook that fills the texts when the
 * window loads, and InvokeIfRequired, which runs an action on the control's own thread.
 */
using System.Windows.Forms;

namespace WIFISetting
{
    public class FrmFirst : Form
    {
        public string FrmTitle
        {
            get => Text;
            set => Text = value;
        }

        protected virtual void LanguageChange()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            LanguageChange();
            base.OnLoad(e);
        }

        public void InvokeIfRequired(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
