/*
 * A dialog that lists open production orders, shows the chosen order's details in read-only boxes
 * and marks that order closed once the user confirms. The constructor sets the thread culture
 * before InitializeComponent. Load sets the captions and today's date, then fills the list. A
 * committed selection reads one order row into the detail boxes. Save runs a guarded UPDATE and
 * then refills the list and clears the boxes, whether the UPDATE succeeded or raised a
 * SqlException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// Closes a production order: sets IsEnd and EndedIn of an open order in
    /// Production.ProductionOrders. frmProductAdd receives the finished products of closed orders
    /// only, dated on or after EndedIn. Shown as a dialog from MDI_MainForm.btnCloseOrder.
    /// </summary>
    public partial class frmCloseOrder : Form
    {
        public frmCloseOrder()
        {
            // Only CurrentCulture changes here, so number and date formatting on this thread
            // follow the language, such as the "0.##" output in the selection handler. The setting
            // stays on the thread after the dialog closes.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo arCul = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = arCul;
            }
            else
            {
                CultureInfo enCul = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = enCul;
            }

            InitializeComponent();
        }

        private void frmCloseOrder_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "اغلاق امر تصنيع";
                lblTitle.Text = this.Text;
                lblOrder.Text = "امر التصنيع :";
                lblOrderID.Text = "رقم الامر :";
                lblBeginingDate.Text = "تاريخ البدء :";
                lblDeliveringDays.Text = "مدة التسليم (يوم) :";
                lblEndedIn.Text = "تاريخ الاغلاق :";
                btnSave.Text = "اغلاق الامر";
                btnExit.Text = "خروج";
            }
            else
            {
                this.Text = "Close Production Order";
                lblTitle.Text = this.Text;
                lblOrder.Text = "Production order :";
                lblOrderID.Text = "Order ID :";
                lblBeginingDate.Text = "Beginning date :";
                lblDeliveringDays.Text = "Delivering days :";
                lblEndedIn.Text = "Closing date :";
                btnSave.Text = "Close Order";
                btnExit.Text = "Exit";
            }

            // DateTime.Today has no time part, so the picker starts at midnight of the current
            // day.
            dtpEndedIn.Value = DateTime.Today;

            FillOrders();
        }

        /// <summary>
        /// Only open orders can be chosen.
        /// </summary>
        private void FillOrders()
        {
            // The open-order filter is passed as a raw WHERE fragment. The detail boxes are
            // cleared next because only the selection handler fills them, and after a refill they
            // would still show the previous order.
            clsFunctions.FillComboBox(ref cmbOrders, "Production.ProductionOrders", "OrderNumber", "OrderID", "WHERE [IsEnd] = 0");
            txtOrderID.Text = "";
            txtBeginingDate.Text = "";
            txtDeliveringDays.Text = "";
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by a user's choice, not when FillOrders
        /// repopulates the list in code, so a refill never reloads the detail boxes.
        /// </summary>
        private void cmbOrders_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedValue is null when the list is empty or nothing is chosen.
            if (cmbOrders.SelectedValue == null)
                return;

            DataTable dt = new DataTable();
            using (SqlDataAdapter SDA = new SqlDataAdapter("SELECT [OrderID], [BeginingDate], [DeliveringDays] FROM Production.ProductionOrders WHERE [OrderID] = @OrderID", clsMain.CN))
            {
                // SelectedValue carries the OrderID value member bound in FillOrders.
                SDA.SelectCommand.Parameters.AddWithValue("@OrderID", clsMain.GetInteger(cmbOrders.SelectedValue));
                SDA.Fill(dt);
            }

            // If the row no longer exists, the boxes keep whatever they showed before.
            if (dt.Rows.Count > 0)
            {
                txtOrderID.Text = dt.Rows[0]["OrderID"].ToString();
                // A NULL column shows as an empty box instead of failing in Convert.
                txtBeginingDate.Text = (dt.Rows[0]["BeginingDate"] == DBNull.Value ? "" : clsMain.FormatDate(Convert.ToDateTime(dt.Rows[0]["BeginingDate"])));
                // "0.##" keeps at most two decimals and drops trailing zeros: 7.0 shows "7", 12.5
                // shows "12.5", 3.456 shows "3.46".
                txtDeliveringDays.Text = (dt.Rows[0]["DeliveringDays"] == DBNull.Value ? "" : Convert.ToDouble(dt.Rows[0]["DeliveringDays"]).ToString("0.##"));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbOrders.SelectedValue == null)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يُرجى اختيار امر التصنيع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                else
                    MessageBox.Show("Sorry, you have to choose a production order.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                clsFunctions.SetControlFocus(cmbOrders);
                return;
            }

            DialogResult res;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                res = MessageBox.Show("بعد اغلاق الامر لا يمكن تعديله ... هل تريد اغلاق امر التصنيع : " + cmbOrders.Text + " ؟؟", "تأكيد الاغلاق", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            else
                res = MessageBox.Show("A closed order can not be edited. Do you want to close the production order: " + cmbOrders.Text + " ??", "Closing confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Any answer other than Yes leaves before the try, so the list is not refilled in that
            // case.
            if (res != DialogResult.Yes)
                return;

            try
            {
                // The day only: a finished product may be received from the start of that day.
                using (SqlCommand cmnd = new SqlCommand("UPDATE Production.ProductionOrders SET [IsEnd] = 1, [EndedIn] = @EndedIn WHERE [OrderID] = @OrderID AND [IsEnd] = 0", clsMain.CN))
                {
                    cmnd.Parameters.AddWithValue("@EndedIn", dtpEndedIn.Value.Date);
                    cmnd.Parameters.AddWithValue("@OrderID", clsMain.GetInteger(cmbOrders.SelectedValue));
                    // Because of the IsEnd = 0 condition, an order that is already closed matches
                    // no row, and its EndedIn stays as stored.
                    cmnd.ExecuteNonQuery();
                }
            }
            catch (SqlException SQLerr)
            {
                // Only SqlException is caught. Any other exception still runs the finally block
                // and then propagates to the caller.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                + "Error number:  " + SQLerr.Number + "\n\r"
                + "Error source:  " + SQLerr.Source + "\n\r"
                + "Error description:  " + SQLerr.Message.ToString()
                , "Save Data - SQL Error"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Refilling with the open-order filter drops a just-closed order from the choices
                // and empties the detail boxes.
                FillOrders();
            }
        }
    }
}
