/*
 * Seeds-import entity that reads seed items for a desk, seeds number and barcode and turns them
 * into ELabel objects. It also runs the custom queries and updates for picking, deleting and
 * reporting. Every method writes its arguments into the shared cmdParameters slots and then calls
 * CustQuery or CustOper with an operation code, so the slots must be filled just before each call.
 * Row changes go through WmsImportSeeds_tmp objects built from the returned rows. Missing label
 * ids are filled from WmsDeskCustomer by customer name and desk.
 */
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

        /// <summary>
        /// Slot 0 takes pariton and slot 1 seedsNo for operation 200; the method returns what
        /// CustOper returns.
        /// </summary>
        internal int loadNewSeeds(int pariton, string seedsNo)
        {
            cmdParameters[0] = pariton;
            cmdParameters[1] = seedsNo;
            return CustOper(200);
        }

        /// <summary>
        /// Returns one ELabel per seed item row. When isValid is true, rows come from query 302 and
        /// are only read. Otherwise they come from query 300, and each row is stamped with
        /// operator, desk and color, set to 已亮灯 and saved before its label is built.
        /// </summary>
        internal List<ELabel> startNewSeed(int deskId, string seedsNo, string barcode,int operater,int color,bool isValid)
        {
            // These slots are overwritten by whichever row helper runs next, since each helper
            // refills the slots in its own order.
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
                    // A zero _elabId means no label is linked yet, so port and label id are taken
                    // from the desk customer with the same custName on this desk; with no match,
                    // the new WmsDeskCustomer's own values are used.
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

        /// <summary>
        /// Desk-level form of startNewSeed: rows come from query 1101 when isValid and from 1100
        /// otherwise, are never saved, and each label uses the row's deskId as its label id.
        /// </summary>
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
            // A blank WmsImportSeeds_tmp carrying the operator in _category2 plus seedsNo and
            // barcode is passed to updateDeskOper, so its operation 200 runs once per call even
            // when the table has no rows.
            WmsImportSeeds_tmp dbObj = new WmsImportSeeds_tmp();
            dbObj._category2 = operater.ToString() ?? "";
            dbObj.seedsNo = seedsNo;
            dbObj.barcode = barcode;
            dbObj.updateDeskOper();
            foreach (DataRow dr in dt.Rows)
            {
                // dbObj is replaced for every row, so the blank object above serves only the
                // updateDeskOper call.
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
        /// <summary>
        /// Each row helper rewrites slots 0 upward before its query, replacing anything a caller
        /// stored earlier.
        /// </summary>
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
        /// <summary>
        /// Works like the non-validating path of startNewSeed, but every row is stamped and saved
        /// whatever isValid is, with color fixed at 1; isValid only chooses between queries 302 and
        /// 300.
        /// </summary>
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
        /// <summary>
        /// Copies display fields into an ELabel; a color of 0 or below becomes 1, so every label
        /// carries a positive color.
        /// </summary>
        private ELabel getElabel(WmsImportSeeds_tmp dbObj)
        {
            ELabel label = new ELabel();
            label.count = Convert.ToInt32(dbObj.countOut);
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

        /// <summary>
        /// The slot order is seed id, state as int, then user, as operation 500 expects.
        /// </summary>
        internal int pickSeedItem(int seedsId,int userId, enumSeedsState enumSeedsState)
        {
            this.cmdParameters[0] = seedsId;
            this.cmdParameters[1] = (int)enumSeedsState;
            this.cmdParameters[2] = userId;//strClause
            return this.CustOper(500);
        }

        /// <summary>
        /// Returns -1 without deleting when the first cell of query 601 is above zero, and
        /// otherwise returns the result of operation 600. Because Rows[0] is read and passed
        /// through Convert.ToInt16, query 601 must return at least one row whose value fits in
        /// Int16.
        /// </summary>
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
            return CustOper(1200);
        }

        internal DataSet queryDesk(string seedNo, string barcode,bool isValid)
        {
            // The validity flag reaches query 1300 as the string "1" or "0", not as a bool.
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

        /// <summary>
        /// This overload passes a ready condition string in slot 0 to query 1310 instead of
        /// separate values.
        /// </summary>
        internal DataSet queryDesk(string condition)
        {
            cmdParameters[0] = condition;
            return CustQuery(1310);
        }

        /// <summary>
        /// Stores start and end in rownumStart and rownumEnd before query 1500, so the paging
        /// bounds are set for this call only if set each time.
        /// </summary>
        internal DataSet queryDeskSeeds(string query, int start, int end)
        {
            cmdParameters[0] = query;
            rownumStart = start;
            rownumEnd = end;
            return CustQuery(1500);
        }
    }
}
