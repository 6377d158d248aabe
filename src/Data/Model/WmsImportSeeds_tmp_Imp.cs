/*
 * Builds the SQL for the t_wmsImportSeeds_tmp model, chosen by _cust_op_flag after the base class
 * prepares the command. Only cases 99, 100 and 200 change the command.
 */
using System;
using System.Data.SqlClient;

#region Common
#endregion

namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    class WmsImportSeeds_tmp_Imp : WmsImportSeeds_tmp_base_Imp
    {
        protected override void CmdPrepare(System.Data.SqlClient.SqlCommand sqlCmd)
        {
            base.CmdPrepare(sqlCmd);

            WmsImportSeeds_tmp _modelObj = (WmsImportSeeds_tmp) this.modelObj;
            switch (this._cust_op_flag)
            {
                case 99:   //默认的分页查询
                    // Paging as in the other models: CmdParameters[0] is raw SQL after 'WHERE DR =
                    // 1' and appears in both the page and count statements, giving two result
                    // sets.
                    this._strSql = "SELECT *,ROW_NUMBER() OVER (ORDER BY ID DESC) as sortNo  FROM t_wmsImportSeeds_tmp  WHERE DR = 1 " + _modelObj.CmdParameters[0].ToString();
                    //将Sql语句拼好
                    this._strSql = "SELECT * FROM (" + this._strSql + " )AS SORTEDTB WHERE sortNo BETWEEN @START AND @END ORDER BY ID DESC";
                    this._strSql = this._strSql + ";SELECT COUNT(*) FROM t_wmsImportSeeds_tmp  WHERE DR = 1 " + _modelObj.CmdParameters[0].ToString();

                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@START", this._rownumStart);
                    sqlCmd.Parameters.AddWithValue("@END", this._rownumEnd);
                    sqlCmd.CommandText = this._strSql;
                    break;

                case 100:   //按NAME查
                    // Filters on a NAME column with CmdParameters[0].
                    this._strSql = "SELECT * FROM t_wmsImportSeeds_tmp WHERE NAME = @NAME";
                    sqlCmd.CommandText = _strSql;
                    sqlCmd.Parameters.AddWithValue("@NAME", _modelObj.CmdParameters[0]);
                    break;

                case 200:
                    // Sets category2 on every row of a seeds number and barcode. The values come
                    // from the model's _category2, seedsNo and barcode fields, not from
                    // CmdParameters.
                    this._strSql = "update t_wmsImportSeeds_tmp set category2 =@cate2 where seedsno=@seedsNo and barcode=@barcode";

                    sqlCmd.CommandText = this._strSql;
                    sqlCmd.Parameters.AddWithValue("@cate2",_modelObj._category2 );
                    sqlCmd.Parameters.AddWithValue("@seedsNo", _modelObj.seedsNo);
                    sqlCmd.Parameters.AddWithValue("@barcode", _modelObj.barcode);
                    break;
            }
        }
    }
}
