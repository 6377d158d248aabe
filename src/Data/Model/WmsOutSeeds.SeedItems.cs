/*
 * Reads and updates seeding rows through numbered custom commands. Each method fills the
 * instance's cmdParameters array by position and then runs CustQuery or CustOper with a case
 * number (200, 201, 300, 400 or 401), which the model's Imp turns into SQL. getSeedItems and
 * getSeedLabels run the same query 200 and wrap each row in a WmsOutSeeds. They then map that
 * object to a SeedsItem or an ELabel. The parameters are positional, so the values for a call must
 * be written just before that call and in the order the case expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalviRo.Data.BaseObject;
using System.Transactions;
using ZalviRo.wms.win;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{

    public partial class WmsOutSeeds : WmsOutSeeds_base
    {

        /// <summary>
        /// Query 200 takes deskId, seedsNo and barcode in slots 0 to 2 and returns the first table
        /// of the result.
        /// </summary>
        public DataTable getSeedItemsDt(int deskId, string seedsNo, string barcode)
        {
            cmdParameters[0] = deskId;
            cmdParameters[1] = seedsNo;
            cmdParameters[2] = barcode;
            return CustQuery(200).Tables[0];


        }

        public bool startSeeds(int deskId, string seedsNo)
        {
            try
            {
                // CustOper runs inside the ambient transaction, so BaseModel_Imp places it on that
                // transaction's shared connection. Complete commits it; if CustOper throws, the
                // scope is disposed without Complete and the work rolls back.
                using (TransactionScope ts = new TransactionScope())
                {
                    cmdParameters[0] = deskId;
                    cmdParameters[1] = seedsNo;
                    CustOper(300);
                    ts.Complete();
                }

                // The catch logs and rethrows, so the method returns true or throws and never
                // returns false.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(WmsOutSeeds), ex);
                throw ex;
            }
        }
        public List<SeedsItem> getSeedItems(int deskId, string seedsNo, string barcode)
        {
            DataTable dt = getSeedItemsDt(deskId, seedsNo, barcode);
            List<SeedsItem> rs = new List<SeedsItem>();
            foreach (DataRow dr in dt.Rows)
            {
                // Each row becomes a WmsOutSeeds only so that its typed fields can be copied.
                WmsOutSeeds temp = new WmsOutSeeds(dr);
                rs.Add(getSeedItemsWcfObject(temp));
            }
            return rs;
        }

        public List<ELabel> getSeedLabels(int deskId, string seedsNo, string barcode)
        {
            DataTable dt = getSeedItemsDt(deskId, seedsNo, barcode);
            List<ELabel> rs = new List<ELabel>();
            foreach (DataRow dr in dt.Rows)
            {
                WmsOutSeeds temp = new WmsOutSeeds(dr);
                rs.Add(getElabel(temp));
            }
            return rs;
        }

        private ELabel getElabel(WmsOutSeeds dbObj)
        {
            ELabel seedIt = new ELabel();
            seedIt.count = Convert.ToInt32(dbObj.count);
            seedIt.address = dbObj.elabAddress;
            seedIt.port = dbObj.port;
            seedIt.color = dbObj.color;
            seedIt.labelId = dbObj.elabId;
            // A color of 0 or below falls back to 1; for example, 0 becomes 1 and 3 stays 3.
            seedIt.color = seedIt.color > 0 ? seedIt.color : 1;
            // The row ID goes with the label so that a press can later be tied back to this
            // seeding row.
            seedIt.seedsId = dbObj.ID;
            return seedIt;
        }

        private SeedsItem getSeedItemsWcfObject(WmsOutSeeds dbObj)
        {
            SeedsItem seedIt = new SeedsItem();
            seedIt.deskId = dbObj.deskId;
            seedIt.seedsNo = dbObj.seedsNo;
            seedIt.custOrder = dbObj.custOrder;
            seedIt.barcode = dbObj.barcode;
            seedIt.elabId = dbObj.elabId;
            seedIt.port = dbObj.port;
            seedIt.itemName = dbObj.itemName;
            seedIt.count = Convert.ToInt32(dbObj.count);
            seedIt.unit = dbObj.unit;
            return seedIt;
        }

        internal int pickSeedItem(int seedsId, enumSeedsState status)
        {
            cmdParameters[0] = seedsId;
            // The state is stored as its integer value.
            cmdParameters[1] = (int)status;
            return CustOper(400);
        }

        internal int lightSeeds(string seedsNo, enumSeedsState status)
        {
            cmdParameters[0] = seedsNo;
            cmdParameters[1] = (int)status;
            // This is keyed by seedsNo alone, so case 401 acts on every row of that seeds number.
            return CustOper(401);
        }

        internal DataTable getValidSeed(int deskId, string seedsNo, string barcode)
        {
            cmdParameters[0] = deskId;
            cmdParameters[1] = seedsNo;
            cmdParameters[2] = barcode;
            // This takes the same three parameters as getSeedItemsDt but runs case 201.
            return CustQuery(201).Tables[0];
        }
    }
   
}
