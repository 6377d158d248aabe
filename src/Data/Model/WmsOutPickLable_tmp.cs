/*
 * Entity for temporary pick-label rows that can be loaded by the combination of color, label id
 * and label address. The extra constructor fills three cmdParameters slots and runs query 100.
 * WmsOutPickLable_tmp_Imp turns that into a parameterized match on those three columns, which is
 * why the name lookup uses code 101. Code 99 gives a paged list with a total count.
 */
using System;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/10/27 23:49:54.
    /// </summary>
    [Serializable]
    public class WmsOutPickLable_tmp : WmsOutPickLable_tmp_base
    {
        public WmsOutPickLable_tmp()
        {
        }
        public WmsOutPickLable_tmp(int id)
            : base(id)
        {
        }
        public WmsOutPickLable_tmp(System.Data.DataRow dr)
            : base(dr)
        {
        }
        /// <summary>
        /// Loads the first row matching all three values; when none match, the object stays
        /// unloaded. No base constructor with arguments is chained here, so only the default base
        /// setup runs before the query.
        /// </summary>
        public WmsOutPickLable_tmp(int color, int elabId, int elabAddress) 
        {
            this.cmdParameters[0] = color;
            this.cmdParameters[1] = elabId;
            this.cmdParameters[2] = elabAddress;
            DataTable dt = this.CustQuery(100).Tables[0];
            if (dt.Rows.Count > 0)
            {
                getModel(dt.Rows[0]);
            }
        }
        protected override void getImp()
        {
            model_imp = new WmsOutPickLable_tmp_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;//strClause
            // Code 101 is used for the name lookup because 100 is taken by the three-column match.
            return this.CustQuery(101);
        }
        
    }
    [Serializable]
    internal class WmsOutPickLable_tmp_Imp : WmsOutPickLable_tmp_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsOutPickLable_tmp _model = (WmsOutPickLable_tmp)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 text sits right after WHERE DR = 1 in both the page query and the
                    // count, so it must be empty or start with a connector such as AND.
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutPickLable_tmp  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    // @START and @END bound sortNo inclusively, for example 1 and 20 for the first
                    // twenty rows by ID descending.
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    base._strSql = base._strSql + ";SELECT COUNT(*) FROM t_wmsOutPickLable_tmp  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    // All three columns must match; the slot order is color, elabId, elabAddress,
                    // as the constructor sets it.
                    base._strSql = @"SELECT * FROM t_wmsOutPickLable_tmp WHERE color=@color and elabId = @elabId and elabAddress =@elabAddress";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@color", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", _model.CmdParameters[2]);
                    break;
                case 101:
                    base._strSql = @"SELECT * FROM t_wmsOutPickLable_tmp WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
            }
        }
    }
}
