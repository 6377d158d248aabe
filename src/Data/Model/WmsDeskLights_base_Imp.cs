/*
 * Reads T_WMSDESKLIGHTS rows into WmsDeskLights_base objects and builds the SQL and parameters for
 * each operation on that table. CmdPrepare picks a fixed statement from the base-class _op_flag
 * and passes control to fillParameters, which binds values for the same flag, so placeholders and
 * parameters must be changed together. Insert and update always carry all four columns, DESKID,
 * LIGHTID, PORT and OPERATER, because there is no change tracking.
 */
#region Using
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Data;
using ZalviRo.Utils;
using System.Data.SqlClient;
#endregion

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsDeskLights
	/// </summary>
   [System.Serializable]
    internal class WmsDeskLights_base_Imp : BaseModel_Imp
	{
	
		/// <summary>
		/// A null row is skipped. Each column is copied only when present and not DBNull; otherwise
		/// the field keeps its old value. dr is parsed from its string form, so only text such as
		/// "True" or "False" converts.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			if(dr!=null)
			{
				WmsDeskLights_base tmpObj = (WmsDeskLights_base)obj;
				if( dr.Table.Columns.Contains("id") && ! (dr["id"] is System.DBNull ))
				{
				   tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if( dr.Table.Columns.Contains("deskId") && ! (dr["deskId"] is System.DBNull ))
				{
				   tmpObj._deskId = Convert.ToInt32(dr["deskId"].ToString());
				}
				if( dr.Table.Columns.Contains("lightId") && ! (dr["lightId"] is System.DBNull ))
				{
				   tmpObj._lightId = Convert.ToInt32(dr["lightId"].ToString());
				}
				if( dr.Table.Columns.Contains("port") && ! (dr["port"] is System.DBNull ))
				{
				   tmpObj._port = Convert.ToInt32(dr["port"].ToString());
				}
				if( dr.Table.Columns.Contains("operater") && ! (dr["operater"] is System.DBNull ))
				{
				   tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				if( dr.Table.Columns.Contains("dr") && ! (dr["dr"] is System.DBNull ))
				{ 
				   tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
				if( dr.Table.Columns.Contains("createtime") && ! (dr["createtime"] is System.DBNull ))
				{
				   tmpObj._createtime = dr["createtime"].ToString() ;
				}
				if( dr.Table.Columns.Contains("lastmodified") && ! (dr["lastmodified"] is System.DBNull ))
				{
				   tmpObj._lastmodified = dr["lastmodified"].ToString() ;
				}
			}
		}

		/// <summary>
		/// _op_flag and modelObj must be set first; a model that is not a WmsDeskLights_base throws
		/// InvalidCastException on the cast.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{		
			WmsDeskLights_base tmpObj = (WmsDeskLights_base)modelObj;

			switch (_op_flag)
			{
				case enumDBOpType.Add:
					_strSql = "INSERT INTO dbo. T_WMSDESKLIGHTS(DESKID,LIGHTID,PORT,OPERATER) " + 
            " VALUES(@DESKID,@LIGHTID,@PORT,@OPERATER)";
					break;
				case enumDBOpType.Update:
					_strSql = "UPDATE dbo.T_WMSDESKLIGHTS SET DESKID = @DESKID,LIGHTID = @LIGHTID,PORT = @PORT,OPERATER = @OPERATER,LASTMODIFIED = getdate()  " + 
            " WHERE ID = @ID";
					break;
				case enumDBOpType.DeletePhysical:
					_strSql = "delete from dbo.T_WMSDESKLIGHTS  WHERE ID = @ID";
					break;
				case enumDBOpType.GetModel:
					_strSql = "SELECT * FROM dbo.T_WMSDESKLIGHTS  WHERE ID = @ID";
					break;
				case enumDBOpType.GetModelList:
					_strSql = "SELECT * FROM dbo.T_WMSDESKLIGHTS  WHERE DR =1 ";
					// When rownumEnd is above zero, the list is paged: rows with DR = 1 are
					// numbered from 1 by ID descending, and sortNo is kept between @START and @END
					// inclusive. For example, START 11 and END 20 return the 11th to 20th newest
					// rows.
					if(rownumEnd>0)
					{
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSDESKLIGHTS WHERE DR =1 )AS SORTEDTB " + 
                          "WHERE DR =1 AND sortNo BETWEEN @START AND @END";
					}
					// The count statement is appended in both cases and counts every row with DR =
					// 1, not just the page, as a second result set.
					_strSql += ";SELECT COUNT(*) FROM T_WMSDESKLIGHTS  WHERE DR =1"; 
					break;
				case enumDBOpType.GetAll:
					_strSql = "SELECT * FROM dbo.T_WMSDESKLIGHTS   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_WMSDESKLIGHTS  WHERE DR =1"; 
					break;
				case enumDBOpType.GetMaxId:
					_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSDESKLIGHTS   WHERE DR =1";
					break;
				case enumDBOpType.GetRowCount:
					_strSql = "SELECT COUNT(*) FROM T_WMSDESKLIGHTS  WHERE DR =1";
					break;

				default:break;
			}
			oraCmd.CommandText=_strSql;
			fillParameters(oraCmd, tmpObj);      
		}

		private void fillParameters(SqlCommand oraCmd, WmsDeskLights_base tmpObj )
		{
			switch (_op_flag)
			{
				case enumDBOpType.DeletePhysical ://物理删除
				case enumDBOpType.GetModel : //得到表对象
				    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
				case enumDBOpType.GetMaxId : //得到表最大ID
				    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
				case enumDBOpType.GetModelList : //得到前N条记录       
					if(rownumEnd>0)
					{
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
					}
					break;
				case enumDBOpType.GetAll : //得到所有记录
				case enumDBOpType.GetRowCount : //得到所有记录条数
					break;
				case enumDBOpType.Update : //更新
				    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
				
				    oraCmd.Parameters.AddWithValue("@DESKID", VerifyDbnull(tmpObj._deskId));
				    oraCmd.Parameters.AddWithValue("@LIGHTID", VerifyDbnull(tmpObj._lightId));
				    oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
				    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
				// deskId, lightId and port are declared int, so their null tests always pass, and
				// all four parameters are bound to match the fixed VALUES list.
				case enumDBOpType.Add:
					if(tmpObj._deskId!= null)
					oraCmd.Parameters.AddWithValue("@DESKID",VerifyDbnull(tmpObj._deskId));
					if(tmpObj._lightId!= null)
					oraCmd.Parameters.AddWithValue("@LIGHTID",VerifyDbnull(tmpObj._lightId));
					if(tmpObj._port!= null)
					oraCmd.Parameters.AddWithValue("@PORT",VerifyDbnull(tmpObj._port));
					if(tmpObj._operater!= null)
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
					break;
				default:break;
			}
		}

        protected override enumDbInstance instance
        {
            get { return enumDbInstance.wms; }
        }
    
	}
}//------WMS.Data;
