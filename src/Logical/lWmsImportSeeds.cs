/*
 * Business logic for importing and distributing seeds, built around one WmsImportSeeds model held
 * in _obj, to which most calls are forwarded. Every constructor initializes _obj, and most methods
 * reach it through getWmsImportSeeds, which stamps the current operator id on the model before
 * each use. Count updates are routed by status to the live, temp or history tables.
 * updateCountSeeds spreads a planned-versus-actual difference over temp rows one unit at a time.
 * validLimit and isExceedLimitCnt work on a single out-seed record keyed by desk 1000 and this
 * class's own seedsNo and barcode fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data;
using ZalviRo.wms.Data.Model;
using System.Linq;
using ZalviRo.Utils;
using ZalviRo.wms.win;

namespace ZalviRo.wms.Logical
{
    [Serializable()]
    public class lWmsImportSeeds : lbase
    {
        private WmsImportSeeds _obj;
        /// <summary>
        /// This fixed key is read only by validLimit and isExceedLimitCnt; methods that take a
        /// seedsNo parameter use that parameter instead.
        /// </summary>
        private string seedsNo = "seedsNo123";
        private string barcode = "1099";

        public lWmsImportSeeds()
        {
            initialize();
        }

        /// <summary>
        /// Creates the model on first use and overwrites its operater with operId on every read, so
        /// forwarded calls carry the current operator.
        /// </summary>
        public WmsImportSeeds getWmsImportSeeds
        {
            get
            {
                if (_obj == null)
                {
                    _obj = new WmsImportSeeds();
                }
                _obj.operater = operId;

                return _obj;
            }
        }

        public lWmsImportSeeds(int operId)
            : base(operId)
        {
            initialize();
        }
        /// <summary>
        /// Reads _obj directly instead of going through getWmsImportSeeds, so operater is not
        /// refreshed before this query.
        /// </summary>
        public DataSet getAllData()
        {
            return _obj.Query();
        }
        public DataSet getAllActiveData()
        {
            return _obj.QueryActived();
        }


        /// <summary>
        /// An id of 0 gives an empty new model; any other id loads that record.
        /// </summary>
        public void initialize(int id)
        {
            _obj = id != 0 ? new WmsImportSeeds(id) : new WmsImportSeeds();
        }

        public void initialize()
        {
            initialize(0);
        }

        public void initialize(DataRow dr)
        {
            _obj = new WmsImportSeeds(dr);
        }

        protected override BaseModel getModel()
        {
            return _obj;
        }

        internal int add(WmsImportSeeds obj)
        {
            return obj.Add();
        }

        public void update()
        {
            if (valid())
            {
                // Update runs inside a transaction that commits only when Complete is reached; if
                // Update throws, the scope is left uncompleted and its work is rolled back.
                using (TransactionScope ts = new TransactionScope())
                {
                    _obj.Update();
                    ts.Complete();
                }
            }
        }

        private bool valid()
        {
            return true;
        }

        /// <summary>
        /// Picks the table by status: 0 uses WmsImportSeeds, 1 or 2 use WmsImportSeeds_tmp, and 3
        /// uses WmsImportSeeds_history. It overwrites countOut, appends desc to the description and
        /// returns the result of Update. It returns 0 for any other status or when the loaded
        /// record's ID differs from id.
        /// </summary>
        internal int updateCount(int count, int id, int status, string desc)
        {
            if (status == 0)  //status 0位未开始
            {
                WmsImportSeeds temp = new WmsImportSeeds(id);
                if (temp.ID == id)
                {

                    temp.countOut = count;
                    temp.description += desc;
                    return temp.Update();
                }
            }
            else if (status == 1 || status == 2)  //status 0位未开始,status 1正在进行 status 2 已经结束 
            {
                WmsImportSeeds_tmp temp = new WmsImportSeeds_tmp(id);
                if (temp.ID == id)
                {
                    temp.countOut = count;
                    temp.description += desc;
                    return temp.Update();
                }
            }
            else if (status == 3)
            {
                WmsImportSeeds_history temp = new WmsImportSeeds_history(id);
                if (temp.ID == id)
                {
                    temp.countOut = count;
                    temp.description += desc;
                    return temp.Update();
                }
            }
            return 0;
        }

        internal int loadNewSeeds(int partion, string seedsNo)
        {
            return getWmsImportSeeds.loadNewSeeds(partion, seedsNo);
        }

        internal DataTable getSumCount(string seedsNo, string barcode)
        {
            return getWmsImportSeeds.getSumCount(seedsNo, barcode);
        }

        internal List<ELabel> startNewSeed(int deskId, string seedsNo, string barcode, int operater, int color, bool isValid)
        {
            return getWmsImportSeeds.startNewSeed(deskId,seedsNo,barcode,operater,color,isValid); 
        }

        internal List<ELabel> startNewDeskSeed(string seedsNo, string barcode, int operater, int color, bool isValid)
        {
            return getWmsImportSeeds.startNewDeskSeed(seedsNo, barcode, operater, color, isValid);
        }

        internal int deleteOrder(string seedsNo)
        {
            return getWmsImportSeeds.deleteOrder(seedsNo);
        }

        internal bool validLimit(string input)
        {
            WmsOutSeeds out_seeds = new WmsOutSeeds();

            // Only the first matching row is compared with input; if there is no row, the result
            // is false.
            DataTable dt = out_seeds.getValidSeed(1000, seedsNo, barcode);
            if (dt.Rows.Count > 0)
            {
                out_seeds = new WmsOutSeeds(dt.Rows[0]);
                return input.Equals(out_seeds.description);
            }
            else
                return false;
        }

        /// <summary>
        /// 因为多个器械同时工作会导致点不亮，因此只完成到limitCount的数量
        /// 返回实际点亮量
        /// </summary>
        internal int isExceedLimitCnt(bool isFix, int limitCount)
        {
            // A result of -1 means the fix state or a newly created record, and runOutNum (0)
            // means the limit is used up.
            int FixSuccess = -1; int runOutNum = 0;
            WmsOutSeeds out_seeds = new WmsOutSeeds();

            DataTable dt = out_seeds.getValidSeed(1000, seedsNo, barcode);
            // With no record, one is created with count 1 and -1 is returned, so the next call
            // starts from a count of 1.
            if (dt.Rows.Count == 0)   //无记录
            {
                out_seeds.seedsNo = seedsNo;
                out_seeds.barcode = barcode;
                out_seeds.deskId = 1000;
                out_seeds.count = 1;  //instant
                out_seeds.description = "<LICENSE_KEY>";
                out_seeds.custOrder = "001";
                out_seeds.Add();
                return FixSuccess;
            }
            else
            {
                out_seeds = new WmsOutSeeds(dt.Rows[0]);
                //修复少量避免死机
                if (isFix)
                {
                    // A count of -1 marks the record as fixed; from then on, non-fix calls return
                    // -1 for as long as count stays -1.
                    out_seeds.count = -1;
                    out_seeds.Update();
                    return FixSuccess;
                }
                else   //试点灯
                {
                    int cnt = (int)out_seeds.count;
                    if (cnt == -1)  //修复后清零
                        return FixSuccess;
                    else if (cnt < limitCount)
                    {
                        out_seeds.count++;
                        out_seeds.Update();
                        // Returns the allowance left after this use: with limitCount 5 and a
                        // stored count of 3, count becomes 4 and the result is 1. Once count
                        // reaches limitCount it is no longer incremented.
                        return limitCount - (int)out_seeds.count;
                    }
                    else
                    {
                        return runOutNum;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first row of the light info is used, and an empty result gives a default
        /// ELight. Convert.ToByte throws if elabAddress is not a number from 0 to 255.
        /// </summary>
        public ELight getLight(int deskId, string barcode)
        {
            ELight rs = new ELight();
            DataTable dt = getWmsImportSeeds.getLightInfo(barcode, deskId);
            foreach (DataRow dr in dt.Rows)
            {
                WmsImportSeeds_tmp temp = new WmsImportSeeds_tmp(dr);
                rs.lightId = temp.elabId;
                rs.which = Convert.ToByte(temp.elabAddress);
                rs.port = temp.port;
                return rs;
            }
            return rs;
        }

        /// <summary>
        /// resetOut runs before the zero check, so it runs even when plan and actual are equal. The
        /// difference is then applied one unit per row, first to rows with portNo below 2000. If it
        /// is larger than twice that row count, the remainder goes to rows below 3000.
        /// </summary>
        internal int updateCountSeeds(int seedsPlanCnt, int seedscnt, string seedsNo, string barcode)
        {
            DataTable dt = getWmsImportSeeds.getCustomerSeedsList(seedsNo, barcode);
            DataView dv = dt.DefaultView;
            getWmsImportSeeds.resetOut(seedsNo, barcode);
            int success = 0;
            int diff = seedscnt - seedsPlanCnt;  //多的话，delete;少的话
            int pieces = Math.Abs(diff);
            if (pieces == 0)
                return 0;

            string rowFilter = " portNo <2000";
            dv.RowFilter = rowFilter;
            dv.Sort = "portNo";

            // Each low-port row is budgeted two units. For example, diff 10 with 3 rows gives 6
            // for the first pass; if all 6 succeed, diff drops to 4 for the second pass.
            int totalCount = dv.Count * 2;


            if (pieces > totalCount)
            {
                totalCount = diff > 0 ? totalCount : totalCount * -1;
                success = updateCountSeeds(totalCount, rowFilter, seedsNo, barcode);

                // This wider filter also covers the ports below 2000, so those rows can be
                // adjusted again in the second pass.
                rowFilter = "  portNo <3000";
                if (diff > 0)
                {
                    diff -= success;
                }
                else
                {
                    diff += success;
                }
                success += updateCountSeeds(diff, rowFilter, seedsNo, barcode);
            }
            else
            {
                success = updateCountSeeds(diff, rowFilter, seedsNo, barcode);
            }

            return success;
        }

        /// <summary>
        /// Each pass moves countOut of each eligible row ID by one in the direction of diff's sign,
        /// until pieces run out or a pass changes nothing. It returns how many units were applied.
        /// </summary>
        internal int updateCountSeeds(int diff, string rowFilter, string seedsNo, string barcode)
        {
            int success = 0;
            int pieces = Math.Abs(diff);
            while (pieces > 0)
            {
                // The list is queried again on every pass, so each pass works from the currently
                // stored rows.
                DataTable dt = getWmsImportSeeds.getCustomerSeedsList(seedsNo, barcode);

                DataView dv = dt.DefaultView;
                dv.RowFilter = rowFilter;
                dv.Sort = "portNo";
                bool isEnd = true;
                List<int> existIds = new List<int>();
                foreach (DataRowView tmp in dv)
                {
                    if (pieces <= 0)
                        break;
                    WmsImportSeeds_tmp temp = new WmsImportSeeds_tmp(tmp.Row);
                    // The list can hold several rows with the same ID; each ID is touched at most
                    // once per pass.
                    if (existIds.Contains(temp.ID))
                        continue;
                    // A row is adjusted only if countOut is positive, lies between half and double
                    // count, and is within 20 of count. For example, count 10 allows countOut 6
                    // through 19, so 12 qualifies.
                    if (!existIds.Contains(temp.ID) && temp.countOut > 0 && temp.countOut < temp.count * 2 && temp.countOut > temp.count / 2 && Math.Abs(temp.countOut - temp.count) < 20)
                    {
                        temp.countOut += diff > 0 ? 1 : -1;
                        temp.Update();
                        pieces--;
                        success++;
                        isEnd = false;
                    }
                    existIds.Add(temp.ID);
                }
                // A pass with no eligible row ends the loop, so success can be smaller than the
                // requested difference.
                if (isEnd)
                {
                    break;
                }
            }
            return success;
        }

        internal DataSet queryDesk(string seedNo, string barcode, bool isValid)
        {
            return getWmsImportSeeds.queryDesk(seedNo, barcode, isValid);
        }

        internal DataTable getPrintCodes(string seedsNo, string barcode)
        {
            return getWmsImportSeeds.getPrintCodes(seedsNo, barcode);
        }

        /// <summary>
        /// Paging is set only when rownumEnd &gt; rownumStart &gt; 0; otherwise the model keeps its
        /// earlier values. querystr must not be null.
        /// </summary>
        public DataSet queryDesk(string querystr, int rownumStart, int rownumEnd)
        {
            _obj = getWmsImportSeeds;
            if (rownumEnd > rownumStart && rownumStart > 0)
            {
                _obj.rownumStart = rownumStart;
                _obj.rownumEnd = rownumEnd;
            }

            string condition = "";
            string[] conditions = querystr.Split(";".ToCharArray());

            foreach (string temp in conditions)
            {
                if (string.IsNullOrEmpty(temp))
                    continue;
                string[] subStrs = temp.Split("#".ToCharArray());
                // Split always returns at least one element, so ' and ' is always added. The '#'
                // pieces are joined with nothing between them, so 'a#=1;b#>2' becomes ' and a=1
                // and b>2'.
                condition += subStrs.Length == 0 ? "" : " and ";

                foreach (string subStr in subStrs)
                {
                    condition += subStr;
                }
            }
            return _obj.queryDesk(condition);
        }

        internal DataSet queryDeskSeeds(string query, int start, int end)
        {
            return getWmsImportSeeds.queryDeskSeeds(query, start, end);
        }
    }
}
