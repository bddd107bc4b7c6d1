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
                    var missing = new[] { "btnBranches", "btnStores", "btnAddition", "btnIssue", "btnMachines", "btnAccountsTree", "btnJournalEntries" }
                        .Where(name => main.Controls.Find(name, true).Length == 0);
                    Assert.Empty(missing);
                }
            });
        }
    }
}
