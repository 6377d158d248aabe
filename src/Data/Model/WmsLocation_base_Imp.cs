/*
 * Maps t_wmsLocation rows onto WmsLocation_base and builds the SQL text and parameters for each
 * database operation. CmdPrepare picks a statement by _op_flag and sets it on the command, then
 * fillParameters adds the parameters that statement references. datarowToModel goes the other way,
 * copying each present, non-null column into the model's fields. The list, count and max-id
 * queries keep only rows with DR = 1, while GetModel and DeletePhysical match on ID alone.
 */
#region Using
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
using System.Data.SqlClient;
#endregion

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsLocation: builds the SQL of t_wmsLocation; Update rewrites every column.
	/// </summary>
	[System.Serializable]
	internal class WmsLocation_base_Imp : BaseModel_Imp
	{
		/// <summary>The operation that reads the database server's clock.</summary>
		internal const int GetDateTime = 10;

		/// <summary>
		/// A null row does nothing. A column is copied only if the row's table has it and the value
		/// is not DBNull, so a partial SELECT or a NULL leaves that field at its previous value.
		/// obj must be a WmsLocation_base, or the cast throws InvalidCastException.
		/// </summary>
		protected override void datarowToModel(DataRow dr, BaseModel obj)
		{
			if(dr!=null)
			{
				WmsLocation_base tmpObj = (WmsLocation_base)obj;
				if( dr.Table.Columns.Contains("id") && ! (dr["id"] is System.DBNull ))
				{
				   // Each value goes through ToString and then Convert, so both 12 and "12" give
				   // 12. Text that is not numeric throws FormatException, and a number outside the
				   // int range throws OverflowException.
				   tmpObj.ID = Convert.ToInt32(dr["id"].ToString());
				}
				if( dr.Table.Columns.Contains("locationId") && ! (dr["locationId"] is System.DBNull ))
				{
				   tmpObj._locationId = dr["locationId"].ToString();
				}
				if( dr.Table.Columns.Contains("locationId128") && ! (dr["locationId128"] is System.DBNull ))
				{
				   tmpObj._locationId128 = dr["locationId128"].ToString();
				}
				if( dr.Table.Columns.Contains("warehouse") && ! (dr["warehouse"] is System.DBNull ))
				{
				   tmpObj._warehouse = Convert.ToInt32(dr["warehouse"].ToString());
				}
				if( dr.Table.Columns.Contains("channel") && ! (dr["channel"] is System.DBNull ))
				{
				   tmpObj._channel = Convert.ToInt32(dr["channel"].ToString());
				}
				if( dr.Table.Columns.Contains("shelf") && ! (dr["shelf"] is System.DBNull ))
				{
				   tmpObj._shelf = Convert.ToInt32(dr["shelf"].ToString());
				}
				if( dr.Table.Columns.Contains("layer") && ! (dr["layer"] is System.DBNull ))
				{
				   tmpObj._layer = Convert.ToInt32(dr["layer"].ToString());
				}
				if( dr.Table.Columns.Contains("col") && ! (dr["col"] is System.DBNull ))
				{
				   tmpObj._col = Convert.ToInt32(dr["col"].ToString());
				}
				if( dr.Table.Columns.Contains("port") && ! (dr["port"] is System.DBNull ))
				{
				   tmpObj._port = Convert.ToInt32(dr["port"].ToString());
				}
				if( dr.Table.Columns.Contains("elabId") && ! (dr["elabId"] is System.DBNull ))
				{
				   tmpObj._elabId = Convert.ToInt32(dr["elabId"].ToString());
				}
				if( dr.Table.Columns.Contains("elabAddress") && ! (dr["elabAddress"] is System.DBNull ))
				{
				   tmpObj._elabAddress = Convert.ToInt32(dr["elabAddress"].ToString());
				}
				if( dr.Table.Columns.Contains("part") && ! (dr["part"] is System.DBNull ))
				{
				   tmpObj._part = Convert.ToInt32(dr["part"].ToString());
				}
				if( dr.Table.Columns.Contains("goodsType") && ! (dr["goodsType"] is System.DBNull ))
				{
				   tmpObj._goodsType = Convert.ToInt32(dr["goodsType"].ToString());
				}
				if( dr.Table.Columns.Contains("whType") && ! (dr["whType"] is System.DBNull ))
				{
				   tmpObj._whType = Convert.ToInt32(dr["whType"].ToString());
				}
				if( dr.Table.Columns.Contains("whVolType") && ! (dr["whVolType"] is System.DBNull ))
				{
				   tmpObj._whVolType = Convert.ToInt32(dr["whVolType"].ToString());
				}
				if( dr.Table.Columns.Contains("volType") && ! (dr["volType"] is System.DBNull ))
				{
				   tmpObj._volType = Convert.ToInt32(dr["volType"].ToString());
				}
				if( dr.Table.Columns.Contains("transLine") && ! (dr["transLine"] is System.DBNull ))
				{
				   tmpObj._transLine = Convert.ToInt32(dr["transLine"].ToString());
				}
				if( dr.Table.Columns.Contains("abc") && ! (dr["abc"] is System.DBNull ))
				{
				   tmpObj._abc = Convert.ToInt32(dr["abc"].ToString());
				}
				if( dr.Table.Columns.Contains("width") && ! (dr["width"] is System.DBNull ))
				{
				   // Decimals pass through text in the same culture, so 12.50 becomes "12.50" and
				   // parses back to 12.50.
				   tmpObj._width = Convert.ToDecimal(dr["width"].ToString());
				}
				if( dr.Table.Columns.Contains("length") && ! (dr["length"] is System.DBNull ))
				{
				   tmpObj._length = Convert.ToDecimal(dr["length"].ToString());
				}
				if( dr.Table.Columns.Contains("height") && ! (dr["height"] is System.DBNull ))
				{
				   tmpObj._height = Convert.ToDecimal(dr["height"].ToString());
				}
				if( dr.Table.Columns.Contains("weight") && ! (dr["weight"] is System.DBNull ))
				{
				   tmpObj._weight = Convert.ToDecimal(dr["weight"].ToString());
				}
				if( dr.Table.Columns.Contains("ownerCode") && ! (dr["ownerCode"] is System.DBNull ))
				{
				   tmpObj._ownerCode = dr["ownerCode"].ToString();
				}
				if( dr.Table.Columns.Contains("state") && ! (dr["state"] is System.DBNull ))
				{
				   tmpObj._state = Convert.ToInt32(dr["state"].ToString());
				}
				if( dr.Table.Columns.Contains("operater") && ! (dr["operater"] is System.DBNull ))
				{
				   tmpObj._operater = Convert.ToInt32(dr["operater"].ToString());
				}
				if( dr.Table.Columns.Contains("dr") && ! (dr["dr"] is System.DBNull ))
				{
				   // Convert.ToBoolean on text accepts only "True" or "False" in any case. This
				   // works when dr is read as a Boolean, but a value whose text is "1" throws
				   // FormatException.
				   tmpObj._dr = Convert.ToBoolean(dr["dr"].ToString());
				}
				if( dr.Table.Columns.Contains("createtime") && ! (dr["createtime"] is System.DBNull ))
				{
				   // createtime and lastmodified are kept as whatever text the column value's
				   // ToString produces, with no date parsing.
				   tmpObj._createtime = dr["createtime"].ToString();
				}
				if( dr.Table.Columns.Contains("lastmodified") && ! (dr["lastmodified"] is System.DBNull ))
				{
				   tmpObj._lastmodified = dr["lastmodified"].ToString();
				}
			}
		}

		/// <summary>
		/// Builds the statement for the current _op_flag and then its parameters. An op code that
		/// no case matches leaves _strSql as it was and still assigns it to the command.
		/// </summary>
		protected override void CmdPrepare(SqlCommand oraCmd)
		{
			WmsLocation_base tmpObj = (WmsLocation_base)modelObj;

			switch (_op_flag)
			{
				case enumDBOpType.Add:
					// ID, DR, CREATETIME and LASTMODIFIED are left out, so the table supplies
					// them. The column list and the VALUES list must stay in the same order.
					_strSql = "INSERT INTO dbo.T_WMSLOCATION(LOCATIONID,LOCATIONID128,WAREHOUSE,CHANNEL,SHELF,LAYER,COL,PORT,ELABID,ELABADDRESS,PART,GOODSTYPE,WHTYPE,WHVOLTYPE,VOLTYPE,TRANSLINE,ABC,WIDTH,LENGTH,HEIGHT,WEIGHT,OWNERCODE,STATE,OPERATER) " + 
            " VALUES(@LOCATIONID,@LOCATIONID128,@WAREHOUSE,@CHANNEL,@SHELF,@LAYER,@COL,@PORT,@ELABID,@ELABADDRESS,@PART,@GOODSTYPE,@WHTYPE,@WHVOLTYPE,@VOLTYPE,@TRANSLINE,@ABC,@WIDTH,@LENGTH,@HEIGHT,@WEIGHT,@OWNERCODE,@STATE,@OPERATER)";
					break;
				case enumDBOpType.Update:
					// Every data column is rewritten from the object, so a model loaded from a
					// partial row writes 0 or an empty string over the columns it never read. DR
					// and CREATETIME are not touched.
					_strSql = "UPDATE dbo.T_WMSLOCATION SET LOCATIONID = @LOCATIONID,LOCATIONID128 = @LOCATIONID128,WAREHOUSE = @WAREHOUSE,CHANNEL = @CHANNEL,SHELF = @SHELF,LAYER = @LAYER,COL = @COL,PORT = @PORT,ELABID = @ELABID,ELABADDRESS = @ELABADDRESS,PART = @PART,GOODSTYPE = @GOODSTYPE,WHTYPE = @WHTYPE,WHVOLTYPE = @WHVOLTYPE,VOLTYPE = @VOLTYPE,TRANSLINE = @TRANSLINE,ABC = @ABC,WIDTH = @WIDTH,LENGTH = @LENGTH,HEIGHT = @HEIGHT,WEIGHT = @WEIGHT,OWNERCODE = @OWNERCODE,STATE = @STATE,OPERATER = @OPERATER,LASTMODIFIED = getdate() " + 
            " WHERE ID = @ID";
					break;
				case enumDBOpType.DeletePhysical:
					_strSql = "delete from dbo.T_WMSLOCATION  WHERE ID = @ID";
					break;
				case enumDBOpType.GetModel:
					_strSql = "SELECT * FROM dbo.T_WMSLOCATION  WHERE ID = @ID";
					break;
				case enumDBOpType.GetModelList:
					// Without paging, this returns all rows with DR = 1 in no stated order.
					_strSql = "SELECT * FROM dbo.T_WMSLOCATION  WHERE DR =1 ";
					if(rownumEnd>0)
					{
						// Rows are numbered by descending ID, and BETWEEN includes both ends. For
						// example, @START 11 and @END 20 return the 11th through 20th newest rows
						// with DR = 1, which is ten rows.
						_strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo FROM dbo.T_WMSLOCATION WHERE DR =1 )AS SORTEDTB " + 
                          "WHERE sortNo BETWEEN @START AND @END";
					}
					// The appended statement yields a second result set with the total count of
					// rows where DR = 1, whatever the page, so a paged caller gets both the page
					// and the total.
					_strSql += ";SELECT COUNT(*) FROM T_WMSLOCATION  WHERE DR =1";
					break;
				case enumDBOpType.GetAll:
					_strSql = "SELECT * FROM dbo.T_WMSLOCATION   WHERE DR =1";
					_strSql += ";SELECT COUNT(*) FROM T_WMSLOCATION  WHERE DR =1";
					break;
				case enumDBOpType.GetMaxId:
					// MAX returns NULL, not 0, when no row has DR = 1.
					_strSql = "SELECT MAX(ID)  FROM dbo.T_WMSLOCATION   WHERE DR =1";
					break;
				case enumDBOpType.GetRowCount:
					_strSql = "SELECT COUNT(*) FROM T_WMSLOCATION  WHERE DR =1";
					break;
				// GetDateTime (10) shares this switch with the enumDBOpType codes, so it must
				// differ from all of them, because C# rejects duplicate case labels.
				case GetDateTime:
					_strSql = "SELECT getdate()";
					break;
				default:break;
			}
			// The text is set before the parameters, and fillParameters switches on the same
			// _op_flag so that each statement gets exactly its placeholders.
			oraCmd.CommandText=_strSql;
			fillParameters(oraCmd, tmpObj);
		}

		/// <summary>
		/// GetAll, GetMaxId, GetRowCount and GetDateTime use no placeholders, so they fall to the
		/// default case and add nothing.
		/// </summary>
		private void fillParameters(SqlCommand oraCmd, WmsLocation_base tmpObj )
		{
			switch (_op_flag)
			{
				case enumDBOpType.DeletePhysical :
				case enumDBOpType.GetModel :
				    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					break;
				case enumDBOpType.GetModelList :
					// This mirrors the rownumEnd test in CmdPrepare, so @START and @END are added
					// only when the paged statement is the one in use.
					if(rownumEnd>0)
					{
						oraCmd.Parameters.AddWithValue("@START", _rownumStart);
						oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
					}
					break;
				case enumDBOpType.Update :
				    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
					// Update adds @ID and then jumps into Add's list, so INSERT and UPDATE share
					// one set of column parameters. A column added to one statement's placeholders
					// must appear in the other, or a parameter ends up unused or missing.
					goto case enumDBOpType.Add;
				case enumDBOpType.Add:
				    // AddWithValue infers each parameter's SQL type from the runtime type of the
				    // value it receives.
				    oraCmd.Parameters.AddWithValue("@LOCATIONID", VerifyDbnull(tmpObj._locationId));
				    oraCmd.Parameters.AddWithValue("@LOCATIONID128", VerifyDbnull(tmpObj._locationId128));
				    oraCmd.Parameters.AddWithValue("@WAREHOUSE", VerifyDbnull(tmpObj._warehouse));
				    oraCmd.Parameters.AddWithValue("@CHANNEL", VerifyDbnull(tmpObj._channel));
				    oraCmd.Parameters.AddWithValue("@SHELF", VerifyDbnull(tmpObj._shelf));
				    oraCmd.Parameters.AddWithValue("@LAYER", VerifyDbnull(tmpObj._layer));
				    oraCmd.Parameters.AddWithValue("@COL", VerifyDbnull(tmpObj._col));
				    oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
				    oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
				    oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
				    oraCmd.Parameters.AddWithValue("@PART", VerifyDbnull(tmpObj._part));
				    oraCmd.Parameters.AddWithValue("@GOODSTYPE", VerifyDbnull(tmpObj._goodsType));
				    oraCmd.Parameters.AddWithValue("@WHTYPE", VerifyDbnull(tmpObj._whType));
				    oraCmd.Parameters.AddWithValue("@WHVOLTYPE", VerifyDbnull(tmpObj._whVolType));
				    oraCmd.Parameters.AddWithValue("@VOLTYPE", VerifyDbnull(tmpObj._volType));
				    oraCmd.Parameters.AddWithValue("@TRANSLINE", VerifyDbnull(tmpObj._transLine));
				    oraCmd.Parameters.AddWithValue("@ABC", VerifyDbnull(tmpObj._abc));
				    oraCmd.Parameters.AddWithValue("@WIDTH", VerifyDbnull(tmpObj._width));
				    oraCmd.Parameters.AddWithValue("@LENGTH", VerifyDbnull(tmpObj._length));
				    oraCmd.Parameters.AddWithValue("@HEIGHT", VerifyDbnull(tmpObj._height));
				    oraCmd.Parameters.AddWithValue("@WEIGHT", VerifyDbnull(tmpObj._weight));
				    oraCmd.Parameters.AddWithValue("@OWNERCODE", VerifyDbnull(tmpObj._ownerCode));
				    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
				    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
					break;
				default:break;
			}
		}

        /// <summary>
        /// Reports enumDbInstance.wms as the database instance for this model.
        /// </summary>
        protected override enumDbInstance instance
        {
            get { return enumDbInstance.wms; }
        }
	}
}
