/*
 * Reads and writes one inventory document header, keyed by store and document number, through the
 * shared connection `clsMain.CN`. Callers set `StoreID` and `DocNo`, or ask `NewSerial` for the
 * next number, and then call `Find`, `Save` or `DeleteRecord`. Each of those passes a
 * `@ProsessType` code to the stored procedure `[Inventory].[sp_InvHead]`: 1 saves, 2 deletes, 3
 * loads a table and 4 finds one row. Database and other errors are caught and reported only as a
 * `false` return. `Save` and `DeleteRecord` can join a caller's `SqlTransaction`, so a header can
 * be written together with other records.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
namespace IxnoLio
{
    class Cls_InvHead
    {
        /// <summary>
        /// Each property wraps a private field. `Find` overwrites these fields from the database,
        /// and `Save` sends them all as stored-procedure parameters.
        /// </summary>
        public int StoreID { get { return nStoreID; } set { nStoreID = value; } }
        private int nStoreID;
        public int DocNo { get { return nDocNo; } set { nDocNo = value; } }
        private int nDocNo;
        public DateTime Date { get { return dtDate; } set { dtDate = value; } }
        private DateTime dtDate;
        public string HijriDate { get { return sHijriDate; } set { sHijriDate = value; } }
        private string sHijriDate;
        public bool Settlement { get { return bSettlement; } set { bSettlement = value; } }
        private bool bSettlement;
        public int AdditionTransID { get { return nAdditionTransID; } set { nAdditionTransID = value; } }
        private int nAdditionTransID;
        public int IssueTransID { get { return nIssueTransID; } set { nIssueTransID = value; } }
        private int nIssueTransID;
        public string Notes { get { return sNotes; } set { sNotes = value; } }
        private string sNotes;
        public int UserID { get { return nUserID; } set { nUserID = value; } }
        private int nUserID;
        private string sQuery;
        private Object oHeadObject;
        private DataTable oHeadTable;
        private SqlDataReader oHeadReader;
        private string sCondition;



        /// <summary>
        /// Sets neutral defaults. A new object has `StoreID` and `DocNo` of 0, so the caller must
        /// set both before calling `NewSerial`, `Find`, `Save` or `DeleteRecord`.
        /// </summary>
        public Cls_InvHead()
        {
            StoreID = 0;
            DocNo = 0;
            Date = DateTime.MinValue;
            HijriDate = "";
            Settlement = false;
            AdditionTransID = 0;
            IssueTransID = 0;
            Notes = "";
            UserID = 0;
        }

        /// <summary>
        /// Returns the next free document number for the current `StoreID` as text. It is the
        /// highest existing `DocNo` plus one: if store 5's highest is 41, it returns "42". A store
        /// with no documents gets "1", because `IsNull` turns the empty MAX into 0.
        /// </summary>
        public string NewSerial()
        {
            // An aggregate with no GROUP BY always yields one row, so `HasRows` is true and the
            // fallback value of 0 is reached only if the reader returns nothing.
            sQuery = "Select (IsNull(max([DocNo]), 0)  + 1) As [Serial] from [Inventory].[InvHead] where [StoreID] = @StoreID";

            oHeadObject =  new object();

            ulong ulSerialNo = 0;
            // The number is read outside any transaction, and nothing reserves it until `Save`
            // inserts a row with it.
            using (SqlCommand cmd = new SqlCommand(sQuery, clsMain.CN))
            {
                cmd.Parameters.AddWithValue("@StoreID", StoreID.ToString().Trim());
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.HasRows)
                    {
                        dr.Read();
                        // Parsed through text as an unsigned value, because the column comes back
                        // as a SQL integer of unknown CLR type.
                        ulSerialNo = ulong.Parse(dr[0].ToString());
                    }
                    dr.Close();
                    dr.Dispose();
                }
                cmd.Dispose();
            }

            return ulSerialNo.ToString();

        }

        /// <summary>
        /// Fills the private `oHeadTable` with the rows that procedure mode 3 returns for the
        /// current `DocNo` only; `StoreID` is not sent. Returns `false` if filling fails.
        /// </summary>
        public bool LoadTable()
        {

            try
            {
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_InvHead]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 3);
                    cmd.Parameters.AddWithValue("@DocNo", DocNo.ToString());

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    oHeadTable = new DataTable();
                    da.Fill(oHeadTable);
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

        /// <summary>
        /// Loads the row for the current `StoreID` and `DocNo` into this object's properties. It
        /// returns `false` and changes nothing when no row matches.
        /// </summary>
        public bool Find()
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_InvHead]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@DocNo", DocNo.ToString().Trim());
                    cmd.Parameters.AddWithValue("@StoreID", StoreID.ToString().Trim());

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();

                            // NULL is tested by ordinal but the value is read by column name, so
                            // the procedure's result must list the columns in exactly this order.
                            // A NULL column leaves the property's current value in place.
                            if (!dr.IsDBNull(0)) { StoreID = clsMain.GetInteger(dr["StoreID"].ToString().Trim()); }
                            if (!dr.IsDBNull(1)) { DocNo = clsMain.GetInteger(dr["DocNo"].ToString().Trim()); }
                            // The date goes through its string form, so `DateTime.Parse` reads it
                            // with the current culture's format.
                            if (!dr.IsDBNull(2)) { Date = DateTime.Parse(dr["Date"].ToString()); }
                            if (!dr.IsDBNull(3)) { HijriDate = dr["HijriDate"].ToString().Trim(); }
                            if (!dr.IsDBNull(4)) { Settlement = clsMain.GetBoolean(dr["Settlement"].ToString().Trim()); }
                            if (!dr.IsDBNull(5)) { AdditionTransID = clsMain.GetInteger(dr["AdditionTransID"].ToString().Trim()); }
                            if (!dr.IsDBNull(6)) { IssueTransID = clsMain.GetInteger(dr["IssueTransID"].ToString().Trim()); }
                            if (!dr.IsDBNull(7)) { Notes = dr["Notes"].ToString().Trim(); }
                            if (!dr.IsDBNull(8)) { UserID = clsMain.GetInteger(dr["UserID"].ToString().Trim()); }

                            dr.Close();
                            dr.Dispose();
                            return true;
                        }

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

        /// <summary>
        /// Sends every property with procedure mode 1. `trans` may be null, in which case the
        /// command runs on its own.
        /// </summary>
        public bool Save(SqlTransaction trans)
        {

            try
            {
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_InvHead]", clsMain.CN))
                {
                    // When the shared connection has an open transaction, SqlClient rejects
                    // commands that do not carry it. So callers inside a transaction must pass it
                    // here.
                    if (trans != null) { cmd.Transaction = trans; }
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 1);
                    cmd.Parameters.AddWithValue("@StoreID", StoreID.ToString().Trim());
                    cmd.Parameters.AddWithValue("@DocNo", DocNo.ToString().Trim());
                    cmd.Parameters.AddWithValue("@Date", Date);
                    cmd.Parameters.AddWithValue("@HijriDate", HijriDate);
                    cmd.Parameters.AddWithValue("@Settlement", Settlement);
                    cmd.Parameters.AddWithValue("@AdditionTransID", AdditionTransID.ToString().Trim());
                    cmd.Parameters.AddWithValue("@IssueTransID", IssueTransID.ToString().Trim());
                    cmd.Parameters.AddWithValue("@Notes", Notes);
                    cmd.Parameters.AddWithValue("@UserID", UserID.ToString().Trim());

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    return true;
                }
            }
            catch (SqlException ex)
            {
                // 2627 and 2601 are SQL Server's unique-constraint and duplicate-key errors, for
                // example when the document number already exists for the store. Every branch here
                // returns `false`, so a caller cannot tell a duplicate from any other failure.
                if (ex.Number == 2627)
                {
                    return false;
                }

                if (ex.Number == 2601)
                {
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the header that matches the current `StoreID` and `DocNo` with procedure mode 2.
        /// It returns `true` whenever the command runs, even if no row matched.
        /// </summary>
        public bool DeleteRecord(SqlTransaction trans)
        {

            try
            {
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_InvHead]", clsMain.CN))
                {
                    if (trans != null) { cmd.Transaction = trans; }
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 2);
                    cmd.Parameters.AddWithValue("@StoreID", StoreID.ToString().Trim());
                    cmd.Parameters.AddWithValue("@DocNo", DocNo.ToString().Trim());

                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
