/*
 * Entity for the t_wmsOutSeeds_tmp table with a name lookup and the shared paged listing.
 * QueryByName stores the name in slot 0 and runs code 100. WmsOutSeeds_tmp_Imp, created in getImp,
 * binds the name as @NAME. Code 99 returns one page of DR = 1 rows followed by their count.
 */
using System;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/12/3 9:24:36.
    /// </summary>
    [Serializable]
    public class WmsOutSeeds_tmp : WmsOutSeeds_tmp_base
    {
        public WmsOutSeeds_tmp()
        {
        }
        public WmsOutSeeds_tmp(int id)
            : base(id)
        {
        }
        public WmsOutSeeds_tmp(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsOutSeeds_tmp_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;//strClause
            return this.CustQuery(100);
        }
    }
    [Serializable]
    internal class WmsOutSeeds_tmp_Imp : WmsOutSeeds_tmp_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            // The base preparation happens first, and the custom cases then overwrite the command
            // text and add their parameters.
            base.CmdPrepare(sqlCmd);
            WmsOutSeeds_tmp _model = (WmsOutSeeds_tmp)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 is concatenated after WHERE DR = 1 in both the page and the count, so
                    // it must be empty or open with AND or a similar connector.
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutSeeds_tmp  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    // With _rownumStart 21 and _rownumEnd 40, rows 21 to 40 by ID descending are
                    // returned, both ends included.
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The second statement supplies the unpaged total as a second table in the
                    // DataSet.
                    base._strSql = base._strSql + ";SELECT COUNT(*) FROM t_wmsOutSeeds_tmp  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsOutSeeds_tmp WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
            }
        }
    }
}
