/*
 * Maps rows of the T_WMSOUTSEEDS_HISTORY table onto WmsOutSeeds_history_base objects and builds
 * the SQL text and parameters for each database operation the inherited base layer requests.
 * datarowToModel copies every column that is present and not DBNull into the model's internal
 * fields. CmdPrepare chooses a statement from _op_flag, then fillParameters switches on the same
 * flag to bind values from the same model, so both must change together. The list, count and
 * max-id reads are limited to DR = 1, while GetModel, Update and DeletePhysical find a row by ID
 * alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Utils;

using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsOutSeeds_history_base_Imp     分播与拣播表实现类
    /// </summary>
    [Serializable]
    internal class WmsOutSeeds_history_base_Imp : BaseModel_Imp
    {
        /// <summary>
        /// The cast to WmsOutSeeds_history_base throws InvalidCastException for any other model
        /// type; a null row changes nothing.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            if (dr!=null)
            {
                WmsOutSeeds_history_base model=(WmsOutSeeds_history_base)obj;
                // A field is set only when the table has the column and the value is not DBNull,
                // so missing or null columns keep the field's current value; column lookup ignores
                // case, so ID or DESKID from SELECT * still match.
                if (dr.Table.Columns.Contains("id") && (!(dr["id"] is System.DBNull)))
                {
                    // Numeric columns are turned into text and parsed back with Convert.ToInt32,
                    // so a value whose text is not a whole number, such as "3.5", throws
                    // FormatException.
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
                    // ToString and Convert.ToDecimal both follow the current culture, so a value
                    // like 12.5 parses back correctly as long as that culture stays the same.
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
                    // Convert.ToBoolean on text accepts "True" or "False" regardless of case,
                    // which is how a bit column's bool prints; anything else throws
                    // FormatException.
                    model._dr= Convert.ToBoolean(dr["dr"].ToString());
                }
		        if (dr.Table.Columns.Contains("createtime") && (!(dr["createtime"] is System.DBNull)))
                {
                    // Timestamps are stored as culture-formatted text from DateTime.ToString, not
                    // as DateTime values.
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
            // Cast once and passed to fillParameters, which reads the model's fields for every
            // parameter it binds.
            WmsOutSeeds_history_base tmpObj=(WmsOutSeeds_history_base)modelObj;
            switch (_op_flag)
            {
                case enumDBOpType.Add:
                    // Fourteen columns are supplied; ID, DR, CREATETIME and LASTMODIFIED take
                    // whatever values the table provides.
                    _strSql =  "INSERT INTO dbo. T_WMSOUTSEEDS_HISTORY(DESKID,SEEDSNO,CUSTORDER,BARCODE,ELABID,PORT,COLOR,ITEMNAME,COUNT,UNIT,ELABADDRESS,STATE,DESCRIPTION,OPERATER) VALUES(@DESKID,@SEEDSNO,@CUSTORDER,@BARCODE,@ELABID,@PORT,@COLOR,@ITEMNAME,@COUNT,@UNIT,@ELABADDRESS,@STATE,@DESCRIPTION,@OPERATER)";
                    break;
                case enumDBOpType.Update:
                    // Rewrites all 14 data columns from the model whether or not they changed, and
                    // stamps LASTMODIFIED with the server time; DR and CREATETIME are not touched.
                    _strSql =  "UPDATE dbo.T_WMSOUTSEEDS_HISTORY SET " +
							"DESKID = @DESKID,"+"SEEDSNO = @SEEDSNO,"+"CUSTORDER = @CUSTORDER,"+"BARCODE = @BARCODE,"+"ELABID = @ELABID,"+"PORT = @PORT,"+"COLOR = @COLOR,"+"ITEMNAME = @ITEMNAME,"+"COUNT = @COUNT,"+"UNIT = @UNIT,"+"ELABADDRESS = @ELABADDRESS,"+"STATE = @STATE,"+"DESCRIPTION = @DESCRIPTION,"+"OPERATER = @OPERATER,LASTMODIFIED = getdate()"+
                                " WHERE ID = @ID";
                    break;
                case enumDBOpType.DeletePhysical:
                    // Removes the row for good, regardless of its DR value.
                    _strSql =  "delete from dbo.T_WMSOUTSEEDS_HISTORY "+
                               " WHERE ID = @ID";
                    break;
                case enumDBOpType.GetModel: //根据Id获取
                    // Looks up one row by ID without a DR filter, so rows whose DR is not 1 are
                    // still reachable here.
                    _strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS_HISTORY "+
                                " WHERE ID = @ID";
                    break;
                case enumDBOpType.GetModelList:
                    _strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS_HISTORY "+
                                " WHERE DR =1 " ;
                    // Paging applies only when rownumEnd is positive; with start 1 and end 10 the
                    // DR = 1 rows are numbered by ID descending and the ten newest are returned.
                    if (rownumEnd > 0)
                    {
                       _strSql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ID " +
                                       "DESC) as sortNo FROM dbo.T_WMSOUTSEEDS_HISTORY WHERE DR =1 )AS SORTEDTB WHERE DR =1 AND sortNo BETWEEN @START AND @END";
                    }

                    // Appended in both forms, so the command yields two result sets: the rows,
                    // then the count of every DR = 1 row rather than of the page.
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTSEEDS_HISTORY " +
                               " WHERE DR =1";
                    break;
                case enumDBOpType.GetAll: //获取所有数据
                    // Every DR = 1 row, followed by their total as a second result set.
                    _strSql = "SELECT * FROM dbo.T_WMSOUTSEEDS_HISTORY  "+
                                " WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSOUTSEEDS_HISTORY " +
                                " WHERE DR =1";
                    break;
                case enumDBOpType.GetMaxId: //获取表的最大Id
                    // Returns DBNull when no row has DR = 1, since MAX over an empty set is NULL.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSOUTSEEDS_HISTORY  " +
                                " WHERE DR =1";
                    break;
                case enumDBOpType.GetRowCount://获取总共记录数
                    _strSql = "SELECT COUNT(*) FROM T_WMSOUTSEEDS_HISTORY " +
                                " WHERE DR =1";
                    break;  
				
            }
            // CommandText is set before binding; fillParameters uses the same _op_flag, so the
            // parameters match the placeholders in this text.
            oraCmd.CommandText=_strSql;
            fillParameters(oraCmd,tmpObj);
        }
		/// <summary>
        /// 将对象属性赋值给sql参数
		/// </summary>
		/// <param name="oraCmd"></param>
		/// <param name="tmpObj"></param>
        private void fillParameters(SqlCommand oraCmd,WmsOutSeeds_history_base tmpObj)
        {
            // First binds the key or paging parameters per operation; the block after the switch
            // adds the 14 column values for Add and Update only.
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
                    // Same rownumEnd > 0 test as CmdPrepare, so @START and @END are bound exactly
                    // when the paged query needs them.
                    if(rownumEnd>0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                // Matches the enum's zero value; no parameters are needed.
                case 0:
                case enumDBOpType.GetAll:
                    break;
                case enumDBOpType.Update:
                    oraCmd.Parameters.AddWithValue("@ID" ,tmpObj.ID);
                    break;
            }
            // Update arrives here with @ID already bound and gains the column values; Add gets
            // only the column values.
            if (_op_flag == enumDBOpType.Update||_op_flag==enumDBOpType.Add)
            {
                // Values pass through the inherited VerifyDbnull before binding; AddWithValue
                // infers SQL types from the CLR types, giving int for ints and nvarchar for
                // strings.
                oraCmd.Parameters.AddWithValue("@DESKID" ,VerifyDbnull(tmpObj._deskId));
                oraCmd.Parameters.AddWithValue("@SEEDSNO" ,VerifyDbnull(tmpObj._seedsNo));
                oraCmd.Parameters.AddWithValue("@CUSTORDER" ,VerifyDbnull(tmpObj._custOrder));
                oraCmd.Parameters.AddWithValue("@BARCODE" ,VerifyDbnull(tmpObj._barcode));
                oraCmd.Parameters.AddWithValue("@ELABID" ,VerifyDbnull(tmpObj._elabId));
                oraCmd.Parameters.AddWithValue("@PORT" ,VerifyDbnull(tmpObj._port));
                oraCmd.Parameters.AddWithValue("@COLOR" ,VerifyDbnull(tmpObj._color));
                oraCmd.Parameters.AddWithValue("@ITEMNAME" ,VerifyDbnull(tmpObj._itemName));
                // Bound as a decimal, so a fractional count such as 2.5 is written unchanged.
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
