/*
 * Turns a designed report into stored numbers. LoadReport reads the report's rows and tags the
 * table with the report ID. FillTheRealTable computes each row's value and then hands the table to
 * SaveValues, which replaces the stored values in a single transaction. RowValue computes rows on
 * demand and shares per-row memo arrays with the formula callbacks, so a row is computed once
 * however many rows refer to it. Formulas are read by a small recursive-descent parser (Evaluate,
 * Expression, Term, Factor, Peek) that gets its row and account lookups as delegates, so
 * IsValidFormula can run the same parser with zero stubs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// Computes the financial statements designed in frmReportGenerator
    /// (Accounts.ReportGeneratorDetails) and stores their values in Accounts.ReportGeneratorValues,
    /// the table the statement's report reads.
    ///
    /// Row formula syntax (what frmFormulaBuilder writes into FieldFormula):
    ///   [n]      the value of the row of the same report whose RowID is n
    ///   {code}   the balance of the account whose AccountCode is code
    ///   numbers written with '.', the operators + - * /, unary minus and parentheses.
    /// A division by zero gives 0.
    /// </summary>
    public static class clsReportGenerator
    {
        /// <summary>
        /// The rows of a designed report in RowID order, as sp_ReportGeneratorDetails lists them
        /// (process type 2). The report ID travels with the table for FillTheRealTable.
        /// </summary>
        public static DataTable LoadReport(int reportId)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = new SqlCommand("Accounts.sp_ReportGeneratorDetails", clsMain.CN))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ProsessType", "2");
                cmd.Parameters.AddWithValue("@ReportID", reportId);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            // FillTheRealTable reads this property back with an int cast. A table that did not
            // come from here, or that lost the property, fails at that cast, and the error reaches
            // its message box.
            dt.ExtendedProperties["ReportID"] = reportId;
            return dt;
        }

        /// <summary>
        /// Computes the value of every row into a RowValue column and replaces the report's rows
        /// in Accounts.ReportGeneratorValues with them, in one transaction.
        /// Title, empty and line rows (types 1-4) have no value. A row whose value kind is an
        /// account balance or a formula (2, 3) evaluates its FieldFormula. A summation row
        /// (type 6) without one adds up the rows above it back to the previous title or
        /// summation row. Any other row has no value.
        /// </summary>
        public static void FillTheRealTable(DataTable dt)
        {
            try
            {
                // A table passed in a second time keeps its RowValue column, and every cell of it
                // is overwritten below.
                if (!dt.Columns.Contains("RowValue"))
                    dt.Columns.Add("RowValue", typeof(decimal));

                // Maps RowID to row position so [n] references can be found. If two rows share a
                // RowID, the later row wins.
                Dictionary<int, int> RowIndexes = new Dictionary<int, int>();
                for (int i = 0; i < dt.Rows.Count; i++)
                    RowIndexes[clsMain.GetInteger(dt.Rows[i]["RowID"])] = i;

                // Values, Done and Busy are indexed by row position and shared by every recursive
                // RowValue call. Done marks a memoised result (null included), and Busy marks a
                // row whose computation is still on the stack.
                decimal?[] Values = new decimal?[dt.Rows.Count];
                bool[] Done = new bool[dt.Rows.Count];
                bool[] Busy = new bool[dt.Rows.Count];

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row may already be done here because an earlier row's formula or summation
                    // pulled it in; RowValue then returns the memo.
                    decimal? Value = RowValue(dt, i, RowIndexes, Values, Done, Busy);
                    dt.Rows[i]["RowValue"] = (Value.HasValue ? (object)Value.Value : DBNull.Value);
                }

                // Saving starts only after every row has succeeded, so a circular or broken
                // formula leaves the stored values untouched. The RowValue cells written before
                // the failure do stay in dt.
                SaveValues(dt, (int)dt.ExtendedProperties["ReportID"]);
            }
            catch (Exception ex)
            {
                // Errors from the computation and from SaveValues (which rolls back and rethrows)
                // end here, so callers see no exception.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("حدث خطأ أثناء حساب قيم التقرير" + "\r\n" + ex.Message, "منسق التقارير", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show("An error occurred while computing the report's values" + "\r\n" + ex.Message, "Reports Designer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True when the formula follows the syntax above. Account balances are not read.
        /// </summary>
        internal static bool IsValidFormula(string formula)
        {
            try
            {
                // The stubs make every [n] and {code} read as 0. A reference to a missing row
                // therefore passes, a division by it gives 0, and only the syntax is checked.
                Evaluate(formula, delegate (int rowId) { return 0; }, delegate (string code) { return 0; });
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static decimal? RowValue(DataTable dt, int index, Dictionary<int, int> RowIndexes, decimal?[] Values, bool[] Done, bool[] Busy)
        {
            if (Done[index])
                return Values[index];

            // A row that is reached again while its own value is computed refers to itself.
            if (Busy[index])
                throw new InvalidOperationException((clsMain.SystemLanguage == clsMain.Langs.Arabic ? "معادلة دائرية في السطر رقم " : "Circular formula in row ") + dt.Rows[index]["RowID"]);
            // Set before any lookup, so a reference back to this row, direct or through other
            // rows, hits the check above. If an exception is thrown it stays set, but the whole
            // computation is abandoned then.
            Busy[index] = true;

            DataRow row = dt.Rows[index];
            int FieldType = clsMain.GetInteger(row["FieldType"]);
            int FieldValue = clsMain.GetInteger(row["FieldValue"]);
            string Formula = row["FieldFormula"].ToString().Trim();
            decimal? Value = null;

            // Types 1-4 are tested first, so a title or line row never gets a value even if it
            // holds a formula.
            if (FieldType >= 1 && FieldType <= 4)
            {
                Value = null;
            }
            else if ((FieldValue == 2 || FieldValue == 3) && Formula != "")
            {
                // The row callback recurses into RowValue, so referenced rows are computed on
                // demand wherever they sit, and a referenced row without a value counts as 0.
                // Example: "[10]+[20]*2" with row 10 = 5 and row 20 = 3 gives 5 + 6 = 11.
                Value = Evaluate(Formula,
                    delegate (int rowId)
                    {
                        int RowIndex;
                        if (!RowIndexes.TryGetValue(rowId, out RowIndex))
                            throw new InvalidOperationException((clsMain.SystemLanguage == clsMain.Langs.Arabic ? "لا يوجد سطر رقم " : "There is no row ") + rowId);
                        return RowValue(dt, RowIndex, RowIndexes, Values, Done, Busy) ?? 0;
                    },
                    GetAccountBalance);
            }
            else if (FieldType == 6)
            {
                // Walks upward from the row just above. Example: a title row, two rows worth 10
                // and 20, then this row; the loop adds 20, then 10, stops at the title and gives
                // 30. Rows without a value add 0, and at the top of the table the loop simply
                // ends.
                decimal Sum = 0;
                for (int i = index - 1; i >= 0; i--)
                {
                    int AboveType = clsMain.GetInteger(dt.Rows[i]["FieldType"]);
                    if (AboveType == 1 || AboveType == 6)
                        break;
                    Sum += RowValue(dt, i, RowIndexes, Values, Done, Busy) ?? 0;
                }
                Value = Sum;
            }

            // Done is set only here, after the value is known, so a null result is memoised as
            // well and not recomputed.
            Values[index] = Value;
            Done[index] = true;
            Busy[index] = false;
            return Value;
        }

        /// <summary>
        /// The balance of an account given by its code, through the accounts functions.
        /// </summary>
        private static decimal GetAccountBalance(string accountCode)
        {
            // Runs one query per {code} occurrence, on the shared connection and outside the
            // saving transaction. A NULL result counts as 0.
            using (SqlCommand cmd = new SqlCommand("SELECT [Accounts].[GetAccountBalance]([Accounts].[GetAccountSerialByCode](@AccountCode))", clsMain.CN))
            {
                cmd.Parameters.AddWithValue("@AccountCode", accountCode);
                object Balance = cmd.ExecuteScalar();
                return (Balance == null || Balance == DBNull.Value ? 0 : Convert.ToDecimal(Balance));
            }
        }

        private static void SaveValues(DataTable dt, int reportId)
        {
            // RepeatableRead holds read locks until commit. The delete and the inserts share this
            // transaction, so the report's values are either fully replaced or left as they were.
            SqlTransaction Trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            try
            {
                // All earlier values of this report are removed, so rows dropped from the design
                // also leave the values table.
                using (SqlCommand cmd = new SqlCommand("DELETE FROM Accounts.ReportGeneratorValues WHERE [ReportID] = @ReportID", clsMain.CN, Trans))
                {
                    cmd.Parameters.AddWithValue("@ReportID", reportId);
                    cmd.ExecuteNonQuery();
                }

                foreach (DataRow row in dt.Rows)
                {
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO Accounts.ReportGeneratorValues ([ReportID], [RowID], [ArabicFieldName], [EnglishFieldName], [FieldType], [IsBold], [SpaceCount], [RowValue]) " +
                                                           "VALUES (@ReportID, @RowID, @ArabicFieldName, @EnglishFieldName, @FieldType, @IsBold, @SpaceCount, @RowValue)", clsMain.CN, Trans))
                    {
                        cmd.Parameters.AddWithValue("@ReportID", reportId);
                        cmd.Parameters.AddWithValue("@RowID", clsMain.GetInteger(row["RowID"]));
                        cmd.Parameters.AddWithValue("@ArabicFieldName", row["ArabicFieldName"]);
                        cmd.Parameters.AddWithValue("@EnglishFieldName", row["EnglishFieldName"]);
                        cmd.Parameters.AddWithValue("@FieldType", clsMain.GetInteger(row["FieldType"]));
                        // A bool column value prints as "True", so this turns the cell into a bit;
                        // null or any other text gives false.
                        cmd.Parameters.AddWithValue("@IsBold", row["IsBold"].ToString() == "True");
                        cmd.Parameters.AddWithValue("@SpaceCount", clsMain.GetInteger(row["SpaceCount"]));
                        // The type is set explicitly because RowValue is DBNull for rows without a
                        // value, and AddWithValue cannot infer a SQL type from DBNull.
                        cmd.Parameters.Add("@RowValue", SqlDbType.Decimal).Value = row["RowValue"];
                        cmd.ExecuteNonQuery();
                    }
                }

                Trans.Commit();
            }
            catch
            {
                // Undoes whatever part was written, then rethrows to FillTheRealTable's message
                // box.
                Trans.Rollback();
                throw;
            }
            finally
            {
                Trans.Dispose();
            }
        }

        #region Formula

        private static decimal Evaluate(string formula, Func<int, decimal> rowValue, Func<string, decimal> accountBalance)
        {
            // Pos is the single cursor that every parsing level advances by ref.
            int Pos = 0;
            decimal Value = Expression(formula, ref Pos, rowValue, accountBalance);
            // Anything left over after a full expression, as in "2 3" or "(1))", is a syntax
            // error.
            if (Peek(formula, ref Pos) != '\0')
                throw new FormatException(formula);
            return Value;
        }

        private static decimal Expression(string s, ref int p, Func<int, decimal> rowValue, Func<string, decimal> accountBalance)
        {
            // Lowest precedence: + and - between terms, applied left to right, so "10-2-3" is 5.
            decimal Value = Term(s, ref p, rowValue, accountBalance);
            while (true)
            {
                char c = Peek(s, ref p);
                if (c == '+') { p++; Value += Term(s, ref p, rowValue, accountBalance); }
                else if (c == '-') { p++; Value -= Term(s, ref p, rowValue, accountBalance); }
                else return Value;
            }
        }

        private static decimal Term(string s, ref int p, Func<int, decimal> rowValue, Func<string, decimal> accountBalance)
        {
            // * and / bind tighter than + and -, so "2+3*4" gives 2 + 12 = 14.
            decimal Value = Factor(s, ref p, rowValue, accountBalance);
            while (true)
            {
                char c = Peek(s, ref p);
                if (c == '*') { p++; Value *= Factor(s, ref p, rowValue, accountBalance); }
                else if (c == '/')
                {
                    p++;
                    decimal Divisor = Factor(s, ref p, rowValue, accountBalance);
                    // A zero divisor gives 0 instead of an exception, so "[5]/[6]" with row 6 = 0
                    // evaluates to 0.
                    Value = (Divisor == 0 ? 0 : Value / Divisor);
                }
                else return Value;
            }
        }

        private static decimal Factor(string s, ref int p, Func<int, decimal> rowValue, Func<string, decimal> accountBalance)
        {
            char c = Peek(s, ref p);
            int Start;
            switch (c)
            {
                // Unary minus and plus recurse, so "--2" is 2 and "-(1+2)" is -3.
                case '-':
                    p++;
                    return -Factor(s, ref p, rowValue, accountBalance);
                case '+':
                    p++;
                    return Factor(s, ref p, rowValue, accountBalance);
                case '(':
                    p++;
                    decimal Value = Expression(s, ref p, rowValue, accountBalance);
                    if (Peek(s, ref p) != ')')
                        throw new FormatException(s);
                    p++;
                    return Value;
                case '[':
                    // The text between the brackets is trimmed and must parse as an integer. A
                    // missing ']' or text such as "[a]" is a format error.
                    Start = ++p;
                    while (p < s.Length && s[p] != ']') p++;
                    int RowID;
                    if (p == s.Length || !int.TryParse(s.Substring(Start, p - Start).Trim(), out RowID))
                        throw new FormatException(s);
                    p++;
                    return rowValue(RowID);
                case '{':
                    // Start points just after '{'. After the p++ below, the code's length is p - 1
                    // - Start.
                    Start = ++p;
                    while (p < s.Length && s[p] != '}') p++;
                    if (p == s.Length || s.Substring(Start, p - Start).Trim() == "")
                        throw new FormatException(s);
                    p++;
                    return accountBalance(s.Substring(Start, p - 1 - Start).Trim());
                default:
                    // Anything else must be a run of digits and dots. An operator at the end, an
                    // unknown character or "1.2.3" leaves text that TryParse rejects (an empty
                    // string included), so it throws. The invariant culture keeps '.' as the
                    // separator whatever the form's culture is.
                    Start = p;
                    while (p < s.Length && (char.IsDigit(s[p]) || s[p] == '.')) p++;
                    decimal Number;
                    if (!decimal.TryParse(s.Substring(Start, p - Start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out Number))
                        throw new FormatException(s);
                    return Number;
            }
        }

        /// <summary>
        /// Skips white space and returns the next character, or '\0' at the end.
        /// </summary>
        private static char Peek(string s, ref int p)
        {
            while (p < s.Length && char.IsWhiteSpace(s[p])) p++;
            // The character is not consumed; callers do p++ themselves once they accept it.
            return (p < s.Length ? s[p] : '\0');
        }

        #endregion Formula
    }
}
