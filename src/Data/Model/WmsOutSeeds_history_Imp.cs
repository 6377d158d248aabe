/*
 * Builds the SQL for custom operations on the t_wmsOutSeeds_history table, used by the
 * WmsOutSeeds_history entity. Code 99 returns a page of rows with DR = 1 plus their total count.
 * Code 100 matches a row by NAME from slot 0.
 */
using System;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    internal class WmsOutSeeds_history_Imp : WmsOutSeeds_history_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsOutSeeds_history _model = (WmsOutSeeds_history)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 text is appended after WHERE DR = 1 in both statements, so it must be
                    // empty or start with a connector such as AND.
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutSeeds_history  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    // Rows numbered from @START through @END, both included, form the page.
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The count appears as the second result table, computed with the same filter
                    // and no paging.
                    base._strSql = base._strSql + ";SELECT COUNT(*) FROM t_wmsOutSeeds_history  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsOutSeeds_history WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
            }
        }
    }
}
