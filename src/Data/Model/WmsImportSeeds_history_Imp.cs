using System;
using System.Data.SqlClient;
using Utils;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsImportSeeds_history_Imp 。
    /// </summary>
    [Serializable]
    internal class WmsImportSeeds_history_Imp : WmsImportSeeds_history_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsImportSeeds_history qo = (WmsImportSeeds_history)modelObj;
            switch (_cust_op_flag)
            {
                case 99:                    
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsImportSeeds_history  WHERE DR = 1 " + qo.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsImportSeeds_history  WHERE DR = 1 " + qo.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_wmsImportSeeds_history WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", qo.CmdParameters[0]);
                    break;
            }

        }

    }
}
