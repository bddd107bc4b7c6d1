/*
 * Drives the accounts screens through their own forms and ribbon handlers on the shared test
 * database, then checks what each screen writes to the Accounts tables and which messages it
 * raises. The helpers either insert accounts and vouchers straight into the database (NewAccount,
 * NewVoucher) or type them into the journal grid as a user would (NewJournalVoucher, TypeLine,
 * LeaveRows). WithChild opens one child form from a fresh main window and closes both afterwards.
 * Each test runs its window work inside Gui.Run and collects message texts through
 * Gui.AnswerMessages, so it can count and match them afterwards. All tests share one database
 * through the "erp" collection, so they create rows under fresh keys and put back any global state
 * they change, such as the active period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>
    /// The accounts tab: financial periods, the chart of accounts, journal vouchers and the lists that post, unpost,
    /// restore, purge and preview them, each opened from the main window's ribbon handler.
    /// </summary>
    [Collection("erp")]
    public class AccountsTests
    {
        /// <summary>
        /// Taking the collection fixture means xUnit has built the database, connection and
        /// settings before any test here runs; the instance itself is not kept.
        /// </summary>
        public AccountsTests(Erp erp) { }

        /// <summary>Opens a child window from the ribbon and gives it to the body; closes it and the main window after.</summary>
        static void WithChild<T>(string ribbonHandler, Action<MDI_MainForm, T> body) where T : Form
        {
            using (var main = new MDI_MainForm())
            {
                main.Show();
                T child = Gui.Open<T>(main, ribbonHandler);
                // The finally closes both forms even when an assertion inside the body throws, so
                // a failed test leaves no window open for the next one.
                try { body(main, child); }
                finally
                {
                    // Closing happens under an answerer that replies Yes, so a confirmation raised
                    // while the forms close cannot block; the throwaway list means those texts are
                    // never checked.
                    using (Gui.AnswerMessages(new List<string>(), DialogResult.Yes))
                    {
                        child.Close();
                        main.Close();
                    }
                }
            }
        }

        /// <summary>A leaf account with a code of its own; under a parent when one is given.</summary>
        static int NewAccount(string name, int? parent = null)
        {
            // The serial is MAX+1 read just before the insert, which holds because tests in one
            // xUnit collection run one at a time on the same connection.
            int serial = Erp.NextId("Accounts.AccountsTree", "AccountSerial");
            // The code is 900000 plus the serial, e.g. serial 57 gives "900057", so it is unique
            // per serial. @p2 fills both names. A null parent reaches the database as NULL through
            // Erp.Scalar, which makes the account a root.
            Erp.Scalar("INSERT INTO Accounts.AccountsTree (AccountSerial, AccountCode, AccountArabicName, AccountEnglishName, AccountNature, ParentID, FinalAccount, AccountLevel) " +
                "VALUES (@p0, @p1, @p2, @p2, 1, @p3, 1, 1)", serial, (900000 + serial).ToString(), name, parent);
            return serial;
        }

        static string Code(int serial)
        {
            // Returns the code as stored, which the tests type into grids and compare with what
            // the screens save.
            return (string)Erp.Scalar("SELECT AccountCode FROM Accounts.AccountsTree WHERE AccountSerial = @p0", serial);
        }

        /// <summary>An unposted voucher of two lines (debit on the first account, credit on the second), as the journal saves it.</summary>
        static int NewVoucher(int debitAccount, int creditAccount, decimal amount, bool deleted = false)
        {
            // The description has no "{0}", so NewRow's formatting leaves it unchanged. The
            // voucher is dated at the period start in period 1, the seeded period that the tests
            // keep active.
            int id = Erp.NewRow("Accounts.Journal", "EntryID", "EntryValue, EntryDate, EntryDescription, AccountingPeriod, IsDeleted", amount, clsMain.PeriodStartDate, "قيد اختبار", 1, deleted);
            Erp.Scalar("INSERT INTO Accounts.JournalDetails (EntryID, LineID, AccountID, DebitValue, CreditValue) VALUES (@p0, 0, @p1, @p2, 0)", id, debitAccount, amount);
            Erp.Scalar("INSERT INTO Accounts.JournalDetails (EntryID, LineID, AccountID, DebitValue, CreditValue) VALUES (@p0, 1, @p1, 0, @p2)", id, creditAccount, amount);
            return id;
        }

        static object Journal(int id, string column)
        {
            // The column name is pasted into the SQL, so only fixed column names are passed.
            // ExecuteScalar gives null when no row matches, which lets tests assert that a voucher
            // is gone.
            return Erp.Scalar("SELECT " + column + " FROM Accounts.Journal WHERE EntryID = @p0", id);
        }

        /// <summary>Opens a new voucher on the journal screen: its next number, then OK.</summary>
        static UltraGridView NewJournalVoucher(frmGeneralJournal journal, out int id)
        {
            // The id typed here is the key the screen is expected to save under, and it is handed
            // back so the test can read the voucher afterwards.
            id = Erp.NextId("Accounts.Journal", "EntryID");
            Gui.Get<Control>(journal, "txtSerial").Text = id.ToString();
            Gui.Get<Button>(journal, "btnOkay").PerformClick();
            Gui.Pump();
            return Gui.Get<UltraGridView>(journal, "dgv");
        }

        /// <summary>Types a line as the user does: the account code, leaving the cell, then the amounts; the row is left last.</summary>
        static void TypeLine(UltraGridView dgv, int row, string code, string debit, string credit)
        {
            // A row is added only when the grid has none at that index, so typing row 0 again
            // overwrites it.
            if (dgv.Rows.Count <= row) dgv.Rows.Add();
            // Entering column 0 and then moving to column 2 makes the grid leave the code cell.
            // That is when the screen looks up the account and fills its name in column 1.
            dgv.CurrentCell = dgv[0, row];
            dgv[0, row].Value = code;
            dgv.CurrentCell = dgv[2, row];
            dgv[2, row].Value = debit;
            dgv[3, row].Value = credit;
        }

        static void LeaveRows(UltraGridView dgv)
        {
            // Visiting the first row, the last row and then the first row again makes the grid
            // leave each row at least once, so the screen's row-leave handling runs before totals
            // are read.
            dgv.CurrentCell = dgv[0, 0];
            dgv.CurrentCell = dgv[4, dgv.Rows.Count - 1];
            dgv.CurrentCell = dgv[4, 0];
        }

        static DataGridViewRow Row(DataGridView dgv, int id)
        {
            // Single throws when no row, or more than one row, carries that id in column 0, so a
            // missing row fails the test right there.
            return dgv.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == id.ToString());
        }

        [Fact]
        public void APeriodIsAddedAndMadeActiveAndTheScreenOpensAgain()
        {
            // The next free PeriodID, which the periods screen is expected to save the new period
            // under.
            int id = Erp.NextId("Accounts.AccountingPeriods", "PeriodID");
            var texts = new List<string>();
            var active = new List<int>();
            Gui.Run(() =>
            {
                using (var main = new MDI_MainForm())
                using (Gui.AnswerMessages(texts, DialogResult.Yes))
                {
                    main.Show();
                    // WhenShown runs the lambda once the periods form appears; the Handle call
                    // below opens that form through the ribbon.
                    using (Gui.WhenShown<frmAccountsPeriods>(periods =>
                    {
                        Gui.Get<Control>(periods, "txtSerial").Text = id.ToString();
                        Gui.Get<Button>(periods, "btnOkay").PerformClick();
                        Gui.Get<DateTimePicker>(periods, "dtpStartsIn").Value = new DateTime(2040, 1, 1);
                        Gui.Get<DateTimePicker>(periods, "dtpEndsIn").Value = new DateTime(2040, 12, 31);
                        Gui.Get<CheckBox>(periods, "chkIsActive").Checked = true;
                        Gui.Get<Button>(periods, "btnSave").PerformClick();
                        var grid = Gui.Get<DataGridView>(periods, "dgv");
                        grid.CurrentCell = Row(grid, id).Cells[0];
                        // The current cell selects which period is made active, so it is set on
                        // the new row first.
                        Gui.Get<Button>(periods, "btnSetActive").PerformClick();
                        // Both the in-memory period and the stored one are captured right after
                        // the switch, before the seeded period is restored.
                        active.Add(clsMain.AccountingPeriod);
                        active.Add(Convert.ToInt32(Erp.Scalar("SELECT ActivePeriod FROM Accounts.Settings")));
                        // The seeded period is made the current one again, as the other tests expect it.
                        grid.CurrentCell = Row(grid, 1).Cells[0];
                        Gui.Get<Button>(periods, "btnSetActive").PerformClick();
                        Gui.Get<Button>(periods, "btnExit").PerformClick();
                    }))
                        Gui.Handle(main, "btnPeriods_Click");
                    // Once the form exits, the static periods reference is null, so the second
                    // open below builds a fresh form.
                    Assert.Null(MDI_MainForm.periods);
                    using (Gui.WhenShown<frmAccountsPeriods>(periods => Gui.Get<Button>(periods, "btnExit").PerformClick()))
                        Gui.Handle(main, "btnPeriods_Click");
                    Assert.Null(MDI_MainForm.periods);
                    main.Close();
                }
            });
            Assert.Empty(texts);
            Assert.Equal(new[] { id, id }, active);
            // The query also requires IsActive = 1, so the checkbox must have been saved as well.
            // A missing row gives null, which Convert turns into DateTime.MinValue, and the
            // assertion fails.
            Assert.Equal(new DateTime(2040, 12, 31), Convert.ToDateTime(Erp.Scalar("SELECT EndsIn FROM Accounts.AccountingPeriods WHERE PeriodID = @p0 AND IsActive = 1", id)));
            Assert.Equal(1, clsMain.AccountingPeriod);
            Assert.Equal(1, Convert.ToInt32(Erp.Scalar("SELECT ActivePeriod FROM Accounts.Settings")));
        }

        [Fact]
        public void ARootAccountAndChildrenTakeTheNextCodeAndTheParentsLevelPlusOne()
        {
            var texts = new List<string>();
            Gui.Run(() => WithChild<frmAccountsTree>("btnAccountsTree_Click", (main, form) =>
            {
                using (Gui.AnswerMessages(texts, DialogResult.Yes))
                {
                    // Fills the form for a new account: next serial, OK, the name, and the first
                    // entry of both lists. It returns the serial so the test can find the row
                    // later.
                    Func<string, int> open = name =>
                    {
                        int serial = Erp.NextId("Accounts.AccountsTree", "AccountSerial");
                        Gui.Get<Control>(form, "txtSerial").Text = serial.ToString();
                        Gui.Get<Button>(form, "btnOkay").PerformClick();
                        Gui.Get<Control>(form, "txtArabicName").Text = name;
                        Gui.Get<ComboBox>(form, "cmbNature").SelectedIndex = 0;
                        Gui.Get<ComboBox>(form, "cmbFinalAccount").SelectedIndex = 0;
                        return serial;
                    };
                    // A new root takes the number of existing roots plus one, e.g. three roots
                    // give "4".
                    string rootCode = (Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Accounts.AccountsTree WHERE ParentID IS NULL")) + 1).ToString();
                    int root = open("أصول الاختبار");
                    Assert.Equal(rootCode, Gui.Get<Control>(form, "txtCode").Text);
                    Assert.Equal("1", Gui.Get<Control>(form, "txtLevel").Text);
                    Gui.Get<Button>(form, "btnSave").PerformClick();

                    // A child picked in the parents' list.
                    int child = open("نقدية الاختبار");
                    var parents = Gui.Get<ComboBox>(form, "cmbParentAccount");
                    parents.SelectedValue = root;
                    // Setting SelectedValue in code does not raise SelectionChangeCommitted,
                    // because WinForms raises it only for user changes. It is raised here by hand
                    // so the form's handler sets the child's code and level.
                    Gui.Raise(parents, "OnSelectionChangeCommitted", EventArgs.Empty);
                    Gui.Get<Button>(form, "btnSave").PerformClick();

                    // A second child by double-clicking the root's node in the tree.
                    int second = open("بنك الاختبار");
                    var tree = Gui.Get<TreeView>(form, "tree");
                    // Each node's Tag holds the account serial, compared as text.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == root.ToString());
                    Gui.Raise(tree, "OnDoubleClick", EventArgs.Empty);
                    // The root's first child took "1", so the second child's own part of the code
                    // is "2".
                    Assert.Equal("2", Gui.Get<Control>(form, "txtCode").Text);
                    Gui.Get<Button>(form, "btnSave").PerformClick();

                    // Opened again from the tree, the child shows its parent and its own part of the code.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == root.ToString()).Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == second.ToString());
                    Gui.Raise(tree, "OnDoubleClick", EventArgs.Empty);
                    Assert.Equal(root, parents.SelectedValue);
                    Assert.Equal("2", Gui.Get<Control>(form, "txtCode").Text);
                    // Deleting raises the confirmation that the final assertion expects, and it is
                    // answered Yes.
                    Gui.Get<Button>(form, "btnDelete").PerformClick();

                    // A root saved with no parent keeps a NULL ParentID, read back as DBNull.
                    Assert.Equal(DBNull.Value, Erp.Scalar("SELECT ParentID FROM Accounts.AccountsTree WHERE AccountSerial = @p0", root));
                    Assert.Equal(rootCode, Code(root));
                    // The child's full code is the parent's code followed by its own part.
                    Assert.Equal(rootCode + "1", Code(child));
                    // Level is the parent's level plus one: root 1, child 2.
                    Assert.Equal(2, Convert.ToInt32(Erp.Scalar("SELECT AccountLevel FROM Accounts.AccountsTree WHERE AccountSerial = @p0 AND ParentID = @p1", child, root)));
                    Assert.Equal(0, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Accounts.AccountsTree WHERE AccountSerial = @p0", second)));
                }
            }));
            // The delete confirmation is the only message raised in the whole test.
            Assert.Equal(new[] { "حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟" }, texts);
        }

        [Fact]
        public void AnAccountDraggedOntoAnotherKeepsItsCodeUnderTheNewParent()
        {
            // from and to are roots. moved sits under from and has a child of its own, so the
            // second drop can aim at its own sub-account.
            int from = NewAccount("مصدر السحب");
            int to = NewAccount("هدف السحب");
            int moved = NewAccount("حساب مسحوب", from);
            NewAccount("فرع المسحوب", moved);
            var texts = new List<string>();
            Gui.Run(() => WithChild<frmAccountsTree>("btnAccountsTree_Click", (main, form) =>
            {
                var tree = Gui.Get<TreeView>(form, "tree");
                // moved is the only child of from, hence Nodes[0].
                TreeNode dragged = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == from.ToString()).Nodes[0];
                Drop(form, dragged, tree.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == to.ToString()), texts);

                // onto its own sub-account: nothing is asked or moved
                tree.ExpandAll();
                // After the first drop, moved is the first child of to.
                dragged = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == to.ToString()).Nodes[0];
                Drop(form, dragged, dragged.Nodes[0], texts);
            }));
            // Exactly one message over both drops shows that the drop onto the sub-account asked
            // nothing.
            Assert.Contains("إلى الحساب الرئيسي", Assert.Single(texts));
            Assert.Equal(to, Convert.ToInt32(Erp.Scalar("SELECT ParentID FROM Accounts.AccountsTree WHERE AccountSerial = @p0", moved)));
            // Moving keeps the code NewAccount gave, 900000 plus the serial, instead of building
            // one from the new parent.
            Assert.Equal((900000 + moved).ToString(), Code(moved));
        }

        static void Drop(frmAccountsTree form, TreeNode dragged, TreeNode target, List<string> texts)
        {
            // DragEventArgs carries screen coordinates, so a point 2 pixels inside the target's
            // bounds is turned into screen space.
            var at = target.TreeView.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            // The node is stored under the TreeNode type's full name, the format that
            // GetData(typeof(TreeNode)) looks up.
            var data = new DataObject(typeof(TreeNode).FullName, dragged);
            using (Gui.AnswerMessages(texts, DialogResult.Yes))
                Gui.Handle(form, "tree_DragDrop", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void ABalancedVoucherWithDecimalAmountsIsSaved()
        {
            int cash = NewAccount("صندوق القيود"), bank = NewAccount("بنك القيود");
            int id = 0;
            var texts = new List<string>();
            Gui.Run(() => WithChild<frmGeneralJournal>("btnJournalEntries_Click", (main, journal) =>
            {
                using (Gui.AnswerMessages(texts, DialogResult.Yes))
                {
                    var dgv = NewJournalVoucher(journal, out id);
                    Gui.Get<Control>(journal, "txtDescription").Text = "قيد كسور";
                    TypeLine(dgv, 0, Code(cash), "150.25", "0");
                    TypeLine(dgv, 1, Code(bank), "0", "150.25");
                    LeaveRows(dgv);
                    // Leaving the code cell filled the account's name into column 1.
                    Assert.Equal("صندوق القيود", dgv[1, 0].Value);
                    // The totals keep the two decimals exactly as typed.
                    Assert.Equal("150.25", Gui.Get<Control>(journal, "txtDebit").Text);
                    Assert.Equal("150.25", Gui.Get<Control>(journal, "txtCredit").Text);
                    Gui.Get<Button>(journal, "btnSave").PerformClick();
                }
            }));
            Assert.Empty(texts);
            Assert.Equal(150.25m, Convert.ToDecimal(Journal(id, "EntryValue")));
            // Both lines carry 150.25 on one side, and each takes the voucher's description as its
            // line description.
            Assert.Equal(2, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Accounts.JournalDetails WHERE EntryID = @p0 AND (DebitValue = 150.25 OR CreditValue = 150.25) AND LineDescription = N'قيد كسور'", id)));
        }

        [Fact]
        public void AVoucherIsRefusedWhenUnbalancedOutsideThePeriodOrInAClosedPeriod()
        {
            int cash = NewAccount("صندوق الرفض"), bank = NewAccount("بنك الرفض");
            int id = 0;
            var texts = new List<string>();
            Gui.Run(() => WithChild<frmGeneralJournal>("btnJournalEntries_Click", (main, journal) =>
            {
                // Every message is answered No, so none of the refusals can go on to a save.
                using (Gui.AnswerMessages(texts, DialogResult.No))
                {
                    var dgv = NewJournalVoucher(journal, out id);
                    TypeLine(dgv, 0, Code(cash), "100", "0");
                    // A debit of 100 against a credit of 90.5 leaves the voucher unbalanced, which
                    // raises the first refusal.
                    TypeLine(dgv, 1, Code(bank), "0", "90.5");
                    LeaveRows(dgv);
                    var save = Gui.Get<Button>(journal, "btnSave");
                    save.PerformClick();

                    dgv[3, 1].Value = "100";
                    LeaveRows(dgv);
                    // Once the amounts balance, a date one day past the period end raises the
                    // second refusal.
                    Gui.Get<DateTimePicker>(journal, "dtpDate").Value = clsMain.PeriodEndDate.AddDays(1);
                    save.PerformClick();

                    Gui.Get<DateTimePicker>(journal, "dtpDate").Value = clsMain.PeriodStartDate;
                    // The static flag is put back in a finally, so other tests see an open period
                    // even if the save throws.
                    clsMain.IsClosedPeriod = true;
                    try { save.PerformClick(); }
                    finally { clsMain.IsClosedPeriod = false; }
                    clsMain.IsActivePeriod = false;
                    try { save.PerformClick(); }
                    finally { clsMain.IsActivePeriod = true; }
                    Gui.Get<Button>(journal, "btnClear").PerformClick();
                }
            }));
            Assert.Equal(4, texts.Count);
            Assert.StartsWith("لا يمكنك الحفظ إلا بتساوي طرفي القيد", texts[0]);
            Assert.Contains("خارج الفترة المالية", texts[1]);
            Assert.Contains("مغلقة", texts[2]);
            Assert.Contains("غير مفعلة", texts[3]);
            Assert.Null(Journal(id, "EntryID"));
        }

        [Fact]
        public void ALineOnAParentAccountIsRefusedAndTheLineToolsKeepTheAmounts()
        {
            int parent = NewAccount("أب الأسطر");
            // Giving parent a child makes it a parent account, which the journal refuses on a
            // line.
            int leaf = NewAccount("فرع الأسطر", parent), other = NewAccount("آخر الأسطر");
            var texts = new List<string>();
            Gui.Run(() => WithChild<frmGeneralJournal>("btnJournalEntries_Click", (main, journal) =>
            {
                using (Gui.AnswerMessages(texts, DialogResult.Yes))
                {
                    int id;
                    var dgv = NewJournalVoucher(journal, out id);
                    TypeLine(dgv, 0, Code(parent), "10", "0");
                    // After the parent code is refused, column 6 of the line stays empty.
                    Assert.Null(dgv[6, 0].Value);
                    Assert.Contains("حساب رئيسي", Assert.Single(texts));

                    TypeLine(dgv, 0, Code(leaf), "75.5", "0");
                    // a code of no account typed over it leaves no account on the line
                    TypeLine(dgv, 0, "999999999", "75.5", "0");
                    Assert.Null(dgv[6, 0].Value);
                    Assert.Contains("لم يتم العثور على الحساب", texts[1]);
                    // so does a code that is not a number
                    TypeLine(dgv, 0, "abc", "75.5", "0");
                    Assert.Contains("لم يتم العثور على الحساب", texts[2]);
                    TypeLine(dgv, 0, Code(leaf), "75.5", "0");
                    TypeLine(dgv, 1, Code(other), "0", "75.5");
                    LeaveRows(dgv);
                    // Reverse swaps the sides of each line: row 0 goes from 75.5 debit to 75.5
                    // credit, and row 1 goes the other way.
                    Gui.Get<Button>(journal, "btnReverse").PerformClick();
                    Assert.Equal(new object[] { "0", "75.5", "75.5", "0" }, new[] { dgv[2, 0].Value, dgv[3, 0].Value, dgv[2, 1].Value, dgv[3, 1].Value });

                    // Up moves a line whose Supported box was never set
                    dgv.CurrentCell = dgv[4, 1];
                    dgv.Rows[1].Selected = true;
                    Gui.Get<Button>(journal, "btnUp").PerformClick();
                    Assert.Equal(new object[] { Code(other), Code(leaf) }, new[] { dgv[0, 0].Value, dgv[0, 1].Value });

                    // Insert-above checks the current line first: its account, its one side and the account's balance.
                    dgv.CurrentCell = dgv[4, 1];
                    dgv.Rows[1].Selected = true;
                    // Inserting above row 1 pushes the leaf's line from row 1 to row 2.
                    Gui.Get<Button>(journal, "btnAddAbove").PerformClick();
                    Assert.Equal(3, dgv.Rows.Count);
                    Assert.Equal(Code(leaf), dgv[0, 2].Value);

                    Gui.Get<Button>(journal, "btnDeleteAllLines").PerformClick();
                    Assert.Equal(0, dgv.Rows.Count);
                    // With every line gone, the debit total drops back to "0".
                    Assert.Equal("0", Gui.Get<Control>(journal, "txtDebit").Text);
                    Gui.Get<Button>(journal, "btnClear").PerformClick();
                }
            }));
            // The three messages checked above are counted here together with one more raised by
            // the later steps.
            Assert.Equal(4, texts.Count);
        }

        [Fact]
        public void VouchersArePostedUnpostedDeletedRestoredAndPurged()
        {
            int cash = NewAccount("صندوق الترحيل"), bank = NewAccount("بنك الترحيل");
            // id starts unposted, while other is created already deleted, so the purge can be
            // shown to leave it alone.
            int id = NewVoucher(cash, bank, 42.5m);
            int other = NewVoucher(cash, bank, 7m, deleted: true);
            var texts = new List<string>();
            Gui.Run(() =>
            {
                using (Gui.AnswerMessages(texts, DialogResult.Yes))
                {
                    WithChild<frmUnPostedVouchers>("btnUnPosted_Click", (main, list) =>
                    {
                        // Column 5 is the tick column that each list's save acts on.
                        Row(Gui.Get<DataGridView>(list, "dgv"), id).Cells[5].Value = true;
                        Gui.Get<Button>(list, "btnSave").PerformClick();
                    });
                    Assert.Equal(true, Journal(id, "Poested"));

                    WithChild<frmPostedVouchers>("btnPosted_Click", (main, list) =>
                    {
                        Row(Gui.Get<DataGridView>(list, "dgv"), id).Cells[5].Value = true;
                        Gui.Get<Button>(list, "btnSave").PerformClick();
                    });
                    // Unposting clears the flag and also empties PostedIn.
                    Assert.Equal(false, Journal(id, "Poested"));
                    Assert.Equal(DBNull.Value, Journal(id, "PostedIn"));

                    WithChild<frmGeneralJournal>("btnJournalEntries_Click", (main, journal) =>
                    {
                        Gui.Get<Control>(journal, "txtSerial").Text = id.ToString();
                        Gui.Get<Button>(journal, "btnOkay").PerformClick();
                        Assert.Equal(2, Gui.Get<UltraGridView>(journal, "dgv").Rows.Count);
                        // Deleting from the journal only sets IsDeleted, so the deleted list can
                        // restore the voucher.
                        Gui.Get<Button>(journal, "btnDelete").PerformClick();
                    });
                    Assert.Equal(true, Journal(id, "IsDeleted"));

                    WithChild<frmDeletedVouchers>("btnDeleted_Click", (main, list) =>
                    {
                        var dgv = Gui.Get<DataGridView>(list, "dgv");
                        Row(dgv, id).Cells[5].Value = true;
                        Gui.Get<Button>(list, "btnSave").PerformClick();
                        Assert.Equal(false, Journal(id, "IsDeleted"));

                        // Deleted again from the unposted list, then purged: only the selected voucher goes.
                        WithChild<frmUnPostedVouchers>("btnUnPosted_Click", (main2, unposted) =>
                        {
                            var grid = Gui.Get<DataGridView>(unposted, "dgv");
                            grid.ClearSelection();
                            Row(grid, id).Selected = true;
                            // Delete on the selected row of the unposted list marks the voucher
                            // deleted again.
                            Gui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                        });
                        Assert.Equal(true, Journal(id, "IsDeleted"));
                        Gui.Get<Button>(list, "btnRefresh").PerformClick();
                        dgv.ClearSelection();
                        Row(dgv, id).Selected = true;
                        // Delete in the deleted list purges the selected voucher only; other must
                        // still be listed.
                        Gui.Raise(dgv, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                        Assert.Contains(other.ToString(), dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                    });
                }
            });
            // Ten messages, all answered Yes, across every step above.
            Assert.Equal(10, texts.Count);
            Assert.Null(Journal(id, "EntryID"));
            // Purging removes the voucher's lines as well as its header.
            Assert.Equal(0, Convert.ToInt32(Erp.Scalar("SELECT COUNT(*) FROM Accounts.JournalDetails WHERE EntryID = @p0", id)));
            Assert.Equal(true, Journal(other, "IsDeleted"));
        }

        [Fact]
        public void TheVoucherPreviewShowsTheLinesAndTotals()
        {
            int cash = NewAccount("صندوق المعاينة"), bank = NewAccount("بنك المعاينة");
            int id = NewVoucher(cash, bank, 12.75m);
            var lines = new List<string>();
            Gui.Run(() => WithChild<frmUnPostedVouchers>("btnUnPosted_Click", (main, list) =>
            {
                var dgv = Gui.Get<DataGridView>(list, "dgv");
                // The current cell chooses which voucher the double-click below opens in the
                // preview.
                dgv.CurrentCell = Row(dgv, id).Cells[0];
                using (Gui.WhenShown<frmVoucherPreview>(preview =>
                {
                    foreach (DataGridViewRow row in Gui.Get<DataGridView>(preview, "dgv").Rows)
                        lines.Add(string.Join("|", row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value));
                    lines.Add(Gui.Get<Control>(preview, "txtDebit").Text + "|" + Gui.Get<Control>(preview, "txtCredit").Text);
                    preview.Close();
                }))
                    Gui.Raise(dgv, "OnDoubleClick", EventArgs.Empty);
            }));
            // The preview shows amounts with two decimals, so a zero side reads "0.00" while the
            // totals are shown as stored.
            Assert.Equal(new[] { Code(cash) + "|صندوق المعاينة|12.75|0.00", Code(bank) + "|بنك المعاينة|0.00|12.75", "12.75|12.75" }, lines);
        }
    }
}
