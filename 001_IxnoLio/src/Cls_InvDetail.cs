/*
 * Maps one row of the Inventory.InvDetail table (one line of an inventory document, keyed by
 * store, document number and serial) and moves it to and from SQL Server over the shared
 * connection clsMain.CN. Save, DeleteRecord and DeleteAll send the current property values to the
 * stored procedure [Inventory].[sp_InvDetail], whose @ProsessType picks the action. NewSerial
 * queries the table directly for the next free serial. LoadTable or Find fill the private table
 * oDetailTable, and each Retrieve call then copies one row into the properties and advances
 * RowIndex. The usual order is therefore load first, then call Retrieve until it returns false.
 * Exceptions from the procedure calls are caught and reported only as a false result.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace IxnoLio
{
    class Cls_InvDetail
    {
        int sStoreID;
        public int StoreID
        {
            get { return sStoreID; }
            // An int's string form is never empty and always parses back to the same int, so this
            // setter in effect stores value as given. DocNo, Serial, ItemID and UnitID repeat the
            // same pattern.
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out sStoreID);
                else
                    sStoreID = 0;
            }
        }

        int sDocNo;
        public int DocNo
        {
            get { return sDocNo; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out sDocNo);
                else
                    sDocNo = 0;
            }
        }

        int sSerial;
        public int Serial
        {
            get { return sSerial; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out sSerial);
                else
                    sSerial = 0;
            }
        }

        int sItemID;
        public int ItemID
        {
            get { return sItemID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out sItemID);
                else
                    sItemID = 0;
            }
        }

        int sUnitID;
        public int UnitID
        {
            get { return sUnitID; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    int.TryParse(value.ToString(), out sUnitID);
                else
                    sUnitID = 0;
            }
        }

        float sUnitQty;
        public float UnitQty
        {
            get { return sUnitQty; }
            // The float setters use the same round trip through the current culture's text form;
            // float.TryParse writes 0 into the field whenever it fails to parse.
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out sUnitQty);
                else
                    sUnitQty = 0;
            }
        }

        float sQty;
        public float Qty
        {
            get { return sQty; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out sQty);
                else
                    sQty = 0;
            }
        }

        float sBalanceQty;
        public float BalanceQty
        {
            get { return sBalanceQty; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out sBalanceQty);
                else
                    sBalanceQty = 0;
            }
        }

        float sDifference;
        public float Difference
        {
            get { return sDifference; }
            set
            {
                if (value.ToString().Trim() != string.Empty)
                    float.TryParse(value.ToString(), out sDifference);
                else
                    sDifference = 0;
            }
        }

        /// <summary>
        /// Position of the next oDetailTable row that Retrieve will copy. It starts at 0 and only
        /// Retrieve changes it, by adding one, so a second LoadTable or Find on the same instance
        /// resumes at the old position.
        /// </summary>
        int RowIndex;

        
        #region Instructors


        /// <summary>
        /// Zeroes the fields through their setters, except UnitQty, which is written straight to
        /// its field; Serial and RowIndex keep the int default of 0.
        /// </summary>
        public Cls_InvDetail()
        {
            this.StoreID = 0;
            this.DocNo = 0;
            this.ItemID = 0;
            this.UnitID = 0;
            this.sUnitQty = 0;
            this.Qty = 0;
            this.BalanceQty = 0;
            this.Difference = 0;
        }


        /// <summary>
        /// sQuery holds NewSerial's SQL text; oDetailTable is the table that LoadTable and Find
        /// replace and that Retrieve reads.
        /// </summary>
        private string sQuery = null;
        private object oHeadObject = null;
        private DataTable oHeadTable = null;
        private SqlDataReader oHeadReader = null;
        private DataTable oDetailTable = null;

        #endregion

        #region New Serial
        /// <summary>
        /// Returns, as text, one more than the highest Serial stored for the current StoreID and
        /// DocNo; for example, existing serials 1, 2 and 5 give "6". IsNull turns the max over no
        /// rows into 0, so a document with no lines gives "1". An aggregate always yields one row,
        /// so the HasRows branch runs whenever the query succeeds. The command sets no Transaction,
        /// so ExecuteReader throws if clsMain.CN has a pending local transaction, and this method
        /// does not catch it.
        /// </summary>
        public string NewSerial()
        {
            sQuery = "Select (IsNull(max([Serial]), 0)  + 1) As [Serial] " +
                      "from [Inventory].[InvDetail] where [StoreID] = @StoreID And [DocNo]= @DocNo";
            oHeadObject = new object();
            ulong intMax = 0;
            
            using (SqlCommand oHeadCommand = new SqlCommand(sQuery, clsMain.CN))
            {
                // StoreID and DocNo go in as strings, so AddWithValue types them as nvarchar and
                // SQL Server converts them for the comparison; the other commands pass their
                // numbers the same way.
                oHeadCommand.Parameters.AddWithValue("@StoreID", StoreID.ToString());
                oHeadCommand.Parameters.AddWithValue("@DocNo", DocNo.ToString());
                using (SqlDataReader oHeadReader = oHeadCommand.ExecuteReader())
                {
                    if (oHeadReader.HasRows)
                    {
                        oHeadReader.Read();
                        intMax = ulong.Parse(oHeadReader[0].ToString());
                    }
                    oHeadReader.Close();
                    oHeadReader.Dispose();
                }
                oHeadCommand.Dispose();
            }            
            return intMax.ToString();
        }
        #endregion

        #region Retrieve
        string sCondition = "";

        #endregion

        #region Load Table
        /// <summary>
        /// Returns true even when the document has no lines, because success only means Fill
        /// completed; any exception gives false.
        /// </summary>
        public bool LoadTable()
        {
            try
            {
                using (SqlCommand oDetailCommand = new SqlCommand("[Inventory].[sp_InvDetail]", clsMain.CN))
                {
                    oDetailCommand.CommandType = CommandType.StoredProcedure;
                    // Mode 3 lists the lines of a document by DocNo only, with no store filter.
                    // The result goes into oDetailTable, the table Retrieve walks.
                    oDetailCommand.Parameters.AddWithValue("@ProsessType", 3);
                    oDetailCommand.Parameters.AddWithValue("@DocNo", DocNo.ToString().Trim());
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = oDetailCommand;
                    oDetailTable = new DataTable();
                    da.Fill(oDetailTable);
                    return true;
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
        #endregion

        #region Find

        /// <summary>
        /// Loads the lines of one document in one store (procedure mode 4, filtered by both DocNo
        /// and StoreID) into a new oDetailTable. It returns false both when the query finds no rows
        /// and when an exception is raised, so a false result does not tell the two apart.
        /// </summary>
        public bool Find()
        {
            try
            {
                using (SqlCommand oDetailCommand = new SqlCommand("[Inventory].[sp_InvDetail]", clsMain.CN))
                {
                    oDetailCommand.CommandType = CommandType.StoredProcedure;
                    oDetailCommand.Parameters.AddWithValue("@ProsessType", 4);
                    oDetailCommand.Parameters.AddWithValue("@DocNo", DocNo.ToString());
                    oDetailCommand.Parameters.AddWithValue("@StoreID", StoreID.ToString());
                    oDetailTable = new DataTable();
                    SqlDataAdapter da = new SqlDataAdapter();
                    using (var dr = oDetailCommand.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            // DataTable.Load consumes the reader and builds the columns from its
                            // schema, so the rows are ready for Retrieve.
                            oDetailTable.Load(dr);
                            dr.Close();
                            dr.Dispose();
                            return true;
                        }
                        else
                            return false;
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
        #endregion


        #region Save
        /// <summary>
        /// Sends the current property values to the procedure as mode 1. When trans is given the
        /// command joins it, which SqlClient requires whenever clsMain.CN already has a pending
        /// local transaction. Returns true once ExecuteNonQuery finishes without an exception.
        /// </summary>
        public bool Save(SqlTransaction trans)
        {
            try
            {
                using (SqlCommand oHeadCommand = new SqlCommand("[Inventory].[sp_InvDetail]", clsMain.CN))
                {
                    if (trans != null)
                        oHeadCommand.Transaction = trans;
                    oHeadCommand.CommandType = CommandType.StoredProcedure;
                    oHeadCommand.Parameters.AddWithValue("@ProsessType", 1);
                    oHeadCommand.Parameters.AddWithValue("@StoreID", this.StoreID.ToString().Trim());
                    oHeadCommand.Parameters.AddWithValue("@DocNo", this.DocNo.ToString().Trim());
                    oHeadCommand.Parameters.AddWithValue("@Serial", this.Serial.ToString().Trim());
                    oHeadCommand.Parameters.AddWithValue("@ItemID", this.ItemID.ToString().Trim());
                    oHeadCommand.Parameters.AddWithValue("@UnitID", this.UnitID.ToString().Trim());
                    // Floats are formatted with the invariant culture so the decimal separator is
                    // always a dot; for example, 2.5 is sent as "2.5" even where the current
                    // culture would write "2,5".
                    oHeadCommand.Parameters.AddWithValue("@UnitQty", this.UnitQty.ToString(CultureInfo.InvariantCulture).Trim());
                    oHeadCommand.Parameters.AddWithValue("@Qty", this.Qty.ToString(CultureInfo.InvariantCulture).Trim());
                    oHeadCommand.Parameters.AddWithValue("@BalanceQty", this.BalanceQty.ToString(CultureInfo.InvariantCulture).Trim());
                    oHeadCommand.Parameters.AddWithValue("@Difference", this.Difference.ToString(CultureInfo.InvariantCulture).Trim());
                    oHeadCommand.ExecuteNonQuery();
                    oHeadCommand.Dispose();
                    return true;
                }

            }
            catch (SqlException ex)
            {
                // 2627 and 2601 are SQL Server's duplicate-key errors for a unique constraint and
                // a unique index. Like every other error they end in false, so the caller only
                // learns that the save failed.
                if (ex.Number == 2627)
                    return false;
                else if (ex.Number == 2601)
                    return false;
                else
                    return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region DeleteRecord

        /// <summary>
        /// Removes the single line identified by StoreID, DocNo and Serial (mode 2). The command
        /// gets no Transaction, so if clsMain.CN has a pending local transaction SqlClient rejects
        /// it and the method returns false.
        /// </summary>
        public bool DeleteRecord()
        {
            try
            {
                using (SqlCommand oDetailCommand = new SqlCommand("[Inventory].[sp_InvDetail]", clsMain.CN))
                {
                    oDetailCommand.CommandType = CommandType.StoredProcedure;
                    oDetailCommand.Parameters.AddWithValue("@ProsessType", 2);
                    oDetailCommand.Parameters.AddWithValue("@StoreID", this.StoreID.ToString().Trim());
                    oDetailCommand.Parameters.AddWithValue("@DocNo", this.DocNo.ToString().Trim());
                    oDetailCommand.Parameters.AddWithValue("@Serial", this.Serial.ToString().Trim());
                    oDetailCommand.ExecuteNonQuery();
                    return true;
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
        #endregion

        #region Retrieve

        /// <summary>
        /// Copies the row at RowIndex into the properties through clsMain.GetInteger and
        /// clsMain.GetFloat, then moves RowIndex on, returning false once the rows are used up;
        /// with three rows, the calls return true, true, true, then false. LoadTable or Find must
        /// run first, since oDetailTable is null until one of them assigns it.
        /// </summary>
        public bool Retrieve()
        {
            if (oDetailTable.Rows.Count > RowIndex)
            {
                this.StoreID = clsMain.GetInteger(oDetailTable.Rows[RowIndex]["StoreID"].ToString().Trim());
                this.DocNo = clsMain.GetInteger(oDetailTable.Rows[RowIndex]["DocNo"].ToString().Trim());
                this.Serial = clsMain.GetInteger(oDetailTable.Rows[RowIndex]["Serial"].ToString().Trim());
                this.ItemID = clsMain.GetInteger(oDetailTable.Rows[RowIndex]["ItemID"].ToString().Trim());
                this.UnitID = clsMain.GetInteger(oDetailTable.Rows[RowIndex]["UnitID"].ToString().Trim());
                this.UnitQty = clsMain.GetFloat(oDetailTable.Rows[RowIndex]["UnitQty"].ToString().Trim());
                this.Qty = clsMain.GetFloat(oDetailTable.Rows[RowIndex]["Qty"].ToString().Trim());
                this.BalanceQty = clsMain.GetFloat(oDetailTable.Rows[RowIndex]["BalanceQty"].ToString().Trim());
                this.Difference = clsMain.GetFloat(oDetailTable.Rows[RowIndex]["Difference"].ToString().Trim());                
                RowIndex++;
                return true;
            }
            else
                return false;
        }
        #endregion

        #region DeleteAll

        /// <summary>
        /// Deletes every line of the document for the current StoreID and DocNo (mode 5), joining
        /// trans when it is given so it can share a transaction with Save calls. Any exception, SQL
        /// or otherwise, gives false.
        /// </summary>
        public bool DeleteAll(SqlTransaction trans)
        {
            try
            {
                using (SqlCommand ODetailCommand = new
                    SqlCommand("[Inventory].[sp_InvDetail]", clsMain.CN))
                {
                    if (trans != null)
                        ODetailCommand.Transaction = trans;
                    ODetailCommand.CommandType = CommandType.StoredProcedure;
                    ODetailCommand.Parameters.AddWithValue("@ProsessType", 5);
                    ODetailCommand.Parameters.AddWithValue("@StoreID", this.StoreID.ToString().Trim());
                    ODetailCommand.Parameters.AddWithValue("@DocNo", this.DocNo.ToString().Trim());
                    ODetailCommand.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
    }
}
