/*
 * Drives a stock-addition form that receives finished goods from a closed production order into a
 * chosen store. The user picks a store and a serial in the head panel, then presses Okay: ViewData
 * either loads an existing saved transaction of this TransType or opens an empty new one, and
 * SwitchingObjects flips the form from selection mode into edit mode. Choosing an order ID fills
 * the grid from the order's detail lines through getOrderDetails, and edits to quantity or unit
 * cost recalculate line and form totals. Save checks the inputs and the order's close state, then
 * writes the head and all detail lines in one SQL transaction; Delete removes them the same way,
 * and Clear returns the form to selection mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Globalization;

using System.Windows.Forms;
using SmartTextBox;
namespace IxnoLio
{
	public partial class frmProductAdd : System.Windows.Forms.Form
	{
		
		#region Variables
		
		//
		// View Form Data
		//
		
		private const string TableName = "Production.ProductionOrders";
		/// <summary>
		/// Used only by the F1 search on the order ID box, to search and return this key in the
		/// production orders table.
		/// </summary>
		private const string PKName = "OrderID";
		
		//
		// Form Operation Variables
		//
		
		private const int TransType = 1;
		/// <summary>
		/// Shared by most handlers, but each handler builds fresh instances before filling their
		/// keys, so no state carries over from one operation to the next.
		/// </summary>
		private Cls_TransHead oTransHead;
		private Cls_TransDetail oTransDetail;
		
		//
		// Grid Sizes In Percentages
		//
		private double[] GridSizes = {7.0, 0, 25.0, 0, 20.0, 15.0, 0, 10.0, 18.0};
		
		#endregion  //  End Of Variables
		
		#region Form Events
		//
		// Form Initialization Function
		//
		public frmProductAdd()
		{
			// The thread culture is set before any control is built. It governs how later number
			// and date text is parsed and formatted, such as the totals shown by calculateTotal.
			// Only CurrentCulture is changed, not CurrentUICulture, which is the culture that
			// resource lookup goes by.
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
				//
				// Force Current Thread To Use Arabic Culture
				//
				CultureInfo Culture = new CultureInfo("ar-EG");
				Thread.CurrentThread.CurrentCulture = Culture;
			} else {
				//
				// Force Current Thread To Use English Culture
				//
				CultureInfo Culture = new CultureInfo("en-US");
				Thread.CurrentThread.CurrentCulture = Culture;
			}
			
			// Runs after the culture switch, so controls created here already see the chosen
			// culture.
			InitializeComponent();
		}
		
		//
		// Initilalize The Grid Object
		//
		private void BuildGrid()
		{
			// The order of these Add calls fixes the column indices used by number throughout the
			// form: 0 serial, 1 item ID, 2 item name, 3 unit ID, 4 unit name, 5 quantity, 6
			// equivalent quantity, 7 unit cost, 8 total cost. Inserting a column here shifts every
			// index used elsewhere and in GridSizes.
			dgv.Columns.Add("Serial", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "السريال" : "Serial");
            dgv.Columns.Add("ItemID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "كود الصنف" : "Item ID");
			dgv.Columns.Add("ItemName", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "اسم الصنف" : "Item Name");
            dgv.Columns.Add("UnitID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "كود الوحدة" : "Unit ID");
			dgv.Columns.Add("UnitName", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "اسم الوحدة" : "Unit Name");
			dgv.Columns.Add("Quantity", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "الكمية" : "Quantity");
			dgv.Columns.Add("EquivalentQuantity", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "الكمية المعادلة" : "Equivalent Quantity");
			dgv.Columns.Add("UnitCost", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "تكلفة الوحدة" : "Unit Cost");
			dgv.Columns.Add("TotalCost", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "التكلفة الإجمالية" : "Total Cost");
            
            // The ID columns stay hidden but still hold values, because Save reads item and unit
            // IDs from cells 1 and 3.
            dgv.Columns[1].Visible = false;
			dgv.Columns[3].Visible = false;
			dgv.Columns[6].Visible = false;

            // Only quantity (5) and unit cost (7) can be edited; the handlers for validation and
            // end of edit act on just these two columns.
            dgv.Columns[0].ReadOnly = true;
			dgv.Columns[1].ReadOnly = true;
			dgv.Columns[2].ReadOnly = true;
			dgv.Columns[3].ReadOnly = true;
			dgv.Columns[4].ReadOnly = true;
			dgv.Columns[5].ReadOnly = false;
			dgv.Columns[6].ReadOnly = true;
			dgv.Columns[7].ReadOnly = false;
			dgv.Columns[8].ReadOnly = true;
		}
		
		//
		// Clear Data
		//
		private void ClearTextes()
		{
			// Controls holds only direct children, so the four read-only boxes inside
			// pnlOrderDetails, and the head panel's serial and store, keep their contents after
			// this runs.
			foreach (Control Ctrl in pnlDetails.Controls) {
				if (Ctrl is TextBox) {
					Ctrl.Text = "";
				} else if (Ctrl is SmartTextBox.SmartTextBox) {
					Ctrl.Text = "";
				}
			}
			
			foreach (Control Ctrl in pnlGrid.Controls) {
				if (Ctrl is TextBox) {
					Ctrl.Text = "";
				} else if (Ctrl is SmartTextBox.SmartTextBox) {
					Ctrl.Text = "";
				}
			}
			
			foreach (Control Ctrl in panel1.Controls) {
				if (Ctrl is TextBox) {
					Ctrl.Text = "";
				} else if (Ctrl is SmartTextBox.SmartTextBox) {
					Ctrl.Text = "";
				}
			}
		}
		
		//
		// Change The Status Of Available Objects
		//
		private void SwitchingObjects()
		{
			// Two modes, chosen by the details panel's current state: selection mode enables only
			// the head and Okay, and edit mode enables details, grid, Save, Clear and Delete. Each
			// call flips to the other mode, so callers must know which mode the form is in.
			if (pnlDetails.Enabled == true) {
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = false;
				
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			} else {
				pnlDetails.Enabled = true;
				pnlGrid.Enabled = true;
				
				pnlHead.Enabled = false;
				btnOkay.Enabled = false;
				btnSave.Enabled = true;
				btnClear.Enabled = true;
				btnDelete.Enabled = true;
			}
		}

		//
		// Resize The Grid To Fit Its Space
		//
		private void CustomizeGrid()
		{
			// Nothing is sized until BuildGrid has added the columns, which is why Load calls
			// BuildGrid first.
			if (dgv.ColumnCount > 0) {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					foreach (DataGridViewColumn Col in dgv.Columns) {
						// Each width is a percentage of the grid width, taken by column index. For
						// example, with an 800 px grid the item name column gets 800 × 25 / 100 =
						// 200 px. Hidden columns have 0, and the visible sizes add up to 95.
						// GridSizes needs one entry for each of the 9 columns. A width below the column's
						// MinimumWidth is raised to it (Mono throws on a smaller one).
						Col.Width = Math.Max(Col.MinimumWidth, (int) (dgv.Width * (Double.Parse(GridSizes[Col.Index].ToString()) / 100)));
					}
				} else {
					// Uses the same width calculation as the Arabic branch above.
					foreach (DataGridViewColumn Col in dgv.Columns) {
						Col.Width = Math.Max(Col.MinimumWidth, (int) (dgv.Width * (Double.Parse(GridSizes[Col.Index].ToString()) / 100)));
					}
				}
			}
		}

        //
        // Function To calculate Grid total Cost  
        //
        private void calculateTotal()
        {
            // Sums column 8 over every row. For example, line totals 150 and 50 with a misc value
            // of 10 give a total of 200 and a net of 210.
            float TransTotal = 0;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                TransTotal += clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);

            }
            
            txtTransTotal.Text = TransTotal.ToString();
            // Net is always the grid total plus the misc value box, parsed through GetFloat.
            txtTransNet.Text = (TransTotal + clsMain.GetFloat(txtTransMiscValue.Text)).ToString();

        }

		#endregion  //  End Of Form Events

		#region Form Options
		private void frmProductAdd_Load(object sender, EventArgs e)
		{
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
				//
				// Edit Texts To Arabic
				//
				Text = "إذن إضافه منتج نهائى";
				lblTitle.Text = Text;
				
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "مفتاح الإختصار";
				
				sTip.ToolTipIcon = ToolTipIcon.Info;
				sTip.ToolTipTitle = "معلومة";
				
			} else {
				//
				// Edit Texts To English
				//
				Text = "Final Product Addition";
				lblTitle.Text = Text;
				
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "Shortcut Key";
				
				sTip.ToolTipIcon = ToolTipIcon.Info;
				sTip.ToolTipTitle = "Info";
			}

			// The form opens in selection mode: the head is enabled and the grid is disabled until
			// Okay loads a transaction.
			pnlHead.Enabled = true;
			pnlGrid.Enabled = false;
			
			//
			// Set Default Store
			//
			clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName"), "StoreID");
			// Index 0 requires FillComboBox to have loaded at least one store; on an empty list,
			// setting index 0 throws.
			cmbStore.SelectedIndex = 0;
			
			// BuildGrid must come before CustomizeGrid, because CustomizeGrid does nothing while
			// the grid has no columns.
			BuildGrid();           // Bulid Grid Object
			CustomizeGrid();       // Customize Grid Columns To Fit Window Size
			
			clsFunctions.SetControlFocus(txtSerial);  // Focus On Textbox
		}

		private void frmProductAdd_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so these shortcuts arrive before the focused control
			// sees the key. Each shortcut acts only when its button is enabled, which ties each
			// key to the current mode.
			switch (e.KeyCode) {
	            case Keys.Escape :
	                // In edit mode Escape clears the form back to selection mode; in selection
	                // mode, where Clear is disabled, it closes the form.
	                if (btnClear.Enabled == true) {
	                    btnClear.PerformClick();
	                } else {
	                    btnExit.PerformClick();
	                }
	                break;
				case Keys.F2 :
	                if (btnSave.Enabled == true) {
	                    btnSave.PerformClick();
	                }
	                break;
				case Keys.F5 :
					if (btnOkay.Enabled == true) {
	                    btnOkay.PerformClick();
	                }
					break;
	            case Keys.F6 :
	                if (btnDelete.Enabled == true) {
	                    btnDelete.PerformClick();
	                }
	                break;
	            // Lets the user resize the columns again on demand, in addition to the panel's
	            // Resize event.
	            case Keys.F4:
	                CustomizeGrid();
	                break;
	            default :
					break;
			}
		}

		private void frmProductAdd_FormClosing(object sender, FormClosingEventArgs e)
		{
			// An enabled Save button means the form is in edit mode, so closing needs confirmation
			// and the record's network protection must be released.
			if (btnSave.Enabled) {
				DialogResult iResult = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟",
				"", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
				if (iResult == DialogResult.Yes) {
					//
					//  Remove The Section Protection In Case Wrong Closing
					clsFunctions.ClearMySectionNetworkProtector(this.Name);
					// Clearing the main window's reference lets it open a new instance of this
					// form later.
					MDI_MainForm.ProductAdd = null;
				} else {
					// Answering No keeps the form open in edit mode.
					e.Cancel = true;
				}
			} else {
				MDI_MainForm.ProductAdd = null;
			}
		}
		
		#endregion  //  Edn Of Form Options
		
		#region Control Events

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList Temp = new ArrayList();
			
			//
			//  Checking Null Values
			if (txtSerial.Text.Trim() == "") {
				// Checks run in a fixed order and each returns on its first failure: serial, at
				// least one grid row, order ID, order closed, close date known, and an addition
				// date no earlier than the close date.
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
					return;
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, you have to write Order ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			if (dgv.Rows.Count == 0) {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن الاذن  الحالي لا يحتوي على أية حركات.", "قيمة فارغة",
					                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
					return;
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, the current Order  has no transactions. So, you can not save it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			if (txtOrderID.Text.Trim() == "") {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... يُرجى كتابة رقم امر التصنيع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
					return;
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, you have to Production Number.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
            // Only an order that has been closed may be added to a store.
            if (clsMainLogic.OrderIsEnd(clsMain.GetInteger(txtOrderID.Text)) == false)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show(" عفوا ...لابد من اغلاق هذا الامر قبل اضافته فى مخزن", "خطأ.", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
                    txtOrderID.Focus();
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("sorry... You Must Close This Order before You Can Adding It In Store", "error .", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    txtOrderID.Focus();
                    return;
                }
            }

            // The close date is read again below; a null result here means the order has no
            // recorded close date.
            if (clsMainLogic.OrderEndedIn(clsMain.GetInteger(txtOrderID.Text)) == null)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show(" عفوا ...تاريخ اغلاق هذا الاذن غير معلوم", "خطأ.", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
                    txtOrderID.Focus();
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("sorry... the date of closing this order is unknown ", "error .", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                    txtOrderID.Focus();
                    return;
                }
            }
            else {
                DateTime Closedate = new DateTime();
                // Worked case: an order closed on the 10th rejects an addition dated the 9th;
                // because the comparison is strict, a value equal to the close date passes.
                Closedate = Convert.ToDateTime(clsMainLogic.OrderEndedIn(clsMain.GetInteger(txtOrderID.Text)));
                if (dtpDate.Value < Closedate)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show(" عفوا ...لابد ان يكون اضافه الاذن بعد تاريخ اغلاق الاذن ", "خطأ.", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
                        dtpDate.Focus();
                        return;
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("sorry... the date of adding order in store  must be after order close date ", "error .", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                        dtpDate.Focus();
                        return;
                    }
                }
            }

			//
			//  Beginning Of Save Transaction
            SqlTransaction SQLTrans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
			
			// RepeatableRead keeps shared locks on the rows read until commit or rollback. The
			// head is saved first, then every detail line of the transaction is deleted and
			// written again from the grid, so the saved details always match the grid exactly.
			try {

                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                //
                //  Split Information On Header Object
                //
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                // The head key is the serial, this form's TransType and the selected store; the
                // detail rows below use the same three values.
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oTransHead.Notes = txtNotes.Text;
                // Both dates are stored as the text shown in their controls, not as DateTime
                // values.
                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;
                oTransHead.OrderID = clsMain.GetInteger(txtOrderID.Text);
                oTransHead.MiscValue = clsMain.GetFloat(txtTransMiscValue.Text);
                oTransHead.TransTotal = clsMain.GetFloat(txtTransTotal.Text);
                // Totals are taken from the boxes as displayed, so they reflect the last run of
                // calculateTotal or of the misc value handler.
                oTransHead.TransNet = clsMain.GetFloat(txtTransNet.Text);

                //
                //  Save General Object For The Section To The Database Server
                //
                oTransHead.Save(SQLTrans);

                //
                //  Split Information For Detailes Object
                //
                oTransDetail.TransType = TransType;
                // DeleteAll runs before the loop, so lines removed from the grid also vanish from
                // the database, and a re-save adds no duplicates.
                oTransDetail.TransID = oTransHead.TransID;
                oTransDetail.StoreID = oTransHead.StoreID;

                //
                //  Delete All Previous Records (Details) Of The Same Transaction
                //
                oTransDetail.DeleteAll(SQLTrans);

                //
                //  Save Detailes Object For This Transaction
                //

                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    // One detail object is reused for every row; each Save writes the values
                    // assigned just before it.
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oTransDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    // The stored quantity is recomputed inside the same transaction from item,
                    // unit and entered quantity; the hidden equivalent quantity column 6 is not
                    // read.
                    oTransDetail.Qty = clsMainLogic.GetRetailQty(oTransDetail.ItemID, oTransDetail.UnitID, oTransDetail.UnitQty, SQLTrans);
                    oTransDetail.UnitPrice = clsMain.GetFloat(dgv.Rows[i].Cells[7].Value);
                    oTransDetail.TotalVal = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);

                    //
                    //  Save Details Row
                    //
                    oTransDetail.Save(SQLTrans);

                }
				
				//
				// End Transaction - Save Data To The Database Server
				//
				SQLTrans.Commit();
				
				// 
				//  Clear The Section
				//
				btnClear.PerformClick();
				
			} catch(SqlException E) {

				// Every SQL failure rolls back, so the head and details are never left half
				// written.
				if (SQLTrans != null) {
					SQLTrans.Rollback();
				}
				// Check If SQL INSERT Statement Fails Because This Record Already Exists (Same ID)
				if (E.Number == 2627) {
					
					// Error 2627 is SQL Server's duplicate key on a primary key or unique
					// constraint.
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون " +
						                "التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة",
						                "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
						                (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
					} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
						MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.",
						                "There is another record has the same values",
						                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					return;
				}

				// Check If SQL INSERT Statement Fails Because A Record With The Same Index Already Exists
				if (E.Number == 2601) {
					
					// Error 2601 is SQL Server's duplicate key in a unique index.
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن " +
						                "السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة",
						                "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
						                (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
					} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
						MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level " +
						                "in the same parent node. Please, change you entry and try again",
						                "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
						
					// Focus returns to the date so the user can change entries and try again.
					clsFunctions.SetControlFocus(dtpDate);
					return;
				}

				// Any other SQL error shows its number, source and message; the form stays in edit
				// mode with its data intact.
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  "
				                + E.Number + "\n\rError source:  " + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

			} catch(Exception E) {
				
				if (SQLTrans != null) {
					SQLTrans.Rollback();
				}
				
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  "
				                + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The head record and its detail lines are deleted in one RepeatableRead transaction,
		/// keyed by serial, TransType and selected store.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			
			//
			//  Checking Null Values
			if (txtSerial.Text.Trim() == "") {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK,MessageBoxIcon.Exclamation,
					                MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}

			//
			//  Beginning Of Delete Transaction
            SqlTransaction SQLTrans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
			try {
				
				// Starts as Cancel, so only an explicit Yes leads to any deletion.
				DialogResult iResult = DialogResult.Cancel;
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					iResult = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟",
					                          "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
					                          (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					iResult = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. " +
					                          "Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
					                          MessageBoxDefaultButton.Button1);
				}
				
				if (iResult == DialogResult.Yes) {
					
					//
					//  Split Information On Header Object
					//
					
					oTransHead = new Cls_TransHead();
					oTransDetail = new Cls_TransDetail();
					
					oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
					oTransHead.TransType = TransType;
					oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
					
					//
					//  Delete General Recored Of This Section From Database Server
					//
					oTransHead.DeleteRecord(SQLTrans);
					
					// The details get the same three-part key as the head just deleted.
					oTransDetail.TransType = oTransHead.TransType;
					oTransDetail.TransID = oTransHead.TransID;
					oTransDetail.StoreID = oTransHead.StoreID;
					
					//
					//  Delete Detailes Of General Record Of This Section From Database Server
					//
					oTransDetail.DeleteAll(SQLTrans);

				}

				//
				// End Transaction - Save Data To The Database Server
				//
				SQLTrans.Commit();
				//
				// Clear The Section
				//
				btnClear.PerformClick();
				
			} catch(SqlException E) {
				
				// Error 547 is SQL Server's constraint conflict, raised when other records still
				// reference this one; the rollback keeps both head and details.
				if (SQLTrans != null) {
					SQLTrans.Rollback();
				}
				
				//
				//  Check If SQL DELETE Statement Fails Because There Are Related Records To This Item
				//
				if (E.Number == 547) {
					
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
						MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.",
						                "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
						                (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
					} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
						MessageBox.Show("Sorry, you can not delete this record because it has some related records.",
						                "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
					return;
				}
				
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  "
				                + E.Number + "\n\rError source:  " + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
			} catch(Exception E) {
				
				if (SQLTrans != null) {
					SQLTrans.Rollback();
				}
				
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  "
				                + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Clear is only enabled in edit mode, so the SwitchingObjects call below always moves the
		/// form back to selection mode. Save and Delete click it after a commit to finish their
		/// work.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			ClearTextes();
			dgv.Rows.Clear();
			
			//
			//  Clear Network Protection Information About This Section
			//
			clsFunctions.ClearMySectionNetworkProtector(this.Name);
			
			// Runs after the protector is released, so the record is free again once the form is
			// back in selection mode.
			SwitchingObjects();
			
			lblRowStatus.Text = "";
			
			clsFunctions.SetControlFocus(txtSerial);
		}

		private void btnOkay_Click(object sender, System.EventArgs e)
		{
			// Okay needs a serial first; the record is then locked through ProtectRecord before
			// any data is loaded.
			if (txtSerial.Text.Trim() == "") {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					                MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
					return;
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			//
			//  Load Selected Section To Be Edited/Viewed
			//
			if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false) {
				// A false result from ProtectRecord stops the load, leaving the form in selection
				// mode.
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}

			//
			//  Fill Section Features For Entering Or Editing Data
			//
			if (ViewData() == false) {
				// ViewData has already restored selection mode and released the protection when it
				// returns false.
				return;
			}

			// The Shift+Tab keystroke is queued before focus is set on the date picker.
			SendKeys.Send("+{TAB}");
			clsFunctions.SetControlFocus(dtpDate);
		}

		private void btnDeleteAllLines_Click(object sender, System.EventArgs e)
		{
			string Message = "";
			DialogResult iRes;
			
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
				Message = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
				iRes = MessageBox.Show(Message, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
			} else {
				Message = "Do you want to delete current entry's contents ??";
				iRes = MessageBox.Show(Message, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			
			// DeleteAll is passed null here rather than a transaction, so the stored lines of this
			// serial, type and store are removed at once, before any Save, and the grid is emptied
			// to match.
			if (iRes == DialogResult.Yes) {
				oTransDetail = new Cls_TransDetail();
				oTransDetail.TransType = TransType;
				oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
				oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
				oTransDetail.DeleteAll(null);
				dgv.Rows.Clear();
			}
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			// Nothing happens with no current row or on the first row.
			if (dgv.CurrentRow == null || dgv.CurrentRow.Index == 0) {
				return;
			}

			ArrayList CurrRow = new ArrayList();
			ArrayList PrevRow = new ArrayList();
			
			// Cells 1 to ColumnCount minus 1 are swapped, which with 9 columns means cells 1 to 8;
			// column 0, the serial, stays with its position, so numbering keeps its order. Values
			// are copied as strings.
			for (int i = 0; i < dgv.ColumnCount - 1; i++) {
				CurrRow.Add(Convert.ToString(dgv.CurrentRow.Cells[i+1].Value));
				dgv.CurrentRow.Cells[i+1].Value = "";
				PrevRow.Add(Convert.ToString(dgv.Rows[dgv.CurrentRow.Index-1].Cells[i+1].Value));
				dgv.Rows[dgv.CurrentRow.Index-1].Cells[i+1].Value = "";
			}

			// The second pass writes the saved values crosswise, which completes the swap with the
			// row above.
			for (int i = 0; i < dgv.ColumnCount - 1; i++) {
				dgv.CurrentRow.Cells[i+1].Value = PrevRow[i];
				dgv.Rows[dgv.CurrentRow.Index-1].Cells[i+1].Value = CurrRow[i];
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			// The mirror of btnUp: nothing happens on the last row, and cells 1 onward are swapped
			// with the row below.
			if (dgv.CurrentRow == null || dgv.CurrentRow.Index == (dgv.Rows.Count - 1)) {
				return;
			}

			ArrayList CurrRow = new ArrayList();
			ArrayList NextRow = new ArrayList();
			
			for (int i = 0; i < dgv.ColumnCount - 1; i++) {
				CurrRow.Add(Convert.ToString(dgv.CurrentRow.Cells[i+1].Value));
				dgv.CurrentRow.Cells[i+1].Value = "";
				NextRow.Add(Convert.ToString(dgv.Rows[dgv.CurrentRow.Index+1].Cells[i+1].Value));
				dgv.Rows[dgv.CurrentRow.Index+1].Cells[i+1].Value = "";
			}

			for (int i = 0; i < dgv.ColumnCount - 1; i++) {
				dgv.CurrentRow.Cells[i+1].Value = NextRow[i];
				dgv.Rows[dgv.CurrentRow.Index+1].Cells[i+1].Value = CurrRow[i];
			}
		}

		private void btnAddAbove_Click(object sender, System.EventArgs e)
		{
			// Inserting above needs an existing row to insert above.
			if (dgv.Rows.Count > 0) {
				dgv.InsertRowAbove();
			}
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void dgv_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
		{
		}

		private void pnlGrid_Resize(object sender, System.EventArgs e)
		{
			// Column widths are percentages, so they must be recomputed whenever the panel's width
			// changes.
			CustomizeGrid();
		}

		#endregion  //  End Of Control Events

		#region Data Options Events

		private void cmbStore_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter moves on to the next field.
			if (e.KeyCode == Keys.Return) {
				clsFunctions.MoveNext();
			}
		}
		
		//
		// Get The Last Transaction Number
		//
		private void txtSerial_Enter(object sender, EventArgs e)
		{
			// Every time the serial box gains focus it is overwritten with the next serial for
			// this TransType and the selected store, so changing the store before entering the box
			// changes the proposed number.
			oTransHead = new Cls_TransHead();
			oTransHead.TransType = TransType;
			oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
			txtSerial.Text = oTransHead.NewSerial(null).Trim();
		}

		private void txtSerial_KeyDown(object sender, KeyEventArgs e)
		{
			// SuppressKeyPress stops the Enter keystroke from reaching the text box before Okay
			// runs.
			if (e.KeyCode == Keys.Return) {
				e.SuppressKeyPress = true;
				btnOkay.PerformClick();
			} else if (e.KeyCode == Keys.F1) {
				// The search form receives the serial box as its sender.
				frmSearch SearchForm = new frmSearch(sender);
				SearchForm.TableName = "Inventory.TransHead";
				SearchForm.SearchField = "TransID";
				SearchForm.ReturnField = "TransID";
				SearchForm.FilterField1 = "TransType";
				SearchForm.FilterValue1 = TransType.ToString();
				SearchForm.FilterField2 = "StoreID";
				// SelectedValue must be non-null here, which holds once Load has selected the
				// first store.
				SearchForm.FilterValue2 = cmbStore.SelectedValue.ToString();
				// Passed to the search form as an extra filter, limiting results to transactions
				// that carry an order ID.
				SearchForm.FilterExpression = "(OrderID <> 0 OR OrderID IS NOT NULL)";
				SearchForm.Text = "بحث أذونات اضافه منتج";
				SearchForm.ShowDialog();
			}
		}

		private void txtDate_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				clsFunctions.MoveNext();
			}
		}

		private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking character 13 handled keeps the Enter keystroke out of the masked box;
			// KeyDown has already moved focus.
			if (e.KeyChar == (char) 13) {
				e.Handled = true;
				return;
			}
		}

		private void txtDate_KeyUp(object sender, KeyEventArgs e)
		{
			// Like KeyPress, this keeps the Enter key from being processed again after KeyDown.
			if (e.KeyCode == Keys.Return) {
				e.SuppressKeyPress = true;
				return;
			}
		}

		private void txtOrderID_KeyDown(object sender, KeyEventArgs e)
		{
			
			// KeyData includes modifier keys, so only a bare F1 or Enter matches; Shift+F1 does
			// nothing here.
			switch (e.KeyData) {
				case Keys.F1 :
					frmSearch SearchForm = new frmSearch(sender);
					SearchForm.TableName = TableName;
					SearchForm.SearchField = PKName;
					SearchForm.ReturnField = PKName;
                    // The search offers only orders whose IsEnd value is true, in line with the
                    // closed-order check in Save.
                    SearchForm.FilterField1 = "IsEnd";
                    SearchForm.FilterValue1 = "true";
					SearchForm.Text = "بحث اوامر الانتاج";
					SearchForm.ShowDialog();
					break;
				case Keys.Return :
					clsFunctions.MoveNext();
					break;
			}
		}

		private void txtOrderID_Leave(object sender, EventArgs e)
		{
			// The normal window color is restored whenever the box loses focus.
			txtOrderID.BackColor = Color.FromKnownColor(KnownColor.Window);
			
			if (txtOrderID.Text.Trim() != string.Empty) {

                DataTable OrderDetails = new DataTable();

                // The first returned row fills the four read-only order boxes. An unknown ID
                // clears the box and returns before the grid is touched.
                OrderDetails = clsMainLogic.GetOrderDetails(clsMain.GetInteger(txtOrderID.Text.Trim()));
                if (OrderDetails != null && OrderDetails.Rows.Count != 0)
                {
                    txtOrderNumber.Text =OrderDetails.Rows[0]["OrderNumber"].ToString();
                    txtCustomer.Text = OrderDetails.Rows[0]["CustomerID"].ToString();
                    txtDelegateMan.Text = OrderDetails.Rows[0]["DelegatedManID"].ToString();
                    txtEndDate.Text = OrderDetails.Rows[0]["EndedIn"].ToString();

                }
                else {
                    MessageBox.Show("... كود امر الانتاج  غير موجود", "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtOrderID.Text = string.Empty;
                    return;
                }
				
				// Replaces whatever lines the grid holds with the order's own lines, then
				// recomputes the totals from them.
				getOrderDetails(txtOrderID.Text);
				calculateTotal();
			}
		}
		
		//
		//  Load Selected Transaction To Be Edited/Viewed
		//
		private bool ViewData()
		{
			
			// Returns true after loading an existing transaction or preparing a new one, and false
			// only on an exception, after restoring selection mode and releasing the record
			// protection taken by btnOkay_Click.
			try {
				
				dgv.Rows.Clear();
				//
				//  Create New Objects
				//
				oTransHead = new Cls_TransHead();
				oTransDetail = new Cls_TransDetail();
				
				//
				//  Data Searching Criteria In Database
				//
				oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
				oTransHead.TransType = TransType;
				oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);

				// A found transaction is shown as saved: the grid comes from its stored details,
				// not from the order's lines, and the totals come from the head rather than from
				// calculateTotal.
				if (oTransHead.FindFromProduction() == true) {
					
					//
					//  General Information About This Transaction
					//
					dtpDate.Text = oTransHead.TransDate;
					txtDate.Text = oTransHead.TransHijriDate;
					txtOrderID.Text = oTransHead.OrderID.ToString();
					
					// The order ID text is built from a number, so it is never empty here; an
					// unknown order only clears the box.
					if (txtOrderID.Text.Trim() != string.Empty) {
                        DataTable OrderDetails = new DataTable();

                        OrderDetails = clsMainLogic.GetOrderDetails(clsMain.GetInteger(txtOrderID.Text.Trim()));
                        if (OrderDetails != null && OrderDetails.Rows.Count != 0)
                        {
                            txtOrderNumber.Text = OrderDetails.Rows[0]["OrderNumber"].ToString();
                            txtCustomer.Text = OrderDetails.Rows[0]["CustomerID"].ToString();
                            txtDelegateMan.Text = OrderDetails.Rows[0]["DelegatedManID"].ToString();
                            txtEndDate.Text = OrderDetails.Rows[0]["EndedIn"].ToString();
                        }
                        else
                        {
                            MessageBox.Show("... كود امر الانتاج  غير موجود", "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtOrderID.Text = string.Empty;
                        }
					}
					
					txtNotes.Text = oTransHead.Notes;

					// The misc value is set after the total, so its TextChanged handler recomputes
					// the net from the loaded total before the stored net overwrites it.
					txtTransTotal.Text = oTransHead.TransTotal.ToString();
					txtTransMiscValue.Text = oTransHead.MiscValue.ToString();
					txtTransNet.Text = oTransHead.TransNet.ToString();
					
					oTransDetail.TransType = oTransHead.TransType;
					oTransDetail.TransID = oTransHead.TransID;
					oTransDetail.StoreID = oTransHead.StoreID;

					//
					//  Grid Information About This Transaction
					//
					if (oTransDetail.Find() == true) {
						// One grid row is added per retrieved detail. Names are looked up by ID,
						// and the cells are filled by the column indices that BuildGrid fixed.
						while (oTransDetail.Retrieve()) {
							string strItemName;
							string strUnitName;
							dgv.Rows.Add();
							strItemName = clsMainLogic.GetItemName(oTransDetail.ItemID);
							strUnitName = clsMainLogic.GetUnitName(oTransDetail.UnitID);
							dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());
							dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID.ToString().Trim();
							dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = strItemName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID.ToString().Trim();
							dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = strUnitName;
							dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty.ToString().Trim();
							dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.Qty.ToString().Trim();
							dgv.Rows[dgv.Rows.Count - 1].Cells[7].Value = oTransDetail.UnitPrice.ToString();
							dgv.Rows[dgv.Rows.Count - 1].Cells[8].Value = oTransDetail.TotalVal.ToString();
						}
					}

					SwitchingObjects();
					
				} else {

					// No stored transaction with this key exists, so the form enters edit mode as
					// a new one dated now.
					dtpDate.Value = DateTime.Now;
					SwitchingObjects();
					clsFunctions.SetControlFocus(dtpDate);

					// The detail object is given the new transaction's key ahead of any detail
					// work on this serial.
					oTransDetail = new Cls_TransDetail();
					oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text);
                    oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
					oTransDetail.TransType = TransType;
				}

				return true;

			} catch(SqlException E) {
				
				// Both catch blocks set the same selection-mode state as SwitchingObjects,
				// explicitly, because an exception may occur in either mode.
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  "
				                + E.Number + "\n\rError source:  " + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = false;
				
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
				
				return false;
	
			} catch(Exception E) {
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  "
				                + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = false;
				
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
				
				return false;
			}
		}

		private void getOrderDetails(string OrderID)
		{
			
			// Uses the shared connection clsMain.CN.
			string strSQL = "[Production].[sp_ProductionOrderDetails]";
			try {
                using (SqlCommand SQLCmd = new SqlCommand(strSQL,clsMain.CN))
                {
                    // The grid is emptied before reading, so it ends up holding only this order's
                    // lines.
                    dgv.Rows.Clear();
                    SQLCmd.CommandType = CommandType.StoredProcedure;
					// The procedure returns one row per order line; the serial takes SortID and
					// the other cells take the matching fields.
					SQLCmd.Parameters.AddWithValue("@ProcessType", 3);
					SQLCmd.Parameters.AddWithValue("@ProductionOrderID", OrderID);
					using (SqlDataReader SQLReader = SQLCmd.ExecuteReader())
					{
						
						while (SQLReader.Read() == true)
						{
							
							dgv.Rows.Add();
							
							// Each field is checked by its position and then read by its name: 0
							// item ID, 1 and 2 the Arabic and English item names, 3 unit ID, 4 and
							// 5 the unit names, 6 quantity, 7 equivalent quantity, 8 unit cost, 9
							// total cost, 14 sort ID. The procedure's column order must match
							// these positions. A null field leaves its cell empty.
							if (SQLReader.IsDBNull(0) == false)
							{
								dgv[1, dgv.RowCount - 1].Value = SQLReader["ItemID"].ToString();
							}
							if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
							{
								if (SQLReader.IsDBNull(1) == false)
								{
									dgv[2, dgv.RowCount - 1].Value = SQLReader["ItemArabicName"].ToString();
								}
								
								if (SQLReader.IsDBNull(4) == false)
								{
									dgv[4, dgv.RowCount - 1].Value = SQLReader["UnitArabicName"].ToString();
								}
								
							} else {
								
								if (SQLReader.IsDBNull(2) == false)
								{
									dgv[2, dgv.RowCount - 1].Value = SQLReader["ItemEnglishName"].ToString();
								}
								
								if (SQLReader.IsDBNull(5) == false)
								{
									dgv[4, dgv.RowCount - 1].Value = SQLReader["UnitEnglishName"].ToString();
								}
							}
							
							if (SQLReader.IsDBNull(3) == false)
							{
								dgv[3, dgv.RowCount - 1].Value = SQLReader["UnitID"].ToString();
							}
							
							if (SQLReader.IsDBNull(6) == false)
							{
								dgv[5, dgv.RowCount - 1].Value = SQLReader["Quantity"].ToString();
							}

							if (SQLReader.IsDBNull(7) == false)
							{
								dgv[6, dgv.RowCount - 1].Value = SQLReader["EquvilentQuantity"].ToString();
							}

							if (SQLReader.IsDBNull(8) == false)
							{
								dgv[7, dgv.RowCount - 1].Value = SQLReader["UnitCost"].ToString();
							}
							if (SQLReader.IsDBNull(9) == false)
							{
								dgv[8, dgv.RowCount - 1].Value = SQLReader["ItemTotalCost"].ToString();
							}

							// Field 14 fills the serial column, so the grid's line numbers follow
							// the order's sort sequence.
							if (SQLReader.IsDBNull(14) == false)
							{
								dgv[0, dgv.RowCount - 1].Value = SQLReader["SortID"].ToString();
							}
						}

						SQLReader.Close();
						SQLReader.Dispose();
					}

					SQLCmd.Dispose();
				}
				
			} catch (SqlException E) {
				
				// On failure the form is put back into selection mode, and whatever rows were read
				// before the error stay in the grid.
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  "
				                + E.Number + "\n\rError source:  " + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				pnlDetails.Enabled = false;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
				
			} catch (Exception E) {
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  "
				                + E.Source + "\n\rError description:  " + E.Message.ToString(),
				                "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				pnlDetails.Enabled = false;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			}
		}

		private void pnlDetails_Paint(object sender, PaintEventArgs e)
		{
			
		}

		private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only the editable quantity and unit cost columns are checked, and only when the user
			// has changed the cell.
			if (dgv.CurrentCell.ColumnIndex == 5 || dgv.CurrentCell.ColumnIndex == 7) {
                if (dgv.IsCurrentCellDirty == true)
                {
					double Temp = 0;
					// After a failed parse TryParse leaves Temp at 0, so any non-numeric text is
					// rejected and the cell stays in edit. Text that does parse, zero or negative
					// numbers included, is accepted.
					if (double.TryParse(e.FormattedValue.ToString(), out Temp) == false && Temp <= 0) {
						e.Cancel = true;
						MessageBox.Show("عفوا ... لا يسمح  بالكتابه هنا بغير الارقام ","", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
            
            // The line total is always quantity times unit cost, whichever of the two was edited;
            // for example, quantity 4 with cost 2.5 gives 10.
            if (dgv.CurrentCell.ColumnIndex == 5)
            {
				dgv.CurrentRow.Cells[8].Value = clsMain.GetFloat(dgv.CurrentCell.Value) * clsMain.GetFloat(dgv.CurrentRow.Cells[7].Value);
			}
            if (dgv.CurrentCell.ColumnIndex == 7)
            {
				dgv.CurrentRow.Cells[8].Value = clsMain.GetFloat(dgv.CurrentCell.Value) * clsMain.GetFloat(dgv.CurrentRow.Cells[5].Value);
			}
            
			//
			//  Calculate Pices Total Cost
			calculateTotal();
		}

        private void txtTransMiscValue_TextChanged(object sender, EventArgs e)
        {
            // Net is recomputed from the displayed total, without summing the grid again, so the
            // two boxes stay consistent as the misc value is typed.
            txtTransNet.Text = (clsMain.GetFloat(txtTransTotal.Text) + clsMain.GetFloat(txtTransMiscValue.Text)).ToString();
        }
		#endregion
	}
}
