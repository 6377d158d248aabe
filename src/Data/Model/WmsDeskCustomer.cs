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

        internal int updatePorts(int deskId, int portNo,int startId,int endId)
        {
            cmdParameters[0] = deskId;
            cmdParameters[1] = portNo;
            cmdParameters[2] = startId;
            cmdParameters[3] = endId;
            if (startId == 0 && (startId == endId)) return CustOper(200);
            else return CustOper(201);
        }

    }
    [Serializable]
    internal class WmsDeskCustomer_Imp : WmsDeskCustomer_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            WmsDeskCustomer _model = (WmsDeskCustomer)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsdeskcustomer  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    base._strSql = base._strSql + "; SELECT COUNT(*) FROM t_wmsdeskcustomer  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmsdeskcustomer WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 200:
                    base._strSql = @"UPDATE t_wmsdeskcustomer set portNo = @portNo WHERE deskId=@deskId and category1>=@startId and category1<=@endId";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@portNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@startId", _model.CmdParameters[2]);
                    sqlCmd.Parameters.AddWithValue("@endId", _model.CmdParameters[3]);
                    break;
                case 201:
                    base._strSql = @"UPDATE t_wmsdeskcustomer set portNo = @portNo WHERE deskId=@deskId and custName=@custName";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@portNo", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@custName", _model.CmdParameters[2]);
                    break;
                case 300:
                    base._strSql = @"SELECT * FROM t_wmsDeskCustomer WHERE custName=@custName and deskId = @deskId ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@custName", _model.CmdParameters[0]);
                    sqlCmd.Parameters.AddWithValue("@deskId", _model.CmdParameters[1]);
                    break;
                case 101:
                    base._strSql = @"delete  FROM t_wmsdeskcustomer ";
                    sqlCmd.CommandText = base._strSql;
                    break;
            }
        }
    }
}
