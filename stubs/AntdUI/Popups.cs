/*
 * Stand-in for AntdUI's Notification, Message and Spin. Notification and Message show a small
 * borderless window at the top of the owner form that closes itself after a few seconds; they
 * may be called from any thread. Spin runs its action on a worker thread with a wait cursor on
 * the control, so the action may block while the window stays responsive.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    internal static class Toast
    {
        public static void Show(Form owner, string kind, string title, string text, Color color)
        {
            if (owner == null || owner.IsDisposed) return;
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => Show(owner, kind, title, text, color)));
                return;
            }
            var shown = Application.OpenForms.OfType<Form>().Count(f => f.Owner == owner && (f.Name == "Notification" || f.Name == "Message"));
            var form = new Form
            {
                Name = kind,
                Text = string.IsNullOrEmpty(title) ? text : $"{title}: {text}",
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(320, 60),
                BackColor = color,
                Owner = owner,
            };
            form.Location = new Point(owner.Right - form.Width - 20, owner.Top + 40 + shown * (form.Height + 6));
            form.Controls.Add(new System.Windows.Forms.Label { Dock = DockStyle.Fill, Text = form.Text, ForeColor = Color.White, Padding = new Padding(8) });
            var timer = new System.Windows.Forms.Timer { Interval = 4000 };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.Show();
            timer.Start();
        }
    }

    public static class Notification
    {
        public static void error(Form form, string title, string text) => Toast.Show(form, "Notification", title, text, Color.FromArgb(255, 77, 79));
        public static void info(Form form, string title, string text) => Toast.Show(form, "Notification", title, text, Color.FromArgb(22, 119, 255));
    }

    public static class Message
    {
        public static void error(Form form, string text) => Toast.Show(form, "Message", null, text, Color.FromArgb(255, 77, 79));
    }

    public static class Spin
    {
        public class Config
        {
        }

        public static void open(Control control, Action<Config> action)
        {
            var cursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
            Task.Run(() =>
            {
                try
                {
                    action(new Config());
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
                finally
                {
                    if (!control.IsDisposed) control.BeginInvoke(new Action(() => control.Cursor = cursor));
                }
            });
        }
    }
}
