/*
 * Builds the SQL for operations on the t_wmsDeskCustomer table, chosen by the inherited
 * _cust_op_flag. CmdPrepare first runs the base preparation, then casts modelObj to
 * WmsDeskCustomer. It reads that object's CmdParameters by position, either as SQL parameters or
 * as query text. The six operations are a paged listing with a total count, lookups by name or by
 * desk and customer name, a full truncate, and two port-number updates for a desk. Any other flag
 * value sets nothing here.
 */
using System;
using System.Data.SqlClient;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsDeskCustomer_Imp 。
    /// </summary>
    [Serializable]
    internal class WmsDeskCustomer_Imp : WmsDeskCustomer_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            // modelObj must be a WmsDeskCustomer, or the cast throws InvalidCastException.
            WmsDeskCustomer qo = (WmsDeskCustomer)modelObj;
            switch (_cust_op_flag)
            {
                case 99:                    
                    // CmdParameters[0] is appended as raw text after "DR = 1 ", so it must be
                    // empty or begin with a connector such as AND. The same text goes into the
                    // count query, so both statements apply one filter.
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM [t_wmsDeskCustomer]  WHERE DR = 1 " + qo.CmdParameters[0].ToString();
                    // Rows numbered by ID descending are cut to sortNo between @START and @END,
                    // both ends included, then re-sorted by deskId and custId. With start 11 and
                    // end 20, the 11th to 20th newest rows come back in desk order.
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY deskId,custId";
                    // A second statement returns the total matching count as a second result set,
                    // which the caller needs for paging.
                    _strSql += ";SELECT COUNT(*) FROM [t_wmsDeskCustomer]  WHERE DR = 1 " + qo.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_wmsDeskCustomer WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", qo.CmdParameters[0]);
                    break;
                case 101:
                    // Removes every row in the table, whatever the parameters hold.
                    _strSql = "truncate table [t_wmsDeskCustomer];";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 200:
                    // Updates every row of the desk and stamps lastmodified with the server time.
                    // CmdParameters holds deskId, then portNo.
                    _strSql = "update [t_wmsDeskCustomer] set portNo =@portNo, lastmodified =getdate()  where deskId=@deskId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", qo.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@portNo", qo.CmdParameters[1]);
                    break;
                case 201:
                    _strSql = "update [t_wmsDeskCustomer] set portNo =@portNo, lastmodified =getdate() where deskId=@deskId";
                    // The custid range includes both ends. CmdParameters holds deskId, portNo,
                    // startId and endId, in that order.
                    _strSql += " and custid >= @startId and custid <=@endId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", qo.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@portNo", qo.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@startId", qo.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@endId", qo.CmdParameters[3]);
                    break;
                case 300:
                    _strSql = "SELECT * FROM t_wmsDeskCustomer WHERE deskId = @deskId and custName =@custName";
                    sqlCmd.CommandText = _strSql;
                    // CmdParameters[0] is custName and [1] is deskId, the reverse of their order
                    // in the SQL text.
                    sqlCmd.Parameters.AddWithValue("@custName", qo.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@deskId", qo.CmdParameters[1]);
                    break;

            }

        }

    }
}
