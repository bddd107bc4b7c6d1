/*
 * Edits one inventory item at a time. The user enters or generates an item ID, loads it, and edits
 * its basic data and up to three sale units; for a compound item the user also edits its raw
 * materials and production stages, then saves or deletes it. SwitchingObjects moves the form
 * between head mode, where only the ID and Okay are active, and details mode, where Save, Clear
 * and Delete are active; FormClosing and the function-key shortcuts read those button states to
 * learn the mode. btnOkay calls clsFunctions.ProtectRecord, then ViewData fills the controls from
 * the database, and btnSave validates and writes the item, its units, materials and stages inside
 * one transaction. Whether the item is compound is held in two places that must agree: cmbIsItem
 * at index 0, and tabMain holding three pages instead of one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Threading;

namespace IxnoLio
{
    /// <summary>
    /// Keeps no record object of its own: the controls are the record state, written by ViewData
    /// and ClearTextes and read back by btnSave. Every query uses the single shared connection
    /// clsMain.CN. ExecuteReader and BeginTransaction are called on it without opening it, so it
    /// must already be open when this form runs them.
    /// </summary>
    public class frmItems : Form
    {
        #region Class Scope Variables

        /// <summary>
        /// TableName and PKName are passed to the F1 search form and to the ID generator in
        /// txtID_Enter. PKName also becomes the value column of the materials combo, so
        /// cmbMaterials.SelectedValue is an ItemID.
        /// </summary>
        private const string TableName = "Inventory.Items";
        private const string PKName = "ItemID";
        private double[] GridSizes = new double[] { 15, 40, 40 };
 
        #endregion

        #region Constractor & Destractor
        public frmItems()
        {
            // The thread culture is set before InitializeComponent. It governs every float.Parse
            // of prices and quantities in this form, and the ToString formatting of
            // numbers loaded from the database. Only CurrentCulture changes; resource lookup in
            // ApplyResources follows CurrentUICulture, which is left as it is.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo cultureInfo = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }

            else
            {
                CultureInfo cultureInfo = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Standard designer disposal. The components container owns the two ToolTip objects
        /// created with it in InitializeComponent, so disposing it releases them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Form Event Handelers
        #region Form Load
        /// <summary>
        /// Sets up the form for head mode. The material and stage tabs are taken out, the title and
        /// tooltip header are set in the system language, the lookup combos are filled, and the
        /// grid columns are built. The form then waits for an item ID in txtSerial.
        /// </summary>
        private void frmItems_Load(object sender, EventArgs e)
        {
            //hide material tab
            tabMain.TabPages.Remove(tabPage2);
            // After this, tabMain holds one page. ViewData, btnSave and
            // cmbIsItem_SelectionChangeCommitted all treat a page count of 1 as "simple item" and
            // 3 as "compound item".
            tabMain.TabPages.Remove(tabPage3);
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                Text = "بيانات الأصناف";
                lblTitle.Text = Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                Text = "Items Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = Text;
            }

            // Fomr Design
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            FillComboboxes();

            // BuildGrid appends columns and is called only here. Running it again would add a
            // second set of columns and shift nothing that the code indexes by number.
            BuildGrid();
            clsFunctions.SetControlFocus(txtSerial);
        }
        #endregion 
        #region Separate Events
        /// <summary>
        /// Leaves details mode. It blanks the record, calls ClearMySectionNetworkProtector with
        /// this form's Name (the release matching ProtectRecord in btnOkay), and flips back to head
        /// mode. Because SwitchingObjects toggles rather than sets, this handler only makes sense
        /// in details mode; that is the only mode in which btnClear is enabled.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(Name);
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }
        #endregion
        #endregion 
        #region General Functions
        #region Filing Coombobox
        /// <summary>
        /// Binds the group combo and the three unit combos through clsFunctions.FillComboBox,
        /// choosing the Arabic or English name column by system language, then rebinds the
        /// materials and stages combos. cmbSubGroup is not filled here; it depends on the chosen
        /// group and is filled by cmbGroup_SelectionChangeCommitted.
        /// </summary>
        private void FillComboboxes()
        {
            clsFunctions.FillComboBox(ref cmbGroup, "Inventory.ItemsGroups", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "GroupArabicName" : "GroupEnglishName", "GroupID");
            clsFunctions.FillComboBox(ref cmbRetailUnit, "Inventory.Units", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName", "UnitID");
            clsFunctions.FillComboBox(ref cmbWholesaleUnit_1, "Inventory.Units", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName", "UnitID");
            clsFunctions.FillComboBox(ref cmbWholesaleUnit_2, "Inventory.Units", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName", "UnitID");
            FillMaterialsCombo();
            FillStagesCombo();
        }
        #endregion
        #region Clear Textes
        /// <summary>
        /// Blanks the record in the controls. Only TextBox and SmartTextBox children of tabPage1
        /// are emptied by the loop; labels, including lblRetailQuantity, keep their text. The tab
        /// pages and their count are not changed here, so the material and stage tabs stay visible
        /// if they were shown.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control c in tabPage1.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
                else if (c is SmartTextBox.SmartTextBox)
                {
                    c.Text = "";
                }
            }
            // Setting DataSource to null empties each list and not just its selection. The combos
            // stay empty until FillComboboxes runs again, which ViewData does before it sets any
            // SelectedValue.
            cmbGroup.DataSource = null;
            cmbGroup.SelectedIndex = -1;

            cmbSubGroup.DataSource = null;
            cmbSubGroup.SelectedIndex = -1;

            cmbRetailUnit.DataSource = null;
            cmbRetailUnit.SelectedIndex = -1;

            cmbWholesaleUnit_1.DataSource = null;
            cmbWholesaleUnit_1.SelectedIndex = -1;

            cmbWholesaleUnit_2.DataSource = null;
            cmbWholesaleUnit_2.SelectedIndex = -1;

            cmbIsItem.SelectedIndex = -1;
            cmbMaterials.DataSource = null;
            cmbMaterials.SelectedIndex = -1;


            cmbUnits.DataSource = null;
            cmbUnits.SelectedIndex = -1;


            cmbStages.DataSource = null;
            cmbStages.SelectedIndex = -1;
            txt_Quantity.Text = String.Empty;
            dgv.Rows.Clear();
            dgvStages.Rows.Clear();
            chkExpired.Checked = false;
            chkSerial.Checked = false;
        }
        #endregion
        #region Switching Objects
        /// <summary>
        /// Flips between the two modes based on whether pnlDetails is currently enabled. Each call
        /// inverts the panels and all four buttons together, so callers must know which mode they
        /// are in; the error paths in ViewData set the head-mode state directly instead.
        /// </summary>
        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled)
            {
                pnlDetails.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                pnlDetails.Enabled = true;
                pnlHead.Enabled = false;
                btnOkay.Enabled = false;
                btnSave.Enabled = true;
                btnClear.Enabled = true;
                btnDelete.Enabled = true;
            }
        }
        #endregion
        #region View Data
        /// <summary>
        /// Loads the item named in txtSerial into the controls. It reads the main row through
        /// sp_Items, then the unit rows, and, for a compound item, the material and stage rows.
        /// After that it rebuilds the subgroup list for the loaded group and selects the stored
        /// subgroup. Any failure shows a message, calls the release, and forces head mode.
        /// </summary>
        private void ViewData()
        {
            bool isItem = false;
            int subGroup = 0;

            try
            {
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Items]", clsMain.CN))
                {
                    // The combos were emptied by ClearTextes, so they are rebound here before the
                    // reader assigns SelectedValue to cmbGroup. Without this, the group selection
                    // would find no items to match.
                    FillComboboxes();
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // Process type 4 is the read request sent to sp_Items, with the ID text as the
                    // key.
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();
                            // Each field is tested by ordinal but read by name, so ordinals 1 to
                            // 14 must line up with ItemBarcode through IsItem in the order
                            // sp_Items returns them. A NULL column leaves the control as
                            // ClearTextes left it.
                            if (!dr.IsDBNull(1)) txtBarcode.Text = dr["ItemBarcode"].ToString();
                            if (!dr.IsDBNull(2)) txtArabicName.Text = dr["ItemArabicName"].ToString();
                            if (!dr.IsDBNull(3)) txtEnglishName.Text = dr["ItemEnglishName"].ToString();
                            if (!dr.IsDBNull(4)) cmbGroup.SelectedValue = dr["ItemGroup"];
                            if (!dr.IsDBNull(5)) txtHeight.Text = dr["ItemHeight"].ToString();
                            if (!dr.IsDBNull(6)) txtWidth.Text = dr["ItemWidth"].ToString();
                            if (!dr.IsDBNull(7)) txtArea.Text = dr["ItemArea"].ToString();
                            if (!dr.IsDBNull(8)) txtCost.Text = dr["ItemCost"].ToString();
                            if (!dr.IsDBNull(9)) txtReOrder.Text = dr["ReOrderPoint"].ToString();
                            if (!dr.IsDBNull(10)) txtMaxQuantity.Text = dr["MaxQuantity"].ToString();
                            if (!dr.IsDBNull(11)) chkSerial.Checked = clsMain.GetBoolean(dr["HasSerial"].ToString());
                            if (!dr.IsDBNull(12)) chkExpired.Checked = clsMain.GetBoolean(dr["HasExpireDate"].ToString());
                            // subGroup stays 0 when the column is NULL, and 0 is what gets
                            // assigned to cmbSubGroup.SelectedValue at the end.
                            if (!dr.IsDBNull(13)) subGroup = int.Parse(dr["ItemSubGroup"].ToString());
                            if (!dr.IsDBNull(14)) isItem = clsMain.GetBoolean(dr["IsItem"].ToString());
                            // Index 0 of cmbIsItem stands for IsItem true and index 1 for false.
                            // When no row is found, isItem stays false, so an unknown ID opens as
                            // a non-compound item.
                            if (isItem)
                            {
                                cmbIsItem.SelectedIndex = 0;

                            }
                            else
                            {
                                cmbIsItem.SelectedIndex = 1;
                            }

                            dr.Close();
                            dr.Dispose();
                            // Both branches enter details mode. An ID with no stored row still
                            // opens the editor, with empty fields, so the user can enter a new
                            // item under that ID.
                            SwitchingObjects();
                        }
                        else
                        {
                            dr.Close();
                            dr.Dispose();
                            SwitchingObjects();
                        }
                    }

                    cmd.Dispose();
                }

                //Fill Records Of Item's Units Tab
                string strFillDataset = "";
                // Unit rows come back ordered by SortID, which btnSave writes as 1 for the retail
                // unit and 2 and 3 for the wholesale units.
                strFillDataset = "select * from Inventory.ItemsUnit where ItemID = @ItemID Order BY [SortID]";
                using (DataSet ds = new DataSet())
                {
                    using (SqlDataAdapter dapTreeView_Records = new SqlDataAdapter(strFillDataset, clsMain.CN))
                    {
                        dapTreeView_Records.SelectCommand.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                        dapTreeView_Records.Fill(ds);
                        // Rows map by position. The first row fills the retail unit, the second
                        // fills wholesale unit 1, and the third fills wholesale unit 2. With two
                        // rows, wholesale 2 stays blank; with none, all three stay blank.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbRetailUnit.SelectedValue = ds.Tables[0].Rows[0]["UnitID"];
                            lblRetailQuantity.Text = ds.Tables[0].Rows[0]["EquivalentQuantity"].ToString();
                            txtRetailPrice.Text = ds.Tables[0].Rows[0]["UnitPrice"].ToString();

                            if (ds.Tables[0].Rows.Count > 1)
                            {
                                cmbWholesaleUnit_1.SelectedValue = ds.Tables[0].Rows[1]["UnitID"];
                                txtWholesaleQuantity_1.Text = ds.Tables[0].Rows[1]["EquivalentQuantity"].ToString();
                                txtWholesalePrice_1.Text = ds.Tables[0].Rows[1]["UnitPrice"].ToString();

                                if (ds.Tables[0].Rows.Count > 2)
                                {
                                    cmbWholesaleUnit_2.SelectedValue = ds.Tables[0].Rows[2]["UnitID"];
                                    txtWholesaleQuantity_2.Text = ds.Tables[0].Rows[2]["EquivalentQuantity"].ToString();
                                    txtWholesalePrice_2.Text = ds.Tables[0].Rows[2]["UnitPrice"].ToString();

                                }
                            }
                        }
                    }

                    ds.Dispose();
                }
                // Compound items get their material and stage tabs back and their grids filled.
                // Non-compound items skip both queries, leaving the grids as ClearTextes left
                // them.
                if (isItem)
                {


                    // The tabs are inserted only when one page is present, so reloading a compound
                    // item while the tabs are already shown does not add them twice.
                    if (tabMain.TabPages.Count == 1)
                    {
                        tabMain.TabPages.Insert(1, tabPage2);
                        tabMain.TabPages.Insert(2, tabPage3);
                    }

                    dgv.Rows.Clear();
                    // Cells follow the select list. The name columns take the Arabic or English
                    // text according to the system language. The last column is the material
                    // unit's price, as btnAdd_1_Click puts in column 5.
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select b.MaterialID  ,a.ItemArabicName ,a.ItemEnglishName ,b.UnitID ,c.UnitArabicName ,c.UnitEnglishName,b.EquivalentQuantity ,(select d.UnitPrice from Inventory.ItemsUnit as d where d.ItemID = b.MaterialID and d.UnitID = b.UnitID)  from Inventory.Items as a inner join Inventory.ItemsMaterials as b on a.ItemID  =b.MaterialID  inner join Inventory .Units as c on b.UnitID = c.UnitID where ItemsID = @ItemID order by SortID asc", clsMain.CN))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                        using (System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    dgv.Rows.Add();
                                    dgv.Rows[dgv.RowCount - 1].Cells[0].Value = dr[0].ToString();
                                    dgv.Rows[dgv.RowCount - 1].Cells[1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? dr[1].ToString() : dr[2].ToString();
                                    dgv.Rows[dgv.RowCount - 1].Cells[2].Value = dr[3].ToString();
                                    dgv.Rows[dgv.RowCount - 1].Cells[3].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? dr[4].ToString() : dr[5].ToString();
                                    dgv.Rows[dgv.RowCount - 1].Cells[4].Value = dr[6].ToString();
                                    dgv.Rows[dgv.RowCount - 1].Cells[5].Value = dr[7].ToString();
                                }

                            }
                            dr.Close();
                            dr.Dispose();
                        }
                    }

                    //Fill Records Of Item Stages Tab
                    dgvStages.Rows.Clear();
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select a.StageID,b.StageArabicName,b.StageEnglishName,b.StageCost,a.SortID,a.ItemID from Inventory.ItemsStages as a inner join Production.ProductionStages as b on a.StageID=b.StageID where ItemID = @ItemID order by SortID asc", clsMain.CN))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                        using (System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    dgvStages.Rows.Add();
                                    dgvStages.Rows[dgvStages.RowCount - 1].Cells[0].Value = dr[0].ToString();
                                    dgvStages.Rows[dgvStages.RowCount - 1].Cells[1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? dr[1].ToString() : dr[2].ToString();
                                    // StageCost lands in hidden cell 2. btnSave sums that cell as
                                    // the stage cost, the same cell btnAddStages fills for newly
                                    // added stages.
                                    dgvStages.Rows[dgvStages.RowCount - 1].Cells[2].Value = dr[3].ToString();
                                }

                            }
                            dr.Close();
                            dr.Dispose();
                        }
                    }
                }
                if (cmbGroup.SelectedIndex != -1)
                {
                    cmbGroup_SelectionChangeCommitted(this, EventArgs.Empty);
                }

                cmbSubGroup.SelectedValue = subGroup;
            
                clsFunctions.SetControlFocus(txtArabicName);
            }
            catch (SqlException sex)
            {
                // The state is set explicitly rather than through SwitchingObjects. The failure
                // may come before or after the earlier toggle, and these lines leave head mode
                // either way.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + sex.Number + "\n\rError source:  " + sex.Source + "\n\rError description:  " + sex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(Name);
                pnlDetails.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(Name);
                pnlDetails.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        #endregion
        #region Form Event Handlers
        #region FormClosing
            /// <summary>
            /// In details mode, closing asks for confirmation first. On Yes, it calls the release
            /// for this form's Name; on No, it cancels the close. In head mode, the form closes
            /// without asking. Both paths that close set MDI_MainForm.items to null.
            /// </summary>
            private void frmItems_FormClosing(object sender, FormClosingEventArgs e)
            {
                if (btnSave.Enabled)
                {
                    DialogResult m;
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        m = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        m = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    }

                    if (m == System.Windows.Forms.DialogResult.Yes)
                    {
                        clsFunctions.ClearMySectionNetworkProtector(Name);
                        MDI_MainForm.items = null;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    MDI_MainForm.items = null;
                }
            }
        #endregion
        #region KeyDown
            /// <summary>
            /// KeyPreview is set in InitializeComponent, so these keys reach the form before the
            /// focused control. Save (F2), Okay (F5) and Delete (F6) each fire only while their
            /// button is enabled, so the shortcuts follow the current mode.
            /// </summary>
            private void frmItems_KeyDown(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    // Escape in details mode clears the record and returns to head mode. In head
                    // mode, where Clear is disabled, Escape closes the form.
                    case Keys.Escape:
                        if (btnClear.Enabled)
                        {
                            btnClear.PerformClick();
                        }

                        else
                        {
                            btnExit.PerformClick();
                        }
                        break;
                    case Keys.F2:
                        if (btnSave.Enabled)
                        {
                            btnSave.PerformClick();
                        }
                        break;
                    case Keys.F5:
                        if (btnOkay.Enabled)
                        {
                            btnOkay.PerformClick();
                        }
                        break;
                    case Keys.F4:
                        CustomizeGrid();
                        break;
                    case Keys.F6:
                        if (btnDelete.Enabled)
                        {
                            btnDelete.PerformClick();
                        }
                        break;

                    default:
                        break;
                }
            }
        #endregion
        #endregion 
        #region Grid Event Handlers
        private void CustomizeGrid()
        {
        }
        /// <summary>
        /// The column order fixes the cell indexes used everywhere else. In dgv these are 0
        /// material ID, 1 name, 2 unit ID, 3 unit name, 4 quantity, and 5 unit price. In dgvStages
        /// they are 0 stage ID, 1 name, and 2 stage cost.
        /// </summary>
        private void BuildGrid()
        {
            //add column to grid and resize 
            dgv.Columns.Add("MaterialID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "كود الماده الخام" : "Material ID");
            dgv.Columns.Add("MaterialArabicName", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "اسم الماده الخام" : "Material Name");
            dgv.Columns.Add("UnitID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? " كود الوحدة" : "Unit ID");
            dgv.Columns.Add("UnitArabicName", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "اسم الوحدة" : "Unit Name");
            dgv.Columns.Add("EquivalentQuantity", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "الكمية" : "Quanitiy ");
            dgv.Columns.Add("UnitPrice", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "سعر الوحده" : "Unit Price");
            dgv.Columns[5].Visible = false; // Hiding Column Unit Price

            dgvStages.Columns.Add("StageID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "كود المرحله" : "Stage ID");
            dgvStages.Columns.Add("StageArabicName", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "اسم المرحله" : "Stage Name");
            dgvStages.Columns.Add("StageCost", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "سعر المرحله" : "Stage Cost");
            dgvStages.Columns[2].Visible = false; // Hiding Column Stage Cost
        }

        private void FillGrid()
        {

        }

        #endregion
        #region Main Buttons
        #region Saving & Deleting

        /// <summary>
        /// Validates the record and then writes it. Every failed check shows a message in the
        /// system language, focuses the offending control, and returns before any database work
        /// starts. Once validation passes, the item row, its unit rows and, for compound items, its
        /// material and stage rows are replaced inside one transaction. The form clears only after
        /// a successful commit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region Checking Variables 
            float materialTotalCost = 0;
            float stagesTotalCost = 0;
            float sum;
            #endregion
            //Validating Form Controles
            #region Form Controles Validation
            //Validating Item ID
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الصنف.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Item's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // The required name depends on the system language. The Arabic branch demands the
            // Arabic name and the English branch demands the English name; the other name may be
            // left blank.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                //Validating Item Arabic Name
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم الصنف.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }

                //Validating Is Item Or Not
                if (cmbIsItem.SelectedIndex == -1)
                {
                    MessageBox.Show("عفواً ... يُرجى اختيار نوع الصنف.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(cmbIsItem);
                    return;
                }

                //Validating Is Item Materials Was Entered
                if (tabMain.TabPages.Count == 3 && dgv.RowCount == 0)
                {
                    // Three tab pages mean the item is marked compound, so it needs at least one
                    // material row. SelectTab takes the page by the Name given to it in
                    // InitializeComponent.
                    MessageBox.Show("عفواً ... يُرجى اختيار المواد الخام فى شاشه بيانات الصنف المجمع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    tabMain.SelectTab("tabPage2");
                    clsFunctions.SetControlFocus(cmbUnits);
                    return;

                }


                //Validating Item ٍStages
                if (tabMain.TabPages.Count == 3 && dgvStages.RowCount == 0)
                {
                    MessageBox.Show("عفواً ... يُرجى اختيار مراحل الانتاج بشاشه المراحل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    tabMain.SelectTab("tabPage3");
                    clsFunctions.SetControlFocus(cmbStages);
                    return;

                }
                //Validating retail Unit and its price

                if (cmbRetailUnit.SelectedIndex > -1)
                {
                    // This empty-text check runs before the retail-unit-required check and before
                    // the float.Parse calls. By the time the retail quantity and price are parsed,
                    // their text is non-empty.
                    if (txtRetailPrice.Text.Trim() == "" || lblRetailQuantity.Text.Trim() == "")
                    {
                        MessageBox.Show("عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص بوحده التجزئه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbRetailUnit);
                        return;
                    }
                }
                //Validaing Wholesale Unit and its price
                if (cmbWholesaleUnit_1.SelectedIndex > -1)
                {
                    if (txtWholesalePrice_1.Text.Trim() == "" || txtWholesaleQuantity_1.Text.Trim() == "")
                    {
                        MessageBox.Show("عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص لوحده الجمله 1.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbWholesaleUnit_1);
                        return;
                    }
                }

                if (cmbWholesaleUnit_2.SelectedIndex > -1)
                {
                    if (txtWholesalePrice_2.Text.Trim() == "" || txtWholesaleQuantity_2.Text.Trim() == "")
                    {
                        MessageBox.Show("عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص لوحده الجمله 2.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbWholesaleUnit_2);
                        return;
                    }
                }

                //Validating Sum Of every Unit And their prices
                if (cmbRetailUnit.SelectedIndex == -1)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال وحده التجزئه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(cmbRetailUnit);
                    return;

                }

                // Quantities and prices are parsed with float.Parse under the thread culture.
                if (float.Parse(lblRetailQuantity.Text) <= 0)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال الكميه اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(lblRetailQuantity);
                    return;
                }

                if (float.Parse(txtRetailPrice.Text) <= 0)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال السعر اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtRetailPrice);
                    return;
                }

                if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_1.Text) <= 0)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال الكميه اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_1);
                    return;
                }

                if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(txtWholesalePrice_1.Text) <= 0)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال السعر اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesalePrice_1);
                    return;
                }

                if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_2.Text) <= 0)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال الكميه اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_2);
                    return;
                }

                if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(txtWholesalePrice_2.Text) <= 0)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال السعر اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesalePrice_2);
                    return;
                }

                // Unit sizes must not shrink from retail to wholesale. For example, retail 1,
                // wholesale 1 at 12 and wholesale 2 at 144 passes, while wholesale 1 at 0.5 fails
                // here.
                if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_1.Text) < float.Parse(lblRetailQuantity.Text))
                {
                    MessageBox.Show("عفواً ... يُرجى ان يكون الكميه المعادلة لوحده الجمله 1 اكبر من او يساوى الكميه لوحدة التجزئه.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_1);
                    return;
                }

                // Wholesale 2 is compared against wholesale 1 through clsMain.GetFloat rather than
                // float.Parse. For example, wholesale 1 at 12 and wholesale 2 at 10 is rejected.
                if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_2.Text) < clsMain.GetFloat(txtWholesaleQuantity_1.Text))
                {
                    MessageBox.Show("عفواً ... يُرجى ان يكون الكميه المعادلة لوحده الجمله 2 اكبر من او يساوى الكميه لوحدة الجمله 1.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_2);
                    return;
                }

                // The group is checked last, so a record missing several values reports the group
                // only after all unit checks pass.
                if (cmbGroup.SelectedIndex == -1)
                {
                    MessageBox.Show( " عفوا .يرجى اختيار المجموعه التابع لها الصنف. ", "قيمة فارغه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(cmbGroup);
                    return;
                }


            }

            else
            {
                //Validating Item English Name
                if (txtEnglishName.Text.Trim() == "")
                {
                    // The English branch repeats the Arabic checks in the same order with English
                    // messages; only the name check differs.
                    MessageBox.Show("Sorry, you have to write Item's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;

                }


                //Validating Is Item Or Not
                if (cmbIsItem.SelectedIndex == -1)
                {
                    MessageBox.Show("Sorry, you have to Choose Item Type.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(cmbIsItem);
                    return;
                }


                //Validating Item Materials
                if (tabMain.TabPages.Count == 3 && dgv.RowCount == 0)
                {
                    MessageBox.Show("Sorry, you have to fill materials in Item compound.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    tabMain.SelectTab("tabPage2");
                    clsFunctions.SetControlFocus(cmbUnits);
                    return;

                }

                //Validating Item Stages
                if (tabMain.TabPages.Count == 3 && dgvStages.RowCount == 0)
                {
                    MessageBox.Show("Sorry, you have to fill Stages In Satges Tab", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    tabMain.SelectTab("tabPage3");
                    clsFunctions.SetControlFocus(cmbStages);
                    return;

                }
                //Validating retail Unit and its price

                if (cmbRetailUnit.SelectedIndex > -1)
                {
                    if (txtRetailPrice.Text.Trim() == "" || lblRetailQuantity.Text.Trim() == "")
                    {
                        MessageBox.Show("Sorry, you have to write Quantity and price to retail Unit.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbRetailUnit);
                        return;
                    }
                }
                //Validaing Wholesale Unit and its price
                if (cmbWholesaleUnit_1.SelectedIndex > -1)
                {
                    if (txtWholesalePrice_1.Text.Trim() == "" || txtWholesaleQuantity_1.Text.Trim() == "")
                    {
                        MessageBox.Show("Sorry, you have to write Quantity and price to unit wholesales 1.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbWholesaleUnit_1);
                        return;
                    }
                }


                if (cmbWholesaleUnit_2.SelectedIndex > -1)
                {
                    if (txtWholesalePrice_2.Text.Trim() == "" || txtWholesaleQuantity_2.Text.Trim() == "")
                    {
                        MessageBox.Show("Sorry, you have to write Quantity and price to unit wholesales 2.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbWholesaleUnit_2);
                        return;
                    }
                }

                //Validating Sum Of every Unit And their prices
                if (cmbRetailUnit.SelectedIndex == -1)
                {
                    MessageBox.Show("Sorry, you have to write retail Unit.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(cmbRetailUnit);
                    return;
                }

                if (float.Parse(lblRetailQuantity.Text) <= 0)
                {
                    MessageBox.Show("Sorry Quantity Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(lblRetailQuantity);
                    return;
                }

                if (float.Parse(txtRetailPrice.Text) <= 0)
                {
                    MessageBox.Show("Sorry Price Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtRetailPrice);
                    return;
                }

                if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_1.Text) <= 0)
                {
                    MessageBox.Show("Sorry Quantity Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_1);
                    return;
                }

                if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(txtWholesalePrice_1.Text) <= 0)
                {
                    MessageBox.Show("Sorry Price Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesalePrice_1);
                    return;
                }

                if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_2.Text) <= 0)
                {
                    MessageBox.Show("Sorry Quantity Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_2);
                    return;
                }

                if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(txtWholesalePrice_2.Text) <= 0)
                {
                    MessageBox.Show("Sorry Price Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesalePrice_2);
                    return;
                }

                if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_1.Text) < float.Parse(lblRetailQuantity.Text))
                {
                    MessageBox.Show("Sorry Quantity for Wholesale 1 greater than or equal Quantity Of Reatil Unit ", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_1);
                    return;
                }

                if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(txtWholesaleQuantity_2.Text) < clsMain.GetFloat(txtWholesaleQuantity_1.Text))
                {
                    MessageBox.Show("Sorry Quantity for Wholesale 2 greater than or equal Quantity Of Wholesale 1 ", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtWholesaleQuantity_2);
                    return;
                }

                if (cmbGroup.SelectedIndex == -1)
                {
                    MessageBox.Show("Sorry, you have to choose Group.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(cmbGroup);
                    return;
                }
            }
            
            //Validating Item Cost 
           
                if (cmbIsItem.SelectedIndex == 0)
                {
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        // Each material costs its hidden unit price (cell 5) times its quantity
                        // (cell 4). Both are cell text parsed under the thread culture.
                        materialTotalCost += ((float.Parse(row.Cells[5].Value.ToString())) * (float.Parse(row.Cells[4].Value.ToString())));

                    }

                    foreach (DataGridViewRow row in dgvStages.Rows)
                    {
                        // Stage cost is the hidden cell 2 of each stage row, trimmed and parsed;
                        // stages carry no quantity.
                        stagesTotalCost += float.Parse(row.Cells[2].Value.ToString().Trim());


                    }

                    // The combined material and stage cost must stay strictly below the retail
                    // price; an equal value is rejected. Example: materials 2 × 3.5 + 1 × 4 = 11
                    // plus stages 2 + 1.5 gives 14.5, so a retail price of 15 passes and 14.5
                    // fails.
                    sum = materialTotalCost + stagesTotalCost;
                    if (sum >= float.Parse(txtRetailPrice.Text.Trim()))
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("عفواً ... مجموع اسعار المواد الخام والمراحل لابد ان يكون اقل من سعر بيع وحده التجزئه.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            // The message concerns the retail price, so the basics tab is brought
                            // forward before focusing that box.
                            tabMain.SelectTab("tabPage1");
                            clsFunctions.SetControlFocus(txtRetailPrice);
                            return;
                        }

                        else
                        {
                            MessageBox.Show("Sorry Total raw material prices and stages must be less than the sale price of retail Unit ", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            tabMain.SelectTab("tabPage1");
                            clsFunctions.SetControlFocus(txtRetailPrice);
                            return;
                        }
                    }

                }
            
            
            #endregion

            #region Saving Current Record
            // myTrans starts as null so that the catch blocks can tell whether the transaction was
            // begun before the failure.
            SqlTransaction myTrans = null;
            try
            {
                bool isItem = false;
                // All commands below join this transaction. Any exception before Commit reaches a
                // catch that rolls back, so the item row, unit rows, materials and stages are
                // either all written or none.
                myTrans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Items]", clsMain.CN, myTrans))
                {
                    // isItem mirrors cmbIsItem index 0. It is also used below to decide whether
                    // materials and stages are written.
                    if (cmbIsItem.SelectedIndex == 0)
                    {
                        isItem = true;
                    }
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 1);
                    cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                    cmd.Parameters.AddWithValue("@ItemBarcode", txtBarcode.Text);
                    cmd.Parameters.AddWithValue("@ItemArabicName", txtArabicName.Text);
                    cmd.Parameters.AddWithValue("@ItemEnglishName", txtEnglishName.Text);
                    cmd.Parameters.AddWithValue("@ItemGroup", cmbGroup.SelectedValue);
                    // Dimensions, cost, reorder point and maximum quantity are sent as raw text;
                    // conversion is left to sp_Items.
                    cmd.Parameters.AddWithValue("@ItemHeight", txtHeight.Text);
                    cmd.Parameters.AddWithValue("@ItemWidth", txtWidth.Text);
                    cmd.Parameters.AddWithValue("@ItemArea", txtArea.Text);
                    cmd.Parameters.AddWithValue("@ItemCost", txtCost.Text);
                    cmd.Parameters.AddWithValue("@ReOrderPoint", txtReOrder.Text);
                    cmd.Parameters.AddWithValue("@MaxQuantity", txtMaxQuantity.Text);
                    cmd.Parameters.AddWithValue("@HasSerial", chkSerial.Checked);
                    cmd.Parameters.AddWithValue("@HasExpireDate", chkExpired.Checked);
                    cmd.Parameters.AddWithValue("@ItemSubGroup", cmbSubGroup.SelectedValue);
                    cmd.Parameters.AddWithValue("@IsItem", isItem);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

                // Delete Old Records of ItemUnits
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [Inventory].[ItemsUnit] where [ItemID] = @ItemID", clsMain.CN, myTrans))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }


                // The INSERTs give no column list, so values go in table column order, ending with
                // SortID. The retail unit is always row 1; each chosen wholesale unit appends one
                // more statement.
                string strsql = "INSERT INTO [Inventory].[ItemsUnit] VALUES (@ItemID, @RetailUnit, @RetailQuantity, @RetailPrice, 1); ";

                if (cmbWholesaleUnit_1.SelectedIndex != -1)
                {
                    strsql += "INSERT INTO [Inventory].[ItemsUnit] VALUES (@ItemID, @WholesaleUnit1, @WholesaleQuantity1, @WholesalePrice1, 2); ";
                }

                if (cmbWholesaleUnit_2.SelectedIndex != -1)
                {
                    strsql += "INSERT INTO [Inventory].[ItemsUnit] VALUES (@ItemID, @WholesaleUnit2, @WholesaleQuantity2, @WholesalePrice2, 3); ";

                }
                using (SqlCommand cmd = new SqlCommand(strsql, clsMain.CN, myTrans))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                    cmd.Parameters.AddWithValue("@RetailUnit", cmbRetailUnit.SelectedValue);
                    cmd.Parameters.AddWithValue("@RetailQuantity", lblRetailQuantity.Text);
                    cmd.Parameters.AddWithValue("@RetailPrice", txtRetailPrice.Text);
                    // Wholesale parameters are added under the same conditions that appended their
                    // INSERT, so the SQL text and the parameter list stay in step. With only
                    // wholesale 1 chosen, the command has seven parameters.
                    if (cmbWholesaleUnit_1.SelectedIndex != -1)
                    {
                        cmd.Parameters.AddWithValue("@WholesaleUnit1", cmbWholesaleUnit_1.SelectedValue);
                        cmd.Parameters.AddWithValue("@WholesaleQuantity1", txtWholesaleQuantity_1.Text);
                        cmd.Parameters.AddWithValue("@WholesalePrice1", txtWholesalePrice_1.Text);
                    }
                    if (cmbWholesaleUnit_2.SelectedIndex != -1)
                    {
                        cmd.Parameters.AddWithValue("@WholesaleUnit2", cmbWholesaleUnit_2.SelectedValue);
                        cmd.Parameters.AddWithValue("@WholesaleQuantity2", txtWholesaleQuantity_2.Text);
                        cmd.Parameters.AddWithValue("@WholesalePrice2", txtWholesalePrice_2.Text);
                    }
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                // Saving Materials 
                if (isItem)
                {
                    // Delete Old Records of Materials
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM [Inventory].[ItemsMaterials] where [ItemsID] = @ItemID", clsMain.CN, myTrans))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }

                    // Reached only for compound items. For any other type, the ItemsMaterials and
                    // ItemsStages rows for this ID are neither deleted nor written, and the grids
                    // are not read.
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_ItemsMaterials]", clsMain.CN, myTrans))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@ProsessType", 1);
                            cmd.Parameters.AddWithValue("@ItemsID", txtSerial.Text);
                            cmd.Parameters.AddWithValue("@MaterialID", row.Cells[0].Value);
                            cmd.Parameters.AddWithValue("@UnitID", row.Cells[2].Value);
                            cmd.Parameters.AddWithValue("@EquivalentQuantity", row.Cells[4].Value);
                            // SortID follows row position in the grid: three rows get 1, 2 and 3.
                            // ViewData reads the materials back ordered by SortID, so the order
                            // shown is kept.
                            cmd.Parameters.AddWithValue("@SortID", row.Index + 1);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }

                    }

                    // Saving Stages
                    // Delete Old Records of Stages
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM [Inventory].[ItemsStages] where [ItemID] = @ItemID", clsMain.CN, myTrans))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }

                    // Stages are replaced the same way as materials: old rows deleted, then one
                    // insert per grid row, with SortID following the grid order.
                    foreach (DataGridViewRow row in dgvStages.Rows)
                    {
                        using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_ItemsStages]", clsMain.CN, myTrans))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@ProsessType", 1);
                            cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                            cmd.Parameters.AddWithValue("@StageID", row.Cells[0].Value);
                            cmd.Parameters.AddWithValue("@SortID", row.Index + 1);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }

                    }

                }

                // The form clears only after the commit. btnClear empties the controls, calls the
                // release and returns to head mode ready for the next ID.
                myTrans.Commit();
                btnClear.PerformClick();
            }
            catch (SqlException sex)
            {
                if (myTrans != null)
                {
                    // The rollback undoes every statement of this save. The return paths below
                    // then leave the form in details mode with the user's entries intact.
                    myTrans.Rollback();
                }
                // SQL Server raises 2627 for a duplicate key on a unique or primary key
                // constraint, such as an existing item ID or another unique column.
                if (sex.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }

                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    }
                    return;
                }

                else if (sex.Number == 2601)
                {

                    // 2601 is SQL Server's duplicate key error for a unique index; focus goes back
                    // to the name box.
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود مرحلة الإنتاج آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس مرحلة الإنتاج الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same Employmentancy Employment's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    clsFunctions.SetControlFocus(txtArabicName);

                    return;
                }

                else
                {
                    // Any other SQL error is shown with its number and source; the form stays in
                    // details mode.
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + sex.Number + "\n\rError source:  " + sex.Source + "\n\rError description:  " + sex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Non-SQL failures, such as a float.Parse error on a grid cell, also roll back and
                // keep the form in details mode.
                if (myTrans != null)
                {
                    myTrans.Rollback();
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

        }
        /// <summary>
        /// Deletes the item after confirmation: sp_ItemsUnit 2 removes it with its units, materials
        /// and stages. An empty ID is refused before any transaction starts.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Make sure that Serial is not empty
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الصنف.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Items's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            //---------------------------------------------
            // Declarations
            //---------------------------------------------
            SqlTransaction myTrans = null;

            try
            {
                // The answer starts as Cancel, so nothing is deleted unless the user explicitly
                // picks Yes.
                DialogResult myRes = System.Windows.Forms.DialogResult.Cancel;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    myRes = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                }

                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    myRes = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                if (myRes == System.Windows.Forms.DialogResult.Yes)
                {
                    // Both deletions run in one transaction: sp_ItemsUnit with process type 2,
                    // then an explicit delete of the item's ItemsUnit rows. Either both commit or
                    // both roll back.
                    myTrans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
                    using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_ItemsUnit]", clsMain.CN, myTrans))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }

                    using (SqlCommand cmd = new SqlCommand("DELETE FROM [Inventory].[ItemsUnit] where [ItemID] = @ItemID", clsMain.CN, myTrans))
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.AddWithValue("@ItemID", txtSerial.Text);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }




                    myTrans.Commit();
                }
                // This runs after either answer, so choosing No also clears the record and leaves
                // details mode.
                btnClear.PerformClick();

            }
            catch (SqlException sex)
            {
                // After a commit or rollback, SqlTransaction.Connection is null. The check
                // therefore skips a transaction that was never begun or has already finished.
                if (myTrans != null && myTrans.Connection != null)
                {
                    myTrans.Rollback();
                }
                // 547 is SQL Server's constraint conflict error. Here it means other records still
                // refer to this item, and the form stays in details mode.
                if (sex.Number == 547)
                {

                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }

                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + sex.Number + "\n\rError source:  " + sex.Source + "\n\rError description:  " + sex.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            catch (Exception ex)
            {
                if (myTrans != null && myTrans.Connection != null)
                {
                    myTrans.Rollback();
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                FillGrid();
            }
        }
        #endregion 
        #region Okay
        /// <summary>
        /// Opens an item for editing. It requires a non-empty ID, then needs
        /// clsFunctions.ProtectRecord to accept this form's Name and the ID before ViewData loads
        /// it.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الصنف.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Item's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // When ProtectRecord refuses, ViewData is not called and the form stays in head mode
            // with focus on the ID.
            if (!clsFunctions.ProtectRecord(Name, txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            ViewData();
            // SendKeys sends Shift+Tab to move focus back one control; the explicit focus call
            // then settles it on the Arabic name.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }
        #endregion
        #region Exit
        /// <summary>
        /// Close raises FormClosing, which can still cancel the close in details mode.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #endregion
        #region Controls Event Handlers

        #region txtID
        /// <summary>
        /// Enter in the ID box acts as Okay. F1 opens a modal search over Inventory.Items by the
        /// name column of the system language, handing frmSearch the txtSerial box and ItemID as
        /// the field to return.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch frm = new frmSearch(txtSerial);
                frm.TableName = TableName;
                frm.SearchField = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName");
                frm.ReturnField = PKName;
                frm.Text = "بحث الأصناف";
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Each time the ID box gains focus, its text is replaced by clsFunctions.GenerateNewID for
        /// Inventory.Items. Entering the box therefore proposes a fresh ID, which the user may
        /// overwrite or replace through F1.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }
        #endregion
        //Material
        #region Material Controls
        private void cmbMaterials_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The unit list follows the chosen material, so cmbUnits only offers units defined for
            // that material.
            FillUnitsCombo(cmbMaterials.SelectedValue.ToString());
        }
        #region Filling Materiales Combo
        //fill the materials combobox with the raw material items
        private void FillMaterialsCombo()
        {
            // DataSource is cleared before Items.Clear because WinForms does not allow the Items
            // collection to be changed while a data source is bound.
            cmbMaterials.DataSource = null;
            cmbMaterials.Items.Clear();
            // Only rows with IsItem = 0 are offered, so a compound item cannot be picked as
            // another item's material.
            string strFillDataset = "SELECT * FROM Inventory.Items where IsItem=0 ORDER BY ItemID";

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter dapTreeView_Records = new SqlDataAdapter(strFillDataset, clsMain.CN))
                {
                    dapTreeView_Records.Fill(ds);
                    cmbMaterials.DataSource = ds.Tables[0];
                    cmbMaterials.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName";
                    cmbMaterials.ValueMember = PKName;
                    cmbMaterials.SelectedIndex = -1;

                    dapTreeView_Records.Dispose();
                }

                ds.Dispose();
            }
        }
        //Stages 
        private void FillStagesCombo()
        {
            // The full ProductionStages row is bound. btnAddStages later reads column 3 of the
            // selected row.
            cmbStages.DataSource = null;
            cmbStages.Items.Clear();
            string strFillDataset = "SELECT * FROM Production.ProductionStages ORDER BY StageID";

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter dapTreeView_Records = new SqlDataAdapter(strFillDataset, clsMain.CN))
                {
                    dapTreeView_Records.Fill(ds);
                    cmbStages.DataSource = ds.Tables[0];
                    cmbStages.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StageArabicName" : "StageEnglishName";
                    cmbStages.ValueMember = "StageID";
                    cmbStages.SelectedIndex = -1;

                    dapTreeView_Records.Dispose();
                }

                ds.Dispose();
            }
        }
        #endregion
        /// <summary>
        /// Lists the units the given item has in ItemsUnit, joined to Inventory.Units for their
        /// names. Each row carries that unit's equivalent quantity and price, ordered by UnitID. A
        /// material with no unit rows leaves the combo empty, and btnAdd_1 then refuses to add it.
        /// </summary>
        private void FillUnitsCombo(string ItemId)
        {
            cmbUnits.DataSource = null;
            cmbUnits.Items.Clear();
            string strFillDataset = "  select a.ItemID,a.EquivalentQuantity,a.UnitPrice,a.SortID,b.* from Inventory.ItemsUnit as a inner join Inventory.Units as b on a.UnitID=b.UnitID where a.ItemID=@ItemID ORDER BY UnitID ";

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter dapTreeView_Records = new SqlDataAdapter(strFillDataset, clsMain.CN))
                {
                    dapTreeView_Records.SelectCommand.Parameters.AddWithValue("@ItemID", ItemId);
                    dapTreeView_Records.Fill(ds);
                    cmbUnits.DataSource = ds.Tables[0];
                    cmbUnits.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                    cmbUnits.ValueMember = "UnitID";
                    cmbUnits.SelectedIndex = -1;

                    dapTreeView_Records.Dispose();
                }

                ds.Dispose();
            }
        }

        #region Suplementary Buttons
        /// <summary>
        /// Appends one material row to dgv after checking that a material, a unit and a quantity
        /// were chosen. It also checks that the basics tab has its retail quantity and price when a
        /// retail unit is set. No check stops the same material and unit from being added twice;
        /// each click appends a new row.
        /// </summary>
        private void btnAdd_1_Click(object sender, EventArgs e)
        {
            if (cmbMaterials.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً .. لم تكتمل البيانات لاعتماد البيان الحالي", "التحقق من البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show("Sorry .. data hasn't been completed, so you can not commit the current row ", "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                cmbMaterials.Focus();
                return;
            }
            if (cmbUnits.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً .. لم تكتمل البيانات لاعتماد البيان الحالي", "التحقق من البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show("Sorry .. data hasn't been completed, so you can not commit the current row ", "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                cmbUnits.Focus();
                return;
            }
            // The quantity test compares raw text against an empty string; it does not trim and
            // does not parse.
            if (txt_Quantity.Text == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً .. لم تكتمل البيانات لاعتماد البيان الحالي", "التحقق من البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show("Sorry .. data hasn't been completed, so you can not commit the current row ", "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                txt_Quantity.Focus();
                return;
            }

            #region Making Sur That The Addtional Unit more than zero

            //Validating price And Quantity for retail unit
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                // A chosen retail unit needs its quantity and price on the basics tab. These
                // checks hold the user there before materials pile up against a retail price that
                // save would need to compare.
                if (cmbRetailUnit.SelectedIndex > -1)
                {
                    if (txtRetailPrice.Text.Trim() == "" || lblRetailQuantity.Text.Trim() == "")
                    {
                        MessageBox.Show("  عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص بوحده التجزئه فى قسم البيانات الاساسيه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbRetailUnit);
                        return;
                    }
                }


            }
            else
            {
                if (cmbRetailUnit.SelectedIndex > -1)
                {
                    if (txtRetailPrice.Text.Trim() == "" || lblRetailQuantity.Text.Trim() == "")
                    {
                        MessageBox.Show("Sorry, you have to write Quantity and price to retail Unit in basics data Form .", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbRetailUnit);
                        return;
                    }
                }

            }
            #endregion
            #region adding new material
            // A row is added and then filled through RowCount - 1. AllowUserToAddRows is false, so
            // the last row is the one just added.
            dgv.Rows.Add();
            string Sortid = "";
            DataRowView rowView1 = (DataRowView)cmbUnits.SelectedItem;
            // Sortid holds column 2 of the selected unit row, which is a.UnitPrice in
            // FillUnitsCombo's select list. It goes into hidden cell 5, which btnSave multiplies
            // by the quantity in cell 4.
            Sortid = rowView1.Row[2].ToString();
            dgv.Rows[dgv.RowCount - 1].Cells[0].Value = cmbMaterials.SelectedValue;
            dgv.Rows[dgv.RowCount - 1].Cells[1].Value = cmbMaterials.Text;
            dgv.Rows[dgv.RowCount - 1].Cells[2].Value =cmbUnits.SelectedValue;
            dgv.Rows[dgv.RowCount - 1].Cells[3].Value = cmbUnits.Text;
            dgv.Rows[dgv.RowCount - 1].Cells[4].Value = txt_Quantity.Text;
            dgv.Rows[dgv.RowCount - 1].Cells[5].Value = Sortid;
            #endregion
        }


        /// <summary>
        /// Resets only the material entry controls. The rows already added to dgv stay, and
        /// cmbUnits keeps its list for the current material.
        /// </summary>
        private void btnClear_1_Click(object sender, EventArgs e)
        {
            cmbUnits.SelectedIndex = -1;
            cmbMaterials.SelectedIndex = -1;
            txt_Quantity.Text = "";
        }
        //Stages
        private void btnAddStages_Click(object sender, EventArgs e)
        {
            // Appends one stage row to dgvStages, after the same retail-unit check that btnAdd_1
            // makes. As with materials, the same stage can be added more than once.
            if (cmbStages.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً .. لم تكتمل البيانات لاعتماد البيان الحالي", "التحقق من البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show("Sorry .. data hasn't been completed, so you can not commit the current row ", "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                cmbStages.Focus();
                return;
            }

            #region Making Sur That The Addtional Unit more than zero

            //Validating price And Quantity for retail unit
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (cmbRetailUnit.SelectedIndex > -1)
                {
                    if (txtRetailPrice.Text.Trim() == "" || lblRetailQuantity.Text.Trim() == "")
                    {
                        MessageBox.Show("  عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص بوحده التجزئه فى قسم البيانات الاساسيه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbRetailUnit);
                        return;
                    }
                }


            }
            else
            {
                if (cmbRetailUnit.SelectedIndex > -1)
                {
                    if (txtRetailPrice.Text.Trim() == "" || lblRetailQuantity.Text.Trim() == "")
                    {
                        MessageBox.Show("Sorry, you have to write Quantity and price to retail Unit in basics data Form .", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        clsFunctions.SetControlFocus(cmbRetailUnit);
                        return;
                    }
                }

            }
            #endregion
            #region adding new stage
            dgvStages.Rows.Add();
            string Sortid = "";
            DataRowView rowView1 = (DataRowView)cmbStages.SelectedItem;
            // Sortid takes column 3 of the selected ProductionStages row. It lands in hidden cell
            // 2, which btnSave sums as stage cost and which ViewData fills from StageCost.
            Sortid = rowView1.Row[3].ToString();
            dgvStages.Rows[dgvStages.RowCount - 1].Cells[0].Value = cmbStages.SelectedValue;
            dgvStages.Rows[dgvStages.RowCount - 1].Cells[1].Value = cmbStages.Text;
            dgvStages.Rows[dgvStages.RowCount - 1].Cells[2].Value = Sortid;
            #endregion
        }

        /// <summary>
        /// Keeps the tab count in step with the item type. Index 0 shows the material and stage
        /// tabs, and any other index hides them. The grids keep their rows while hidden, but
        /// btnSave writes them only for index 0.
        /// </summary>
        private void cmbIsItem_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbIsItem.SelectedIndex == 0)
            {
                if (tabMain.TabPages.Count == 1)
                {
                    tabMain.TabPages.Insert(1, tabPage2);
                    tabMain.TabPages.Insert(2, tabPage3);
                }

            }
            else
            {
                if (tabMain.TabPages.Count == 3)
                {
                    tabMain.TabPages.Remove(tabPage2);
                    tabMain.TabPages.Remove(tabPage3);
                }


            }
        }
        #endregion

        /// <summary>
        /// Binds the subgroups of the selected group by appending the group's value to a where
        /// clause; for a group value of 3, the filter reads " where GroupID = 3". ViewData also
        /// calls this directly after loading a record.
        /// </summary>
        private void cmbGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            clsFunctions.FillComboBox(ref cmbSubGroup, "Inventory.ItemsSubGroups ", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "SubGroupArabicName" : "SubGroupEnglishName", "SubGroupID", " where GroupID = " + cmbGroup.SelectedValue);
        }

        #region Transfection Eliment 
        /// <summary>
        /// Enter on these combos and check boxes moves focus on through clsFunctions.MoveNext,
        /// matching the NextNavigate setting of the text boxes.
        /// </summary>
        private void cmbGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void cmbSubGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void cmbRetailUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }
        private void cmbWholesaleUnit_1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }
        private void cmbWholesaleUnit_2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void chkSerial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void chkExpired_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }
        #endregion



        #endregion

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for the non-control components (the two ToolTips); Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlHead;
        /// <summary>
        /// The item ID box. Its Enter handler fills a generated ID, and its KeyDown handler maps
        /// Enter to Okay and F1 to search.
        /// </summary>
        private SmartTextBox.SmartTextBox txtSerial;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.ToolTip SpecialTip;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPage1;
        private SmartTextBox.SmartTextBox txtArabicName;
        private SmartTextBox.SmartTextBox txtWholesalePrice_2;
        private SmartTextBox.SmartTextBox txtWholesaleQuantity_2;
        private SmartTextBox.SmartTextBox txtWholesalePrice_1;
        private SmartTextBox.SmartTextBox txtWholesaleQuantity_1;
        private SmartTextBox.SmartTextBox txtRetailPrice;
        private SmartTextBox.SmartTextBox txtWidth;
        private SmartTextBox.SmartTextBox txtArea;
        private SmartTextBox.SmartTextBox txtHeight;
        private SmartTextBox.SmartTextBox txtMaxQuantity;
        private SmartTextBox.SmartTextBox txtReOrder;
        private SmartTextBox.SmartTextBox txtBarcode;
        private System.Windows.Forms.CheckBox chkExpired;
        private System.Windows.Forms.CheckBox chkSerial;
        private SmartTextBox.SmartTextBox txtEnglishName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbRetailUnit;
        private System.Windows.Forms.ComboBox cmbWholesaleUnit_2;
        private System.Windows.Forms.ComboBox cmbWholesaleUnit_1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblEnglishName;
        private System.Windows.Forms.Label lblArabicName;
        private System.Windows.Forms.TabPage tabPage2;
        private SmartTextBox.SmartTextBox txt_Quantity;
        private System.Windows.Forms.Button btnAdd_1;
        private System.Windows.Forms.Button btnClear_1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbUnits;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbMaterials;
        /// <summary>
        /// dgv is read-only with AllowUserToAddRows false, so every row was added by code. RowCount
        /// counts only real material rows, which the empty-grid checks in btnSave rely on.
        /// </summary>
        private UltraGridView dgv;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbSubGroup;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnAddStages;
        private System.Windows.Forms.Button btnClearStages;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbStages;
        private UltraGridView dgvStages;
        /// <summary>
        /// Holds two entries loaded from resources. Code treats index 0 as compound (IsItem true)
        /// and index 1 as simple; -1 means not chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbIsItem;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// A Label rather than a text box, so the user cannot type into it. In this form its text
        /// is set only by ViewData from the first unit row, and btnSave parses it as the retail
        /// equivalent quantity.
        /// </summary>
        private System.Windows.Forms.Label lblRetailQuantity;
        private SmartTextBox.SmartTextBox txtCost;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Designer-built layout. Text, sizes and positions come from the form's resources. All
        /// three tab pages are added here, and Load then removes pages 2 and 3. Event handlers are
        /// wired here, and KeyPreview is switched on so that frmItems_KeyDown sees the function
        /// keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItems));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblRetailQuantity = new System.Windows.Forms.Label();
            this.cmbIsItem = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbSubGroup = new System.Windows.Forms.ComboBox();
            this.txtArabicName = new SmartTextBox.SmartTextBox();
            this.txtWholesalePrice_2 = new SmartTextBox.SmartTextBox();
            this.txtWholesaleQuantity_2 = new SmartTextBox.SmartTextBox();
            this.txtWholesalePrice_1 = new SmartTextBox.SmartTextBox();
            this.txtWholesaleQuantity_1 = new SmartTextBox.SmartTextBox();
            this.txtRetailPrice = new SmartTextBox.SmartTextBox();
            this.txtWidth = new SmartTextBox.SmartTextBox();
            this.txtArea = new SmartTextBox.SmartTextBox();
            this.txtHeight = new SmartTextBox.SmartTextBox();
            this.txtMaxQuantity = new SmartTextBox.SmartTextBox();
            this.txtReOrder = new SmartTextBox.SmartTextBox();
            this.txtBarcode = new SmartTextBox.SmartTextBox();
            this.chkExpired = new System.Windows.Forms.CheckBox();
            this.chkSerial = new System.Windows.Forms.CheckBox();
            this.txtEnglishName = new SmartTextBox.SmartTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbRetailUnit = new System.Windows.Forms.ComboBox();
            this.cmbWholesaleUnit_2 = new System.Windows.Forms.ComboBox();
            this.cmbWholesaleUnit_1 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblEnglishName = new System.Windows.Forms.Label();
            this.lblArabicName = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txt_Quantity = new SmartTextBox.SmartTextBox();
            this.btnAdd_1 = new System.Windows.Forms.Button();
            this.btnClear_1 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbMaterials = new System.Windows.Forms.ComboBox();
            this.dgv = new UltraGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnAddStages = new System.Windows.Forms.Button();
            this.btnClearStages = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbStages = new System.Windows.Forms.ComboBox();
            this.dgvStages = new UltraGridView();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.txtSerial = new SmartTextBox.SmartTextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOkay = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.SpecialTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtCost = new SmartTextBox.SmartTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStages)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlDetails);
            this.panel1.Controls.Add(this.pnlHead);
            this.panel1.Controls.Add(this.pnlControls);
            this.panel1.Name = "panel1";
            // 
            // pnlDetails
            // 
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.tabMain);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // tabMain
            // 
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.txtCost);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lblRetailQuantity);
            this.tabPage1.Controls.Add(this.cmbIsItem);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.cmbSubGroup);
            this.tabPage1.Controls.Add(this.txtArabicName);
            this.tabPage1.Controls.Add(this.txtWholesalePrice_2);
            this.tabPage1.Controls.Add(this.txtWholesaleQuantity_2);
            this.tabPage1.Controls.Add(this.txtWholesalePrice_1);
            this.tabPage1.Controls.Add(this.txtWholesaleQuantity_1);
            this.tabPage1.Controls.Add(this.txtRetailPrice);
            this.tabPage1.Controls.Add(this.txtWidth);
            this.tabPage1.Controls.Add(this.txtArea);
            this.tabPage1.Controls.Add(this.txtHeight);
            this.tabPage1.Controls.Add(this.txtMaxQuantity);
            this.tabPage1.Controls.Add(this.txtReOrder);
            this.tabPage1.Controls.Add(this.txtBarcode);
            this.tabPage1.Controls.Add(this.chkExpired);
            this.tabPage1.Controls.Add(this.chkSerial);
            this.tabPage1.Controls.Add(this.txtEnglishName);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.cmbRetailUnit);
            this.tabPage1.Controls.Add(this.cmbWholesaleUnit_2);
            this.tabPage1.Controls.Add(this.cmbWholesaleUnit_1);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.cmbGroup);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lblEnglishName);
            this.tabPage1.Controls.Add(this.lblArabicName);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Name = "tabPage1";
            // 
            // lblRetailQuantity
            // 
            resources.ApplyResources(this.lblRetailQuantity, "lblRetailQuantity");
            this.lblRetailQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRetailQuantity.Name = "lblRetailQuantity";
            // 
            // cmbIsItem
            // 
            resources.ApplyResources(this.cmbIsItem, "cmbIsItem");
            this.cmbIsItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIsItem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIsItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsItem.FormattingEnabled = true;
            this.cmbIsItem.Items.AddRange(new object[] {
            resources.GetString("cmbIsItem.Items"),
            resources.GetString("cmbIsItem.Items1")});
            this.cmbIsItem.Name = "cmbIsItem";
            this.cmbIsItem.SelectionChangeCommitted += new System.EventHandler(this.cmbIsItem_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // cmbSubGroup
            // 
            resources.ApplyResources(this.cmbSubGroup, "cmbSubGroup");
            this.cmbSubGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSubGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSubGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubGroup.FormattingEnabled = true;
            this.cmbSubGroup.Name = "cmbSubGroup";
            this.cmbSubGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSubGroup_KeyDown);
            // 
            // txtArabicName
            // 
            resources.ApplyResources(this.txtArabicName, "txtArabicName");
            this.txtArabicName.BackColor = System.Drawing.Color.White;
            this.txtArabicName.DefaultText = null;
            this.txtArabicName.Name = "txtArabicName";
            this.txtArabicName.NextNavigate = true;
            this.txtArabicName.NumericBox = false;
            this.txtArabicName.UsedForCoding = false;
            // 
            // txtWholesalePrice_2
            // 
            resources.ApplyResources(this.txtWholesalePrice_2, "txtWholesalePrice_2");
            this.txtWholesalePrice_2.DefaultText = null;
            this.txtWholesalePrice_2.Name = "txtWholesalePrice_2";
            this.txtWholesalePrice_2.NextNavigate = true;
            this.txtWholesalePrice_2.NumericBox = true;
            this.txtWholesalePrice_2.UsedForCoding = false;
            // 
            // txtWholesaleQuantity_2
            // 
            resources.ApplyResources(this.txtWholesaleQuantity_2, "txtWholesaleQuantity_2");
            this.txtWholesaleQuantity_2.DefaultText = null;
            this.txtWholesaleQuantity_2.Name = "txtWholesaleQuantity_2";
            this.txtWholesaleQuantity_2.NextNavigate = true;
            this.txtWholesaleQuantity_2.NumericBox = true;
            this.txtWholesaleQuantity_2.UsedForCoding = false;
            // 
            // txtWholesalePrice_1
            // 
            resources.ApplyResources(this.txtWholesalePrice_1, "txtWholesalePrice_1");
            this.txtWholesalePrice_1.DefaultText = null;
            this.txtWholesalePrice_1.Name = "txtWholesalePrice_1";
            this.txtWholesalePrice_1.NextNavigate = true;
            this.txtWholesalePrice_1.NumericBox = true;
            this.txtWholesalePrice_1.UsedForCoding = false;
            // 
            // txtWholesaleQuantity_1
            // 
            resources.ApplyResources(this.txtWholesaleQuantity_1, "txtWholesaleQuantity_1");
            this.txtWholesaleQuantity_1.DefaultText = null;
            this.txtWholesaleQuantity_1.Name = "txtWholesaleQuantity_1";
            this.txtWholesaleQuantity_1.NextNavigate = true;
            this.txtWholesaleQuantity_1.NumericBox = true;
            this.txtWholesaleQuantity_1.UsedForCoding = false;
            // 
            // txtRetailPrice
            // 
            resources.ApplyResources(this.txtRetailPrice, "txtRetailPrice");
            this.txtRetailPrice.DefaultText = null;
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.NextNavigate = true;
            this.txtRetailPrice.NumericBox = true;
            this.txtRetailPrice.UsedForCoding = false;
            // 
            // txtWidth
            // 
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.BackColor = System.Drawing.SystemColors.Window;
            this.txtWidth.DefaultText = null;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.NextNavigate = true;
            this.txtWidth.NumericBox = true;
            this.txtWidth.UsedForCoding = false;
            // 
            // txtArea
            // 
            resources.ApplyResources(this.txtArea, "txtArea");
            this.txtArea.DefaultText = null;
            this.txtArea.Name = "txtArea";
            this.txtArea.NextNavigate = true;
            this.txtArea.NumericBox = false;
            this.txtArea.UsedForCoding = false;
            // 
            // txtHeight
            // 
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.BackColor = System.Drawing.SystemColors.Window;
            this.txtHeight.DefaultText = null;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.NextNavigate = true;
            this.txtHeight.NumericBox = true;
            this.txtHeight.UsedForCoding = false;
            // 
            // txtMaxQuantity
            // 
            resources.ApplyResources(this.txtMaxQuantity, "txtMaxQuantity");
            this.txtMaxQuantity.DefaultText = null;
            this.txtMaxQuantity.Name = "txtMaxQuantity";
            this.txtMaxQuantity.NextNavigate = true;
            this.txtMaxQuantity.NumericBox = true;
            this.txtMaxQuantity.UsedForCoding = false;
            // 
            // txtReOrder
            // 
            resources.ApplyResources(this.txtReOrder, "txtReOrder");
            this.txtReOrder.BackColor = System.Drawing.SystemColors.Window;
            this.txtReOrder.DefaultText = null;
            this.txtReOrder.Name = "txtReOrder";
            this.txtReOrder.NextNavigate = true;
            this.txtReOrder.NumericBox = true;
            this.txtReOrder.UsedForCoding = false;
            // 
            // txtBarcode
            // 
            resources.ApplyResources(this.txtBarcode, "txtBarcode");
            this.txtBarcode.BackColor = System.Drawing.SystemColors.Window;
            this.txtBarcode.DefaultText = null;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.NextNavigate = true;
            this.txtBarcode.NumericBox = false;
            this.txtBarcode.UsedForCoding = false;
            // 
            // chkExpired
            // 
            resources.ApplyResources(this.chkExpired, "chkExpired");
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.UseVisualStyleBackColor = true;
            this.chkExpired.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkExpired_KeyDown);
            // 
            // chkSerial
            // 
            resources.ApplyResources(this.chkSerial, "chkSerial");
            this.chkSerial.Name = "chkSerial";
            this.chkSerial.UseVisualStyleBackColor = true;
            this.chkSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSerial_KeyDown);
            // 
            // txtEnglishName
            // 
            resources.ApplyResources(this.txtEnglishName, "txtEnglishName");
            this.txtEnglishName.BackColor = System.Drawing.Color.White;
            this.txtEnglishName.DefaultText = null;
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.NextNavigate = true;
            this.txtEnglishName.NumericBox = false;
            this.txtEnglishName.UsedForCoding = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // cmbRetailUnit
            // 
            resources.ApplyResources(this.cmbRetailUnit, "cmbRetailUnit");
            this.cmbRetailUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbRetailUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRetailUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRetailUnit.FormattingEnabled = true;
            this.cmbRetailUnit.Name = "cmbRetailUnit";
            this.cmbRetailUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRetailUnit_KeyDown);
            // 
            // cmbWholesaleUnit_2
            // 
            resources.ApplyResources(this.cmbWholesaleUnit_2, "cmbWholesaleUnit_2");
            this.cmbWholesaleUnit_2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbWholesaleUnit_2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbWholesaleUnit_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWholesaleUnit_2.FormattingEnabled = true;
            this.cmbWholesaleUnit_2.Name = "cmbWholesaleUnit_2";
            this.cmbWholesaleUnit_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbWholesaleUnit_2_KeyDown);
            // 
            // cmbWholesaleUnit_1
            // 
            resources.ApplyResources(this.cmbWholesaleUnit_1, "cmbWholesaleUnit_1");
            this.cmbWholesaleUnit_1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbWholesaleUnit_1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbWholesaleUnit_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWholesaleUnit_1.FormattingEnabled = true;
            this.cmbWholesaleUnit_1.Name = "cmbWholesaleUnit_1";
            this.cmbWholesaleUnit_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbWholesaleUnit_1_KeyDown);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbGroup
            // 
            resources.ApplyResources(this.cmbGroup, "cmbGroup");
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.SelectionChangeCommitted += new System.EventHandler(this.cmbGroup_SelectionChangeCommitted);
            this.cmbGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGroup_KeyDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblEnglishName
            // 
            resources.ApplyResources(this.lblEnglishName, "lblEnglishName");
            this.lblEnglishName.Name = "lblEnglishName";
            // 
            // lblArabicName
            // 
            resources.ApplyResources(this.lblArabicName, "lblArabicName");
            this.lblArabicName.Name = "lblArabicName";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.txt_Quantity);
            this.tabPage2.Controls.Add(this.btnAdd_1);
            this.tabPage2.Controls.Add(this.btnClear_1);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.cmbUnits);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.cmbMaterials);
            this.tabPage2.Controls.Add(this.dgv);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // txt_Quantity
            // 
            this.txt_Quantity.BackColor = System.Drawing.SystemColors.Window;
            this.txt_Quantity.DefaultText = null;
            resources.ApplyResources(this.txt_Quantity, "txt_Quantity");
            this.txt_Quantity.Name = "txt_Quantity";
            this.txt_Quantity.NextNavigate = true;
            this.txt_Quantity.NumericBox = true;
            this.txt_Quantity.UsedForCoding = false;
            // 
            // btnAdd_1
            // 
            resources.ApplyResources(this.btnAdd_1, "btnAdd_1");
            this.btnAdd_1.Name = "btnAdd_1";
            this.tip.SetToolTip(this.btnAdd_1, resources.GetString("btnAdd_1.ToolTip"));
            this.btnAdd_1.UseVisualStyleBackColor = true;
            this.btnAdd_1.Click += new System.EventHandler(this.btnAdd_1_Click);
            // 
            // btnClear_1
            // 
            resources.ApplyResources(this.btnClear_1, "btnClear_1");
            this.btnClear_1.Name = "btnClear_1";
            this.tip.SetToolTip(this.btnClear_1, resources.GetString("btnClear_1.ToolTip"));
            this.btnClear_1.UseVisualStyleBackColor = true;
            this.btnClear_1.Click += new System.EventHandler(this.btnClear_1_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmbUnits
            // 
            this.cmbUnits.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUnits.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.FormattingEnabled = true;
            resources.ApplyResources(this.cmbUnits, "cmbUnits");
            this.cmbUnits.Name = "cmbUnits";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmbMaterials
            // 
            resources.ApplyResources(this.cmbMaterials, "cmbMaterials");
            this.cmbMaterials.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbMaterials.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbMaterials.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaterials.FormattingEnabled = true;
            this.cmbMaterials.Name = "cmbMaterials";
            this.cmbMaterials.SelectionChangeCommitted += new System.EventHandler(this.cmbMaterials_SelectionChangeCommitted);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv.HandleEnterKey = true;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.ReadOnly = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnAddStages);
            this.tabPage3.Controls.Add(this.btnClearStages);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.cmbStages);
            this.tabPage3.Controls.Add(this.dgvStages);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnAddStages
            // 
            resources.ApplyResources(this.btnAddStages, "btnAddStages");
            this.btnAddStages.Name = "btnAddStages";
            this.tip.SetToolTip(this.btnAddStages, resources.GetString("btnAddStages.ToolTip"));
            this.btnAddStages.UseVisualStyleBackColor = true;
            this.btnAddStages.Click += new System.EventHandler(this.btnAddStages_Click);
            // 
            // btnClearStages
            // 
            resources.ApplyResources(this.btnClearStages, "btnClearStages");
            this.btnClearStages.Name = "btnClearStages";
            this.tip.SetToolTip(this.btnClearStages, resources.GetString("btnClearStages.ToolTip"));
            this.btnClearStages.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmbStages
            // 
            resources.ApplyResources(this.cmbStages, "cmbStages");
            this.cmbStages.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStages.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStages.FormattingEnabled = true;
            this.cmbStages.Name = "cmbStages";
            // 
            // dgvStages
            // 
            this.dgvStages.AllowUserToAddRows = false;
            this.dgvStages.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvStages.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvStages, "dgvStages");
            this.dgvStages.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvStages.HandleEnterKey = true;
            this.dgvStages.HandleEnterKeyForJournalForm = false;
            this.dgvStages.MultiSelect = false;
            this.dgvStages.Name = "dgvStages";
            this.dgvStages.NumberOfColumnsToMove = 0;
            this.dgvStages.ReadOnly = true;
            // 
            // pnlHead
            // 
            resources.ApplyResources(this.pnlHead, "pnlHead");
            this.pnlHead.BackColor = System.Drawing.Color.Transparent;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.txtSerial);
            this.pnlHead.Controls.Add(this.lblID);
            this.pnlHead.Name = "pnlHead";
            // 
            // txtSerial
            // 
            resources.ApplyResources(this.txtSerial, "txtSerial");
            this.txtSerial.BackColor = System.Drawing.Color.Yellow;
            this.txtSerial.DefaultText = null;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.NextNavigate = true;
            this.txtSerial.NumericBox = true;
            this.txtSerial.UsedForCoding = false;
            this.txtSerial.Enter += new System.EventHandler(this.txtID_Enter);
            this.txtSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // pnlControls
            // 
            this.pnlControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Controls.Add(this.btnExit);
            this.pnlControls.Controls.Add(this.btnOkay);
            this.pnlControls.Controls.Add(this.btnDelete);
            this.pnlControls.Controls.Add(this.btnClear);
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.Name = "pnlControls";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.tip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOkay
            // 
            resources.ApplyResources(this.btnOkay, "btnOkay");
            this.btnOkay.Name = "btnOkay";
            this.tip.SetToolTip(this.btnOkay, resources.GetString("btnOkay.ToolTip"));
            this.btnOkay.UseVisualStyleBackColor = true;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.tip.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.tip.SetToolTip(this.btnClear, resources.GetString("btnClear.ToolTip"));
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tip
            // 
            this.tip.IsBalloon = true;
            this.tip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTitle.Name = "lblTitle";
            // 
            // txtCost
            // 
            resources.ApplyResources(this.txtCost, "txtCost");
            this.txtCost.BackColor = System.Drawing.SystemColors.Window;
            this.txtCost.DefaultText = null;
            this.txtCost.Name = "txtCost";
            this.txtCost.NextNavigate = true;
            this.txtCost.NumericBox = true;
            this.txtCost.UsedForCoding = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // frmItems
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmItems";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItems_FormClosing);
            this.Load += new System.EventHandler(this.frmItems_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItems_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStages)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
