/*
 * Holds one inventory transaction header in memory and moves it to and from the database through
 * the shared connection clsMain.CN. Most methods call the stored procedure
 * [Inventory].[sp_TransHead] with an @ProsessType code that picks the action: 1 saves, 2 deletes,
 * 3 loads a table, 4 finds and 5 finds from production. NewSerial instead queries
 * [Inventory].[TransHead] directly for the next TransID of the current TransType and StoreID. A
 * header is identified by the triple TransType, StoreID and TransID, so callers set those
 * properties before Find, FindFromProduction, Save or DeleteRecord. Save, DeleteRecord and
 * NewSerial accept an optional SqlTransaction so the header can be written together with other
 * work on the same connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace IxnoLio
{
    /// <summary>
    /// Each public property mirrors one column of a header row, and Find and FindFromProduction
    /// copy a result row into them. The constructor fills every property with a neutral default, so
    /// a new instance can be numbered and saved without every field being set first.
    /// </summary>
    internal class Cls_TransHead
    {
        #region Class Properties
        /// <summary>
        /// Backing field for TransType, the first part of the TransType, StoreID and TransID key
        /// used by Find, FindFromProduction, Save, DeleteRecord and NewSerial.
        /// </summary>
        private int sTransType;
        public int TransType
        {
            get { return this.sTransType; }
            set
            {
                // An int always formats to a non-empty string, so this branch is the one taken and
                // TryParse reads the same number back into the field; for example, setting 4
                // stores 4. The other int properties below follow the same pattern.
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sTransType);
                }
                else
                {
                    this.sTransType = 0;
                }
            }
        }

        /// <summary>
        /// NewSerial numbers transactions separately for each TransType and StoreID pair, so the
        /// same TransID can appear under different stores.
        /// </summary>
        private int sStoreID;
        public int StoreID
        {
            get { return this.sStoreID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sStoreID);
                }
                else
                {
                    this.sStoreID = 0;
                }
            }
        }

        /// <summary>
        /// Serial of the header within its TransType and StoreID pair; LoadTable filters on this
        /// value alone.
        /// </summary>
        private int sTransID;
        public int TransID
        {
            get { return this.sTransID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sTransID);
                }
                else
                {
                    this.sTransID = 0;
                }
            }
        }

        /// <summary>
        /// Kept as text. The constructor fills it with today's short date in the current culture,
        /// and Save turns it back into a DateTime with DateTime.Parse, so it must stay in a form
        /// that culture can parse.
        /// </summary>
        private string sTransDate;
        public string TransDate
        {
            get { return this.sTransDate; }
            set
            {
                // Blank or whitespace-only input is stored as string.Empty, so "   " becomes "";
                // any other text is kept exactly as given, surrounding spaces included. The other
                // string properties behave the same way.
                if (value.ToString().Trim() != string.Empty)
                {
                    this.sTransDate = value;
                }
                else
                {
                    this.sTransDate = string.Empty;
                }
            }
        }

        /// <summary>
        /// Sent to the procedure as plain text without parsing, unlike TransDate.
        /// </summary>
        private string sTransHijriDate;
        public string TransHijriDate
        {
            get { return this.sTransHijriDate; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    this.sTransHijriDate = value;
                }
                else
                {
                    this.sTransHijriDate = string.Empty;
                }
            }
        }

        private int sCustomerID;
        public int CustomerID
        {
            get { return this.sCustomerID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sCustomerID);
                }
                else
                {
                    this.sCustomerID = 0;
                }
            }
        }

        private int sSupplierID;
        public int SupplierID
        {
            get { return this.sSupplierID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sSupplierID);
                }
                else
                {
                    this.sSupplierID = 0;
                }
            }
        }

        private string nDealerName;
        public string DealerName
        {
            get { return this.nDealerName; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    this.nDealerName = value;
                }
                else
                {
                    this.nDealerName = string.Empty;
                }
            }
        }

        /// <summary>
        /// Stored as float and sent by Save as its ToString() text, so the procedure receives the
        /// current-culture formatting of this number.
        /// </summary>
        private float sTransTotal;
        public float TransTotal
        {
            get { return this.sTransTotal; }
            set
            {
                // As with the int properties, a float always formats to non-empty text, so
                // TryParse reparses that text into the field.
                if (value.ToString().Trim() != string.Empty)
                {
                    float.TryParse(value.ToString(), out sTransTotal);
                }
                else
                {
                    this.sTransTotal = 0;
                }
            }
        }

        private float sDiscountPercent;
        public float DiscountPercent
        {
            get { return this.sDiscountPercent; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    float.TryParse(value.ToString(), out sDiscountPercent);
                }
                else
                {
                    this.sDiscountPercent = 0;
                }
            }
        }

        private float sDiscountValue;
        public float DiscountValue
        {
            get { return this.sDiscountValue; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    float.TryParse(value.ToString(), out sDiscountValue);
                }
                else
                {
                    this.sDiscountValue = 0;
                }
            }
        }

        private float sMiscValue;
        public float MiscValue
        {
            get { return this.sMiscValue; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    float.TryParse(value.ToString(), out sMiscValue);
                }
                else
                {
                    this.sMiscValue = 0;
                }
            }
        }

        private float sTransNet;
        public float TransNet
        {
            get { return this.sTransNet; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    float.TryParse(value.ToString(), out sTransNet);
                }
                else
                {
                    this.sTransNet = 0;
                }
            }
        }

        private string sNotes;
        public string Notes
        {
            get { return this.sNotes; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    this.sNotes = value;
                }
                else
                {
                    this.sNotes = string.Empty;
                }
            }
        }

        private bool sIsPost;
        public bool IsPost
        {
            get { return this.sIsPost; }
            set
            {
                // bool.ToString() yields "True" or "False" and is never blank, so the value is
                // stored as given.
                if (value.ToString().Trim() != string.Empty)
                {
                    this.sIsPost = value;
                }
                else
                {
                    this.sIsPost = false;
                }
            }
        }

        private int sIssueStoreID;
        public int IssueStoreID
        {
            get { return this.sIssueStoreID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sIssueStoreID);
                }
                else
                {
                    this.sIssueStoreID = 0;
                }
            }
        }

        private int sUserID;
        public int UserID
        {
            get { return this.sUserID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sUserID);
                }
                else
                {
                    this.sUserID = 0;
                }
            }
        }

        private string sEmployeeName;
        public string EmployeeName
        {
            get { return this.sEmployeeName; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    this.sEmployeeName = value;
                }
                else
                {
                    this.sEmployeeName = string.Empty;
                }
            }
        }

        private int sOrderID;
        public int OrderID
        {
            get { return this.sOrderID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                {
                    Int32.TryParse(value.ToString(), out sOrderID);
                }
                else
                {
                    this.sOrderID = 0;
                }
            }
        }
        #endregion

        #region Class Fields
        /// <summary>
        /// Holds the SQL text built by NewSerial; it is overwritten on each call.
        /// </summary>
        private string sQuery;
        private object oHeadObject;
        /// <summary>
        /// Receives the rows loaded by LoadTable; each call replaces it with a new DataTable.
        /// </summary>
        private DataTable oHeadTable;
        private SqlDataReader oHeadReader;
        private string sCondition;
        #endregion

        #region Some Functions
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Cls_TransHead()
        {
            // Each default goes through the property setters, so the defaults follow the same
            // normalisation as later assignments.
            this.TransType = 0;
            this.StoreID = 0;
            this.TransID = 0;
            // Today's date as short-date text in the current culture, which DateTime.Parse in Save
            // can read back under that same culture.
            this.TransDate = DateTime.Now.ToShortDateString();
            // Computed by clsMain.ConvertToHijri2 from a separate DateTime.Now reading. Save sends
            // it as stored, without checking it against TransDate.
            this.TransHijriDate = clsMain.ConvertToHijri2(DateTime.Now);
            this.CustomerID = 0;
            this.SupplierID = 0;
            this.DealerName = string.Empty;
            this.TransTotal = 0;
            this.DiscountPercent = 0;
            this.DiscountValue = 0;
            this.MiscValue = 0;
            this.TransNet = 0;
            this.Notes = string.Empty;
            this.IsPost = false;
            this.IssueStoreID = 0;
            this.UserID = 0;
            this.EmployeeName = string.Empty;
            this.OrderID = 0;
        }

        /// <summary>
        /// Get New Serial For Store
        /// </summary>
        /// <param name="trans"></param>
        /// <returns></returns>
        public string NewSerial(SqlTransaction trans)
        {
            // Takes the largest TransID for this TransType and StoreID and adds one, and IsNull
            // turns the empty case into 0. A pair with no headers therefore gets 1, and if
            // TransIDs 3 and 7 exist for type 1 and store 2, the result is 8. The integers are
            // written as quoted literals, so SQL Server converts them for the comparison.
            sQuery = string.Format("Select (IsNull(max([TransID]), 0)  + 1) As [Serial] from [Inventory].[TransHead] where [TransType] = '{0}' And [StoreID] = '{1}'",
                   this.TransType.ToString().Trim(), this.StoreID.ToString().Trim());
            oHeadObject = new object();
            // Stays 0 only when the reader reports no rows. An aggregate without GROUP BY returns
            // one row even when nothing matches, so the query itself yields at least 1.
            ulong Serial = 0;

            using (SqlCommand Comm = new SqlCommand(sQuery, clsMain.CN))
            {
                // SqlClient requires a command on a connection with a pending local transaction to
                // be enlisted in it, so any transaction passed in is attached; with null the query
                // runs outside a transaction.
                if (trans != null)
                {
                    Comm.Transaction = trans;
                }

                using (SqlDataReader Reader = Comm.ExecuteReader())
                {
                    if (Reader.HasRows)
                    {
                        Reader.Read();
                        // Only the single column of the first row is read, parsed as ulong from
                        // its text, and handed to the caller as a string.
                        Serial = ulong.Parse(Reader[0].ToString());
                    }
                    Reader.Close();
                    Reader.Dispose();
                }
                Comm.Dispose();
            }
            return Serial.ToString();
        }

        /// <summary>
        /// Load Transaction Heads Table
        /// </summary>
        /// <returns></returns>
        public bool LoadTable()
        {
            // Runs procedure action 3 and fills oHeadTable. Any exception, SQL or otherwise,
            // returns false; if Fill throws, oHeadTable already refers to the new table with
            // whatever rows arrived.
            try
            {
                using (SqlCommand oComm = new SqlCommand("[Inventory].[sp_TransHead]", clsMain.CN))
                {
                    oComm.CommandType = CommandType.StoredProcedure;

                    oComm.Parameters.AddWithValue("@ProsessType", 3);
                    // Only TransID is passed, so the rows returned do not depend on the TransType
                    // or StoreID set on this object.
                    oComm.Parameters.AddWithValue("@TransID", this.TransID.ToString().Trim());

                    // The adapter opens clsMain.CN for the fill if it is closed and closes it
                    // again afterwards; an already open connection is left open.
                    SqlDataAdapter oAdapter = new SqlDataAdapter();
                    oAdapter.SelectCommand = oComm;

                    oHeadTable = new DataTable();
                    oAdapter.Fill(oHeadTable);
                    return true;
                }
            }
            catch (SqlException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Find Transaction Head
        /// </summary>
        /// <returns></returns>
        public bool Find()
        {
            // Action 4 looks up one header by TransID, TransType and StoreID. On a hit, every
            // non-null column overwrites its property and the method returns true. When no row
            // comes back, the properties keep their current values and it returns false.
            try
            {
                using (SqlCommand Comm = new SqlCommand("[Inventory].[sp_TransHead]", clsMain.CN))
                {
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.AddWithValue("@ProsessType", 4);
                    Comm.Parameters.AddWithValue("@TransID", this.TransID.ToString().Trim());
                    Comm.Parameters.AddWithValue("@TransType", this.TransType.ToString().Trim());
                    Comm.Parameters.AddWithValue("@StoreID", this.StoreID.ToString().Trim());

                    using (SqlDataReader oReader = Comm.ExecuteReader())
                    {
                        if (oReader.HasRows)
                        {
                            // Only the first row is read; any further rows are ignored.
                            oReader.Read();

                            // IsDBNull checks each column by position while the value is read by
                            // name, so the result must list these 19 columns in this order, from
                            // TransType at 0 to OrderID at 18. In a reordered result, each check
                            // would test one column and read another.
                            if (!oReader.IsDBNull(0)) { this.TransType = clsMain.GetInteger(oReader["TransType"].ToString().Trim()); }
                            if (!oReader.IsDBNull(1)) { this.StoreID = clsMain.GetInteger(oReader["StoreID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(2)) { this.TransID = clsMain.GetInteger(oReader["TransID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(3)) { this.TransDate = oReader["TransDate"].ToString().Trim(); }
                            if (!oReader.IsDBNull(4)) { this.TransHijriDate = oReader["TransHijriDate"].ToString().Trim(); }
                            if (!oReader.IsDBNull(5)) { this.CustomerID = clsMain.GetInteger(oReader["CustomerID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(6)) { this.SupplierID = clsMain.GetInteger(oReader["SupplierID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(7)) { this.DealerName = oReader["DealerName"].ToString().Trim(); }
                            if (!oReader.IsDBNull(8)) { this.TransTotal = clsMain.GetFloat(oReader["TransTotal"].ToString().Trim()); }
                            if (!oReader.IsDBNull(9)) { this.DiscountPercent = clsMain.GetFloat(oReader["DiscountPercent"].ToString().Trim()); }
                            if (!oReader.IsDBNull(10)) { this.DiscountValue = clsMain.GetFloat(oReader["DiscountVal"].ToString().Trim()); }
                            if (!oReader.IsDBNull(11)) { this.MiscValue = clsMain.GetFloat(oReader["MiscValue"].ToString().Trim()); }
                            if (!oReader.IsDBNull(12)) { this.TransNet = clsMain.GetFloat(oReader["TransNet"].ToString().Trim()); }
                            if (!oReader.IsDBNull(13)) { this.Notes = oReader["Notes"].ToString().Trim(); }
                            // The column's text is converted through clsMain.GetBoolean before it
                            // reaches the setter.
                            if (!oReader.IsDBNull(14)) { this.IsPost = clsMain.GetBoolean(oReader["IsPost"].ToString().Trim()); }
                            if (!oReader.IsDBNull(15)) { this.IssueStoreID = clsMain.GetInteger(oReader["IssueStoreID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(16)) { this.UserID = clsMain.GetInteger(oReader["UserID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(17)) { this.EmployeeName = oReader["EmployeeName"].ToString().Trim(); }
                            if (!oReader.IsDBNull(18)) { this.OrderID = clsMain.GetInteger(oReader["OrderID"].ToString().Trim()); }

                            // Closing here releases the reader on the shared connection before
                            // returning true; the enclosing using block also disposes it on the
                            // false path.
                            oReader.Close();
                            oReader.Dispose();

                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (SqlException)
            {
                // SQL and other exceptions are handled alike, and the caller gets false with no
                // detail.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Save Transaction Head
        /// </summary>
        /// <param name="trans"></param>
        /// <returns></returns>
        public bool Save(SqlTransaction trans)
        {
            // Action 1 sends the fields to the procedure. Numeric values go as trimmed strings
            // from ToString(), and SQL Server converts them to the procedure's parameter types.
            try
            {
                using (SqlCommand Comm = new SqlCommand("[Inventory].[sp_TransHead]", clsMain.CN))
                {
                    if (trans != null)
                    {
                        // The command must be enlisted when the connection has a pending local
                        // transaction, so the header is written inside the caller's transaction.
                        Comm.Transaction = trans;
                    }
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.AddWithValue("@ProsessType", 1);
                    Comm.Parameters.AddWithValue("@TransType", this.TransType.ToString().Trim());
                    Comm.Parameters.AddWithValue("@StoreID", this.StoreID.ToString().Trim());
                    Comm.Parameters.AddWithValue("@TransID", this.TransID.ToString().Trim());
                    // DateTime.Parse reads TransDate under the current culture. An empty or
                    // unparsable TransDate throws FormatException, and the general catch turns it
                    // into false before anything runs.
                    Comm.Parameters.AddWithValue("@TransDate", DateTime.Parse(this.TransDate));
                    Comm.Parameters.AddWithValue("@TransHijriDate", this.TransHijriDate);
                    Comm.Parameters.AddWithValue("@CustomerID", this.CustomerID.ToString().Trim());
                    Comm.Parameters.AddWithValue("@SupplierID", this.SupplierID.ToString().Trim());
                    Comm.Parameters.AddWithValue("@DealerName", this.DealerName);
                    Comm.Parameters.AddWithValue("@TransTotal", this.TransTotal.ToString().Trim());
                    Comm.Parameters.AddWithValue("@DiscountPercent", this.DiscountPercent.ToString().Trim());
                    Comm.Parameters.AddWithValue("@DiscountVal", this.DiscountValue.ToString().Trim());
                    Comm.Parameters.AddWithValue("@MiscValue", this.MiscValue.ToString().Trim());
                    Comm.Parameters.AddWithValue("@TransNet", this.TransNet.ToString().Trim());
                    Comm.Parameters.AddWithValue("@Notes", this.Notes);
                    Comm.Parameters.AddWithValue("@IssueStoreID", this.IssueStoreID.ToString().Trim());
                    Comm.Parameters.AddWithValue("@UserID", this.UserID.ToString().Trim());
                    // EmployeeName is trimmed here, while DealerName and Notes go as stored.
                    Comm.Parameters.AddWithValue("@EmployeeName", this.EmployeeName.Trim());
                    Comm.Parameters.AddWithValue("@OrderID", this.OrderID.ToString().Trim());

                    // The affected-row count is ignored, so true means only that the command did
                    // not throw.
                    Comm.ExecuteNonQuery();
                    Comm.Dispose();
                    return true;
                }
            }
            catch (SqlException ex)
            {
                // 2627 (unique or primary key constraint violation) and 2601 (duplicate key in a
                // unique index) are SQL Server's duplicate-key errors. Every branch returns false,
                // so the caller sees the same result for duplicates and for any other SQL error.
                if (ex.Number == 2627)
                {
                    return false;
                }
                else if (ex.Number == 2601)
                {
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Delete Selected Transaction Head
        /// </summary>
        /// <param name="trans"></param>
        /// <returns></returns>
        public bool DeleteRecord(SqlTransaction trans)
        {
            // Action 2 removes the header identified by TransType, StoreID and TransID and joins
            // the given transaction like Save. It returns true whenever the command runs without
            // throwing, even if no row matched.
            try
            {
                using (SqlCommand Comm = new SqlCommand("[Inventory].[sp_TransHead]", clsMain.CN))
                {
                    if (trans != null)
                    {
                        Comm.Transaction = trans;
                    }
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.AddWithValue("@ProsessType", 2);
                    Comm.Parameters.AddWithValue("@TransType", this.TransType.ToString().Trim());
                    Comm.Parameters.AddWithValue("@StoreID", this.StoreID.ToString().Trim());
                    Comm.Parameters.AddWithValue("@TransID", this.TransID.ToString().Trim());

                    Comm.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Find Transaction Head From Production
        /// </summary>
        /// <returns></returns>
        public bool FindFromProduction()
        {
            // Uses the same key and column mapping as Find, but runs procedure action 5. The
            // positional null checks make the same column-order demand on this result set.
            try
            {
                using (SqlCommand Comm = new SqlCommand("[Inventory].[sp_TransHead]", clsMain.CN))
                {
                    Comm.CommandType = CommandType.StoredProcedure;

                    Comm.Parameters.AddWithValue("@ProsessType", 5);
                    Comm.Parameters.AddWithValue("@TransID", this.TransID.ToString().Trim());
                    Comm.Parameters.AddWithValue("@TransType", this.TransType.ToString().Trim());
                    Comm.Parameters.AddWithValue("@StoreID", this.StoreID.ToString().Trim());

                    using (SqlDataReader oReader = Comm.ExecuteReader())
                    {
                        if (oReader.HasRows)
                        {
                            oReader.Read();

                            // The 19 columns are expected at positions 0 to 18 in the same order
                            // as in Find, with DiscountVal feeding DiscountValue.
                            if (!oReader.IsDBNull(0)) { this.TransType = clsMain.GetInteger(oReader["TransType"].ToString().Trim()); }
                            if (!oReader.IsDBNull(1)) { this.StoreID = clsMain.GetInteger(oReader["StoreID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(2)) { this.TransID = clsMain.GetInteger(oReader["TransID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(3)) { this.TransDate = oReader["TransDate"].ToString().Trim(); }
                            if (!oReader.IsDBNull(4)) { this.TransHijriDate = oReader["TransHijriDate"].ToString().Trim(); }
                            if (!oReader.IsDBNull(5)) { this.CustomerID = clsMain.GetInteger(oReader["CustomerID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(6)) { this.SupplierID = clsMain.GetInteger(oReader["SupplierID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(7)) { this.DealerName = oReader["DealerName"].ToString().Trim(); }
                            if (!oReader.IsDBNull(8)) { this.TransTotal = clsMain.GetFloat(oReader["TransTotal"].ToString().Trim()); }
                            if (!oReader.IsDBNull(9)) { this.DiscountPercent = clsMain.GetFloat(oReader["DiscountPercent"].ToString().Trim()); }
                            if (!oReader.IsDBNull(10)) { this.DiscountValue = clsMain.GetFloat(oReader["DiscountVal"].ToString().Trim()); }
                            if (!oReader.IsDBNull(11)) { this.MiscValue = clsMain.GetFloat(oReader["MiscValue"].ToString().Trim()); }
                            if (!oReader.IsDBNull(12)) { this.TransNet = clsMain.GetFloat(oReader["TransNet"].ToString().Trim()); }
                            if (!oReader.IsDBNull(13)) { this.Notes = oReader["Notes"].ToString().Trim(); }
                            if (!oReader.IsDBNull(14)) { this.IsPost = clsMain.GetBoolean(oReader["IsPost"].ToString().Trim()); }
                            if (!oReader.IsDBNull(15)) { this.IssueStoreID = clsMain.GetInteger(oReader["IssueStoreID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(16)) { this.UserID = clsMain.GetInteger(oReader["UserID"].ToString().Trim()); }
                            if (!oReader.IsDBNull(17)) { this.EmployeeName = oReader["EmployeeName"].ToString().Trim(); }
                            if (!oReader.IsDBNull(18)) { this.OrderID = clsMain.GetInteger(oReader["OrderID"].ToString().Trim()); }

                            oReader.Close();
                            oReader.Dispose();

                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (SqlException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
