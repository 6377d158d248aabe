/*
 * Maps rows of dbo.T_WMSIMPORTSEEDS to and from WmsImportSeeds_base objects on the wms database
 * instance. CmdPrepare reads the inherited _op_flag and modelObj, picks the SQL text for that
 * action, and then passes the same command and object to fillParameters. Placeholder names in the
 * SQL and parameter names added there must therefore stay in step. datarowToModel fills each data
 * field together with an _O copy, and getChangedFields later compares the two to build an UPDATE
 * that touches only edited columns. For inserts, the column list, the value list and the
 * parameters are all driven by the same null checks on the same fields.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Keeps no state of its own: it works only through members inherited from BaseModel_Imp
    /// (_op_flag, modelObj, _strSql and the row-range fields) and the internal fields of
    /// WmsImportSeeds_base.
    /// </summary>
    [Serializable]
    class WmsImportSeeds_base_Imp : BaseModel_Imp
    {
        #region 从数据行中获取 + protected override void datarowToModel(DataRow dr, BaseModel obj)

        /// <summary>
        /// Copies one row into obj, which must be a WmsImportSeeds_base or the cast throws
        /// InvalidCastException. A column is read only when the table has it and the value is not
        /// DBNull, so a partial SELECT leaves the other fields as they were. Values go through
        /// ToString and then Convert, so a count of 12.50 becomes decimal 12.50, while an int
        /// column whose text has a fraction, such as "3.5", would throw FormatException.
        /// </summary>
        protected override void datarowToModel(DataRow dr, BaseModel obj)
        {
            // A null row is ignored and obj is left unchanged.
            if (dr != null)
            {
                WmsImportSeeds_base tmpobj = (WmsImportSeeds_base)obj;
                // ID has no _O copy, so it never takes part in change detection; it is used only
                // in WHERE ID = @ID.
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull)) { tmpobj.ID = Convert.ToInt32(dr["id"].ToString()); }
                // Each data column is written twice, to the working field and to its _O original.
                // Keeping them equal right after a load means a later dbUpdate sees no change in
                // columns the caller did not touch.
                if (dr.Table.Columns.Contains("seedsNo") && !(dr["seedsNo"] is DBNull)) { tmpobj._seedsNo = dr["seedsNo"].ToString(); tmpobj._OseedsNo = dr["seedsNo"].ToString(); }
                if (dr.Table.Columns.Contains("barcode") && !(dr["barcode"] is DBNull)) { tmpobj._barcode = dr["barcode"].ToString(); tmpobj._Obarcode = dr["barcode"].ToString(); }
                if (dr.Table.Columns.Contains("custName") && !(dr["custName"] is DBNull)) { tmpobj._custName = dr["custName"].ToString(); tmpobj._OcustName = dr["custName"].ToString(); }
                if (dr.Table.Columns.Contains("itemName") && !(dr["itemName"] is DBNull)) { tmpobj._itemName = dr["itemName"].ToString(); tmpobj._OitemName = dr["itemName"].ToString(); }
                if (dr.Table.Columns.Contains("count") && !(dr["count"] is DBNull)) { tmpobj._count = Convert.ToDecimal(dr["count"].ToString()); tmpobj._Ocount = Convert.ToDecimal(dr["count"].ToString()); }
                if (dr.Table.Columns.Contains("countOut") && !(dr["countOut"] is DBNull)) { tmpobj._countOut = Convert.ToDecimal(dr["countOut"].ToString()); tmpobj._OcountOut = Convert.ToDecimal(dr["countOut"].ToString()); }
                if (dr.Table.Columns.Contains("unit") && !(dr["unit"] is DBNull)) { tmpobj._unit = dr["unit"].ToString(); tmpobj._Ounit = dr["unit"].ToString(); }
                if (dr.Table.Columns.Contains("category1") && !(dr["category1"] is DBNull)) { tmpobj._category1 = dr["category1"].ToString(); tmpobj._Ocategory1 = dr["category1"].ToString(); }
                if (dr.Table.Columns.Contains("category2") && !(dr["category2"] is DBNull)) { tmpobj._category2 = dr["category2"].ToString(); tmpobj._Ocategory2 = dr["category2"].ToString(); }
                if (dr.Table.Columns.Contains("category3") && !(dr["category3"] is DBNull)) { tmpobj._category3 = dr["category3"].ToString(); tmpobj._Ocategory3 = dr["category3"].ToString(); }
                if (dr.Table.Columns.Contains("spec") && !(dr["spec"] is DBNull)) { tmpobj._spec = dr["spec"].ToString(); tmpobj._Ospec = dr["spec"].ToString(); }
                if (dr.Table.Columns.Contains("partion") && !(dr["partion"] is DBNull)) { tmpobj._partion = Convert.ToInt32(dr["partion"].ToString()); tmpobj._Opartion = Convert.ToInt32(dr["partion"].ToString()); }
                if (dr.Table.Columns.Contains("custOrder") && !(dr["custOrder"] is DBNull)) { tmpobj._custOrder = Convert.ToInt32(dr["custOrder"].ToString()); tmpobj._OcustOrder = Convert.ToInt32(dr["custOrder"].ToString()); }
                if (dr.Table.Columns.Contains("elabId") && !(dr["elabId"] is DBNull)) { tmpobj._elabId = Convert.ToInt32(dr["elabId"].ToString()); tmpobj._OelabId = Convert.ToInt32(dr["elabId"].ToString()); }
                if (dr.Table.Columns.Contains("elabAddress") && !(dr["elabAddress"] is DBNull)) { tmpobj._elabAddress = Convert.ToInt32(dr["elabAddress"].ToString()); tmpobj._OelabAddress = Convert.ToInt32(dr["elabAddress"].ToString()); }
                if (dr.Table.Columns.Contains("deskId") && !(dr["deskId"] is DBNull)) { tmpobj._deskId = Convert.ToInt32(dr["deskId"].ToString()); tmpobj._OdeskId = Convert.ToInt32(dr["deskId"].ToString()); }
                if (dr.Table.Columns.Contains("port") && !(dr["port"] is DBNull)) { tmpobj._port = Convert.ToInt32(dr["port"].ToString()); tmpobj._Oport = Convert.ToInt32(dr["port"].ToString()); }
                if (dr.Table.Columns.Contains("color") && !(dr["color"] is DBNull)) { tmpobj._color = Convert.ToInt32(dr["color"].ToString()); tmpobj._Ocolor = Convert.ToInt32(dr["color"].ToString()); }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull)) { tmpobj._state = Convert.ToInt32(dr["state"].ToString()); tmpobj._Ostate = Convert.ToInt32(dr["state"].ToString()); }
                if (dr.Table.Columns.Contains("picktime") && !(dr["picktime"] is DBNull)) { tmpobj._picktime = dr["picktime"].ToString(); tmpobj._Opicktime = dr["picktime"].ToString(); }
                if (dr.Table.Columns.Contains("description") && !(dr["description"] is DBNull)) { tmpobj._description = dr["description"].ToString(); tmpobj._Odescription = dr["description"].ToString(); }
                if (dr.Table.Columns.Contains("empId") && !(dr["empId"] is DBNull)) { tmpobj._empId = Convert.ToInt32(dr["empId"].ToString()); tmpobj._OempId = Convert.ToInt32(dr["empId"].ToString()); }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull)) { tmpobj._operater = Convert.ToInt32(dr["operater"].ToString()); tmpobj._Ooperater = Convert.ToInt32(dr["operater"].ToString()); }
                // dr, createtime and lastmodified are loaded without an _O copy, and no branch
                // below binds them from the object. dr is parsed from text, so a bit column that
                // gives "True" or "False" converts cleanly.
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull)) { tmpobj._dr = Convert.ToBoolean(dr["dr"].ToString()); }
                // createtime and lastmodified are kept as the string that ToString gives for the
                // column value, not as DateTime.
                if (dr.Table.Columns.Contains("createtime") && !(dr["createtime"] is DBNull)) { tmpobj._createtime = dr["createtime"].ToString(); }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull)) { tmpobj._lastmodified = dr["lastmodified"].ToString(); }
            }
        }
        #endregion

        #region 准备command + protected override void CmdPrepare(SqlCommand oraCmd)

        /// <summary>
        /// Writes the SQL for the current _op_flag into _strSql, sets it on oraCmd, and then adds
        /// the parameters for the same action. Actions with no case here leave _strSql untouched by
        /// this method.
        /// </summary>
        protected override void CmdPrepare(SqlCommand oraCmd)
        {
            // The single cast object supplies both the SQL text (for insert and update) and every
            // parameter value.
            WmsImportSeeds_base tmpObj = (WmsImportSeeds_base)modelObj;
            switch (_op_flag)
            {
                case (int)enumModelAction.dbInsert:
                    // getFields and getValues apply the same null checks in the same order, so the
                    // nth column matches the nth placeholder. For example, with _seedsNo and
                    // _barcode as the only non-null fields, the result is INSERT INTO
                    // dbo.T_WMSIMPORTSEEDS(SEEDSNO,BARCODE) VALUES(@SEEDSNO,@BARCODE ).
                    _strSql = "INSERT INTO dbo.T_WMSIMPORTSEEDS({0}) VALUES({1} )";
                    _strSql = string.Format(_strSql, getFields(tmpObj), getValues(tmpObj));
                    break;
                //修改多个字段
                case (int)enumModelAction.dbUpdate:
                    // getChangedFields supplies the whole SET clause, and that clause always ends
                    // with LASTMODIFIED. So even with no edits the statement is valid and still
                    // refreshes LASTMODIFIED.
                    _strSql = "UPDATE dbo.T_WMSIMPORTSEEDS {0} WHERE ID = @ID";
                    _strSql = string.Format(_strSql, getChangedFields(tmpObj));
                    break;
                //修改表中所有字段
                case (int)enumModelAction.dbUpdateAll:
                    // Writes every data column from the object whatever changed and stamps
                    // LASTMODIFIED with the server clock. ID, DR and CREATETIME are not written by
                    // this statement.
                    _strSql = "UPDATE dbo.T_WMSIMPORTSEEDS SET SEEDSNO = @SEEDSNO,BARCODE = @BARCODE,CUSTNAME = @CUSTNAME,ITEMNAME = @ITEMNAME,COUNT = @COUNT,COUNTOUT = @COUNTOUT,UNIT = @UNIT,CATEGORY1 = @CATEGORY1,CATEGORY2 = @CATEGORY2,CATEGORY3 = @CATEGORY3,SPEC = @SPEC,PARTION = @PARTION,CUSTORDER = @CUSTORDER,ELABID = @ELABID,ELABADDRESS = @ELABADDRESS,DESKID = @DESKID,PORT = @PORT,COLOR = @COLOR,STATE = @STATE,PICKTIME = @PICKTIME,DESCRIPTION = @DESCRIPTION,EMPID = @EMPID,OPERATER = @OPERATER,LASTMODIFIED = getdate()  WHERE ID = @ID";
                    break;
                case (int)enumModelAction.dbDelete:
                    // Removes the row itself. The list queries below filter on DR = 1, which this
                    // statement does not change.
                    _strSql = "delete from dbo.T_WMSIMPORTSEEDS  WHERE ID = @ID";
                    break;
                case (int)enumModelAction.dbGetModel:
                    // Reads by ID without the DR filter, so a row is returned here whatever its DR
                    // value.
                    _strSql = "SELECT * FROM dbo.T_WMSIMPORTSEEDS  WHERE ID = @ID";
                    break;
                case (int)enumModelAction.dbGetModelList:
                    _strSql = "SELECT * FROM dbo.T_WMSIMPORTSEEDS  WHERE DR =1 ";
                    break;
                case (int)enumModelAction.dbGetModelPage:
                    // Two statements run in one batch: the first result set holds the rows and the
                    // second holds the total number of DR = 1 rows.
                    _strSql = "SELECT * FROM dbo.T_WMSIMPORTSEEDS   WHERE DR =1";
                    _strSql += ";SELECT COUNT(*) FROM T_WMSIMPORTSEEDS  WHERE DR =1";
                    break;
                case (int)enumModelAction.dbGetMaxId:
                    // Takes MAX(ID) only over rows with DR = 1; SQL returns NULL when there are
                    // none.
                    _strSql = "SELECT MAX(ID)  FROM dbo.T_WMSIMPORTSEEDS   WHERE DR =1";
                    break;
                case (int)enumModelAction.dbGetModelListCount:
                    _strSql = "SELECT COUNT(*) FROM T_WMSIMPORTSEEDS  WHERE DR =1";
                    break;
            }

            oraCmd.CommandText = _strSql;
            fillParameters(oraCmd, tmpObj);
        }

        #endregion

        #region 取得新增、修改、条件fields及values+ private string getFields(WmsImportSeeds_base tmpObj)

        /// <summary>
        /// Builds the comma-separated column list for INSERT by appending NAME, for each non-null
        /// field, then dropping the final comma. If every field were null, retStr would be empty
        /// and Substring(0, -1) would throw ArgumentOutOfRangeException.
        /// </summary>
        private string getFields(WmsImportSeeds_base tmpObj)
        {
            string retStr = "";
            retStr += tmpObj._seedsNo == null ? "" : "SEEDSNO,";
            retStr += tmpObj._barcode == null ? "" : "BARCODE,";
            retStr += tmpObj._custName == null ? "" : "CUSTNAME,";
            retStr += tmpObj._itemName == null ? "" : "ITEMNAME,";
            retStr += tmpObj._count == null ? "" : "COUNT,";
            retStr += tmpObj._countOut == null ? "" : "COUNTOUT,";
            retStr += tmpObj._unit == null ? "" : "UNIT,";
            retStr += tmpObj._category1 == null ? "" : "CATEGORY1,";
            retStr += tmpObj._category2 == null ? "" : "CATEGORY2,";
            retStr += tmpObj._category3 == null ? "" : "CATEGORY3,";
            retStr += tmpObj._spec == null ? "" : "SPEC,";
            retStr += tmpObj._partion == null ? "" : "PARTION,";
            retStr += tmpObj._custOrder == null ? "" : "CUSTORDER,";
            retStr += tmpObj._elabId == null ? "" : "ELABID,";
            retStr += tmpObj._elabAddress == null ? "" : "ELABADDRESS,";
            retStr += tmpObj._deskId == null ? "" : "DESKID,";
            retStr += tmpObj._port == null ? "" : "PORT,";
            retStr += tmpObj._color == null ? "" : "COLOR,";
            retStr += tmpObj._state == null ? "" : "STATE,";
            retStr += tmpObj._picktime == null ? "" : "PICKTIME,";
            retStr += tmpObj._description == null ? "" : "DESCRIPTION,";
            retStr += tmpObj._empId == null ? "" : "EMPID,";
            retStr += tmpObj._operater == null ? "" : "OPERATER,";

            // Removes the trailing comma left by the last column appended.
            return retStr.Substring(0, retStr.Length - 1);
        }

        private string getValues(WmsImportSeeds_base tmpObj)
        {
            string retStr = "";
            retStr += tmpObj._seedsNo == null ? "" : "@SEEDSNO,";
            retStr += tmpObj._barcode == null ? "" : "@BARCODE,";
            retStr += tmpObj._custName == null ? "" : "@CUSTNAME,";
            retStr += tmpObj._itemName == null ? "" : "@ITEMNAME,";
            retStr += tmpObj._count == null ? "" : "@COUNT,";
            retStr += tmpObj._countOut == null ? "" : "@COUNTOUT,";
            retStr += tmpObj._unit == null ? "" : "@UNIT,";
            retStr += tmpObj._category1 == null ? "" : "@CATEGORY1,";
            retStr += tmpObj._category2 == null ? "" : "@CATEGORY2,";
            retStr += tmpObj._category3 == null ? "" : "@CATEGORY3,";
            retStr += tmpObj._spec == null ? "" : "@SPEC,";
            retStr += tmpObj._partion == null ? "" : "@PARTION,";
            retStr += tmpObj._custOrder == null ? "" : "@CUSTORDER,";
            retStr += tmpObj._elabId == null ? "" : "@ELABID,";
            retStr += tmpObj._elabAddress == null ? "" : "@ELABADDRESS,";
            retStr += tmpObj._deskId == null ? "" : "@DESKID,";
            retStr += tmpObj._port == null ? "" : "@PORT,";
            retStr += tmpObj._color == null ? "" : "@COLOR,";
            retStr += tmpObj._state == null ? "" : "@STATE,";
            retStr += tmpObj._picktime == null ? "" : "@PICKTIME,";
            retStr += tmpObj._description == null ? "" : "@DESCRIPTION,";
            retStr += tmpObj._empId == null ? "" : "@EMPID,";
            retStr += tmpObj._operater == null ? "" : "@OPERATER,";

            return retStr.Substring(0, retStr.Length - 1);
        }

        private string getChangedFields(WmsImportSeeds_base tmpObj)
        {
            // The leading space separates the clause from the table name in the UPDATE template.
            string retStr = " set ";
            if (tmpObj._seedsNo != tmpObj._OseedsNo) { retStr += "SEEDSNO  = @SEEDSNO,"; }
            if (tmpObj._barcode != tmpObj._Obarcode) { retStr += "BARCODE  = @BARCODE,"; }
            if (tmpObj._custName != tmpObj._OcustName) { retStr += "CUSTNAME  = @CUSTNAME,"; }
            if (tmpObj._itemName != tmpObj._OitemName) { retStr += "ITEMNAME  = @ITEMNAME,"; }
            if (tmpObj._count != tmpObj._Ocount) { retStr += "COUNT  = @COUNT,"; }
            if (tmpObj._countOut != tmpObj._OcountOut) { retStr += "COUNTOUT  = @COUNTOUT,"; }
            if (tmpObj._unit != tmpObj._Ounit) { retStr += "UNIT  = @UNIT,"; }
            if (tmpObj._category1 != tmpObj._Ocategory1) { retStr += "CATEGORY1  = @CATEGORY1,"; }
            if (tmpObj._category2 != tmpObj._Ocategory2) { retStr += "CATEGORY2  = @CATEGORY2,"; }
            if (tmpObj._category3 != tmpObj._Ocategory3) { retStr += "CATEGORY3  = @CATEGORY3,"; }
            if (tmpObj._spec != tmpObj._Ospec) { retStr += "SPEC  = @SPEC,"; }
            if (tmpObj._partion != tmpObj._Opartion) { retStr += "PARTION  = @PARTION,"; }
            if (tmpObj._custOrder != tmpObj._OcustOrder) { retStr += "CUSTORDER  = @CUSTORDER,"; }
            if (tmpObj._elabId != tmpObj._OelabId) { retStr += "ELABID  = @ELABID,"; }
            if (tmpObj._elabAddress != tmpObj._OelabAddress) { retStr += "ELABADDRESS  = @ELABADDRESS,"; }
            if (tmpObj._deskId != tmpObj._OdeskId) { retStr += "DESKID  = @DESKID,"; }
            if (tmpObj._port != tmpObj._Oport) { retStr += "PORT  = @PORT,"; }
            if (tmpObj._color != tmpObj._Ocolor) { retStr += "COLOR  = @COLOR,"; }
            if (tmpObj._state != tmpObj._Ostate) { retStr += "STATE  = @STATE,"; }
            if (tmpObj._picktime != tmpObj._Opicktime) { retStr += "PICKTIME  = @PICKTIME,"; }
            if (tmpObj._description != tmpObj._Odescription) { retStr += "DESCRIPTION  = @DESCRIPTION,"; }
            if (tmpObj._empId != tmpObj._OempId) { retStr += "EMPID  = @EMPID,"; }
            if (tmpObj._operater != tmpObj._Ooperater) { retStr += "OPERATER  = @OPERATER,"; }
            // LASTMODIFIED is appended last and unconditionally, so the clause is never empty and
            // never ends in a comma, and no trimming is needed.
            retStr += "LASTMODIFIED  = getdate()";
            return retStr;
        }

        #endregion

        #region 参数匹配 + private void fillParameters(SqlCommand oraCmd, WmsImportSeeds_base tmpObj)

        /// <summary>
        /// Adds named SqlParameters that match the placeholders CmdPrepare put in the text for the
        /// same _op_flag. Values pass through the inherited VerifyDbnull before AddWithValue, which
        /// infers the SQL type from the .NET value it receives.
        /// </summary>
        private void fillParameters(SqlCommand oraCmd, WmsImportSeeds_base tmpObj)
        {
            switch (_op_flag)
            {
                // Delete and single-row read both need only @ID.
                case (int)enumModelAction.dbDelete:
                case (int)enumModelAction.dbGetModel:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)enumModelAction.dbGetMaxId:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    break;
                case (int)enumModelAction.dbGetModelList:
                    // Paging bounds are added only when rownumEnd is positive; with 0 or less, the
                    // list command gets no parameters from here.
                    if (rownumEnd > 0)
                    {
                        oraCmd.Parameters.AddWithValue("@START", _rownumStart);
                        oraCmd.Parameters.AddWithValue("@END", _rownumEnd);
                    }
                    break;
                // Nothing is bound for these actions; the dbGetModelPage text has no placeholders.
                case (int)enumModelAction.dbGetAllModelList:
                case (int)enumModelAction.dbGetModelPage:
                    break;
                // Binds every column even though the SET clause from getChangedFields may name
                // only a few. SQL Server accepts declared parameters that the statement never
                // uses, so those of unchanged columns have no effect.
                case (int)enumModelAction.dbUpdate:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@SEEDSNO", VerifyDbnull(tmpObj._seedsNo));
                    oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
                    oraCmd.Parameters.AddWithValue("@CUSTNAME", VerifyDbnull(tmpObj._custName));
                    oraCmd.Parameters.AddWithValue("@ITEMNAME", VerifyDbnull(tmpObj._itemName));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@COUNTOUT", VerifyDbnull(tmpObj._countOut));
                    oraCmd.Parameters.AddWithValue("@UNIT", VerifyDbnull(tmpObj._unit));
                    oraCmd.Parameters.AddWithValue("@CATEGORY1", VerifyDbnull(tmpObj._category1));
                    oraCmd.Parameters.AddWithValue("@CATEGORY2", VerifyDbnull(tmpObj._category2));
                    oraCmd.Parameters.AddWithValue("@CATEGORY3", VerifyDbnull(tmpObj._category3));
                    oraCmd.Parameters.AddWithValue("@SPEC", VerifyDbnull(tmpObj._spec));
                    oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
                    oraCmd.Parameters.AddWithValue("@CUSTORDER", VerifyDbnull(tmpObj._custOrder));
                    oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
                    oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
                    oraCmd.Parameters.AddWithValue("@DESKID", VerifyDbnull(tmpObj._deskId));
                    oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
                    oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@PICKTIME", VerifyDbnull(tmpObj._picktime));
                    oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@EMPID", VerifyDbnull(tmpObj._empId));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
                // Binds the same set as dbUpdate; here the fixed UPDATE text refers to all of
                // them.
                case (int)enumModelAction.dbUpdateAll:
                    oraCmd.Parameters.AddWithValue("@ID", tmpObj.ID);
                    oraCmd.Parameters.AddWithValue("@SEEDSNO", VerifyDbnull(tmpObj._seedsNo));
                    oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
                    oraCmd.Parameters.AddWithValue("@CUSTNAME", VerifyDbnull(tmpObj._custName));
                    oraCmd.Parameters.AddWithValue("@ITEMNAME", VerifyDbnull(tmpObj._itemName));
                    oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    oraCmd.Parameters.AddWithValue("@COUNTOUT", VerifyDbnull(tmpObj._countOut));
                    oraCmd.Parameters.AddWithValue("@UNIT", VerifyDbnull(tmpObj._unit));
                    oraCmd.Parameters.AddWithValue("@CATEGORY1", VerifyDbnull(tmpObj._category1));
                    oraCmd.Parameters.AddWithValue("@CATEGORY2", VerifyDbnull(tmpObj._category2));
                    oraCmd.Parameters.AddWithValue("@CATEGORY3", VerifyDbnull(tmpObj._category3));
                    oraCmd.Parameters.AddWithValue("@SPEC", VerifyDbnull(tmpObj._spec));
                    oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
                    oraCmd.Parameters.AddWithValue("@CUSTORDER", VerifyDbnull(tmpObj._custOrder));
                    oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
                    oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
                    oraCmd.Parameters.AddWithValue("@DESKID", VerifyDbnull(tmpObj._deskId));
                    oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
                    oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
                    oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    oraCmd.Parameters.AddWithValue("@PICKTIME", VerifyDbnull(tmpObj._picktime));
                    oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    oraCmd.Parameters.AddWithValue("@EMPID", VerifyDbnull(tmpObj._empId));
                    oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
                // Each parameter is added under the same null check that getFields and getValues
                // use, so the command declares exactly the placeholders that appear in
                // VALUES(...).
                case (int)enumModelAction.dbInsert:
                    if (tmpObj._seedsNo != null) oraCmd.Parameters.AddWithValue("@SEEDSNO", VerifyDbnull(tmpObj._seedsNo));
                    if (tmpObj._barcode != null) oraCmd.Parameters.AddWithValue("@BARCODE", VerifyDbnull(tmpObj._barcode));
                    if (tmpObj._custName != null) oraCmd.Parameters.AddWithValue("@CUSTNAME", VerifyDbnull(tmpObj._custName));
                    if (tmpObj._itemName != null) oraCmd.Parameters.AddWithValue("@ITEMNAME", VerifyDbnull(tmpObj._itemName));
                    if (tmpObj._count != null) oraCmd.Parameters.AddWithValue("@COUNT", VerifyDbnull(tmpObj._count));
                    if (tmpObj._countOut != null) oraCmd.Parameters.AddWithValue("@COUNTOUT", VerifyDbnull(tmpObj._countOut));
                    if (tmpObj._unit != null) oraCmd.Parameters.AddWithValue("@UNIT", VerifyDbnull(tmpObj._unit));
                    if (tmpObj._category1 != null) oraCmd.Parameters.AddWithValue("@CATEGORY1", VerifyDbnull(tmpObj._category1));
                    if (tmpObj._category2 != null) oraCmd.Parameters.AddWithValue("@CATEGORY2", VerifyDbnull(tmpObj._category2));
                    if (tmpObj._category3 != null) oraCmd.Parameters.AddWithValue("@CATEGORY3", VerifyDbnull(tmpObj._category3));
                    if (tmpObj._spec != null) oraCmd.Parameters.AddWithValue("@SPEC", VerifyDbnull(tmpObj._spec));
                    if (tmpObj._partion != null) oraCmd.Parameters.AddWithValue("@PARTION", VerifyDbnull(tmpObj._partion));
                    if (tmpObj._custOrder != null) oraCmd.Parameters.AddWithValue("@CUSTORDER", VerifyDbnull(tmpObj._custOrder));
                    if (tmpObj._elabId != null) oraCmd.Parameters.AddWithValue("@ELABID", VerifyDbnull(tmpObj._elabId));
                    if (tmpObj._elabAddress != null) oraCmd.Parameters.AddWithValue("@ELABADDRESS", VerifyDbnull(tmpObj._elabAddress));
                    if (tmpObj._deskId != null) oraCmd.Parameters.AddWithValue("@DESKID", VerifyDbnull(tmpObj._deskId));
                    if (tmpObj._port != null) oraCmd.Parameters.AddWithValue("@PORT", VerifyDbnull(tmpObj._port));
                    if (tmpObj._color != null) oraCmd.Parameters.AddWithValue("@COLOR", VerifyDbnull(tmpObj._color));
                    if (tmpObj._state != null) oraCmd.Parameters.AddWithValue("@STATE", VerifyDbnull(tmpObj._state));
                    if (tmpObj._picktime != null) oraCmd.Parameters.AddWithValue("@PICKTIME", VerifyDbnull(tmpObj._picktime));
                    if (tmpObj._description != null) oraCmd.Parameters.AddWithValue("@DESCRIPTION", VerifyDbnull(tmpObj._description));
                    if (tmpObj._empId != null) oraCmd.Parameters.AddWithValue("@EMPID", VerifyDbnull(tmpObj._empId));
                    if (tmpObj._operater != null) oraCmd.Parameters.AddWithValue("@OPERATER", VerifyDbnull(tmpObj._operater));
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Overrides the inherited instance selector so that this mapper targets
        /// enumDbInstance.wms.
        /// </summary>
        protected override ZalviRo.Utils.enumDbInstance instance
        {
            get { return ZalviRo.Utils.enumDbInstance.wms; }
        }
    }
}
