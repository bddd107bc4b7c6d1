/*
 * Drives the items, raw materials, customers, suppliers and transaction-type screens through the
 * main window as a user would, then checks both the controls and the database rows they leave.
 * Each test runs its whole body on the GUI thread through Gui.Run, seeds codes straight into the
 * database with Erp helpers, and works a screen inside Gui.WithMain, which answers message boxes
 * and returns their texts for the final assertions. The small static helpers wrap the steps these
 * screens share: typing an ID in txtSerial and pressing OK to open a record, F2 to save, F6 to
 * delete, and committing combo picks so the forms' pick handlers run. New IDs come from
 * Erp.NextId, so a test starts from a record not yet in its table.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>Basic data, part 2: items (ordinary and manufactured), raw materials, customers, suppliers and transaction types.</summary>
    [Collection("erp")]
    public class ItemsAndPartnersTests
    {
        /// <summary>
        /// Taking the Erp fixture ties the class to the shared "erp" collection, which xUnit builds
        /// before these tests run; the tests themselves reach the database through static Erp
        /// members.
        /// </summary>
        public ItemsAndPartnersTests(Erp erp) { }

        /// <summary>
        /// Setting Text raises TextChanged only. No key events are sent, so handlers bound to key
        /// presses in the box do not run.
        /// </summary>
        static void Set(Form form, string name, string text)
        {
            Gui.Get<Control>(form, name).Text = text;
        }

        /// <summary>
        /// PerformClick runs the Click handler synchronously. A modal message box it shows is
        /// answered by the timer from Gui.AnswerMessages inside that modal loop. The short pump
        /// afterwards handles what the handler posted, such as focus changes, before the next step
        /// reads the form.
        /// </summary>
        static void Click(Form form, string name)
        {
            Gui.Get<Button>(form, name).PerformClick();
            Gui.Pump(100);
        }

        /// <summary>Chooses a list entry by value and commits it, as a user's pick does.</summary>
        static void Pick(Form form, string name, object value)
        {
            // Setting SelectedValue from code raises SelectedIndexChanged but not
            // SelectionChangeCommitted, which WinForms raises only for a user's change. Raising
            // OnSelectionChangeCommitted by reflection runs the form's handler for a real pick,
            // for example one that fills the sub-group list after a group is chosen.
            var combo = Gui.Get<ComboBox>(form, name);
            combo.SelectedValue = value;
            Gui.Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>
        /// Works like Pick, but by position. It is used for cmbIsItem, where index 0 is the
        /// manufactured kind that EnterProduct checks by its three tabs, and index 1 is an ordinary
        /// item.
        /// </summary>
        static void PickIndex(Form form, string name, int index)
        {
            var combo = Gui.Get<ComboBox>(form, name);
            combo.SelectedIndex = index;
            Gui.Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        static void ShowTab(Form form, string page)
        {
            // The pump lets the tab change be handled before controls on the new page are filled.
            Gui.Get<TabControl>(form, "tabMain").SelectedTab = Gui.Get<TabPage>(form, page);
            Gui.Pump(100);
        }

        /// <summary>
        /// An ID not yet in the table gives an empty record to enter and save, which is how every
        /// test here starts; an existing ID reloads the saved record into the controls.
        /// </summary>
        static void OpenRecord(Form form, object id)
        {
            Set(form, "txtSerial", id.ToString());
            Click(form, "btnOkay");
        }

        static void Key(Form form, Keys key)
        {
            // The key is raised on the form itself, so the form's own KeyDown handling runs (F2
            // saves, F6 deletes) whichever control has focus.
            Gui.Raise(form, "OnKeyDown", new KeyEventArgs(key));
            Gui.Pump(100);
        }

        /// <summary>
        /// InvariantCulture reads the "." that the screens write, and comparing as decimal ignores
        /// scale. For example, a reloaded "10.50" gives 10.50m, which equals 10.5m.
        /// </summary>
        static decimal Number(Form form, string name)
        {
            return decimal.Parse(Gui.Get<Control>(form, name).Text, CultureInfo.InvariantCulture);
        }

        /// <summary>F1 in the ID box: the search window is filtered by <paramref name="text"/> and its first row taken with OK (closed when it lists nothing).</summary>
        static frmSearch SearchWithF1(Form form, string text)
        {
            // The WhenShown timer must run before F1 is raised, because F1 shows frmSearch modally
            // and Raise does not return until it closes. The timer ticks inside that modal loop,
            // finds the visible search form and drives it. Disposing the timer when the using ends
            // stops it. found stays null if no search form ever appeared.
            frmSearch found = null;
            using (Gui.WhenShown<frmSearch>(search =>
            {
                found = search;
                Set(search, "txtSearch", text);
                Gui.Get<Button>(search, "btnOkay").PerformClick();
                // If OK left the window open because it listed nothing, closing it ends the modal
                // loop so that the F1 call returns.
                if (search.Visible) search.Close();
            }))
                Gui.Raise(Gui.Get<Control>(form, "txtSerial"), "OnKeyDown", new KeyEventArgs(Keys.F1));
            return found;
        }

        /// <summary>A group with a sub-group, and two units.</summary>
        static void NewCodes(out int group, out int subGroup, out int piece, out int box)
        {
            // The sub-group row is inserted with the new group's ID, the pairing that EnterItem
            // later picks in cmbGroup and cmbSubGroup.
            group = Erp.NewRow("Inventory.ItemsGroups", "GroupID", "GroupArabicName", "مجموعة الأصناف {0}");
            subGroup = Erp.NewRow("Inventory.ItemsSubGroups", "SubGroupID", "SubGroupArabicName, GroupID", "فرعية الأصناف", group);
            piece = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName", "قطعة {0}");
            box = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName", "علبة {0}");
        }

        /// <summary>A raw material item (3 a piece) and a production stage costing 2, for the bill of materials of a manufactured item.</summary>
        static void NewParts(int piece, out int material, out int stage)
        {
            // The material is an Items row with IsItem false and a single unit row: the piece,
            // equivalent 1, price 3, SortID 1. With the stage cost of 2 below, a product of 2
            // pieces costs 2 × 3 + 2 = 8, the threshold the cost-check test works around.
            material = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, IsItem", "خشب الأصناف", false);
            Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 1, 3, 1)", material, piece);
            stage = Erp.NewRow("Production.ProductionStages", "StageID", "StageArabicName, StageCost", "تجميع الأصناف", 2m);
        }

        /// <summary>Enters a manufactured item of 2 pieces of the material and the stage (cost 8) at a retail price, and saves it.</summary>
        static void EnterProduct(frmItems form, int id, int group, int piece, int material, int stage, string price)
        {
            OpenRecord(form, id);
            Set(form, "txtArabicName", "كرسي " + id);
            // Index 0 is the manufactured kind. The page count of 3 confirms that the materials
            // and stages tabs came with it.
            PickIndex(form, "cmbIsItem", 0);
            Assert.Equal(3, Gui.Get<TabControl>(form, "tabMain").TabPages.Count);
            Pick(form, "cmbGroup", group);
            Gui.Get<ComboBox>(form, "cmbRetailUnit").SelectedValue = piece;
            Set(form, "txtRetailPrice", price);
            ShowTab(form, "tabPage2");
            Pick(form, "cmbMaterials", material);
            Gui.Get<ComboBox>(form, "cmbUnits").SelectedValue = piece;
            // Quantity 2 of a piece at 3 prices this line at 6. btnAdd_1 adds it to the material
            // grid, and btnClear_1 empties the entry boxes before the stage tab is used.
            Set(form, "txt_Quantity", "2");
            Click(form, "btnAdd_1");
            Click(form, "btnClear_1");
            ShowTab(form, "tabPage3");
            Gui.Get<ComboBox>(form, "cmbStages").SelectedValue = stage;
            Click(form, "btnAddStages");
            ShowTab(form, "tabPage1");
            // The tests return to the first page before F2. The save compares txtRetailPrice with
            // the material-and-stage cost of 8.
            Key(form, Keys.F2);
        }

        /// <summary>Enters an ordinary item with its retail unit and one wholesale unit (slot 1 or 2), and saves it.</summary>
        static void EnterItem(frmItems form, int id, string name, int group, int subGroup, int piece, string price, int box, int slot, string quantity, string boxPrice)
        {
            OpenRecord(form, id);
            Set(form, "txtArabicName", name);
            // Index 1 is an ordinary item, which has no material or stage lines.
            PickIndex(form, "cmbIsItem", 1);
            Pick(form, "cmbGroup", group);
            Pick(form, "cmbSubGroup", subGroup);
            Gui.Get<ComboBox>(form, "cmbRetailUnit").SelectedValue = piece;
            Set(form, "txtRetailPrice", price);
            // slot picks the control pair by suffix, for example cmbWholesaleUnit_2 and
            // txtWholesaleQuantity_2 when slot is 2, so a test can fill the second wholesale unit
            // while leaving the first empty.
            Gui.Get<ComboBox>(form, "cmbWholesaleUnit_" + slot).SelectedValue = box;
            Set(form, "txtWholesaleQuantity_" + slot, quantity);
            Set(form, "txtWholesalePrice_" + slot, boxPrice);
            Key(form, Keys.F2);
        }

        [Fact]
        public void AnItemIsSavedWithItsUnitsAndReloaded()
        {
            Gui.Run(() =>
            {
                NewCodes(out int group, out int subGroup, out int piece, out int box);
                int id = Erp.NextId("Inventory.Items", "ItemID"), other = id + 1;
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var form = Gui.Open<frmItems>(main, "btnItems_Click");
                    // Before any record is opened the screen is in head mode, with Save disabled
                    // and OK enabled.
                    Assert.False(Gui.Get<Button>(form, "btnSave").Enabled);
                    EnterItem(form, id, "صنف بالوحدات", group, subGroup, piece, "10.5", box, 1, "12", "120");
                    // OK enabled again means the save finished and the screen went back to head
                    // mode.
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);

                    OpenRecord(form, id);
                    Assert.Equal("صنف بالوحدات", Gui.Get<Control>(form, "txtArabicName").Text);
                    Assert.Equal(1, Gui.Get<ComboBox>(form, "cmbIsItem").SelectedIndex);
                    Assert.Equal(group, Gui.Get<ComboBox>(form, "cmbGroup").SelectedValue);
                    Assert.Equal(subGroup, Gui.Get<ComboBox>(form, "cmbSubGroup").SelectedValue);
                    Assert.Equal(piece, Gui.Get<ComboBox>(form, "cmbRetailUnit").SelectedValue);
                    Assert.Equal(10.5m, Number(form, "txtRetailPrice"));
                    Assert.Equal(box, Gui.Get<ComboBox>(form, "cmbWholesaleUnit_1").SelectedValue);
                    Assert.Equal(12m, Number(form, "txtWholesaleQuantity_1"));
                    // The reloaded quantities and prices ("1.0000", "10.50") are saved again as they are.
                    Set(form, "txtWholesalePrice_1", "119.75");
                    // The changed wholesale price is saved over the existing record, and 342 reads
                    // 119.75 back from its row.
                    Key(form, Keys.F2);
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);

                    // wholesale unit 2 without wholesale unit 1
                    EnterItem(form, other, "صنف بالوحدة 2", group, subGroup, piece, "10", box, 2, "12", "100");
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                });
                // No message box appeared at any step, so every save was accepted.
                Assert.Empty(texts);
                // Retail plus the slot-2 wholesale unit make two unit rows, even with slot 1 left
                // empty.
                Assert.Equal(2, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Inventory.ItemsUnit WHERE ItemID = @p0", other)));
                Assert.Equal(2, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Inventory.ItemsUnit WHERE ItemID = @p0", id)));
                // SortID 2 holds the first wholesale unit, after the retail unit at SortID 1.
                Assert.Equal(119.75m, Convert.ToDecimal(Erp.Scalar("SELECT UnitPrice FROM Inventory.ItemsUnit WHERE ItemID = @p0 AND SortID = 2", id)));
                Assert.Equal(subGroup, Convert.ToInt32(Erp.Scalar("SELECT ItemSubGroup FROM Inventory.Items WHERE ItemID = @p0", id)));
            });
        }

        [Fact]
        public void AManufacturedItemIsSavedWithAMaterialLineAndAStage()
        {
            Gui.Run(() =>
            {
                NewCodes(out int group, out _, out int piece, out _);
                NewParts(piece, out int material, out int stage);
                int id = Erp.NextId("Inventory.Items", "ItemID");
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var form = Gui.Open<frmItems>(main, "btnItems_Click");
                    EnterProduct(form, id, group, piece, material, stage, "20");
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                    // After the save, the form is cleared and its material grid is empty until the
                    // record is reopened.
                    Assert.Equal(0, Gui.Get<DataGridView>(form, "dgv").Rows.Count);

                    OpenRecord(form, id);
                    Assert.Equal(0, Gui.Get<ComboBox>(form, "cmbIsItem").SelectedIndex);
                    Assert.Equal(3, Gui.Get<TabControl>(form, "tabMain").TabPages.Count);
                    // The one material line keeps the material's ID as text in its first cell and
                    // the quantity as text in its fifth cell, so both are compared as strings or
                    // parsed.
                    var line = Gui.Get<DataGridView>(form, "dgv").Rows.Cast<DataGridViewRow>().Single();
                    Assert.Equal(material.ToString(), line.Cells[0].Value);
                    Assert.Equal(2m, decimal.Parse((string)line.Cells[4].Value, CultureInfo.InvariantCulture));
                    Assert.Equal(stage.ToString(), Gui.Get<DataGridView>(form, "dgvStages").Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
                });
                Assert.Empty(texts);
                // Index 0 of cmbIsItem is stored as IsItem true. The material from NewParts was
                // inserted with false.
                Assert.True(Convert.ToBoolean(Erp.Scalar("SELECT IsItem FROM Inventory.Items WHERE ItemID = @p0", id)));
                // The material table keys its owner by ItemsID, while the unit and stage tables
                // use ItemID.
                Assert.Equal(material, Convert.ToInt32(Erp.Scalar("SELECT MaterialID FROM Inventory.ItemsMaterials WHERE ItemsID = @p0 AND SortID = 1", id)));
                Assert.Equal(stage, Convert.ToInt32(Erp.Scalar("SELECT StageID FROM Inventory.ItemsStages WHERE ItemID = @p0 AND SortID = 1", id)));
            });
        }

        [Fact]
        public void TheCostCheckRefusesARetailPriceNotAboveTheMaterialAndStageCost()
        {
            Gui.Run(() =>
            {
                NewCodes(out int group, out _, out int piece, out _);
                NewParts(piece, out int material, out int stage);
                int id = Erp.NextId("Inventory.Items", "ItemID");
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var form = Gui.Open<frmItems>(main, "btnItems_Click");
                    // A price of 8 equals the cost 2 × 3 + 2 = 8. The save is refused with a
                    // message answered OK, so Save stays enabled and the record stays open.
                    EnterProduct(form, id, group, piece, material, stage, "8");
                    Assert.True(Gui.Get<Button>(form, "btnSave").Enabled);
                    Set(form, "txtRetailPrice", "8.5");
                    // At 8.5 the price is above the cost of 8, so the save goes through and OK is
                    // enabled again.
                    Key(form, Keys.F2);
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);

                    // Reloaded, the material line is priced from its unit again, not by its order.
                    OpenRecord(form, id);
                    Set(form, "txtRetailPrice", "7.5");
                    Key(form, Keys.F2);
                    // A reloaded price of 7.5 is below the cost of 8, so the save is refused and
                    // the record stays in edit mode.
                    Assert.True(Gui.Get<Button>(form, "btnSave").Enabled);
                });
                // Two refusals, at 8 and at 7.5, give the two messages. Both carry the cost-check
                // text. The stored price is the accepted 8.5.
                Assert.Equal(2, texts.Count);
                Assert.All(texts, text => Assert.Contains("مجموع اسعار المواد الخام والمراحل", text));
                Assert.Equal(8.5m, Convert.ToDecimal(Erp.Scalar("SELECT UnitPrice FROM Inventory.ItemsUnit WHERE ItemID = @p0", id)));
            });
        }

        [Fact]
        public void DeletingAnItemRemovesItWithItsUnitsMaterialsAndStagesAndF1FindsIt()
        {
            Gui.Run(() =>
            {
                NewCodes(out int group, out _, out int piece, out _);
                NewParts(piece, out int material, out int stage);
                int id = Erp.NextId("Inventory.Items", "ItemID");
                frmSearch search = null;
                // Yes answers the delete confirmation that F6 raises.
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<frmItems>(main, "btnItems_Click");
                    EnterProduct(form, id, group, piece, material, stage, "20");
                    search = SearchWithF1(form, "كرسي " + id);
                    // Taking the first search row with OK writes its ID back into txtSerial. OK on
                    // the form then opens that record.
                    Assert.Equal(id.ToString(), Gui.Get<Control>(form, "txtSerial").Text);
                    Click(form, "btnOkay");
                    Key(form, Keys.F6);
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                });
                Assert.Equal("Inventory.Items", search.TableName);
                // Exactly one message box appears, answered Yes, and the F6 delete then goes
                // through.
                Assert.Single(texts);
                // Each string completes a "SELECT COUNT(*) FROM table WHERE key = @p0" query. The
                // material table uses ItemsID as its key.
                foreach (var table in new[] { "Inventory.Items WHERE ItemID", "Inventory.ItemsUnit WHERE ItemID", "Inventory.ItemsMaterials WHERE ItemsID", "Inventory.ItemsStages WHERE ItemID" })
                    Assert.Equal(0, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM " + table + " = @p0", id)));
                // The raw material is itself an Items row. Deleting the product removes only its
                // own material lines, not the material row.
                Assert.Equal(1, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Inventory.Items WHERE ItemID = @p0", material)));
            });
        }

        [Fact]
        public void ARawMaterialIsSavedWithItsUnitsFoundWithF1AndDeleted()
        {
            Gui.Run(() =>
            {
                NewCodes(out int group, out int subGroup, out int piece, out int box);
                int id = Erp.NextId("Production.RawMaterials", "MaterialID");
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<frmMaterials>(main, "btnMaterials_Click");
                    // As on the items screen, Save is disabled until a record is opened.
                    Assert.False(Gui.Get<Button>(form, "btnSave").Enabled);
                    OpenRecord(form, id);
                    Set(form, "txtArabicName", "مادة خام " + id);
                    Pick(form, "cmbGroup", group);
                    Pick(form, "cmbSubGroup", subGroup);
                    Gui.Get<ComboBox>(form, "cmbRetailUnit").SelectedValue = piece;
                    Set(form, "txtRetailQuantity", "1");
                    Set(form, "txtRetailPrice", "2.5");
                    Gui.Get<ComboBox>(form, "cmbWholesaleUnit_1").SelectedValue = box;
                    Set(form, "txtWholesaleQuantity_1", "10");
                    Set(form, "txtWholesalePrice_1", "24");
                    Key(form, Keys.F2);
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                    // The retail and wholesale units give two rows, read while the screen is still
                    // open.
                    Assert.Equal(2, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Production.RawMaterialUnits WHERE MaterialID = @p0", id)));

                    var search = SearchWithF1(form, "مادة خام " + id);
                    Assert.Equal("Production.RawMaterials", search.TableName);
                    Assert.Equal(id.ToString(), Gui.Get<Control>(form, "txtSerial").Text);
                    Click(form, "btnOkay");
                    Assert.Equal(group, Gui.Get<ComboBox>(form, "cmbGroup").SelectedValue);
                    Assert.Equal(subGroup, Gui.Get<ComboBox>(form, "cmbSubGroup").SelectedValue);
                    Assert.Equal(2.5m, Number(form, "txtRetailPrice"));
                    Assert.Equal(10m, Number(form, "txtWholesaleQuantity_1"));
                    // A reload followed by a save keeps the wholesale price of 24 at SortID 2.
                    Key(form, Keys.F2);
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                    Assert.Equal(24m, Convert.ToDecimal(Erp.Scalar("SELECT UnitPrice FROM Production.RawMaterialUnits WHERE MaterialID = @p0 AND SortID = 2", id)));

                    // the next material, without wholesale units, keeps none of this one's
                    OpenRecord(form, id + 1);
                    Set(form, "txtArabicName", "مادة خام " + (id + 1));
                    Pick(form, "cmbGroup", group);
                    Pick(form, "cmbSubGroup", subGroup);
                    Gui.Get<ComboBox>(form, "cmbRetailUnit").SelectedValue = piece;
                    Set(form, "txtRetailQuantity", "1");
                    Set(form, "txtRetailPrice", "3");
                    Key(form, Keys.F2);
                    // Only the retail unit row is written for the second material, so the
                    // wholesale controls were cleared between the two records.
                    Assert.Equal(1, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Production.RawMaterialUnits WHERE MaterialID = @p0", id + 1)));

                    OpenRecord(form, id);
                    Key(form, Keys.F6);
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                });
                // Only the F6 confirmation was shown, and it was answered Yes.
                Assert.Single(texts);
                Assert.Equal(0, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Production.RawMaterials WHERE MaterialID = @p0", id)));
                Assert.Equal(0, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Production.RawMaterialUnits WHERE MaterialID = @p0", id)));
            });
        }

        /// <summary>Saves a customer or supplier, finds it with F1, opens it from the grid and deletes it.</summary>
        static void SavePartner<T>(string handler, string table, string key) where T : Form
        {
            int id = Erp.NextId(table, key);
            // The name carries the key column and ID, so the F1 search for it finds this partner's
            // row.
            string name = "شريك " + key + " " + id;
            var texts = Gui.WithMain(DialogResult.Yes, main =>
            {
                var form = Gui.Open<T>(main, handler);
                OpenRecord(form, id);
                Set(form, "txtArabicName", name);
                Set(form, "txtPhone", "0123");
                Set(form, "txtNotes", "ملاحظة");
                Key(form, Keys.F2);
                Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                // The phone is read back as the string "0123", leading zero and all, so it is
                // stored as text.
                Assert.Equal("0123", Erp.Scalar("SELECT Phone FROM " + table + " WHERE " + key + " = @p0", id));
                // The screen's grid lists the saved partner by its ID in the first cell right
                // after the save.
                Assert.Contains(Gui.Get<DataGridView>(form, "dgv").Rows.Cast<DataGridViewRow>(), row => row.Cells[0].Value.ToString() == id.ToString());

                Assert.Equal(table, SearchWithF1(form, name).TableName);
                Assert.Equal(id.ToString(), Gui.Get<Control>(form, "txtSerial").Text);
                Click(form, "btnOkay");
                Assert.Equal("ملاحظة", Gui.Get<Control>(form, "txtNotes").Text);
                Key(form, Keys.F6);
                Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
            });
            // The only message is the delete confirmation, and the row count of 0 shows it was
            // accepted.
            Assert.Single(texts);
            Assert.Equal(0, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + key + " = @p0", id)));
        }

        [Fact]
        public void ACustomerAndASupplierAreSavedFoundAndDeleted()
        {
            Gui.Run(() =>
            {
                // Both partners run on the one GUI thread in this test, each with its own main
                // window, which WithMain creates and disposes.
                SavePartner<frmCustomers>("btnCustomers_Click", "Inventory.Customers", "CustomerID");
                SavePartner<frmSuppliers>("btnSuppliers_Click", "Inventory.Suppliers", "SupplierID");
            });
        }

        [Fact]
        public void ATransactionTypeOpensFromItsRibbonButtonAndIsSaved()
        {
            Gui.Run(() =>
            {
                int id = Erp.NextId("Inventory.TransTypes", "TransTypeID");
                // transTypes is a static non-public field of MDI_MainForm, read by reflection to
                // see which transaction-type form the main window holds.
                var field = typeof(MDI_MainForm).GetField("transTypes", BindingFlags.Static | BindingFlags.NonPublic);
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var form = Gui.Open<frmTransTypes>(main, "btnTransTypes_Click");
                    // The ribbon handler stores the form it opened in transTypes.
                    Assert.Same(form, field.GetValue(null));
                    OpenRecord(form, id);
                    Set(form, "txtArabicName", "هدايا");
                    // SelectedIndex is set without a commit event; the save reads the index
                    // itself.
                    Gui.Get<ComboBox>(form, "cmbStockEffect").SelectedIndex = 1;
                    Key(form, Keys.F2);
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                    OpenRecord(form, id);
                    Assert.Equal(1, Gui.Get<ComboBox>(form, "cmbStockEffect").SelectedIndex);
                });
                Assert.Empty(texts);
                // After WithMain closes every child, transTypes is null again.
                Assert.Null(field.GetValue(null));
                // Index 1 of cmbStockEffect is stored as StockEffect -1, and 546 shows the reload
                // maps -1 back to index 1.
                Assert.Equal(-1, Convert.ToInt32(Erp.Scalar("SELECT StockEffect FROM Inventory.TransTypes WHERE TransTypeID = @p0", id)));
            });
        }
    }
}
