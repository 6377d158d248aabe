/*
 * Maps rows of the T_WMSOUTSEEDS table onto WmsOutSeeds_base objects and builds the SQL text and
 * parameters for each database operation the inherited base layer asks for. datarowToModel copies
 * each present, non-null column into the model's internal fields. CmdPrepare picks a statement
 * from _op_flag and then calls fillParameters, which switches on the same flag and binds values
 * from the same model, so the two must stay in step. The list, count and max-id reads only see
 * rows with DR = 1, while GetModel, Update and DeletePhysical address a single row purely by ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;

using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsOutSeeds_base_Imp     分播与拣播表实现类
    /// </summary>
    [Serializable]
    internal class WmsOutSeeds_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// Casts obj to WmsOutSeeds_base, so passing any other model type throws
        /// InvalidCastException; a null row leaves the model untouched.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr!=null)
            {
                WmsOutSeeds_base model=(WmsOutSeeds_base)obj;
                // Each column is copied only if the row's table has it and the value is not
                // DBNull, so a partial result set or a null column leaves that field at its
                // current value; DataColumnCollection.Contains ignores case, so a SELECT * column
                // named DESKID still matches "deskId".
                if (dr.Table.Columns.Contains("id") && (!(dr["id"] is System.DBNull)))
                {
                    // Numbers go through ToString and back through Convert.ToInt32, so a value
                    // whose text is not a whole number, such as "3.5", throws FormatException.
                    model.ID= Convert.ToInt32(dr["id"].ToString());
                }
		        if (dr.Table.Columns.Contains("deskId") && (!(dr["deskId"] is System.DBNull)))
                {
                    model._deskId= Convert.ToInt32(dr["deskId"].ToString());
                }
		        if (dr.Table.Columns.Contains("seedsNo") && (!(dr["seedsNo"] is System.DBNull)))
                {
                    model._seedsNo=dr["seedsNo"].ToString();
                }
		        if (dr.Table.Columns.Contains("custOrder") && (!(dr["custOrder"] is System.DBNull)))
                {
                    model._custOrder=dr["custOrder"].ToString();
                }
		        if (dr.Table.Columns.Contains("barcode") && (!(dr["barcode"] is System.DBNull)))
                {
                    model._barcode=dr["barcode"].ToString();
                }
		        if (dr.Table.Columns.Contains("elabId") && (!(dr["elabId"] is System.DBNull)))
                {
                    model._elabId= Convert.ToInt32(dr["elabId"].ToString());
                }
		        if (dr.Table.Columns.Contains("port") && (!(dr["port"] is System.DBNull)))
                {
                    model._port= Convert.ToInt32(dr["port"].ToString());
                }
		        if (dr.Table.Columns.Contains("color") && (!(dr["color"] is System.DBNull)))
                {
                    model._color= Convert.ToInt32(dr["color"].ToString());
                }
		        if (dr.Table.Columns.Contains("itemName") && (!(dr["itemName"] is System.DBNull)))
                {
                    model._itemName=dr["itemName"].ToString();
                }
		        if (dr.Table.Columns.Contains("count") && (!(dr["count"] is System.DBNull)))
                {
                    // Both the ToString and the Convert.ToDecimal use the current culture, so a
                    // value such as 12.5 round-trips as long as the culture does not change in
                    // between.
                    model._count= Convert.ToDecimal(dr["count"].ToString());
                }
		        if (dr.Table.Columns.Contains("unit") && (!(dr["unit"] is System.DBNull)))
                {
                    model._unit=dr["unit"].ToString();
                }
		        if (dr.Table.Columns.Contains("elabAddress") && (!(dr["elabAddress"] is System.DBNull)))
                {
                    model._elabAddress= Convert.ToInt32(dr["elabAddress"].ToString());
                }
		        if (dr.Table.Columns.Contains("state") && (!(dr["state"] is System.DBNull)))
                {
                    model._state= Convert.ToInt32(dr["state"].ToString());
                }
		        if (dr.Table.Columns.Contains("description") && (!(dr["description"] is System.DBNull)))
                {
                    model._description=dr["description"].ToString();
                }
		        if (dr.Table.Columns.Contains("operater") && (!(dr["operater"] is System.DBNull)))
                {
                    model._operater= Convert.ToInt32(dr["operater"].ToString());
                }
		        if (dr.Table.Columns.Contains("dr") && (!(dr["dr"] is System.DBNull)))
                {
                    // Convert.ToBoolean on a string accepts "True" or "False" in any case, which
                    // is what a bool from a bit column prints; other text throws FormatException.
                    model._dr= Convert.ToBoolean(dr["dr"].ToString());
                }
		        if (dr.Table.Columns.Contains("createtime") && (!(dr["createtime"] is System.DBNull)))
                {
                    // The timestamps are kept as text, formatted by DateTime.ToString under the
                    // current culture rather than as DateTime values.
                    model._createtime=dr["createtime"].ToString();
                }
		        if (dr.Table.Columns.Contains("lastmodified") && (!(dr["lastmodified"] is System.DBNull)))
                {
                    model._lastmodified=dr["lastmodified"].ToString();
                }
            }
        }
        #region 增加操作

        /// <summary>
        /// 准备数据库命令
        /// </summary>
        /// <param name="oraCmd"></param>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The model is cast once here and handed to fillParameters, which reads its fields to
            // bind every parameter.
            WmsOutSeeds_base tmpObj=(WmsOutSeeds_base)modelObj;
            switch (_op_flag)
            {
                case enumDBOpType.Add:
                    // The insert supplies 14 columns; ID, DR, CREATETIME and LASTMODIFIED get
                    // whatever values the table itself provides.
                    _strSql =  "INSERT INTO dbo. T_WMSOUTSEEDS(DESKID,SEEDSNO,CUSTORDER,BARCODE,ELABID,PORT,COLOR,ITEMNAME,COUNT,UNIT,ELABADDRESS,STATE,DESCRIPTION,OPERATER) VALUES(@DESKID,@SEEDSNO,@CUSTORDER,@BARCODE,@ELABID,@PORT,@COLOR,@ITEMNAME,@COUNT,@UNIT,@ELABADDRESS,@STATE,@DESCRIPTION,@OPERATER)";
                    break;
                case enumDBOpType.Update:
                    // Every one of the 14 data columns is rewritten from the model, even unchanged
                    // ones, and LASTMODIFIED is set from the server clock; DR and CREATETIME are
                    // left as they are.
                    _strSql =  "UPDATE dbo.T_WMSOUTSEEDS SET " +
							"DESKID = @DESKID,"+"SEEDSNO = @SEEDSNO,"+"CUSTORDER = @CUSTORDER,"+"BARCODE = @BARCODE,"+"ELABID = @ELABID,"+"PORT = @PORT,"+"COLOR = @COLOR,"+"ITEMNAME = @ITEMNAME,"+"COUNT = @COUNT,"+"UNIT = @UNIT,"+"ELABADDRESS = @ELABADDRESS,"+"STATE = @STATE,"+"DESCRIPTION = @DESCRIPTION,"+"OPERATER = @OPERATER,LASTMODIFIED = getdate()"+
                                " WHERE ID = @ID";
                    break;
                case enumDBOpType.DeletePhysical:
                    // A physical delete removes the row outright, whatever its DR value.
                    _strSql =  "delete from dbo.T_WMSOUTSEEDS "+
                               " WHERE ID = @ID";
                    break;
                case enumDBOpType.GetModel: //根据Id获取
                    // Single-row lookup by ID with no DR filter, so a row whose DR is not 1 can
                    // still be loaded this way.
                    _strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS "+
                                " WHERE ID = @ID";
                    break;
                case enumDBOpType.GetModelList:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS "+
                                " WHERE DR =1 " ;
                    // Paging is used only when rownumEnd is positive; for example start 11 and end
                    // 20 number the DR = 1 rows by ID descending and return numbers 11 through 20,
                    // the second page of ten with the newest first.
                    if (rownumEnd > 0)
                    {
                       _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID " +
                                       "DESC) as sortNo FROM dbo.T_WMSOUTSEEDS WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }

                    // The batch always ends with a count of all DR = 1 rows, not just the page, so
                    // the command returns two result sets: the rows, then the total.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTSEEDS " +
                               " WHERE DR =1";
                    break;
                case enumDBOpType.GetAll: //获取所有数据
                    // Same as the unpaged list: every DR = 1 row followed by their count as a
                    // second result set.
                    _strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS  "+
                                " WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTSEEDS " +
                                " WHERE DR =1";
                    break;
                case enumDBOpType.GetMaxId: //获取表的最大Id
                    // MAX over no rows yields NULL, so the result is DBNull when no row has DR =
                    // 1.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTSEEDS  " +
                                " WHERE DR =1";
                    break;
                case enumDBOpType.GetRowCount://获取总共记录数
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTSEEDS " +
                                " WHERE DR =1";
                    break;  
				
            }
            // The text is set before parameters are bound; fillParameters keys off the same
            // _op_flag, so each statement gets exactly the placeholders it names.
            oraCmd.CommandText=_strSql;
            fillParameters(oraCmd,tmpObj);
        }
		/// <summary>
        /// 将对象属性赋值给sql参数
		/// </summary>
		/// <param name="oraCmd"></param>
		/// <param name="tmpObj"></param>
        private void fillParameters(SqlCommand oraCmd,WmsOutSeeds_base tmpObj)
        {
            // The switch binds the key and paging parameters for each operation; the block after
            // it adds the 14 column values only for Add and Update.
            switch (_op_flag)
            {
                case enumDBOpType.DeletePhysical:
                case enumDBOpType.GetModel:
                    oraCmd.Parameters.AddWithValue("@ID" ,tmpObj.ID);
                    break;
                case enumDBOpType.GetMaxId:
                    oraCmd.Parameters.AddWithValue("@ID" ,tmpObj.ID);
                    break;
                case enumDBOpType.GetModelList:
                    // Uses the same rownumEnd > 0 test as CmdPrepare, so @START and @END exist
                    // exactly when the paged text refers to them.
                    if(rownumEnd>0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                // Matches the enum's zero value; like GetAll, it needs no parameters.
                case 0:
                case enumDBOpType.GetAll:
                    break;
                case enumDBOpType.Update:
                    oraCmd.Parameters.AddWithValue("@ID" ,tmpObj.ID);
                    break;
            }
            // Update has already bound @ID above and now also gets the column values; Add gets
            // only the column values.
            if (_op_flag == enumDBOpType.Update||_op_flag==enumDBOpType.Add)
            {
                // Each value first passes through the inherited VerifyDbnull; AddWithValue then
                // infers the SQL type from the CLR type, so ints bind as int and strings as
                // nvarchar.
                oraCmd.Parameters.AddWithValue("@DESKID" ,VerifyDbnull(tmpObj._deskId));
                oraCmd.Parameters.AddWithValue("@SEEDSNO" ,VerifyDbnull(tmpObj._seedsNo));
                oraCmd.Parameters.AddWithValue("@CUSTORDER" ,VerifyDbnull(tmpObj._custOrder));
                oraCmd.Parameters.AddWithValue("@BARCODE" ,VerifyDbnull(tmpObj._barcode));
                oraCmd.Parameters.AddWithValue("@ELABID" ,VerifyDbnull(tmpObj._elabId));
                oraCmd.Parameters.AddWithValue("@PORT" ,VerifyDbnull(tmpObj._port));
                oraCmd.Parameters.AddWithValue("@COLOR" ,VerifyDbnull(tmpObj._color));
                oraCmd.Parameters.AddWithValue("@ITEMNAME" ,VerifyDbnull(tmpObj._itemName));
                // Bound as a decimal, so COUNT keeps fractional quantities such as 2.5.
                oraCmd.Parameters.AddWithValue("@COUNT" ,VerifyDbnull(tmpObj._count));
                oraCmd.Parameters.AddWithValue("@UNIT" ,VerifyDbnull(tmpObj._unit));
                oraCmd.Parameters.AddWithValue("@ELABADDRESS" ,VerifyDbnull(tmpObj._elabAddress));
                oraCmd.Parameters.AddWithValue("@STATE" ,VerifyDbnull(tmpObj._state));
                oraCmd.Parameters.AddWithValue("@DESCRIPTION" ,VerifyDbnull(tmpObj._description));
                oraCmd.Parameters.AddWithValue("@OPERATER" ,VerifyDbnull(tmpObj._operater));
			}
		}
		#endregion
        /// <summary>
        /// 设置实例标志
        /// </summary>
        protected override enumDbInstance instance { get { return enumDbInstance.wms; } }
    }
}
