/*
 * Builds the SQL for warehouse-location operations, chosen by _cust_op_flag after the base class
 * prepares the command. Reads go through v_location and v_locationPercent. The 600-range cases
 * update or delete many t_wmsLocation rows at once from an ID list passed as SQL text in
 * CmdParameters[0], with new values and the operator id in the following slots. Most of those
 * updates also stamp operater and lastmodified. Case 400 works on t_wmsstock.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using ZalviRo.Utils;
#region Common
#endregion

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class Wmslocation_Imp : WmsLocation_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            Wmslocation _modelObj = (Wmslocation) this.modelObj;
            switch (this._cust_op_flag)
            {
                case 99:   //默认的分页查询
                    // Paged list: CmdParameters[0] is raw SQL after 'WHERE DR = 1' and is also
                    // used by the second, counting statement, so the reader gets the page and then
                    // the total.
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_location  WHERE DR = 1 "+_modelObj.CmdParameters[0].ToString();
                    //将Sql语句拼好
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM v_location  WHERE DR = 1 " + _modelObj.CmdParameters[0].ToString();

                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;

                case 10:   //按CODE查
                    // A single location by LOCATIONID, limited to DR = 1 rows.
                    this._strSql = "SELECT * FROM t_wmsLocation WHERE DR=1 AND LOCATIONID =@LOCATIONID";
                    sqlCmd.Parameters.AddWithValue("@LOCATIONID", _modelObj.CmdParameters[0]);
                    sqlCmd.CommandText = _strSql;
                    break;

                case 400:
                    // Clears stock rows with nothing left, where count + countIn - countout is at
                    // or below zero. Example: 5 + 2 - 7 = 0, so that row is deleted.
                    this._strSql = " delete from t_wmsstock where ([count] + countIn -  countout) <=0";
                    sqlCmd.CommandText = _strSql;
                    break;

                case 500:
                    // Reads v_location by locationId with no DR filter, unlike case 10.
                    this._strSql = " select * from v_location where locationId= @locId";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@locId", _modelObj.CmdParameters[0]);
                    break;

                case 600:
                    // CmdParameters[0] is placed straight after 'ID in', so it must be a
                    // parenthesised list such as (3,7,9); because of ?., a null entry appends
                    // nothing. Slots: [1] whType, [2] whVolType, [3] goodsType, [4] volType, [5]
                    // part, [6] operator id.
                    this._strSql = " update t_wmsLocation set whType =@whType, goodsType =@goodsType,whVolType =@whVolType,volType=@volType,part=@part  ,operater =@operId,lastmodified = getdate() where ID in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@whType", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@whVolType", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@goodsType", _modelObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@volType", _modelObj.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@part", _modelObj.CmdParameters[5]);
                    sqlCmd.Parameters.AddWithValue("@operId", _modelObj.CmdParameters[6]);
                    break;

                case 610:
                    // Slots are read out of SQL order: [1] length, [2] width, [3] height, [4]
                    // weight, [5] operator id.
                    this._strSql = " update t_wmsLocation set width =@width, length =@length,height =@height,weight=@weight  ,operater =@operId,lastmodified = getdate()  where  ID  in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@width", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@length", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@height", _modelObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@weight", _modelObj.CmdParameters[4]);
                    sqlCmd.Parameters.AddWithValue("@operId", _modelObj.CmdParameters[5]);
                    break;

                case 620:
                    // [1] is the new state and [2] the operator id; the ID list rule of case 600
                    // applies.
                    this._strSql = " update t_wmsLocation set state =@status  ,operater =@operId,lastmodified = getdate()  where  ID  in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@status", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operId", _modelObj.CmdParameters[2]);
                    break;

                case 630:
                    // [1] is the transport line and [2] the operator id.
                    this._strSql = " update t_wmsLocation set transLine =@transLine ,operater =@operId,lastmodified = getdate() where ID in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@transLine", _modelObj.CmdParameters[1]);
                    break;

                case 640:
                    // [1] is the label id written to elabId and [2] the operator id.
                    this._strSql = " update t_wmsLocation set elabId =@labelId ,operater =@operId,lastmodified = getdate() where ID in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@labelId", _modelObj.CmdParameters[1]);
                    break;

                case 650:
                    // Deletes the listed locations outright; no operator or time is recorded.
                    this._strSql = " delete from t_wmsLocation    where ID in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    break;

                case 660:
                    // [1] is the abc value and [2] the operator id.
                    this._strSql = " update t_wmsLocation set abc =@abc ,operater =@operId,lastmodified = getdate() where ID in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@abc", _modelObj.CmdParameters[1]);
                    break;

                case 670:
                    // Location usage from v_locationPercent, ordered by goods type, then volume
                    // type.
                    this._strSql = " SELECT *  FROM  [v_locationPercent] order by goodsType,voltype ";
                    sqlCmd.CommandText = _strSql;
                    break;
                case 680:
                    // First removes owner [1] from every location, then assigns it to the listed
                    // IDs, so afterwards the owner is on exactly those locations. Reversing the
                    // two statements would erase the new assignment.
                    this._strSql = " update t_wmsLocation set ownerCode=null where ownerCode=@ownerCode ";
                    this._strSql += "; update t_wmsLocation set ownerCode=@ownerCode, operater =@operId,lastmodified = getdate() where ID in " + _modelObj.CmdParameters[0]?.ToString();
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@operId", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@ownerCode", _modelObj.CmdParameters[1]);
                    break;

            }
        }
    }
}
