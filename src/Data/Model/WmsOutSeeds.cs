/*
 * Out-seeds entity whose Imp turns operation codes into SQL over t_wmsOutSeeds and its _tmp and
 * _history tables. Besides paging and name lookup, the codes do three jobs: reading a desk's open
 * items for a seeds number and barcode, moving a desk's rows between the three tables, and setting
 * item states. Each case reads the model's CmdParameters slots in a fixed order. Callers must fill
 * slots 0 to 2 as that case expects.
 */
using System;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/12/4 16:08:01.
    /// </summary>
    [Serializable]
    public partial class WmsOutSeeds : WmsOutSeeds_base
    {
        public WmsOutSeeds()
        {
        }
        public WmsOutSeeds(int id)
            : base(id)
        {
        }
        public WmsOutSeeds(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsOutSeeds_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;//strClause
            return this.CustQuery(100);
        }
    }
    [Serializable]
    internal class WmsOutSeeds_Imp : WmsOutSeeds_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsOutSeeds _model = (WmsOutSeeds)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Slot 0 text follows WHERE DR = 1 in both statements, so it must be empty or
                    // begin with AND.
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsOutSeeds  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    base._strSql = base._strSql + ";SELECT COUNT(*) FROM t_wmsOutSeeds  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsOutSeeds WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 200:
                    // Codes 200 and 201 share one filter and differ only in table: 200 reads the
                    // temporary table and 201 the main one. Both keep rows whose state is below
                    // 已按灭, with slots for desk, seeds number and barcode.
                    base._strSql = @"SELECT * FROM t_wmsOutSeeds_tmp WHERE deskId = @deskId and seedsNo=@seedsNo and barcode=@barcode";
                    base._strSql += @" and state < @statePicked";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", enumSeedsState.已按灭);
                    break;
                case 201:
                    base._strSql = @"SELECT * FROM t_wmsOutSeeds WHERE deskId = @deskId and seedsNo=@seedsNo and barcode=@barcode";
                    base._strSql += @" and state < @statePicked";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", enumSeedsState.已按灭);
                    break;
                case 300:
                    // w1 selects this desk's rows for the given seeds number; w2 selects this
                    // desk's rows for any other seeds number whose state is at least 已亮灯.
                    string w1 = "  WHERE deskId = @deskId and seedsNo=@seedsNo  ";
                    string w2 = "where deskId = @deskId and seedsNo != @seedsNo and  state >= @stateStart";
                    string fields = "[deskId],[seedsNo],[custOrder] ,[barcode] ,[elabId] ,[port] ,[color] ,[itemName] ,[count] ,[unit] ,[elabAddress] ,[state]";
                    // The batch archives w2 rows from the temporary table into history and then
                    // deletes them there. It then copies w1 rows from the main table into the
                    // temporary table and deletes them from the main table. Each copy must run
                    // before its delete, or the rows would be removed without being kept anywhere.
                    base._strSql = "; insert into t_wmsOutSeeds_history ({0}) select {1} from t_wmsOutSeeds_tmp " +w2;
                    base._strSql = base._strSql + ";  delete from t_wmsOutSeeds_tmp " + w2;
                    base._strSql = base._strSql + "; insert into t_wmsOutSeeds_tmp ({2}) select {3} from t_wmsOutSeeds "+w1;
                    base._strSql = base._strSql + ";  delete from t_wmsOutSeeds " + w1;
                    // string.Format fills all four placeholders with the same column list, so
                    // source and target columns line up one to one; ID is not in the list.
                    base._strSql = string.Format(base._strSql, fields,fields,fields,fields);
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@stateStart", enumSeedsState.已亮灯);
                    break;
                case 400:
                    // Sets a single temporary row, chosen by the id in slot 0, to the state in
                    // slot 1.
                    base._strSql = @"update t_wmsOutSeeds_tmp set state = @statePicked WHERE id =@id";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@id", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", _model.CmdParameters[1]);
                    break;
                case 401:
                    // Moves every temporary row of the seeds number in slot 0 to the state in slot
                    // 1, but only rows below the threshold. Despite its name, @statePicked carries
                    // 已亮灯 here, so rows already at or past it stay unchanged.
                    base._strSql = @"update t_wmsOutSeeds_tmp set state = @stateLight WHERE seedsNo =@seedsNo";
                    base._strSql += @" and state < @statePicked";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@stateLight", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", enumSeedsState.已亮灯);
                    break;
            }
        }
    }
}
