/*
 * Extends the grid with Enter-key navigation, helpers for reading and writing cells, row
 * reordering and insertion, column sums and a check on ledger-style lines. Enter is handled on one
 * of two paths. With HandleEnterKey set, the KeyDown handler moves the cell to the right and wraps
 * to the next row. With HandleEnterKeyForJournalForm set, ProcessCmdKey stops one column short of
 * the end of the row and calls ValidateRow before it appends a row. GetCellValue and GetCellText
 * are the common read path for the sums, the row moves and the validation, and they turn blank or
 * unreadable cells into "0" or "". The Delete-key and mouse-down overrides change the order of
 * grid events so that handlers see the selection and current row that they expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace IxnoLio
{
    /// <summary>
    /// If both Enter flags are set, the journal path wins: ProcessCmdKey returns true for Return,
    /// so the key never reaches the KeyDown handler.
    /// </summary>
    public class UltraGridView : DataGridView
    {
        // Private member-variables
        private IContainer components = null;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, when disposing is true;
            // base.Dispose runs in both cases so the grid's own resources are freed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the only place the KeyDown handler is attached, so the constructor must call it;
        /// the BeginInit/EndInit and SuspendLayout/ResumeLayout pairs keep the setup from forcing
        /// intermediate layout passes.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.KeyDown += new KeyEventHandler(UltraGridView_KeyDown);

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);            
        }

        /// <summary>
        /// up and down swap the selected row with its neighbour inside SwapRows; top and bottom are
        /// passed on to ReshuffleRows.
        /// </summary>
        public enum MovingRowsMode
        {
            top = 0, up = 1, down = 2, bottom = 3
        }
        #region Properties
        public int NumberOfColumnsToMove { get; set; }
        public UltraGridView()
        { 
            // Wires the Enter handling; without this call HandleEnterKey would have no effect.
            InitializeComponent(); 
        }

        /// <summary>
        /// Show message window with my whole information.
        /// </summary>
        public void AboutMe()
        {
            // Builds a multi-line text and shows it in an OK-only information box; no grid state
            // is read or changed.
            string sMsg = "Developed By:" + "\n\n          Eng. Sam Carter" + "\n\n                 * sam.carter@mail.example" + "\n                 * +1 555 010 00 00" + "\n                 * MCP - MCTS - MCPD - MCITP - MCT";
            MessageBox.Show(sMsg, "About", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// When true, UltraGridView_KeyDown takes over Return; it is false until a caller sets it.
        /// </summary>
        public bool HandleEnterKey { get; set; }

        /// <summary>
        /// When true, ProcessCmdKey intercepts Return and may add rows after ValidateRow succeeds.
        /// </summary>
        public bool HandleEnterKeyForJournalForm { get; set; }

        /// <summary>
        /// Go to a cell
        /// </summary>
        /// <param name="ColIndex">Column Index</param>
        public void GoToCell(int ColIndex)
        {
            // Focus comes first so the cell change happens in a focused grid; a current row is
            // required, because its index selects the row.
            this.Focus();
            this.CurrentCell = this.Rows[this.CurrentRow.Index].Cells[ColIndex];
            this.Refresh();
        }

        /// <summary>
        /// Go to a cell
        /// </summary>
        /// <param name="RowIndex">Row Index</param>
        /// <param name="ColIndex">Column Index</param>
        public void GoToCell(int RowIndex, int ColIndex)
        {
            this.Focus();
            // Refresh repaints at once instead of waiting for the next invalidation, so the new
            // current cell is visible right away.
            this.CurrentCell = this.Rows[RowIndex].Cells[ColIndex];
            this.Refresh();
        }


        /// <summary>
        /// Get a cell's value
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns>string</returns>
        public string GetCellValue(int rowIndex, int colIndex)
        {
            // Reads for numeric use. Convert.ToString gives "" for null and DBNull, so an empty
            // cell yields "0", and a bad index is caught and also yields "0". Callers can
            // therefore pass the result straight to double.Parse or decimal.Parse. Example: an
            // empty cell gives "0", and a cell holding 12.5 gives "12.5".
            try
            {
                if (Convert.ToString(this[colIndex, rowIndex].Value) == "") { return "0"; }
                else { return this[colIndex, rowIndex].Value.ToString(); }
            }
            catch (Exception)
            {
                return "0";
            }
        }
        /// <summary>
        /// Get a cell's value
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns>string</returns>
        public string GetCellValue(int colIndex)
        {
            // Same rules as the overload above, applied to the current row; if there is no current
            // row, the exception is caught and "0" is returned.
            try
            {
                if (Convert.ToString(this[colIndex, this.CurrentRow.Index].Value) == "") { return "0"; }
                else { return this[colIndex, this.CurrentRow.Index].Value.ToString(); }
            }
            catch (Exception)
            {
                return "0";
            }
        }
        /// <summary>
        /// Get a cell's text
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns>string</returns>
        public string GetCellText(int colIndex)
        {
            // Text counterpart of GetCellValue: blank, null or unreadable cells give "" instead of
            // "0", so callers can test for emptiness without confusing it with a real zero.
            try {
                if (Convert.ToString(this[colIndex, this.CurrentRow.Index].Value) == "") { return ""; }
                else { return this[colIndex, this.CurrentRow.Index].Value.ToString(); }
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Get a cell's text
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns>string</returns>
        public string GetCellText(int rowIndex, int colIndex)
        {
            try
            {
                // Used by SwapRows for the snapshot and by RemoveEmptyRows to detect rows with an
                // empty first column.
                if (Convert.ToString(this[colIndex, rowIndex].Value) == "") { return ""; }
                else { return this[colIndex, rowIndex].Value.ToString(); }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

                

        /// <summary>
        /// Set a cell's new text.
        /// </summary>
        /// <param name="RowIndex">Row Index</param>
        /// <param name="ColIndex">Column Index</param>
        /// <param name="CellValue">Cell's new Text</param>
        public void SetCellText(int RowIndex, int ColIndex, string CellValue) 
        {
            // The test looks at the current row, not at RowIndex. When the current row is the
            // new-row placeholder, a committed row is added first, the value is written, and an
            // Enter keystroke is posted with SendKeys. If the grid has focus, that keystroke goes
            // through the Enter handling in ProcessCmdKey or KeyDown.
            if (this.CurrentRow.IsNewRow)
            {
                this.Rows.Add();
                this.Rows[RowIndex].Cells[ColIndex].Value = CellValue;
                SendKeys.Send("{ENTER}");
                return;
            }
            // For an existing row the value is written without sending any keystroke.
            this.Rows[RowIndex].Cells[ColIndex].Value = CellValue;
        }

        /// <summary>
        /// Handle keyboard messages
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Journal mode uses the current cell's column and row to pick the next cell. Returning
            // true below consumes Return, so the grid's own move-down never happens.
            if (HandleEnterKeyForJournalForm == true && keyData == Keys.Return)
            {
                int iCol = this.CurrentCell.ColumnIndex;
                int iRow = this.CurrentCell.RowIndex;

                // The last column is never entered. Example: with 9 columns, Enter on column 7
                // gives 7 + 1 == 8 and takes this end-of-row branch.
                if (iCol + 1 == this.Columns.Count - 1)
                {
                    // On the last row a new line may only be added after ValidateRow passes. On
                    // failure the cursor goes to column 0 of the last row and the key is
                    // swallowed.
                    if (this.CurrentRow.Index == this.Rows.Count - 1)
                    {
                        if (!ValidateRow())
                        {
                            this.GoToCell(this.Rows.Count - 1, 0);
                            return true;
                        }
                        // The added row makes iRow + 1 a valid index for the assignment that
                        // follows.
                        this.Rows.Add();
                        this.GoToCell(this.Rows.Count - 1, 0);
                    }
                    // For a row that was not last, this simply moves to the first column of the
                    // next existing row.
                    this.CurrentCell = this[0, iRow + 1];
                }
                else if(this.Columns[iCol + 1].Visible == false && this.CurrentRow.Index == this.Rows.Count - 1)
                {
                    // A hidden next column on the last row is treated like the end of the row. On
                    // failure the cursor stays where it was, because the method returns before
                    // moving.
                    if (!ValidateRow()) { return true; }
                    this.Rows.Add();
                    this.GoToCell(this.Rows.Count - 1, 0);
                }
                else if (this.Columns[iCol + 1].Visible == false)
                {
                    // A hidden next column on any other row jumps to column 0 of the following
                    // row, which exists because the current row is not the last.
                    this.CurrentCell = this[0, iRow + 1];
                }
                else { this.CurrentCell = this[iCol + 1, iRow]; }

                // Every journal-mode Return ends here or in an earlier return true, so the base
                // never sees it.
                return true;
                
            }

            // All other keys, and Return when journal mode is off, get the default processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Delete key. Mono's DataGridView removes the selected rows without raising
        /// UserDeletingRow, which the voucher lists handle, so it is raised here for each selected
        /// row as .NET does; a row is removed unless the handler cancels or already removed it.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Only Delete is intercepted, and only when deletion is allowed, no cell is being
            // edited and at least one row is selected; every other case keeps the base behaviour.
            if (e.KeyCode != Keys.Delete || !this.AllowUserToDeleteRows || this.IsCurrentCellInEditMode || this.SelectedRows.Count == 0)
                return base.ProcessDataGridViewKey(e);
            // The selection is copied to a list first because Rows.Remove changes SelectedRows
            // while the loop runs.
            foreach (DataGridViewRow row in this.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                // Skips the new-row placeholder and rows already detached (Index -1), for example
                // rows a handler removed while processing an earlier row.
                if (row.Index < 0 || row.IsNewRow) continue;
                DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
                this.OnUserDeletingRow(args);
                // An Index below zero after the handler means the handler removed the row itself.
                // Removing it again, or raising UserDeletedRow for it, is skipped.
                if (args.Cancel || row.Index < 0) continue;
                this.Rows.Remove(row);
                this.OnUserDeletedRow(new DataGridViewRowEventArgs(row));
            }
            // Returning true consumes Delete so the base does not delete the selection a second
            // time.
            return true;
        }

        /// <summary>
        /// Mouse press. Mono's DataGridView raises CellEnter and CellClick before it selects the
        /// pressed cell, and a press on a row header selects that row without making it current.
        /// The voucher forms copy the selected line back in those handlers, so the cell is selected
        /// first and the header's row made current here, as .NET has them when the handlers run.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a plain left press on a data row (RowIndex >= 0 excludes the column header) in
            // RowHeaderSelect or CellSelect mode is adjusted; other presses go straight to the
            // base.
            HitTestInfo hit = this.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None && hit.RowIndex >= 0
                && (this.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect || this.SelectionMode == DataGridViewSelectionMode.CellSelect))
            {
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    // The selection is cleared so that only the pressed cell is selected, as a
                    // plain click leaves it.
                    this.ClearSelection();
                    this[hit.ColumnIndex, hit.RowIndex].Selected = true;
                }
                else if (hit.Type == DataGridViewHitTestType.RowHeader && this.CurrentCell != null)
                    this.CurrentCell = this[this.CurrentCell.ColumnIndex, hit.RowIndex];
            }
            // The base runs in every case, so editing and the normal click events still happen
            // after the adjustment.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// AutoNumber the rows in HeaderRow
        /// </summary>
        public void AutoNumberRows()
        {
            // Header numbers start at 1 and follow the current order, including any placeholder
            // row; for example, 3 rows plus the new row get "1" to "4". They are fixed values, so
            // this must be called again after rows are inserted, removed or moved.
            int iNumber = 1;
            foreach (DataGridViewRow row in this.Rows)
            {
                row.HeaderCell.Value = iNumber.ToString();
                iNumber++;
            }
        }


        private void UltraGridView_KeyDown(object sender, KeyEventArgs e)
        {            
            // SuppressKeyPress stops the grid's default Enter move and the KeyPress that would
            // follow. Unlike journal mode, every column including the last is visited, and hidden
            // columns are not checked.
            if (HandleEnterKey == true && e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                int iCol = CurrentCell.ColumnIndex;
                int iRow = CurrentCell.RowIndex;

                // Enter on the last column of the last row does nothing. On any other row it wraps
                // to column 0 of the next row.
                if (iCol == this.Columns.Count - 1)
                {
                    if (CurrentRow.Index == this.Rows.Count - 1) { return; }
                    this.CurrentCell = this[0, iRow + 1];
                }
                else { this.CurrentCell = this[iCol + 1, iRow]; }
            }
        }

        /// <summary>
        /// Calculate the summation of a column
        /// </summary>
        /// <param name="ColIndex">Column Index</param>
        /// <returns>Double</returns>
        public double CalculateColSummation(int ColIndex)
        {
            // Each cell is read through GetCellValue, so blank or unreadable cells count as 0.
            // Text that is not numeric makes double.Parse throw, and parsing follows the current
            // culture. Example: "10", "" and "2.5" sum to 12.5.
            double dResult = 0;
            if (Rows.Count > 0)
            {
                foreach (DataGridViewRow DR in this.Rows)
                {
                    dResult = dResult + double.Parse(GetCellValue(DR.Index, ColIndex).ToString());
                }
            }
            return dResult;
        }

        /// <summary>
        /// Make simple move (to up or down) between Rows by a range of 1.
        /// </summary>
        /// <param name="range">Range can be select by Enumerator 'MovingRows'</param>
        public void SwapRows(MovingRowsMode range)
        {
            // Only the first selected row, in index order, is moved; if no row is selected,
            // selectedIdx stays -1 and nothing happens.
            int selectedIdx = -1; for (int i = 0; i <= Rows.Count - 1; i++) { if (Rows[i].Selected) { selectedIdx = i; break; } }
            if (selectedIdx != -1)
            {
                // Snapshots the selected row as strings: check-box columns become "True" or
                // "False", and other columns go through GetCellText, so null becomes "". The moved
                // row's non-check-box cells therefore end up holding strings whatever their
                // original type.
                string[] tmp = new string[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (this.Columns[i] is DataGridViewCheckBoxColumn)
                    {
                        tmp[i] = Convert.ToBoolean(this[i, selectedIdx].Value) == true ? "True" : "False";
                    }
                    else
                    {
                        tmp[i] = this.GetCellText(selectedIdx, i).ToString();
                    }                    
                }

                int tmpRange = 0;
                // tmpRange is the neighbour's index. It stays 0 for top and bottom, which do not
                // use it.
                if (range == MovingRowsMode.down) { tmpRange = selectedIdx + 1; }
                else if (range == MovingRowsMode.up) { tmpRange = selectedIdx - 1; }

                // && binds tighter than ||. An up move from row 0 or a down move from the last row
                // matches neither this test nor the top/bottom test, so it changes nothing.
                // Example: with 5 rows and row 4 selected, down does nothing.
                if (range == MovingRowsMode.up && selectedIdx != 0 || range == MovingRowsMode.down && selectedIdx != Rows.Count - 1)
                {
                    for (int i = 0; i <= Columns.Count - 1; i++)
                    {
                        if (this.Columns[i] is DataGridViewCheckBoxColumn)
                        {
                            // The neighbour's original value moves into the selected row, and the
                            // snapshot goes into the neighbour; check-box snapshots are turned
                            // back into bool.
                            Rows[selectedIdx].Cells[i].Value = Rows[tmpRange].Cells[i].Value;
                            Rows[tmpRange].Cells[i].Value = (tmp[i] == "True" ? true : false);                            
                        }
                        else
                        {
                            Rows[selectedIdx].Cells[i].Value = Rows[tmpRange].Cells[i].Value;
                            Rows[tmpRange].Cells[i].Value = tmp[i];
                        }
                        
                    }
                    // Selects the row the data moved to; the Selected flag of the previous row is
                    // not changed here.
                    ToSelect(tmpRange);
                }
                else if (range == MovingRowsMode.top | range == MovingRowsMode.bottom)
                {
                    // top and bottom pass the snapshot on so that every row in between shifts by
                    // one.
                    ReshuffleRows(tmp, selectedIdx, range);
                }
            }
        }

        /// <summary>
        /// Make the row Selected
        /// </summary>
        /// <param name="iNewRow">Row index</param>
        public void ToSelect(int iNewRow)
        {
            // Sets Selected only; an index outside Rows makes the collection throw.
            Rows[iNewRow].Selected = true;
        }

        /// <summary>
        /// To makeup a pass into Up range or Down range
        /// </summary>
        /// <param name="sTmp">List of selected row's data</param>
        /// <param name="iSelectedRow">Selected row index</param>
        /// <param name="Range">Range of movement UP or DOWN</param>
        public void ReshuffleRows(string[] sTmp, int iSelectedRow, MovingRowsMode Range)
        {
            // Shifts rows downward from the selected row to row 1. Each row copies from the one
            // above it, working upward so that each source is read before it is overwritten.
            // Example: for A, B, C, D with C selected, row 2 = B, row 1 = A, then row 0 = C,
            // giving C, A, B, D.
            if (Range == MovingRowsMode.top)
            {
                int iTopRowIndex = 0;
                if (iSelectedRow > iTopRowIndex)
                {
                    for (int j = iSelectedRow; j >= 1; j--)
                    {
                        for (int j1 = 0; j1 <= Columns.Count - 1; j1++)
                        {
                            Rows[j].Cells[j1].Value = Rows[j - 1].Cells[j1].Value;
                        }
                    }

                    for (int j = 0; j <= Columns.Count - 1; j++)
                    {
                        // The snapshot is written back as strings in every column, so check-box
                        // columns receive "True" or "False" text here, unlike in SwapRows.
                        Rows[iTopRowIndex].Cells[j].Value = sTmp[j].ToString();
                    }

                    ToSelect(iTopRowIndex);
                }
            }
            else
            {                
                // Any Range other than top takes this path. Example: for A, B, C, D with B
                // selected, row 1 = C, row 2 = D, then row 3 = B, giving A, C, D, B.
                int iBottomRowIndex = Rows.Count - 1;
                if (iSelectedRow < iBottomRowIndex) // with regards to last row
                {
                    for (int j = iSelectedRow; j <= iBottomRowIndex - 1; j++)
                    {
                        for (int j1 = 0; j1 <= Columns.Count - 1; j1++)
                        {
                            Rows[j].Cells[j1].Value = Rows[j + 1].Cells[j1].Value;
                        }
                    }

                    for (int j = 0; j <= Columns.Count - 1; j++)
                    {
                        Rows[iBottomRowIndex].Cells[j].Value = sTmp[j].ToString();
                    }

                    ToSelect(iBottomRowIndex);
                }
            }
        }

        /// <summary>
        /// Insert a row above the selected row.
        /// </summary>
        public void InsertRowAbove()
        {
            int iSelectedRow = -1;
            for (int i = 0; i <= Rows.Count - 1; i++)
            {
                if (Rows[i].Selected)
                {
                    iSelectedRow = i;
                    break;
                }
            }
            // The test passes whenever any row is selected. The blank row is inserted at the
            // current row's index, not at the found selected row, and pushes the current row down.
            if (iSelectedRow != -1 || iSelectedRow > 1)
            {
                Rows.Insert(this.CurrentRow.Index, 1);
            }
        }

        /// <summary>
        /// Insert rows above the selected row.
        /// </summary>
        public void InsertRowAbove(int NumberOfRows)
        {
            int iSelectedRow = -1;
            for (int i = 0; i <= Rows.Count - 1; i++)
            {
                if (Rows[i].Selected)
                {
                    iSelectedRow = i;
                    break;
                }
            }
            if (iSelectedRow != -1 || iSelectedRow > 1)
            {
                // Inserts NumberOfRows blank rows at the current row's index, under the same
                // selection test as the single-row overload.
                Rows.Insert(CurrentRow.Index, NumberOfRows);
            }
        }


        #region Private Methods

        /// <summary>
        /// Handle logical issues for debit and credit
        /// </summary>
        /// <returns>Bool</returns>
        private bool ValidateRow()
        {
            // Called only from journal-mode Enter. Rows with an empty column 0 are pruned first,
            // and if none remain a blank row is added and the check fails. The current row must
            // then pass four checks: column 6 non-zero, column 0 non-empty, and exactly one of
            // columns 2 and 3 positive. It must also pass a balance check against the database.
            // Each failure shows a message in the language chosen by clsMain.SystemLanguage; for
            // any other language no message appears, but the result is still false.
            RemoveEmptyRows();
            if (this.Rows.Count <= 0)
            {
                this.Rows.Add();
                return false;
            }

            // التأكد مما إذا كانت الخلية فارغة أو لا - اولى
            if (this.GetCellValue(this.CurrentRow.Index, 6) == "" || this.GetCellValue(this.CurrentRow.Index, 6) == "0")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى إستدعاء الحساب أولاً.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); 
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to call you account by using account code.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
                // GetCellValue turns blanks into "0", so the "0" comparison is the one that
                // catches an empty column 6.
                return false;
            }

            // التأكد مما إذا كانت الخلية فارغة أو لا - ثانيا
            if (this.GetCellValue(this.CurrentRow.Index, 0) == "" || this.GetCellValue(this.CurrentRow.Index, 0) == "0")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                { MessageBox.Show("عفواً ... يُرجى كتابة كود الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                else if (clsMain.SystemLanguage == clsMain.Langs.English) { MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                return false;
            }

            //  التأكد مما إذا كانت طرفي القيد مدين ودائن لهما قيمة صفرية، بمعنى أنهما فارغان
            if (double.Parse(this.GetCellValue(this.CurrentRow.Index, 2)) <= 0 && double.Parse(this.GetCellValue(this.CurrentRow.Index, 3)) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { MessageBox.Show("عفواً ... لا يمكنك ترك طرفي القيد ( المدين والدائن ) برصيد = صفر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                else if (clsMain.SystemLanguage == clsMain.Langs.English) { MessageBox.Show("Sorry, you can not leave the current row while the debit and credit sides = zero.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                // Puts the cursor on column 2 of the current row so an amount can be typed.
                GoToCell(2);
                return false;
            }

            //  التأكد مما إذا كانت طرفي القيد مدين ودائن لهما قيمة 
            if (double.Parse(this.GetCellValue(this.CurrentRow.Index, 2)) > 0 && double.Parse(this.GetCellValue(this.CurrentRow.Index, 3)) > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { MessageBox.Show("عفواً ... لا يمكنك إنشاء قيد محاسبي بقيمتين في الجانبين طرفي القيد المدين والدائن.", "قيمة خاطئة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                else if (clsMain.SystemLanguage == clsMain.Langs.English) { MessageBox.Show("Sorry, you can not leave the current row while the debit and credit sides have a values.", "Fault value", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                return false;
            }

            // التأكد مما إذا كانت طبيعة الحساب الحالي على صفر فسيجعله مدين او دائن حسب الحركة الصادرة
            DialogResult dialogResult = DialogResult.OK;

            long accountId;
            // Column 6 of the current row must parse as a long, or the check fails without a
            // message. The number is placed into the query text, and the scalar result is later
            // parsed as decimal, which throws if the result is not numeric.
            if (!long.TryParse(this.GetCellText(6), out accountId)) { return false; }
            string iBalance = clsFunctions.GetSQLValue("SELECT [Accounts].[GetAccountBalance](" + accountId.ToString() + ")");
            // The type code in column 7 is compared as text; only "1" and "2" trigger the balance
            // question.
            string iType = this.GetCellValue(7).ToString();

            switch (iType)
            {
                // In every branch, the question is asked exactly when balance minus the column 3
                // amount is below zero. Example: a balance of 100 with 40 gives 60 and passes
                // silently; with 150 it gives -50 and asks. Any negative balance asks for any
                // non-negative amount.
                case "2":
                    if (decimal.Parse(iBalance) == 0)
                    {
                        if (decimal.Parse(iBalance) - decimal.Parse(this.GetCellValue(3)) >= 0) { break; }
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { dialogResult = MessageBox.Show("رصيد الحساب : ( " + GetCellText(1) + " ) مصنف على أنه مدين فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى دائن.\n\rهل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }                        
                        else if (clsMain.SystemLanguage == clsMain.Langs.English) { dialogResult = MessageBox.Show("The balance nature of account ( " + GetCellText(1) + " ) is 'Debit'. If you commit this action, the current balance will be converted to 'Credit'\n\rDo you want to continue this action ??", "Balance nature changed !!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }

                        break;
                    }
                    else if (decimal.Parse(iBalance) > 0)
                    {
                        if (decimal.Parse(iBalance) - decimal.Parse(this.GetCellValue(3)) >= 0) { break; }
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { dialogResult = MessageBox.Show("رصيد الحساب : ( " + GetCellText(1) + " ) مصنف على أنه مدين فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى دائن.\n\rهل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English) { dialogResult = MessageBox.Show("The balance nature of account ( " + GetCellText(1) + " ) is 'Debit'. If you commit this action, the current balance will be converted to 'Credit'\n\rDo you want to continue this action ??", "Balance nature changed !!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
                        break;
                    }
                    else if (decimal.Parse(iBalance) < 0 && decimal.Parse(iBalance) - decimal.Parse(this.GetCellValue(3)) < 0)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { dialogResult = MessageBox.Show("رصيد الحساب : ( " + GetCellText(1) + " ) مصنف على أنه مدين فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى دائن.\n\rهل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English) { dialogResult = MessageBox.Show("The balance nature of account ( " + GetCellText(1) + " ) is 'Debit'. If you commit this action, the current balance will be converted to 'Credit'\n\rDo you want to continue this action ??", "Balance nature changed !!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
                        break;
                    }
                    break;
                // Mirror of case "2" using the column 2 amount. Example: a balance of 0 with 30 in
                // column 2 gives -30 and asks.
                case "1":
                    if (decimal.Parse(iBalance) == 0)
                    {
                        if (decimal.Parse(iBalance) - decimal.Parse(this.GetCellValue(2)) >= 0) { break; }
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { dialogResult = MessageBox.Show("رصيد الحساب : ( " + GetCellText(1) + " ) مصنف على أنه دائن فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى مدين.\n\rهل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English) { dialogResult = MessageBox.Show("The balance nature of account ( " + GetCellText(1) + " ) is 'Credit'. If you commit this action, the current balance will be converted to 'Debit'\n\rDo you want to continue this action ??", "Balance nature changed !!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
                        break;
                    }
                    else if (decimal.Parse(iBalance) > 0)
                    {
                        if (decimal.Parse(iBalance) - decimal.Parse(this.GetCellValue(2)) >= 0) { break; }
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { dialogResult = MessageBox.Show("رصيد الحساب : ( " + GetCellText(1) + " ) مصنف على أنه دائن فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى مدين.\n\rهل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English) { dialogResult = MessageBox.Show("The balance nature of account ( " + GetCellText(1) + " ) is 'Credit'. If you commit this action, the current balance will be converted to 'Debit'\n\rDo you want to continue this action ??", "Balance nature changed !!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
                        break;
                    }
                    else if (decimal.Parse(iBalance) < 0 && decimal.Parse(iBalance) - decimal.Parse(this.GetCellValue(2)) < 0)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic) { dialogResult = MessageBox.Show("رصيد الحساب : ( " + GetCellText(1) + " ) مصنف على أنه دائن فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى مدين.\n\rهل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)); }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English) { dialogResult = MessageBox.Show("The balance nature of account ( " + GetCellText(1) + " ) is 'Credit'. If you commit this action, the current balance will be converted to 'Debit'\n\rDo you want to continue this action ??", "Balance nature changed !!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
                        break;
                    }
                    break;
                default:
                    break;
            }

            // A Yes answer, or no question at all, lets the row pass.
            if (dialogResult == DialogResult.No) { return false; }
            
            return true;
        }


        /// <summary>
        /// Remove the empty rows.
        /// </summary>
        private void RemoveEmptyRows()
        {
            // التحقق من أن كافة الصفوف تحتوي على قيمة 
            // ماعدا الصف الاخير المُنشيء ديناميكياً من الإقرائه
            if (this.Rows.Count == 0 || this.Rows.Count == 1) { return; }
            // Rows.Count is read again on each pass, so the bound shrinks as rows are removed.
            // GetCellText treats null, DBNull and unreadable cells as empty.
            for (int i = 0; i <= Rows.Count - 1; i++)
            {
                if (this.GetCellText(i, 0) == "") { this.Rows.RemoveAt(i); }
            }
        }
        #endregion
    }
}
