/*
 * Builds the SQL for pick-label operations on t_wmsOutPickLable, its _tmp work table and its
 * history, chosen by _cust_op_flag after the base class prepares the command. The picker-terminal
 * cases read labels waiting to be lit and locations with no t_wmslocation row. The later cases
 * record picks, clear finished data and return label rows under ele_* column aliases. Flag 99
 * changes nothing after the base call.
 */
using System;
using System.Linq;
using log4net;
using System.ServiceModel;
using System.Data.SqlClient;

#region Common
using ZalviRo.WMS.Model;
using ZalviRo.WMS;
#endregion

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class WmsOutPickLable_Imp : WmsOutPickLable_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            WmsOutPickLable _modelObj = (WmsOutPickLable) this.modelObj;
            switch (this._cust_op_flag)
            {
                case 99:   //默认的分页查询
                    break;

                #region 拣员终端
                case 401:
                    // Unpicked rows (state 0) to light, ordered by pick order, then port, then
                    // color.
                    this._strSql = "SELECT  *  FROM [v_unpick_toLight]  where state=0 order by pickorderno,port,color";
                    sqlCmd.CommandText = this._strSql;
                    break;
                case 402:
                    // Label location ids that have no row in t_wmslocation, each listed once.
                    this._strSql = "SELECT  distinct locationid  FROM t_wmsOutPickLable a where not exists(select 1 from t_wmslocation where locationid =a.locationid)";
                    sqlCmd.CommandText = this._strSql;
                    break;
                case 403:
                    // Two result sets: every tmp label with zero isLightUp and isPicked columns,
                    // then the same unknown-location list as case 402.
                    this._strSql = "SELECT *,0 AS isLightUp, 0 AS isPicked  FROM t_wmsOutPickLable_tmp";
                    this._strSql += "; SELECT  distinct locationId  FROM t_wmsOutPickLable a where not exists(select 1 from t_wmslocation where locationid =a.locationid)";
                    sqlCmd.CommandText = this._strSql;
                    break;
                #endregion

                #region 库记

                case 500:
                    this._strSql = "SELECT a.*  FROM [t_wmsOutPickLable_tmp] a  where  state =@state";
                    sqlCmd.Parameters.AddWithValue("@state", _modelObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 600:
                    // One condition serves both updates, so the tmp and main label tables change
                    // the same rows. State 0 labels matching [0] color, [1] elabId and [3]
                    // elabAddress get state 1 and [2] pickCount. condi is reused by case 620,
                    // since all switch cases share one scope.
                    var condi = " where state = 0 and color =@color and  elabId =@elabId and elabAddress=@elabAddress ";
                    this._strSql = " update [t_wmsOutPickLable_tmp] set state = @state , pickCount =@pickCount " + condi;
                    this._strSql += "; update [t_wmsOutPickLable] set state = @state , pickCount =@pickCount " + condi;
                    sqlCmd.Parameters.AddWithValue("@state", 1);
                    sqlCmd.Parameters.AddWithValue("@color", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@pickCount", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", _modelObj.CmdParameters[3]);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 620:
                    condi = " where state = 1 and port =@port and seedsNo=@seedsNo and  elabId =@elabId";
                    // Moves t_wmsOutSeeds_tmp rows from state 1 to 3 for [0] port, [1] seedsNo and
                    // [2] elabId, recording [3] pickCount.
                    this._strSql = "update [t_wmsOutSeeds_tmp] set state = @state , pickCount =@pickCount " + condi;
                    sqlCmd.Parameters.AddWithValue("@state", 3);
                    sqlCmd.Parameters.AddWithValue("@port", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@elabId", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@pickCount", _modelObj.CmdParameters[3]);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 720:
                    this._strSql = "";
                    // Empties the tmp label table and deletes history older than
                    // HISTORY_REC_KEEP_DAYS. Adding an integer to a datetime adds days, so with 30
                    // days a row created 31 days ago is removed.
                    this._strSql += "; delete from t_wmsOutPickLable_tmp ";
                    this._strSql += "; delete from t_wmsOutPickLable_history where createtime+@days<getdate() ";
                    sqlCmd.Parameters.AddWithValue("@state", 1);
                    sqlCmd.Parameters.AddWithValue("@waveOrder", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@desc", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@days", ZalviRo.Utils.pickConstants.HISTORY_REC_KEEP_DAYS);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 800:
                    // Unpicked labels of wave [0], shaped with the ele_* aliases: pick_count and
                    // send_count are both the full count, and color doubles as ele_order.
                    this._strSql = @"SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count  as send_count, color ,color as ele_order " +
                                    "FROM [t_wmsOutPickLable_tmp] a  where state =@state and waveOrder =@waveOrder order by port,color";
                    sqlCmd.Parameters.AddWithValue("@waveOrder", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", 0);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 900:
                    // Labels in state [0]. send_count is what remains, count minus pickCount, so
                    // count 10 with pickCount 4 sends 6.
                    this._strSql = "SELECT elabid as ele_lab_id,elabAddress as ele_address,port,count as pick_count,count - pickCount as send_count, color ,color as ele_order " +
                                    "FROM [t_wmsOutPickLable_tmp] a  where  state =@state  order by port,color";
                    sqlCmd.Parameters.AddWithValue("@state", _modelObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;
                case 1000:
                    // There is no WHERE clause, so isReady is set to [0] on every t_WaveFlag row.
                    this._strSql = "update t_WaveFlag set isReady=@isReady";
                    sqlCmd.Parameters.AddWithValue("@isReady", _modelObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 1100:
                    // Lists each location from the epick database's t_wmsLocation whose elabId is
                    // above zero, counting a NULL elabId as zero. Channel becomes ele_address,
                    // shelf becomes pick_count, and color and ele_order are the constant 1. Rows
                    // are distinct and sorted by port.
                    this._strSql = @"SELECT  distinct   [channel]  as ele_address, [shelf] as pick_count, 1 as color,1 as ele_order "+
                                        ",[elabId] as ele_lab_id ,[port] FROM [epick].[dbo].[t_wmsLocation] where isnull(elabid,0)>0  order by port";
                    sqlCmd.CommandText = _strSql;
                    break;

                #endregion
            }
        }
    }
}
