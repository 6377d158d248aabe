/*
 * Builds the SQL for each seeds-sorting operation, chosen by _cust_op_flag, after the base class
 * has prepared the command. Seed rows move through three tables. t_wmsImportSeeds holds imported
 * rows. Cases 200 and 201 move them into t_wmsImportSeeds_tmp, where desks, ports, colours and
 * states are assigned and updated. Case 200 also archives finished tmp rows into
 * t_wmsImportSeeds_history. Reads mostly go through v_seeds and related views. Each case takes its
 * inputs from fixed positions of the model's CmdParameters array, so callers must fill that array
 * in the order the case reads it.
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
    class WmsImportSeeds_Imp : WmsImportSeeds_base_Imp
    {
        /// <summary>
        /// Calls base.CmdPrepare first, then overwrites _strSql and CommandText for the flags
        /// below. For a flag with no case here, nothing is changed after the base call. Each case
        /// adds to the passed command only the parameter names its own SQL uses.
        /// </summary>
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            // The cast throws InvalidCastException if modelObj is not a WmsImportSeeds.
            WmsImportSeeds _modelObj = (WmsImportSeeds) this.modelObj;
            switch (this._cust_op_flag)
            {
                case 99:   //默认的分页查询
                    // CmdParameters[0] is appended as raw SQL after 'WHERE DR = 1', so it must be
                    // nothing or a condition starting with AND. ROW_NUMBER numbers the filtered
                    // rows newest ID first. The constant zero isLightUp and isPicked columns give
                    // every row those fields.
                    this._strSql = "SELECT *,0 AS isLightUp, 0 AS isPicked ,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_seeds  WHERE DR = 1 " + _modelObj.CmdParameters[0].ToString();
                    //将Sql语句拼好
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    // A second statement counts the same filtered rows, so the reader gets two
                    // result sets: the page, then the total. Example: _rownumStart 11 and
                    // _rownumEnd 20 return rows 11 to 20 inclusive (ten rows), plus the full count
                    // for the pager.
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM v_seeds  WHERE DR = 1 " + _modelObj.CmdParameters[0].ToString();

                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;

                case 100:  
                    // Returns every imported row of one seeds number, CmdParameters[0], sorted by
                    // customer name.
                    this._strSql = "SELECT * FROM t_wmsImportSeeds WHERE seedsNo = @seedsNo order by custName";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    break;

                case 201:
                    // The same column list names both the insert targets and the selected columns,
                    // so they map one-to-one by position. It is declared here and reassigned in
                    // case 200 because all cases of a switch share one scope.
                    var fieldStr = "[partion],[deskId], [elabId] ,[port],[seedsNo] ,[barcode] ,[custName] ,[itemName]  ,[count] ,[countOut] ,[unit] ,[category1] ,[category2],[category3] ,[spec] ,[elabAddress] ,[description]";
                    this._strSql = "insert t_wmsImportSeeds_tmp({0}) select {1} from v_availableSeeds  WHERE deskId = @deskId and seedsNo =@seedsNo ";
                    this._strSql = string.Format(this._strSql, fieldStr, fieldStr);
                    this._strSql += ";";
                    // The delete runs after the copy in the same batch, so the rows still exist
                    // when v_availableSeeds is read. Parameters [0] deskId and [1] seedsNo scope
                    // both statements.
                    this._strSql += "delete from  t_wmsImportSeeds WHERE deskId = @deskId and seedsNo =@seedsNo ";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[1]);
                    break;

                case 301:
                    // Sets color, operater and state 1 on the tmp rows of one desk, seeds number
                    // and barcode. Slots: [0] deskId, [1] seedsNo, [2] barcode, [3] operater, [4]
                    // color.
                    this._strSql = "update t_wmsImportSeeds_tmp set color= @color,operater =@operater,state=1" +
                                    "WHERE deskId = @deskId and seedsNo=@seedsNo and barcode =@barcode";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@operater", _modelObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@color", _modelObj.CmdParameters[4]);

                    break;
                case 200:
                     fieldStr = "[deskId], [elabId] ,[port],[seedsNo] ,[barcode] ,[custName] ,[itemName]  ,[count] ,[countOut] ,[unit] ,[category1] ,[category2],"+
                                "[category3] ,[spec] ,[elabAddress] ,[description],[picktime],[createtime]";
                    // Moves a whole seeds number from t_wmsImportSeeds into tmp, stamping each row
                    // with state {2} and the caller's partion. Unlike case 201, it has no desk
                    // filter and also copies picktime and createtime.
                    this._strSql = "insert t_wmsImportSeeds_tmp({0},[state],[partion]) select {1},{2},@partion from t_wmsImportSeeds  WHERE  seedsNo =@seedsNo ";
                    this._strSql += ";delete from  t_wmsImportSeeds WHERE seedsNo =@seedsNo ";
                    // After the move, every tmp row of any seeds number whose state is {3} is
                    // copied to history with its state, operater, lastmodified and partion. Those
                    // rows are then deleted, so tmp keeps only rows not in that state.
                    this._strSql += ";insert t_wmsImportSeeds_history({0},[state],[operater],[lastmodified],[partion])  select {1},[state],[operater],[lastmodified],[partion] from t_wmsImportSeeds_tmp";
                    this._strSql += " where state={3}";
                    this._strSql += ";delete from  t_wmsImportSeeds_tmp WHERE state={3} ";
                    // Finally, the rows just moved get deskid and port from the t_wmsDeskCustomer
                    // row with the same custName and partion. With no such row, both become NULL;
                    // more than one match makes the scalar subquery fail the batch.
                    this._strSql += "; update t_wmsImportSeeds_tmp set deskid =(select deskid from t_wmsDeskCustomer where custName= t_wmsImportSeeds_tmp.custName and partion =t_wmsImportSeeds_tmp.partion) , " +
                                    "port =(select portNo from t_wmsDeskCustomer where custName= t_wmsImportSeeds_tmp.custName and partion =t_wmsImportSeeds_tmp.partion) " +
                                    "where seedsNo =@seedsNo and partion=@partion";
                    // Format fills {0} and {1} with the column list, {2} with the integer of
                    // enumSeedsState.角色分配 and {3} with that of enumSeedsState.已按灭, written into
                    // the SQL as literals. Slot [0] is partion and [1] is seedsNo.
                    this._strSql = string.Format(this._strSql, fieldStr, fieldStr, (int)enumSeedsState.角色分配, (int)enumSeedsState.已按灭);
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@partion", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[1]);
                    break;

                case 300:
                    // Returns up to 250 tmp rows for [0] deskId, [1] seedsNo and [2] barcode whose
                    // state is still below enumSeedsState.已按灭.
                    this._strSql = "select top 250  * from t_wmsImportSeeds_tmp WHERE  seedsNo=@seedsNo and barcode =@barcode and deskId=@deskId and state <@state";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@state", enumSeedsState.已按灭);
                    break;

                case 302:

                    // Returns up to 150 v_seeds rows for the seeds number, barcode and [3]
                    // operater that are at state enumSeedsState.已按灭. Each row's customer must be
                    // assigned to [0] deskId in t_wmsDeskCustomer, under any partion.
                    this._strSql = "select top 150 * from v_seeds WHERE  seedsNo=@seedsNo and barcode =@barcode  and state =@state and operater =@operater and exists(select 1 from t_wmsDeskCustomer where deskId=@deskId and custName = v_seeds.custName)";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@operater", _modelObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@state", enumSeedsState.已按灭);

                    break;
                case 400:
                    // Same statement and parameter order as case 301.
                    this._strSql = "update t_wmsImportSeeds_tmp set color= @color,operater =@operater,state=1" +
                                    "WHERE deskId = @deskId and seedsNo=@seedsNo and barcode =@barcode";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@operater", _modelObj.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@color", _modelObj.CmdParameters[4]);

                    break;
                case 500:
                    // Lights one tmp row by id. Slots: [0] id, [1] new state, [2] operater. The
                    // state != @stateLight guard makes a repeat call affect zero rows, so the
                    // first picktime is kept.
                    this._strSql = "update t_wmsImportSeeds_tmp set state = @stateLight, picktime = getdate() ,operater=@operater WHERE id =@id  and state!= @stateLight";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@id", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@stateLight", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operater", _modelObj.CmdParameters[2]);
                    break;

                case 600:
                    // Removes a seeds number from both the imported and tmp tables in one batch;
                    // rows already archived to history are not touched.
                    this._strSql = "delete from t_wmsImportSeeds where seedsNo =@seedsNo ; ";
                    this._strSql += " delete from t_wmsImportSeeds_tmp where seedsNo =@seedsNo ; ";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    break;

                case 601:
                    // Counts rows of the seeds number at or past enumSeedsState.已亮灯, compared as
                    // an integer; any count above zero means at least one row has reached that
                    // state.
                    this._strSql = " select count(1) from v_seeds where seedsNo =@seedsNo and state >= @state; ";
                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", (int)enumSeedsState.已亮灯);
                    break;

                case 700:
                    // The result columns are unnamed, so readers take them by position: 0 is total
                    // countOut, 1 is total count, 2 is itemName, with one row per item name.
                    this._strSql = " select sum(countOut),sum(count),itemName from v_seeds where seedsNo =@seedsNo and barcode = @barcode group by itemName ";
                     sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    break;
                case 800:
                     // Same query as case 1000, but here CmdParameters[0] is the barcode and [1]
                     // is the deskId.
                     this._strSql = "SELECT * FROM t_wmsImportSeeds_tmp WHERE deskId = @deskId and barcode=@barcode";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[0]);
                    break;
                case 900: // 第一次查询skun没按的订单列表
                    this._strSql = "SELECT  dbo.t_wmsDeskCustomer.portNo, dbo.t_wmsImportSeeds_tmp.* ";
                    // The WHERE clause tests tmp columns, so desk customers with no matching tmp
                    // row drop out and only matched rows come back. Rows also need count above
                    // zero and state below 3, and are ordered by port.
                    this._strSql += " FROM dbo.t_wmsDeskCustomer LEFT OUTER JOIN dbo.t_wmsImportSeeds_tmp ON dbo.t_wmsDeskCustomer.custName = dbo.t_wmsImportSeeds_tmp.custName and dbo.t_wmsDeskCustomer.partion =dbo.t_wmsImportSeeds_tmp.partion ";
                    this._strSql += " where seedsno=@seedsNo and barcode=@barcode and count>0 and t_wmsImportSeeds_tmp.state <3 ";
                    this._strSql += " order by portNo";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    break;
                case 910: //按的动作落地
                    // Marks every row of the seeds number and barcode with state below 3 as fully
                    // put out by copying count into countout. It uses case 900's filter without
                    // the count > 0 test.
                    this._strSql = "update t_wmsImportSeeds_tmp set countout=[count] where seedsno=@seedsNo and barcode=@barcode and state <3;";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    break;
                case 1000:
                     // Tmp rows of one desk and barcode, with [0] deskId and [1] barcode.
                     this._strSql = "SELECT * FROM t_wmsImportSeeds_tmp WHERE deskId = @deskId and barcode=@barcode";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    break;
                case 1100: //包装发波分单
                 // Totals countOut per desk for the seeds number and barcode, matching customer
                 // and partion against t_wmsDeskCustomer. Rows with category1 '1' are left out,
                 // and a NULL category1 counts as '0' so it is kept. HAVING drops groups whose
                 // customer has no desk mapping.
                 this._strSql = " SELECT   dbo.t_wmsImportSeeds_tmp.seedsNo, dbo.t_wmsImportSeeds_tmp.barcode, dbo.t_wmsImportSeeds_tmp.itemName,  dbo.t_wmsImportSeeds_tmp.unit, dbo.t_wmsImportSeeds_tmp.spec, dbo.t_wmsDeskCustomer.deskId, sum( dbo.t_wmsImportSeeds_tmp.countOut) as countOut " +
                                "FROM      dbo.t_wmsImportSeeds_tmp LEFT OUTER JOIN dbo.t_wmsDeskCustomer ON dbo.t_wmsImportSeeds_tmp.custName = dbo.t_wmsDeskCustomer.custName  and dbo.t_wmsDeskCustomer.partion =dbo.t_wmsImportSeeds_tmp.partion  " +
                                "WHERE seedsNo = @seedsNo and barcode=@barcode and isnull(category1,'0')!='1' " +
                                "GROUP BY dbo.t_wmsImportSeeds_tmp.seedsNo, dbo.t_wmsImportSeeds_tmp.barcode, dbo.t_wmsImportSeeds_tmp.itemName, dbo.t_wmsImportSeeds_tmp.unit, dbo.t_wmsImportSeeds_tmp.spec, dbo.t_wmsDeskCustomer.deskId " +
                            "  having t_wmsDeskCustomer.deskid is not null";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    break;

                case 1101: //包装发波分单
                    // The counterpart of case 1100: only rows with category1 '1' whose operater is
                    // [2], that is, rows case 1200 marked for that operator.
                    this._strSql = " SELECT   dbo.t_wmsImportSeeds_tmp.seedsNo, dbo.t_wmsImportSeeds_tmp.barcode, dbo.t_wmsImportSeeds_tmp.itemName,  dbo.t_wmsImportSeeds_tmp.unit, dbo.t_wmsImportSeeds_tmp.spec, dbo.t_wmsDeskCustomer.deskId, sum( dbo.t_wmsImportSeeds_tmp.countOut) as countOut " +
                                "FROM      dbo.t_wmsImportSeeds_tmp LEFT OUTER JOIN dbo.t_wmsDeskCustomer ON dbo.t_wmsImportSeeds_tmp.custName = dbo.t_wmsDeskCustomer.custName  and dbo.t_wmsDeskCustomer.partion =dbo.t_wmsImportSeeds_tmp.partion  " +
                                "WHERE seedsNo = @seedsNo and barcode=@barcode and isnull(category1,'0')='1' "+
                                "  and  dbo.t_wmsImportSeeds_tmp.operater =@operater " +
                                "GROUP BY dbo.t_wmsImportSeeds_tmp.seedsNo, dbo.t_wmsImportSeeds_tmp.barcode, dbo.t_wmsImportSeeds_tmp.itemName, dbo.t_wmsImportSeeds_tmp.unit, dbo.t_wmsImportSeeds_tmp.spec, dbo.t_wmsDeskCustomer.deskId " +
                            "  having t_wmsDeskCustomer.deskid is not null";

                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operater", _modelObj.CmdParameters[2]);
                    break;

                case 1200:
                    // Marks rows of [0] seedsNo and [1] barcode with category1 '1', assigning [2]
                    // deskId and [3] operater. Only rows whose custName and partion map to that
                    // desk are changed, which moves them from case 1100's list to case 1101's.
                    this._strSql = "update t_wmsImportSeeds_tmp set category1 = '1',deskid=@deskId,operater=@operater " +
                                   "WHERE seedsNo=@seedsNo and barcode=@barcode  " +
                                   " and  exists(select 1 from [t_wmsDeskCustomer] where custName = t_wmsImportSeeds_tmp.custName  and partion = t_wmsImportSeeds_tmp.partion   and deskId =@deskId) ";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@deskId", _modelObj.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@operater", _modelObj.CmdParameters[3]);
                    break;

                case 1300: //详细的已分单的数据列表
                    // Like case 1100 but without the category filter and also grouped by
                    // category1. Example: a desk with some rows marked '1' and others NULL gives
                    // two rows, one per value.
                    this._strSql = " SELECT   dbo.t_wmsImportSeeds_tmp.seedsNo, dbo.t_wmsImportSeeds_tmp.barcode, dbo.t_wmsImportSeeds_tmp.itemName,  dbo.t_wmsImportSeeds_tmp.unit, dbo.t_wmsImportSeeds_tmp.spec, dbo.t_wmsDeskCustomer.deskId,category1, sum( dbo.t_wmsImportSeeds_tmp.countOut) as countOut " +
                                "FROM      dbo.t_wmsImportSeeds_tmp LEFT OUTER JOIN dbo.t_wmsDeskCustomer ON dbo.t_wmsImportSeeds_tmp.custName = dbo.t_wmsDeskCustomer.custName  and dbo.t_wmsDeskCustomer.partion =dbo.t_wmsImportSeeds_tmp.partion  " +
                                "WHERE seedsNo = @seedsNo and barcode=@barcode " +
                                "GROUP BY dbo.t_wmsImportSeeds_tmp.seedsNo, dbo.t_wmsImportSeeds_tmp.barcode, dbo.t_wmsImportSeeds_tmp.itemName, dbo.t_wmsImportSeeds_tmp.unit, dbo.t_wmsImportSeeds_tmp.spec, dbo.t_wmsDeskCustomer.deskId,category1 " +
                            "  having t_wmsDeskCustomer.deskid is not null";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    break;

                 case 1400:
                    // Reads v_sumCntBySeedsBarcode128 for [0] seedsNo and [1] barcode.
                    this._strSql = " select * from v_sumCntBySeedsBarcode128 where seedsNo=@seedsNo and barcode= @barcode";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.CmdParameters[1]);
                    break;

                case 1310: //锁定中的随机列表
                    // Pages v_seedsDesk like case 99; the filter follows 'WHERE 1=1', so it starts
                    // with AND. Rows are numbered by deskId descending, but the chosen page is
                    // returned in ascending deskId order.
                    this._strSql = "SELECT *,0 AS isLightUp, 0 AS isPicked ,ROW_NUMBER() OVER (ORDER BY deskId DESC) as sortNo  FROM [v_seedsDesk]  WHERE 1=1 " + _modelObj.CmdParameters[0].ToString();
                    //将Sql语句拼好
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY deskId ";
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM [v_seedsDesk]  WHERE 1 = 1 " + _modelObj.CmdParameters[0].ToString();

                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;
                case 1500://根据条件获得ID
                    // Here the filter text follows WHERE directly, so CmdParameters[0] must be a
                    // complete condition. It is appended to both the page query and the count.
                    this._strSql = "SELECT *,0 AS isLightUp, 0 AS isPicked ,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM v_seeds  WHERE  " + _modelObj.CmdParameters[0].ToString();
                    //将Sql语句拼好
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM v_seeds  WHERE  " + _modelObj.CmdParameters[0].ToString();

                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;
            }
        }
    }
}
