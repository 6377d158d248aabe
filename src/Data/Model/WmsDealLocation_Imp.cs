using System;
using System.Data.SqlClient;
using Utils;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsDealLocation_Imp 。
    /// </summary>
    [Serializable]
    internal class WmsDealLocation_Imp : WmsDealLocation_base_Imp
    {
        protected override void CmdPrepare(SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsDealLocation qo = (WmsDealLocation)modelObj;
            switch (_cust_op_flag)
            {
                case 99:                    
                    _strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsDealLocation  WHERE DR = 1 " + qo.CmdParameters[0].ToString();
                    _strSql = "SELECT * FROM (" + _strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    _strSql += ";SELECT COUNT(*) FROM t_wmsDealLocation  WHERE DR = 1 " + qo.CmdParameters[0].ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 100:
                    _strSql = "SELECT * FROM t_wmsDealLocation WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", qo.CmdParameters[0]);
                    break;
            }

        }

    }
}
