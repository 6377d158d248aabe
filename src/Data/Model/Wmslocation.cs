using System;
using System.Collections.Generic;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2017/8/12 11:39:11.
    /// </summary>
    [Serializable]
    public class Wmslocation : WmsLocation_base
    {
        public Wmslocation()
        {
        }
        public Wmslocation(System.Data.SqlClient.SqlConnection _Conn)
            : base(_Conn)
        {
        }
        public Wmslocation(int id)
            : base(id)
        {
        }
        public Wmslocation(System.Data.DataRow dr)
            : base(dr)
        {
        }

        public Wmslocation(string locationId)
        {
            cmdParameters[0] = locationId;
            getModel(10);
        }
        public int Add()
        {
            base.Add();
            locationId128 = Util.getCode128(locationId ?? "");
            Update();
            return ID;
        }

        protected override void getImp()
        {
            model_imp = new Wmslocation_Imp();
        }

        public int freeLocations()
        {
            return CustOper(400);
        }

        public DataTable getLocations(string locId)
        {
            cmdParameters[0] = locId;
            return CustQuery(500).Tables[0];
        }

        public bool updateLocationStatus(string IDS, int status, int operId)
        {
            cmdParameters[0] = IDS;
            cmdParameters[1] = status;
            cmdParameters[2] = operId;
            return CustOper(620)>0;
        }

        public bool updateLocationLabelId(string IDs, LocStructs locs, int operId)
        {
            cmdParameters[0] = IDs;
            cmdParameters[1] = locs.elabId;
            cmdParameters[2] = operId;
            return CustOper(640) > 0;
        }

        public int deleteLocations(string IDs)
        {
            cmdParameters[0] = IDs;
            return CustOper(650);
        }

        public DataTable getLocationsUsedPercent()
        {
            return CustQuery(670).Tables[0];
        }

        internal bool updateLocationOwnerCode(string IDs, LocStructs locs, int operId)
        {
            cmdParameters[0] = IDs;
            cmdParameters[1] = locs.ownerCode;
            cmdParameters[2] = operId;
            return CustOper(680) > 0;
        }
    }
    [Serializable]
    internal class Wmslocation_Imp : WmsLocation_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);
            Wmslocation _model = (Wmslocation)modelObj;
            switch (_cust_op_flag)
            {
                case 99:
                    base._strSql = @"SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmslocation  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    base._strSql = "SELECT * FROM (" + base._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    base._strSql = base._strSql + "; SELECT COUNT(*) FROM t_wmslocation  WHERE DR = 1 " + _model.CmdParameters[0].ToString();
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", _rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 100:
                    base._strSql = @"SELECT * FROM t_wmslocation WHERE NAME = @NAME";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _model.CmdParameters[0]);
                    break;
                case 400:
                    base._strSql+= @"SELECT * FROM t_wmslocation WHERE status = @status";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@status", (int)enumLocationStatus.未使用);
                    break;
                case 500:
                    base._strSql += @"SELECT locationId FROM t_wmslocation WHERE locationId like @locId+'%' ";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@locId", _model.CmdParameters[0]);
                    break;
                case 600:
                    base._strSql = @"SELECT * FROM t_wmslocation WHERE locationId = @locationId";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@locationId", _model.CmdParameters[0]);
                    break;
                case 620:
                    base._strSql += @"update t_wmslocation set status=@status,modifyTime=getdate(),modifiedby=@operId WHERE id in (" + AddIdParameters(sqlCmd, _model.CmdParameters[0]) + ")";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@status", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operId", _model.CmdParameters[2]);
                    break;
                case 640:
                    base._strSql += @"update t_wmslocation set elabId=@elabId , modifyTime = getdate(),modifiedby=@operId "
                        + " WHERE id in (" + AddIdParameters(sqlCmd, _model.CmdParameters[0]) + ")";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@elabId", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operId", _model.CmdParameters[2]);
                    break;
                case 650:
                    base._strSql += @"delete t_wmslocation  WHERE id in (" + AddIdParameters(sqlCmd, _model.CmdParameters[0]) + ")";
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 670:
                    base._strSql += @"select count(distinct locationId) TotalCount "
                        + @", sum(case  when qty1=0 then 1 else 0 end )/count(distinct locationId) as TotalNum from t_wmsLocation_vw";
                    sqlCmd.CommandText = base._strSql;
                    break;
                case 680:
                    base._strSql += @"update t_wmslocation set ownerCode=@ownerCode,modifyTime=getdate(),modifiedby=@operId WHERE id in (" + AddIdParameters(sqlCmd, _model.CmdParameters[0]) + ")";
                    sqlCmd.CommandText = base._strSql;
                    sqlCmd.Parameters.AddWithValue("@ownerCode", _model.CmdParameters[1]);
                    sqlCmd.Parameters.AddWithValue("@operId", _model.CmdParameters[2]);
                    break;
                }
        }

        private static string AddIdParameters(System.Data.SqlClient.SqlCommand sqlCmd, object ids)
        {
            string[] parts = Convert.ToString(ids).Split(',');
            List<string> names = new List<string>();
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim().Trim('\'').Trim();
                if (part.Length == 0) continue;
                string name = "@id" + i;
                sqlCmd.Parameters.AddWithValue(name, int.Parse(part));
                names.Add(name);
            }
            return string.Join(",", names.ToArray());
        }
    }
}
