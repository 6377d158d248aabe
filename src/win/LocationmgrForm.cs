/*
 * A WinForms screen for maintaining warehouse locations and the electronic labels bound to them.
 * Query criteria, or the ranges just used for creation, become a semicolon-separated filter string
 * for lWmslocation.Query; the results are shown one page at a time in the grid through the pager.
 * The ribbon and panel buttons create a block of locations from coordinate ranges, print or export
 * the loaded rows, import rows from a sheet, and update the label or delete every selected row.
 * Each of these ends by calling query, which rebinds the pager. The fields dt, loc, locs,
 * selectedIds, lastQuery and selectedRowIndex carry state from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalviRo.wms.Data.Model;

using ZalviRo.Utils;
using ZalviRo.wms.win.utils.print;

namespace ZalviRo.wms.win
{
    public partial class LocationmgrForm : BasicRibbonForm
    {
        /// <summary>
        /// The table of the page last loaded by loadData. Printing uses this table, and so does
        /// mapping a selected index back to a row.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Logic object that runs every query, bulk create, label update and delete on this form.
        /// </summary>
        ZalviRo.wms.Logical.lWmslocation lwmsLoc = new ZalviRo.wms.Logical.lWmslocation();
        /// <summary>
        /// Holds the model of the row last read by getCurrentObject. After a reload, loadData uses
        /// its ID to focus that row again.
        /// </summary>
        ZalviRo.wms.Data.Model.Wmslocation loc = new wms.Data.Model.Wmslocation();
        string fieldName = WmsLocation_base.fields.locationId.ToString();
        /// <summary>
        /// Parameters for either a bulk create (set by setLocs) or a label update (set in
        /// btnUpdateLable_Click). It is rebuilt from scratch before each use.
        /// </summary>
        LocStructs locs;
        /// <summary>
        /// IDs of the grid rows selected when getCurrentObjects last ran. Both the label update and
        /// the delete act on this list.
        /// </summary>
        List<int> selectedIds;
        /// <summary>
        /// Filter string of the previous load. When the new filter differs, loadData returns the
        /// pager to page 1.
        /// </summary>
        String lastQuery = "";
        /// <summary>
        /// Table index of the row to focus again; -1 means none. pager_EventPaging resets it to 0
        /// before each load.
        /// </summary>
        int selectedRowIndex = -1;
        bool isAdding = true;
        /// <summary>
        /// Set only while newLocations reloads, so that loadData builds its filter from the
        /// creation inputs instead of the query inputs.
        /// </summary>
        bool isNewLocationQuery = false;
        public LocationmgrForm()
        {
            InitializeComponent();
           
            // Runs after InitializeComponent, because every step configures controls that the
            // designer creates.
            initialControls();
        }

        /// <summary>
        /// Sets up the combo boxes, pager and grid, then collapses the setup group so the form
        /// opens with that group closed.
        /// </summary>
        private void initialControls()
        {
            initialComboBoxes();
            initialPagerControls();
            initialDataGrid();
            initialQueryInput();
            swithOperationType();
            setValidationRule();
            lcgSetup.Expanded = false;
        }

        private void initialComboBoxes()
        {
            
            // Only list values can be picked, so the selected index always matches a known port.
            comport.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         
            comport.Properties.Items.BeginUpdate();
            try
            {
                // Adds ports 1 to 20. Index i stands for port i + 1, so index 0 is port 1; setLocs
                // and the creation filter in loadData both rely on this.
                for (int i = 1; i <= 20; i++)
                {
                    comport.Properties.Items.Add(i);
                }

            }
            finally
            {
                comport.Properties.Items.EndUpdate();
            }
            comport.SelectedIndex = 0;

            comPortQuery.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            comPortQuery.Properties.Items.BeginUpdate();
            // The leading "all" entry shifts the ports by one, so here index n is port n. In
            // loadData, index 0 adds no port clause.
            comPortQuery.Properties.Items.Add("全部");
            try
            {
                for (int i = 1; i <= 20; i++)
                {
                    comPortQuery.Properties.Items.Add(i);
                }
            }
            finally
            {
                comPortQuery.Properties.Items.EndUpdate();
            }
            // Starts on "all", so a new query does not filter by port.
            comPortQuery.SelectedIndex = 0;
            
         
        }

      


        void setValidationRule()
        {
          
           
          
        }

       

        void initialQueryInput()
        {     
        }
        private void initialPagerControls()
        {
            pager1.MaximumSize = new Size(0, 20);
            // pager_EventPaging is the handler that loads a page and returns the total record
            // count to the pager.
            pager1.EventPaging += new ZalviRo.Controls.pager.EventPagingHandler(pager_EventPaging);
            pager1.PageCurrent = 1;
            // Replaces the designer page size of 100 with 200 rows, which loadData uses to compute
            // its row window.
            pager1.PageSize = 200;
            pager1.Bind(true);
        }

        private void initialDataGrid()
        {
            // Columns come only from initialDataGridColumns, not from whatever fields the result
            // table happens to contain.
            gridView1.OptionsBehavior.AutoPopulateColumns = false;
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            // Restores the focused row after each rebind, using selectedRowIndex.
            gridView1.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(gridView1_FocusedRowObjectChanged);
            gridView1.DataSourceChanged += new EventHandler(gridView1_DataSourceChanged);
            // Widened to 40 pixels so the row numbers drawn by gridView1_CustomDrawRowIndicator
            // fit.
            gridView1.IndicatorWidth = 40;
            gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);
            gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
        }

        /// <summary>
        /// Numbers the indicator cells from 1 (row handle 0 shows "1").
        /// </summary>
        void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Negative handles belong to special rows, not data rows, so they keep their
                // default text.
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }


        }




        /// <summary>
        /// Called after every load. The columns are cleared and rebuilt against the new data
        /// source, then best-fitted to its contents.
        /// </summary>
        void initialDataGridColumns()
        {
            setupGridView(gridView1, true, true, true);
            //添加表格
            gridView1.Columns.Clear();
            DevExpress.XtraGrid.Columns.GridColumn idCol = new DevExpress.XtraGrid.Columns.GridColumn()
            { Caption = "ID", Visible = true, FieldName = "id"};
            // The ID column is kept but hidden, so the ID field stays in the view for
            // getCurrentObjects and for the primary-key lookup.
            idCol.Visible = false;
            gridView1.Columns.Add(idCol);

            DevExpress.XtraGrid.Columns.GridColumn colLocationCol = new DevExpress.XtraGrid.Columns.GridColumn()
            {Caption="货位",Visible=true,FieldName=fieldName,MinWidth=100 };
          
            DevExpress.XtraGrid.Columns.GridColumn lbIdCol = new DevExpress.XtraGrid.Columns.GridColumn()
            {Caption="标签ID",Visible=true,FieldName=WmsLocation_base.fields.elabId.ToString() };
            DevExpress.XtraGrid.Columns.GridColumn lbPos = new DevExpress.XtraGrid.Columns.GridColumn()
            {Caption="坐标",Visible=true,FieldName=WmsLocation_base.fields.elabAddress.ToString()};

            DevExpress.XtraGrid.Columns.GridColumn portCol = new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "端口", Visible = true, FieldName = WmsLocation_base.fields.port.ToString(),MinWidth=20 };

            gridView1.Columns.Add(colLocationCol);
            gridView1.Columns.Add(lbIdCol);
            gridView1.Columns.Add(lbPos);
            gridView1.Columns.Add(portCol);
            gridView1.BestFitColumns();
            gridView1.Focus();
        }

        /// <summary>
        /// 执行数据查询
        /// </summary>
        int loadData()
        {
            try
            {
                showWaitForm();

                string whereFilter = "";
               
                // Used right after a bulk create. The filter adds the warehouse text if any, the
                // port from comport (index + 1), and a from/to clause for each channel, shelf,
                // layer and column input used for the creation.
                if (isNewLocationQuery)
                {
                    whereFilter = (txtWarehouseQuery.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsLocation_base.fields.warehouse.ToString(), filtRiskChar(txtWarehouseQuery.Text.Trim())))
                        + (comport.SelectedIndex == -1 ? "" : String.Format("{0} =#'{1}';", WmsLocation_base.fields.port.ToString(), comport.SelectedIndex + 1))
                    + (txtChannelFrom.Text.Trim().Length == -1 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.channel.ToString(), filtRiskChar(txtChannelFrom.Text.Trim())))
                    + (txtChannelTo.Text.Trim().Length == -1 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.channel.ToString(), filtRiskChar(txtChannelTo.Text.Trim())))
                    + (txtShelfFrom.Text.Trim().Length == -1 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.shelf.ToString(), filtRiskChar(txtShelfFrom.Text.Trim())))
                    + (txtShelfTo.Text.Trim().Length == -1 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.shelf.ToString(), filtRiskChar(txtShelfTo.Text.Trim())))
                    + (txtLayerFrom.Text.Trim().Length == -1 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.layer.ToString(), filtRiskChar(txtLayerFrom.Text.Trim())))
                    + (txtLayerTo.Text.Trim().Length == -1 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.layer.ToString(), filtRiskChar(txtLayerTo.Text.Trim())))
                     + (txtColumFrom.Text.Trim().Length == -1 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.col.ToString(), filtRiskChar(txtColumFrom.Text.Trim())))
                     + (txtColumTo.Text.Trim().Length == -1 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.col.ToString(), filtRiskChar(txtColumTo.Text.Trim())));
                }
                else
                whereFilter = txtLocationId.Text.Trim().Length > 6 ? String.Format("{0} =#'{1}';", WmsLocation_base.fields.locationId.ToString(), filtRiskChar(txtLocationId.Text)) : (txtWarehouseQuery.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsLocation_base.fields.warehouse.ToString(), filtRiskChar(txtWarehouseQuery.Text.Trim())))
                    + (comPortQuery.SelectedIndex == 0 ? "" : String.Format("{0} =#'{1}';", WmsLocation_base.fields.port.ToString(), comPortQuery.SelectedIndex))
                    + (txtChannelFromQ.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.channel.ToString(), filtRiskChar(txtChannelFromQ.Text.Trim())))
                    + (txtChannelToQ.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.channel.ToString(), filtRiskChar(txtChannelToQ.Text.Trim())))
                    + (txtShelfFromQ.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.shelf.ToString(), filtRiskChar(txtShelfFromQ.Text.Trim())))
                    + (txtShelfToQ.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.shelf.ToString(), filtRiskChar(txtShelfToQ.Text.Trim())))
                    + (txtLayerFromQ.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.layer.ToString(), filtRiskChar(txtLayerFromQ.Text.Trim())))
                    + (txtLayerToQ.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.layer.ToString(), filtRiskChar(txtLayerToQ.Text.Trim())))
                    + (txtColumFromQ.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.col.ToString(), filtRiskChar(txtColumFromQ.Text.Trim())))
                    + (txtColumToQ.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.col.ToString(), filtRiskChar(txtColumToQ.Text.Trim())))
                           + (txtLbStartIdQuery.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.elabId.ToString(), filtRiskChar(txtLbStartIdQuery.Text.Trim())))
                    + (txtLbToIdQuery.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.elabId.ToString(), filtRiskChar(txtLbToIdQuery.Text.Trim())));
                // Keeps the current page only when the filter is unchanged; any change in criteria
                // goes back to page 1.
                pager1.PageCurrent = lastQuery.Equals(whereFilter) ? pager1.PageCurrent : 1;
                // Computes an inclusive 1-based row window. With 200 rows per page, page 3 gives
                // rows 401 to 600.
                int pageStart =  pager1.PageSize * (pager1.PageCurrent - 1) + 1;
                int pageEnd = pager1.PageSize * pager1.PageCurrent;
                    lastQuery = whereFilter;
                // Table 0 holds the rows of the page; the first cell of table 1 holds the total
                // count of matching rows, which is returned to the pager.
                DataSet ds_locationInfo = lwmsLoc.Query(null, whereFilter, pageStart, pageEnd);
                dt = ds_locationInfo.Tables[0];
                int rcdsNum = Convert.ToInt32(ds_locationInfo.Tables[1].Rows[0][0].ToString());
                // Makes ID the primary key, so Rows.Find can locate the previously selected
                // location by its ID.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
                gridControl1.DataSource = dt.DefaultView;

                initialDataGridColumns();

                // A loc.ID of zero or less means no row has been read yet, so no refocus is tried.
                if (loc.ID > 0)
                {
                    DataRow dr = dt.Rows.Find(loc.ID);
                    if (dr != null)
                    {
                        selectedRowIndex = dt.Rows.IndexOf(dr);
                    }
                    // Focus moves only when the index is above zero and still falls inside the
                    // newly loaded page.
                    if (selectedRowIndex > 0 && dt.Rows.Count > selectedRowIndex)
                    {
                        gridView1.FocusedRowHandle = selectedRowIndex;
                    }
                }

                closeWaitForm();
                return rcdsNum;
            }
            catch (Exception ex)
            {
                closeWaitForm();
                showErrorMsg(ex.Message);
            }
            // Reached only after an error, which has already been shown. The pager then receives 0
            // as the record count.
            return 0;
        }

        

        /// <summary>
        /// Handles a page change from the pager. The refocus index is reset, and the total count
        /// returned by loadData lets the pager size its page list.
        /// </summary>
        int pager_EventPaging(ZalviRo.Controls.pager.EventPagingArg e)
        {
            selectedRowIndex = 0;
          return  loadData();
        }
        void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {

        }




        private void bindDetail()
        {

        }

        void setDataBack()
        {
          
        }



        private bool validData()
        {
            // The outcome depends only on the rules registered with dxValidationProvider1.
            if (!dxValidationProvider1.Validate())
            {
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stops without saving when no row is selected or the selected row cannot be read into
            // loc.
            if (!getCurrentObject())
                return;

            if (!validData())
                return;

            MessageBox.Show("没有数据更新");
        }
        void  updateLocations()
        {
              
                // Opens the wait form before the try block, so the finally block that closes it
                // always has an open form to close.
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
                finally {
                    closeWaitForm(); 
                }
           
        }

      





        private void gridView1_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
         
        }




        private void clearInputs()
        {
          

        }



        /// <summary>
        /// Reads the row at selectedRowIndex into loc. The index is first checked against the
        /// loaded table, then used on the grid's filtered and sorted rows, so it counts in display
        /// order.
        /// </summary>
        private bool getCurrentObject()
        {
            if (selectedRowIndex < 0 || !(dt.Rows.Count > selectedRowIndex))
            {
                MessageBox.Show("请在列表里选择数据");
                return false;
            }
            
            DataRowView drv = GetGridViewFilteredAndSortedData(gridView1)[selectedRowIndex];
            loc.getModel(drv.Row);
            return true;
        }
        void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs after each rebind, so the row kept in selectedRowIndex is focused and scrolled into
        /// view again.
        /// </summary>
        void gridView1_DataSourceChanged(object sender, EventArgs e)
        {

            if (selectedRowIndex > 0 && dt.Rows.Count > selectedRowIndex)
            {
                gridView1.FocusedRowHandle = selectedRowIndex;
                gridView1.MakeRowVisible(selectedRowIndex);
            }
        }

      
        private DataRow getNewRow(DataRow oldRow)
        {
            return null;
        }
       
        private void btnDelete_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads by rebinding the pager instead of calling loadData directly, so the page bounds
        /// and record count stay in step with the pager.
        /// </summary>
        protected void query()
        {
            pager1.Bind(true);
         
        }


        /// <summary>
        /// Shared by the ribbon and panel query buttons. Each caller disables its own button first,
        /// and the finally block re-enables both even when the query throws.
        /// </summary>
        void startQuery()
        {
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
                bbQuery.Enabled = true;
                btnQuery.Enabled = true;
            }
        }
        



        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is the Enter key.
            if (e.KeyValue == 13)
            {
                query();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            swithOperationType();
        }

        void swithOperationType()
        {
          
        }



        #region 扩展功能

        private void bbQuery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bbQuery.Enabled = false;
            startQuery();
        }

        private void bbCreateLocations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            startLocations();
        }
        /// <summary>
        /// When any input fails to parse, nothing is created and the button stays enabled.
        /// </summary>
        void startLocations()
        {
            if (!validNewLocations())
                return;

            // Disabled while the create runs, to block a second click; the finally block in
            // newLocations enables it again.
            bbCreateLocations.Enabled = false;
            newLocations();
        }
      

     

        #endregion



        void newLocations()
        {

            showWaitForm();
            try
            {
                // The locations are created from locs, which setLocs fills during validation, so
                // validNewLocations must run first.
                lwmsLoc.addLocations(locs);
                // For this one reload, loadData filters on the ranges just created rather than on
                // the query panel.
                isNewLocationQuery = true;
                query();
                isNewLocationQuery = false;
            }
            catch (Exception ex)
            {
                showErrorMsg(ex.Message);
            }
            finally
            {
                closeWaitForm();
                bbCreateLocations.Enabled = true;
            }
        }
       
        /// <summary>
        /// Parses every creation input into a new LocStructs. Any input that is empty or not an
        /// integer raises an exception, and the catch block turns it into a single message and
        /// returns false.
        /// </summary>
        bool setLocs()
        {
            try
            {
                locs = new LocStructs();
                locs.channel1 = Convert.ToInt32(txtChannelFrom.Text);
                locs.channel2 = Convert.ToInt32(txtChannelTo.Text);
                locs.shelf1 = Convert.ToInt32(txtShelfFrom.Text);
                locs.shelf2 = Convert.ToInt32(txtShelfTo.Text);
                locs.layer1 = Convert.ToInt32(txtLayerFrom.Text);
                locs.layer2 = Convert.ToInt32(txtLayerTo.Text);
                locs.col1 = Convert.ToInt32(txtColumFrom.Text);
                locs.col2 = Convert.ToInt32(txtColumTo.Text);
                // The combo lists ports 1 to 20 with no "all" entry, so index 0 becomes port 1.
                locs.port = comport.SelectedIndex + 1;
                locs.whVoltype = locs.whVoltype > 0 ? locs.whVoltype : 0;
                locs.volType = locs.volType > 0 ? locs.volType : 0;
                locs.operater = LoginInfo.UserId;
                locs.elecol = Convert.ToInt32(txtLabelColum.Text);
                locs.elelayer = Convert.ToInt32(txtLabelLayer.Text);
                // The start label number from txtLbStartId, which the designer preset to "0".
                locs.eleid1 = Convert.ToInt32(txtLbStartId.Text);
            }
            catch
            {
                showErrorMsg("请检查输入的数字是否正确");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查界面数据是否是合法的
        /// </summary>
        /// <returns></returns>
        bool validNewLocations()
        { 
            // Validation here consists only of the parsing done in setLocs; on success locs is
            // ready for newLocations.
            return setLocs();
           
        }

        private void comWarehouse_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
          
        }

        
        #region 查询
        private void simpleButton5_Click(object sender, EventArgs e)
        {

        }




        private void btnQuery_Click(object sender, EventArgs e)
        {
            btnQuery.Enabled = false;
            startQuery();
        }
        #endregion

        private void btnCreate_Click(object sender, EventArgs e)
        {
            startLocations();
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
        }

        private void bbLock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            printLocations(dt);
        }
        /// <summary>
        /// Prints every row of the table passed in, which holds the page last loaded rather than
        /// all matches. Printing needs loaded data and an OK from the user.
        /// </summary>
        void printLocations(DataTable dt)
        {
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
                // Renders the rows with the wmsLocationCode.rdlc report as code labels.
                BillPrint.Run(dt, title, PrinterType.code, null);
            }
        }

        private void bbPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            printLocations(dt);
        }

        private void LocationmgrForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Collects the IDs of all selected grid rows into selectedIds, then asks the user to
        /// confirm. It returns false when nothing is selected or the user does not answer Yes.
        /// </summary>
        bool getCurrentObjects()
        {
            int[] rows = gridView1.GetSelectedRows();
            selectedIds = new List<int>();
            // Every ID is collected before the empty check, so selectedIds is replaced even when
            // the method returns false.
            foreach (var row in rows)
            {
                DataRow dr = gridView1.GetDataRow(row);
                selectedIds.Add(Convert.ToInt32(dr["ID"].ToString()));
            }



            if (rows.Length == 0)
            {
                showErrorMsg("请至少选择一条数据");
                return false;
            }
            DialogResult dr1 = MessageBox.Show(String.Format("确定要更新选中的{0}条货位信息吗?", rows.Length), "确认修改", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr1 != DialogResult.Yes) return false;
            return true;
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
            catch (Exception ex)
            {
                showErrorMsg(ex.Message);
            }
        }

        private void lcgSetup_CustomButtonUnchecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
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
        /// Assigns one label number and one coordinate to every selected location in a single call,
        /// then reloads.
        /// </summary>
        private void btnUpdateLable_Click(object sender, EventArgs e)
        {
            if (getCurrentObjects())
            {
                showWaitForm();
                try
                {

                    // Convert.ToInt16 throws on non-numeric text or on values outside the short
                    // range. The catch block shows that error instead of the range message.
                    int lbId = Convert.ToInt16(txtLabelId.Text);
                    // Accepts label numbers from 1 to 9999; for example, 0 or 10000 is rejected.
                    if (lbId <= 0 || lbId > 9999)
                    {
                        showErrorMsg("标签编号应该在1-9999之间的整数");
                        // Returning here still runs the finally block, which closes the wait form.
                        return;
                    }
                    int lbPos = Convert.ToInt16(txtPosition.Text);
                    // The coordinate accepted runs from 1 to 200.
                    if (lbPos <= 0 || lbPos > 200)
                    {
                        showErrorMsg("货位坐标应该在1-81之间的整数");
                        return;
                    }
                    locs = new LocStructs();
                    locs.elabId = lbId;
                    locs.elabAddress = lbPos;
                    locs.operater = LoginInfo.UserId;
                    
                        // Sends the same label and coordinate for all IDs collected by
                        // getCurrentObjects.
                        if (lwmsLoc.updateLocationLabelId(selectedIds.ToArray(),locs))
                    { MessageBox.Show("更新成功！"); query(); }
                    else { closeWaitForm(); showErrorMsg("更新失败！"); }
                }
                catch (Exception ex)
                {
                    closeWaitForm();
                    showErrorMsg(ex.Message);
                }
                finally { closeWaitForm(); }
            } 
            
        }

        private void bbiExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            exportExcel("", gridView1);
        }

        private void bbiImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            importExcel();
            // Reloads after the import, so the rows just added or changed appear in the grid.
            query();
        }

        /// <summary>
        /// Writes one sheet row to storage. Its columns are named after the grid captions for
        /// location, label ID, coordinate and port, so an exported sheet has the same column names.
        /// </summary>
        protected override void FillDataToDs(DataRow dr)
        {
            string locationCode = string.Empty;
            string labelId = string.Empty;
            string position = string.Empty;
            string portId = string.Empty;


            if (dr["货位"].ToString().Trim() != string.Empty)
                locationCode = dr["货位"].ToString().Trim();

            // An empty label becomes a single space. The Trim checks below then treat it as empty,
            // so the row adds nothing for a new location and leaves the stored label unchanged on
            // update.
            if (dr["标签ID"].ToString().Trim() != string.Empty)
                labelId = dr["标签ID"].ToString().Trim();
            else
                labelId = " ";

            if (dr["坐标"].ToString().Trim() != string.Empty)
                position = dr["坐标"].ToString().Trim();

            if (dr["端口"].ToString().Trim() != string.Empty)
                portId = dr["端口"].ToString().Trim();

            // Matching is against the stored locations, not only the page last loaded.
            DataRow[] drStored = loc.getLocations(locationCode).Select();

            if (drStored.Length == 0)//增加
            {

                // A new location needs a location code, a label and a coordinate. The port is not
                // checked here: an empty one stays 0.
                if (locationCode.Trim() != string.Empty
                    && labelId.Trim() != string.Empty
                    && position != string.Empty)
                {
                    ZalviRo.wms.Data.Model.Wmslocation mod = new wms.Data.Model.Wmslocation();
                    mod.locationId = locationCode;
                    // Label, coordinate and port are converted with Convert.ToInt16, so values
                    // above 32767 or text that is not a number throw and stop this row.
                    mod.elabId = Convert.ToInt16(labelId);
                    mod.elabAddress = Convert.ToInt16(position);
                    if (portId != string.Empty) mod.port = Convert.ToInt16(portId);

                    mod.Add();
                }
            }
            else if (drStored.Length > 0)//更新
            {
                // The existing row seeds the model, so only label, coordinate and port change on
                // Update; an empty cell keeps the stored value.
                ZalviRo.wms.Data.Model.Wmslocation mod = new wms.Data.Model.Wmslocation(drStored[0]);
                if (labelId.Trim() != string.Empty) mod.elabId = Convert.ToInt16(labelId);
                if (position != string.Empty) mod.elabAddress = Convert.ToInt16(position);
                if (portId != string.Empty) mod.port = Convert.ToInt16(portId);

                mod.Update();
            }
        }

        /// <summary>
        /// Deletes every selected location after confirmation, then reloads. The returned count is
        /// shown when it is above zero; zero counts as a failure.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (getCurrentObjects())
            {
                showWaitForm();
                try
                {
                        int result = lwmsLoc.deleteLocations(selectedIds.ToArray());
                        if (result>0)
                        { MessageBox.Show(String.Format("成功删除{0}条记录", result)); query(); }
                        else { closeWaitForm(); showErrorMsg("删除失败！"); }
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
    }
}
