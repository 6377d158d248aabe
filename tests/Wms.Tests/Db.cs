/*
 * Helpers the tests use to empty tables, run ad hoc SQL with positional parameters and read back
 * the first result, and seed import and desk-mapping rows through the model classes' own Add.
 */
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace Wms.Tests
{
    /// <summary>Setting up and reading back rows, for the tests on the SQL Server stand-in.</summary>
    static class Db
    {
        public static void Clear(params string[] tables)
        {
            foreach (string t in tables)
                Scalar("delete from " + t);
        }

        public static object Scalar(string sql, params object[] values)
        {
            DataTable dt = Table(sql, values);
            // The first column of the first row, or null when the result has no rows or the
            // statement returns no result set.
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        /// <summary>Runs sql with its values bound to @p0, @p1, ... and returns the first result.</summary>
        public static DataTable Table(string sql, params object[] values)
        {
            // Every call opens its own connection on WmsConstants.SQL_CONN_WMS, so nothing carries
            // over between calls.
            using (var conn = new SqlConnection(WmsConstants.SQL_CONN_WMS))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                var ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                // A statement with no result set, such as a delete, gives an empty table rather
                // than null.
                return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            }
        }

        public static void ImportLine(string seedsNo, string barcode, string custName, int count)
        {
            // The item name is built from the barcode, and countOut starts equal to count; barcode
            // "B1" with count 3 gives itemName "item B1" and countOut 3.
            new WmsImportSeeds { seedsNo = seedsNo, barcode = barcode, custName = custName, itemName = "item " + barcode, count = count, countOut = count }.Add();
        }

        public static void MapShop(int deskId, string custName, int partion, int custid, int portNo)
        {
            // The arguments come in the order deskId, custName, partion, custid, portNo, so
            // MapShop(1, "shopB", 2, 12, 1) stores partion 2, light ID 12 and slot 1.
            new WmsDeskCustomer { deskId = deskId, custName = custName, partion = partion, custid = custid, portNo = portNo }.Add();
        }
    }
}
