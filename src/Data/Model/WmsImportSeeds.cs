using System;
using System.Data;
using ZalviRo.Utils;
using System.Collections.Generic;
using ZalviRo.wms.win;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/8/8 22:45:19.
    /// </summary>
    [Serializable]
    public class WmsImportSeeds : WmsImportSeeds_base
    {
        public WmsImportSeeds()
        {
        }
        public WmsImportSeeds(int id)
            : base(id)
        {
        }
        public WmsImportSeeds(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsImportSeeds_Imp();
        }
        public System.Data.DataSet QueryBySeeds(string seedsNo)
        {
            this.cmdParameters[0] = seedsNo;//strClause
            return this.CustQuery(100);
        }

        internal int loadNewSeeds(int pariton, string seedsNo)
        {
            cmdParameters[0] = pariton;
            cmdParameters[1] = seedsNo;
            return CustOper(200);
        }

        internal List<ELabel> startNewSeed(int deskId, string seedsNo, string barcode,int operater,int color,bool isValid)
        {
            cmdParameters[0] = deskId;
            cmdParameters[1] = seedsNo;
            cmdParameters[2] = barcode;
            cmdParameters[3] = operater;
            cmdParameters[4] = color;
            List<ELabel> lstELabel = new List<ELabel>();
            DataTable dt = isValid? getSeedItemsDt4Valid(deskId, seedsNo, barcode, operater) : getSeedItemsDt(deskId, seedsNo, barcode);
            foreach (DataRow dr in dt.Rows)
            {
                WmsImportSeeds_tmp dbObj = new WmsImportSeeds_tmp(dr);
                if (!isValid)
                {
                    dbObj.operater = operater;
                    dbObj.deskId = deskId;
                    dbObj.color = color;
                    if (dbObj._elabId == 0)
                    {
                        WmsDeskCustomer wdc = new WmsDeskCustomer();
                        wdc.getByCustNameDesk(deskId, dbObj.custName);
                        dbObj.port = wdc.portNo;
                        dbObj._elabId = wdc.custid;
                    }
                    dbObj.state = (int)enumSeedsState.已亮灯;
                    dbObj.Update();
                }
                lstELabel.Add(getElabel(dbObj));
            }
            return lstELabel;
        }

        internal List<ELabel> startNewDeskSeed(string seedsNo, string barcode, int operater, int color, bool isValid)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = barcode;
            cmdParameters[2] = operater;
            cmdParameters[3] = color;
            List<ELabel> lstELabel = new List<ELabel>();
            DataTable dt;
            if (isValid)
            {
                dt = getSeedItemsDt4DeskValid(seedsNo, barcode, operater);
            }
            else
            {
                dt = getSeedItemsDeskDt(seedsNo, barcode);
            }
            WmsImportSeeds_tmp dbObj = new WmsImportSeeds_tmp();
            dbObj._category2 = operater.ToString() ?? "";
            dbObj.seedsNo = seedsNo;
            dbObj.barcode = barcode;
            dbObj.updateDeskOper();
            foreach (DataRow dr in dt.Rows)
            {
                dbObj = new WmsImportSeeds_tmp(dr);
                dbObj._elabId = dbObj.deskId;
                dbObj.color = color;
                lstELabel.Add(getElabel(dbObj));
            }
            return lstELabel;
        }
        private DataTable getSeedItemsDt4DeskValid(string seedsNo, string barcode, int operater)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = barcode;
            cmdParameters[2] = operater;
            return CustQuery(1101).Tables[0];
        }
        private DataTable getSeedItemsDt4Valid(int deskId, string seedsNo, string barcode, int operater)
        {
            cmdParameters[0] = deskId;
            cmdParameters[1] = seedsNo;
            cmdParameters[2] = barcode;
            cmdParameters[3] = operater;
            return CustQuery(302).Tables[0];
        }
        public DataTable getSeedItemsDt(int deskId, string seedsNo, string barcode)
        {
            cmdParameters[0] = deskId;
            cmdParameters[1] = seedsNo;
            cmdParameters[2] = barcode;
            return CustQuery(300).Tables[0];
        }
        public DataTable getSeedItemsDeskDt(string seedsNo, string barcode)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = barcode;
            return CustQuery(1100).Tables[0];
        }
        public List<ELabel> getSeedLabels(int deskId, string seedsNo, string barcode,int userId,bool isValid)
        {
            DataTable dt = isValid ? getSeedItemsDt4Valid(deskId, seedsNo, barcode,userId) : getSeedItemsDt(deskId, seedsNo, barcode);
            List<ELabel> lstELabel = new List<ELabel>();
            foreach (DataRow dr in dt.Rows)
            {
                WmsImportSeeds_tmp dbObj = new WmsImportSeeds_tmp(dr);
                dbObj.operater = userId;
                dbObj.deskId = deskId;
                dbObj.color = 1;
                if (dbObj._elabId == 0)
                {
                    WmsDeskCustomer wdc = new WmsDeskCustomer();
                    wdc.getByCustNameDesk(deskId, dbObj.custName);
                    dbObj.port = wdc.portNo;
                    dbObj._elabId = wdc.custid;
                }
                dbObj.state = (int)enumSeedsState.已亮灯;
                dbObj.Update();
                lstELabel.Add(getElabel(dbObj));
            }
            return lstELabel;
        }
        private ELabel getElabel(WmsImportSeeds_tmp dbObj)
        {
            ELabel label = new ELabel();
            label.count = Convert.ToInt16(dbObj.countOut);
            label.address = dbObj.elabAddress;
            label.port = dbObj.port;
            label.color = dbObj.color;
            label.labelId = dbObj.elabId;
            label.color = label.color > 0? label.color : 1;
            label.seedsId = dbObj.ID;
            label.barcode = dbObj.barcode;
            label.seedsNo = dbObj.seedsNo;
            label.deskId = dbObj.deskId;
            label.name = dbObj.itemName;
            label.userId = dbObj.operater;
            return label;
        }

        internal int pickSeedItem(int seedsId,int userId, enumSeedsState enumSeedsState)
        {
            this.cmdParameters[0] = seedsId;
            this.cmdParameters[1] = (int)enumSeedsState;
            this.cmdParameters[2] = userId;//strClause
            return this.CustOper(500);
        }

        internal int deleteOrder(string seedsNo)
        {
            cmdParameters[0] = seedsNo;
            DataTable dt =  CustQuery(601).Tables[0];
            int ret = Convert.ToInt16(dt.Rows[0][0].ToString());
            if(ret > 0)         
            {
                return -1;
            }
            return CustOper(600);
        }

        internal DataTable getSumCount(string seedsNo, string barcode)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = barcode;
            return CustQuery(700).Tables[0];
        }

        internal DataTable getLightInfo(string barcode,int deskId)
        {
            cmdParameters[0] = barcode;
            cmdParameters[1] = deskId;
            return CustQuery(800).Tables[0];
        }

        internal DataTable getCustomerSeedsList(string seedsNo,string barcode)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = barcode;
            return CustQuery(900).Tables[0];
        }

        internal int pickSeedDeskItem(string currentSeedsNo, string currentBarcode, int deskId,int userid)
        {
            cmdParameters[0] = currentSeedsNo;
            cmdParameters[1] = currentBarcode;
            cmdParameters[2] = deskId;
            cmdParameters[3] = userid;
            int row = CustOper(1200);
            return row;
        }

        internal DataSet queryDesk(string seedNo, string barcode,bool isValid)
        {
            string strValid = isValid ? "1" : "0";
            cmdParameters[0] = seedNo;
            cmdParameters[1] = barcode;
            cmdParameters[2] = strValid;
            return CustQuery(1300);
        }

        internal DataTable getPrintCodes(string seedsNo, string barcode)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = barcode;
            return CustQuery(1400).Tables[0];
        }

        internal int resetOut(string seedsNo, string barcode)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = barcode;
            return CustOper(910);
        }

        internal DataSet queryDesk(string condition)
        {
            cmdParameters[0] = condition;
            return CustQuery(1310);
        }

        internal DataSet queryDeskSeeds(string query, int start, int end)
        {
            cmdParameters[0] = query;
            rownumStart = start;
            rownumEnd = end;
            return CustQuery(1500);
        }
    }
    [Serializable]
    internal class WmsImportSeeds_Imp : WmsImportSeeds_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsImportSeeds _model = (WmsImportSeeds)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsimportseeds  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    base._strSql = base._strSql + "; SELECT COUNT(*) FROM t_wmsimportseeds  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsimportseeds WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 200://seedsNo
                    base._strSql = @"; select barcode,itemName,count(0) as count from t_wmsimportseeds "
                                +" WHERE seedsNo = @seedsNo and color ={0} group by barcode,itemName;";
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    base._pkFieldName = "[seedsNo],[barcode],[elabId],[custName],[itemName],[category1],[category2],[color],[count],[countOut],[custOrder],[port],[deskId],[operater] ,[elabAddress] ,[causer]";
                    base._strSql = "; insert into t_wmsImportseeds ({0}) select {1} from t_wmsImportseeds_tmp " 
                                + "WHERE seedsNo = @seedsNo and color ={2} ;";
                    base._strSql = base._strSql + "; insert into t_wmsImportseeds_tmp ({0}) select {1} from t_wmsimportseeds " 
                                + "WHERE seedsNo = @seedsNo and color ={2} ;";
                    base._strSql = base._strSql + "; delete from t_wmsImportseeds_tmp WHERE seedsNo = @seedsNo and color = {2};";
                    base._strSql = base._strSql + "; delete from t_wmsImportseeds WHERE seedsNo = @seedsNo and color = {2};";
                    base._strSql = string.Format(base._strSql + sqlCmd.CommandText, base._pkFieldName, base._pkFieldName, _model.CmdParameters[0]);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 300:
                    base._strSql = @"SELECT * FROM t_wmsImportSeeds WHERE barcode = @barcode and deskId = @deskId and seedsNo = @seedsNo "
                          + @"ORDER BY state,custOrder";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[0]);
                    break;
                case 302:
                    base._strSql = @"SELECT * FROM t_wmsImportSeeds_tmp WHERE barcode = @barcode and deskId = @deskId and seedsNo = @seedsNo "
                          +@" and category2 = @operater and (state != @statePicked ) "
                          +@"ORDER BY state,custOrder";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@operater", _model.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", (int)enumSeedsState.已按灭);
                    break;
                case 1100:
                    base._strSql = @"SELECT * FROM t_wmsImportSeeds WHERE barcode = @barcode "
                          + " and seedsNo = @seedsNo "
                          + @"ORDER BY deskId,state,custOrder";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    break;
                case 1101:
                    base._strSql = @"SELECT * FROM t_wmsImportSeeds_tmp WHERE barcode = @barcode "
                          + @" and seedsNo = @seedsNo "
                          + @" and category2 = @operater and (state != @statePicked ) "
                          + @"ORDER BY deskId,state,custOrder";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@operater", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", (int)enumSeedsState.已按灭);
                    break;
                case 400:
                    base._strSql = @"SELECT * FROM t_wmsImportSeeds WHERE seedsNo = @seedsNo ";
                    base._strSql += @" ORDER BY barcode ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    break;
                case 500:
                    base._strSql = @"; update t_wmsImportSeeds set state = @state WHERE ID = @seedsId;";
                    base._strSql += @"; update t_wmsImportSeeds_tmp set state = @state WHERE ID = @seedsId;";
                    base._strSql += @"; update t_wmsOutSeeds set state = @state WHERE ID = @seedsId;";
                    base._strSql += @"; update t_wmsDeskSeeds set isPicked = IIF(seedsItems = pickedItems,1,0) WHERE currentSeedsNo in ( select seedsNo from t_wmsimportseeds_tmp where id=@seedsId) ";
                    base._strSql += @"; update t_wmsdeskseeds_tmp set isPicked = IIF(seedsItems = pickedItems,1,0) WHERE currentSeedsNo in ( select seedsNo from t_wmsimportseeds_tmp where id=@seedsId) ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@state", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@seedsId", _model.CmdParameters[0]);
                    break;
                case 501:
                    base._strSql = @"SELECT * FROM t_wmsimportseeds WHERE id = @seedsId ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsId", _model.CmdParameters[0]);
                    break;
                case 600:
                    base._pkFieldName = "[seedsNo],[barcode],[elabId],[custName],[itemName],[category1],[category2],[color],[count],[countOut],[custOrder],[port],[deskId],[operater] ,[elabAddress] ,[causer]";

                    base._strSql = "; insert into t_wmsImportseeds_delete ({0}) select {1} from t_wmsImportseeds " + sqlCmd.CommandText;
                    base._strSql = base._strSql + "; delete from t_wmsImportseeds " + sqlCmd.CommandText;
                    base._strSql = base._strSql + "; insert into t_wmsImportseeds_delete ({0}) select {1} from t_wmsImportseeds_tmp " + sqlCmd.CommandText;
                    base._strSql = base._strSql + "; delete from t_wmsImportseeds_tmp " + sqlCmd.CommandText;
                    base._strSql = string.Format(base._strSql, base._pkFieldName, base._pkFieldName);
                    base._strSql += @";update t_wmsOutSeeds set state=@state" + sqlCmd.CommandText;
                    base._strSql += @";update t_wmsOutHeader set state = @headerState from t_wmsOutHeader where customOrder in (select seedsNo from t_wmsimportseeds_delete where seedsNo = @seedsNo)";
                    base._strSql += @"  and state = @seedState";
                    base._strSql += @";update t_wmsDeskSeeds_tmp set currentSeedsNo = '' where currentSeedsNo in (select seedsNo from t_wmsimportseeds_delete where  seedsNo = @seedsNo)";
                    base._strSql += @";update t_wmsDeskSeeds set currentSeedsNo = '' where currentSeedsNo in (select seedsNo from t_wmsimportseeds_delete where  seedsNo = @seedsNo)";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", (int)enumSeedsState.订单立案);
                    sqlCmd.Parameters.AddWithValue("@headerState", (int)enumOutStockState.分播未完成);
                    sqlCmd.Parameters.AddWithValue("@seedState", (int)enumSeedsState.批量按灭);
                    break;
                case 601:
                    base._strSql = @"select count(0) from t_wmsImportSeeds where state >=@state and seedsNo=@seedsNo";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@state", (int)enumSeedsState.角色分配);
                    break;
                case 700:
                    base._strSql = @"SELECT seedsNo,barcode,isnull(sum(count),0) count FROM t_wmsImportSeeds  "
                        + "  WHERE  state != @statePicked and state != @stateFinish and seedsNo=@seedsNo  and barcode = @barcode"
                        + "  group by seedsNo,barcode ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", (int)enumSeedsState.已按灭);
                    sqlCmd.Parameters.AddWithValue("@stateFinish", (int)enumSeedsState.批量按灭);
                    break;
                case 800:
                    base._strSql = @"SELECT top 1 barcode,count,itemname,elabId,port,id,color FROM t_wmsImportSeeds  "
                        + "  WHERE  state = @state1 and barcode=@barcode  and deskId = @deskId";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@state1", (int)enumSeedsState.角色分配);
                    break;
                case 900:
                    base._strSql = @"SELECT top 1 * FROM t_wmsImportSeeds  "
                        + "  Where seedsNo = @seedsNo and barcode = @barcode"
                        + "   ORDER BY deskId,state,custOrder";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    break;
                case 901:
                    base._strSql = @"; update t_wmsImportSeeds set deskId = @deskId, port=0,elabId=0,elabAddress=0 "
                        + " WHERE seedsNo = @seedsNo and barcode = @barcode ;";
                    base._strSql += @"update t_wmsImportSeeds_tmp set deskId = @deskId, elabId=0,elabAddress=0  "
                        + " WHERE seedsNo = @seedsNo and barcode = @barcode;";
                    base._strSql += @" update t_wmsOutSeeds set deskId = @deskId, port=0,elabId=0,elabAddress=0 "
                        + " where seedsNo = @seedsNo and barcode = @barcode";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[2]);
                    break;
                case 910:
                    base._strSql = @"; update t_wmsImportSeeds set custOrder = '0', applyCount=0,isOut=0,state=200,pickCount=0,pickUser='',pickTime='' "
                        + " WHERE seedsNo = @seedsNo and barcode = @barcode ;";
                    base._strSql += @"update t_wmsImportSeeds_tmp set isOut=0,state=200,pickCount=0,pickUser='',pickTime=''  "
                        + " WHERE seedsNo = @seedsNo and barcode = @barcode;";
                    base._strSql += @" update t_wmsOutSeeds set state=200,pickTime='' "
                        + " where seedsNo = @seedsNo and barcode = @barcode";
                    base._strSql += @"; delete from t_wmsDeskSeeds";
                    base._strSql += @"; delete from t_wmsDeskSeeds_tmp";
                    base._strSql += @";update t_wmsDeskLights set state = 1";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    break;
                case 1200:
                    base._strSql = @"select * from t_wmsImportSeeds_tmp where (deskId = @deskId and barcode = @barcode "
                                + " and seedsNo = @seedsNo)";
                    base._strSql += " and category2 = @operater and (state != @statePicked) ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@operater", _model.CmdParameters[3]);
                    sqlCmd.Parameters.AddWithValue("@statePicked", enumSeedsState.已按灭);
                    break;
                case 1300:
                    base._strSql = "; select seedsNo,deskId,counts,itemNames,barcode,pickedItems"
                                     +",case seedsItems when pickedItems then 1 else 0 end as isPicked "
                                     +" from t_wmsdeskseeds where 1 = 1"
                                     +(Convert.ToString(_model.CmdParameters[2]) == "1" ? " and isValid = 1 " : "")
                                     + " and (barcode=@barcode or seedsNo=@seedsNo)";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    break;
                case 1310:
                    base._strSql = "select seedsNo,deskId,counts,barcode,pickedItems"
                                     + " from t_wmsdeskseeds where 1 = 1" + _model.CmdParameters[0];
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 1400:
                    base._strSql = "; select barcode,itemName,sum(count) as count,seedsNo from t_wmsimportseeds "
                                     + " where seedsNo=@seedsNo "
                                     + " and barcode=@barcode "
                                     + " Group BY seedsNo,barcode,itemName";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    break;
                case 1410:
                    base._strSql = "; select countOut from t_wmsimportseeds where seedsNo = @seedsNo and barcode=@barcode ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[1]);
                    break;
                case 1500:
                    base._strSql = "; select seedsNo,deskId,itemName,barcode,seedsItems,pickedItems "
                                     + " ,isnull(counts,0) as count,pickCount from t_wmsdeskseeds where 1 = 1" + _model.CmdParameters[0];
                    sqlCmd.CommandText = base._strSql;
                    break;
            }
        }
    }
}
