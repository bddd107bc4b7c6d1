/*
 * Drives the production screens (machines, labour costs, workers, stages, production orders,
 * closing an order and the finished-product receipt) through the main window, then checks the
 * database and store balances they leave. Each test runs on the GUI thread through Gui.Run.
 * NewProduct seeds a store holding 100 of a raw material that a manufactured item needs 2 of,
 * through a TransType 1 voucher. SaveOrder enters and saves an order inside Gui.WithMain and
 * answers its materials question, so a Yes issues the materials on a TransType 2 voucher linked by
 * OrderID. Assertions then compare message texts with GetItemBalance and direct queries, for
 * example 100 − 4 × 2 = 92 after an issue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>The production tab: machines, labour costs, workers, stages, production orders, closing an order and the finished-product receipt.</summary>
    [Collection("erp")]
    public class ProductionTests
    {
        /// <summary>
        /// Taking the Erp fixture ties the class to the shared "erp" collection, which xUnit builds
        /// before these tests run; the database is reached through static Erp members.
        /// </summary>
        public ProductionTests(Erp erp) { }

        /// <summary>
        /// Only Text is set, so TextChanged runs but no key handlers do.
        /// </summary>
        static void Set(Form form, string name, string text)
        {
            Gui.Get<Control>(form, name).Text = text;
        }

        /// <summary>
        /// A modal message box shown by the handler is answered by the WithMain timer during
        /// PerformClick. The pump then handles what the handler posted before the next step.
        /// </summary>
        static void Click(Form form, string name)
        {
            Gui.Get<Button>(form, name).PerformClick();
            Gui.Pump(100);
        }

        /// <summary>Types a key in record <paramref name="id"/> and opens it with OK (Enter/F5), as the head mode of every screen does.</summary>
        static void OpenRecord(Form form, object id)
        {
            Set(form, "txtSerial", id.ToString());
            Click(form, "btnOkay");
        }

        /// <summary>A store, a unit, a manufactured item and one raw material of it (2 per item) with 100 of the material in the store.</summary>
        static void NewProduct(out int store, out int unit, out int item, out int material)
        {
            store = Erp.NewRow("Inventory.Stores", "StoreID", "StoreArabicName", "مخزن الإنتاج {0}");
            unit = Erp.NewRow("Inventory.Units", "UnitID", "UnitArabicName", "قطعة {0}");
            item = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, IsItem", "كرسي", true);
            material = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, IsItem", "خشب", false);
            // Both items get one unit row in the shared unit with equivalent 1: the product is
            // priced at 50 and the material at 3, each at SortID 1.
            Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p2, 1, 50, 1), (@p1, @p2, 1, 3, 1)", item, material, unit);
            // The bill of materials holds 2 of the material per product, so an order of 4 needs 8.
            Erp.Scalar("INSERT INTO Inventory.ItemsMaterials (ItemsID, MaterialID, UnitID, EquivalentQuantity, SortID) VALUES (@p0, @p1, @p2, 2, 1)", item, material, unit);
            var head = new Cls_TransHead { TransType = 1, StoreID = store };
            // NewSerial returns the next voucher number for this type and store as text, and it
            // becomes the head's TransID.
            head.TransID = int.Parse(head.NewSerial(null));
            Assert.True(head.Save(null));
            // 100 of the material at 3 gives a line total of 300, and the TransType 1 voucher puts
            // the store balance of the material at 100 for the tests.
            Assert.True(new Cls_TransDetail { TransType = 1, StoreID = store, TransID = head.TransID, Serial = 1, ItemID = material, UnitID = unit, UnitQty = 100, Qty = 100, UnitPrice = 3, TotalVal = 300 }.Save(null));
        }

        /// <summary>Enters an order with one line of 4 of <paramref name="item"/> (and one of <paramref name="otherItem"/> when given) and saves it, answering the materials question with <paramref name="issue"/>.</summary>
        static List<string> SaveOrder(int order, int customer, int store, int unit, int item, DialogResult issue, int otherItem = 0)
        {
            // issue answers every message box, including the question about issuing materials.
            return Gui.WithMain(issue, main =>
            {
                var form = Gui.Open<frmProductionOrders>(main, "btnProductionOrders_Click");
                OpenRecord(form, order);
                Set(form, "txtOrderDescription", "أمر كراسي " + order);
                // A customer of 0 leaves cmbCustomer unset.
                if (customer != 0) Gui.Get<ComboBox>(form, "cmbCustomer").SelectedValue = customer;
                Gui.Get<DateTimePicker>(form, "dtpStartDate").Value = DateTime.Today;
                Set(form, "txtDelivery", "10");
                var lines = otherItem == 0 ? new[] { item } : new[] { item, otherItem };
                foreach (int line in lines)
                {
                    var items = Gui.Get<ComboBox>(form, "cmbItems");
                    items.SelectedValue = line;
                    // The commit event is raised before the unit is set, so the form's handler for
                    // a user's item pick has run by then.
                    Gui.Raise(items, "OnSelectionChangeCommitted", EventArgs.Empty);
                    Gui.Get<ComboBox>(form, "cmbUnits").SelectedValue = unit;
                    Set(form, "txtQuantity", "4");
                    // The line runs from tomorrow to three days ahead, inside the 10 delivery days
                    // entered above.
                    Gui.Get<DateTimePicker>(form, "dtpStartItem").Value = DateTime.Today.AddDays(1);
                    Gui.Get<DateTimePicker>(form, "dtpEndItem").Value = DateTime.Today.AddDays(3);
                    Click(form, "btnAddItem");
                }
                // Each btnAddItem click adds one grid row, so the count equals the number of lines
                // entered.
                Assert.Equal(lines.Length, Gui.Get<DataGridView>(form, "dgv").Rows.Count);
                // A store of 0 leaves cmbStore unset; with No to the question, the order test then
                // finds no TransType 2 voucher.
                if (store != 0) Gui.Get<ComboBox>(form, "cmbStore").SelectedValue = store;
                Click(form, "btnSave");
            });
        }

        [Fact]
        public void AMachineIsSavedWithDecimalCosts()
        {
            Gui.Run(() =>
            {
                int id = Erp.NextId("Production.Machines", "MachineID");
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    // an untouched screen closes without asking
                    var form = Gui.Open<frmMachines>(main, "btnMachines_Click");
                    form.Close();
                    // IsDisposed shows the close was not cancelled, and the empty texts show that
                    // no question was asked.
                    Assert.True(form.IsDisposed);
                    form = Gui.Open<frmMachines>(main, "btnMachines_Click");
                    OpenRecord(form, id);
                    Set(form, "txtArabicName", "مكبس");
                    Set(form, "txtWorkHours", "8");
                    Set(form, "txtHourCost", "12.5");
                    Set(form, "txtDayCost", "100");
                    Set(form, "txtMonthCost", "3000");
                    Click(form, "btnSave");
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                    // The reload shows the first save wrote the name, and the second save below
                    // replaces the hour cost.
                    OpenRecord(form, id);
                    Assert.Equal("مكبس", Gui.Get<Control>(form, "txtArabicName").Text);
                    Set(form, "txtHourCost", "15");
                    Click(form, "btnSave");
                });
                Assert.Empty(texts);
                // The stored hour cost is the second value, 15, so the second save updated the
                // same row.
                Assert.Equal(15m, Erp.Scalar("SELECT MachineHourCosts FROM Production.Machines WHERE MachineID = @p0", id));
            });
        }

        [Fact]
        public void ALabourCostIsSavedAndAWorkerTakesItsDepartmentFromIt()
        {
            Gui.Run(() =>
            {
                int labour = Erp.NextId("Production.EmploymentCosts", "EmploymentID");
                int worker = Erp.NextId("Production.Employees", "EmployeeID");
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var costs = Gui.Open<frmEmploymentCosts>(main, "btnEmploymentCost_Click");
                    OpenRecord(costs, labour);
                    Set(costs, "txtArabicName", "نجار " + labour);
                    Set(costs, "txtHourCost", "12.5");
                    Set(costs, "txtDayCost", "0");
                    Set(costs, "txtMonthCost", "2500");
                    Click(costs, "btnSave");
                    // A day cost of 0 is refused with a message, and no row is written yet.
                    Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Production.EmploymentCosts WHERE EmploymentID = @p0", labour));
                    Set(costs, "txtDayCost", "100");
                    Click(costs, "btnSave");
                    // With a day cost of 100 the save goes through and the screen is back in head
                    // mode.
                    Assert.True(Gui.Get<Button>(costs, "btnOkay").Enabled);

                    var workers = Gui.Open<frmEmployees>(main, "btnProductionEmployees_Click");
                    OpenRecord(workers, worker);
                    Set(workers, "txtArabicName", "أحمد");
                    Gui.Get<ComboBox>(workers, "cmbEmployment").SelectedValue = labour;
                    Click(workers, "btnSave");
                    OpenRecord(workers, worker);
                    // The reloaded worker shows the labour cost it was saved with.
                    Assert.Equal(labour, Gui.Get<ComboBox>(workers, "cmbEmployment").SelectedValue);
                    Click(workers, "btnClear");
                });
                // The whole run shows exactly one message, the refusal of the zero day cost.
                Assert.Equal(new[] { "عفواً ... يُرجى تحديد تكلفة عمل اليوم للتكلفة العمالة." }, texts);
                Assert.Equal(12.5m, Erp.Scalar("SELECT EmploymentHourCost FROM Production.EmploymentCosts WHERE EmploymentID = @p0", labour));
                Assert.Equal(labour, Erp.Scalar("SELECT EmploymentID FROM Production.Employees WHERE EmployeeID = @p0", worker));
            });
        }

        [Fact]
        public void AStageWithALabourAndAMachineLineIsSavedWithItsSummedCost()
        {
            Gui.Run(() =>
            {
                // The labour costs 12.5 an hour and the machine 40 an hour for 2.5 work hours, the
                // inputs to the stage cost checked below.
                int labour = Erp.NewRow("Production.EmploymentCosts", "EmploymentID", "EmploymentArabicName, EmploymentWork, EmploymentHourCost", "دهان", "دهان", 12.5m);
                int machine = Erp.NewRow("Production.Machines", "MachineID", "MachineArabicName, MachineWork, MachineWorkHour, MachineHourCosts", "منشار", "قص", 2.5m, 40m);
                int stage = Erp.NextId("Production.ProductionStages", "StageID");
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var form = Gui.Open<frmProductionStages>(main, "btnStages_Click");
                    OpenRecord(form, stage);
                    Set(form, "txtArabicName", "تجميع");
                    var labourID = Gui.Get<Control>(form, "txtEmploymentID");
                    labourID.Text = labour.ToString();
                    // Return in the ID box looks the labour up and fills its name, as the next
                    // assertion checks.
                    Gui.Raise(labourID, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.Equal("دهان", Gui.Get<Control>(form, "txtEmploymentName").Text);
                    Set(form, "txtEmploymentCount", "3");
                    Click(form, "btnAddEmployment");
                    // The second tab holds the machine entry.
                    Gui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    var machineID = Gui.Get<Control>(form, "txtMachineID");
                    machineID.Text = machine.ToString();
                    Gui.Raise(machineID, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Click(form, "btnAddMachine");
                    // The stage cost sums both lines: 3 workers × 12.5 = 37.5 for labour plus 2.5
                    // hours × 40 = 100 for the machine, giving 137.5.
                    Assert.Equal(137.5, double.Parse(Gui.Get<Control>(form, "txtStageCost").Text));
                    Click(form, "btnSave");
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                    OpenRecord(form, stage);
                    Assert.Equal(137.5, double.Parse(Gui.Get<Control>(form, "txtStageCost").Text));
                    Click(form, "btnClear");
                });
                Assert.Empty(texts);
                Assert.Equal(137.5m, Erp.Scalar("SELECT StageCost FROM Production.ProductionStages WHERE StageID = @p0", stage));
                // The labour line keeps its worker count, 3, and the machine line its work hours,
                // 2.5.
                Assert.Equal(3, Erp.Scalar("SELECT EmployeesCount FROM Production.StageEmployment WHERE StageID = @p0 AND EmploymentID = @p1", stage, labour));
                Assert.Equal(2.5m, Erp.Scalar("SELECT MachineWorkHours FROM Production.StageMachines WHERE StageID = @p0 AND MachineID = @p1", stage, machine));
            });
        }

        [Fact]
        public void AnOrderWithALineIsSavedForItsCustomerThenDeleted()
        {
            Gui.Run(() =>
            {
                NewProduct(out int store, out int unit, out int item, out int material);
                int customer = Erp.NewRow("Inventory.Customers", "CustomerID", "CustomerArabicName", "عميل الإنتاج");
                int order = Erp.NextId("Production.ProductionOrders", "OrderID");
                // No store and No to the materials question save the order without issuing
                // anything, and the one message is that question.
                var texts = SaveOrder(order, customer, 0, unit, item, DialogResult.No);
                Assert.Single(texts);
                Assert.Equal(customer, Erp.Scalar("SELECT CustomerID FROM Production.ProductionOrders WHERE OrderID = @p0", order));
                Assert.Equal(4m, Erp.Scalar("SELECT Quantity FROM Production.ProductionOrderDetails WHERE ProductionOrderID = @p0 AND ItemID = @p1", order, item));
                // TransType 2 vouchers are the material issues; none is linked to this order.
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 2 AND OrderID = @p0", order));
                // A second order with its own line is there so that the emptied grid below can
                // show that none of its lines leak in.
                int other = Erp.NewRow("Production.ProductionOrders", "OrderID", "OrderNumber, BeginingDate, DeliveringDays, IsEnd", "أمر آخر", DateTime.Today, 5, false);
                Erp.Scalar("INSERT INTO Production.ProductionOrderDetails (ProductionOrderID, SortID, ItemID, UnitID, Quantity, EquvilentQuantity, UnitCost, ItemTotalCost) VALUES (@p0, 1, @p1, @p2, 4, 4, 50, 200)", other, item, unit);

                texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<frmProductionOrders>(main, "btnProductionOrders_Click");
                    Assert.Contains(Gui.Get<ComboBox>(form, "cmbCustomer").Items.Cast<System.Data.DataRowView>(), r => (int)r["CustomerID"] == customer);
                    OpenRecord(form, order);
                    Assert.Equal(customer, Gui.Get<ComboBox>(form, "cmbCustomer").SelectedValue);
                    Assert.Equal(1, Gui.Get<DataGridView>(form, "dgv").Rows.Count);
                    // a quantity that is not a number is refused like an empty one
                    var items = Gui.Get<ComboBox>(form, "cmbItems");
                    items.SelectedValue = item;
                    Gui.Raise(items, "OnSelectionChangeCommitted", EventArgs.Empty);
                    Gui.Get<ComboBox>(form, "cmbUnits").SelectedValue = unit;
                    // "." is not a number, so btnAddItem refuses it with a message and the grid
                    // keeps its single line.
                    Set(form, "txtQuantity", ".");
                    Click(form, "btnAddItem");
                    Assert.Equal(1, Gui.Get<DataGridView>(form, "dgv").Rows.Count);
                    // The delete asks for confirmation, answered Yes by this WithMain, and removes
                    // the order and its lines.
                    Click(form, "btnDelete");
                    // no other order's lines come into the emptied grid
                    Assert.Equal(0, Gui.Get<DataGridView>(form, "dgv").Rows.Count);
                });
                // The first message is the refusal of ".", the second the delete confirmation.
                Assert.Equal(2, texts.Count);
                Assert.Contains("الكمية", texts[0]);
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Production.ProductionOrders WHERE OrderID = @p0", order));
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Production.ProductionOrderDetails WHERE ProductionOrderID = @p0", order));
            });
        }

        [Fact]
        public void SavingAnOrderIssuesItsRawMaterialsFromTheStore()
        {
            Gui.Run(() =>
            {
                NewProduct(out int store, out int unit, out int item, out int material);
                int order = Erp.NextId("Production.ProductionOrders", "OrderID");
                // Yes to the materials question with a store chosen issues the materials, and the
                // question is the only message.
                var texts = SaveOrder(order, 0, store, unit, item, DialogResult.Yes);
                Assert.Single(texts);
                Assert.Equal(material, Erp.Scalar("SELECT D.ItemID FROM Inventory.TransDetail AS D INNER JOIN Inventory.TransHead AS H ON H.TransType = D.TransType AND H.StoreID = D.StoreID AND H.TransID = D.TransID WHERE H.TransType = 2 AND H.OrderID = @p0", order));
                // 4 products × 2 of the material = 8 issued from the 100, leaving 92.
                Assert.Equal(92f, clsMainLogic.GetItemBalance(material, store));
                // Saving an order issues materials only; the product's balance stays 0 until a
                // receipt.
                Assert.Equal(0f, clsMainLogic.GetItemBalance(item, store));
                Assert.Equal(1, Erp.Scalar("SELECT COUNT(*) FROM Production.ProductionOrderDetails WHERE ProductionOrderID = @p0", order));

                // saved again: its issue voucher is rebuilt, not issued a second time
                texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    var form = Gui.Open<frmProductionOrders>(main, "btnProductionOrders_Click");
                    OpenRecord(form, order);
                    // The reloaded order shows the number of its linked issue voucher.
                    Assert.NotEqual("", Gui.Get<Control>(form, "txtTransID").Text);
                    Click(form, "btnSave");
                });
                Assert.Empty(texts);
                // One voucher still exists, and the balance is still 92, so the second save
                // replaced the issue instead of adding another.
                Assert.Equal(1, Erp.Scalar("SELECT COUNT(*) FROM Inventory.TransHead WHERE TransType = 2 AND OrderID = @p0", order));
                Assert.Equal(92f, clsMainLogic.GetItemBalance(material, store));
            });
        }

        [Fact]
        public void AnOrderIsNotIssuedWhenItsMaterialsAreShort()
        {
            Gui.Run(() =>
            {
                NewProduct(out int store, out int unit, out int item, out int material);
                // 30 per product × 4 = 120 exceeds the 100 in store, so the issue is refused with
                // a message that names the material.
                Erp.Scalar("UPDATE Inventory.ItemsMaterials SET EquivalentQuantity = 30 WHERE ItemsID = @p0", item);
                int order = Erp.NextId("Production.ProductionOrders", "OrderID");
                var texts = SaveOrder(order, 0, store, unit, item, DialogResult.Yes);
                Assert.Contains(texts, t => t.Contains("خشب"));
                // When the issue is refused, the order is not saved and the store keeps its 100.
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Production.ProductionOrders WHERE OrderID = @p0", order));
                Assert.Equal(100f, clsMainLogic.GetItemBalance(material, store));

                // two products of the same material: 60 boards each fit in the 100, the 120 together do not
                Erp.Scalar("UPDATE Inventory.ItemsMaterials SET EquivalentQuantity = 15 WHERE ItemsID = @p0", item);
                int table = Erp.NewRow("Inventory.Items", "ItemID", "ItemArabicName, IsItem", "طاولة", true);
                Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 1, 80, 1)", table, unit);
                Erp.Scalar("INSERT INTO Inventory.ItemsMaterials (ItemsID, MaterialID, UnitID, EquivalentQuantity, SortID) VALUES (@p0, @p1, @p2, 15, 1)", table, material, unit);
                // The same order ID is used again because the first attempt left no row.
                texts = SaveOrder(order, 0, store, unit, item, DialogResult.Yes, table);
                Assert.Contains(texts, t => t.Contains("خشب"));
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Production.ProductionOrders WHERE OrderID = @p0", order));
                Assert.Equal(100f, clsMainLogic.GetItemBalance(material, store));
            });
        }

        [Fact]
        public void ClosingAnOrderSetsItEndedWithItsDate()
        {
            Gui.Run(() =>
            {
                // The order number gets the current ticks so that it is unique among the orders
                // cmbOrders lists.
                int order = Erp.NewRow("Production.ProductionOrders", "OrderID", "OrderNumber, BeginingDate, DeliveringDays, IsEnd", "أمر للإغلاق " + DateTime.Now.Ticks, DateTime.Today, 5, false);
                var texts = Gui.WithMain(DialogResult.Yes, main =>
                {
                    // The close-order form is shown modally by the ribbon handler, so Handle below
                    // blocks until the WhenShown body closes the form.
                    using (Gui.WhenShown<frmCloseOrder>(form =>
                    {
                        var orders = Gui.Get<ComboBox>(form, "cmbOrders");
                        orders.SelectedValue = order;
                        Gui.Raise(orders, "OnSelectionChangeCommitted", EventArgs.Empty);
                        // Committing the pick fills txtOrderID with the chosen order's ID.
                        Assert.Equal(order.ToString(), Gui.Get<Control>(form, "txtOrderID").Text);
                        Gui.Get<DateTimePicker>(form, "dtpEndedIn").Value = DateTime.Today.AddDays(-1);
                        Gui.Get<Button>(form, "btnSave").PerformClick();
                        form.Close();
                    }))
                        Gui.Handle(main, "btnCloseOrder_Click");
                });
                // One message box appears during the close, answered Yes.
                Assert.Single(texts);
                Assert.Equal(true, Erp.Scalar("SELECT IsEnd FROM Production.ProductionOrders WHERE OrderID = @p0", order));
                // The end date is the one picked on the form, yesterday, not the day of the close.
                Assert.Equal(DateTime.Today.AddDays(-1), Erp.Scalar("SELECT EndedIn FROM Production.ProductionOrders WHERE OrderID = @p0", order));
            });
        }

        [Fact]
        public void AFinishedProductIsReceivedOnlyFromAnOrderEndedByTheVoucherDate()
        {
            Gui.Run(() =>
            {
                NewProduct(out int store, out int unit, out int item, out int material);
                // The order starts unended, with one line of 4 products at a unit cost of 50 (200
                // in total).
                int order = Erp.NewRow("Production.ProductionOrders", "OrderID", "OrderNumber, BeginingDate, DeliveringDays, IsEnd", "أمر منتج تام", DateTime.Today, 5, false);
                Erp.Scalar("INSERT INTO Production.ProductionOrderDetails (ProductionOrderID, SortID, ItemID, UnitID, Quantity, EquvilentQuantity, UnitCost, ItemTotalCost) VALUES (@p0, 1, @p1, @p2, 4, 4, 50, 200)", order, item, unit);
                int voucher = 0;
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var form = Gui.Open<frmProductAdd>(main, "btnProductAdd_Click");
                    Gui.Get<ComboBox>(form, "cmbStore").SelectedValue = store;
                    // The store is chosen first and the voucher number is computed for TransType 1
                    // in that store, the same numbering NewProduct used.
                    voucher = int.Parse(new Cls_TransHead { TransType = 1, StoreID = store }.NewSerial(null));
                    OpenRecord(form, voucher);
                    var orderID = Gui.Get<Control>(form, "txtOrderID");
                    orderID.Text = order.ToString();
                    // Leaving the order box loads the order's lines into the grid, one here.
                    Gui.Raise(orderID, "OnLeave", EventArgs.Empty);
                    var dgv = Gui.Get<DataGridView>(form, "dgv");
                    Assert.Equal(1, dgv.Rows.Count);
                    // This first save is refused because the order has not ended.
                    Click(form, "btnSave");
                    Erp.Scalar("UPDATE Production.ProductionOrders SET IsEnd = 1, EndedIn = @p1 WHERE OrderID = @p0", order, DateTime.Today.AddDays(1));
                    // Now ended tomorrow, after today's voucher date, the order is still refused,
                    // and the product balance stays 0.
                    Click(form, "btnSave");
                    Assert.Equal(0f, clsMainLogic.GetItemBalance(item, store));
                    Erp.Scalar("UPDATE Production.ProductionOrders SET EndedIn = @p1 WHERE OrderID = @p0", order, DateTime.Today);
                    dgv.Rows[0].Cells[5].Value = "5";
                    dgv.CurrentCell = dgv.Rows[0].Cells[5];
                    // The edit goes through the current cell and OnCellEndEdit, as a user's typing
                    // would, so the total is recomputed: 5 × 50 = 250.
                    Gui.Raise(dgv, "OnCellEndEdit", new DataGridViewCellEventArgs(5, 0));
                    Assert.Equal("250", Gui.Get<Control>(form, "txtTransTotal").Text);
                    Click(form, "btnSave");
                    // With the order ended today the save is accepted, and the screen goes back to
                    // head mode.
                    Assert.True(Gui.Get<Button>(form, "btnOkay").Enabled);
                });
                // The two refusals are the only messages. The accepted voucher carries the order's
                // ID and adds 5 products to the store.
                Assert.Equal(2, texts.Count);
                Assert.Equal(order, Erp.Scalar("SELECT OrderID FROM Inventory.TransHead WHERE TransType = 1 AND StoreID = @p0 AND TransID = @p1", store, voucher));
                Assert.Equal(5f, clsMainLogic.GetItemBalance(item, store));
            });
        }

        [Fact]
        public void UpAndDownMoveEveryCellOfAProductLine()
        {
            Gui.Run(() =>
            {
                NewProduct(out int store, out int unit, out int item, out int material);
                int order = Erp.NewRow("Production.ProductionOrders", "OrderID", "OrderNumber, BeginingDate, DeliveringDays, IsEnd", "أمر بسطرين", DateTime.Today, 5, false);
                // Three lines: 4 products at 50 (200), 6 of the material with equivalent 12 at 3
                // (18), and 1 of the material with NULL cost and total.
                Erp.Scalar("INSERT INTO Production.ProductionOrderDetails (ProductionOrderID, SortID, ItemID, UnitID, Quantity, EquvilentQuantity, UnitCost, ItemTotalCost) VALUES (@p0, 1, @p1, @p3, 4, 4, 50, 200), (@p0, 2, @p2, @p3, 6, 12, 3, 18), (@p0, 3, @p2, @p3, 1, 1, NULL, NULL)", order, item, material, unit);
                var texts = Gui.WithMain(DialogResult.OK, main =>
                {
                    var form = Gui.Open<frmProductAdd>(main, "btnProductAdd_Click");
                    Gui.Get<ComboBox>(form, "cmbStore").SelectedValue = store;
                    OpenRecord(form, new Cls_TransHead { TransType = 1, StoreID = store }.NewSerial(null));
                    var orderID = Gui.Get<Control>(form, "txtOrderID");
                    orderID.Text = order.ToString();
                    Gui.Raise(orderID, "OnLeave", EventArgs.Empty);
                    var dgv = Gui.Get<DataGridView>(form, "dgv");
                    // Each row's cell values are read as text, skipping the first column, so a
                    // move can be checked cell by cell.
                    Func<int, string[]> cells = row => dgv.Rows[row].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value.ToString()).ToArray();
                    var first = cells(0);
                    var second = cells(1);

                    dgv.CurrentCell = dgv.Rows[1].Cells[2];
                    // Up moves the current line, row 1, above row 0, and Down then puts it back,
                    // each time with every cell swapped.
                    Click(form, "btnUp");
                    Assert.Equal(second, cells(0));
                    Assert.Equal(first, cells(1));
                    dgv.CurrentCell = dgv.Rows[0].Cells[2];
                    Click(form, "btnDown");
                    Assert.Equal(first, cells(0));
                    Assert.Equal(second, cells(1));

                    // a line whose cost the order left empty moves too
                    dgv.CurrentCell = dgv.Rows[2].Cells[2];
                    Click(form, "btnUp");
                    // The NULL-cost line moves from row 2 to row 1, its cost cell showing ""
                    // there, while the line it passed drops to row 2 intact.
                    Assert.Equal(second, cells(2));
                    Assert.Equal("", dgv.Rows[1].Cells[7].Value);
                });
                Assert.Empty(texts);
            });
        }
    }
}
