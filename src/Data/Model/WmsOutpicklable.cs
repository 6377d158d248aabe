/*
 * Pick-label entity that drives a wave of picking: it lists waves and open lines, records picks
 * per light label, and closes waves by updating label, order and header states. Each public method
 * writes its values into cmdParameters and passes an operation code to CustQuery or CustOper.
 * WmsOutPickLable_Imp turns the code into SQL, mostly by appending to whatever base.CmdPrepare
 * left in _strSql. Several methods call others that reuse the same slots, so a slot is set again
 * before any call that depends on it. Wave closing relies on statement order inside each batch,
 * because later updates read or override states written earlier.
 */
using System;
using System.Data;
using ZalviRo.Utils;
using log4net;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/8/24 16:52:56.
    /// </summary>
    /// 
    [Serializable]
    public class WmsOutPickLable : WmsOutPickLable_base
    {
        public WmsOutPickLable()
        {
        }
        public WmsOutPickLable(int id)
            : base(id)
        {
        }
        public WmsOutPickLable(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsOutPickLable_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;//strClause
            return this.CustQuery(100);
        }
        public DataSet getNewPickList()
        {
            // Slot 0 carries 未拣 as an int; query 401 returns the main-pick waves in that state.
            cmdParameters[0] = (int)enumPickState.未拣;
            return CustQuery(401);
        }

        public DataTable getUnMaintainLocations()
        {
            // Query 402 yields pick lines whose elabAddress has no wmslocation row, or whose
            // location has status 2 and a different ownerCode, limited to waves in state 未拣.
            cmdParameters[0] = (int)enumPickState.未拣;
            return CustQuery(402).Tables[0];
        }
        /// <summary>
        /// 获取已经下发但未完成拣选的订单
        /// </summary>
        /// <returns></returns>
        public DataSet getCurrentPickList(enumPickState state = enumPickState.未拣)
        {
            // The state, 未拣 unless given, is read by query 500 as @state.
            cmdParameters[0] = (int)state;
            return CustQuery(500);
        }
        /// <summary>
        /// 拣选单明细的状态更新为已拣
        /// </summary>
        /// <returns></returns>
        public int updatePickingStatus(int color, int eleId, int elabAddress, decimal pickCount, bool isPDAOuting = false)
        {
            // The slot order (color, elabId, pickCount, elabAddress, flag) differs from the
            // argument order; operation 600 reads the values by these positions.
            cmdParameters[0] = color;
            cmdParameters[1] = eleId;
            cmdParameters[2] = pickCount;
            cmdParameters[3] = elabAddress;
            cmdParameters[4] = isPDAOuting;
            return CustOper(600);
        }

        public int updateSeedingStatus(int port, int seedsNo, int eleId, decimal pickCount)
        {
            // Operation 620 compares color with port and count with seedsNo, and matches eleId
            // against either elabId or reserveElabId of the joined seeds row.
            cmdParameters[0] = port;
            cmdParameters[1] = seedsNo;
            cmdParameters[2] = eleId;
            cmdParameters[3] = pickCount;
            return CustOper(620);
        }

        public int updateValidPickingStatus(int color, int eleId, int elabAddress)
        {
            cmdParameters[0] = color;
            cmdParameters[1] = eleId;
            cmdParameters[2] = elabAddress;

            // Only lines currently at state 210 become 已拣 and get isOut = 1.
            return CustOper(610);
        }

        public int updateWaveStatus()
        {
            // done is true only when QueryCount returns 0; it is passed as a bool and decides
            // whether operation 1000 closes the waves.
            bool done = this.QueryCount() == 0;
            cmdParameters[0] = done;
            return CustOper(1000);
        }

        public void finishCurrentPickingData(bool isForce)
        {
            // Slot 0 holds 1, which operations 700 and 710 read as @state.
            cmdParameters[0] = 1;
            if (isForce)
            {
                // With PDA scanning on, each line of the current pick list is first recorded with
                // isPDAOuting set, giving state 指定下架, and then passed to updateValidPickingStatus.
                if (pickConstants.OUT_STOCK_PDA_SCAN)
                {
                    DataTable dt = getCurrentPickList(enumPickState.未拣).Tables[0];
                    WmsOutPickLable pickList;
                    int n = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        n++;
                        pickList = new WmsOutPickLable(dr);
                        updatePickingStatus(pickList.color, pickList.elabId, pickList.elabAddress, pickList.count, true);
                        updateValidPickingStatus(pickList.color, pickList.elabId, pickList.elabAddress);
                    }
                    n++;
                }
                // The calls above overwrite slot 0, so it is reset to 1 before operation 710 reads
                // it.
                cmdParameters[0] = 1;
                CustOper(710);
            }
            else CustOper(700);
        }
        public void finishCurrentPickingData(string waveOrder,bool isForce)
        {
            // Slot 1 becomes the errMsg written on the wave's remaining lines: empty normally, and
            // the fixed forced-close text when isForce is true.
            cmdParameters[0] = waveOrder;
            cmdParameters[1] = "";
            if (isForce)
            {
                cmdParameters[1] = "强制结束";
            }
            CustOper(720);
        }

        public DataSet getData4Pick(string waveOrder)
        {
            // Returns the wave's lines that are not yet out (isOut = 0), with barcode, address,
            // pick count and custom order.
            cmdParameters[0] = waveOrder;
            return CustQuery(800);
        }

        public DataSet getPickedData(enumPickState state)
        {
            // Query 900 returns lines in the given state that have a pick count above zero or an
            // out flag.
            cmdParameters[0] = (int)state;
            return CustQuery(900);
        }

        public DataSet getCurrentWavePick()
        {
            // Slot 0 = 1 is the pickState matched by query 403, which lists main picks first.
            cmdParameters[0] = 1;
            return CustQuery(403);
        }

        public DataSet getShelfLabId()
        {
            // No slots are needed; query 1100 returns at most one shelfLabId.
            return CustQuery(1100);
        }
    }
    [Serializable]
    internal class WmsOutPickLable_Imp : WmsOutPickLable_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            // Cases that use += run their statements after whatever this call left in _strSql,
            // while cases 99, 100, 900, 1000 and 1100 replace it.
            base.CmdPrepare(sqlCmd);
            WmsOutPickLable _model = (WmsOutPickLable)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    // Caller text in slot 0 follows WHERE DR = 1 in both the page and the count,
                    // so it must be empty or begin with AND; the DataSet holds the page and then
                    // the total.
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsoutpicklable  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    base._strSql = base._strSql + "; SELECT COUNT(*) FROM t_wmsoutpicklable  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsoutpicklable WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 401:
                    // convert(varchar(12)) keeps only the first 12 characters of ownerCode, a
                    // space and shelfName; isnull turns a missing shelf into an empty name so the
                    // combined text is not null.
                    base._strSql += @";SELECT  distinct convert(varchar(10),a.waveOrder) as waveOrder,a.deskId,a.port,pickState,createDate as waveTime,convert(varchar(12),ownerCode+' '+isnull(shelfName,'')) ownerCode FROM t_wmsOutOrder a "
                        + @" left join t_wmsShelfOwner s on s.ownerCode = a.ownerCode " 
                        + @" Where  pickState=@state and isMainPick=1 and customOrderid=0 order by port,waveOrder asc";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[0]);
                    break;
                case 402:
                    // The left join leaves wlo.ID null when no location matches elabAddress, which
                    // is one of the two cases kept.
                    base._strSql += @"SELECT WaveOrder,elabAddress FROM t_wmsOutPicklable iw "
                        + @" left join wmslocation wlo on iw.elabAddress = wlo.locationId"
                        + @" WHERE (wlo.ID  is null or (wlo.status =2 and iw.ownerCode != wlo.ownerCode))  and waveOrder in (select waveOrder from t_wmsOutOrder where pickState = @state)";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[0]);
                    break;
                case 403:
                    // Main picks come first because isMainPick sorts descending, followed by port
                    // and wave order.
                    base._strSql += @";SELECT ownerCode,waveOrder,deskId,port, isMainPick FROM t_wmsOutOrder "
                        + @" WHERE  pickState=@state" 
                        + @" order by isMainPick desc, port,waveOrder asc";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[0]);
                    break;
                case 500:
                    // Reads the t_v_CurrentWaveOrders view rather than the base tables, ordered by
                    // desk and then main picks first.
                    base._strSql += @";SELECT waveOrder,deskodeId,deskAddress, isMainPick FROM t_v_CurrentWaveOrders "
                        + @" WHERE  pickState=@state order by deskId,isMainPick desc,  waveOrder asc";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[0]);
                    break;
                case 600:
                    // The state != @stateUpdated guard leaves lines already at 已拣 untouched, so a
                    // repeated pick does not overwrite their count or time. The new state is 指定下架
                    // when slot 4 is true and 已拣 otherwise.
                    base._strSql += @"; update t_wmsOutPicklable set state=@state,pickCount = @pickCount,pickUser='',pickTime=getdate() "
                                         + "       where color = @color and elabId = @elabId"
                                         + "       and elabAddress = @elabAddress"
                                         + "       and state !=@stateUpdated";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@stateUpdated", enumPickState.已拣);
                    sqlCmd.Parameters.AddWithValue("@color", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@pickCount", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", _model.CmdParameters[3]);
                    // Slot 4 must hold a bool, because it is cast directly.
                    sqlCmd.Parameters.AddWithValue("@state", (bool)_model.CmdParameters[4] ? enumPickState.指定下架 : enumPickState.已拣);
                    break;
                case 610:
                    // Only lines at state 210 move to 已拣 and get isOut = 1 and the current time.
                    base._strSql += @"; update t_wmsOutPicklable set state=@state,isOut=1," 
                        +"pickTime=getdate() "
                        +"where color = @color and elabId = @elabId "
                         +" and elabAddress = @elabAddress  and state=210";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@state", enumPickState.已拣);
                    sqlCmd.Parameters.AddWithValue("@stateCustValid", enumPickState.客户验收);
                    sqlCmd.Parameters.AddWithValue("@color", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@elabId", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@elabAddress", _model.CmdParameters[2]);
                    break;
                case 620:
                    // The join pairs each line with seeds rows whose seedsNo equals its waveOrder;
                    // a line is updated when any such row matches the label id on elabId or
                    // reserveElabId.
                    base._strSql += @"; update t_wmsOutPickLable set state = @state from t_wmsOutPicklable "
                                     +" inner join t_wmsoutseeds on t_wmsOutPicklable.waveOrder = t_wmsoutseeds.seedsNo"
                                     +" where color = @port and count = @seedsNo and (t_wmsoutseeds.elabId = @elabId or t_wmsoutseeds.reserveElabId = @elabId)";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@state", enumPickState.已拣);
                    sqlCmd.Parameters.AddWithValue("@port", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@elabId", _model.CmdParameters[2]);
                    break;
                case 700:
                    // Headers are updated first, while their lines still hold @state; the next
                    // statement sets all those lines to 3, after which the header condition would
                    // no longer match.
                    base._strSql += @" ;update t_wmsOutheader set state=110 where"
                                 + " customOrder in (select customOrder from t_wmsOutPickLable as a, t_wmsOutorder as b "
                                 + " where a.waveOrder=b.waveOrder and a.state=@state and b.pickState=1)";
                    base._strSql += @" ;update t_wmsOutPicklable set state=3,pickTime=getdate(),pickCount=1"
                                 + " where waveOrder in (select waveOrder from t_wmsOutorder where pickState=1)";
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[0]);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 710:
                    // Lines and seeds at 210 become 225, and then every header of a pickState 1
                    // wave becomes 112. The 110 update runs afterwards, so headers that still have
                    // lines in @state end at 110.
                    base._strSql += @" ;update t_wmsOutPicklable set state=225 where state=210 "
                        + "; update t_wmsOutSeeds set state=225 where state=210"
                        + "; update t_wmsOutHeader set state=112 where customOrder in(select customOrder from t_wmsOutorder where pickState=1)";
                    base._strSql += @" ;update t_wmsOutheader set state=110 where"
                                 + " customOrder in (select customOrder from t_wmsOutPickLable as a, t_wmsOutorder as b "
                                 + " where a.waveOrder=b.waveOrder and a.state=@state and b.pickState=1)";
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[0]);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 720:
                    // Limited to one wave: its lines at 210 become 3 with isOut = 1 and the given
                    // errMsg, and then the wave's headers move to 110. Unlike 700, this header
                    // update has no line-state condition.
                    base._strSql += @" ;update t_wmsOutPicklable set state=3,pickTime=getdate(),isOut=1,errMsg=@errMsg"
                        + " where waveOrder=@waveOrder and state=210";
                    base._strSql += @" ;update t_wmsOutheader set state=110 where"
                                 + " customOrder in (select customOrder from t_wmsOutPickLable as a, t_wmsOutorder as b "
                                 + " where a.waveOrder=b.waveOrder and b.waveOrder = @waveOrder and b.pickState=1)";
                    sqlCmd.Parameters.AddWithValue("@waveOrder", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@errMsg", _model.CmdParameters[1]);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 800:
                    base._strSql += @"; SELECT waveOrder,barcode,elabAddress,pickCount,customOrder FROM t_wmsOutPickLable "
                        + "  WHERE waveOrder=@waveOrder  and isOut = 0";
                    sqlCmd.Parameters.AddWithValue("@waveOrder", _model.CmdParameters[0]);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 900:
                    // Uses = rather than +=, so whatever base.CmdPrepare prepared is discarded and
                    // only this SELECT runs.
                    base._strSql = @";SELECT * FROM t_wmsOutPicklable "
                        + "  WHERE state=@state and (pickCount>0 or isOut>0)";
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[0]);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 1000:
                    // The 110 update touches headers with lines at state 2 in pickState 1 waves.
                    // The 114 update then covers every header of those waves, so it overrides the
                    // first for any order in both. Waves are closed with 已拣 and finishDate only
                    // when @done is 1.
                    base._strSql = @"update t_wmsOutHeader set state=110 where customOrder in (";
                    base._strSql += @"  select customOrder from t_wmsOutPicklable as o, t_wmsOutOrder as w";
                    base._strSql += @"  where o.waveOrder = w.waveOrder and w.pickState=@pickState and o.state=2)";
                    base._strSql += @"  ;update t_wmsOutHeader set state=114 where customOrder in (";
                    base._strSql += @"  select customOrder from t_wmsOutOrder w where w.pickState=@pickState)";
                    base._strSql += @";  ;update t_wmsOutOrder set pickState="+ (int)enumPickState.已拣 + ",finishDate=getdate() where pickState=@pickState and @done = 1";
                    // @pickState is fixed at 1 here rather than taken from a slot.
                    sqlCmd.Parameters.AddWithValue("@pickState", 1);
                    sqlCmd.Parameters.AddWithValue("@done",(bool)_model.CmdParameters[0]);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 1100:
                    // There is no ORDER BY, so which matching shelfLabId comes back is not fixed
                    // when several rows qualify.
                    base._strSql = @"select top 1 [shelfLabId] from t_wmslocation where [kind]=14 and used = 1";
                    sqlCmd.CommandText = base._strSql;
                    break;
            }
        }
    }
}
