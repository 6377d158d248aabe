/*
 * Entity class for the t_wmsdeallocation table that adds two custom queries to its generated base.
 * Methods fill the cmdParameters array and call CustQuery with an operation code. The base then
 * lets WmsDealLocation_Imp, chosen in getImp, turn that code into SQL in CmdPrepare. Code 99
 * builds a paged query plus a total count, and code 100 an exact name lookup.
 */
using System;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/7/12 16:39:18.
    /// </summary>
    [Serializable]
    public class WmsDealLocation : WmsDealLocation_base
    {
        public WmsDealLocation()
        {
        }
        public WmsDealLocation(int id)
            : base(id)
        {
        }
        public WmsDealLocation(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsDealLocation_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            // Slot 0 is read as the @NAME parameter by operation 100.
            this.cmdParameters[0] = name;//strClause
            return this.CustQuery(100);
        }
    }
    [Serializable]
    internal class WmsDealLocation_Imp : WmsDealLocation_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsDealLocation _model = (WmsDealLocation)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // CmdParameters[0] is appended directly after WHERE DR = 1, so it must be
                    // empty or begin with a connector such as AND; the same text also filters the
                    // count below.
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsdeallocation  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    // sortNo BETWEEN is inclusive: with _rownumStart 11 and _rownumEnd 20 the page
                    // holds rows 11 to 20 of the ID-descending order.
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The second statement gives the DataSet a second table holding the unpaged
                    // total for the same filter.
                    base._strSql = base._strSql + "; SELECT COUNT(*) FROM t_wmsdeallocation  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsdeallocation WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
            }
        }
    }
}
