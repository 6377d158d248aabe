/*
 * Entity for the t_wmsdesklights table with a name lookup and the paging query shared by these
 * generated classes. QueryByName stores the name in slot 0 and runs code 100. WmsDeskLights_Imp
 * then binds that name as @NAME. Code 99 returns one page of rows with DR = 1 followed by a count
 * of all such rows.
 */
using System;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/12/2 21:07:30.
    /// </summary>
    [Serializable]
    public class WmsDeskLights : WmsDeskLights_base
    {
        public WmsDeskLights()
        {
        }
        public WmsDeskLights(int id)
            : base(id)
        {
        }
        public WmsDeskLights(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsDeskLights_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;//strClause
            return this.CustQuery(100);
        }
    }
    [Serializable]
    internal class WmsDeskLights_Imp : WmsDeskLights_base_Imp
    {
        /// <summary>
        /// The base call runs first, so its setup of the command is in place before a custom case
        /// sets CommandText.
        /// </summary>
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsDeskLights _model = (WmsDeskLights)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 text follows WHERE DR = 1 in both statements, so it must be empty or
                    // start with a connector such as AND.
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsdesklights  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    // The inner ROW_NUMBER numbers rows by ID descending; the outer filter keeps
                    // numbers from @START to @END, both included.
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // The DataSet carries the page first and then the total count as a second
                    // table.
                    base._strSql = base._strSql + "; SELECT COUNT(*) FROM t_wmsdesklights  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsdesklights WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
            }
        }
    }
}
