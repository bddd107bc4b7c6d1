/*
 * Drives the basic-data screens through the main MDI window and checks both what each screen shows
 * and what it writes to the database. Each test runs on the single GUI thread via Gui.Run, seeds
 * any rows it needs with Erp.NewRow, and opens screens inside Gui.WithMain. WithMain answers every
 * message box with Yes and returns the message texts, so a test can assert which messages appeared
 * and in what order. Screens are driven by raising key events on the form or its ID box: Enter
 * opens a record, F2 saves, F6 deletes, Escape leaves, and F1 on the ID box opens the search.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>The basic-data screens of part 1: branches, stores, banks, coffers, item groups and subgroups, colours and units.</summary>
    [Collection("erp")]
    public class BasicDataTests
    {
        /// <summary>
        /// The fixture is requested only so that xUnit builds the shared collection fixture before
        /// these tests run: the database, the connection and the program's start-up path.
        /// </summary>
        public BasicDataTests(Erp erp) { }

        /// <summary>A key pressed on the screen: the form sees it first (KeyPreview), the ID box handles Enter and F1.</summary>
        static void Key(Form form, Keys key, string control = null)
        {
            // OnKeyDown is raised by reflection, so no real window focus is needed. The 100 ms
            // pump lets anything the handler queued run before the caller asserts.
            Gui.Raise(control == null ? form : Gui.Get<Control>(form, control), "OnKeyDown", new KeyEventArgs(key));
            Gui.Pump(100);
        }

        /// <summary>Opens record <paramref name="id"/> from the ID box with Enter.</summary>
        static void OpenRecord(Form form, object id)
        {
            // An ID with no row behind it opens a new, empty record under that ID, as the save and
            // validation tests rely on.
            Gui.Get<Control>(form, "txtSerial").Text = id.ToString();
            Key(form, Keys.Return, "txtSerial");
        }

        /// <summary>
        /// Each row is one screen: its ribbon handler, table, key column and Arabic name column.
        /// The last value is the combo that links the record to a parent branch or item group, or
        /// null when the screen has none.
        /// </summary>
        [Theory]
        [InlineData("btnBranches_Click", "Branches.Branches", "BranchID", "BranchArabicName", null)]
        [InlineData("btnStores_Click", "Inventory.Stores", "StoreID", "StoreArabicName", "cmbBranch")]
        [InlineData("btnBanks_Click", "Financial.Banks", "BankID", "BankArabicName", null)]
        [InlineData("btnCoffers_Click", "Financial.Coffers", "CofferID", "CofferArabicName", "cmbBranch")]
        [InlineData("btnGroups_Click", "Inventory.ItemsGroups", "GroupID", "GroupArabicName", null)]
        [InlineData("btnSubGroubs_Click", "Inventory.ItemsSubGroups", "SubGroupID", "SubGroupArabicName", "cmbGroup")]
        [InlineData("btnColors_Click", "Inventory.ItemsColors", "ColorID", "ColorArabicName", null)]
        [InlineData("btnUnits_Click", "Inventory.Units", "UnitID", "UnitArabicName", null)]
        public void AScreenSavesARecordAndOpensItAgainFromTheGrid(string handler, string table, string key, string nameColumn, string parentCombo)
        {
            Gui.Run(() =>
            {
                // cmbGroup gets a new item group, any other combo gets a new branch, and no combo
                // gives 0, which is never used. The "{0}" in the name becomes the new key, so each
                // run's names differ.
                int parent = parentCombo == "cmbGroup" ? Erp.NewRow("Inventory.ItemsGroups", "GroupID", "GroupArabicName", "مجموعة البيانات {0}")
                    : parentCombo != null ? Erp.NewRow("Branches.Branches", "BranchID", "BranchArabicName", "فرع البيانات {0}") : 0;
                int id = 0;
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<Form>(main, handler);
                    // Save stays disabled until a record has been opened from the ID box.
                    Assert.False(Gui.Get<Button>(form, "btnSave").Enabled);
                    var serial = Gui.Get<Control>(form, "txtSerial");
                    // Entering the ID box fills it with the next free key. NextId runs afterwards
                    // and must give the same MAX+1, which holds because nothing is inserted in
                    // between.
                    Gui.Raise(serial, "OnEnter", EventArgs.Empty);
                    id = Erp.NextId(table, key);
                    Assert.Equal(id.ToString(), serial.Text);
                    // Enter opens that new record. This enables Save and writes a NetworkProtector
                    // row holding the form name and ID under this station's name.
                    Key(form, Keys.Return, "txtSerial");
                    Assert.True(Gui.Get<Button>(form, "btnSave").Enabled);
                    Assert.Equal(clsMain.StationName, Erp.Scalar("SELECT StationName FROM dbo.NetworkProtector WHERE FormName = @p0 AND FormValue = @p1", form.Name, id.ToString()));

                    Gui.Get<Control>(form, "txtArabicName").Text = "سجل " + id;
                    if (parentCombo != null) Gui.Get<ComboBox>(form, parentCombo).SelectedValue = parent;
                    // F2 saves the record, disables Save again, and the Arabic name is then found
                    // in the table under the key.
                    Key(form, Keys.F2);
                    Assert.False(Gui.Get<Button>(form, "btnSave").Enabled);
                    Assert.Equal("سجل " + id, Erp.Scalar("SELECT " + nameColumn + " FROM " + table + " WHERE " + key + " = @p0", id));

                    var grid = Gui.Get<DataGridView>(form, "dgv");
                    // Single throws unless exactly one grid row has the ID in its first cell.
                    // Equals on the boxed int also fails if the cell holds another numeric type,
                    // such as a long.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.Equals(id)).Cells[0];
                    // The double-click loads the selected row back into the fields, including the
                    // parent combo.
                    Gui.Raise(grid, "OnDoubleClick", EventArgs.Empty);
                    Gui.Pump(100);
                    Assert.Equal("سجل " + id, Gui.Get<Control>(form, "txtArabicName").Text);
                    if (parentCombo != null) Assert.Equal(parent, Gui.Get<ComboBox>(form, parentCombo).SelectedValue);
                    Gui.Get<Control>(form, "txtEnglishName").Text = "Record " + id;
                    // This second F2 updates the existing row; the English column is found by
                    // swapping the word, e.g. "UnitArabicName" becomes "UnitEnglishName".
                    Key(form, Keys.F2);
                    Assert.Equal("Record " + id, Erp.Scalar("SELECT " + nameColumn.Replace("Arabic", "English") + " FROM " + table + " WHERE " + key + " = @p0", id));

                    // Running the handler again while the screen is open returns the same form
                    // instance. After Escape closes it and leaves no MDI child, the handler makes
                    // a new one.
                    Assert.Same(form, Gui.Open<Form>(main, handler));
                    Key(form, Keys.Escape);
                    Assert.Empty(main.MdiChildren);
                    Assert.NotSame(form, Gui.Open<Form>(main, handler));
                });
                // Over the whole body exactly one message box appears, and its text must contain
                // this phrase.
                Assert.Single(texts);
                Assert.Contains("قيد العرض بالفعل", texts[0]);
            });
        }

        [Fact]
        public void ARecordOthersStillUseIsNotDeleted()
        {
            Gui.Run(() =>
            {
                int branch = Erp.NewRow("Branches.Branches", "BranchID", "BranchArabicName", "فرع له مخزن");
                // The store points at the branch and the ItemsUnit row points at the unit, so both
                // are in use; nothing inserted here points at the colour.
                Erp.NewRow("Inventory.Stores", "StoreID", "StoreArabicName, BranchID", "مخزن الفرع", branch);
                int unit = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName", "وحدة صنف");
                int item = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, IsItem", "صنف الوحدة", true);
                // ExecuteScalar is used only to run the INSERT; its return value is ignored.
                Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 1, 5, 1)", item, unit);
                int colour = Erp.NewRow("Inventory.ItemsColors", "ColorID", "ColorArabicName", "لون يحذف");
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    foreach (var record in new[] { Tuple.Create("btnBranches_Click", branch), Tuple.Create("btnUnits_Click", unit), Tuple.Create("btnColors_Click", colour) })
                    {
                        var form = Gui.Open<Form>(main, record.Item1);
                        OpenRecord(form, record.Item2);
                        Key(form, Keys.F6);
                        // The form is closed and the loop pumps, so the next Gui.Open finds
                        // exactly one MDI child, as its Single requires.
                        form.Close();
                        Gui.Pump();
                    }
                });
                // The three deletions show seven messages in all. Positions 1 and 4 must carry the
                // refusal, and the counts show the branch and the unit kept and the colour
                // removed.
                Assert.Equal(7, texts.Count);
                Assert.Contains("لا يمكنك حذف ذلك السجل", texts[1]);
                Assert.Contains("لا يمكنك حذف ذلك السجل", texts[4]);
                Assert.Equal(1, Erp.Scalar("SELECT COUNT(*) FROM Branches.Branches WHERE BranchID = @p0", branch));
                Assert.Equal(1, Erp.Scalar("SELECT COUNT(*) FROM Inventory.Units WHERE UnitID = @p0", unit));
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Inventory.ItemsColors WHERE ColorID = @p0", colour));
            });
        }

        [Fact]
        public void ANameAnotherRecordHasIsRefusedAsADuplicate()
        {
            Gui.Run(() =>
            {
                // The key fills "{0}", so the name to repeat is rebuilt below as the prefix plus
                // the unit's key.
                int unit = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName", "وحدة مكررة {0}");
                int id = 0;
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<Form>(main, "btnUnits_Click");
                    id = Erp.NextId("Inventory.Units", "UnitID");
                    OpenRecord(form, id);
                    Gui.Get<Control>(form, "txtArabicName").Text = "وحدة مكررة " + unit;
                    Key(form, Keys.F2);
                    // After the refused save, Save is still enabled and the typed name is kept.
                    // The message below is the only one shown, and no row exists under the new ID.
                    Assert.True(Gui.Get<Button>(form, "btnSave").Enabled);
                    Assert.Equal("وحدة مكررة " + unit, Gui.Get<Control>(form, "txtArabicName").Text);
                    Key(form, Keys.Escape);
                    Key(form, Keys.Escape);
                });
                Assert.Single(texts);
                Assert.Contains("وجود سجل آخر بنفس الرقم الكودي", texts[0]);
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Inventory.Units WHERE UnitID = @p0", id));
            });
        }

        [Fact]
        public void ARecordWithoutItsNameOrParentIsNotSaved()
        {
            Gui.Run(() =>
            {
                // These keys are free, so OpenRecord opens a new record for each case. The empty
                // name and the missing parent are what each save must refuse.
                int branch = Erp.NextId("Branches.Branches", "BranchID");
                int store = Erp.NextId("Inventory.Stores", "StoreID");
                int subGroup = Erp.NextId("Inventory.ItemsSubGroups", "SubGroupID");
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    foreach (var record in new[] { Tuple.Create("btnBranches_Click", branch, ""), Tuple.Create("btnStores_Click", store, "مخزن بلا فرع"), Tuple.Create("btnSubGroubs_Click", subGroup, "فرعية بلا مجموعة") })
                    {
                        var form = Gui.Open<Form>(main, record.Item1);
                        OpenRecord(form, record.Item2);
                        Gui.Get<Control>(form, "txtArabicName").Text = record.Item3;
                        Key(form, Keys.F2);
                        Assert.True(Gui.Get<Button>(form, "btnSave").Enabled);
                        Key(form, Keys.Escape);
                        Key(form, Keys.Escape);
                    }
                });
                // Comparing the whole list means each case shows exactly one message, in this
                // order, and the Escape presses show none.
                Assert.Equal(new[] { "عفواً ... يُرجى كتابة اسم الفرع.", "عفواً ... يُرجى تحديد الفرع التابع له هذا المخزن.", "عفواً ... يُرجى تحديد المجموعة التابع لها هذا الفرع." }, texts);
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Branches.Branches WHERE BranchID = @p0", branch));
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Inventory.Stores WHERE StoreID = @p0", store));
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Inventory.ItemsSubGroups WHERE SubGroupID = @p0", subGroup));
            });
        }

        [Fact]
        public void ARecordHeldByAnotherStationIsNotOpened()
        {
            Gui.Run(() =>
            {
                int bank = Erp.NewRow("Financial.Banks", "BankID", "BankArabicName", "بنك محجوز");
                // The lock row matches this program's SystemName but names another station.
                // FormValue is stored as text, as in the check of the lock row the first test
                // makes.
                Erp.Scalar("INSERT INTO dbo.NetworkProtector (FormName, FormValue, SystemName, StationName) VALUES (N'frmBanks', @p0, @p1, N'BANK-PC')", bank.ToString(), clsMain.SystemName);
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<Form>(main, "btnBanks_Click");
                    OpenRecord(form, bank);
                    // The held record is not loaded: Save stays off, the name stays empty, the one
                    // message names the other station, and its lock row is left as it was.
                    Assert.False(Gui.Get<Button>(form, "btnSave").Enabled);
                    Assert.Equal("", Gui.Get<Control>(form, "txtArabicName").Text);
                });
                Assert.Single(texts);
                Assert.Contains("BANK-PC", texts[0]);
                Assert.Equal("BANK-PC", Erp.Scalar("SELECT StationName FROM dbo.NetworkProtector WHERE FormName = N'frmBanks' AND FormValue = @p0", bank.ToString()));
            });
        }

        [Fact]
        public void TheSearchReturnsTheChosenIdIntoTheIdBox()
        {
            Gui.Run(() =>
            {
                int colour = Erp.NewRow("Inventory.ItemsColors", "ColorID", "ColorArabicName", "لون البحث الفيروزي");
                string found = null;
                Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<Form>(main, "btnColors_Click");
                    // The timer must be running before F1, since the search dialog is presumably
                    // shown modally and Key returns only after the dialog closes. Disposing it
                    // afterwards stops it.
                    using (Gui.WhenShown<frmSearch>(search =>
                    {
                        // The search word is a part of the seeded name that none of the other
                        // names in these tests contain.
                        Gui.Get<Control>(search, "txtSearch").Text = "الفيروزي";
                        Gui.Get<Button>(search, "btnOkay").PerformClick();
                    }))
                        Key(form, Keys.F1, "txtSerial");
                    found = Gui.Get<Control>(form, "txtSerial").Text;
                });
                Assert.Equal(colour.ToString(), found);
            });
        }
    }
}
