/*
 * Edits raw-material records: a serial ID typed in the header panel is looked up, its details and
 * up to three unit rows (retail plus two wholesale) are loaded into the details panel, and the
 * record is then saved or deleted in one transaction on the shared connection clsMain.CN. The form
 * runs in two modes, lookup (header panel and Okay enabled) and edit (details panel, Save, Clear
 * and Delete enabled); SwitchingObjects flips between them, and the close and shortcut handlers
 * read the button states to tell which mode is current. Before ViewData loads a record,
 * clsFunctions.ProtectRecord is called with the form name and ID.
 * clsFunctions.ClearMySectionNetworkProtector is called with the form name when the form leaves
 * edit mode through Clear, a confirmed close or a load error. The grid lists materials joined to
 * their units, groups and sub groups, and is sized by percentage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace IxnoLio
{
	public partial class frmMaterials
	{
		/// <summary>
		/// Table and key column handed to GenerateNewID when the ID box is entered, and to the F1
		/// search form as its source table and returned field.
		/// </summary>
		private const string TableName = "Production.RawMaterials";
		private const string PKName = "MaterialID";
		/// <summary>
		/// Column widths as percentages of the grid width, indexed by column position. The four
		/// entries line up with the four columns that FillGrid selects; together they fill 95% of
		/// the width.
		/// </summary>
		private double[] GridSizes = {
			15,
			40,
			20,
			20
		};

		public frmMaterials()
		{
			// CurrentCulture is set before the controls are built, and it governs float.Parse and
			// ToString for the rest of this thread, not just this form.
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
				System.Globalization.CultureInfo culture1 = new System.Globalization.CultureInfo("ar-EG");
				System.Threading.Thread.CurrentThread.CurrentCulture = culture1;
			} else {
				System.Globalization.CultureInfo culture2 = new System.Globalization.CultureInfo("en-US");
				System.Threading.Thread.CurrentThread.CurrentCulture = culture2;
			}
			InitializeComponent();
		}


		/// <summary>
		/// Sets the captions by language and starts in lookup mode. The group combo and the three
		/// unit combos are filled from the Inventory tables, with the name column picked by
		/// language and the ID column as the value. The sub group combo stays empty until a group
		/// is chosen.
		/// </summary>
		private void frmMaterials_Load(System.Object sender, System.EventArgs e)
		{
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
				this.Text = "بيانات المواد";
				lblTitle.Text = this.Text;
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "مفتاح الإختصار";
			} else {
				this.Text = "Materials Details";
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "Shortcut Key";
				lblTitle.Text = this.Text;
			}

			// Lookup mode: only the ID box is usable. The button states come from the designer
			// until SwitchingObjects first runs.
			pnlHead.Enabled = true;
			pnlDetails.Enabled = false;
			// ViewData and btnSave_Click work through SelectedValue, so each combo's value member
			// must be the ID column given here.
			clsFunctions.FillComboBox(ref cmbGroup, "Inventory.ItemsGroups", ((clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "GroupArabicName" : "GroupEnglishName"), "GroupID");
			clsFunctions.FillComboBox(ref cmbRetailUnit, "Inventory.Units", ((clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "UnitArabicName" : "UnitEnglishName"), "UnitID");
			clsFunctions.FillComboBox(ref cmbWholesaleUnit_1, "Inventory.Units", ((clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "UnitArabicName" : "UnitEnglishName"), "UnitID");
			clsFunctions.FillComboBox(ref cmbWholesaleUnit_2, "Inventory.Units", ((clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "UnitArabicName" : "UnitEnglishName"), "UnitID");
			FillGrid();
			clsFunctions.SetControlFocus(txtSerial);
		}


		/// <summary>
		/// Returns from edit mode to lookup mode. This runs on Escape in edit mode, after a
		/// successful save and after a delete attempt. The fields are blanked before the mode flips
		/// so the next record starts empty.
		/// </summary>
		private void btnClear_Click(System.Object sender, System.EventArgs e)
		{
			ClearTextes();
			clsFunctions.ClearMySectionNetworkProtector(this.Name);
			SwitchingObjects();
			clsFunctions.SetControlFocus(txtSerial);
		}

		/// <summary>
		/// Only the controls inside pnlDetails are reset. txtSerial sits in pnlHead, so it keeps
		/// the ID until it is entered again.
		/// </summary>
		private void ClearTextes()
		{
			// The combo boxes lose their selections too, so a record without wholesale units
			// does not keep the last record's units. A bound list answers the first -1 by going
			// back to its first entry, so -1 is set twice.
			foreach (Control con in pnlDetails.Controls) {
				if (con is TextBox) {
					con.Text = "";
				} else if (con is SmartTextBox.SmartTextBox) {
					con.Text = "";
				} else if (con is ComboBox) {
					((ComboBox)con).SelectedIndex = -1;
					((ComboBox)con).SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// Toggles rather than sets: it reads pnlDetails.Enabled to decide which mode to switch to.
		/// A caller must know the current mode, because calling it twice returns the form to where
		/// it started.
		/// </summary>
		private void SwitchingObjects()
		{
			if (pnlDetails.Enabled == true) {
				pnlDetails.Enabled = false;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			} else {
				pnlDetails.Enabled = true;
				pnlHead.Enabled = false;
				btnOkay.Enabled = false;
				btnSave.Enabled = true;
				btnClear.Enabled = true;
				btnDelete.Enabled = true;
			}
		}


		/// <summary>
		/// Loads the record whose ID is in txtSerial. The header comes from the stored procedure,
		/// then the unit rows, then the dependent sub group list, and the form finally switches to
		/// edit mode. If no header row exists, the fields stay as they were and the form still
		/// enters edit mode.
		/// </summary>
		private void ViewData()
		{
			int SubGroup = 0;
			try {
				using (SqlCommand Command1 = new SqlCommand("[Production].[sp_RawMaterials]", clsMain.CN)) {
					Command1.CommandType = CommandType.StoredProcedure;
					// Process type 4 is the read call. Save uses 1 and delete uses 2 on the same
					// procedure.
					Command1.Parameters.AddWithValue("@ProsessType", 4);
					Command1.Parameters.AddWithValue("@MaterialID", txtSerial.Text); ;
					using (SqlDataReader Reader = Command1.ExecuteReader()) {
						if (Reader.HasRows) {
							Reader.Read();
							// The null checks use column positions 1 to 10 while the values are
							// read by name, so the procedure's result set must keep the columns in
							// this order. Any column that is null leaves its control untouched,
							// which is why the fields must be cleared first.
							if (!Reader.IsDBNull(1)) {
								txtBarcode.Text = Reader["MaterialBarcode"].ToString();
							}
							if (!Reader.IsDBNull(2)) {
								txtArabicName.Text = Reader["MaterialArabicName"].ToString();
							}
							if (!Reader.IsDBNull(3)) {
								txtEnglishName.Text = Reader["MaterialEnglishName"].ToString();
							}
							if (!Reader.IsDBNull(4)) {
								cmbGroup.SelectedValue = Reader["MaterialGroup"];
							}
							if (!Reader.IsDBNull(5)) {
								txtHeight.Text = Reader["MaterialHeight"].ToString();
							}
							if (!Reader.IsDBNull(6)) {
								txtWidth.Text = Reader["MaterialWidth"].ToString();
							}
							if (!Reader.IsDBNull(7)) {
								txtArea.Text = Reader["MaterialArea"].ToString();
							}
							if (!Reader.IsDBNull(8)) {
								txtReOrder.Text = Reader["ReOrderPoint"].ToString();
							}
							if (!Reader.IsDBNull(9)) {
								txtMaxQuantity.Text = Reader["MaxQuantity"].ToString();
							}
							if (!Reader.IsDBNull(10)) {
								// A null sub group leaves SubGroup at 0, and that value is still
								// assigned to cmbSubGroup below.
								SubGroup = int.Parse(Reader["MaterialSubGroup"].ToString());
							}
							Reader.Close();
						} else {
							Reader.Close();
						}
					}

				}
				using (DataSet rs = new DataSet()) {
					string strSelect = "";
					// Sorting by SortID puts the rows in the order Save writes them: 1 for retail,
					// 2 and 3 for the wholesale units.
					strSelect = "select * from Production.RawMaterialUnits where MaterialID = @MaterialID Order BY [SortID]";

					using (SqlDataAdapter Adapter = new SqlDataAdapter(strSelect, clsMain.CN)) {
						Adapter.SelectCommand.Parameters.AddWithValue("@MaterialID", this.txtSerial.Text);
						Adapter.Fill(rs);
						// Rows fill the slots by position, not by SortID value. The first row goes
						// to retail, the second to wholesale 1 and the third to wholesale 2; any
						// further rows are ignored.
						if (rs.Tables[0].Rows.Count > 0) {
							cmbRetailUnit.SelectedValue = rs.Tables[0].Rows[0]["UnitID"];
							txtRetailQuantity.Text = rs.Tables[0].Rows[0]["EquivalentQuantity"].ToString();
							txtRetailPrice.Text = rs.Tables[0].Rows[0]["UnitPrice"].ToString();
							if (rs.Tables[0].Rows.Count > 1) {
								cmbWholesaleUnit_1.SelectedValue = rs.Tables[0].Rows[1]["UnitID"];
								txtWholesaleQuantity_1.Text = rs.Tables[0].Rows[1]["EquivalentQuantity"].ToString();
								txtWholesalePrice_1.Text = rs.Tables[0].Rows[1]["UnitPrice"].ToString();
								if (rs.Tables[0].Rows.Count > 2) {
									cmbWholesaleUnit_2.SelectedValue = rs.Tables[0].Rows[2]["UnitID"];
									txtWholesaleQuantity_2.Text = rs.Tables[0].Rows[2]["EquivalentQuantity"].ToString();
									txtWholesalePrice_2.Text = rs.Tables[0].Rows[2]["UnitPrice"].ToString();
								}
							}
						}
					}
				}
				// SelectionChangeCommitted fires only on user changes, not when SelectedValue is
				// set in code, so the handler is called by hand. It fills the sub group list for
				// the loaded group.
				if (cmbGroup.SelectedIndex != -1) {
					cmbGroup_SelectionChangeCommitted(this, EventArgs.Empty);
				}
				// This must come after the sub group list is refilled, or the value would have no
				// matching item to select.
				cmbSubGroup.SelectedValue = SubGroup;
				SwitchingObjects();
				clsFunctions.SetControlFocus(txtArabicName);
			} catch (SqlException exp) {
				MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + exp.Number + "\n\r" + "Error source:  " + exp.Source + "\n\r" + "Error description:  " + exp.Message, "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				pnlDetails.Enabled = false;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			} catch (Exception exp) {
				MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + exp.Source + "\n\r" + "Error description:  " + exp.Message, "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				pnlDetails.Enabled = false;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			}

		}


		/// <summary>
		/// btnSave.Enabled is the sign of edit mode. If it is on, the user must confirm, and
		/// answering No cancels the close. If the close goes ahead, MDI_MainForm.Materil is
		/// cleared; in edit mode ClearMySectionNetworkProtector is called first.
		/// </summary>
		private void frmMaterials_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (btnSave.Enabled == true) {
				DialogResult cc;
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					cc = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				} else {
					cc = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				}
				if (cc == System.Windows.Forms.DialogResult.Yes) {
					clsFunctions.ClearMySectionNetworkProtector(this.Name);
					MDI_MainForm.Materil = null;
				} else {
					e.Cancel = true;
				}
			} else {
				MDI_MainForm.Materil = null;
			}

		}

		/// <summary>
		/// KeyPreview is set in the designer, so these keys reach the form whichever control has
		/// focus. Each shortcut goes through its button's Enabled state, so it only acts in the
		/// mode where that button is live.
		/// </summary>
		private void frmMaterials_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode) {
				// Escape runs Clear in edit mode and closes the form in lookup mode.
				case Keys.Escape:
					if (this.btnClear.Enabled == true) {
						this.btnClear.PerformClick();
					} else {
						this.btnExit.PerformClick();
					}
                    break;
				case Keys.F2:
					if (this.btnSave.Enabled == true) {
						this.btnSave.PerformClick();
					}
                    break;
				case Keys.F5:
					if (this.btnOkay.Enabled == true) {
						this.btnOkay.PerformClick();
					}
                    break;
				case Keys.F4:
					CustomizeGrid();
                    break;
				case Keys.F6:
					if (this.btnDelete.Enabled == true) {
						this.btnDelete.PerformClick();
					}
                    break;
			}
		}

		/// <summary>
		/// Runs on F4 and on every grid resize. The ColumnCount guard lets it run harmlessly before
		/// FillGrid binds any data.
		/// </summary>
		private void CustomizeGrid()
		{
			if (dgv.ColumnCount > 0) {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					foreach (DataGridViewColumn col in dgv.Columns) {
						// Conversion.Int rounds down. For example, a 400-pixel grid gives column 1
						// 400 × 40 / 100 = 160 pixels and column 0 400 × 15 / 100 = 60 pixels.
						col.Width = (int)Conversion.Int(dgv.Width * (double.Parse(GridSizes[col.Index].ToString()) / 100));
					}
				} else {
					foreach (DataGridViewColumn col in dgv.Columns) {
						col.Width = (int)Conversion.Int(dgv.Width * (double.Parse(GridSizes[col.Index].ToString()) / 100));
					}
				}

			}
		}

		/// <summary>
		/// Rebinds the grid to a fresh query and selects four columns to match GridSizes. Because
		/// of the inner joins, a material shows one row per unit row, and it only shows if it has a
		/// group, a sub group and at least one unit. A material with a retail unit and one
		/// wholesale unit, for example, appears twice.
		/// </summary>
		private void FillGrid()
		{
			string sql = "";
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
				sql = "select a.MaterialID as [كود الماده ],c.UnitArabicName as [اسم الوحده العربى],g.GroupArabicName as [ اسم المجموعه العربى],s.SubGroupArabicName as [اسم المجموعه الفرعيه العربى]  from Production.RawMaterials as a inner join Production.RawMaterialUnits as b on a.MaterialID =b.MaterialID inner join Inventory.Units as c on b.UnitID =c.UnitID inner join Inventory.ItemsGroups as g on a.MaterialGroup=g.GroupID inner join Inventory.ItemsSubGroups as s on a.MaterialSubGroup =s.SubGroupID ORDER BY a.MaterialID";
			} else {
				sql = "select a.MaterialID as [Material Code],c.UnitEnglishName as [unit English Name],g.GroupEnglishName as[Group English Name],s.SubGroupEnglishName as [Sub group English Name] from Production.RawMaterials as a inner join Production.RawMaterialUnits as b on a.MaterialID =b.MaterialID inner join Inventory.Units as c on b.UnitID =c.UnitID inner join Inventory.ItemsGroups as g on a.MaterialGroup=g.GroupID inner join Inventory.ItemsSubGroups as s on a.MaterialSubGroup =s.SubGroupID ORDER BY a.MaterialID";
			}
			using (DataSet dsview = new DataSet()) {
				using (SqlDataAdapter adap = new SqlDataAdapter(sql, clsMain.CN)) {
					adap.Fill(dsview);
					dgv.DataSource = dsview.Tables[0];
					dgv.Refresh();

				}
			}
		}

		/// <summary>
		/// The checks run in a fixed order, and the first failure shows a message, moves focus and
		/// returns. They check the ID, then the name for the current language, then the blank
		/// quantity and price fields of each selected unit, then the retail unit itself, then that
		/// values are positive, and last the quantity order between units.
		/// </summary>
		private void btnSave_Click(System.Object sender, System.EventArgs e)
		{
			if (txtSerial.Text.Trim() == "") {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... يُرجى كتابة كود الماده.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					return;
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, you have to write Material's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			// In Arabic mode only the Arabic name is required, and in English mode only the
			// English name is; the other name may be blank.
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
				if (txtArabicName.Text.Trim() == "") {
					MessageBox.Show("عفواً ... يُرجى كتابة اسم الماده.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(txtArabicName);
					return;
				} else if (cmbRetailUnit.SelectedIndex > -1 && (this.txtRetailPrice.Text.Trim() == "" || this.txtRetailQuantity.Text.Trim() == "")) {
					MessageBox.Show("عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص بوحده التجزئه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbRetailUnit);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex > -1 && (txtWholesalePrice_1.Text.Trim() == "" || txtWholesaleQuantity_1.Text.Trim() == "")) {
					MessageBox.Show("عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص لوحده الجمله 1.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbWholesaleUnit_1);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex > -1 && (this.txtWholesalePrice_2.Text.Trim() == "" || txtWholesaleQuantity_2.Text.Trim() == "")) {
					MessageBox.Show("عفواً ... يُرجى كتابة الكميه المعادله و السعر الخاص لوحده الجمله 2.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbWholesaleUnit_2);
					return;
				} else if (this.cmbRetailUnit.SelectedIndex == -1) {
					MessageBox.Show("عفواً ... يُرجى ادخال وحده التجزئه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbRetailUnit);
					return;
				} else if (float.Parse(this.txtRetailQuantity.Text) <= 0) {
					MessageBox.Show("عفواً ... يُرجى ادخال الكميه اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtRetailQuantity);
					return;
				} else if (float.Parse(this.txtRetailPrice.Text) <= 0) {
					MessageBox.Show("عفواً ... يُرجى ادخال السعر اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtRetailPrice);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_1.Text) <= 0) {
					MessageBox.Show("عفواً ... يُرجى ادخال الكميه اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_1);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(this.txtWholesalePrice_1.Text) <= 0) {
					MessageBox.Show("عفواً ... يُرجى ادخال السعر اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesalePrice_1);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_2.Text) <= 0) {
					MessageBox.Show("عفواً ... يُرجى ادخال الكميه اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_2);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(this.txtWholesalePrice_2.Text) <= 0) {
					MessageBox.Show("عفواً ... يُرجى ادخال السعر اكبر من الصفر.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesalePrice_2);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_1.Text) < float.Parse(this.txtRetailQuantity.Text)) {
					MessageBox.Show("عفواً ... يُرجى ان يكون الكميه المعادلة لوحده الجمله 1 اكبر من او يساوى الكميه لوحدة التجزئه.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_1);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_2.Text) < clsMain.GetFloat(this.txtWholesaleQuantity_1.Text)) {
					MessageBox.Show("عفواً ... يُرجى ان يكون الكميه المعادلة لوحده الجمله 2 اكبر من او يساوى الكميه لوحدة الجمله 1.", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_2);
					return;
				}
			} else {
				if (this.txtEnglishName.Text.Trim() == "") {
					MessageBox.Show("Sorry, you have to write Item's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					clsFunctions.SetControlFocus(this.txtEnglishName);
					return;
				} else if (cmbRetailUnit.SelectedIndex > -1 && (this.txtRetailPrice.Text.Trim() == "" || this.txtRetailQuantity.Text.Trim() == "")) {
					MessageBox.Show("Sorry, you have to write Quantity and price to retail Unit.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbRetailUnit);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex > -1 && (txtWholesalePrice_1.Text.Trim() == "" || txtWholesaleQuantity_1.Text.Trim() == "")) {
					MessageBox.Show("Sorry, you have to write Quantity and price to unit wholesales 1.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbWholesaleUnit_1);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex > -1 && (this.txtWholesalePrice_2.Text.Trim() == "" || this.txtWholesaleQuantity_2.Text.Trim() == "")) {
					MessageBox.Show("Sorry, you have to write Quantity and price to unit wholesales 2.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbWholesaleUnit_2);
					return;
				} else if (cmbRetailUnit.SelectedIndex == -1) {
					MessageBox.Show("Sorry, you have to write retail Unit.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.cmbRetailUnit);
					return;
				} else if (float.Parse(this.txtRetailQuantity.Text) <= 0) {
					MessageBox.Show("Sorry Quantity Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtRetailQuantity);
					return;
				} else if (float.Parse(this.txtRetailPrice.Text) <= 0) {
					MessageBox.Show("Sorry Price Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtRetailPrice);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_1.Text) <= 0) {
					MessageBox.Show("Sorry Quantity Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_1);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(this.txtWholesalePrice_1.Text) <= 0) {
					MessageBox.Show("Sorry Price Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesalePrice_1);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_2.Text) <= 0) {
					MessageBox.Show("Sorry Quantity Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_2);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(this.txtWholesalePrice_2.Text) <= 0) {
					MessageBox.Show("Sorry Price Must be Greater Than Zero", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesalePrice_2);
					return;
				} else if (cmbWholesaleUnit_1.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_1.Text) < float.Parse(this.txtRetailQuantity.Text)) {
					MessageBox.Show("Sorry Quantity for Wholesale 1 greater than or equal Quantity Of Reatil Unit ", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_1);
					return;
				} else if (cmbWholesaleUnit_2.SelectedIndex != -1 && float.Parse(this.txtWholesaleQuantity_2.Text) < clsMain.GetFloat(this.txtWholesaleQuantity_1.Text)) {
					MessageBox.Show("Sorry Quantity for Wholesale 2 greater than or equal Quantity Of Wholesale 1 ", "illogical Value", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(this.txtWholesaleQuantity_2);
					return;
				}
			}

			// The save writes the header, deletes all unit rows for the ID and inserts the current
			// rows, all inside one transaction. Any failure rolls back all of it, and the form
			// stays in edit mode so the entry can be corrected.
			SqlTransaction trans = null;

			try {
				trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
				using (SqlCommand Command = new SqlCommand("[Production].[sp_RawMaterials]", clsMain.CN, trans)) {
					Command.CommandType = CommandType.StoredProcedure;
					Command.Parameters.AddWithValue("@ProsessType", 1);
					Command.Parameters.AddWithValue("@MaterialID", txtSerial.Text);
					Command.Parameters.AddWithValue("@MaterialBarcode", txtBarcode.Text);
					Command.Parameters.AddWithValue("@MaterialArabicName", txtArabicName.Text);
					Command.Parameters.AddWithValue("@MaterialEnglishName", txtEnglishName.Text);
					Command.Parameters.AddWithValue("@MaterialGroup", cmbGroup.SelectedValue);
					Command.Parameters.AddWithValue("@MaterialHeight", txtHeight.Text);
					Command.Parameters.AddWithValue("@MaterialWidth", txtWidth.Text);
					Command.Parameters.AddWithValue("@MaterialArea", txtArea.Text);
					Command.Parameters.AddWithValue("@ReOrderPoint", txtReOrder.Text);
					Command.Parameters.AddWithValue("@MaxQuantity", txtMaxQuantity.Text);
					Command.Parameters.AddWithValue("@MaterialSubGroup", cmbSubGroup.SelectedValue);
					Command.ExecuteNonQuery();
				}
				// Deleting every unit row before reinserting replaces the set as a whole. A
				// wholesale unit cleared on the form is therefore removed from the table.
				using (SqlCommand Command = new SqlCommand("ExecuteSQL", clsMain.CN, trans)) {
					Command.CommandType = CommandType.StoredProcedure;
					Command.Parameters.AddWithValue("@strSQL", "DELETE FROM [Production].[RawMaterialUnits] where [MaterialID] = " + long.Parse(txtSerial.Text));
					Command.ExecuteNonQuery();

				}
				// The retail row always gets SortID 1, wholesale 1 gets 2 and wholesale 2 gets 3.
				// Unselected wholesale units write no row, so the sort IDs can have gaps.
				InsertMaterialUnit(trans, long.Parse(txtSerial.Text), cmbRetailUnit.SelectedValue, txtRetailQuantity.Text, txtRetailPrice.Text, 1);
				if (cmbWholesaleUnit_1.SelectedIndex != -1) {
                    InsertMaterialUnit(trans, long.Parse(txtSerial.Text), cmbWholesaleUnit_1.SelectedValue, txtWholesaleQuantity_1.Text, txtWholesalePrice_1.Text, 2);
                }
				if (cmbWholesaleUnit_2.SelectedIndex != -1) {
                    InsertMaterialUnit(trans, long.Parse(txtSerial.Text), cmbWholesaleUnit_2.SelectedValue, txtWholesaleQuantity_2.Text, txtWholesalePrice_2.Text, 3);
				}

				// Clear runs only after the commit. It releases the record and returns to lookup
				// mode; on failure the form stays in edit mode.
				trans.Commit();
				btnClear.PerformClick();
			} catch (SqlException exp) {
				if (trans != null)
					trans.Rollback();
				// 2627 and 2601 are SQL Server's duplicate key errors for a unique constraint and
				// a unique index. They get a friendly message; any other SQL error shows its
				// number and text.
				if (exp.Number == 2627) {
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
						MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					return;
				}
				if (exp.Number == 2601) {
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود مرحلة الإنتاج آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس مرحلة الإنتاج الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
						MessageBox.Show("Sorry, there is a record has the same Employmentancy Employment's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					clsFunctions.SetControlFocus(txtArabicName);
					return;
				}
				MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + exp.Number + "\n\r" + "Error source:  " + exp.Source + "\n\r" + "Error description:  " + exp.Message, "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception exp) {
				if (trans != null)
					trans.Rollback();
				MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + exp.Source + "\n\r" + "Error description:  " + exp.Message, "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Adds one unit row in the caller's transaction. The INSERT names no columns, so the
		/// table's column order must be material, unit, quantity, price, sort ID.
		/// </summary>
		private void InsertMaterialUnit(SqlTransaction trans, long materialID, object unitID, string quantity, string price, int sortID)
		{
			using (SqlCommand Command = new SqlCommand("INSERT INTO [Production].[RawMaterialUnits] VALUES (@MaterialID, @UnitID, @EquivalentQuantity, @UnitPrice, @SortID)", clsMain.CN, trans)) {
				Command.CommandType = CommandType.Text;
				Command.Parameters.AddWithValue("@MaterialID", materialID);
				// A null parameter value is not sent at all by SqlClient, so a missing unit is
				// turned into DBNull to send an explicit NULL.
				Command.Parameters.AddWithValue("@UnitID", unitID ?? DBNull.Value);
				Command.Parameters.AddWithValue("@EquivalentQuantity", quantity);
				Command.Parameters.AddWithValue("@UnitPrice", price);
				Command.Parameters.AddWithValue("@SortID", sortID);
				Command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// After confirmation this deletes the header through process type 2 and then the unit
		/// rows, in one transaction. The grid is refilled in every case, whether the delete
		/// succeeds, fails or is declined.
		/// </summary>
		private void btnDelete_Click(System.Object sender, System.EventArgs e)
		{
			if (txtSerial.Text.Trim() == "") {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... يُرجى كتابة كود الماده.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, you have to write material's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}
			SqlTransaction trans = null;
			try {
				DialogResult Response = DialogResult.Cancel;
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					Response = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					Response = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				}
				if (Response == System.Windows.Forms.DialogResult.Yes) {
					trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
					using (SqlCommand Command = new SqlCommand("[Production].[sp_RawMaterials]", clsMain.CN, trans)) {
						Command.CommandType = CommandType.StoredProcedure;
						Command.Parameters.AddWithValue("@ProsessType", 2);
						Command.Parameters.AddWithValue("@MaterialID", txtSerial.Text);
						Command.ExecuteNonQuery();
					}
					using (SqlCommand Command = new SqlCommand("ExecuteSQL", clsMain.CN, trans)) {
						Command.CommandType = CommandType.StoredProcedure;
						Command.Parameters.AddWithValue("@strSQL", "DELETE FROM [Production].[RawMaterialUnits] where [MaterialID] = " + long.Parse(this.txtSerial.Text));
						Command.ExecuteNonQuery();
					}

					trans.Commit();
				}
				// This runs even when the user answers No, so declining the delete still clears
				// the fields and returns the form to lookup mode.
				btnClear.PerformClick();
			} catch (SqlException exp) {
				// Connection is null once the transaction has been committed or already rolled
				// back on the server. The guard avoids a second rollback throwing inside the
				// catch.
				if (trans != null && trans.Connection != null)
					trans.Rollback();
				// 547 is SQL Server's constraint conflict error, raised here when other records
				// still refer to this material.
				if (exp.Number == 547) {
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
						MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
						MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return;
				} else {
					MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + exp.Number + "\n\r" + "Error source:  " + exp.Source + "\n\r" + "Error description:  " + exp.Message, "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} catch (Exception exp) {
				if (trans != null && trans.Connection != null)
					trans.Rollback();
				MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + exp.Source + "\n\r" + "Error description:  " + exp.Message, "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} finally {
				FillGrid();
			}
		}

		private void txtID_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Moves from lookup to edit mode. An empty ID stops here; otherwise ProtectRecord is asked
		/// for this form and ID, and ViewData loads the record only if it returns true.
		/// </summary>
		private void btnOkay_Click(System.Object sender, System.EventArgs e)
		{
			if (txtSerial.Text.Trim() == "") {
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic) {
					MessageBox.Show("عفواً ... يُرجى كتابة كود الماده.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					return;
				} else if (clsMain.SystemLanguage == clsMain.Langs.English) {
					MessageBox.Show("Sorry, you have to write Material's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			// A false result keeps the form in lookup mode with focus back on the ID box.
			if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false) {
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}
			ViewData();
			SendKeys.Send("+{TAB}");
			clsFunctions.SetControlFocus(txtArabicName);
		}

		private void btnExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Each time the ID box gets focus, its text is replaced by a newly generated ID for
		/// Production.RawMaterials. To open an existing record, the ID must be typed or picked
		/// through F1 after entering the box.
		/// </summary>
		private void txtID_Enter(System.Object sender, System.EventArgs e)
		{
			txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
		}

		/// <summary>
		/// The grid widths are percentages, so they are recomputed whenever the grid changes size.
		/// </summary>
		private void dgv_Resize(object sender, EventArgs e)
		{
			CustomizeGrid();
		}

		/// <summary>
		/// Enter in the ID box acts like the Okay button. F1 opens a modal search form that is
		/// given txtSerial, and searches the name column for the current language with MaterialID
		/// as the field it returns.
		/// </summary>
		private void txtSerial_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				btnOkay.PerformClick();
			} else if (e.KeyCode == Keys.F1) {
				frmSearch SearchForm = new frmSearch(txtSerial);
				SearchForm.TableName = TableName;
				SearchForm.SearchField = ((clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "MaterialArabicName" : "MaterialEnglishName");
				SearchForm.ReturnField = PKName;
				SearchForm.Text = "بحث المواد الخام";
				SearchForm.ShowDialog();
			}

		}

		/// <summary>
		/// Refills the sub group list with only the rows whose GroupID equals the selected group's
		/// value. ViewData also calls this by hand after it sets the group in code.
		/// </summary>
		private void cmbGroup_SelectionChangeCommitted(object sender, EventArgs e)
		{
			clsFunctions.FillComboBox(ref cmbSubGroup, "Inventory.ItemsSubGroups ", ((clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "SubGroupArabicName" : "SubGroupEnglishName"), "SubGroupID", " where GroupID = " + cmbGroup.SelectedValue);
		}
	}

}
