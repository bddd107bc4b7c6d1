/*
 * Static database helpers for the inventory and production screens: lookup tables for combo boxes,
 * single values read by ID, stock checks against a grid, item cost reads and writes, and
 * production-order status. Every query runs on the shared connection clsMain.CN. The overloads
 * that take a SqlTransaction attach it to their command so they can run inside a caller's open
 * transaction; with a null transaction they act like the plain overloads. Most lookups catch
 * exceptions, show a message box and return "" or 0, so callers get the same value for a missing
 * row as for a failed query. The two availability checks total grid quantities per item and
 * compare them with balances from GetItemBalance, naming shortfalls through GetItemName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace IxnoLio
{
    public static class clsMainLogic
    {

        //Main Lookup Funcations

        /// <summary>
        /// تحميل قائمه الأصناف
        /// </summary>
        /// <returns>DataTable نتائج الاستعلام</returns>
        public static DataTable FillItemsCombo()
        {
            // Loads every column of Inventory.Items ordered by ItemID. There is no try/catch here,
            // so a database error reaches the caller as an exception instead of a message box.
            using (DataTable DTBill = new DataTable())
            {
                // SqlDataAdapter.Fill opens clsMain.CN itself when it is closed and closes it
                // again afterwards, so the lookup-table methods do not need the connection open
                // beforehand.
                using (SqlDataAdapter SDA = new SqlDataAdapter("SELECT * FROM Inventory.Items  ORDER BY ItemID", clsMain.CN))
                {
                    SDA.Fill(DTBill);
                    SDA.Dispose();
                }
                return DTBill;
            }
        }

        /// <summary>
        /// تحميل قائمه الوحدات
        /// </summary>
        /// <param name="itemId">رقم الصنف</param>
        /// <returns>DataTable نتائج الاستعلام</returns>
        public static DataTable FillUnitsCombo(string itemId)
        {
            using (DataTable DTBill = new DataTable())
            {
                // Joins each item-unit row to its unit, so each result row has the item's
                // conversion factor (EquivalentQuantity), unit price and SortID next to the unit's
                // own columns. Ordering by SortID puts the SortID 1 row first when it exists;
                // GetRetailUnitID treats that row as the base unit.
                using (SqlDataAdapter SDA = new SqlDataAdapter("Select a.ItemID,a.EquivalentQuantity,a.UnitPrice,a.SortID,b.* " +
                                                           "from Inventory.ItemsUnit as a " +
                                                           "inner join Inventory.Units as b " +
                                                           "on a.UnitID=b.UnitID " +
                                                           "where a.ItemID=@ItemID ORDER BY SortID ", clsMain.CN))
                {
                    // itemId is trimmed before binding, so " 15 " is sent as "15". A null itemId
                    // throws here before any query runs, and with no catch block the exception
                    // reaches the caller.
                    SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemId.Trim());
                    SDA.Fill(DTBill);
                    SDA.Dispose();
                }
                return DTBill;
            }
        }

        /// <summary>
        /// تحميل قائمه الموردين
        /// </summary>
        /// <returns>DataTable نتائج الاستعلام</returns>
        public static DataTable FillSuppliersCombo()
        {
            using (DataTable DTBill = new DataTable())
            {
                // Same pattern as FillItemsCombo: every supplier column, ordered by SupplierID,
                // with no error handling.
                using (SqlDataAdapter SDA = new SqlDataAdapter("SELECT * FROM Inventory.Suppliers  ORDER BY SupplierID", clsMain.CN))
                {
                    SDA.Fill(DTBill);
                    SDA.Dispose();
                }
                return DTBill;
            }
        }

        //Get Funcations


        //Get Datat From DataBase

        /// <summary>
        /// إستخراج إسم الصنف
        /// </summary>
        /// <param name="itemID">المعرف المميز للصنف</param>
        /// <returns>string إسم الصنف</returns>
        public static string GetItemName(int itemID)
        {
            try
            {
                // Both name columns are fetched so that the language choice below can be made
                // without a second query.
                string str = "select a.ItemArabicName,a.ItemEnglishName from Inventory.Items as a where a.ItemID = @ItemID";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemID);
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    // Only the first returned row is read. Any language setting other than Arabic
                    // returns the English name.
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        return DT.Rows[0]["ItemArabicName"].ToString().Trim();
                    else
                        return DT.Rows[0]["ItemEnglishName"].ToString().Trim();
                }
                // An unknown ItemID returns an empty string, which is also what the catch block
                // returns, so the caller cannot tell a missing item from a failed query.
                return "";
            }
            catch (Exception ex)
            {
                // The error is shown to the user and then swallowed; nothing is rethrown.
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetItemName", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// إستخراج إسم الصنف
        /// </summary>
        /// <param name="itemID">المعرف المميز للصنف</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        /// <returns>string إسم الصنف</returns>
        public static string GetItemName(int itemID, System.Data.SqlClient.SqlTransaction trans)
        {
            try
            {
                string str = "select a.ItemArabicName,a.ItemEnglishName from Inventory.Items as a where a.ItemID = @ItemID";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemID);
                // When clsMain.CN has a pending local transaction, SqlClient throws if a command's
                // Transaction is not set. Code running inside such a transaction must therefore
                // use this overload rather than the one above.
                if (trans != null)
                {
                    SDA.SelectCommand.Transaction = trans;
                }
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        return DT.Rows[0]["ItemArabicName"].ToString().Trim();
                    else
                        return DT.Rows[0]["ItemEnglishName"].ToString().Trim();
                }
                return "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetItemName", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// إستخراج إسم الوحدة
        /// </summary>
        /// <param name="unitID">المعرف المميز للوحدة</param>
        /// <returns>string إسم الوحدة</returns>
        public static string GetUnitName(int unitID)
        {
            try
            {
                // Same language-dependent lookup as GetItemName, applied to Inventory.Units. It
                // has no transaction overload, so it cannot be called while the connection holds a
                // pending local transaction.
                string str = "select a.UnitArabicName,a.UnitEnglishName from  Inventory.Units as a where a.UnitID = @UnitID";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@UnitID", unitID);
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        return DT.Rows[0]["UnitArabicName"].ToString().Trim();
                    else
                        return DT.Rows[0]["UnitEnglishName"].ToString().Trim();
                }
                // An unknown UnitID, like an error, gives an empty string.
                return "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetUnitName", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// إستخراج القياسات القاعدية للصنف
        /// </summary>
        /// <param name="itemId">المعرف المميز للصنف</param>
        /// <param name="unitId">المعرف المميز للوحدة</param>
        /// <param name="unitQty">الكمية بالوحدة</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        /// <returns>float القياس القاعدي</returns>
        public static float GetRetailQty(int itemId, int unitId, float unitQty, SqlTransaction trans)
        {
            try
            {
                // Reads the ItemsUnit row for this item and unit pair. Its EquivalentQuantity is
                // the factor that converts a quantity in this unit into the base quantity.
                string str = "Select * from Inventory.ItemsUnit where ItemID = @ItemID And UnitID = @UnitID";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemId);
                SDA.SelectCommand.Parameters.AddWithValue("@UnitID", unitId);
                if (trans != null)
                {
                    // Setting the transaction lets this read take part in the caller's open
                    // transaction, for example while a document is being saved.
                    SDA.SelectCommand.Transaction = trans;
                }
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    // Worked example: a unit with EquivalentQuantity 12 and unitQty 3 returns 36.
                    // Only the first matching row is used.
                    return (clsMain.GetFloat(DT.Rows[0]["EquivalentQuantity"]) * unitQty);
                }
                // An item-unit pair with no row returns 0, the same as an error, so the caller
                // gets 0 base units in both cases.
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetRetailQty", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// حساب الصافي
        /// </summary>
        /// <param name="ActualPrice">سعر الفاتورة</param>
        /// <param name="DiscountValue">الخصم</param>
        /// <param name="MiscValue">المنصرف</param>
        /// <returns>float الصافي</returns>
        public static float GetNetValue(string ActualPrice, string DiscountValue, string MiscValue)
        {
            // An empty string means the field was left blank. A blank ActualPrice keeps the result
            // at 0 whatever the other two fields hold.
            float netValue = 0;
            if (ActualPrice != "")
            {
                netValue = clsMain.GetFloat(ActualPrice);
            }
            // Each later block overwrites netValue with a fuller formula, so the last block whose
            // fields are all filled decides the result.
            if (ActualPrice != "" && DiscountValue != "")
            {
                netValue = clsMain.GetFloat(ActualPrice) - clsMain.GetFloat(DiscountValue);
            }
            if (ActualPrice != "" && MiscValue != "")
            {
                netValue = clsMain.GetFloat(ActualPrice) + clsMain.GetFloat(MiscValue);
            }
            if (ActualPrice != "" && DiscountValue != "" && MiscValue != "")
            {
                // Worked example: "100", "10", "5" pass all four blocks and end at 100 - 10 + 5 =
                // 95. With MiscValue blank, the second block's 90 stands. With DiscountValue
                // blank, the third block's 105 stands.
                netValue = clsMain.GetFloat(ActualPrice) - clsMain.GetFloat(DiscountValue) + clsMain.GetFloat(MiscValue);
            }

            return netValue;
        }

        /// <summary>
        /// إستخراج إسم العميل
        /// </summary>
        /// <param name="CustID">المعرف المميز للعميل</param>
        /// <returns>string إسم العميل</returns>
        public static string GetCustomerName(int CustID)
        {
            try
            {
                // Customer names come from Inventory.Customers in the same Arabic-or-English
                // pattern. There is no transaction overload.
                string str = "select CustomerArabicName,CustomerEnglishName From Inventory.Customers where CustomerID = @CustomerID";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@CustomerID", CustID);
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        return DT.Rows[0]["CustomerArabicName"].ToString().Trim();
                    else
                        return DT.Rows[0]["CustomerEnglishName"].ToString().Trim();
                }
                // An unknown customer returns "", the same as a failed query.
                return "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetCustomerName", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// إستخراج إسم المورد
        /// </summary>
        /// <param name="supplierID">المعرف المميز للمورد</param>
        /// <returns>string إسم المورد</returns>
        public static string GetSupplierName(int supplierID)
        {
            try
            {
                // Supplier name lookup, same pattern. An unknown SupplierID returns an empty
                // string.
                string str = "select SupplierArabicName, SupplierEnglishName from  Inventory.Suppliers where SupplierID = @SupplierID";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@SupplierID", supplierID);
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        return DT.Rows[0]["SupplierArabicName"].ToString().Trim();
                    else
                        return DT.Rows[0]["SupplierEnglishName"].ToString().Trim();
                }
                return "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetSupplierName", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// إستخراج إسم المخزن
        /// </summary>
        /// <param name="storeID">المعرف المميز للمخزن</param>
        /// <returns>string إسم المخزن</returns>
        public static string GetStoreName(int storeID)
        {
            try
            {
                // Store name lookup, same pattern. An unknown StoreID returns an empty string.
                string str = "select StoreArabicName, StoreEnglishName from  Inventory.Stores where StoreID = @StoreID";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@StoreID", storeID);
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        return DT.Rows[0]["StoreArabicName"].ToString().Trim();
                    else
                        return DT.Rows[0]["StoreEnglishName"].ToString().Trim();
                }
                return "";
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetStoreName", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// إستخراج رصيد الصنف
        /// </summary>
        /// <param name="itemID">المعرف المميز للصنف</param>
        /// <param name="storeID">المعرف المميز للمخزن</param>
        /// <returns>float كمية الصنف</returns>
        public static float GetItemBalance(int itemID, int storeID)
        {
            try
            {
                // The filter also accepts rows whose StoreID is 0, so a balance row stored under
                // store 0 matches whatever storeID is passed. When several rows match, only the
                // first row returned is read, and the query sets no order.
                string str = "Select Balance From Inventory.ItemBalance Where ItemID = @ItemID And (StoreID = @StoreID Or StoreID = '0')";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemID);
                SDA.SelectCommand.Parameters.AddWithValue("@StoreID", storeID);
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    return clsMain.GetFloat(DT.Rows[0]["Balance"]);
                }
                // No matching balance row returns 0. The availability checks treat that as no
                // stock, so any positive request fails.
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetItemBalance", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// إستخراج رصيد الصنف
        /// </summary>
        /// <param name="itemID">المعرف المميز للصنف</param>
        /// <param name="storeID">المعرف المميز للمخزن</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        /// <returns>float رصيد الصنف</returns>
        public static float GetItemBalance(int itemID, int storeID, SqlTransaction trans)
        {
            try
            {
                // Same query as the overload above. The only difference is that the command can
                // join the caller's transaction, which the availability checks rely on.
                string str = "Select Balance From Inventory.ItemBalance Where ItemID = @ItemID And (StoreID = @StoreID Or StoreID = '0')";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemID);
                SDA.SelectCommand.Parameters.AddWithValue("@StoreID", storeID);
                if (trans != null)
                {
                    SDA.SelectCommand.Transaction = trans;
                }
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    return clsMain.GetFloat(DT.Rows[0]["Balance"]);
                }
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetItemBalance", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// إستخراج معرف الوحدة القياس القاعدءية
        /// </summary>
        /// <param name="itemID">المعرف المميز للصنف</param>
        /// <returns>int المعرف المميز للوحدة القياس القاعدءية</returns>
        public static int GetRetailUnitID(int itemID)
        {
            try
            {
                // The base unit is the item-unit row with SortID 1. The literal '1' is compared
                // with SortID by SQL Server's implicit conversion.
                string str = "Select UnitID From Inventory.ItemsUnit Where ItemID = @ItemID And SortID = '1'";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemID);
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    return clsMain.GetInteger(DT.Rows[0]["UnitID"]);
                }
                // An item with no SortID 1 row returns 0, as does a failed query. Callers that use
                // the result as a UnitID get 0 in both cases.
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetRetailUnitID", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// إستخراج معرف الوحدة القياس القاعدءية
        /// </summary>
        /// <param name="itemID">المعرف المميز للصنف</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        /// <returns>int المعرف المميز للوحدة القياس القاعدءية</returns>
        public static int GetRetailUnitID(int itemID, SqlTransaction trans)
        {
            try
            {
                string str = "Select UnitID From Inventory.ItemsUnit Where ItemID = @ItemID And SortID = '1'";
                SqlDataAdapter SDA = new SqlDataAdapter(str, clsMain.CN);
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", itemID);
                if (trans != null)
                {
                    // This overload can run inside the caller's pending transaction; otherwise it
                    // is identical to the one above.
                    SDA.SelectCommand.Transaction = trans;
                }
                DataTable DT = new DataTable();
                SDA.Fill(DT);

                if (DT.Rows.Count > 0)
                {
                    return clsMain.GetInteger(DT.Rows[0]["UnitID"]);
                }
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetRetailUnitID", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }



        /// <summary>
        /// التحقق من توافر الكميات
        /// </summary>
        /// <param name="itemIndex">فهرس الصنف</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        /// <param name="Store">المخزن</param>
        /// <param name="QuantityIndex">فهرس الكمية بالوحدة </param>
        /// <param name="dgv">اجمالي الجدول</param>
        /// <returns>true or false</returns>
        public static bool ItemQuantityAvailability(UltraGridView dgv, ComboBox Store, SqlTransaction trans,int itemIndex, int QuantityIndex)
        {
            // str holds "item name,balance" for a shortfall; null means none was found. The
            // message below splits it on commas.
            string str = null;
            // dic maps ItemID to the total quantity requested across all grid rows. An item
            // entered on several lines is therefore checked once against its combined quantity.
            Dictionary<int, float> dic = new Dictionary<int, float>();

            // Row 0 is added directly, since the dictionary is still empty then. Later rows either
            // add to an existing total or start a new one. Example: rows (5, 2), (7, 1), (5, 3)
            // leave {5: 5, 7: 1}. Quantities are used as read from QuantityIndex, with no unit
            // conversion before they are compared with the balance.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (i > 0)
                {
                    if (dic.ContainsKey(clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value)))
                    {
                        dic[clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value)] = dic[clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value)] +
                                                                                       clsMain.GetFloat(dgv.Rows[i].Cells[QuantityIndex].Value);
                    }
                    else
                    {
                        dic.Add(clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value), clsMain.GetFloat(dgv.Rows[i].Cells[QuantityIndex].Value));
                    }
                }
                else
                {
                    dic.Add(clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value), clsMain.GetFloat(dgv.Rows[i].Cells[QuantityIndex].Value));
                }
            }

            // An empty grid leaves dic empty, and the method returns false with no message.
            if (dic.Count > 0)
            {
                foreach (KeyValuePair<int, float> dicRow in dic)
                {
                    // Every item is checked in the store chosen in the Store combo box, and each
                    // balance read shares the caller's transaction.
                    float BalQty = GetItemBalance(dicRow.Key, clsMain.GetInteger(Store.SelectedValue), trans);
                    if (BalQty < dicRow.Value)
                    {
                        // str is overwritten on each shortfall. When several items fall short, the
                        // message names only the last one in dictionary enumeration order.
                        str = GetItemName(dicRow.Key, trans);
                        str = str + "," + BalQty.ToString().Trim();
                    }
                }

                if (str != null)
                {
                    // After the split, index 0 is the item name and index 1 the balance. The
                    // Arabic text uses right-to-left reading options.
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("  عفواً... كميه الصنف  (" + str.Split(',')[0].ToString() + ") المضاف بمخزن  (" + Store.Text + ")  لا تسمح بصرف الكميه المطلوبة -الكميه الحاليه من الصنف  = (" + str.Split(',')[1].ToString() + ")", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return false;
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry ... the Quantity of Item (" + str.Split(',')[0].ToString() + ")  In Store (" + Store.Text + ") don't enough  And the Available Quantity = (" + str.Split(',')[1].ToString() + ")  ", "Unlogical Value .", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // A language setting that is neither Arabic nor English still returns false,
                    // but shows no message.
                    return false;
                }
                // Reached only when every item's balance covers its total requested quantity.
                return true;
            }
            return false;
        }

        /// <summary>
        /// التحقق من توافر المكونات
        /// </summary>
        /// <param name="itemIndex">فهرس الصنف</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        /// <param name="Store">المخزن</param>
        /// <param name="QuantityIndex">فهرس الكمية بالوحدة </param>
        /// <param name="dgv">اجمالي الجدول</param>
        /// <returns>true or false</returns>
        public static bool ItemMaterialsAvailability(UltraGridView dgv, ComboBox Store, SqlTransaction trans, int itemIndex, int QuantityIndex)
        {
            // For a shortfall, str holds "material name,balance,product name", in that order.
            string str = null;
            Dictionary<int, float> dic = new Dictionary<int, float>();

            // Totals the requested quantity per product exactly as ItemQuantityAvailability does.
            // Here the totals are products whose materials are checked, not stock items checked
            // directly.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (i > 0)
                {
                    if (dic.ContainsKey(clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value)))
                    {
                        dic[clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value)] = dic[clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value)] +
                                                                                       clsMain.GetFloat(dgv.Rows[i].Cells[QuantityIndex].Value);
                    }
                    else
                    {
                        dic.Add(clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value), clsMain.GetFloat(dgv.Rows[i].Cells[QuantityIndex].Value));
                    }
                }
                else
                {
                    dic.Add(clsMain.GetInteger(dgv.Rows[i].Cells[itemIndex].Value), clsMain.GetFloat(dgv.Rows[i].Cells[QuantityIndex].Value));
                }
            }

            if (dic.Count > 0)
            {
                try
                {
                    if (dic.Count > 0)
                    {
                        // materialDemand keeps a running total of required quantity per material
                        // across all products. Two products that use the same material are
                        // therefore checked against their combined need.
                        Dictionary<int, float> materialDemand = new Dictionary<int, float>();
                        foreach (KeyValuePair<int, float> dicRow in dic)
                        {
                            // Lists one product's materials. TotalQuantity is the material's
                            // quantity per product times the ItemsUnit conversion factor of the
                            // unit the material is listed in. The left join leaves TotalQuantity
                            // null when no ItemsUnit row matches that material and unit.
                            string strQuery =
                                 "select IM .ItemsID ,IM .MaterialID,IM .UnitID ,IM .EquivalentQuantity,IM .SortID,(IM .EquivalentQuantity *IU.EquivalentQuantity) as TotalQuantity " +
                                  " from Inventory.ItemsMaterials as IM" +
                                  " Left Outer join Inventory .ItemsUnit  as IU on IM .UnitID =IU .UnitID and IM.MaterialID =IU .ItemID" +
                                  " where ItemsID =@ItemsID";

                            SqlDataAdapter SDA = new SqlDataAdapter(strQuery, clsMain.CN);
                            SDA.SelectCommand.Parameters.AddWithValue("@ItemsID", dicRow.Key);
                            if (trans != null)
                            {
                                SDA.SelectCommand.Transaction = trans;
                            }
                            DataTable DT = new DataTable();
                            SDA.Fill(DT);

                            // A product with no material rows makes the whole method return false
                            // at once, with no message, even if earlier products passed.
                            if (DT.Rows.Count > 0)
                            {
                                for (int i = 0; i < DT.Rows.Count; i++)
                                {
                                    int materialID = clsMain.GetInteger(DT.Rows[i]["MaterialID"]);
                                    float BalQty = GetItemBalance(materialID, clsMain.GetInteger(Store.SelectedValue), trans);
                                    // Worked example: 4 of a product that needs 0.5 of a material
                                    // listed in a unit with factor 2 gives needQty = 4 × (0.5 × 2)
                                    // = 4.
                                    float needQty = dicRow.Value * clsMain.GetFloat(DT.Rows[i]["TotalQuantity"]);
                                    materialDemand[materialID] = (materialDemand.ContainsKey(materialID) ? materialDemand[materialID] : 0) + needQty;
                                    // The balance is compared with the running demand, not with
                                    // needQty alone. Example: products A and B each need 4 of
                                    // material 9, and its balance is 6. A passes (4 ≤ 6), but B
                                    // fails (8 > 6), so B is named.
                                    if (BalQty < materialDemand[materialID])
                                    {
                                        // Later shortfalls overwrite str, so the message names
                                        // only the last one found.
                                        str = GetItemName(materialID, trans);
                                        str = str + "," + BalQty.ToString().Trim() + "," + GetItemName(dicRow.Key, trans);
                                    }
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                    if (str != null)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            // The split order is index 2 for the product, 0 for the material and 1
                            // for the material's balance in the selected store.
                            MessageBox.Show("  عفواً... كميه الصنف  (" + str.Split(',')[2].ToString() + ") لا تسمح وذلك لان صنف  (" + str.Split(',')[0].ToString() +
                                            ") المكون لذلك الصنف و المضاف بمخزن  (" + Store.Text + ")  لا تسمح بصرف الكميه المطلوبة -الكميه الحاليه من الصنف  = (" +
                                            str.Split(',')[1].ToString() + ")", "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            return false;
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry ... the Quantity of Item (" + str.Split(',')[2].ToString() + ") Not Available In Store (" + Store.Text +
                                            ") because the Item (" + str.Split(',')[0].ToString() + ") Not available   " +
                                            " And the Available Quantity = (" + str.Split(',')[1].ToString() + ")  "
                                            , "Unlogical Value .", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        // Neither Arabic nor English: still false, with no message.
                        return false;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Any error while reading materials or balances is shown and counts as not
                    // available.
                    MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetItemBalance", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
             // An empty grid returns false without querying anything.
             return false;
        }

      

        /// <summary>
        /// تحميل تكلفة الصنف
        /// </summary>
        ///<param name="itemID">المعرف المميز للصنف</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        /// <returns>float تكلفة الصنف</returns>
        public static float GetItemCost(int itemID, SqlTransaction trans)
        {

            try
            {
                string str = "select a.ItemCost from Inventory.Items as a where a.ItemID = @ItemID";
                // ExecuteScalar, unlike SqlDataAdapter.Fill, does not open the connection, so
                // clsMain.CN must already be open when this runs. It returns the first column of
                // the first row, or null when no item matches.
                SqlCommand Cmd = new SqlCommand(str, clsMain.CN);
                Cmd.Parameters.AddWithValue("@ItemID", itemID);
                if (trans != null)
                {
                    Cmd.Transaction = trans;
                }
                return clsMain.GetFloat(Cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.GetItemCost", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// تعديل تكلفة الأصناف
        /// </summary>
        ///<param name="itemID">المعرف المميز للصنف</param>
        ///<param name="itemCost">تكلفة الصنف</param>
        /// <param name="trans">transaction الكائن المرجعي</param>
        public static int SetItemCost(int itemID, float itemCost, SqlTransaction trans)
        {

            try
            {
                // Overwrites the stored cost with the given value. Pass the caller's transaction
                // so the update commits or rolls back together with the rest of the document.
                string str = "Update Inventory.Items Set ItemCost = @ItemCost Where ItemID = @ItemID";
                SqlCommand Cmd = new SqlCommand(str, clsMain.CN);
                Cmd.Parameters.AddWithValue("@ItemCost", itemCost);
                Cmd.Parameters.AddWithValue("@ItemID", itemID);
                if (trans != null)
                {
                    Cmd.Transaction = trans;
                }
                // Returns the number of rows updated. 0 means no item matched or the command
                // failed; after a failure a message has already been shown.
                return Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("حدث خطأ أثناء تحميل البيانات" + "\r\n" + ex.Message + "\r\n Source: clsMainLogic.SetItemCost", "Diamond ERP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>
        /// تحميل تفاصيل امر الانتاج
        /// </summary>
        /// <param name="orderID">المعرف المميز للامر الانتاج</param>
        /// <returns>DataTable نتائج الاستعلام</returns>
        public static DataTable GetOrderDetails(int orderID)
        {
            using (DataTable dt = new DataTable())
            {
                // Returns the order number, customer, delegate and end date of one order. An
                // unknown orderID gives a table with those columns and no rows. There is no error
                // handling, so failures propagate.
                using (SqlDataAdapter adapter = new SqlDataAdapter("Select [OrderNumber],[CustomerID],[DelegatedManID],[EndedIn] " +
                                                                   " from Production.ProductionOrders where OrderID=@OrderID ORDER BY OrderID ", clsMain.CN))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@OrderID", orderID);
                    adapter.Fill(dt);
                    adapter.Dispose();
                }
                return dt;
            }
        }

        /// <summary>
        /// هل الامر منتهى
        /// </summary>
        /// <param name="orderID">المعرف المميز للامر الانتاج</param>
        /// <returns>true or false</returns>
        public static bool OrderIsEnd(int orderID)
        {
            // This command takes no transaction and has no catch block. clsMain.CN must be open
            // and hold no pending local transaction, and any error reaches the caller.
            SqlCommand cmd = new SqlCommand("Select [IsEnd]" +
                                                               " from Production.ProductionOrders where OrderID=@OrderID ORDER BY OrderID ", clsMain.CN);
            cmd.Parameters.AddWithValue("@OrderID", orderID);
            object ob = cmd.ExecuteScalar();
            // A missing order gives null, and a NULL IsEnd gives DBNull, whose ToString is empty.
            // Both are reported as not ended.
            if (ob == null || ob.ToString().Trim() == "")
            {
                return false;
            }
            // Otherwise the value is unboxed straight to bool, which matches a SQL bit column read
            // by SqlClient.
            bool result = (bool)ob;
            return result;
        }

        /// <summary>
        /// تحميل تاريخ انتهاء تنفيذ الأمر
        /// </summary>
        /// <param name="orderID">المعرف المميز للامر الانتاج</param>
        /// <returns>string تاريخ انتهاء تنفيذ الأمر</returns>
        public static string OrderEndedIn(int orderID)
        {
            SqlCommand cmd = new SqlCommand("Select [EndedIn]" +
                                                               " from Production.ProductionOrders where OrderID=@OrderID ORDER BY OrderID ", clsMain.CN);
            cmd.Parameters.AddWithValue("@OrderID", orderID);
            object ob = cmd.ExecuteScalar();
            // A missing order or a NULL EndedIn returns null, not an empty string, so callers must
            // check for null.
            if (ob == null || ob.ToString().Trim()=="")
            {
                return null;
            }
            // The value is formatted with DateTime.ToString(), so the text follows the running
            // thread's current culture and includes the time part.
            DateTime result = (DateTime)ob;
            return result.ToString();
        }
    }
}
