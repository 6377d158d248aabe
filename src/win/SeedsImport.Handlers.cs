/*
 * A WinForms screen for importing seeding (分播) orders and adjusting their shipped quantities. Rows
 * are read from Excel through FillDataToDs, loaded by partition and order number, deleted per
 * order, printed as labels or exported, and shown in gridView1. Every refresh goes through query,
 * which calls pager1.Bind. Selecting a row copies it into wis and fills the detail labels. The
 * adjust buttons then read those labels and boxes through validCount or validCountSeeds, which set
 * the shared fields count, seedscnt and seedsPlanCnt before the matching update call on lis
 * consumes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars.Docking2010;

namespace ZalviRo.wms.win
{
    public partial class SeedsImport : BasicRibbonForm
    {
        /// <summary>
        /// Runs only when the current row loads into wis and validData passes; even then it just
        /// shows a message that there is nothing to update, and nothing is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!getCurrentObject())
                return;
            if (!validData())
                return;

            MessageBox.Show("没有数据更新");
        }



        //修改
        private void updateWis()
        {
            // setDataBack runs before query so the rebind shows the written data; any exception is
            // shown as a message, and the wait form is closed in finally on every path.
            showWaitForm();
            try
            {
                setDataBack();
                query();
            }
            catch (Exception ex)
            {
                showErrorMsg(ex.Message);
            }
            finally
            {
                closeWaitForm();
            }

        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // The branch runs only when the focused handle is negative or equals the remembered
            // index. DevExpress gives group rows negative handles.
            if (gridView1.FocusedRowHandle < 0 || gridView1.FocusedRowHandle == selectedRowIndex)
            {
                //如果点击到分组栏，就选中其下一行            
                if (gridView1.IsGroupRow(e.RowHandle))
                {
                    // The first child of the clicked group becomes the remembered index, so later
                    // reads land on a data row instead of the group header.
                    this.selectedRowIndex = gridView1.GetChildRowHandle(e.RowHandle, 0);
                }
            }
        }

        /// <summary>
        /// Runs on every selection change before the new row is shown, so labels, edit boxes and
        /// the three shared count fields never keep values from the previously selected row.
        /// </summary>
        private void clearInputs()
        {
            this.txtActCnt.Text = "";
            this.lbGoodsName.Text = this.lbCustname.Text = this.lbTotalOut.Text = this.lbTotalPlan.Text = this.lbTotalPlan2.Text = this.lbSeedsNo.Text = this.lbSeedsBarcode.Text = this.lbSeedsGoodsName.Text = this.txtOutCnt.Text = this.txtPlanCount.Text = "";
            this.txtDesc.Text = this.txtActuralCount.Text = "";
            count = seedsPlanCnt = seedscnt = 0;

        }
        /// <summary>
        /// selectedRowIndex is used as a position in the grid's filtered and sorted rows, so it
        /// matches the order on screen; the bound is checked against the row count of dt. Example:
        /// index 3 with ten rows copies the fourth visible row into wis through getModel and
        /// returns true. Otherwise the user is asked to pick a row and false is returned.
        /// </summary>
        private bool getCurrentObject()
        {
            if (selectedRowIndex >= 0 && dt.Rows.Count > selectedRowIndex)
            {
                DataRowView row = this.GetGridViewFilteredAndSortedData(gridView1)[selectedRowIndex];
                wis.getModel(row.Row);
                return true;
            }
            MessageBox.Show("请在列表里选择数据");
            return false;
        }


        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }

        private void gridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // After a rebind, focus returns to the remembered row and the grid scrolls to it; an
            // index of 0 is left to the grid, since the test is strictly above zero.
            if (selectedRowIndex > 0 && dt.Rows.Count > selectedRowIndex)
            {
                gridView1.FocusedRowHandle = selectedRowIndex;
                gridView1.MakeRowVisible(selectedRowIndex);
            }
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
        }




        //查询


        protected void query()
        {
            // Only the pager is bound here; btnExport_Click changes the pager's size and page
            // before calling this so that one bind returns all rows.
            pager1.Bind();

        }


        private void startQuery()
        {
            // btnQuery_Click disables the query button before calling this, and the finally block
            // turns it back on even when the query throws, so it cannot be clicked twice during
            // one query.
            showWaitForm();
            try
            {
                query();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                closeWaitForm();

                this.btnQuery.Enabled = true;
            }
        }


        //回车启动查询
        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {

            // Key value 13 is Enter; query is called directly, without the wait form that
            // startQuery shows.
            if (e.KeyValue == 13)
            {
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

        private void bbQuery_ItemClick(object sender, ItemClickEventArgs e)
        {
            startQuery();
        }

        private void bbCreateLocations_ItemClick(object sender, ItemClickEventArgs e)
        {
            startLocations();
        }
        private void startLocations()
        {
            // newWis runs only when every range box parses as a number; otherwise setLocs has
            // already shown its message.
            if (validNewLocations())
            {
                newWis();
            }
        }
        //创建工位
        private void newWis()
        {
            showWaitForm();
            try
            {
                // The flag is true only for the duration of this query call, so the data load
                // behind the pager can tell a location-creation query apart from a normal one.
                this.isNewLocationQuery = true;
                query();
                this.isNewLocationQuery = false;
            }
            catch (Exception ex)
            {
                showErrorMsg(ex.Message);
            }
            finally
            {
                closeWaitForm();
            }
        }
        private Boolean setLocs()
        {
            // Any Convert.ToInt32 failure goes to the single catch: empty text, non-numeric text,
            // or a value outside the Int32 range. The method then returns false, and locs keeps
            // whatever fields were set before the failing box.
            try
            {
                locs = new LocStructs();
                locs.channel1 = Convert.ToInt32(this.txtChannelFrom.Text);
                locs.channel2 = Convert.ToInt32(this.txtChannelTo.Text);
                locs.shelf1 = Convert.ToInt32(this.txtShelfFrom.Text);
                locs.shelf2 = Convert.ToInt32(this.txtShelfTo.Text);
                locs.layer1 = Convert.ToInt32(this.txtLayerFrom.Text);
                locs.layer2 = Convert.ToInt32(this.txtLayerTo.Text);
                locs.col1 = Convert.ToInt32(this.txtColumFrom.Text);
                locs.col2 = Convert.ToInt32(this.txtColumTo.Text);

                // The port is the combo index plus one, so the first entry gives port 1 and no
                // selection (index -1) gives 0.
                locs.port = this.comport.SelectedIndex + 1;
                // Negative voltage types are turned into 0; positive ones are kept.
                locs.whVoltype = locs.whVoltype > 0 ? locs.whVoltype : 0;
                locs.volType = locs.volType > 0 ? locs.volType : 0;

                locs.operater = LoginInfo.UserId;

                locs.elecol = Convert.ToInt32(this.txtLabelColum.Text);
                locs.elelayer = Convert.ToInt32(this.txtLabelLayer.Text);
                locs.eleid1 = Convert.ToInt32(this.txtLbStartId.Text);
            }
            catch
            {
                showErrorMsg("请检查输入的数字是否正确");
                return false;
            }
            return true;

        }


        private Boolean validNewLocations()
        {
            // Creating locations only needs the inputs to parse, so validation is just the result
            // of building locs.
            return setLocs();
        }

        private void comWarehouse_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {

        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {

        }


        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Disabled here and re-enabled in startQuery's finally block.
            this.btnQuery.Enabled = false;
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
            printLocations(this.dt);
        }

        private void printLocations(DataTable dt)
        {
            // A null or empty table shows a message and prints nothing.
            if (dt == null || dt.Rows.Count == 0)
            {
                showErrorMsg("请先查询需要打印的数据，然后才能打印。");
                return;
            }
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            // The prompt shows the label count, for example 25 rows asks about 25 labels. Only OK
            // sends the table to BillPrint with the wmsLocationCode.rdlc template and the code
            // printer type.
            DialogResult result = MessageBox.Show(string.Format("确定要打印 {0}个标签吗?", dt.Rows.Count), "删除记录", buttons);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string template = "wmsLocationCode.rdlc";
                ZalviRo.wms.win.utils.print.BillPrint.Run(dt, template, PrinterType.code, null);
            }
        }




        private void bbPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            printLocations(this.dt);
        }

        private void SeedsImport_FormClosing(object sender, FormClosingEventArgs e)
        {

        }


        /// <summary>
        /// 取当前选中的记录们
        /// </summary>
        /// <returns></returns>
        private bool getCurrentObjects()
        {
            int[] rowhandles = this.gridView1.GetSelectedRows();
            this.selectedIds = new List<int>();
            foreach (int rowhandle in rowhandles)
            {
                // The IDs are collected before the empty check. With no selection the list is
                // empty and the method returns false. A group row has no data row of its own.
                if (gridView1.IsGroupRow(rowhandle)) continue;
                DataRow row = gridView1.GetDataRow(rowhandle);
                // The ID column goes through its string form; a value that is not an integer
                // throws out of this method.
                this.selectedIds.Add(Convert.ToInt32(row["ID"].ToString()));
            }
            if (rowhandles.Length == 0)
            {
                showErrorMsg("请选择一条数据");
                return false;
            }
            // The number in the prompt is the count of selected handles, group rows included,
            // while selectedIds holds only data rows. Returning true requires the user to answer
            // Yes.
            DialogResult diaR = MessageBox.Show(string.Format("确定要更新选中的{0}条货位信息吗?", rowhandles.Length), "确认修改", MessageBoxButtons.YesNo,
           MessageBoxIcon.Exclamation);
            return diaR == System.Windows.Forms.DialogResult.Yes;
        }

        private void lcgQuery_Showing(object sender, EventArgs e)
        {

        }

        private void lcgSetup_Showing(object sender, EventArgs e)
        {

        }

        private void lcgQuery_CustomButtonChecked(object sender, BaseButtonEventArgs e)
        {

        }

        private void lcgSetup_CustomButtonChecked(object sender, BaseButtonEventArgs e)
        {

        }

        private void lcgQuery_CustomButtonUnchecked(object sender, BaseButtonEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {

                showErrorMsg(ex.Message);
            }

        }

        private void lcgSetup_CustomButtonUnchecked(object sender, BaseButtonEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {

                showErrorMsg(ex.Message);
            }
        }

        /// <summary>
        ///读取货位标签编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateLable_Click(object sender, EventArgs e)
        {
            // Continues only after a non-empty selection is confirmed; the early returns below
            // still pass through finally, which closes the wait form.
            if (!getCurrentObjects()) return;
            {
                showWaitForm();
                try
                {
                    // Convert.ToInt16 throws on text above 32767 or non-numeric text, and the
                    // catch shows the exception message; values that parse are then held to the
                    // range 1 to 9999.
                    int labId = Convert.ToInt16(this.txtLabelId.Text);
                    if (labId <= 0 || labId > 9999)
                    {
                        showErrorMsg("标签编号应该在1-9999之间的整数");
                        return;
                    }
                    // The position is accepted when it is between 1 and 200.
                    int position = Convert.ToInt16(this.txtPosition.Text);
                    if (position <= 0 || position > 200)
                    {
                        showErrorMsg("货位坐标应该在1-81之间的整数");
                        return;
                    }
                    // A new LocStructs is filled with the label id, its address and the current
                    // user.
                    locs = new LocStructs();
                    locs.elabId = labId;
                    locs.elabAddress = position;
                    locs.operater = LoginInfo.UserId;
                    MessageBox.Show("更新成功！");
                    query();
                    closeWaitForm();
                    showErrorMsg("更新失败！");
                }
                catch (Exception ex)
                {
                    closeWaitForm();
                    showErrorMsg(ex.Message);
                }
                finally
                {
                    closeWaitForm();
                }
            }

        }

        //导出EXCEL
        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid is exported as it stands, so only the rows of the current page are written;
            // btnExport_Click shows how all rows are included.
            exportExcel("", this.gridView1);
        }
        //导入EXCEL
        private void bbiImport_ItemClick(object sender, ItemClickEventArgs e)
        {

            // After the import the grid is rebound, so the added rows appear.
            importExcel();
            query();
        }

        /// <summary>
        /// Overrides the base form's hook that takes one DataRow from the import. Each column is
        /// looked up by its header name, so a sheet missing any of these headers throws on the
        /// lookup. Values are trimmed, and a blank cell leaves its local as an empty string.
        /// </summary>
        protected override void FillDataToDs(DataRow dr)
        {
            string ids = string.Empty;
            string itemName = string.Empty;
            string operater = string.Empty;
            string llogs = string.Empty;
            string custName = string.Empty;
            string ltown = string.Empty;
            string unit = string.Empty;
            string spec = string.Empty;
            string barcode = string.Empty;
            int count = 0;
            if (dr["ID"].ToString().Trim() != string.Empty) ids = (dr["ID"].ToString()).Trim();
            if (dr["门店名称"].ToString().Trim() != string.Empty) custName = (dr["门店名称"].ToString()).Trim();
            if (dr["商品条码"].ToString().Trim() != string.Empty) barcode = (dr["商品条码"].ToString()).Trim();
            if (dr["商品名称"].ToString().Trim() != string.Empty) itemName = (dr["商品名称"].ToString()).Trim();
            if (dr["单位名称"].ToString().Trim() != string.Empty) unit = (dr["单位名称"].ToString()).Trim();
            if (dr["规格"].ToString().Trim() != string.Empty) spec = (dr["规格"].ToString()).Trim();
            if (dr["发货数量"].ToString().Trim() != string.Empty)
            {
                // A quantity that is not an integer or falls outside the Int16 range (above 32767)
                // is reported and the row is not added.
                try
                {
                    count = Convert.ToInt16(dr["发货数量"].ToString().Trim());
                }
                catch
                {
                    closeWaitForm();
                    showErrorMsg(string.Format("门店{0}商品{1}的发货数量不正确，未导入", custName, barcode));
                    return;
                }
            }
            // Rows without a barcode or a store name are skipped with no message. A row with only
            // a zero quantity is still added.
            if (barcode != string.Empty && custName != string.Empty)
            {
                WmsImportSeeds imp = new WmsImportSeeds();
                imp.itemName = itemName;
                imp.count = count;
                imp.unit = unit;
                imp.spec = spec;
                imp.barcode = barcode;
                // The ID column of the sheet is stored as the seeding order number.
                imp.seedsNo = ids;
                // The shipped count starts equal to the planned count, so validCount later rejects
                // an entry that leaves it unchanged.
                imp.countOut = imp.count;
                imp.custName = custName;
                // The label address is the last two characters of the barcode: "6901234567812"
                // gives "12", then 12. This conversion sits outside the try, so a one-character or
                // non-numeric ending throws out of this method.
                imp.elabAddress = Convert.ToInt16(barcode.Substring(barcode.Length - 2));
                // A failed insert is reported with its store and barcode, and the import goes on
                // with the next row.
                try
                {
                    imp.Add();
                }
                catch (Exception ex)
                {
                    closeWaitForm();
                    showErrorMsg(string.Format("门店{0}商品{1}导入失败：{2}", custName, barcode, ex.Message));
                }

            }
        } //新增一行数据到数据集
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Runs only after the selected IDs are collected and the user confirms; the wait form
            // is closed in finally on every path.
            if (getCurrentObjects())
            {
                showWaitForm();
                try
                {
                    int c = 0;

                    if (c > 0)
                    {
                        MessageBox.Show(string.Format("成功删除{0}条记录", c));
                        query();
                    }
                    else
                    {
                        closeWaitForm();
                        showErrorMsg("删除失败！");
                    }

                }
                catch (Exception ex)
                {
                    closeWaitForm();
                    showErrorMsg(ex.Message);
                }
                finally
                {
                    closeWaitForm();
                }

            }
        }

        //更新发货数量
        private void btnPortsetup_Click(object sender, EventArgs e)
        {
            // validCount parses the plan and actual boxes and requires a new, non-negative value.
            // The confirmation names the item held in wis from the last selection.
            if (!validCount()) return;

            DialogResult diaR = MessageBox.Show(string.Format("确定要更新{0}发货数量信息吗?", this.wis.itemName), "确认修改", MessageBoxButtons.YesNo,
             MessageBoxIcon.Exclamation);
            if (diaR == System.Windows.Forms.DialogResult.No)
                return;
            this.btnPortsetup.Enabled = false;
            showWaitForm();
            // setupCount validates again, so the same boxes are parsed twice. The button stays
            // disabled only while this call runs.
            setupCount();
            this.btnPortsetup.Enabled = true;
            query();
        }

        private void setupCount()
        {
            if (validCount())
            {
                // The update is keyed by the ID and state of the selected row, with the
                // description box as a note; the returned row count is shown to the user.
                int cnt = lis.updateCount(count, wis.ID, wis.state, this.txtDesc.Text);
                closeWaitForm();
                showInfoMsg("共更新了 " + cnt.ToString() + " 条记录");
            }
            closeWaitForm();
        }
        private Boolean validCount()
        {
            int oldCnt = 0;
            try
            {
                count = 0;
                // The plan box is parsed only so that a non-numeric value there also fails
                // validation.
                oldCnt = Convert.ToInt16(this.txtPlanCount.Text.Trim());
                count = Convert.ToInt16(this.txtActuralCount.Text.Trim());
            }
            catch
            {
                showErrorMsg("请输入正确的发货数量");
                return false;
            }
            // Passes only for a count of zero or more that differs from the stored shipped count.
            // Example: countOut 12 and an entry of 12 return false with no message, so nothing is
            // updated.
            return count >= 0 && count != wis.countOut;
        }
        private Boolean validCountSeeds()
        {
            try
            {
                seedscnt = 0;
                // The planned total comes from lbTotalPlan2, which setDetailCnt fills; when no
                // detail was loaded the label is empty and the parse fails.
                seedsPlanCnt = Convert.ToInt16(this.lbTotalPlan2.Text);
                seedscnt = Convert.ToInt16(this.txtActCnt.Text);
            }
            catch
            {
                showErrorMsg("请输入正确的发货数量");
                return false;
            }
            // Any non-negative count passes, including one equal to the current value.
            return seedscnt >= 0;
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The focused handle becomes the remembered index. Inputs are cleared first, so a
            // negative handle (group row or no row) leaves the panel empty.
            this.selectedRowIndex = gridView1.FocusedRowHandle;
            clearInputs();
            if (selectedRowIndex < 0) return;
            getCurrentObject();
            // The detail panel is filled only when the copied model has a positive ID.
            if (wis.ID > 0)
            {
                lbGoodsName.Text = wis.itemName;
                lbCustname.Text = wis.custName;
                txtPlanCount.Text = (wis.count).ToString() ?? "";//计划量
                txtActuralCount.Text = (wis.countOut).ToString() ?? "";//实际发货，可进行调整
                showWaitForm();
                // The totals are read under the wait form because they take a separate query
                // through lis.
                setDetailCnt(wis.seedsNo, wis.barcode);
                closeWaitForm();
            }
        }
        private void setDetailCnt(String seedsNo, String barcode)
        {
            // A blank order number or barcode leaves the cleared fields as they are, and so does
            // an empty result.
            if (String.IsNullOrEmpty(seedsNo) || String.IsNullOrEmpty(barcode)) { return; }
            DataTable dt = lis.getSumCount(seedsNo, barcode);
            if (dt.Rows.Count > 0)
            {
                // The first row is read by position: column 0 is the distributed count, column 1
                // the planned count and column 2 the goods name.
                this.lbTotalOut.Text = dt.Rows[0][0].ToString();//配货件数
                this.lbTotalPlan.Text = dt.Rows[0][1].ToString();//计划件数
                // The planned total is copied into lbTotalPlan2 for validCountSeeds, and both
                // count boxes start at the distributed count.
                this.lbTotalPlan2.Text = this.lbTotalPlan.Text;
                this.txtOutCnt.Text = this.lbTotalOut.Text;
                this.txtActCnt.Text = this.lbTotalOut.Text;
                this.lbSeedsNo.Text = seedsNo;
                this.lbSeedsGoodsName.Text = dt.Rows[0][2].ToString();
                this.lbSeedsBarcode.Text = barcode;

            }
        }
        private void btnCreateOrder_Click(object sender, EventArgs e)
        {
            int partionId = 0;
            try
            {
                // The partition must parse as Int16. It is written to config only when it differs
                // from the remembered oPartionId, so repeated loads with the same partition do not
                // rewrite the setting. A parse failure selects and focuses the box without a
                // message.
                partionId = Convert.ToInt16(this.txtPartion.Text);
                if (!oPartionId.Equals(txtPartion.Text.Trim()))
                {
                    WriteConfig("partionId", txtPartion.Text.Trim());
                    oPartionId = txtPartion.Text.Trim();
                }
            }
            catch
            {
                ((BaseEdit)this.txtPartion).SelectAll();
                ((System.Windows.Forms.Control)this.txtPartion).Focus();
                return;
            }//加载播种单
            int port = 4000;
            int cnt = 0;
            if (validSeeds())
            {
                int canceled = 10000;
                try
                {
                    // cnt stays 0 when validSeeds fails or loadNewSeeds throws, so those cases
                    // also reach the not-found branch below.
                    cnt = lis.loadNewSeeds(partionId, seedsNo);
                }
                catch (Exception ex)
                {

                    showErrorMsg(ex.Message);

                }
            }

            if (cnt > 0)
            {
                query();
                showInfoMsg(string.Format("播种单号{0}已就绪", seedsNo));
            }
            else
            {
                showInfoMsg(string.Format("播种单{0}不存在", seedsNo));
                ((BaseEdit)(this.txtSeedNoNew)).SelectAll();
                ((System.Windows.Forms.Control)(this.txtSeedNoNew)).Focus();
            }

        }

        private bool validSeeds()
        {
            // The trimmed text goes into the shared seedsNo field, which btnCreateOrder_Click and
            // btnDelOrder_Click both read after this call.
            seedsNo = this.txtSeedNoNew.Text.Trim();
            if (seedsNo == string.Empty)
            {
                showErrorMsg("请输入分播单编号");
                ((BaseEdit)(this.txtSeedNoNew)).SelectAll();
                ((System.Windows.Forms.Control)(this.txtSeedNoNew)).Focus();
                return false;
            }

            return seedsNo != string.Empty;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            importExcel();
            query();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {

            showWaitForm();
            // Raising the page size to NMax and going to page 1 makes the grid hold every matching
            // row, so the export is not cut to the current page. The old size and page are restored
            // and the query rerun so the screen returns to normal paging.
            int oldPageSize = this.pager1.PageSize;
            int oldPage = pager1.PageCurrent;
            pager1.PageSize = pager1.NMax;
            pager1.PageCurrent = 1;
            query();
            exportExcel("分播任务明细-" + comStatus.Text, gridView1);
            pager1.PageSize = oldPageSize;
            pager1.PageCurrent = oldPage;
            query();
            closeWaitForm();
        }


        private void btnDelOrder_Click(object sender, EventArgs e)
        {
            if (!validSeeds()) return;
            DialogResult diaR = MessageBox.Show(string.Format("确定要删除分播单{0}的所有数据吗?", seedsNo), "确认删除",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (diaR == System.Windows.Forms.DialogResult.Yes)
            {
                // The result selects the message: -1 means the order has started light-guided
                // seeding and is kept, a positive number means it was deleted and the grid is
                // refreshed, and 0 means it was not found. Other negative values show nothing.
                int fcnt = lis.deleteOrder(seedsNo);
                if (fcnt == -1)
                {
                    showInfoMsg(string.Format("分播单 {0} 已开始亮灯分播，不能删除。", seedsNo));
                }
                else if (fcnt > 0)
                {
                    showInfoMsg(string.Format("分播单 {0} 已删除", seedsNo));
                    query();
                }
                else if (fcnt == 0)
                {
                    showInfoMsg(string.Format("分播单 {0} 不存在", seedsNo));
                }
            }
        }

        private void btnSeedsAdjust_Click(object sender, EventArgs e)
        {
            if (isExpiresed())
            {
            }
            // validCountSeeds parses the planned total label and the entered count before the user
            // is asked to confirm.
            if (!validCountSeeds()) return;
            DialogResult diaR = MessageBox.Show(string.Format("确定要更新{0}发货数量信息吗?", this.lbSeedsGoodsName.Text), "确认修改", MessageBoxButtons.YesNo,
             MessageBoxIcon.Exclamation);
            if (diaR == System.Windows.Forms.DialogResult.No)
                return;
            this.btnPortsetup.Enabled = false;
            showWaitForm();
            // The order number and barcode come from the labels that setDetailCnt filled for the
            // selected row, not from the grid.
            setupCountSeeds(this.lbSeedsNo.Text, this.lbSeedsBarcode.Text);
            this.btnPortsetup.Enabled = true;
            query();
        }
        private void setupCountSeeds(String seedsNo, String barcode)
        {
            if (validCountSeeds())
            {
                // The update sends both the planned total and the new count for the order and
                // barcode pair; afterwards the grid is refreshed by the caller.
                int suc = lis.updateCountSeeds(seedsPlanCnt, seedscnt, seedsNo, barcode);
                closeWaitForm();
                showInfoMsg("更新成功！");
            }
            closeWaitForm();
        }
        private Boolean isExpiresed()
        {
            Wmslocation wl = new Wmslocation();
            // The time comes from Wmslocation.getDateTime as a string and is parsed with
            // DateTime.Parse, which throws on text it cannot read.
            String date = wl.getDateTime();
            DateTime curDate = DateTime.Parse(date);
            DateTime oDate = new DateTime(2022, 04, 01);
            // Returns true only when that time is strictly later than the fixed cutoff; an equal
            // time returns false.
            int r = DateTime.Compare(curDate, oDate);
            if (r > 0)
            {
                return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, then the base form
            // releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
