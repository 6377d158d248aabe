using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Interface;
using ZalviRo.wms.Data;

namespace ZalviRo.wms.Data.Model
{
    [Serializable()]
    public class WmsOutSeeds_tmp : WmsOutSeeds_tmp_base
    {
        public WmsOutSeeds_tmp()
        {}

        public WmsOutSeeds_tmp(int id) : base(id){}

        public WmsOutSeeds_tmp(DataRow dr) : base(dr){}

        protected override void getImp()
        {
           model_imp = new WmsOutSeeds_tmp_Imp();
        }

        public DataSet QueryByName(string name)
        {
            cmdParameters[0] = name;
            return CustQuery(100);
        }
   }
}
