/*
 * Starts the Windows Forms application: it sets captions for the standard message-box buttons,
 * registers them, then applies visual styles and runs the main form until it closes.
 */
namespace DiamondConnectionBuilder
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Startup Entry Class
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {

            // All seven button captions are set in Arabic before Register is called.
            MessageBoxManager.OK = "موافق";
            MessageBoxManager.Cancel = "إلغاء الأمر";
            MessageBoxManager.No = "لا";
            MessageBoxManager.Yes = "نعم";
            MessageBoxManager.Ignore = "تجاهل";
            MessageBoxManager.Retry = "إعادة المحاولة";
            MessageBoxManager.Abort = "إنهاء العملية";
            MessageBoxManager.Register();

            // Both settings must be applied before the first window is created, which is why they
            // come before Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
