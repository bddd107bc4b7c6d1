/*
 * Shows the connection builder window, fills it in as a user would, and checks what its buttons
 * report and write. Fill always makes a fresh window with the given server, password and target
 * file; the database, user and the encrypt box are fixed. Press clicks a button while a timer
 * collects and closes any message box. The saved file is then read back with the main program's
 * clsXML reader, along with the registry value that names it. Saving overwrites the fixture's
 * registry value, so the saving test writes the fixture's connection back in a finally block.
 */
extern alias builder;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>002's window, as a user fills it in, and what 001 then reads from the file it saves.</summary>
    [Collection("erp")]
    public class ConnectionBuilderTests
    {
        readonly Erp erp;
        public ConnectionBuilderTests(Erp erp) { this.erp = erp; }

        static List<string> Press(Form form, string button)
        {
            var texts = new List<string>();
            // The click handler blocks while a message box is up; the timer closes it with OK, and
            // disposing the timer stops it once the click returns.
            using (Gui.AnswerMessages(texts))
                Gui.Get<Button>(form, button).PerformClick();
            return texts;
        }

        static builder::DiamondConnectionBuilder.frmMain Fill(string server, string password, string file)
        {
            var form = new builder::DiamondConnectionBuilder.frmMain();
            form.Show();
            Gui.Get<Control>(form, "txtServer").Text = server;
            Gui.Get<Control>(form, "txtDatabase").Text = "IxnoLio";
            Gui.Get<Control>(form, "txtUser").Text = Erp.User;
            Gui.Get<Control>(form, "txtPassword").Text = password;
            Gui.Get<CheckBox>(form, "chkEncrypt").Checked = true;
            Gui.Get<Control>(form, "txtFile").Text = file;
            return form;
        }

        [Fact]
        public void SavingWritesTheFileAndRegistryValueThatIxnoLioReads()
        {
            string file = Path.Combine(erp.Folder, "saved.xml");
            Gui.Run(() =>
            {
                using (var form = Fill(erp.Server, Erp.Password, file))
                    Assert.Contains(file, Press(form, "btnSave")[0]);
            });
            try
            {
                Assert.Equal(file, Registry.GetValue("HKEY_CURRENT_USER\\PELNEREX\\Configuration", "ConnectionFile", null));
                Assert.Contains("<EncryptedData>1</EncryptedData>", File.ReadAllText(file));
                // Reading the file with the main program's reader proves the round trip. windows
                // comes back false because the fixture's settings never ask for Windows login.
                Assert.True(clsXML.Read_XML_File(file, out string server, out string database, out string user, out string password, out bool windows));
                Assert.Equal(new object[] { erp.Server, "IxnoLio", Erp.User, Erp.Password, false }, new object[] { server, database, user, password, windows });
            }
            finally
            {
                // This puts back the file and registry value that the other tests' shared
                // connection depends on.
                erp.WriteConnection(erp.ConnectionFile, Erp.Password);
            }
        }

        [Fact]
        public void TestReportsTheServersAnswer()
        {
            Gui.Run(() =>
            {
                using (var form = Fill(erp.Server, Erp.Password, ""))
                    Assert.Equal("تم الإتصال بالخادم وقاعدة البيانات بنجاح.", Press(form, "btnTest")[0]);
                using (var form = Fill(erp.Server, "wrong", ""))
                    Assert.Contains("Login failed", Press(form, "btnTest")[0]);
            });
        }

        [Fact]
        public void AnEmptyServerIsRefusedBeforeAnythingIsWritten()
        {
            string file = Path.Combine(erp.Folder, "refused.xml");
            Gui.Run(() =>
            {
                using (var form = Fill("", Erp.Password, file))
                    Assert.Equal("عفواً ... عليك تحديد الخادم وقاعدة البيانات أولاً.", Press(form, "btnSave")[0]);
            });
            // The refusal happens before any write, so the target file must not exist.
            Assert.False(File.Exists(file));
        }
    }
}
