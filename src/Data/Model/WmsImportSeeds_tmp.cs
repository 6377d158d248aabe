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
    [Serializable]
    internal class WmsImportSeeds_tmp_Imp : WmsImportSeeds_tmp_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsImportSeeds_tmp _model = (WmsImportSeeds_tmp)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsimportseeds_tmp  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    base._strSql = base._strSql + "; SELECT COUNT(*) FROM t_wmsimportseeds_tmp  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsimportseeds_tmp WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 200:
                    base._strSql = "; update t_wmsImportSeeds_tmp set category2 =@category2 where seedsNo=@seedsNo and barcode=@barcode and state >@stateDesked";
                    sqlCmd.Parameters.AddWithValue("@category2", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@barcode", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@stateDesked", enumSeedsState.已亮灯);
                    sqlCmd.CommandText = base._strSql;
                    break;
            }
        }
    }
}
