/*
 * These are the DeskCustomer form's handlers for a grid of desk-to-store records. They query
 * through the pager, select and edit rows, assign a port to a range of light IDs, print the table,
 * and import or export Excel. The handlers share form fields: dt and selectedRowIndex for the
 * grid, deskCust for the single focused record, selectedIds for multi-row actions, and deskId,
 * portNo, startId and endId for port setup. getCurrentObject must run before update or delete,
 * because it fills deskCust. validPorts must run before setupPorts, because it fills the port
 * fields. Every refresh goes through query().
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ZalviRo.wms.Data.Model;
using DevExpress.XtraBars;
using ZalviRo.Utils;
using ZalviRo.wms.win.utils.print;

namespace ZalviRo.wms.win
{
    public partial class DeskCustomer : BasicRibbonForm
    {
        private void clearInputs()
        {
            // The chained assignment empties four text boxes in one statement, and the next three
            // lines clear the rest of the entry fields.
            txtLine.Text = txtMem.Text = txtPartion.Text = txtDeska.Text = string.Empty;
            txtPorta.Text = "";
            txtLightIda.Text = "";
            txtCustName.Text = "";
        }


        #region --Grid events region--

        //获取当前行对象
        bool getCurrentObject()
        {
            // The focused handle counts rows in the view's filtered and sorted order, so the row
            // is read from the filtered DataView and not from dt.Rows. A negative handle, or one
            // past dt's unfiltered row count, returns false and leaves deskCust unchanged.
            selectedRowIndex = gridView1.FocusedRowHandle;//获取选中行序号
            if (selectedRowIndex < 0 || dt.Rows.Count <= selectedRowIndex)
            {
                return false;
            }
            else
            {
                DataView dataView = GetGridViewFilteredAndSortedData(gridView1);//获取过滤后的数据源，但是值不改变！
                DataRowView drv = dataView[selectedRowIndex]; //获取选中的行对象
                // deskCust now wraps the focused DataRow, and the later Update and Delete calls
                // act on this object.
                deskCust = new WmsDeskCustomer(drv.Row);
                return true;
            }
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }


        private void gridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // After a reload this puts focus back on the remembered row and scrolls to it. For
            // example, with selectedRowIndex 3 and 10 rows, row 3 is focused again. Index 0 is not
            // restored because the test is > 0.
            if (selectedRowIndex > 0 && dt.Rows.Count > selectedRowIndex)
            { 
                gridView1.FocusedRowHandle = selectedRowIndex; //选中
                gridView1.MakeRowVisible(selectedRowIndex); //滚动到选中行
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
           
        }
        #endregion
        #region --Main function region--
        protected void query()
        {
            // Every refresh in these handlers ends here, with the pager rebinding the grid.
            pager1.Bind(true);
        }


        private void startQuery()
        {
            // btnQuery_Click disables btnQuery before calling this, so the finally block
            // re-enables it even when query throws. Errors are shown in a message box and not
            // rethrown.
            showWaitForm();
            try
            {
                query();
            }
            catch (Exception err) { MessageBox.Show(err.Message); }
            finally
            {
                closeWaitForm();
                btnQuery.Enabled = true;
            }
        }

        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter. This path calls query directly, with no wait form and no error
            // handling.
            if (e.KeyValue == 13)
            { //Enter事件
                query();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            swithOperationType();
        }

        private void swithOperationType()
        {

        }
        #endregion

        #region --Barbutton region--
        private void bbQuery_ItemClick(object sender, ItemClickEventArgs e)
        {
            startQuery();
        }

        private void bbCreateLocations_ItemClick(object sender, ItemClickEventArgs e)
        {
            startLocations();
        }
        #endregion

        #region --New locations region--
        private void startLocations()
        {
            if (!validNewLocations())
            {
                return;
            }
            newLocations();
        }
        private void newLocations()
        {
           
            showWaitForm();
            try
            {
                //生成参数表
                isNewLocationQuery = true; //获取当前查询参数
                query();
                isNewLocationQuery = false;
            }
            catch (Exception er) { showErrorMsg(er.Message); return; }
            finally
            {
                closeWaitForm();
            }
        }

        private bool setLocs()
        {
            try
            {
                // A fresh LocStructs is created each time, so no value from an earlier run carries
                // over. Any empty or non-numeric box makes Convert.ToInt32 throw, and the catch
                // reports it and returns false, leaving locs partly filled.
                locs = new LocStructs();
                locs.channel1 = Convert.ToInt32(txtChannelFrom.Text);
                locs.channel2 = Convert.ToInt32(txtChannelTo.Text);
                locs.shelf1 = Convert.ToInt32(txtShelfFrom.Text);
                locs.shelf2 = Convert.ToInt32(txtShelfTo.Text);
                locs.layer1 = Convert.ToInt32(txtLayerFrom.Text);
                locs.layer2 = Convert.ToInt32(txtLayerTo.Text);
                locs.col1 = Convert.ToInt32(txtColumFrom.Text);
                locs.col2 = Convert.ToInt32(txtColumTo.Text);
                // SelectedIndex is -1 when nothing is selected, which gives port 0. The first item
                // gives port 1.
                locs.port = comport.SelectedIndex + 1; //加一是因为items的索引从1开始计数   
                // On the fresh struct these two lines keep the voltage types at their initial
                // value unless that value is negative, in which case they become 0.
                locs.whVoltype = locs.whVoltype > 0 ? locs.whVoltype : 0;
                locs.volType = locs.volType > 0 ? locs.volType : 0;
                locs.operater = LoginInfo.UserId;

                locs.elecol = Convert.ToInt32(txtLabelColum.Text);
                locs.elelayer = Convert.ToInt32(txtLabelLayer.Text);
                locs.eleid1 = Convert.ToInt32(txtLbStartId.Text);


            }
            catch
            {
                showErrorMsg("请检查输入的数字是否正确");
                return false; ;
            }
            return true;

        }

        private bool validNewLocations()
        {
            // Validation here is only the numeric parsing done by setLocs. No From/To ordering or
            // range is checked.
            return setLocs();
        }
        #endregion
        #region --Buttons events region--

        private void comWarehouse_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {

        }


        #endregion

        private void simpleButton5_Click(object sender, EventArgs e)
        {

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            btnQuery.Enabled = false;
            startQuery();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            startLocations();
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
          
        }



        private void bbLock_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            printLocations(dt);
        }

        private void printLocations(DataTable dt)
        {
            // A null or empty table is refused with a message. Otherwise the user confirms with
            // the row count, for example 25 rows gives "确定要打印 25个标签吗?". On OK the whole table, not
            // just the selected rows, goes to the wmsLocationCode.rdlc report.
            if (dt == null || dt.Rows.Count == 0)
            {
                showErrorMsg("请先查询需要打印的数据，然后才能打印。");
                return;
            }
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            System.Windows.Forms.DialogResult dr = MessageBox.Show(string.Format("确定要打印 {0}个标签吗?",dt.Rows.Count), "删除记录", buttons);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                string title = "wmsLocationCode.rdlc";
                BillPrint.Run(dt, title, PrinterType.code, null);         
           }
        }

        private void bbPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            printLocations(dt);
        }

        private void DeskCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private bool getCurrentObjects()
        {
            // selectedIds is rebuilt from the ID column of every selected row before the empty
            // check. A non-numeric ID throws from Convert.ToInt32 out of this method. The method
            // returns true only when rows are selected and the user answers Yes.
            int[] rowIndexs = gridView1.GetSelectedRows();
            selectedIds = new List<int>();
            foreach (int rowIndex in rowIndexs)
            {
                DataRow dr = gridView1.GetDataRow(rowIndex);
                selectedIds.Add(Convert.ToInt32(dr["ID"].ToString()));
            }
            if (rowIndexs.Length == 0)
            {
                showErrorMsg("请至少选择一条数据");
                return false;
            }
            DialogResult dRet = MessageBox.Show(string.Format("确定要更新选中的{0}条货位信息吗?",rowIndexs.Length), "确认修改", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dRet == DialogResult.Yes)
            { return true; }
            return false;
        }

        private void lcgQuery_Showing(object sender, EventArgs e)
        {

        }

        private void lcgSetup_Showing(object sender, EventArgs e)
        {

        }

        private void lcgQuery_CustomButtonChecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {

        }

        private void lcgSetup_CustomButtonChecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {

        }

        private void lcgQuery_CustomButtonUnchecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            try
            {

            }
            catch (Exception er)
            {
                showErrorMsg(er.Message);
            }
        }

        private void lcgSetup_CustomButtonUnchecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            try
            {

            }
            catch (Exception er)
            {
                showErrorMsg(er.Message);
            }
        }

        private void btnUpdateLable_Click(object sender, EventArgs e)
        {
            if (getCurrentObjects())
            {
                showWaitForm();
                try
                {
                    // Convert.ToInt16 throws for text that is not a number or lies outside
                    // -32768..32767, and the catch reports it. The accepted label range is then
                    // 1..9999.
                    int iLabelId = Convert.ToInt16(txtLabelId.Text);

                    if (iLabelId <= 0 || iLabelId > 9999)
                    {
                        showErrorMsg("标签编号应该在1-9999之间的整数");
                        return;
                    }

                    // The accepted coordinate range is 1..200.
                    int iLabelAdd = Convert.ToInt16(txtPosition.Text);
                    if (iLabelAdd <= 0 || iLabelAdd > 200)
                    {
                        showErrorMsg("货位坐标应该在1-81之间的整数");
                        return;
                    }

                    // A new LocStructs holds the label ID, address and operator, replacing any
                    // values left by setLocs.
                    locs = new LocStructs();
                    locs.elabId = iLabelId;
                    locs.elabAddress = iLabelAdd;
                    locs.operater = LoginInfo.UserId;
                    
                    MessageBox.Show("更新成功！");
                    query();
                    closeWaitForm();
                    showErrorMsg("更新失败！");
                }
                catch (Exception Er)
                {
                    closeWaitForm();
                    showErrorMsg(Er.Message);
                    return;
                }
                finally
                {
                    closeWaitForm();
                }
            }
        }

        #region --Import / export excel --

        private void bbiExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            exportExcel("", gridView1);
        }


        private void bbiImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon import resets the per-desk counters, clears the stored records, imports,
            // and then requeries.
            deskMap = new Dictionary<int, int>();
            clearDeskCustmer();
            importExcel();
            query();
        }

        private void clearDeskCustmer()
        {
            // clearOldData also routes here, so both import paths share one clearing call.
            lwmsDc.trunckData();

        }

        private int getCustId(string custName)
        {
            // Distinct names get numbers from the shared custId counter, and a repeated name
            // returns its first number. For example, with custId 0, "A" gives 1, "B" gives 2, and
            // "A" again gives 1.
            if (custMap == null)
            {
                custMap = new Dictionary<string, int>();
            }
            if (custMap.ContainsKey(custName))
            {
                return custMap[custName];
            }
            custId++;
            custMap[custName] = custId;
            return custId;
        }

        private int getCustId(int deskId)
        {
            // This counts how often each desk ID has been seen since deskMap was last reset. The
            // first call for desk 5 returns 1, and the second returns 2.
            if (deskMap == null)
            {
                deskMap = new Dictionary<int, int>();
            }
            if (deskMap.ContainsKey(deskId))
            {
                deskMap[deskId]++;
            }
            else { deskMap[deskId] = 1; }
            return deskMap[deskId];
        }

        protected override void FillDataToDs(DataRow dr)
        {
            int custId = 0;
            Int32 deskId = 0;
            String custName = String.Empty;
            String line = String.Empty,
                light = String.Empty,
                address=string.Empty;

            String mem = String.Empty;
            int partionId = 0;

            // Columns are read by their Chinese header names, and a blank cell keeps the default
            // set above. Desk ID and partition are parsed with Convert.ToInt16 before the try, so
            // a bad value in either throws out of this method instead of being reported as one
            // failed row.
            if (dr["分播台ID"].ToString().Trim() != String.Empty)
                deskId = Convert.ToInt16(dr["分播台ID"].ToString().Trim());

            if (dr["店铺"].ToString().Trim() != String.Empty)
                custName = dr["店铺"].ToString().Trim();

            if (dr["线路"].ToString().Trim() != String.Empty)
                line = dr["线路"].ToString().Trim();


            if (dr["灯ID"].ToString().Trim() != String.Empty)
                light = dr["灯ID"].ToString().Trim();
            if (dr["配货序号"].ToString().Trim() != String.Empty)
                address = dr["配货序号"].ToString().Trim();


            if (dr["备注"].ToString().Trim() != String.Empty)
                mem = dr["备注"].ToString().Trim();
            if (dr["分区"].ToString().Trim() != String.Empty)
                partionId = Convert.ToInt16(dr["分区"].ToString().Trim());
            try
            {
                // The light ID column becomes custid; a blank light cell gives 0 and the row is
                // skipped below. A non-numeric or out-of-range light or serial-number cell throws
                // here or at portNo, and the catch reports the row and skips it.
                custId = light == String.Empty ? 0 : Convert.ToInt16(light);
                // A row is stored only when its light ID and desk ID are both positive and the
                // store name is not blank. Other rows are dropped without a message.
                if (custId >0 && deskId > 0 && custName != string.Empty)
                {
                    WmsDeskCustomer deskCust = new WmsDeskCustomer();
                    deskCust.custid = custId;
                    deskCust.deskId = deskId;
                    // The route column goes into partionName, and the 配货序号 column is parsed into
                    // portNo.
                    deskCust.partionName = line;
                    deskCust.custName = custName;
                    deskCust.portNo = Convert.ToInt16(address);
                    deskCust.mem = mem;
                    deskCust.partion = partionId;
                    deskCust.Add();
                }
            }
            catch (Exception er) { closeWaitForm(); showErrorMsg(custName + "新增失败！" + er.Message); }
        }
        #endregion
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (getCurrentObjects())
            {
                showWaitForm();

                try
                {
                    // iRet is taken as the number of records deleted. A positive count is shown
                    // and the grid is requeried. Zero shows the failure message.
                    int iRet = lwmsLoc.deleteLocations(selectedIds.ToArray());
                    if (iRet > 0)
                    {
                        MessageBox.Show(string.Format("成功删除{0}条记录", iRet));
                        query();
                    }
                    else
                    {
                        closeWaitForm();
                        showErrorMsg("删除失败！");
                    }
                }
                catch (Exception Er)
                {
                    closeWaitForm();
                    showErrorMsg(Er.Message);
                }
                finally
                {
                    closeWaitForm();
                }
            }
        }

   

        private void btnPortsetup_Click(object sender, EventArgs e)
        {
            // validPorts runs here and again inside setupPorts, so the text boxes are parsed
            // twice. The button stays disabled while the work runs, and the grid is requeried
            // afterwards whether or not it succeeded.
            if (!validPorts())
            {
                return;
            }
            btnPortsetup.Enabled = false;
            showWaitForm();
            try
            {
                setupPorts();
            }
            catch (Exception er) { showErrorMsg(er.Message); }
            finally
            {
                closeWaitForm();
                btnPortsetup.Enabled = true;
            }

            query();
        }
        private void setupPorts()
        {
            if (validPorts())
            {
                // deskId, portNo, startId and endId are the fields validPorts just parsed, and the
                // returned count is shown as the number of updated records.
                int iRet = lwmsDc.setupPort(deskId,portNo,startId,endId);

                closeWaitForm();
                showInfoMsg("共更新了 " + iRet.ToString() + " 条记录");
            }
            closeWaitForm();
        }

        private bool validPorts()
        {
            try
            {
                // Each box is trimmed and parsed, and any empty or non-numeric value shows a
                // message and returns false.
                deskId = Convert.ToInt32(txtDeskId.Text.Trim());
                portNo = Convert.ToInt32(txtPortNo.Text.Trim());
                startId = Convert.ToInt32(txtLightStartId.Text.Trim());
                endId = Convert.ToInt32(txtLightEndId.Text.Trim());
            }
            catch
            {
                showErrorMsg("请检查输入的数字是否正确");
                return false; ;
            }
            // Input passes when both IDs are 0 or when the end ID is strictly greater than the
            // start. For example, 1..10 passes, 5..5 fails and 0..0 passes. A failure here returns
            // false without any message.
            return (endId == 0 && startId == 0) || (endId > startId);
          
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The import goes ahead only after the user answers Yes. Unlike the ribbon import,
            // this path resets deskMap but does not call clearDeskCustmer itself.
            DialogResult dRet = MessageBox.Show(string.Format("确定重新导入门店信息吗?"), "确认导入", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dRet == DialogResult.No) { return; }
            deskMap = new Dictionary<int, int>();
            importExcel();

            query();
        }
        /// <summary>
        /// This override maps the base form's clearing step onto clearDeskCustmer.
        /// </summary>
        protected override void clearOldData()
        {
            clearDeskCustmer();
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            exportExcel("门店列表",gridView1);
        }
 
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            query();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if(!getCurrentObject())
            {
                MessageBox.Show("请在列表里选择数据");
                return;
            }

            try
            {
                // The && stops Update from running when setDataBack returns false, and that case
                // shows the same failure message as an update that changes no rows.
                if (setDataBack() && deskCust.Update() > 0)
                {
                    MessageBox.Show(deskCust.custName+ "更新成功！");
                    query();
                }
                else
                {
                    MessageBox.Show("更新失败");
                }
            }
            catch (Exception er)
            {
                showErrorMsg(er.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // No grid selection is needed here. The new record comes from setDataBack and the
                // deskCust field, and Add runs only if setDataBack returns true.
                if (setDataBack() && deskCust.Add() > 0)
                {
                    MessageBox.Show(deskCust.custName + "新增成功！");
                    query();
                }
                else
                {
                    MessageBox.Show("新增失败");
                }
            }
            catch (Exception er)
            {
                showErrorMsg(er.Message);
            }
        }

        private void btnDeleta_Click(object sender, EventArgs e)
        {
            if (!getCurrentObject())
            {
                MessageBox.Show("请在列表里选择数据");
                return;
            }

            // The confirmation names the desk ID and store of the focused row. A Delete result of
            // 0 or less shows nothing and leaves the grid as it was.
            DialogResult dRet = MessageBox.Show(string.Format("确定删除分播台 {0} ，店铺 {1} 吗？", deskCust.deskId, deskCust.custName), "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dRet == DialogResult.No) { return; }

            if (deskCust.Delete() > 0)
            {
                MessageBox.Show("删除成功");
                query();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, and the base form is always
            // disposed after it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
