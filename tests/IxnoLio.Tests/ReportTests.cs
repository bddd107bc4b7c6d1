/*
 * Runs the report screens end to end inside Gui.Run, opening them from MDI_MainForm menu handlers
 * and checking their controls, the viewer they fill and the statement values they store.
 * NewAccount, Post and Design write accounts, posted vouchers and statement rows straight into the
 * database, and StoredValues reads the computed row values back. Modal windows are driven by
 * WhenShown, which must be armed before the call that shows the window. A failure inside it is
 * parked in the static driveFailure and raised by Rethrow once that call returns. WithMain wraps
 * each body so that range and viewer windows left open are closed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace IxnoLio.Tests
{
    /// <summary>
    /// The report screens: the range form of the accounts and stores report menus, View and Print through
    /// clsReportViewer into the report viewer, the statement designer and the income statement it lays out.
    /// </summary>
    [Collection("erp")]
    public class ReportTests
    {
        /// <summary>
        /// The Erp parameter makes xUnit build the shared "erp" collection fixture before these
        /// tests run, even though the constructor keeps no reference to it.
        /// </summary>
        public ReportTests(Erp erp) { }

        /// <summary>
        /// Reads a private instance field of the object's own runtime type by reflection. GetField
        /// returns null for a wrong name or for a field declared only on a base class, and GetValue
        /// then throws NullReferenceException, so a renamed field fails the test.
        /// </summary>
        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Drives the next window of type T once it is shown, from inside the modal loop that shows it (frmSearch,
        /// the designer, the formula builder), then closes it if it is still open. A failure is thrown again by Rethrow.
        /// </summary>
        static Exception driveFailure;
        /// <summary>
        /// The WinForms timer ticks on the UI thread's message loop, and that includes the nested
        /// loop of a modal ShowDialog. This lets drive run while the call that opened the window is
        /// still blocked. Every 100 ms it looks for a visible T and does nothing until one appears.
        /// </summary>
        static void WhenShown<T>(Action<T> drive) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Hidden instances of T are skipped, so a form of the same type that is already
                // closed or not yet shown is not driven by mistake.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Stopped and disposed before drive runs, because drive can open further modal
                // windows (the formula builder, message boxes) whose loops would fire this tick
                // again.
                timer.Stop();
                timer.Dispose();
                // An exception thrown from a tick handler would surface in the message loop rather
                // than in the test, so it is kept for Rethrow.
                try { drive(form); }
                catch (Exception ex) { driveFailure = ex; }
                // Drive may already have closed the window, for example through an OK button.
                // Closing only a visible form avoids a second Close.
                if (form.Visible) form.Close();
            };
            timer.Start();
        }

        /// <summary>
        /// Call it right after the action that showed the driven window. The field is cleared
        /// before throwing, so one failure is reported once and does not spill into the next test.
        /// The original stays as InnerException.
        /// </summary>
        static void Rethrow()
        {
            Exception failure = driveFailure;
            driveFailure = null;
            if (failure != null) throw new Exception("Driving a window failed: " + failure.Message, failure);
        }

        /// <summary>
        /// Passes the key to the control's protected OnKeyDown through Gui.Raise, so the form's key
        /// handlers run as if the key had been typed.
        /// </summary>
        static void Key(Control control, Keys key)
        {
            Gui.Raise(control, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>F2 in a range box, then the wanted row of the search window taken with Enter.</summary>
        static void LookUp(Control box, string search)
        {
            // Armed before F2 because F2 opens frmSearch modally, and Key only returns once that
            // window has closed.
            WhenShown<frmSearch>(s =>
            {
                Gui.Get<TextBox>(s, "txtSearch").Text = search;
                Key(Gui.Get<TextBox>(s, "txtSearch"), Keys.Return);
            });
            Key(box, Keys.F2);
            Rethrow();
        }

        /// <summary>An account of its own, with a numeric code unique to this file's rows.</summary>
        static int NewAccount(int nature)
        {
            // The serial comes from Erp.NextId and the code from Code, so serial 42 gets code
            // "1600042". The Arabic and English names are both @p2, the level is 1 and
            // FinalAccount is 2. The nature is whatever the caller passes (1 or 2 in these tests).
            int serial = Erp.NextId("Accounts.AccountsTree", "AccountSerial");
            Erp.Scalar("INSERT INTO Accounts.AccountsTree (AccountSerial, AccountCode, AccountArabicName, AccountEnglishName, AccountNature, AccountLevel, FinalAccount) VALUES (@p0, @p1, @p2, @p2, @p3, 1, 2)",
                serial, Code(serial), "حساب تقارير " + serial, nature);
            return serial;
        }

        /// <summary>
        /// The offset keeps these codes apart from the other tests' rows: serial 7 gives "1600007".
        /// The main-account test appends "01" and "02" to such a code for the sub-accounts.
        /// </summary>
        static string Code(int serial) { return (1600000 + serial).ToString(); }

        /// <summary>A posted journal voucher: its lines as account, debit, credit.</summary>
        static void Post(params decimal[][] lines)
        {
            // Each line is {account, debit, credit}. EntryValue is the sum of the debits (l[1]):
            // for Post({cash,1000,0},{sales,0,1000}) it is 1000. The entry is written with Poested
            // = 1, and LineID runs from 1. The account is cast from decimal back to int.
            int entry = Erp.NextId("Accounts.Journal", "EntryID");
            Erp.Scalar("INSERT INTO Accounts.Journal (EntryID, EntryValue, EntryDate, EntryDescription, Poested, AccountingPeriod) VALUES (@p0, @p1, GETDATE(), N'قيد تقارير', 1, 1)", entry, lines.Sum(l => l[1]));
            for (int i = 0; i < lines.Length; i++)
                Erp.Scalar("INSERT INTO Accounts.JournalDetails (EntryID, LineID, AccountID, DebitValue, CreditValue) VALUES (@p0, @p1, @p2, @p3, @p4)", entry, i + 1, (int)lines[i][0], lines[i][1], lines[i][2]);
        }

        /// <summary>The rows of a statement as the designer saves them: type, value kind, formula.</summary>
        static void Design(int report, params object[][] rows)
        {
            // Called once with ProsessType 3 for the report before any rows are written. Each row
            // then goes in with ProsessType 1: RowID from 1, the name "بند n" in both languages,
            // and rows[i] as FieldType, FieldValue and FieldFormula. A null value kind is passed
            // as null, and IsBold and SpaceCount are always 0.
            Erp.Scalar("EXEC Accounts.sp_ReportGeneratorDetails @ProsessType = 3, @ReportID = @p0", report);
            for (int i = 0; i < rows.Length; i++)
                Erp.Scalar("EXEC Accounts.sp_ReportGeneratorDetails @ProsessType = 1, @ReportID = @p0, @RowID = @p1, @ArabicFieldName = @p2, @EnglishFieldName = @p2, @FieldType = @p3, @FieldValue = @p4, @FieldFormula = @p5, @IsBold = 0, @SpaceCount = 0",
                    report, i + 1, "بند " + (i + 1), rows[i][0], rows[i][1], rows[i][2]);
        }

        /// <summary>
        /// Maps RowID to RowValue for one report on the program's own connection, clsMain.CN. NULL
        /// becomes null so the asserts can expect null for title and blank rows. GetDecimal
        /// requires a decimal column.
        /// </summary>
        static Dictionary<int, object> StoredValues(int report)
        {
            var values = new Dictionary<int, object>();
            using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT RowID, RowValue FROM Accounts.ReportGeneratorValues WHERE ReportID = @p0", clsMain.CN))
            {
                cmd.Parameters.AddWithValue("@p0", report);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        values[reader.GetInt32(0)] = reader.IsDBNull(1) ? null : (object)reader.GetDecimal(1);
            }
            return values;
        }

        /// <summary>
        /// Under the test host Application.StartupPath is the SDK's test host folder, so the range form's report path
        /// (StartupPath\Reports\IxnoLio\AR&lt;n&gt;.rpt) is pointed at the same placeholder beside the tests.
        /// </summary>
        static string Placeholder(string name)
        {
            // Resolves under the test assembly's folder, AppDomain BaseDirectory, rather than
            // Application.StartupPath.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "IxnoLio", name);
        }

        /// <summary>
        /// Both the form's private sReportPath and its viewer's ReportPath are set. Changing only
        /// one would leave the other still pointing at the missing file under the test host folder.
        /// </summary>
        static void UsePlaceholder(frmReportRanges range, string name)
        {
            typeof(frmReportRanges).GetField("sReportPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(range, Placeholder(name));
            ((clsReportViewer)Field(range, "oViewer")).ReportPath = Placeholder(name);
        }

        /// <summary>Runs a test body with the main window shown, then closes it and the report windows it opened.</summary>
        static void WithMain(Action<MDI_MainForm> body)
        {
            // The main window is disposed by using. The report windows are gathered with ToList
            // first, because closing a form changes Application.OpenForms while it is being
            // enumerated.
            using (var main = new MDI_MainForm())
            {
                main.Show();
                try { body(main); }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is frmReportRanges || f is frmReportViewer).ToList())
                        form.Close();
                }
            }
        }

        [Fact]
        public void EachReportShowsOnlyItsRangePanels()
        {
            Gui.Run(() =>
            {
                WithMain(main =>
                {
                    // Each menu handler opens a new range form, so Last() picks the one just
                    // opened.
                    Gui.Handle(main, "mnuPrintTree_Click");
                    var tree = Application.OpenForms.OfType<frmReportRanges>().Last();
                    Assert.Equal("طباعة الدليل المحاسبي", Gui.Get<Label>(tree, "lblReportName").Text);
                    // The booleans follow the panel names in order. The chart-of-accounts print
                    // shows the account, account type and balance nature ranges only.
                    Assert.Equal(new[] { true, false, true, true, false, false },
                        new[] { "pnlAccount", "pnlDate", "pnlAccType", "pnlBalanceNature", "PanelTransID", "PanelStore" }.Select(p => Gui.Get<Panel>(tree, p).Visible));
                    Assert.Equal("إلى طبيعة رصيد", Gui.Get<Label>(tree, "lblToNature").Text);

                    Gui.Handle(main, "btnAdditionSettlementReport_Click");
                    var settlement = Application.OpenForms.OfType<frmReportRanges>().Last();
                    Assert.Equal("تقرير التسوية بالزيادة", Gui.Get<Label>(settlement, "lblReportName").Text);
                    Assert.Equal(new[] { false, true, false, false, true, true },
                        new[] { "pnlAccount", "pnlDate", "pnlAccType", "pnlBalanceNature", "PanelTransID", "PanelStore" }.Select(p => Gui.Get<Panel>(settlement, p).Visible));
                    // Stacked in the order of the report's ranges: voucher, store, date.
                    Assert.Equal(new[] { 9, 41, 73 }, new[] { "PanelTransID", "PanelStore", "pnlDate" }.Select(p => Gui.Get<Panel>(settlement, p).Top));
                    // A wider window (the window manager maximizes it) keeps each store list beside its label.
                    settlement.Width += 300;
                    // The label's left edge must sit 0 to 60 pixels to the right of its combo box.
                    // A negative gap means they overlap, and a larger one means the list stayed
                    // put while the window grew.
                    Assert.InRange(Gui.Get<Label>(settlement, "label4").Left - Gui.Get<ComboBox>(settlement, "cmbFStore").Right, 0, 60);
                    Assert.InRange(Gui.Get<Label>(settlement, "label3").Left - Gui.Get<ComboBox>(settlement, "cmbTStore").Right, 0, 60);
                });
            });
        }

        [Fact]
        public void TheVoucherLookupOfASettlementReportListsItsSettlements()
        {
            Gui.Run(() =>
            {
                // A TransType 8 header and a TransType 2 header in the same new store, with
                // consecutive ids. The lookup must list the first and leave out the second.
                int store = Erp.NewRow("Inventory.Stores", "StoreID", "StoreArabicName, StoreEnglishName", "مخزن تقارير {0}", "مخزن تقارير {0}");
                int settlement = Erp.NextId("Inventory.TransHead", "TransID");
                Erp.Scalar("INSERT INTO Inventory.TransHead (TransType, StoreID, TransID, TransDate) VALUES (8, @p0, @p1, GETDATE())", store, settlement);
                Erp.Scalar("INSERT INTO Inventory.TransHead (TransType, StoreID, TransID, TransDate) VALUES (2, @p0, @p1, GETDATE())", store, settlement + 1);
                WithMain(main =>
                {
                    Gui.Handle(main, "btnAdditionSettlementReport_Click");
                    var range = Application.OpenForms.OfType<frmReportRanges>().Last();
                    var listed = new List<string>();
                    WhenShown<frmSearch>(s =>
                    {
                        var grid = Gui.Get<DataGridView>(s, "dgv");
                        // The first column of every grid row is captured before any search text is
                        // typed, so the assertions see the whole offered list.
                        listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                        Gui.Get<TextBox>(s, "txtSearch").Text = settlement.ToString();
                        Key(Gui.Get<TextBox>(s, "txtSearch"), Keys.Return);
                    });
                    Key(Gui.Get<Control>(range, "txtFromTransID"), Keys.F2);
                    Rethrow();
                    Assert.Contains(settlement.ToString(), listed);
                    Assert.DoesNotContain((settlement + 1).ToString(), listed);
                    // The id taken with Enter lands in the From voucher box.
                    Assert.Equal(settlement.ToString(), Gui.Get<Control>(range, "txtFromTransID").Text);
                });
            });
        }

        [Fact]
        public void ViewHandsTheReportFileRangesAndFormulasToTheViewer()
        {
            Gui.Run(() =>
            {
                // Two new accounts, of nature 1 and 2, serve as the account range.
                int from = NewAccount(1), to = NewAccount(2);
                WithMain(main =>
                {
                    Gui.Handle(main, "mnuJournalEntries_Click");
                    var range = Application.OpenForms.OfType<frmReportRanges>().Last();
                    // The default path is checked before it is redirected to the placeholder.
                    Assert.EndsWith(@"\Reports\IxnoLio\AR5.rpt", Gui.Get<TextBox>(range, "txt_ReportPath").Text);
                    UsePlaceholder(range, "AR5.rpt");
                    LookUp(Gui.Get<Control>(range, "txtFromAccount"), Code(from));
                    LookUp(Gui.Get<Control>(range, "txtToAccount"), Code(to));
                    // The box holds the account serial, not the code that was typed into the
                    // search window.
                    Assert.Equal(from.ToString(), Gui.Get<Control>(range, "txtFromAccount").Text);
                    DateTime fromDate = new DateTime(DateTime.Today.Year, 1, 1), toDate = DateTime.Today;
                    var dtpFrom = Gui.Get<DateTimePicker>(range, "dtpFromDate");
                    var dtpTo = Gui.Get<DateTimePicker>(range, "dtpToDate");
                    // Both pickers are checked so that the date range takes part. The expected
                    // FDate and TDate parameters below use their short-date text.
                    dtpFrom.Checked = dtpTo.Checked = true;
                    dtpFrom.Value = fromDate;
                    dtpTo.Value = toDate;
                    // Options tab: all switches off, then the zoom button on again.
                    Gui.Get<TabControl>(range, "tabControl1").SelectedIndex = 2;
                    Gui.Get<Button>(range, "cmd_ResetAll").PerformClick();
                    Gui.Get<CheckBox>(range, "opt_ShowZoomButton").Checked = true;

                    // F10 is the View key: it opens a frmReportViewer, the newest open one.
                    Key(range, Keys.F10);
                    var viewer = Application.OpenForms.OfType<frmReportViewer>().Last();
                    Assert.Equal("عرض التقرير  -  AR5.rpt", viewer.Text);
                    var shown = Gui.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crViewer");
                    Assert.True(shown.ShowZoomButton);
                    Assert.False(shown.ShowExportButton);
                    var report = (ReportDocument)shown.ReportSource;
                    Assert.Equal("AR5.rpt", Path.GetFileName(report.FileName));
                    // The parameters are compared in their defined order, with account serials and
                    // short-date strings as values.
                    Assert.Equal(new[] { "FAccountID=" + from, "TAccountID=" + to, "FDate=" + fromDate.ToShortDateString(), "TDate=" + toDate.ToShortDateString() },
                        report.DataDefinition.ParameterFields.Select(p => p.Name + "=" + p.Value));
                    var formulas = report.DataDefinition.FormulaFields.ToDictionary(f => f.Name, f => f.Text);
                    // Text formulas hold quoted string literals, so the expected values are
                    // wrapped in double quotes.
                    Assert.Equal("\"" + clsMain.CompanyData.CompanyName + "\"", formulas["CompanyName"]);
                    Assert.Equal("\"" + clsMain.SystemUserName + "\"", formulas["PrintedBy"]);
                    // The header carries the From account's code and Arabic name, as NewAccount
                    // built them, and the To date as yyyy/MM/dd.
                    Assert.Contains("قيود الحركة اليومية الخاصة بالحسابات من   " + Code(from) + "  /  حساب تقارير " + from, formulas["ReportHeader"]);
                    Assert.Contains(toDate.ToString("yyyy/MM/dd"), formulas["ReportHeader"]);
                });
            });
        }

        [Fact]
        public void PrintWithoutAChosenPrinterAsksForOne()
        {
            Gui.Run(() =>
            {
                WithMain(main =>
                {
                    Gui.Handle(main, "mnuTrialBalanceWithBalances_Click");
                    var range = Application.OpenForms.OfType<frmReportRanges>().Last();
                    UsePlaceholder(range, "AR7.rpt");
                    // With no printer selected, F9 (Print) must stop at the single message
                    // captured below.
                    Gui.Get<ListView>(range, "list_Printers").SelectedItems.Clear();
                    var texts = new List<string>();
                    using (Gui.AnswerMessages(texts))
                        Key(range, Keys.F9);
                    Assert.Equal(new[] { "يجب اختيار الطابعة أولاً" }, texts);

                    // a page box with text that is not a number goes to the viewer as 0, as the viewer takes it
                    Gui.Get<TabControl>(range, "tabControl1").SelectedTab = Gui.Get<TabPage>(range, "pagPrinting");
                    var printers = Gui.Get<ListView>(range, "list_Printers");
                    // A made-up printer entry is selected so that Print gets past the printer
                    // check.
                    printers.Items.Add("none", "none", 0).Selected = true;
                    Gui.Get<TextBox>(range, "txt_StartPage").Text = "x";
                    using (Gui.AnswerMessages(texts))
                        Key(range, Keys.F9);
                    // The page box holding "x" reaches the viewer as StartPage 0.
                    Assert.Equal(0, ((clsReportViewer)Field(range, "oViewer")).StartPage);
                    // the second message is the viewer's own: this machine has no printer named "none"
                    Assert.Contains("detected the following error", texts[1]);
                });
            });
        }

        [Fact]
        public void AStatementIsDesignedSavedAndReopened()
        {
            // These lists are filled inside Gui.Run and checked after it has returned.
            var texts = new List<string>();
            var reopened = new List<string>();
            var statements = new List<string>();
            string code = null;
            Gui.Run(() =>
            {
                // A new statement for the designer to lay out. The account created next is the one
                // the formula builder inserts.
                int report = Erp.NewRow("Accounts.ReportGenerator", "ReportID", "ArabicReportName, EnglishReportName", "قائمة اختبار {0}", "قائمة اختبار {0}");
                code = Code(NewAccount(2));
                // The designer sets the thread's culture for the whole program; the other tests get theirs back.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                WithMain(main =>
                {
                    // First designer session. AnswerMessages collects every message, answers Yes
                    // to the save question, and also captures the formula builder's refusal.
                    WhenShown<frmReportGenerator>(g =>
                    {
                        using (Gui.AnswerMessages(texts, DialogResult.Yes))
                        {
                            Gui.Get<ComboBox>(g, "cmbReports").SelectedValue = report;
                            Gui.Get<Button>(g, "btnOkay").PerformClick();
                            // The arguments are the row type index, title, value kind index (-1
                            // leaves it untouched), formula, bold and space count. The combo
                            // indices map to the texts checked in reopened.
                            AddRow(g, 0, "الإيرادات", -1, null, true, 0);
                            AddRow(g, 4, "المبيعات", 1, "{" + code + "}", false, 2);
                            AddRow(g, 1, null, -1, null, false, 0);
                            AddRow(g, 2, null, -1, null, false, 0);
                            AddRow(g, 5, "الإجمالي", 2, "[2] * 2", true, 0);
                            // The empty row (third) goes below the single line.
                            var dgv = Gui.Get<DataGridView>(g, "dgv");
                            // Selecting the third row (the blank one) and pressing Down swaps it
                            // with the single line. That is why the reopened order has the single
                            // line third and the blank row fourth.
                            dgv.Rows[2].Selected = true;
                            Gui.Get<Button>(g, "btnDown").PerformClick();
                            // Enter on the last row's last cells moves on: no journal checks on statement rows.
                            dgv.CurrentCell = dgv[5, dgv.RowCount - 1];
                            // ProcessCmdKey is protected, so it is invoked by reflection with an
                            // empty Message to stand for Enter in the grid.
                            dgv.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dgv, new object[] { new Message(), Keys.Return });
                            Gui.Get<Button>(g, "btnSave").PerformClick();
                        }
                        // Closing inside the driver lets btnAccountsGenerator_Click's modal call
                        // return before Rethrow.
                        g.Close();
                    });
                    Gui.Handle(main, "btnAccountsGenerator_Click");
                    Rethrow();

                    WhenShown<frmReportGenerator>(g =>
                    {
                        // Captures every statement name offered in the list before this one is
                        // opened again.
                        statements.AddRange(Gui.Get<ComboBox>(g, "cmbReports").Items.Cast<DataRowView>().Select(r => r["ArabicReportName"].ToString()));
                        Gui.Get<ComboBox>(g, "cmbReports").SelectedValue = report;
                        Gui.Get<Button>(g, "btnOkay").PerformClick();
                        // Each reopened row is flattened to its cell values joined with "|". Empty
                        // cells leave adjacent bars.
                        foreach (DataGridViewRow row in Gui.Get<DataGridView>(g, "dgv").Rows)
                            reopened.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
                        // saved again as it was reopened
                        using (Gui.AnswerMessages(texts, DialogResult.Yes))
                            Gui.Get<Button>(g, "btnSave").PerformClick();
                        g.Close();
                    });
                    Gui.Handle(main, "btnAccountsGenerator_Click");
                    Rethrow();
                    // Restored inside WithMain, after both designer sessions, because each session
                    // could have changed the thread's culture.
                    Thread.CurrentThread.CurrentCulture = culture;
                });
            });
            // The income statement is there to be laid out beside the statements of one's own.
            Assert.Contains("قائمة الدخل", statements);
            // The formula builder refused the unfinished formula, and each Save asked once.
            Assert.Equal(new[] { "عفواً ... صيغة المعادلة غير صحيحة.", "هل تريد حفظ شكل التقرير الحالي ؟؟", "هل تريد حفظ شكل التقرير الحالي ؟؟" }, texts);
            // The single-line row stores 149 dashes in both name columns.
            string line = new string('-', 149);
            Assert.Equal(new[]
            {
                "عنوان|الإيرادات|الإيرادات|||نعم|0",
                "حساب معين|المبيعات|المبيعات|رصيد حساب|{" + code + "}|لا|2",
                "سطر مفرد|" + line + "|" + line + "|||لا|0",
                "سطر فارغ|||||لا|0",
                "تجميع|الإجمالي|الإجمالي|معادلة حسابية|[2] * 2|نعم|0",
            }, reopened);
        }

        /// <summary>
        /// Adds one row as a user does: the row type and value kind lists (SelectedIndex as the user's pick), the
        /// titles, the formula (typed, or an account's balance "{code}" put in with the formula builder after it
        /// refused an unfinished formula), bold and white space.
        /// </summary>
        static void AddRow(frmReportGenerator g, int type, string title, int value, string formula, bool bold, int spaces)
        {
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted in WinForms,
            // so the handler is raised by hand to run the form's reaction to a user's pick.
            var rowType = Gui.Get<ComboBox>(g, "cmbRowType");
            rowType.SelectedIndex = type;
            Gui.Raise(rowType, "OnSelectionChangeCommitted", EventArgs.Empty);
            if (title != null) Gui.Get<TextBox>(g, "txtArabicName").Text = Gui.Get<TextBox>(g, "txtEnglishName").Text = title;
            if (value >= 0)
            {
                var rowValue = Gui.Get<ComboBox>(g, "cmbRowValue");
                rowValue.SelectedIndex = value;
                Gui.Raise(rowValue, "OnSelectionChangeCommitted", EventArgs.Empty);
            }
            // A "{code}" formula goes through the builder. "[1] +" is sent first and refused,
            // which gives the first expected message. The text is then cleared, the account is
            // chosen by its code as SelectedValue, and it is added before OK.
            if (formula != null && formula.StartsWith("{"))
            {
                WhenShown<frmFormulaBuilder>(b =>
                {
                    Gui.Get<TextBox>(b, "txtFormula").Text = "[1] +";
                    Gui.Get<Button>(b, "btnOkay").PerformClick();
                    Gui.Get<Button>(b, "btnClear").PerformClick();
                    Gui.Get<ComboBox>(b, "cmbAccounts").SelectedValue = formula.Trim('{', '}');
                    Gui.Get<Button>(b, "btnAddAccount").PerformClick();
                    Gui.Get<Button>(b, "btnOkay").PerformClick();
                });
                Gui.Get<Button>(g, "btnEquationBuilder").PerformClick();
                Rethrow();
            }
            else if (formula != null)
            {
                Gui.Get<TextBox>(g, "txtFormula").Text = formula;
            }
            Gui.Get<CheckBox>(g, "chkBold").Checked = bold;
            Gui.Get<CheckBox>(g, "chkSpace").Checked = spaces > 0;
            // The spaces list is matched on the exact text of the count. Here only 2 is used.
            if (spaces > 0) Gui.Get<ComboBox>(g, "cmbSpaces").SelectedIndex = Gui.Get<ComboBox>(g, "cmbSpaces").FindStringExact(spaces.ToString());
            Gui.Get<Button>(g, "btnAddRow").PerformClick();
        }

        [Fact]
        public void TheIncomeStatementComputesTheDesignedStatementFromPostedVouchers()
        {
            Gui.Run(() =>
            {
                // Balances after the three vouchers: cash is debited 1500 and credited 250, sales
                // is credited 1500, and salaries is debited 250.
                int cash = NewAccount(1), sales = NewAccount(2), salaries = NewAccount(1);
                Post(new decimal[] { cash, 1000, 0 }, new decimal[] { sales, 0, 1000 });
                Post(new decimal[] { salaries, 250, 0 }, new decimal[] { cash, 0, 250 });
                Post(new decimal[] { cash, 500, 0 }, new decimal[] { sales, 0, 500 });
                // Statement 1 is the one the menu computes.
                Design(1, new object[] { 1, null, "" }, new object[] { 5, 2, "-{" + Code(sales) + "}" }, new object[] { 5, 2, "{" + Code(salaries) + "}" },
                    new object[] { 3, null, "" }, new object[] { 6, 3, "[2] - [3]" });
                var texts = new List<string>();
                WithMain(main =>
                {
                    using (Gui.AnswerMessages(texts))
                        Gui.Handle(main, "mnuIncomeStatement_Click");
                    var values = StoredValues(1);
                    Assert.Equal(new object[] { null, 1500m, 250m, null, 1250m }, Enumerable.Range(1, 5).Select(i => values[i]));

                    // The viewer opens on report 9 (under the test host its file is not in the startup folder: the
                    // program says so and opens the viewer all the same); prepared from the placeholder, it gets
                    // @ReportID = 1.
                    Assert.Equal(new[] { "ملف التقرير غير موجود فى المسار الصحيح." }, texts);
                    var prepared = (clsReportViewer)Field(Application.OpenForms.OfType<frmReportViewer>().Last(), "oViewer");
                    Assert.Equal("AR9.rpt", prepared.ReportName);
                    Assert.EndsWith(@"\Reports\IxnoLio\AR9.rpt", prepared.ReportPath);
                    // The viewer's path is redirected so that ShowReport can load the placeholder
                    // file and fill its @ReportID parameter.
                    prepared.ReportPath = Placeholder("AR9.rpt");
                    Assert.True(prepared.ShowReport());
                    Assert.Equal("1", prepared.ReportSource.DataDefinition.ParameterFields.Single(p => p.Name == "@ReportID").Value);
                });
            });
        }

        [Fact]
        public void AStatementRowOnAMainAccountSumsItsSubAccounts()
        {
            Gui.Run(() =>
            {
                int report = Erp.NewRow("Accounts.ReportGenerator", "ReportID", "ArabicReportName, EnglishReportName", "قائمة حساب رئيسي {0}", "قائمة حساب رئيسي {0}");
                int revenues = NewAccount(2), cash = NewAccount(1);
                // Two sub-accounts with codes made of the revenue code plus "01" and "02",
                // ParentID revenues, level 2 and nature 2.
                var subs = new[] { "01", "02" }.Select(part => Erp.NewRow("Accounts.AccountsTree", "AccountSerial", "AccountCode, AccountArabicName, AccountNature, ParentID, AccountLevel, FinalAccount",
                    Code(revenues) + part, "إيراد فرعي {0}", 2, revenues, 2, 2)).ToArray();
                // Credits of 1500 and 200 on the subs and a debit of 1700 on cash. Row 1, "-{" +
                // revenue code + "}", must come to 1700, the sum of its children.
                Post(new decimal[] { cash, 1700, 0 }, new decimal[] { subs[0], 0, 1500 }, new decimal[] { subs[1], 0, 200 });
                Design(report, new object[] { 5, 2, "-{" + Code(revenues) + "}" }, new object[] { 5, 2, "-{" + Code(revenues) + "01}" }, new object[] { 5, 2, "-{" + Code(revenues) + "02}" });
                // Computes the statement directly from LoadReport without any window, then reads
                // the stored rows.
                clsReportGenerator.FillTheRealTable(clsReportGenerator.LoadReport(report));
                var values = StoredValues(report);
                Assert.Equal(new object[] { 1700m, 1500m, 200m }, Enumerable.Range(1, 3).Select(i => values[i]));
            });
        }

        [Fact]
        public void FormulaRowsAreEvaluatedFromRowsAndBalances()
        {
            Gui.Run(() =>
            {
                int report = Erp.NewRow("Accounts.ReportGenerator", "ReportID", "ArabicReportName, EnglishReportName", "قائمة معادلات {0}", "قائمة معادلات {0}");
                // After the voucher, a carries a debit of 600, b a credit of 200 and cash a credit
                // of 400. So "{a}" is 600 and "-{b}" is 200.
                int a = NewAccount(1), b = NewAccount(2), cash = NewAccount(1);
                Post(new decimal[] { a, 600, 0 }, new decimal[] { b, 0, 200 }, new decimal[] { cash, 0, 400 });
                // Expected values traced: row 4 sums rows 2 and 3 back to the title, 600 + 200 =
                // 800. Row 5 is (800 - 200) * 3 / 4 = 450. Row 6 divides by 600 - 600 and gives 0.
                // Row 8 is 5, so row 7 is 5.5. Row 9 adds rows 5 to 8: 450 + 0 + 5.5 + 5 = 460.5.
                Design(report,
                    new object[] { 1, null, "" },
                    new object[] { 5, 2, "{" + Code(a) + "}" },
                    new object[] { 5, 2, "-{" + Code(b) + "}" },
                    new object[] { 6, 1, "" },                          // the rows above, back to the title
                    new object[] { 5, 3, "([4] - [3]) * 3 / 4" },
                    new object[] { 5, 3, "[5] / ([2] - 600)" },          // a division by zero gives 0
                    new object[] { 5, 3, "[8] + 0.5" },                  // a row further down
                    new object[] { 5, 3, "2.5 * 2" },
                    new object[] { 6, 1, "" });                         // back to the summation row 4
                clsReportGenerator.FillTheRealTable(clsReportGenerator.LoadReport(report));
                var values = StoredValues(report);
                Assert.Equal(new object[] { null, 600m, 200m, 800m, 450m, 0m, 5.5m, 5m, 460.5m }, Enumerable.Range(1, 9).Select(i => values[i]));
            });
        }
    }
}
