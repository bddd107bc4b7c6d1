/*
 * Collects a SQL Server name, database and login, tests them by opening a SqlConnection, and saves
 * them through clsXML.Write_XML_File to a chosen file whose path is then written to the registry.
 * Both Test and Save first require a server and a database, and Save also requires a file path;
 * each refusal is shown as an error message. While Windows authentication is checked, UserID and
 * Password return empty strings, so neither the connection string nor the saved file carries a SQL
 * login.
 */
namespace DiamondConnectionBuilder
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using IxnoLio;

    /// <summary>
    /// Main form: collects the connection details, tests them and saves the connection file that
    /// IxnoLio reads at start.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The registry key and value that IxnoLio reads to find the connection file.
        /// </summary>
        private const string RegistryKey = "HKEY_CURRENT_USER\\PELNEREX\\Configuration";
        private const string RegistryValue = "ConnectionFile";

        public frmMain()
        {
            InitializeComponent();
        }

        private void chkWindowsAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Windows authentication needs no SQL login.
            txtUser.Enabled = !chkWindowsAuth.Checked;
            txtPassword.Enabled = !chkWindowsAuth.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog(this) == DialogResult.OK) { txtFile.Text = dlgSave.FileName; }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Checked first so that an empty server or database gets its own message instead of a
            // connection error.
            if (!CheckServerAndDatabase()) { return; }
            try
            {
                // The connection is opened and disposed at once, since only whether Open throws
                // matters; any failure, a bad login or an unreachable server alike, is shown with
                // its exception text.
                using (SqlConnection cn = new SqlConnection(BuildConnectionString()))
                {
                    cn.Open();
                }
                ShowMessage("تم الإتصال بالخادم وقاعدة البيانات بنجاح.", "اختبار الإتصال", MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                ShowMessage("تعذر الإتصال بالخادم وقاعدة البيانات:\n\n" + ex.Message, "اختبار الإتصال", MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckServerAndDatabase()) { return; }
            // The path is trimmed, so one made only of blanks counts as empty, and the same
            // trimmed path is the one written and registered.
            if (txtFile.Text.Trim() == "")
            {
                ShowMessage("عفواً ... عليك تحديد ملف الإتصال أولاً.", "حفظ ملف الإتصال", MessageBoxIcon.Error);
                return;
            }

            // Write_XML_File shows its own error message when it fails.
            if (!clsXML.Write_XML_File(txtFile.Text.Trim(), txtServer.Text.Trim(), txtDatabase.Text.Trim(), UserID, Password,
                                       chkWindowsAuth.Checked, chkEncrypt.Checked)) { return; }

            // Reached only when the file was written, so a failed write leaves the registry as it
            // was; Registry.SetValue creates the key if it is missing.
            Microsoft.Win32.Registry.SetValue(RegistryKey, RegistryValue, txtFile.Text.Trim());
            ShowMessage("تم حفظ ملف الإتصال وتسجيله بنجاح:\n\n" + txtFile.Text.Trim(), "حفظ ملف الإتصال", MessageBoxIcon.Information);
        }

        /// <summary>
        /// The SQL login, empty when Windows authentication is used.
        /// </summary>
        private string UserID
        {
            get { return chkWindowsAuth.Checked ? "" : txtUser.Text.Trim(); }
        }

        private string Password
        {
            // Not trimmed, unlike the user name, so spaces at either end stay part of the
            // password.
            get { return chkWindowsAuth.Checked ? "" : txtPassword.Text; }
        }

        private bool CheckServerAndDatabase()
        {
            if (txtServer.Text.Trim() == "" || txtDatabase.Text.Trim() == "")
            {
                ShowMessage("عفواً ... عليك تحديد الخادم وقاعدة البيانات أولاً.", "بيانات الإتصال", MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private string BuildConnectionString()
        {
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
            sb.DataSource = txtServer.Text.Trim();
            sb.InitialCatalog = txtDatabase.Text.Trim();
            sb.IntegratedSecurity = chkWindowsAuth.Checked;
            // Under Windows authentication no login is set: server srv and database D give Data
            // Source=srv;Initial Catalog=D;Integrated Security=True.
            if (!chkWindowsAuth.Checked)
            {
                sb.UserID = UserID;
                sb.Password = Password;
            }
            return sb.ConnectionString;
        }

        private void ShowMessage(string text, string caption, MessageBoxIcon icon)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
