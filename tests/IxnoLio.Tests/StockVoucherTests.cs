/*
 * The tests drive each stock voucher form of the main MDI window the way a user would. A ribbon
 * handler name opens the form, the store combo and serial box open a voucher, the line boxes take
 * item, unit, quantity and price, and F2 saves. Each test first builds its own Stock rows, so
 * numbering and balances start from a store with no vouchers. Run wraps every body in a new main
 * form whose message boxes are answered and captured, then clears and closes every child on the
 * way out. Checks read back the grid, the total boxes, the captured message texts and the
 * Inventory tables directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>
    /// The stock vouchers of the stores tab (opening balance, addition, returned addition, issue, returned issue), opened
    /// from the ribbon and filled, saved and reopened through their own boxes, keys and buttons.
    /// </summary>
    [Collection("erp")]
    public class StockVoucherTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit set up the shared "erp" collection fixture before these
        /// tests run; the tests themselves reach the database through static Erp members.
        /// </summary>
        public StockVoucherTests(Erp erp) { }

        /// <summary>A store, a supplier, a customer and two items, each with a piece (1) and a box of 12, priced 10 a piece.</summary>
        class Stock
        {
            /// <summary>
            /// These hold the ids that Erp.NewRow returns for the rows it inserts.
            /// </summary>
            public int Store, Supplier, Customer, Piece, Box;
            public int[] Items = new int[2];

            public Stock()
            {
                // Every Stock makes its own store, supplier and customer. That is why a test can
                // expect its first voucher to take number 1.
                Store = Erp.NewRow("Inventory.Stores", "StoreID", "StoreArabicName, StoreEnglishName", "مخزن الأذونات {0}", "مخزن الأذونات {0}");
                Supplier = Erp.NewRow("Inventory.Suppliers", "SupplierID", "SupplierArabicName, SupplierEnglishName", "مورد الأذونات {0}", "مورد الأذونات {0}");
                Customer = Erp.NewRow("Inventory.Customers", "CustomerID", "CustomerArabicName, CustomerEnglishName", "عميل الأذونات {0}", "عميل الأذونات {0}");
                // Piece and Box become the two units of both items, attached through
                // Inventory.ItemsUnit below.
                Piece = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName, UnitEnglishName", "قطعة {0}", "Piece");
                Box = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName, UnitEnglishName", "كرتونة {0}", "Box");
                for (int i = 0; i < Items.Length; i++)
                {
                    // ItemCost starts at 0. The average cost test depends on the first addition
                    // alone setting it.
                    Items[i] = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, ItemEnglishName, ItemCost, IsItem", "صنف الأذونات {0}", "صنف الأذونات {0}", 0m, true);
                    // A piece counts as 1 and a box as 12. So 2 boxes move 24 pieces of balance.
                    // Both units are priced at 10.
                    Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 1, 10, 1)", Items[i], Piece);
                    Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 12, 10, 2)", Items[i], Box);
                }
            }

            /// <summary>
            /// This sums the item's rows in Inventory.ItemBalance for this store only. ISNULL turns
            /// "no rows yet" into 0 instead of null.
            /// </summary>
            public decimal Balance(int item)
            {
                return Convert.ToDecimal(Erp.Scalar("SELECT ISNULL(SUM(Balance), 0) FROM Inventory.ItemBalance WHERE ItemID = @p0 AND StoreID = @p1", item, Store));
            }
        }

        /// <summary>
        /// The search goes into nested containers and yields null when no control has the name.
        /// Line and Party use that null to fall back between forms that name their boxes
        /// differently.
        /// </summary>
        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>
        /// A KeyEventArgs is passed to the control's OnKeyDown through Gui.Raise, the way a key
        /// press would reach it.
        /// </summary>
        static void Key(Control control, Keys key)
        {
            Gui.Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Chooses the store, takes the number the serial box suggests (or the given one) and opens it with Enter.</summary>
        static int OpenVoucher(Form form, int store, int number = 0)
        {
            ((ComboBox)Find(form, "cmbStore")).SelectedValue = store;
            // The store is set before the box is entered, because the number suggested there
            // depends on the chosen store.
            var serial = Find(form, "txtSerial");
            // Entering the box is what puts the suggested number into it.
            Gui.Raise(serial, "OnEnter", EventArgs.Empty);
            if (number > 0)
                serial.Text = number.ToString();
            // The value read here is the number passed in when one was given, and otherwise the
            // suggested one.
            number = int.Parse(serial.Text);
            Key(serial, Keys.Return);
            // Pumping lets queued messages run, so a reopened voucher's lines are in the grid
            // before the caller counts them.
            Gui.Pump();
            return number;
        }

        /// <summary>Item, unit, quantity and price (where the form has one), then Enter in the last box of the line.</summary>
        static void Line(Form form, int item, int unit, string qty, string price = "10", string discount = null)
        {
            // The combo is the one the form uses for items on every voucher type.
            var items = (ComboBox)Find(form, "cmbItems");
            items.SelectedValue = item;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted. The event is
            // raised by hand so the form reacts as it would to a user's pick before the unit is
            // chosen.
            Gui.Raise(items, "OnSelectionChangeCommitted", EventArgs.Empty);
            ((ComboBox)(Find(form, "cmbUnits") ?? Find(form, "CmbUnit"))).SelectedValue = unit;
            // The quantity is given in the chosen unit. For example, "2" with Box means 24 pieces.
            Find(form, "txtUnitQty").Text = qty;
            // The price box has a different name on some forms. Where a form has no price box at
            // all, the price is ignored.
            var priceBox = Find(form, "txtUnitPrice") ?? Find(form, "txtPrice");
            if (priceBox != null)
                priceBox.Text = price;
            // Enter goes to the last box of the line: the discount box where there is one, and
            // otherwise the quantity box. Pressing it there adds the line to the grid.
            var last = Find(form, "txtDiscountValue") ?? Find(form, "txtDiscountVal") ?? Find(form, "txtUnitQty");
            if (discount != null)
                last.Text = discount;
            Key(last, Keys.Return);
        }

        static void Party(Form form, Stock stock)
        {
            // Whichever of the supplier or customer box the form has is filled. A form with
            // neither gets no party.
            var box = Find(form, "txtSupplierId") ?? Find(form, "txtCustId");
            if (box == null)
                return;
            box.Text = (box.Name == "txtSupplierId" ? stock.Supplier : stock.Customer).ToString();
            // Leaving the box is raised so the form takes up the typed id as it would after a user
            // tabs away.
            Gui.Raise(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Every voucher form keeps its lines in a grid named "dgv".
        /// </summary>
        static UltraGridView Grid(Form form)
        {
            return (UltraGridView)Find(form, "dgv");
        }

        static void Run(Action<MDI_MainForm, List<string>> body, DialogResult answer = DialogResult.OK)
        {
            // The whole body runs inside Gui.Run, and the main form is created and disposed within
            // it.
            Gui.Run(() =>
            {
                // Each message shown during the body has its text added here and is answered with
                // the given answer. Tests assert on these texts.
                var texts = new List<string>();
                using (var main = new MDI_MainForm())
                using (Gui.AnswerMessages(texts, answer))
                {
                    main.Show();
                    // The finally block runs even when an assertion fails. This keeps one failed
                    // test from leaving open vouchers behind.
                    try { body(main, texts); }
                    finally
                    {
                        // Every child is expected to have a btnClear. It is clicked only while
                        // enabled, and the child is then closed.
                        foreach (var child in main.MdiChildren)
                        {
                            var clear = (Button)Find(child, "btnClear");
                            if (clear.Enabled)
                                clear.PerformClick();
                            child.Close();
                        }
                    }
                }
            });
        }

        /// <summary>Saves an opening balance of the given pieces of each item, so that stock can be taken out.</summary>
        static void OpeningBalance(MDI_MainForm main, Stock stock, string pieces)
        {
            // The opening balance takes the store's first suggested number. A second opening
            // balance in the same store therefore gets number 2.
            var form = Gui.Open<Form>(main, "btnOpenBalance_Click");
            OpenVoucher(form, stock.Store);
            // Each item gets one line of the given number of pieces. F2 then saves, and the form
            // is closed so the test can open its own voucher form.
            foreach (int item in stock.Items)
                Line(form, item, stock.Piece, pieces);
            Key(form, Keys.F2);
            form.Close();
        }

        /// <summary>
        /// The numbers are read straight from Inventory.TransHead in TransID order and kept as
        /// strings. This lets them be compared in order with the search list's first column.
        /// </summary>
        static List<string> Numbers(int store, int transType)
        {
            var numbers = new List<string>();
            using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT TransID FROM Inventory.TransHead WHERE StoreID = @p0 AND TransType = @p1 ORDER BY TransID", clsMain.CN))
            {
                cmd.Parameters.AddWithValue("@p0", store);
                cmd.Parameters.AddWithValue("@p1", transType);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        numbers.Add(reader[0].ToString());
            }
            return numbers;
        }

        [Fact]
        public void AnAdditionOpensWithTheMainStoreOfANewDatabaseChosen()
        {
            Run((main, texts) =>
            {
                // In a new database, the store chosen at opening is the one with id 1.
                var store = (ComboBox)Find(Gui.Open<Form>(main, "btnAddition_Click"), "cmbStore");
                Assert.Equal(1, Convert.ToInt32(store.SelectedValue));
                Assert.Equal("المخزن الرئيسي", store.Text);
                // No message may appear when the form opens.
                Assert.Empty(texts);
            });
        }

        [Theory]
        [InlineData("btnOpenBalance_Click", 5)]
        [InlineData("btnAddition_Click", 1)]
        [InlineData("btnReturnedAddition_Click", 3)]
        [InlineData("btnIssue_Click", 2)]
        [InlineData("btnReturnedIssue_Click", 4)]
        public void AVoucherWithTwoLinesIsSavedAndReopened(string handler, int transType)
        {
            // The theory runs once per voucher type. The second value is the TransType the form
            // stores.
            var stock = new Stock();
            Run((main, texts) =>
            {
                OpeningBalance(main, stock, "100");
                var form = Gui.Open<Form>(main, handler);
                int number = OpenVoucher(form, stock.Store);
                // The opening balance just saved holds number 1, so type 5 expects 2. Every other
                // type expects its own first number, 1.
                Assert.Equal(transType == 5 ? 2 : 1, number);
                Party(form, stock);
                // The first line is 3 pieces at 12, which is 36.
                Line(form, stock.Items[0], stock.Piece, "3", "12");
                // The second line is 2 boxes at 15, which is 30. The voucher total is 36 + 30 =
                // 66.
                Line(form, stock.Items[1], stock.Box, "2", "15");
                Key(form, Keys.F2);
                Assert.Empty(texts);
                // A successful save empties the grid.
                Assert.Equal(0, Grid(form).Rows.Count);

                // Typing the saved number and pressing Enter reloads the voucher.
                OpenVoucher(form, stock.Store, number);
                var grid = Grid(form);
                Assert.Equal(2, grid.Rows.Count);
                // Column 1 holds the item id, column 5 the quantity and column 9 the line value.
                Assert.Equal(stock.Items[1].ToString(), grid.Rows[1].Cells[1].Value.ToString());
                Assert.Equal(2f, clsMain.GetFloat(grid.Rows[1].Cells[5].Value));
                // Price, total and party are checked only for the four types other than the
                // opening balance.
                if (transType != 5)
                {
                    Assert.Equal(30f, clsMain.GetFloat(grid.Rows[1].Cells[9].Value));
                    Assert.Equal(66f, clsMain.GetFloat((Find(form, "txtTransTotal") ?? Find(form, "txtTotalPrice")).Text));
                    var party = Find(form, "txtSupplierId") ?? Find(form, "txtCustId");
                    Assert.Equal((party.Name == "txtSupplierId" ? stock.Supplier : stock.Customer).ToString(), party.Text);
                }
                Assert.Empty(texts);
            });
            // Additions (1), returned issues (4) and opening balances (5) add stock, while issues
            // (2) and returned additions (3) take it. For an issue, 100 − 3 = 97 pieces and 100 −
            // 24 = 76 pieces remain.
            int effect = transType == 1 || transType == 4 || transType == 5 ? 1 : -1;
            Assert.Equal(100 + effect * 3, stock.Balance(stock.Items[0]));
            Assert.Equal(100 + effect * 24, stock.Balance(stock.Items[1]));
        }

        [Fact]
        public void AnAdditionFoldsItsPriceIntoTheItemsAverageCost()
        {
            var stock = new Stock();
            Run((main, texts) =>
            {
                var form = Gui.Open<Form>(main, "btnAddition_Click");
                OpenVoucher(form, stock.Store);
                Party(form, stock);
                // The first addition is 12 pieces at 4, worth 48.
                Line(form, stock.Items[0], stock.Piece, "12", "4");
                Key(form, Keys.F2);
                int second = OpenVoucher(form, stock.Store);
                Party(form, stock);
                // The second addition is 1 box of 12 pieces at 120. Together that is 168 over 24
                // pieces, an average of 7 a piece.
                Line(form, stock.Items[0], stock.Box, "1", "120");
                Key(form, Keys.F2);
                Assert.Empty(texts);
                // (12 pieces x 4 + 1 box x 120) / 24 pieces
                Assert.Equal(7m, Convert.ToDecimal(Erp.Scalar("SELECT ItemCost FROM Inventory.Items WHERE ItemID = @p0", stock.Items[0])));
                // The balance is 12 + 12 pieces.
                Assert.Equal(24m, stock.Balance(stock.Items[0]));

                // all lines of the second taken off again: the cost goes back to 4, the total to nothing
                OpenVoucher(form, stock.Store, second);
                ((Button)Find(form, "btnDeleteAllLines")).PerformClick();
                // Deleting all lines asks for confirmation once. The DialogResult.Yes passed to
                // Run answers it.
                Assert.Contains("حذف كافة مكونات", Assert.Single(texts));
                // Once all lines are deleted, the total box is left empty.
                Assert.Equal("", Find(form, "txtTransTotal").Text);
            }, DialogResult.Yes);
            // Checked after Run has cleared and closed the form, the cost is back to the first
            // addition's 4 a piece and the balance back to its 12 pieces.
            Assert.Equal(4m, Convert.ToDecimal(Erp.Scalar("SELECT ItemCost FROM Inventory.Items WHERE ItemID = @p0", stock.Items[0])));
            Assert.Equal(12m, stock.Balance(stock.Items[0]));
        }

        [Fact]
        public void AnAdditionThatHoldsTheWholeBalanceIsDeleted()
        {
            var stock = new Stock();
            Run((main, texts) =>
            {
                var form = Gui.Open<Form>(main, "btnAddition_Click");
                int number = OpenVoucher(form, stock.Store);
                Party(form, stock);
                // The 2 boxes make 24 pieces, the item's whole balance in this new store.
                Line(form, stock.Items[0], stock.Box, "2", "30");
                Key(form, Keys.F2);
                Assert.Equal(24m, stock.Balance(stock.Items[0]));

                OpenVoucher(form, stock.Store, number);
                // F6 deletes the open voucher after one confirmation, which is answered with Yes.
                Key(form, Keys.F6);
                Assert.Contains("حذفك لهذا السجل", Assert.Single(texts));
                // Both the head and the detail rows of the voucher must be gone.
                Assert.Null(Erp.Scalar("SELECT TransID FROM Inventory.TransHead WHERE TransType = 1 AND StoreID = @p0 AND TransID = @p1", stock.Store, number));
                Assert.Null(Erp.Scalar("SELECT TransID FROM Inventory.TransDetail WHERE TransType = 1 AND StoreID = @p0 AND TransID = @p1", stock.Store, number));
            }, DialogResult.Yes);
            // With the only addition deleted, nothing of the item is left in the store.
            Assert.Equal(0m, stock.Balance(stock.Items[0]));
        }

        [Fact]
        public void AnIssueTakesFromTheBalanceAndOneAboveItIsRefused()
        {
            var stock = new Stock();
            Run((main, texts) =>
            {
                // Each item gets 20 pieces to issue from.
                OpeningBalance(main, stock, "20");
                var form = Gui.Open<Form>(main, "btnIssue_Click");
                OpenVoucher(form, stock.Store);
                Party(form, stock);
                // Issuing 5 pieces leaves 20 − 5 = 15.
                Line(form, stock.Items[0], stock.Piece, "5", "12");
                Key(form, Keys.F2);
                Assert.Empty(texts);
                Assert.Equal(15m, stock.Balance(stock.Items[0]));

                int number = OpenVoucher(form, stock.Store);
                Party(form, stock);
                // The 2 boxes make 24 pieces, more than the 15 left, so the save is refused.
                Line(form, stock.Items[0], stock.Box, "2", "12");
                Key(form, Keys.F2);
                Assert.Contains("لا تسمح بصرف الكميه المطلوبة", Assert.Single(texts));
                // The refusal message shows the quantity still available, 15.
                Assert.Contains("= (15)", texts[0]);
                // The refused line stays in the grid, and no head row is written.
                Assert.Equal(1, Grid(form).Rows.Count);
                Assert.Null(Erp.Scalar("SELECT TransID FROM Inventory.TransHead WHERE TransType = 2 AND StoreID = @p0 AND TransID = @p1", stock.Store, number));
            });
            Assert.Equal(15m, stock.Balance(stock.Items[0]));
        }

        [Fact]
        public void AReturnedAdditionAboveTheBalanceIsRefused()
        {
            var stock = new Stock();
            Run((main, texts) =>
            {
                OpeningBalance(main, stock, "20");
                var form = Gui.Open<Form>(main, "btnReturnedAddition_Click");
                int number = OpenVoucher(form, stock.Store);
                Party(form, stock);
                // The 2 boxes make 24 pieces, more than the opening balance of 20. The price stays
                // at the default 10.
                Line(form, stock.Items[0], stock.Box, "2");
                Key(form, Keys.F2);
                Assert.Contains("لا تسمح بصرف الكميه المطلوبة", Assert.Single(texts));
                Assert.Equal(1, Grid(form).Rows.Count);
                Assert.Null(Erp.Scalar("SELECT TransID FROM Inventory.TransHead WHERE TransType = 3 AND StoreID = @p0 AND TransID = @p1", stock.Store, number));
            });
            Assert.Equal(20m, stock.Balance(stock.Items[0]));
        }

        [Fact]
        public void ADiscountPercentTypedOnAnIssueTakesThatShareOfTheTotal()
        {
            var stock = new Stock();
            Run((main, texts) =>
            {
                OpeningBalance(main, stock, "20");
                var form = Gui.Open<Form>(main, "btnIssue_Click");
                int number = OpenVoucher(form, stock.Store);
                Party(form, stock);
                // The line is 7 pieces at 15, which is 105.
                Line(form, stock.Items[0], stock.Piece, "7", "15");
                // typed key by key: the box keeps the 1 typed in it
                var percent = Find(form, "txtTotalDiscOuntPercent");
                // The first keystroke is checked to show the box holds a lone "1". The full "10"
                // is then set.
                percent.Text = "1";
                Assert.Equal("1", percent.Text);
                percent.Text = "10";
                Key(form, Keys.F2);
                Assert.Empty(texts);
                // The stored percent is 10, and the stored value is 10% of 105, which is 10.5.
                Assert.Equal(10m, Convert.ToDecimal(Erp.Scalar("SELECT DiscountPercent FROM Inventory.TransHead WHERE TransType = 2 AND StoreID = @p0 AND TransID = @p1", stock.Store, number)));
                Assert.Equal(10.5m, Math.Round(Convert.ToDecimal(Erp.Scalar("SELECT DiscountVal FROM Inventory.TransHead WHERE TransType = 2 AND StoreID = @p0 AND TransID = @p1", stock.Store, number)), 2));
            });
        }

        [Fact]
        public void LinesAreEditedMovedAndAllDeleted()
        {
            var stock = new Stock();
            Run((main, texts) =>
            {
                var form = Gui.Open<Form>(main, "btnAddition_Click");
                int number = OpenVoucher(form, stock.Store);
                Party(form, stock);
                // The first line is 2 × 10 = 20.
                Line(form, stock.Items[0], stock.Piece, "2", "10");
                // The second line is 1 × 20 less a discount of 5, which is 15. The total is 20 +
                // 15 = 35.
                Line(form, stock.Items[1], stock.Piece, "1", "20", "5");
                var grid = Grid(form);
                Assert.Equal(15f, clsMain.GetFloat(grid.Rows[1].Cells[9].Value));
                Assert.Equal(35f, clsMain.GetFloat(Find(form, "txtTransTotal").Text));

                // the first line back into the boxes by a click on it, changed and put back
                Gui.ClickCell(grid, 2, 0);
                // The click loaded the first line's quantity back into the boxes.
                Assert.Equal("2", Find(form, "txtUnitQty").Text);
                Find(form, "txtUnitQty").Text = "4";
                // Enter in the discount box puts the edited line back in place. The row count
                // stays 2, and the line becomes 4 × 10 = 40, so the total is 40 + 15 = 55.
                Key(Find(form, "txtDiscountValue"), Keys.Return);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(40f, clsMain.GetFloat(grid.Rows[0].Cells[9].Value));
                Assert.Equal(55f, clsMain.GetFloat(Find(form, "txtTransTotal").Text));

                // the second line up: all its cells go with it, the serials stay in order
                grid.CurrentCell = grid.Rows[1].Cells[2];
                ((Button)Find(form, "btnUp")).PerformClick();
                Assert.Equal(stock.Items[1].ToString(), grid.Rows[0].Cells[1].Value.ToString());
                // Columns 6, 8 and 9 hold price, discount and value. Here they show that the moved
                // line kept 20, 5 and 15.
                Assert.Equal(new[] { 20f, 5f, 15f }, new[] { 6, 8, 9 }.Select(c => clsMain.GetFloat(grid.Rows[0].Cells[c].Value)));
                Assert.Equal(new[] { 4f, 10f, 40f }, new[] { 5, 6, 9 }.Select(c => clsMain.GetFloat(grid.Rows[1].Cells[c].Value)));
                ((Button)Find(form, "btnDown")).PerformClick();
                // With the first row current, Down sends the second item back to the second row.
                grid.CurrentCell = grid.Rows[0].Cells[2];
                ((Button)Find(form, "btnDown")).PerformClick();
                Assert.Equal(stock.Items[1].ToString(), grid.Rows[1].Cells[1].Value.ToString());
                Assert.Equal(15f, clsMain.GetFloat(grid.Rows[1].Cells[9].Value));
                Key(form, Keys.F2);
                Assert.Empty(texts);
                // After the moves, Serial 1 is the edited first line with 4 pieces.
                Assert.Equal(4m, Convert.ToDecimal(Erp.Scalar("SELECT Qty FROM Inventory.TransDetail WHERE TransType = 1 AND StoreID = @p0 AND TransID = @p1 AND Serial = 1", stock.Store, number)));

                OpenVoucher(form, stock.Store, number);
                ((Button)Find(form, "btnDeleteAllLines")).PerformClick();
                Assert.Contains("حذف كافة مكونات", Assert.Single(texts));
                // The confirmation was answered Yes, and the grid is now empty.
                Assert.Equal(0, Grid(form).Rows.Count);
                // Up and Down on the emptied grid move nothing
                ((Button)Find(form, "btnUp")).PerformClick();
                ((Button)Find(form, "btnDown")).PerformClick();
            }, DialogResult.Yes);
            // With every line of the only addition deleted, the balance is back to 0.
            Assert.Equal(0m, stock.Balance(stock.Items[0]));
        }

        [Theory]
        [InlineData("btnAddition_Click", 1)]
        [InlineData("btnReturnedAddition_Click", 3)]
        [InlineData("btnOpenBalance_Click", 5)]
        [InlineData("btnIssue_Click", 2)]
        public void F1InTheNumberBoxFindsAStoredVoucher(string handler, int transType)
        {
            var stock = new Stock();
            Run((main, texts) =>
            {
                // The 50 pieces let the issue voucher take its two lines.
                OpeningBalance(main, stock, "50");
                var form = Gui.Open<Form>(main, handler);
                // Two vouchers of the form's type are saved, so the search has more than one
                // number to list.
                int first = OpenVoucher(form, stock.Store);
                Party(form, stock);
                Line(form, stock.Items[0], stock.Piece, "1", "12");
                Key(form, Keys.F2);
                OpenVoucher(form, stock.Store);
                Party(form, stock);
                Line(form, stock.Items[0], stock.Piece, "1", "12");
                Key(form, Keys.F2);
                Assert.Empty(texts);

                // the search lists this store's vouchers of this type; the first is chosen
                var found = new List<string>();
                var serial = Find(form, "txtSerial");
                ((ComboBox)Find(form, "cmbStore")).SelectedValue = stock.Store;
                // The callback runs when the search form appears. It records every number listed,
                // selects the row of the first voucher, and confirms with OK.
                using (Gui.WhenShown<frmSearch>(search =>
                {
                    var list = Gui.Get<DataGridView>(search, "dgv");
                    found.AddRange(list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                    list.CurrentCell = list.Rows[found.IndexOf(first.ToString())].Cells[0];
                    Gui.Get<Button>(search, "btnOkay").PerformClick();
                }))
                    Key(serial, Keys.F1);
                // The listed numbers match, in order, exactly those of this store and type in
                // Inventory.TransHead.
                Assert.Equal(Numbers(stock.Store, transType), found);
                Assert.Contains((first + 1).ToString(), found);
                // The chosen number lands in the serial box. Enter then opens that voucher with
                // its one line.
                Assert.Equal(first.ToString(), serial.Text);
                Key(serial, Keys.Return);
                Gui.Pump();
                Assert.Equal(1, Grid(form).Rows.Count);
                Assert.Empty(texts);
            });
        }
    }
}
