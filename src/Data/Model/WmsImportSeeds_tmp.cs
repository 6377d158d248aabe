/*
 * Entity for temporary seed-import rows with a name lookup (query 100) and updateDeskOper.
 * updateDeskOper runs custom operation 200 without writing any cmdParameters slot. WmsImportSeeds
 * sets seedsNo, barcode and _category2 on a blank instance before calling it.
 */
using System;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2018/8/8 22:45:00.
    /// </summary>
    [Serializable]
    public class WmsImportSeeds_tmp : WmsImportSeeds_tmp_base
    {
        public WmsImportSeeds_tmp()
        {
        }
        public WmsImportSeeds_tmp(int id)
            : base(id)
        {
        }
        public WmsImportSeeds_tmp(System.Data.DataRow dr)
            : base(dr)
        {
        }
        protected override void getImp()
        {
            model_imp = new WmsImportSeeds_tmp_Imp();
        }
        public System.Data.DataSet QueryByName(string name)
        {
            this.cmdParameters[0] = name;//strClause
            return this.CustQuery(100);
        }

        internal int updateDeskOper()
        {
            return CustOper(200);
        }
    }
}
