/*
 * Runs three checks against the shared Erp fixture: the startup state and the main form's ribbon
 * buttons, a rejected login read from a connection file, and loading and saving the company logo.
 * UI work is run through Gui.Run, and Gui.Pump is used to process pending window messages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    [Collection("erp")]
    public class StartTests
    {
        readonly Erp erp;
        /// <summary>
        /// xUnit injects the one Erp instance shared by every class in the "erp" collection.
        /// </summary>
        public StartTests(Erp erp) { this.erp = erp; }

        [Fact]
        public void TheMainWindowOpensWithItsRibbonOnTheStandInDatabase()
        {
            Assert.Equal(System.Data.ConnectionState.Open, clsMain.CN.State);
            Assert.Equal(clsMain.Langs.Arabic, clsMain.SystemLanguage);
            Assert.Equal("AR", clsMain.ShortSystemLanguage);
            Assert.Equal(1, clsMain.AccountingPeriod);
            Assert.True(clsMain.IsActivePeriod);
            Gui.Run(() =>
            {
                using (var main = new MDI_MainForm())
                {
                    main.Show();
                    Gui.Pump();
                    // Controls.Find with true also searches nested containers, and Assert.Empty
                    // enumerates the query to list any button name that is not found.
                    var missing = new[] { "btnBranches", "btnStores", "btnAddition", "btnIssue", "btnMachines", "btnAccountsTree", "btnJournalEntries" }
                        .Where(name => main.Controls.Find(name, true).Length == 0);
                    Assert.Empty(missing);
                }
            });
        }

        [Fact]
        public void AWrongPasswordInTheFileEndsInTheConnectionError()
        {
            string file = System.IO.Path.Combine(erp.Folder, "wrong.xml");
            clsXML.Write_XML_File(file, erp.Server, "IxnoLio", Erp.User, "wrong", false, true);
            var texts = new List<string>();
            Gui.Run(() =>
            {
                // Closes the shared connection before the failing open, and the finally block
                // reopens it from the fixture's file so that later tests in the collection still
                // find it open.
                clsMain.CN.Close();
                try
                {
                    // Message texts raised inside this scope are gathered into texts, which must
                    // end up holding exactly one entry.
                    using (Gui.AnswerMessages(texts))
                        Assert.False(clsMain.OpenDatabaseConnection(file));
                }
                finally
                {
                    Assert.True(clsMain.OpenDatabaseConnection(erp.ConnectionFile));
                }
            });
            Assert.Contains("Login failed", Assert.Single(texts));
        }

        [Fact]
        public void TheCompanyLogoIsReadResizedAndSaved()
        {
            string saved = Application.StartupPath + "\\CompanyLogo.jpg";
            // A 144x100 image that should load as 72x50, so the 1.44 aspect ratio is kept.
            using (var logo = new System.Drawing.Bitmap(144, 100))
            using (var stream = new System.IO.MemoryStream())
            {
                logo.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                Erp.Scalar("UPDATE Accounts.CompanyData SET CompanyLogo = @p0", stream.ToArray());
            }
            try
            {
                Gui.Run(clsMain.LoadCompanyData);
                Assert.Equal(new System.Drawing.Size(72, 50), clsMain.CompanyData.CompanyLogo.Size);
                Assert.Equal(saved, clsMain.CompanyData.CompanyLogoPath);
                Assert.True(System.IO.File.Exists(saved));
            }
            finally
            {
                // Clears the logo and deletes the saved file so that later tests start without a
                // logo.
                Erp.Scalar("UPDATE Accounts.CompanyData SET CompanyLogo = NULL");
                System.IO.File.Delete(saved);
            }
        }
    }
}
