/*
 * Enables visual styles, then runs FrmMain's message loop on this thread until it closes.
 */
namespace WIFISetting
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new FrmMain());
        }
    }
}
