/*
 * Fetches one account's balance by running the Accounts.GetAccountBalance stored procedure on the
 * shared clsMain.CN connection and parsing its scalar result as a double.
 */
using System.Data; 
using System.Data.SqlClient; 
using System.Windows.Forms; 

namespace IxnoLio 
{ 
    public static class clsAccounts 
    {
        public enum AccountNature
        {
            Debit,Credit,DebitAndCredit
        }

        public static double GetAccountBalance(string AccountID) 
        {
            using (SqlCommand GetBalance = new SqlCommand("Accounts.GetAccountBalance", clsMain.CN)) 
            { 
                GetBalance.CommandType = CommandType.StoredProcedure;
                GetBalance.Parameters.AddWithValue("@AccountID", AccountID);
                // ExecuteScalar returns the first column of the first row, so an empty result
                // gives null and a NullReferenceException, and a DBNull value gives an empty
                // string that double.Parse rejects.
                double _AccountBalance = double.Parse(GetBalance.ExecuteScalar().ToString());
                GetBalance.Dispose(); 
                return _AccountBalance;
            } 
        } 
    } 
}
