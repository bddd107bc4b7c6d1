/*
 * UI tests for the inventory voucher forms: they open each form from the main MDI window, fill it
 * through its boxes, keys and buttons, and check the resulting database rows and balances. Each
 * test builds fresh stores, units, items and an opening balance through Stock, so tests never
 * share data rows. Each test runs through Run, which collects every message box text into a list
 * that the test asserts on. F2 is the save key and F6 the delete key. The helpers try a second
 * control name when a form lacks the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>
    /// The store movements of the stores tab (store transfer, settlement, damaged goods, stock count) and the item query,
    /// opened from the ribbon and driven through their own boxes, keys and buttons.
    /// </summary>
    [Collection("erp")]
    public class StoreMovementTests
    {
        /// <summary>
        /// xUnit supplies the fixture of the "erp" collection here, so every test in this class
        /// runs inside that collection.
        /// </summary>
        public StoreMovementTests(Erp erp) { }

        /// <summary>Two stores and two items, each with a piece (1, price 2) and a box of 12 (price 20); the first store holds an opening balance.</summary>
        class Stock
        {
            /// <summary>
            /// Keys of the rows the constructor inserts: the main store, the second store, the
            /// piece unit and the box unit.
            /// </summary>
            public int Store, Other, Piece, Box;
            /// <summary>
            /// Each item gets both units, so a line in boxes moves 12 times its quantity in pieces.
            /// </summary>
            public int[] Items = new int[2];

            /// <summary>
            /// With the default of 100, the opening balance is 100 pieces for the first item and
            /// 100 / 2 = 50 for the second, and every test's numbers start from these.
            /// </summary>
            public Stock(int pieces = 100)
            {
                Store = Erp.NewRow("Inventory.Stores", "StoreID", "StoreArabicName, StoreEnglishName", "مخزن الحركات {0}", "مخزن الحركات {0}");
                Other = Erp.NewRow("Inventory.Stores", "StoreID", "StoreArabicName, StoreEnglishName", "مخزن الحركات {0}", "مخزن الحركات {0}");
                Piece = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName, UnitEnglishName", "قطعة {0}", "Piece");
                Box = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName, UnitEnglishName", "كرتونة {0}", "Box");
                // One opening-balance voucher (type 5, number 1) in the main store, which holds
                // the detail lines inserted below.
                Erp.Scalar("INSERT INTO Inventory.TransHead (TransType, StoreID, TransID, TransDate) VALUES (5, @p0, 1, GETDATE())", Store);
                for (int i = 0; i < Items.Length; i++)
                {
                    Items[i] = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, ItemEnglishName, IsItem", "صنف الحركات {0}", "صنف الحركات {0}", true);
                    // The piece is the base unit, with equivalent quantity 1, price 2 and sort
                    // position 1.
                    Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 1, 2, 1)", Items[i], Piece);
                    Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 12, 20, 2)", Items[i], Box);
                    Erp.Scalar("INSERT INTO Inventory.TransDetail (TransType, StoreID, TransID, Serial, ItemID, UnitID, UnitQty, Qty) VALUES (5, @p0, 1, @p1, @p2, @p3, @p4, @p4)",
                               Store, i + 1, Items[i], Piece, pieces / (i + 1));
                }
            }

            /// <summary>
            /// Sums ItemBalance for one item in one store, giving 0 rather than null when the item
            /// has no rows there.
            /// </summary>
            public decimal Balance(int item, int store)
            {
                return Convert.ToDecimal(Erp.Scalar("SELECT ISNULL(SUM(Balance), 0) FROM Inventory.ItemBalance WHERE ItemID = @p0 AND StoreID = @p1", item, store));
            }
        }

        /// <summary>
        /// Searches nested containers too and returns null when no control has the name, which lets
        /// callers fall back with ?? to a second name.
        /// </summary>
        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>
        /// Raises OnKeyDown directly on the control instead of sending a real key press; raising it
        /// on the form reaches its shortcut keys.
        /// </summary>
        static void Key(Control control, Keys key)
        {
            Gui.Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>
        /// The cast fails when the name is missing or the control is not a Button.
        /// </summary>
        static void Click(Form form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
        }

        /// <summary>
        /// Every voucher form keeps its lines in a grid named "dgv".
        /// </summary>
        static UltraGridView Grid(Form form)
        {
            return (UltraGridView)Find(form, "dgv");
        }

        /// <summary>Chooses the store, takes the number the serial box suggests (or the given one) and opens it with Enter.</summary>
        static int OpenVoucher(Form form, int store, int number = 0)
        {
            ((ComboBox)(Find(form, "cmbStore") ?? Find(form, "cmbFromStore"))).SelectedValue = store;
            // The stock count form names its number box txtDocNo, while the others use txtSerial.
            var serial = Find(form, "txtSerial") ?? Find(form, "txtDocNo");
            // Entering the box makes the form suggest the next number, which is kept when number
            // is 0.
            Gui.Raise(serial, "OnEnter", EventArgs.Empty);
            if (number > 0)
                serial.Text = number.ToString();
            // The number is read back from the box, so the caller learns the suggested value; a
            // non-numeric text throws here.
            number = int.Parse(serial.Text);
            Key(serial, Keys.Return);
            // Pending window messages are handled before the test goes on to inspect the loaded
            // voucher.
            Gui.Pump();
            return number;
        }

        /// <summary>Item, unit, quantity, price and discount (where the form has them), then Enter in the last box of the line.</summary>
        static void Line(Form form, int item, int unit, string qty, string price = null, string discountPercent = null)
        {
            var items = (ComboBox)Find(form, "cmbItems");
            // Setting SelectedValue in code does not raise SelectionChangeCommitted in WinForms,
            // so the next line raises it by hand to run the form's item handler.
            items.SelectedValue = item;
            Gui.Raise(items, "OnSelectionChangeCommitted", EventArgs.Empty);
            ((ComboBox)(Find(form, "CmbUnit") ?? Find(form, "cmbUnit"))).SelectedValue = unit;
            Find(form, "txtUnitQty").Text = qty;
            if (price != null)
                Find(form, "txtPrice").Text = price;
            if (discountPercent != null)
                Find(form, "txtDiscountPercent").Text = discountPercent;
            // Only the damaged-goods form has a discount-value box, so the other forms take the
            // line with Enter in the quantity box.
            Key(Find(form, "txtDiscountVal") ?? Find(form, "txtUnitQty"), Keys.Return);
        }

        /// <summary>
        /// answer is the reply given to every message box; a test that must decline a question
        /// passes DialogResult.No.
        /// </summary>
        static void Run(Action<MDI_MainForm, List<string>> body, DialogResult answer = DialogResult.Yes)
        {
            Gui.Run(() =>
            {
                // Each message box text shown during the body is collected here, in order.
                var texts = new List<string>();
                using (var main = new MDI_MainForm())
                using (Gui.AnswerMessages(texts, answer))
                {
                    main.Show();
                    // Whether the body passes or fails, the finally block cleans up every open
                    // child form.
                    try { body(main, texts); }
                    finally
                    {
                        foreach (var child in main.MdiChildren)
                        {
                            // A child still holding a voucher is cleared before it closes, and
                            // clearing only happens while the button is enabled.
                            var clear = (Button)Find(child, "btnClear");
                            if (clear != null && clear.Enabled)
                                clear.PerformClick();
                            child.Close();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Reads any single integer, such as a key or a quantity, as well as a COUNT(*).
        /// </summary>
        static int Count(string sql, params object[] values)
        {
            return Convert.ToInt32(Erp.Scalar(sql, values));
        }

        [Fact]
        public void ATransferMovesTheStockFromOneStoreToTheOtherAndItsDeletionMovesItBack()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                // The form is opened through the main form's ribbon handler with this name.
                var form = Gui.Open<Form>(main, "btnStoreTransfer_Click");
                int number = OpenVoucher(form, stock.Store);
                ((ComboBox)Find(form, "cmbToStore")).SelectedValue = stock.Other;
                // The 2 boxes here are changed to 1 box below, so the first item moves 12 pieces.
                Line(form, stock.Items[0], stock.Box, "2");
                Line(form, stock.Items[1], stock.Piece, "5");

                // the first line back into the boxes by a click on it, and one box fewer put back
                var grid = Grid(form);
                // Clicking a cell of the first line loads that line back into the entry boxes,
                // which the next two asserts confirm.
                Gui.ClickCell(grid, 2, 0);
                Assert.Equal(stock.Box, ((ComboBox)Find(form, "CmbUnit")).SelectedValue);
                Assert.Equal("2", Find(form, "txtUnitQty").Text);
                Find(form, "txtUnitQty").Text = "1";
                // Enter takes the edited line back into the grid before F2 saves the voucher.
                Key(Find(form, "txtUnitQty"), Keys.Return);
                Key(form, Keys.F2);

                Assert.Empty(texts);
                // Transfers are saved as type 6 under the source store, and IssueStoreID holds the
                // destination store.
                Assert.Equal(stock.Other, Count("SELECT IssueStoreID FROM Inventory.TransHead WHERE TransType = 6 AND StoreID = @p0 AND TransID = @p1", stock.Store, number));
                // 100 − 12 = 88 pieces remain, and the other store gets the 12.
                Assert.Equal(88m, stock.Balance(stock.Items[0], stock.Store));
                Assert.Equal(12m, stock.Balance(stock.Items[0], stock.Other));
                // 50 − 5 = 45 pieces remain, and the other store gets 5.
                Assert.Equal(45m, stock.Balance(stock.Items[1], stock.Store));
                Assert.Equal(5m, stock.Balance(stock.Items[1], stock.Other));

                // The voucher is reopened by its number, which reloads both lines and the
                // destination store.
                OpenVoucher(form, stock.Store, number);
                Assert.Equal(2, Grid(form).Rows.Count);
                Assert.Equal(stock.Other, ((ComboBox)Find(form, "cmbToStore")).SelectedValue);
                Key(form, Keys.F6);
                // The only message is the delete confirmation, answered Yes, and deleting the
                // voucher restores both balances.
                Assert.Single(texts);
                Assert.Equal(100m, stock.Balance(stock.Items[0], stock.Store));
                Assert.Equal(0m, stock.Balance(stock.Items[0], stock.Other));
            });
        }

        [Fact]
        public void ATransferToTheSameStoreOrBeyondTheBalanceIsRefused()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                var form = Gui.Open<Form>(main, "btnStoreTransfer_Click");
                OpenVoucher(form, stock.Store);
                ((ComboBox)Find(form, "cmbToStore")).SelectedValue = stock.Store;
                // This line stays in the grid through both save attempts.
                Line(form, stock.Items[0], stock.Piece, "10");
                Key(form, Keys.F2);
                Assert.Contains("نفس المخزن", texts.Single());

                ((ComboBox)Find(form, "cmbToStore")).SelectedValue = stock.Other;
                // 5 boxes are 60 pieces against a balance of 50, and the refusal text carries the
                // available 50 in brackets.
                Line(form, stock.Items[1], stock.Box, "5");
                Key(form, Keys.F2);
                Assert.Contains("(50)", texts.Last());
                // Neither attempt wrote a transfer head or moved stock.
                Assert.Equal(0, Count("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 6 AND StoreID = @p0", stock.Store));
                Assert.Equal(0m, stock.Balance(stock.Items[1], stock.Other));
            });
        }

        [Fact]
        public void ASettlementOfEachTypeIsSavedAfterItsTypeIsChosenAndDeleted()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                var form = Gui.Open<Form>(main, "btnSettlement_Click");
                var type = (ComboBox)Find(form, "cmb_SettlementType");

                // The first settlement type, left at index 0, saves as type 8 and adds stock: 100
                // + 12 = 112.
                int increase = OpenVoucher(form, stock.Store);
                Line(form, stock.Items[0], stock.Box, "1");
                Key(form, Keys.F2);
                // The type must be chosen before the voucher is opened; index 1 saves as type 9
                // and removes stock: 50 − 3 = 47.
                type.SelectedIndex = 1;
                int deficit = OpenVoucher(form, stock.Store);
                Line(form, stock.Items[1], stock.Piece, "3");
                Key(form, Keys.F2);

                Assert.Empty(texts);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 8 AND StoreID = @p0 AND TransID = @p1", stock.Store, increase));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 9 AND StoreID = @p0 AND TransID = @p1", stock.Store, deficit));
                Assert.Equal(112m, stock.Balance(stock.Items[0], stock.Store));
                Assert.Equal(47m, stock.Balance(stock.Items[1], stock.Store));

                // The deficit voucher is reopened by its number to delete it, which brings the
                // balance back to 50 after the single confirmation message.
                OpenVoucher(form, stock.Store, deficit);
                Assert.Single(Grid(form).Rows.Cast<DataGridViewRow>());
                Key(form, Keys.F6);
                Assert.Single(texts);
                Assert.Equal(50m, stock.Balance(stock.Items[1], stock.Store));
                Assert.Equal(0, Count("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 9 AND StoreID = @p0", stock.Store));
            });
        }

        [Fact]
        public void ADamagedVoucherWithPricesAndDiscountsIsTotalledSavedAndDeleted()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                var form = Gui.Open<Form>(main, "btnDamaged_Click");
                int number = OpenVoucher(form, stock.Store);
                Find(form, "txtResponsible").Text = "أمين المخزن";
                Line(form, stock.Items[0], stock.Piece, "5", "2", "10");
                // This line is 1 box at 20 with no discount, so the lines total 9 + 20 = 29.
                Line(form, stock.Items[1], stock.Box, "1", "20");
                // The 10% voucher discount on 29 gives a net of 26.1, which is saved as TransNet.
                Find(form, "txtTotalDiscOuntPercent").Text = "10";
                Assert.Equal("29", Find(form, "txtTotalPrice").Text);
                Assert.Equal("26.1", Find(form, "txtTotalTransValue").Text);
                Key(form, Keys.F2);

                Assert.Empty(texts);
                Assert.Equal("أمين المخزن", Erp.Scalar("SELECT EmployeeName FROM Inventory.TransHead WHERE TransType = 7 AND StoreID = @p0 AND TransID = @p1", stock.Store, number));
                Assert.Equal(26.1m, Convert.ToDecimal(Erp.Scalar("SELECT TransNet FROM Inventory.TransHead WHERE TransType = 7 AND StoreID = @p0 AND TransID = @p1", stock.Store, number)));
                Assert.Equal(9m, Convert.ToDecimal(Erp.Scalar("SELECT TotalVal FROM Inventory.TransDetail WHERE TransType = 7 AND StoreID = @p0 AND TransID = @p1 AND Serial = 1", stock.Store, number)));
                // The stock goes down by 5 pieces for the first item (95) and by one box of 12 for
                // the second (50 − 12 = 38).
                Assert.Equal(95m, stock.Balance(stock.Items[0], stock.Store));
                Assert.Equal(38m, stock.Balance(stock.Items[1], stock.Store));

                // Deleting the voucher gives back the stock and removes the type 7 head.
                OpenVoucher(form, stock.Store, number);
                Key(form, Keys.F6);
                Assert.Single(texts);
                Assert.Equal(100m, stock.Balance(stock.Items[0], stock.Store));
                Assert.Equal(0, Count("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 7 AND StoreID = @p0", stock.Store));
            });
        }

        [Fact]
        public void ADamagedVoucherNeedsItsResponsiblePersonAndTheStockAndIsSavedAgainOnceReopened()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                var form = Gui.Open<Form>(main, "btnDamaged_Click");
                int number = OpenVoucher(form, stock.Store);
                Line(form, stock.Items[1], stock.Box, "5", "20");
                // Saving without a responsible person is refused with one message.
                Key(form, Keys.F2);
                Assert.Single(texts);
                Find(form, "txtResponsible").Text = "أمين المخزن";
                Key(form, Keys.F2);
                // With the name filled in, the 5 boxes (60 pieces) exceed the balance of 50, so
                // the save is still refused and no head is written.
                Assert.Contains("(50)", texts.Last());
                Assert.Equal(0, Count("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 7 AND StoreID = @p0", stock.Store));

                // After all lines are removed, 4 boxes (48 pieces) fit within the balance.
                Click(form, "btnDeleteAllLines");
                Line(form, stock.Items[1], stock.Box, "4", "20");
                Key(form, Keys.F2);
                // Three messages in all by now.
                Assert.Equal(3, texts.Count);
                // 50 − 48 = 2 pieces remain.
                Assert.Equal(2m, stock.Balance(stock.Items[1], stock.Store));
                // the deleted lines' total went with them
                Assert.Equal(80m, Convert.ToDecimal(Erp.Scalar("SELECT TransTotal FROM Inventory.TransHead WHERE TransType = 7 AND StoreID = @p0 AND TransID = @p1", stock.Store, number)));

                // A reopened voucher is saved again with the quantities it was loaded with.
                OpenVoucher(form, stock.Store, number);
                // The count and the balance stay the same: this save adds no message and leaves
                // the balance at 2.
                Key(form, Keys.F2);
                Assert.Equal(3, texts.Count);
                Assert.Equal(2m, stock.Balance(stock.Items[1], stock.Store));
            });
        }

        [Fact]
        public void AStockCountWithSettlementWritesBothVouchersAndCanThenNoLongerBeChanged()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                var form = Gui.Open<Form>(main, "btnInventory_Click");
                int number = OpenVoucher(form, stock.Store);
                // 8 boxes are 96 pieces counted against 100, a difference of −4; the second line
                // counts 55 against 50, a difference of +5.
                Line(form, stock.Items[0], stock.Box, "8");
                Line(form, stock.Items[1], stock.Piece, "55");
                var grid = Grid(form);
                // Columns 6, 7 and 8 of each grid line hold the counted quantity, the balance and
                // their difference.
                Assert.Equal(new[] { "96", "100", "-4" }, new[] { 6, 7, 8 }.Select(i => grid.Rows[0].Cells[i].Value.ToString()));
                Assert.Equal(new[] { "55", "50", "5" }, new[] { 6, 7, 8 }.Select(i => grid.Rows[1].Cells[i].Value.ToString()));
                ((CheckBox)Find(form, "opt_Settlement")).Checked = true;
                Key(form, Keys.F2);

                Assert.Empty(texts);
                // The count head stores the numbers of both settlement vouchers it wrote.
                int increase = Count("SELECT AdditionTransID FROM Inventory.InvHead WHERE StoreID = @p0 AND DocNo = @p1", stock.Store, number);
                int deficit = Count("SELECT IssueTransID FROM Inventory.InvHead WHERE StoreID = @p0 AND DocNo = @p1", stock.Store, number);
                Assert.Equal(5, Count("SELECT Qty FROM Inventory.TransDetail WHERE TransType = 8 AND StoreID = @p0 AND TransID = @p1 AND ItemID = @p2", stock.Store, increase, stock.Items[1]));
                Assert.Equal(4, Count("SELECT Qty FROM Inventory.TransDetail WHERE TransType = 9 AND StoreID = @p0 AND TransID = @p1 AND ItemID = @p2", stock.Store, deficit, stock.Items[0]));
                // After settlement the balances equal the counted quantities.
                Assert.Equal(96m, stock.Balance(stock.Items[0], stock.Store));
                Assert.Equal(55m, stock.Balance(stock.Items[1], stock.Store));

                OpenVoucher(form, stock.Store, number);
                Assert.Equal(2, grid.Rows.Count);
                // Once settled, both saving and deleting are refused with the same message, and
                // the count head stays.
                Key(form, Keys.F2);
                Key(form, Keys.F6);
                Assert.Equal(2, texts.Count(t => t.Contains("لا يمكن تعديله أو حذفه")));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Inventory.InvHead WHERE StoreID = @p0 AND DocNo = @p1", stock.Store, number));
            });
        }

        [Fact]
        public void AStockCountRefusesARepeatedItemAndKeepsTheConnectionUsableWhenItsDeletionIsDeclined()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                var form = Gui.Open<Form>(main, "btnInventory_Click");
                int number = OpenVoucher(form, stock.Store);
                Line(form, stock.Items[0], stock.Piece, "100");
                // The same item again, even in another unit, is refused with one message and not
                // added, so the grid keeps one line.
                Line(form, stock.Items[0], stock.Box, "1");
                Assert.Contains("مضاف بالجدول", texts.Single());
                Assert.Single(Grid(form).Rows.Cast<DataGridViewRow>());
                Key(form, Keys.F2);

                OpenVoucher(form, stock.Store, number);
                // The delete confirmation is declined by the DialogResult.No passed to Run, so the
                // count survives.
                Key(form, Keys.F6);
                Assert.Equal(2, texts.Count);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Inventory.InvHead WHERE StoreID = @p0 AND DocNo = @p1", stock.Store, number));
                Click(form, "btnClear");
                // After the declined delete, a fresh query for the next count number still runs
                // and returns number + 1.
                Assert.Equal((number + 1).ToString(), new Cls_InvHead { StoreID = stock.Store }.NewSerial());
            }, DialogResult.No);
        }

        [Fact]
        public void UpAndDownMoveEveryCellOfALine()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                foreach (var handler in new[] { "btnDamaged_Click", "btnInventory_Click" })
                {
                    // Only the damaged-goods form takes prices and discounts; the stock count
                    // lines get quantities only.
                    bool prices = handler == "btnDamaged_Click";
                    var form = Gui.Open<Form>(main, handler);
                    OpenVoucher(form, stock.Store);
                    Line(form, stock.Items[0], stock.Piece, "5", prices ? "2" : null, prices ? "10" : null);
                    Line(form, stock.Items[1], stock.Box, "1", prices ? "20" : null);
                    var grid = Grid(form);
                    // Every cell after the first column must move with its line.
                    Func<int, string[]> cells = row => grid.Rows[row].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value.ToString()).ToArray();
                    var first = cells(0);
                    var second = cells(1);

                    // The second line is made current so that Up swaps it with the first.
                    grid.CurrentCell = grid.Rows[1].Cells[2];
                    Click(form, "btnUp");
                    Assert.Equal(second, cells(0));
                    Assert.Equal(first, cells(1));
                    grid.CurrentCell = grid.Rows[0].Cells[2];
                    Click(form, "btnDown");
                    Assert.Equal(first, cells(0));
                    Assert.Equal(second, cells(1));

                    // The voucher is cleared before the form is closed, and the loop then opens
                    // the next form.
                    Click(form, "btnClear");
                    form.Close();
                }
                Assert.Empty(texts);
            });
        }

        [Fact]
        public void TheItemQueryShowsTheBalanceOfTheItemInEachStoreAndUnit()
        {
            Run((main, texts) =>
            {
                var stock = new Stock();
                // A type 6 transfer of 3 boxes (36 pieces) from the main store to the other one,
                // written straight to the tables.
                Erp.Scalar("INSERT INTO Inventory.TransHead (TransType, StoreID, TransID, IssueStoreID) VALUES (6, @p0, 1, @p1)", stock.Store, stock.Other);
                Erp.Scalar("INSERT INTO Inventory.TransDetail (TransType, StoreID, TransID, Serial, ItemID, UnitID, UnitQty, Qty) VALUES (6, @p0, 1, 1, @p1, @p2, 3, 36)", stock.Store, stock.Items[0], stock.Box);

                var form = Gui.Open<Form>(main, "btnItemQuery_Click");
                var items = (ComboBox)Find(form, "cmbItems");
                items.SelectedValue = stock.Items[0];
                // The item query only fills its grid on the committed selection, raised here by
                // hand.
                Gui.Raise(items, "OnSelectionChangeCommitted", EventArgs.Empty);

                var rows = ((DataGridView)Find(form, "dgv")).Rows.Cast<DataGridViewRow>();
                // Column 0 holds the store key, and the values from column 2 on are read as
                // doubles.
                Func<int, double[]> store = id => rows.Single(r => (int)r.Cells[0].Value == id).Cells.Cast<DataGridViewCell>().Skip(2).Select(c => (double)c.Value).ToArray();
                // The main store holds 100 − 36 = 64 pieces, which is 64 / 12 in boxes.
                Assert.Equal(new[] { 64d, 64d, 64d / 12 }, store(stock.Store));
                // The other store holds 36 pieces, which is 3 boxes.
                Assert.Equal(new[] { 36d, 36d, 3d }, store(stock.Other));
                // The total is 64 + 36 = 100 across both stores.
                Assert.Equal("100", Find(form, "txtTotal").Text);
                Assert.Empty(texts);
            });
        }
    }
}
