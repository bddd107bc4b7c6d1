using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>The basic-data screens of part 1: branches, stores, banks, coffers, item groups and subgroups, colours and units.</summary>
    [Collection("erp")]
    public class BasicDataTests
    {
        public BasicDataTests(Erp erp) { }

        /// <summary>Runs a ribbon button's handler as a click does and returns the MDI child on top.</summary>
        static Form Open(MDI_MainForm main, string handler)
        {
            typeof(MDI_MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { main, EventArgs.Empty });
            Gui.Pump();
            return main.MdiChildren.Single();
        }

        static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>A key pressed on the screen: the form sees it first (KeyPreview), the ID box handles Enter and F1.</summary>
        static void Key(Form form, Keys key, string control = null)
        {
            Gui.Raise(control == null ? form : Get<Control>(form, control), "OnKeyDown", new KeyEventArgs(key));
            Gui.Pump(100);
        }

        /// <summary>Opens record <paramref name="id"/> from the ID box with Enter.</summary>
        static void OpenRecord(Form form, object id)
        {
            Get<Control>(form, "txtSerial").Text = id.ToString();
            Key(form, Keys.Return, "txtSerial");
        }

        /// <summary>Runs <paramref name="body"/> with the main window shown, answering every message box with Yes; closes all windows at the end.</summary>
        static List<string> WithMain(Action<MDI_MainForm> body)
        {
            var texts = new List<string>();
            using (var main = new MDI_MainForm())
            {
                main.Show();
                Gui.Pump();
                using (Gui.AnswerMessages(texts, DialogResult.Yes))
                {
                    try { body(main); }
                    finally
                    {
                        foreach (Form child in main.MdiChildren) child.Close();
                        Gui.Pump();
                    }
                }
            }
            return texts;
        }

        static int NewRow(string table, string key, string columns, params object[] values)
        {
            int id = Erp.NextId(table, key);
            var all = new object[] { id }.Concat(values).ToArray();
            Erp.Scalar("INSERT INTO " + table + " (" + key + ", " + columns + ") VALUES (" + string.Join(", ", Enumerable.Range(0, all.Length).Select(i => "@p" + i)) + ")", all);
            return id;
        }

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
                int parent = parentCombo == "cmbGroup" ? NewRow("Inventory.ItemsGroups", "GroupID", "GroupArabicName", "مجموعة البيانات")
                    : parentCombo != null ? NewRow("Branches.Branches", "BranchID", "BranchArabicName", "فرع البيانات") : 0;
                int id = 0;
                var texts = WithMain(main =>
                {
                    var form = Open(main, handler);
                    Assert.False(Get<Button>(form, "btnSave").Enabled);
                    var serial = Get<Control>(form, "txtSerial");
                    Gui.Raise(serial, "OnEnter", EventArgs.Empty);
                    id = Erp.NextId(table, key);
                    Assert.Equal(id.ToString(), serial.Text);
                    Key(form, Keys.Return, "txtSerial");
                    Assert.True(Get<Button>(form, "btnSave").Enabled);
                    Assert.Equal(clsMain.StationName, Erp.Scalar("SELECT StationName FROM dbo.NetworkProtector WHERE FormName = @p0 AND FormValue = @p1", form.Name, id.ToString()));

                    Get<Control>(form, "txtArabicName").Text = "سجل " + id;
                    if (parentCombo != null) Get<ComboBox>(form, parentCombo).SelectedValue = parent;
                    Key(form, Keys.F2);
                    Assert.False(Get<Button>(form, "btnSave").Enabled);
                    Assert.Equal("سجل " + id, Erp.Scalar("SELECT " + nameColumn + " FROM " + table + " WHERE " + key + " = @p0", id));

                    var grid = Get<DataGridView>(form, "dgv");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.Equals(id)).Cells[0];
                    Gui.Raise(grid, "OnDoubleClick", EventArgs.Empty);
                    Gui.Pump(100);
                    Assert.Equal("سجل " + id, Get<Control>(form, "txtArabicName").Text);
                    if (parentCombo != null) Assert.Equal(parent, Get<ComboBox>(form, parentCombo).SelectedValue);
                    Get<Control>(form, "txtEnglishName").Text = "Record " + id;
                    Key(form, Keys.F2);
                    Assert.Equal("Record " + id, Erp.Scalar("SELECT " + nameColumn.Replace("Arabic", "English") + " FROM " + table + " WHERE " + key + " = @p0", id));

                    Assert.Same(form, Open(main, handler));
                    Key(form, Keys.Escape);
                    Assert.Empty(main.MdiChildren);
                    Assert.NotSame(form, Open(main, handler));
                });
                Assert.Single(texts);
                Assert.Contains("قيد العرض بالفعل", texts[0]);
            });
        }

        [Fact]
        public void ARecordOthersStillUseIsNotDeleted()
        {
            Gui.Run(() =>
            {
                int branch = NewRow("Branches.Branches", "BranchID", "BranchArabicName", "فرع له مخزن");
                NewRow("Inventory.Stores", "StoreID", "StoreArabicName, BranchID", "مخزن الفرع", branch);
                int unit = NewRow("Inventory.Units", "UnitID", "UnitArabicName", "وحدة صنف");
                int item = NewRow("Inventory.Items", "ItemID", "ItemArabicName, IsItem", "صنف الوحدة", true);
                Erp.Scalar("INSERT INTO Inventory.ItemsUnit (ItemID, UnitID, EquivalentQuantity, UnitPrice, SortID) VALUES (@p0, @p1, 1, 5, 1)", item, unit);
                int colour = NewRow("Inventory.ItemsColors", "ColorID", "ColorArabicName", "لون يحذف");
                var texts = WithMain(main =>
                {
                    foreach (var record in new[] { Tuple.Create("btnBranches_Click", branch), Tuple.Create("btnUnits_Click", unit), Tuple.Create("btnColors_Click", colour) })
                    {
                        var form = Open(main, record.Item1);
                        OpenRecord(form, record.Item2);
                        Key(form, Keys.F6);
                        form.Close();
                        Gui.Pump();
                    }
                });
                Assert.Equal(7, texts.Count);
                Assert.Contains("لا يمكنك حذف ذلك السجل", texts[1]);
                Assert.Contains("لا يمكنك حذف ذلك السجل", texts[4]);
                Assert.Equal(1, Erp.Scalar("SELECT COUNT(*) FROM Branches.Branches WHERE BranchID = @p0", branch));
                Assert.Equal(1, Erp.Scalar("SELECT COUNT(*) FROM Inventory.Units WHERE UnitID = @p0", unit));
                Assert.Equal(0, Erp.Scalar("SELECT COUNT(*) FROM Inventory.ItemsColors WHERE ColorID = @p0", colour));
            });
        }

        [Fact]
        public void ARecordWithoutItsNameOrParentIsNotSaved()
        {
            Gui.Run(() =>
            {
                int branch = Erp.NextId("Branches.Branches", "BranchID");
                int store = Erp.NextId("Inventory.Stores", "StoreID");
                int subGroup = Erp.NextId("Inventory.ItemsSubGroups", "SubGroupID");
                var texts = WithMain(main =>
                {
                    foreach (var record in new[] { Tuple.Create("btnBranches_Click", branch, ""), Tuple.Create("btnStores_Click", store, "مخزن بلا فرع"), Tuple.Create("btnSubGroubs_Click", subGroup, "فرعية بلا مجموعة") })
                    {
                        var form = Open(main, record.Item1);
                        OpenRecord(form, record.Item2);
                        Get<Control>(form, "txtArabicName").Text = record.Item3;
                        Key(form, Keys.F2);
                        Assert.True(Get<Button>(form, "btnSave").Enabled);
                        Key(form, Keys.Escape);
                        Key(form, Keys.Escape);
                    }
                });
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
                int bank = NewRow("Financial.Banks", "BankID", "BankArabicName", "بنك محجوز");
                Erp.Scalar("INSERT INTO dbo.NetworkProtector (FormName, FormValue, SystemName, StationName) VALUES (N'frmBanks', @p0, @p1, N'BANK-PC')", bank.ToString(), clsMain.SystemName);
                var texts = WithMain(main =>
                {
                    var form = Open(main, "btnBanks_Click");
                    OpenRecord(form, bank);
                    Assert.False(Get<Button>(form, "btnSave").Enabled);
                    Assert.Equal("", Get<Control>(form, "txtArabicName").Text);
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
                int colour = NewRow("Inventory.ItemsColors", "ColorID", "ColorArabicName", "لون البحث الفيروزي");
                string found = null;
                WithMain(main =>
                {
                    var form = Open(main, "btnColors_Click");
                    using (var timer = new Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var search = Application.OpenForms.OfType<frmSearch>().FirstOrDefault(f => f.Visible);
                            if (search == null) return;
                            timer.Stop();
                            Get<Control>(search, "txtSearch").Text = "الفيروزي";
                            Get<Button>(search, "btnOkay").PerformClick();
                        };
                        timer.Start();
                        Key(form, Keys.F1, "txtSerial");
                    }
                    found = Get<Control>(form, "txtSerial").Text;
                });
                Assert.Equal(colour.ToString(), found);
            });
        }
    }
}
