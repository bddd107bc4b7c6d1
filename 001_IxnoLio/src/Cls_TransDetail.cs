/*
 * Represents one detail line of an inventory transaction and moves it to and from SQL Server
 * through the stored procedure [Inventory].[sp_TransDetail], passing a @ProsessType code that
 * selects the operation: 1 in Save, 2 in DeleteRecord, 3 in LoadTable, 4 in Find and 5 in
 * DeleteAll. Every command runs on the shared connection clsMain.CN, and only Save and DeleteAll
 * can attach a caller's transaction. Find loads all matching lines into oDetailTable, and each
 * later Retrieve call copies the next row into the properties. NewSerial queries the table
 * directly for the next free line number. Database failures come back as false rather than as
 * exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace IxnoLio
{
    internal class Cls_TransDetail
    {
        private int sTransType;
        private int sStoreID;
        private int sTransID;
        private int sSerial;
        private int sItemID;
        private int sUnitID;
        private float sUnitQty;
        private float sQty;
        private float sUnitPrice;
        private float sDiscountPercent;
        private float sDiscountValue;
        private float sTotalVal;
        /// <summary>
        /// Cursor into oDetailTable used by Retrieve. It starts at 0 for each new instance, and
        /// only Retrieve changes it, by moving it forward.
        /// </summary>
        private int RowIndex;
        private string sQuery;
        private object oHeadObject;
        /// <summary>
        /// LoadTable assigns a new DataTable to this field on every call, before filling it.
        /// </summary>
        private DataTable oHeadTable;
        private SqlDataReader oHeadReader;
        /// <summary>
        /// Find fills this table and Retrieve reads from it. It stays null until Find has run, so
        /// Find must come before Retrieve.
        /// </summary>
        private DataTable oDetailTable;
        private string sCondition;

        public int TransType
        {
            get => this.sTransType;
            set
            {
                // The ToString of an int is never empty, so TryParse parses the same digits back
                // and stores value unchanged. The int properties below all follow this pattern.
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out this.sTransType);
                else
                    this.sTransType = 0;
            }
        }

        public int StoreID
        {
            get => this.sStoreID;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out this.sStoreID);
                else
                    this.sStoreID = 0;
            }
        }

        public int TransID
        {
            get => this.sTransID;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out this.sTransID);
                else
                    this.sTransID = 0;
            }
        }

        public int Serial
        {
            get => this.sSerial;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out this.sSerial);
                else
                    this.sSerial = 0;
            }
        }

        public int ItemID
        {
            get => this.sItemID;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out this.sItemID);
                else
                    this.sItemID = 0;
            }
        }

        public int UnitID
        {
            get => this.sUnitID;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out this.sUnitID);
                else
                    this.sUnitID = 0;
            }
        }

        public float UnitQty
        {
            get => this.sUnitQty;
            set
            {
                // The float properties store their value through a ToString and TryParse round
                // trip, and both steps use the current culture.
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out this.sUnitQty);
                else
                    this.sUnitQty = 0.0f;
            }
        }

        public float Qty
        {
            get => this.sQty;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out this.sQty);
                else
                    this.sQty = 0.0f;
            }
        }

        public float UnitPrice
        {
            get => this.sUnitPrice;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out this.sUnitPrice);
                else
                    this.sUnitPrice = 0.0f;
            }
        }

        public float DiscountPercent
        {
            get => this.sDiscountPercent;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out this.sDiscountPercent);
                else
                    this.sDiscountPercent = 0.0f;
            }
        }

        public float DiscountValue
        {
            get => this.sDiscountValue;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out this.sDiscountValue);
                else
                    this.sDiscountValue = 0.0f;
            }
        }

        public float TotalVal
        {
            get => this.sTotalVal;
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out this.sTotalVal);
                else
                    this.sTotalVal = 0.0f;
            }
        }

        /// <summary>
        /// Most fields are reset through their setters. Serial is not assigned here and keeps its
        /// default of 0, and sUnitQty is written directly.
        /// </summary>
        public Cls_TransDetail()
        {
            this.TransType = 0;
            this.StoreID = 0;
            this.TransID = 0;
            this.ItemID = 0;
            this.UnitID = 0;
            this.sUnitQty = 0.0f;
            this.Qty = 0.0f;
            this.UnitPrice = 0.0f;
            this.DiscountPercent = 0.0f;
            this.DiscountValue = 0.0f;
            this.TotalVal = 0.0f;
        }

        public string NewSerial()
        {
            // The next line number is one more than the highest Serial under the same TransType,
            // StoreID and TransID. For example, existing serials 1, 2 and 5 give 6. Because the
            // aggregate has no GROUP BY, it returns one row even when no lines exist, and IsNull
            // then makes the first serial 1.
            this.sQuery = "Select (IsNull(max([Serial]), 0)  + 1) As [Serial] from [Inventory].[TransDetail] where [TransType] = @TransType And [StoreID] = @StoreID And [TransID]= @TransID";
            this.oHeadObject = new object();
            ulong num1 = 0;
            using (SqlCommand sqlCommand = new SqlCommand(this.sQuery, clsMain.CN))
            {
                // Keys are sent as trimmed strings and left for SQL Server to convert to the
                // column types.
                sqlCommand.Parameters.AddWithValue("@TransType", (object)this.TransType.ToString().Trim());
                sqlCommand.Parameters.AddWithValue("@StoreID", (object)this.StoreID.ToString().Trim());
                sqlCommand.Parameters.AddWithValue("@TransID", (object)this.TransID.ToString().Trim());
                // Without multiple active result sets, a connection allows only one open reader at
                // a time. Closing and disposing this reader frees clsMain.CN for the next command.
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                try
                {
                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Read();
                        // The single aggregate value is parsed as an unsigned number. It stays 0
                        // only if no row was read.
                        num1 = ulong.Parse(sqlDataReader[0].ToString());
                    }
                    sqlDataReader.Close();
                }
                finally
                {
                    if (sqlDataReader != null)
                        sqlDataReader.Dispose();
                }
                sqlCommand.Dispose();
            }
            return num1.ToString();
        }

        public bool LoadTable()
        {
            try
            {
                // Loads by TransID alone, using code 3, without TransType or StoreID. If a local
                // transaction is pending on clsMain.CN, executing a command that has no
                // Transaction set throws, and that ends here as false.
                using (SqlCommand selectCommand = new SqlCommand("[Inventory].[sp_TransDetail]", clsMain.CN))
                {
                    selectCommand.CommandType = CommandType.StoredProcedure;
                    selectCommand.Parameters.AddWithValue("@ProsessType", (object)3);
                    selectCommand.Parameters.AddWithValue("@TransID", (object)this.TransID.ToString().Trim());
                    new SqlDataAdapter()
                    {
                        SelectCommand = selectCommand
                    }.Fill(this.oHeadTable = new DataTable());
                    return true;
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks return false and discard the exception details.
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses code 4 with the three key parts and no Serial, and buffers every matching row for
        /// Retrieve.
        /// </summary>
        public bool Find()
        {
            try
            {
                using (SqlCommand sqlCommand = new SqlCommand("[Inventory].[sp_TransDetail]", clsMain.CN))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@ProsessType", (object)4);
                    sqlCommand.Parameters.AddWithValue("@TransID", (object)this.TransID.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@TransType", (object)this.TransType.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@StoreID", (object)this.StoreID.ToString().Trim());
                    // The table is replaced before the query runs. After a failed or empty search,
                    // Retrieve therefore sees zero rows and returns false at once.
                    this.oDetailTable = new DataTable();
                    new SqlDataAdapter();
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    try
                    {
                        // With no matching rows this returns false, and the finally block still
                        // disposes the reader. oDetailTable stays empty in that case.
                        if (!sqlDataReader.HasRows)
                            return false;
                        // DataTable.Load reads the whole result set from the reader into the
                        // table.
                        this.oDetailTable.Load((IDataReader)sqlDataReader);
                        sqlDataReader.Close();
                        sqlDataReader.Dispose();
                        return true;
                    }
                    finally
                    {
                        if (sqlDataReader != null)
                            sqlDataReader.Dispose();
                    }
                }
            }
            catch (SqlException ex)
            {
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every property with code 1. When trans is given, clsMain.CN must be the
        /// connection that owns it, or executing the command throws. A null trans runs the command
        /// without a transaction.
        /// </summary>
        public bool Save(SqlTransaction trans)
        {
            try
            {
                using (SqlCommand sqlCommand = new SqlCommand("[Inventory].[sp_TransDetail]", clsMain.CN))
                {
                    if (trans != null)
                        sqlCommand.Transaction = trans;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@ProsessType", (object)1);
                    sqlCommand.Parameters.AddWithValue("@TransType", (object)this.TransType.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@StoreID", (object)this.StoreID.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@TransID", (object)this.TransID.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@Serial", (object)this.Serial.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@ItemID", (object)this.ItemID.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@UnitID", (object)this.UnitID.ToString().Trim());
                    // Floats are sent as strings produced with the current culture, so SQL Server
                    // receives whatever decimal separator that culture uses.
                    sqlCommand.Parameters.AddWithValue("@UnitQty", (object)this.UnitQty.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@Qty", (object)this.Qty.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@UnitPrice", (object)this.UnitPrice.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@DiscountPercent", (object)this.DiscountPercent.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@DiscountVal", (object)this.DiscountValue.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@TotalVal", (object)this.TotalVal.ToString().Trim());
                    sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();
                    return true;
                }
            }
            catch (SqlException ex)
            {
                // SQL Server reports a duplicate key as 2627 for a unique or primary key
                // constraint and as 2601 for a unique index. Every other SqlException also falls
                // through to the final return false.
                if (ex.Number == 2627)
                    return false;
                if (ex.Number == 2601)
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Identifies one line by all four key parts, Serial included, using code 2. It takes no
        /// transaction argument, so it runs outside any transaction the caller holds.
        /// </summary>
        public bool DeleteRecord()
        {
            try
            {
                using (SqlCommand sqlCommand = new SqlCommand("[Inventory].[sp_TransDetail]", clsMain.CN))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@ProsessType", (object)2);
                    sqlCommand.Parameters.AddWithValue("@TransType", (object)this.TransType.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@StoreID", (object)this.StoreID.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@TransID", (object)this.TransID.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@Serial", (object)this.Serial.ToString().Trim());
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks the rows that Find buffered, one per call, and returns false once the rows are
        /// used up. For example, with 3 rows, calls one to three copy rows 0, 1 and 2 and leave
        /// RowIndex at 3, and the fourth call returns false. Values pass through clsMain.GetInteger
        /// or clsMain.GetFloat and then through the property setters.
        /// </summary>
        public bool Retrieve()
        {
            if (this.oDetailTable.Rows.Count <= this.RowIndex)
                return false;
            this.TransType = clsMain.GetInteger(this.oDetailTable.Rows[this.RowIndex]["TransType"].ToString().Trim());
            this.StoreID = clsMain.GetInteger(this.oDetailTable.Rows[this.RowIndex]["StoreID"].ToString().Trim());
            this.TransID = clsMain.GetInteger(this.oDetailTable.Rows[this.RowIndex]["TransID"].ToString().Trim());
            this.Serial = clsMain.GetInteger(this.oDetailTable.Rows[this.RowIndex]["Serial"].ToString().Trim());
            this.ItemID = clsMain.GetInteger(this.oDetailTable.Rows[this.RowIndex]["ItemID"].ToString().Trim());
            this.UnitID = clsMain.GetInteger(this.oDetailTable.Rows[this.RowIndex]["UnitID"].ToString().Trim());
            this.UnitQty = clsMain.GetFloat(this.oDetailTable.Rows[this.RowIndex]["UnitQty"].ToString().Trim());
            this.Qty = clsMain.GetFloat(this.oDetailTable.Rows[this.RowIndex]["Qty"].ToString().Trim());
            this.UnitPrice = clsMain.GetFloat(this.oDetailTable.Rows[this.RowIndex]["UnitPrice"].ToString().Trim());
            this.DiscountPercent = clsMain.GetFloat(this.oDetailTable.Rows[this.RowIndex]["DiscountPercent"].ToString().Trim());
            // The result column is named DiscountVal, matching the @DiscountVal parameter in Save,
            // and it feeds the DiscountValue property.
            this.DiscountValue = clsMain.GetFloat(this.oDetailTable.Rows[this.RowIndex]["DiscountVal"].ToString().Trim());
            this.TotalVal = clsMain.GetFloat(this.oDetailTable.Rows[this.RowIndex]["TotalVal"].ToString().Trim());
            // The cursor moves only after every field has been copied. If reading a column throws,
            // RowIndex is not advanced.
            ++this.RowIndex;
            return true;
        }

        /// <summary>
        /// Sends code 5 with TransType, StoreID and TransID but no Serial, so it addresses a whole
        /// transaction rather than a single line. Like Save, it can run inside the caller's
        /// transaction.
        /// </summary>
        public bool DeleteAll(SqlTransaction trans)
        {
            try
            {
                using (SqlCommand sqlCommand = new SqlCommand("[Inventory].[sp_TransDetail]", clsMain.CN))
                {
                    if (trans != null)
                        sqlCommand.Transaction = trans;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@ProsessType", (object)5);
                    sqlCommand.Parameters.AddWithValue("@TransType", (object)this.TransType.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@StoreID", (object)this.StoreID.ToString().Trim());
                    sqlCommand.Parameters.AddWithValue("@TransID", (object)this.TransID.ToString().Trim());
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a transaction that does not match clsMain.CN, is reported
                // only as false.
                return false;
            }
        }
    }
}
