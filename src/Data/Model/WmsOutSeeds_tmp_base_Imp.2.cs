using System;
using System.Data;
using System.Data.SqlClient;
using Utils;
namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsOutSeeds_tmp_base_Imp 。
	/// </summary>
	 [Serializable]
	internal class WmsOutSeeds_tmp_base_Imp:ZalviRo.Data.BaseObject.BaseModel_Imp 
	{

		override protected void datarowToModel(System.Data.DataRow dr,ZalviRo.Data.BaseObject.BaseModel obj)
		{
			if(dr!=null)
			{
				WmsOutSeeds_tmp_base tmpObj=(WmsOutSeeds_tmp_base)obj;
			if(dr.Table.Columns.Contains("id") && !(dr["id"] is System.DBNull))
			{
				tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
			}
			if(dr.Table.Columns.Contains("deskId") && !(dr["deskId"] is System.DBNull))
			{
			 tmpObj._deskId =Convert.ToInt32(dr["deskId"].ToString());   
			}
			if(dr.Table.Columns.Contains("seedsNo") && !(dr["seedsNo"] is System.DBNull))
			{
			 tmpObj._seedsNo = dr["seedsNo"].ToString();   
			}
			if(dr.Table.Columns.Contains("custOrder") && !(dr["custOrder"] is System.DBNull))
			{
			 tmpObj._custOrder = dr["custOrder"].ToString();   
			}
			if(dr.Table.Columns.Contains("barcode") && !(dr["barcode"] is System.DBNull))
			{
			 tmpObj._barcode = dr["barcode"].ToString();   
			}
			if(dr.Table.Columns.Contains("elabId") && !(dr["elabId"] is System.DBNull))
			{
			 tmpObj._elabId =Convert.ToInt32(dr["elabId"].ToString());   
			}
			if(dr.Table.Columns.Contains("port") && !(dr["port"] is System.DBNull))
			{
			 tmpObj._port =Convert.ToInt32(dr["port"].ToString());   
			}
			if(dr.Table.Columns.Contains("color") && !(dr["color"] is System.DBNull))
			{
			 tmpObj._color =Convert.ToInt32(dr["color"].ToString());   
			}
			if(dr.Table.Columns.Contains("itemName") && !(dr["itemName"] is System.DBNull))
			{
			 tmpObj._itemName = dr["itemName"].ToString();   
			}
			if(dr.Table.Columns.Contains("count") && !(dr["count"] is System.DBNull))
			{
			 tmpObj._count =Convert.ToDecimal(dr["count"].ToString());   
			}
			if(dr.Table.Columns.Contains("unit") && !(dr["unit"] is System.DBNull))
			{
			 tmpObj._unit = dr["unit"].ToString();   
			}
			if(dr.Table.Columns.Contains("elabAddress") && !(dr["elabAddress"] is System.DBNull))
			{
			 tmpObj._elabAddress =Convert.ToInt32(dr["elabAddress"].ToString());   
			}
			if(dr.Table.Columns.Contains("state") && !(dr["state"] is System.DBNull))
			{
			 tmpObj._state =Convert.ToInt32(dr["state"].ToString());   
			}
			if(dr.Table.Columns.Contains("description") && !(dr["description"] is System.DBNull))
			{
			 tmpObj._description = dr["description"].ToString();   
			}
			if(dr.Table.Columns.Contains("operater") && !(dr["operater"] is System.DBNull))
			{
			 tmpObj._operater =Convert.ToInt32(dr["operater"].ToString());   
			}
			if(dr.Table.Columns.Contains("dr") && !(dr["dr"] is System.DBNull))
			{
			 tmpObj._dr =Convert.ToBoolean(dr["dr"].ToString());   
			}
			if(dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is System.DBNull))
			{
			 tmpObj._createtime = dr["createtime"].ToString();   
			}
			if(dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is System.DBNull))
			{
			 tmpObj._lastmodified = dr["lastmodified"].ToString();   
			}
			}
		}
		override protected void CmdPrepare(System.Data.SqlClient.SqlCommand oraCmd)
		{
		WmsOutSeeds_tmp_base tmpObj=(WmsOutSeeds_tmp_base)modelObj;
		switch(_op_flag)
			{
			case (int)opType.create:
				_strSql = "INSERT INTO dbo. T_WMSOUTSEEDS_TMP(DESKID,SEEDSNO,CUSTORDER,BARCODE,ELABID,PORT,COLOR,ITEMNAME,COUNT,UNIT,ELABADDRESS,STATE,DESCRIPTION,OPERATER) VALUES(@DESKID,@SEEDSNO,@CUSTORDER,@BARCODE,@ELABID,@PORT,@COLOR,@ITEMNAME,@COUNT,@UNIT,@ELABADDRESS,@STATE,@DESCRIPTION,@OPERATER)";
				break;
			case (int)opType.update:
				_strSql = "UPDATE dbo.T_WMSOUTSEEDS_TMP SET DESKID = @DESKID,SEEDSNO = @SEEDSNO,CUSTORDER = @CUSTORDER,BARCODE = @BARCODE,ELABID = @ELABID,PORT = @PORT,COLOR = @COLOR,ITEMNAME = @ITEMNAME,COUNT = @COUNT,UNIT = @UNIT,ELABADDRESS = @ELABADDRESS,STATE = @STATE,DESCRIPTION = @DESCRIPTION,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
				break;
			case (int)opType.delete:
				_strSql = "delete from dbo.T_WMSOUTSEEDS_TMP  WHERE ID = @ID";
				break;
			case (int)opType.retrieve:
				_strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS_TMP  WHERE ID = @ID";
				break;
			case (int)opType.retrieveList:
				_strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS_TMP  WHERE DR =1 ";
                if (rownumEnd > 0)
                {
                    _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSOUTSEEDS_TMP WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                }
				_strSql += ";SELECT COUNT(*) FROM T_WMSOUTSEEDS_TMP  WHERE DR =1";
				break;
			case (int)opType.retrieveAll:
				_strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS_TMP   WHERE DR =1";
				_strSql += ";SELECT COUNT(*) FROM T_WMSOUTSEEDS_TMP  WHERE DR =1";
				break;
			case (int)opType.retrieveLastId:
				_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTSEEDS_TMP   WHERE DR =1";
				break;
			case (int)opType.retrieveRecordCount:
				_strSql = "SELECT COUNT(*) FROM T_WMSOUTSEEDS_TMP  WHERE DR =1";
				break;
			}
			oraCmd.CommandText = _strSql;
			fillParameters(oraCmd, tmpObj);
		}
		
        private void fillParameters(SqlCommand oraCmd, WmsOutSeeds_tmp_base tmpObj)
        {
			switch(_op_flag)
			{
			case (int)opType.delete:
			case (int)opType.retrieve:
				oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
				break;
			case (int)opType.retrieveLastId:
				oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
				break;
			case (int)opType.retrieveList:
                if (rownumEnd > 0)
                {
                    oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                    oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                }
				break;
			case (int)opType.retrieveAll:
			case (int)opType.retrieveRecordCount:
				break;
			case (int)opType.update:
				oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
				goto case (int)opType.create;
			case (int)opType.create:
				oraCmd.Parameters.AddWithValue("@DESKID", VerifyDbnull(tmpObj._deskId));
				oraCmd.Parameters.AddWithValue("@SEEDSNO", VerifyDbnull(tmpObj._seedsNo));
				oraCmd.Parameters.AddWithValue("@CUSTORDER", VerifyDbnull(tmpObj._custOrder));
				oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
				oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
				oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
				oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
				oraCmd.Parameters.AddWithValue("@ITEMNAME", VerifyDbnull(tmpObj._itemName));
				oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
				oraCmd.Parameters.AddWithValue("@UNIT", VerifyDbnull(tmpObj._unit));
				oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
				oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
				oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
				oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
				break;
			}
		}

		 override protected enumDbInstance instance
		{
			get
			{ 
                return enumDbInstance.wms;
            }
		}	
		
	 
	}
}
