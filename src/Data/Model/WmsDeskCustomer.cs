/*
 * Entity for desk-customer rows that loads a record by customer name and desk and runs custom
 * operations chosen by code. It does this through the shared cmdParameters array, which is reused
 * between calls. Each method therefore fills the slots it needs right before calling CustQuery or
 * CustOper.
 */
using System;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/12/2 23:20:07.
    /// </summary>
    [Serializable]
    public class WmsDeskCustomer : WmsDeskCustomer_base
    {
        public WmsDeskCustomer()
        {
        }
        public WmsDeskCustomer(int id)
            : base(id)
        {
        }
        public WmsDeskCustomer(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsDeskCustomer_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;//strClause
            return this.CustQuery(100);
        }

        /// <summary>
        /// Only the first row of query 300 is loaded; when nothing matches, the object is left as
        /// it was.
        /// </summary>
        public void getByCustNameDesk(int deskId,string custName)
        {
            cmdParameters[0] = custName;
            cmdParameters[1] = deskId;
            DataTable dt = CustQuery(300).Tables[0];
            foreach(DataRow dr in dt.Rows)
            {
                getModel(dr);break;
            }
        }

        internal void trunckData()
        {
            this.CustOper(101);
        }

        /// <summary>
        /// Slots 0 to 3 carry desk, port, start id and end id for either operation.
        /// </summary>
        internal int updatePorts(int deskId, int portNo,int startId,int endId)
        {
            cmdParameters[0] = deskId;
            cmdParameters[1] = portNo;
            cmdParameters[2] = startId;
            cmdParameters[3] = endId;
            // Both ids zero selects operation 200 and any other pair selects 201: (0, 0) gives
            // 200, while (0, 5) or (3, 3) gives 201.
            if (startId == 0 && (startId == endId)) return CustOper(200);
            else return CustOper(201);
        }

    }
}
