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
            using (Gui.AnswerMessages(texts))
                ((Button)form.Controls.Find(button, true)[0]).PerformClick();
            return texts;
        }

        static builder::DiamondConnectionBuilder.frmMain Fill(string server, string password, string file)
        {
            var form = new builder::DiamondConnectionBuilder.frmMain();
            form.Show();
            form.Controls.Find("txtServer", true)[0].Text = server;
            form.Controls.Find("txtDatabase", true)[0].Text = "IxnoLio";
            form.Controls.Find("txtUser", true)[0].Text = Erp.User;
            form.Controls.Find("txtPassword", true)[0].Text = password;
            ((CheckBox)form.Controls.Find("chkEncrypt", true)[0]).Checked = true;
            form.Controls.Find("txtFile", true)[0].Text = file;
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
                Assert.True(clsXML.Read_XML_File(file, out string server, out string database, out string user, out string password, out bool windows));
                Assert.Equal(new object[] { erp.Server, "IxnoLio", Erp.User, Erp.Password, false }, new object[] { server, database, user, password, windows });
            }
            finally
            {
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
            Assert.False(File.Exists(file));
        }
    }
}
