// Stand-in for MessageBoxManager, the small third-party class that gives the standard message
// box buttons captions of the program's choice (002's Program.cs sets Arabic ones). Written from
// its one caller. Under Mono the message box is a WinForms form of Mono's own, so Register
// relabels it: while a message box is open the application is idle, and each idle pass renames
// its buttons whose captions are still the standard English ones. The buttons keep their
// results; Mono's one-letter keys (Y, N, A, R, I) go with the English captions.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Abort = "Abort";
        public static string Retry = "Retry";
        public static string Ignore = "Ignore";
        public static string Yes = "Yes";
        public static string No = "No";

        public static void Register()
        {
            Application.Idle -= Relabel;
            Application.Idle += Relabel;
        }

        private static void Relabel(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().DeclaringType != typeof(MessageBox))
                    continue;
                foreach (Control control in form.Controls)
                {
                    Button button = control as Button;
                    if (button == null)
                        continue;
                    switch (button.Text)
                    {
                        case "OK": button.Text = OK; break;
                        case "Cancel": button.Text = Cancel; break;
                        case "Abort": button.Text = Abort; break;
                        case "Retry": button.Text = Retry; break;
                        case "Ignore": button.Text = Ignore; break;
                        case "Yes": button.Text = Yes; break;
                        case "No": button.Text = No; break;
                    }
                }
            }
        }
    }
}
