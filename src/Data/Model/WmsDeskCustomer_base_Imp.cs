/*
 * Maps rows of dbo.T_WMSDESKCUSTOMER into WmsDeskCustomer_base objects and builds the SQL and
 * parameters for each operation on that table. datarowToModel copies each column into both the
 * current field and its O-prefixed twin, so a freshly loaded object has matching pairs. CmdPrepare
 * reads the base-class state _op_flag and modelObj, picks a statement, and then fillParameters
 * binds values for the same _op_flag, so placeholders and bound parameters must change together.
 * Add builds its column list from fields that are not null; Update builds its SET clause from
 * pairs whose values differ.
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
	/// WmsDeskCustomer
	/// </summary>
   [System.Serializable]
    internal class WmsDeskCustomer_base_Imp : BaseModel_Imp
	{
	
		/// <summary>
		/// A null row is ignored. Each column is read only when the row's table has it and the cell
		/// is not DBNull, so a partial SELECT or a NULL cell leaves that field at whatever it held
		/// before.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			if(dr!=null)
			{
				WmsDeskCustomer_base tmpObj = (WmsDeskCustomer_base)obj;
				// Numeric columns go through ToString and Convert.ToInt32, which throws
				// FormatException on text that is not a whole number, such as "2.5".
				if( dr.Table.Columns.Contains("id") && ! (dr["id"] is System.DBNull ))
				{
				   tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if( dr.Table.Columns.Contains("partion") && ! (dr["partion"] is System.DBNull ))
				{
				   // Writing the loaded value into both _partion and _Opartion marks the column as
				   // unchanged, so getChangedFields puts PARTION into an UPDATE only if a caller
				   // changes _partion afterwards; each editable column below repeats this step.
				   tmpObj._partion = Convert.ToInt32(dr["partion"].ToString());
				   tmpObj._Opartion = Convert.ToInt32(dr["partion"].ToString());
				}
				if( dr.Table.Columns.Contains("deskId") && ! (dr["deskId"] is System.DBNull ))
				{
				   tmpObj._deskId = Convert.ToInt32(dr["deskId"].ToString());
				   tmpObj._OdeskId = Convert.ToInt32(dr["deskId"].ToString());
				}
				if( dr.Table.Columns.Contains("custid") && ! (dr["custid"] is System.DBNull ))
				{
				   tmpObj._custid = Convert.ToInt32(dr["custid"].ToString());
				   tmpObj._Ocustid = Convert.ToInt32(dr["custid"].ToString());
				}
				if( dr.Table.Columns.Contains("custName") && ! (dr["custName"] is System.DBNull ))
				{
				   tmpObj._custName = dr["custName"].ToString() ;
				   tmpObj._OcustName = dr["custName"].ToString() ;
				}
				if( dr.Table.Columns.Contains("partionName") && ! (dr["partionName"] is System.DBNull ))
				{
				   tmpObj._partionName = dr["partionName"].ToString() ;
				   tmpObj._OpartionName = dr["partionName"].ToString() ;
				}
				if( dr.Table.Columns.Contains("mem") && ! (dr["mem"] is System.DBNull ))
				{
				   tmpObj._mem = dr["mem"].ToString() ;
				   tmpObj._Omem = dr["mem"].ToString() ;
				}
				if( dr.Table.Columns.Contains("portNo") && ! (dr["portNo"] is System.DBNull ))
				{
				   tmpObj._portNo = Convert.ToInt32(dr["portNo"].ToString());
				   tmpObj._OportNo = Convert.ToInt32(dr["portNo"].ToString());
				}
				if( dr.Table.Columns.Contains("operater") && ! (dr["operater"] is System.DBNull ))
				{
				   tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				   tmpObj._Ooperater = Convert.ToInt32(dr["operater"].ToString());
				}
				// dr, createtime and lastmodified get no O twin, and getChangedFields never
				// compares them. Convert.ToBoolean parses the string form, accepting "True" or
				// "False" as a bit column yields, and throws FormatException on text such as "1".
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
		/// _op_flag and modelObj must be set before this runs; a modelObj that is not a
		/// WmsDeskCustomer_base throws InvalidCastException on the cast.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{		
			WmsDeskCustomer_base tmpObj = (WmsDeskCustomer_base)modelObj;

			switch (_op_flag)
			{
				case enumDBOpType.Add:
					_strSql = "INSERT INTO dbo.T_WMSDESKCUSTOMER({0}) " + 
            " VALUES({1} )";
					// Example: with every field non-null, getFields gives
					// PARTION,DESKID,CUSTID,CUSTNAME,PARTIONNAME,MEM,PORTNO,OPERATER and getValues
					// gives the same names prefixed with @, in the same order, so column i lines
					// up with value i.
					_strSql = string.Format(_strSql,getFields(tmpObj),getValues(tmpObj));
					break;
				case enumDBOpType.Update:
					_strSql = "UPDATE dbo.T_WMSDESKCUSTOMER {0} " + 
            " WHERE ID = @ID";
					// Example: if only _mem differs from _Omem, the text becomes UPDATE
					// dbo.T_WMSDESKCUSTOMER  set MEM  = @MEM,LASTMODIFIED  = getdate()  WHERE ID =
					// @ID.
					_strSql = string.Format(_strSql, getChangedFields(tmpObj));
					break;
				// Unlike Update, this writes all eight editable columns whatever the O twins hold.
				case enumDBOpType.UpdateUnDeleted:
					_strSql = "UPDATE dbo.T_WMSDESKCUSTOMER SET PARTION = @PARTION,DESKID = @DESKID,CUSTID = @CUSTID,CUSTNAME = @CUSTNAME,PARTIONNAME = @PARTIONNAME,MEM = @MEM,PORTNO = @PORTNO,OPERATER = @OPERATER,LASTMODIFIED = getdate()  " + 
            "WHERE ID = @ID";
					break;
				case enumDBOpType.DeletePhysical:
					_strSql = "delete from dbo.T_WMSDESKCUSTOMER  WHERE ID = @ID";
					break;
				case enumDBOpType.GetModel:
					_strSql = "SELECT * FROM dbo.T_WMSDESKCUSTOMER  WHERE ID = @ID";
					break;
				case enumDBOpType.GetModelList:
					// The list, all-rows, max-id and count queries see only rows whose DR is 1,
					// while GetModel and DeletePhysical address a row by ID alone.
					_strSql = "SELECT * FROM dbo.T_WMSDESKCUSTOMER  WHERE DR =1 ";
					break;
				case enumDBOpType.GetAll:
					_strSql = "SELECT * FROM dbo.T_WMSDESKCUSTOMER   WHERE DR =1";
					// Two statements in one batch: the first result set holds the rows and the
					// second holds their count.
					_strSql += ";SELECT COUNT(*) FROM T_WMSDESKCUSTOMER  WHERE DR =1"; 
					break;
				case enumDBOpType.GetMaxId:
					_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSDESKCUSTOMER   WHERE DR =1";
					break;
				case enumDBOpType.GetRowCount:
					_strSql = "SELECT COUNT(*) FROM T_WMSDESKCUSTOMER  WHERE DR =1";
					break;

				// For any other operation type, _strSql keeps the value it already held, and that
				// text becomes the command.
				default:break;
			}
			oraCmd.CommandText=_strSql;
			fillParameters(oraCmd, tmpObj);      
		}

		/// <summary>
		/// Appends each non-null field's column name plus a comma and then cuts the last comma. If
		/// no field passes, the string is empty and Substring(0, -1) throws
		/// ArgumentOutOfRangeException. Its order and tests must match getValues and the Add branch
		/// of fillParameters.
		/// </summary>
		private string getFields(WmsDeskCustomer_base tmpObj )
		{
			string strField = "";
			if(tmpObj._partion != null)strField+="PARTION,";
			if(tmpObj._deskId != null)strField+="DESKID,";
			if(tmpObj._custid != null)strField+="CUSTID,";
			if(tmpObj._custName != null)strField+="CUSTNAME,";
			if(tmpObj._partionName != null)strField+="PARTIONNAME,";
			if(tmpObj._mem != null)strField+="MEM,";
			if(tmpObj._portNo != null)strField+="PORTNO,";
			if(tmpObj._operater != null)strField+="OPERATER,";
			return strField.Substring(0,strField.Length-1);
		}

		private string getValues(WmsDeskCustomer_base tmpObj )
		{
			string strValue = "";
			if(tmpObj._partion != null)strValue+="@PARTION,";
			if(tmpObj._deskId != null)strValue+="@DESKID,";
			if(tmpObj._custid != null)strValue+="@CUSTID,";
			if(tmpObj._custName != null)strValue+="@CUSTNAME,";
			if(tmpObj._partionName != null)strValue+="@PARTIONNAME,";
			if(tmpObj._mem != null)strValue+="@MEM,";
			if(tmpObj._portNo != null)strValue+="@PORTNO,";
			if(tmpObj._operater != null)strValue+="@OPERATER,";
			return strValue.Substring(0,strValue.Length-1);
		}

		/// <summary>
		/// Starts from " set " and appends one assignment for each field that differs from its O
		/// twin. LASTMODIFIED = getdate() is always appended last, so the clause is never empty and
		/// no trailing comma needs trimming.
		/// </summary>
		private string getChangedFields(WmsDeskCustomer_base tmpObj )
		{
			string strField = " set ";
			if(tmpObj._partion != tmpObj._Opartion)
			{
				strField+="PARTION  = @PARTION,";
			}
			if(tmpObj._deskId != tmpObj._OdeskId)
			{
				strField+="DESKID  = @DESKID,";
			}
			if(tmpObj._custid != tmpObj._Ocustid)
			{
				strField+="CUSTID  = @CUSTID,";
			}
			if(tmpObj._custName !=tmpObj._OcustName )
			{
				strField+="CUSTNAME  = @CUSTNAME,";
			}
			if(tmpObj._partionName !=tmpObj._OpartionName )
			{
				strField+="PARTIONNAME  = @PARTIONNAME,";
			}
			if(tmpObj._mem !=tmpObj._Omem )
			{
				strField+="MEM  = @MEM,";
			}
			if(tmpObj._portNo != tmpObj._OportNo)
			{
				strField+="PORTNO  = @PORTNO,";
			}
			if(tmpObj._operater != tmpObj._Ooperater)
			{
				strField+="OPERATER  = @OPERATER,";
			}
			strField+="LASTMODIFIED  = getdate()";
			return strField;
		}

		/// <summary>
		/// For Update, every column parameter is bound, even those the generated SET clause leaves
		/// out; each value passes through VerifyDbnull before binding.
		/// </summary>
		private void fillParameters(SqlCommand oraCmd, WmsDeskCustomer_base tmpObj )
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
				// @START and @END are bound only when rownumEnd is above zero.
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
				
				    oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
				    oraCmd.Parameters.AddWithValue("@DESKID", VerifyDbnull(tmpObj._deskId));
				    oraCmd.Parameters.AddWithValue("@CUSTID", VerifyDbnull(tmpObj._custid));
				    oraCmd.Parameters.AddWithValue("@CUSTNAME", VerifyDbnull(tmpObj._custName));
				    oraCmd.Parameters.AddWithValue("@PARTIONNAME", VerifyDbnull(tmpObj._partionName));
				    oraCmd.Parameters.AddWithValue("@MEM", VerifyDbnull(tmpObj._mem));
				    oraCmd.Parameters.AddWithValue("@PORTNO", VerifyDbnull(tmpObj._portNo));
				    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
				case enumDBOpType.UpdateUnDeleted:
				    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
				    oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
				    oraCmd.Parameters.AddWithValue("@DESKID", VerifyDbnull(tmpObj._deskId));
				    oraCmd.Parameters.AddWithValue("@CUSTID", VerifyDbnull(tmpObj._custid));
				    oraCmd.Parameters.AddWithValue("@CUSTNAME", VerifyDbnull(tmpObj._custName));
				    oraCmd.Parameters.AddWithValue("@PARTIONNAME", VerifyDbnull(tmpObj._partionName));
				    oraCmd.Parameters.AddWithValue("@MEM", VerifyDbnull(tmpObj._mem));
				    oraCmd.Parameters.AddWithValue("@PORTNO", VerifyDbnull(tmpObj._portNo));
				    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
				// Each parameter is added under the same null test that getFields and getValues
				// apply, so every @name in the VALUES list gets exactly one value.
				case enumDBOpType.Add:
					if(tmpObj._partion!= null)
					oraCmd.Parameters.AddWithValue("@PARTION",VerifyDbnull(tmpObj._partion));
					if(tmpObj._deskId!= null)
					oraCmd.Parameters.AddWithValue("@DESKID",VerifyDbnull(tmpObj._deskId));
					if(tmpObj._custid!= null)
					oraCmd.Parameters.AddWithValue("@CUSTID",VerifyDbnull(tmpObj._custid));
					if(tmpObj._custName!= null)
					oraCmd.Parameters.AddWithValue("@CUSTNAME",VerifyDbnull(tmpObj._custName));
					if(tmpObj._partionName!= null)
					oraCmd.Parameters.AddWithValue("@PARTIONNAME",VerifyDbnull(tmpObj._partionName));
					if(tmpObj._mem!= null)
					oraCmd.Parameters.AddWithValue("@MEM",VerifyDbnull(tmpObj._mem));
					if(tmpObj._portNo!= null)
					oraCmd.Parameters.AddWithValue("@PORTNO",VerifyDbnull(tmpObj._portNo));
					if(tmpObj._operater!= null)
					oraCmd.Parameters.AddWithValue("@OPERATER",VerifyDbnull(tmpObj._operater));
					break;
				default:break;
			}
		}

        /// <summary>
        /// Reports enumDbInstance.wms as the instance value to BaseModel_Imp.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.wms; }
        }
    
	}
}//------WMS.Data;
