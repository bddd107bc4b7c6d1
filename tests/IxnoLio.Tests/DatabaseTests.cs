/*
 * Calls the program's data classes directly on the shared test database: start-up settings, key
 * generation, record locks held by another station, and saving, finding and balancing inventory
 * vouchers. NewStock inserts a store, a unit and an item with that unit, and SaveVoucher writes a
 * head and one line in one transaction on clsMain.CN. Calls that may raise messages run inside
 * Gui.Run with AnswerMessages collecting the texts, which the tests then count and match.
 */
using System.Collections.Generic;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>The shared data paths of the program, through its own classes, on the database made by the project's script.</summary>
    [Collection("erp")]
    public class DatabaseTests
    {
        public DatabaseTests(Erp erp) { }

        /// <summary>A store, a unit and an item with that unit as its retail unit, as the basic-data screens save them.</summary>
        static void NewStock(out int store, out int item, out int unit)
        {
            // NewRow replaces "{0}" with the new key, so each name is unique.
            store = Erp.NewRow("Inventory.Stores", "StoreID", "StoreArabicName, StoreEnglishName", "مخزن {0}", "مخزن {0}");
            unit = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName, UnitEnglishName", "وحدة {0}", "وحدة {0}");
            item = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, ItemEnglishName, IsItem", "صنف {0}", "صنف {0}", true);
            // One item unit equals one base unit at a price of 10, which the voucher totals below
            // rely on.
            Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 1, 10, 1)", item, unit);
        }

        /// <summary>Saves one voucher with one line in one transaction, as the voucher screens do.</summary>
        static int SaveVoucher(int transType, int store, int item, int unit, float qty)
        {
            var head = new Cls_TransHead { TransType = transType, StoreID = store };
            using (var trans = clsMain.CN.BeginTransaction())
            {
                head.TransID = int.Parse(head.NewSerial(trans));
                // Total and net are the quantity times the price of 10, e.g. 4 gives 40.
                head.TransTotal = qty * 10;
                head.TransNet = qty * 10;
                Assert.True(head.Save(trans));
                var line = new Cls_TransDetail { TransType = transType, StoreID = store, TransID = head.TransID, Serial = 1, ItemID = item, UnitID = unit, UnitQty = qty, Qty = qty, UnitPrice = 10, TotalVal = qty * 10 };
                Assert.True(line.Save(trans));
                // The commit comes only after both saves. If an assertion throws first, disposing
                // the transaction rolls it back.
                trans.Commit();
            }
            return head.TransID;
        }

        [Fact]
        public void CompanyDataAndSettingsAreReadAtStart()
        {
            Assert.Equal("اسم الشركة", clsMain.CompanyData.CompanyName);
            Assert.Equal(clsMain.Langs.Arabic, clsMain.SystemLanguage);
            Assert.Equal(1, clsMain.AccountingPeriod);
            Assert.True(clsMain.PeriodStartDate < clsMain.PeriodEndDate);
            Assert.False(clsMain.IsClosedPeriod);

            // with no settings row the start says so and goes on
            var texts = new List<string>();
            // The active period is kept so the settings row can be put back with the same value.
            object period = Erp.Scalar("SELECT ActivePeriod FROM Accounts.Settings");
            Erp.Scalar("DELETE FROM Accounts.Settings");
            try
            {
                Gui.Run(() => { using (Gui.AnswerMessages(texts)) clsMain.ReadAndLoadSettings(); });
            }
            finally
            {
                // The settings row is put back in a finally, so the later tests still start from
                // period 1 even if reading throws.
                Erp.Scalar("INSERT INTO Accounts.Settings (SettingID, SystemLanguage, ActivePeriod) VALUES (1, N'Ar', @p0)", period);
            }
            // Reading with no settings row raises exactly one message and does not throw.
            Assert.Contains("إعدادات النظام", Assert.Single(texts));
        }

        [Fact]
        public void GenerateNewIdGivesTheNextFreeKey()
        {
            Gui.Run(() =>
            {
                int next = Erp.NextId("Inventory.Units", "UnitID");
                Assert.Equal(next.ToString(), clsFunctions.GenerateNewID("Inventory.Units", "UnitID"));
                Erp.Scalar("INSERT INTO Inventory.Units (UnitID, UnitArabicName) VALUES (@p0, @p1)", next, "وحدة " + next);
                // GenerateNewID follows MAX+1: once next is inserted, it returns next + 1.
                Assert.Equal((next + 1).ToString(), clsFunctions.GenerateNewID("Inventory.Units", "UnitID"));
            });
        }

        [Fact]
        public void ARecordHeldByAnotherStationIsRefused()
        {
            Gui.Run(() =>
            {
                // A lock on value 7 held by another station name.
                Erp.Scalar("INSERT INTO dbo.NetworkProtector (FormName, FormValue, SystemName, StationName) VALUES (N'frmLockTest', N'7', @p0, N'OTHER-PC')", clsMain.SystemName);
                var texts = new List<string>();
                using (Gui.AnswerMessages(texts))
                {
                    Assert.False(clsFunctions.ProtectRecord("frmLockTest", "7", true));
                    // A value nobody holds is granted, and the lock is written under this station.
                    Assert.True(clsFunctions.ProtectRecord("frmLockTest", "8", true));
                }
                Assert.Single(texts);
                // The one refusal names the station that holds the lock.
                Assert.Contains("OTHER-PC", texts[0]);
                Assert.Equal(clsMain.StationName, Erp.Scalar("SELECT StationName FROM dbo.NetworkProtector WHERE FormName = N'frmLockTest' AND FormValue = N'8'"));
            });
        }

        [Fact]
        public void AVoucherIsSavedThenFound()
        {
            Gui.Run(() =>
            {
                NewStock(out int store, out int item, out int unit);
                int id = SaveVoucher(1, store, item, unit, 4);

                var head = new Cls_TransHead { TransType = 1, StoreID = store, TransID = id };
                Assert.True(head.Find());
                Assert.Equal(40f, head.TransNet);
                // The saved date is compared as dd/MM/yyyy text with today, as FormatDate gives
                // it.
                Assert.Equal(clsMain.FormatDate(System.DateTime.Now), System.DateTime.Parse(head.TransDate).ToString("dd/MM/yyyy"));
                var lines = new Cls_TransDetail { TransType = 1, StoreID = store, TransID = id };
                Assert.True(lines.Find());
                // After the save, the next serial for this type and store is id + 1.
                Assert.Equal((id + 1).ToString(), new Cls_TransHead { TransType = 1, StoreID = store }.NewSerial(null));
            });
        }

        [Fact]
        public void TheItemBalanceFollowsAnAdditionAndAnIssue()
        {
            Gui.Run(() =>
            {
                NewStock(out int store, out int item, out int unit);
                Assert.Equal(0f, clsMainLogic.GetItemBalance(item, store));
                SaveVoucher(1, store, item, unit, 10);
                // Type 1 adds to the balance and type 2 takes from it: 0, then 10, then 10 − 3 =
                // 7.
                Assert.Equal(10f, clsMainLogic.GetItemBalance(item, store));
                SaveVoucher(2, store, item, unit, 3);
                Assert.Equal(7f, clsMainLogic.GetItemBalance(item, store));
            });
        }
    }
}
