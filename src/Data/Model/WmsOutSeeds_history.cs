/*
 * History-table model for out-seed records: it uses WmsOutSeeds_history_Imp as its implementation,
 * and its name lookup passes the name as the first command parameter to custom query 100.
 */
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    public class WmsOutSeeds_history : WmsOutSeeds_history_base
    {
        public WmsOutSeeds_history()
        {}

        public WmsOutSeeds_history(int id) : base(id){}

        public WmsOutSeeds_history(DataRow dr) : base(dr){}

        protected override void getImp()
        {
           model_imp = new WmsOutSeeds_history_Imp();
        }

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
   }
}
