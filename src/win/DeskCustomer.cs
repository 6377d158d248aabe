/*
 * Shows desk-customer assignments (partition, desk ID, line, shop name, light ID, port number,
 * memo) in a paged DevExpress grid and copies the focused record into a set of edit boxes.
 * loadData builds a filter string from either the location range boxes or the desk-customer query
 * boxes, chosen by isNewLocationQuery. It requests one page of rows plus a total count from
 * lwmsDc.Query, binds them, rebuilds the columns and refocuses the last edited record. The pager's
 * paging event drives loadData, grid focus changes fill the editors from deskCust, and setDataBack
 * parses the editors back into deskCust. Those steps share deskCust, selectedRowIndex and
 * lastQuery, so each one depends on the values the others last left there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using ZalviRo.wms.Data.Model;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using ZalviRo.Utils;

namespace ZalviRo.wms.win
{
    public partial class DeskCustomer : BasicRibbonForm
    {
        /// <summary>
        /// Logic objects for locations and desk-customer records; loadData runs its queries through
        /// lwmsDc.
        /// </summary>
        private wms.Logical.lWmslocation lwmsLoc = new wms.Logical.lWmslocation();
        private wms.Logical.lWmsDeskCustomer lwmsDc = new wms.Logical.lWmsDeskCustomer();
        private Wmslocation loc = new Wmslocation();
        /// <summary>
        /// The record behind the edit boxes. The focus handler copies it into the editors,
        /// setDataBack writes editor values into it, and loadData uses its ID to refocus that
        /// record after a reload.
        /// </summary>
        private WmsDeskCustomer deskCust = new WmsDeskCustomer();
        /// <summary>
        /// The current page of rows; loadData keys it on its ID column so a row can be looked up by
        /// ID.
        /// </summary>
        private DataTable dt;
        private LocStructs locs;
        private string fieldName = WmsLocation_base.fields.locationId.ToString();
        /// <summary>
        /// Filter string of the previous load; loadData compares against it to decide whether the
        /// pager must go back to page 1.
        /// </summary>
        private string lastQuery = "";
        private List<int> selectedIds;
        private Dictionary<string, int> custMap ;
        private Dictionary<int, int> deskMap;
        /// <summary>
        /// Row index to refocus after a reload. It starts at -1, which makes the focus handler skip
        /// filling the editors; the paging handler sets it to 0 before each load.
        /// </summary>
        private int selectedRowIndex = -1;
        private bool isAdding = true;
        /// <summary>
        /// Selects which filter loadData builds: location ranges when true, desk-customer fields
        /// when false.
        /// </summary>
        private bool isNewLocationQuery = false;
        private int deskId;
        private int portNo;
        private int startId;
        private int endId;
        private int custId = 0;
        public DeskCustomer()
        {
            InitializeComponent();
            initialControls();
        }
        #region Initial
        /// <summary>
        /// Both port combo boxes are filled and given a selection before the pager is set up and
        /// bound, and the grid handlers are attached after that. The setup group then starts
        /// collapsed.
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
            #region set comboBox "Comport"
            // With the text editor disabled the user can only pick a listed item, so the chosen
            // port is always one of the numbers 1 to 20.
            comport.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            System.Object[] objs = new System.Object[20];
            for (int i = 0; i <20; i++)
            {
                // Item index i holds port i + 1; loadData relies on this when it turns
                // comport.SelectedIndex into a port number.
                objs[i] = i+1;
            }
            // BeginUpdate/EndUpdate batch the twenty additions into a single list update.
            comport.Properties.Items.BeginUpdate();
            comport.Properties.Items.AddRange(objs);
            comport.Properties.Items.EndUpdate();
            comport.SelectedIndex = 0;
            #endregion

            #region set comboBox "ComportQuery"
            comPortQuery.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;           
            // One slot more than comport: index 0 holds the text entry and indexes 1 to 20 hold
            // ports 1 to 20, so in this box the selected index equals the port number.
            objs = new System.Object[21];
            objs[0] = "全部";
            for (int i = 0; i < 20; i++)
            {
                objs[i + 1] = i + 1;
            }
            comPortQuery.Properties.Items.BeginUpdate();
            comPortQuery.Properties.Items.AddRange(objs);
            comPortQuery.Properties.Items.EndUpdate();
            comPortQuery.SelectedIndex = 0;
            #endregion
        }

        private void setValidationRule()
        {
        }

        private void initialQueryInput()
        {
        }   

        #region initial Pager Control
       
        private void initialPagerControls()
        {
            // Caps the pager's height at 20 pixels; a zero width in MaximumSize means the width is
            // not limited.
            this.pager1.MaximumSize = new Size(0, 20);
            // The handler is attached before Bind, and the pager takes its return value as the
            // total record count.
            this.pager1.EventPaging += new ZalviRo.Controls.pager.EventPagingHandler(pager_EventPaging);
            this.pager1.PageCurrent = 1;
            // 800 rows per page; loadData turns the page number and this size into a row range.
            this.pager1.PageSize=800;
            this.pager1.Bind(true);
        }
        #endregion
        #region initial Grid
        private void initialDataGrid()
        {
            // With auto-population off, binding a table does not create a column per data field;
            // initialDataGridColumns defines the columns instead.
            gridView1.OptionsBehavior.AutoPopulateColumns = false;
            gridView1.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            // The grid is read-only; values are changed through the edit boxes and setDataBack.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.FocusedRowObjectChanged+=new FocusedRowObjectChangedEventHandler(gridView1_FocusedRowObjectChanged);
            gridView1.DataSourceChanged+=new EventHandler(gridView1_DataSourceChanged);
            // A 40-pixel indicator leaves room for the row numbers drawn by the handler below.
            gridView1.IndicatorWidth = 40;
            gridView1.CustomDrawRowIndicator +=new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);
            gridView1.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
        }
       
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles belong to group rows and the new-item row, which get no number; a
            // data row shows its handle plus one, so handle 0 displays "1".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
 
        /// <summary>
        /// Rebuilds the columns on every load. The ID column is added hidden, so its value stays in
        /// the view without being shown. Columns appear in the order they are added, not declared:
        /// partition, desk ID, line, shop name, light ID, port number, memo. MaxWidth caps limit
        /// what BestFitColumns can assign.
        /// </summary>
        private void initialDataGridColumns()
        {
            setupGridView(gridView1, true, true, true);
            // initial columns
            gridView1.Columns.Clear();
            GridColumn idCol = new GridColumn() { Caption = "ID", Visible = true, FieldName = "id" };
            
            idCol.Visible =false;
            gridView1.Columns.Add(idCol);
            GridColumn deskIdCol = new GridColumn() { Caption = "分播台ID", Visible = true, FieldName = "deskId", MaxWidth=80};          
            GridColumn custNameCol = new GridColumn() { Caption = "店铺", Visible = true, FieldName = WmsDeskCustomer_base.fields.custName.ToString(), MaxWidth = 300 };
            GridColumn colCidCol = new GridColumn() { Caption = "灯ID", Visible = true, FieldName = WmsDeskCustomer_base.fields.custid.ToString(), MaxWidth = 50 };
            GridColumn colParation = new GridColumn() { Caption = "线路", Visible = true, FieldName = WmsDeskCustomer_base.fields.partionName.ToString(), MaxWidth = 100 };
            GridColumn colNo = new GridColumn() { Caption = "配货序号", Visible = true, FieldName = WmsDeskCustomer_base.fields.portNo.ToString(), MaxWidth=80 };
            GridColumn prationNo = new GridColumn() { Caption = "分区", Visible = true, FieldName = WmsDeskCustomer_base.fields.partion.ToString(), MaxWidth = 50 };
            GridColumn memCol = new GridColumn() { Caption = "备注", Visible = true, FieldName = WmsDeskCustomer_base.fields.mem.ToString() };
           
          
            gridView1.Columns.Add(prationNo);
            gridView1.Columns.Add(deskIdCol);
            gridView1.Columns.Add(colParation);
            gridView1.Columns.Add(custNameCol);
            gridView1.Columns.Add(colCidCol);
            gridView1.Columns.Add(colNo);            
            gridView1.Columns.Add(memCol);


            gridView1.BestFitColumns();
        }
        #endregion
        #endregion
        
        #region main methods
        /// <summary>
        /// Loads one page for the current filter and returns the total number of matching records
        /// for the pager, or 0 when anything throws.
        /// </summary>
        private int loadData()
        {            
            try
            {
                // clear Detail Info
                clearInputs();
                showWaitForm();
                // Each filled filter box adds one clause of the form field, operator, #'value',
                // then a semicolon; empty boxes add nothing, so with every box empty cond stays
                // "". For example, warehouse "A" and channel-from "3" give "warehouse
                // =#'A';channel >=#'3';".
                string cond = "";
                if (isNewLocationQuery)
                {
                    // The port clause uses comport.SelectedIndex + 1, so index 2 filters port 3,
                    // and it is left out only when no item is selected. Text values pass through
                    // filtRiskChar before being placed in the string.
                    cond = (txtWarehouseQuery.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsLocation_base.fields.warehouse.ToString(), filtRiskChar(txtWarehouseQuery.Text.Trim())))
                        + (comport.SelectedIndex == -1 ? "" : String.Format("{0} =#'{1}';", WmsLocation_base.fields.port.ToString(), comport.SelectedIndex+1))
                       + (txtChannelFrom.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.channel.ToString(), filtRiskChar(txtChannelFrom.Text.Trim())))
                       + (txtChannelTo.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.channel.ToString(), filtRiskChar(txtChannelTo.Text.Trim())))
                       + (txtShelfFrom.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.shelf.ToString(), filtRiskChar(txtShelfFrom.Text.Trim())))
                       + (txtShelfTo.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.shelf.ToString(), filtRiskChar(txtShelfTo.Text.Trim())))
                       + (txtLayerFrom.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.layer.ToString(), filtRiskChar(txtLayerFrom.Text.Trim())))
                       + (txtLayerTo.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.layer.ToString(), filtRiskChar(txtLayerTo.Text.Trim())))
                       + (txtColumFrom.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsLocation_base.fields.col.ToString(), filtRiskChar(txtColumFrom.Text.Trim())))
                       + (txtColumTo.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsLocation_base.fields.col.ToString(), filtRiskChar(txtColumTo.Text.Trim())));
                }
                else
                {

                    // The shop name becomes a like clause with % on both sides, so "abc" matches
                    // any name containing abc; the two port boxes give a lower and an upper bound
                    // on portNo.
                    cond = txtCustNameQ.Text.Trim().Length > 0 ? String.Format("{0} like #'%{1}%';", WmsDeskCustomer_base.fields.custName.ToString(), filtRiskChar(txtCustNameQ.Text)) : "";
                    cond += txtDeskIdQ.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsDeskCustomer_base.fields.deskId.ToString(), filtRiskChar(txtDeskIdQ.Text));
                    cond += txtPortNoQ1.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsDeskCustomer_base.fields.portNo.ToString(), filtRiskChar(txtPortNoQ1.Text));
                    cond += txtPortQ2.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsDeskCustomer_base.fields.portNo.ToString(), filtRiskChar(txtPortQ2.Text));

                }
                // An unchanged filter keeps the current page; a changed one restarts at page 1.
                pager1.PageCurrent = lastQuery.Equals(cond)?pager1.PageCurrent:1;
                // The row range is 1-based and inclusive: page 3 with 800 rows per page gives
                // start 1601 and end 2400.
                int start = pager1.PageSize * (pager1.PageCurrent - 1) + 1;
                int end = pager1.PageSize * pager1.PageCurrent;

                // Stored before querying, so a query that throws still counts as the last filter.
                lastQuery = cond;
                // Table 0 holds the page rows; table 1 holds a single cell with the total count
                // over all pages.
                DataSet ds = lwmsDc.Query(cond, start, end);
                dt = ds.Tables[0];
                int recordCount = Convert.ToInt32(ds.Tables[1].Rows[0][0].ToString());
                // set primaryKey
                dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
                // Binding focuses a row, which replaces deskCust, so the ID to focus again is kept first.
                int modifiedId = deskCust.ID;
                // bind data
                gridControl1.DataSource = dt.DefaultView;
                // initial columns
                initialDataGridColumns();
                // auto select row when modified date            
                if (modifiedId > 0)
                {
                    // Find works because of the primary key set above. When the ID is not on this
                    // page, selectedRowIndex keeps its earlier value.
                    DataRow row = dt.Rows.Find(modifiedId);
                    if (row != null)
                    {
                        selectedRowIndex = dt.Rows.IndexOf(row);
                    }
                    // Index 0 is left to the default focus below. Example: if the modified record
                    // is at index 5 of the page, handle 5 is focused.
                    if (selectedRowIndex > 0 && dt.Rows.Count > selectedRowIndex)
                    {
                        gridView1.FocusedRowHandle = selectedRowIndex;
                    }
                }
                // Unless the modified row was focused above, focus is placed on the first row;
                // then the current object is read.
                if (selectedRowIndex <= 0 || dt.Rows.Count <= selectedRowIndex) gridView1.FocusedRowHandle=0;
                // The focused row is read into deskCust only after focus has been settled, so it
                // matches the highlighted row.
                getCurrentObject();
                closeWaitForm();
                return recordCount;
            }
            catch (Exception eo)
            {
                // On any failure the wait form is closed and the message shown, and the method
                // falls through to return 0 as the record count.
                closeWaitForm();
                showErrorMsg(eo.Message);
            }
            return 0;
        }     
       
       
        #endregion
        #region Event handler
        /// <summary>
        /// Runs on each page change. Resetting selectedRowIndex to 0 enables the focus handler and
        /// makes the load focus row 0 unless the last modified record is found on the new page.
        /// </summary>
        private int pager_EventPaging(ZalviRo.Controls.pager.EventPagingArg e)
        {
            selectedRowIndex = 0;
            return loadData();
        }  
       
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
           
        }
        #endregion
        #region some methods
        private void bindDetail()
        {
          
        }

        /// <summary>
        /// Parses the four numeric editors in order: partition, desk ID, port number, light ID. At
        /// the first failure it selects and focuses that editor and returns false; fields before it
        /// are already written to deskCust and later ones are not. Text fields are copied only
        /// after all four parse.
        /// </summary>
        private bool setDataBack()
        {           
            try
            {
                // Convert.ToInt16 throws on empty or non-numeric text and on values outside
                // -32768..32767, such as "40000"; each catch sends focus to the box that failed.
                deskCust.partion = Convert.ToInt16(txtPartion.Text);
            }
            catch
            {
                txtPartion.SelectAll();
                txtPartion.Focus();
                return false;
            }
            try
            {
                deskCust.deskId = Convert.ToInt16(txtDeska.Text);
            }
            catch
            {
                txtDeska.SelectAll();
                txtDeska.Focus();
                return false;
            }
            try
            {
                deskCust.portNo = Convert.ToInt16(txtPorta.Text);
            }
            catch
            {
                txtPorta.SelectAll();
                txtPorta.Focus();
                return false;
            }
            try
            {
                deskCust.custid = Convert.ToInt16(txtLightIda.Text);
            }
            catch
            {
                txtLightIda.SelectAll();
                txtLightIda.Focus();
                return false;
            }

            deskCust.mem = txtMem.Text;

            deskCust.partionName = txtLine.Text;
            deskCust.custName = txtCustName.Text;
            // A value that parses but is zero or negative, such as "0", makes the result false
            // without moving focus; an empty shop name also makes it false.
            return (deskCust.partion>0&& deskCust.deskId>0&&deskCust.portNo>0&&deskCust.custid>0&&!String.IsNullOrEmpty(deskCust.custName));
        }

        private bool validData()
        {            
            // True only when every editor passes the rules registered on dxValidationProvider1.
            return dxValidationProvider1.Validate();
        }
        #endregion       
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Reads the focused row into deskCust; a false result ends the handler.
            if (!getCurrentObject()) return;                              
        }
        #region Update Location
        /// <summary>
        /// Copies the editors into deskCust and calls query() while the wait form is shown. Any
        /// exception is reported as a message, and the finally block closes the wait form on both
        /// paths.
        /// </summary>
        private void updateLocations()
        {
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
        #endregion
        /// <summary>
        /// The editors are cleared first, so a focus change that is skipped (selectedRowIndex still
        /// -1) or whose row cannot be read leaves them empty.
        /// </summary>
        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            clearInputs();
            if (selectedRowIndex < 0) return;
            if (getCurrentObject())
            {
                // Numeric fields are shown as decimal text, the form setDataBack parses back, so
                // unchanged values round-trip through the editors.
                txtDeska.Text = deskCust.deskId.ToString()??"";
                txtPorta.Text = deskCust.portNo.ToString()?? "";
                txtLightIda.Text = deskCust.custid.ToString()?? "";
                txtCustName.Text = deskCust.custName;
                txtLine.Text = deskCust.partionName;
                txtMem.Text = deskCust.mem;
                txtPartion.Text = deskCust.partion.ToString()?? "";
            }
        }

        /// <summary>
        /// Container and controls placed on the form; the methods above read and write only some of
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Range boxes for column, layer, shelf and channel, read by loadData when
        /// isNewLocationQuery is true.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtColumFrom;
        private DevExpress.XtraEditors.TextEdit txtColumTo;
        private DevExpress.XtraEditors.TextEdit txtLayerTo;
        private DevExpress.XtraEditors.TextEdit txtLayerFrom;
        private DevExpress.XtraEditors.TextEdit txtShelfFrom;
        private DevExpress.XtraEditors.TextEdit txtShelfTo;
        private DevExpress.XtraEditors.TextEdit txtChannelFrom;
        private DevExpress.XtraEditors.TextEdit txtChannelTo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit txtLabelLayer;
        private DevExpress.XtraEditors.TextEdit txtLabelColum;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        /// <summary>
        /// Paging control; its page number and page size set the row range loadData requests.
        /// </summary>
        private ZalviRo.Controls.pager.Pager pager1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraEditors.SimpleButton btnCreate;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraEditors.TextEdit txtLocation;
        private DevExpress.XtraEditors.TextEdit txtChannelFromQ;
        private DevExpress.XtraEditors.TextEdit txtShelfFromQ;
        private DevExpress.XtraEditors.TextEdit txtChannelToQ;
        private DevExpress.XtraEditors.TextEdit txtShelfToQ;
        private DevExpress.XtraEditors.TextEdit txtColumFromQ;
        private DevExpress.XtraEditors.TextEdit txtColumToQ;
        private DevExpress.XtraEditors.TextEdit txtLayerFromQ;
        private DevExpress.XtraEditors.TextEdit txtLayerToQ;
        private DevExpress.XtraEditors.TextEdit txtLbStartIdQuery;
        private DevExpress.XtraEditors.TextEdit txtLbToIdQuery;
        private DevExpress.XtraEditors.TextEdit txtLbStartId;
        /// <summary>
        /// Port selector filled with 1 to 20; loadData's location branch also reads it as the port
        /// filter.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comport;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        private DevExpress.XtraEditors.ComboBoxEdit comPortQuery;
        private DevExpress.XtraEditors.TextEdit txtLocationId;
        private DevExpress.XtraLayout.LayoutControlGroup lcgQuery;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSetup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.TextEdit txtLabelId;
        private DevExpress.XtraEditors.SimpleButton btnUpdateLable;
        private DevExpress.XtraEditors.TextEdit txtPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        /// <summary>
        /// Warehouse filter box; when filled it adds an equality clause in the location branch.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtWarehouseQuery;
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiImport;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit txtPortNo;
        private DevExpress.XtraEditors.TextEdit txtDeskId;
        private DevExpress.XtraEditors.TextEdit txtLightStartId;
        private DevExpress.XtraEditors.SimpleButton btnPortsetup;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit txtLightEndId;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        /// <summary>
        /// Desk ID and shop name query boxes read by loadData's desk-customer branch.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtDeskIdQ;
        private DevExpress.XtraEditors.TextEdit txtCustNameQ;
        /// <summary>
        /// Edit boxes for shop name and desk ID, filled by the focus handler and parsed by
        /// setDataBack.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCustName;
        private DevExpress.XtraEditors.TextEdit txtDeska;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        /// <summary>
        /// Light ID and port number edit boxes; setDataBack requires both to parse as positive
        /// 16-bit integers.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtLightIda;
        private DevExpress.XtraEditors.TextEdit txtPorta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.SimpleButton btnDeleta;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem26;
        /// <summary>
        /// Upper and lower port-number bounds for the desk-customer query, giving &lt;= and &gt;=
        /// clauses.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPortQ2;
        private DevExpress.XtraEditors.TextEdit txtPortNoQ1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Memo edit box, copied into deskCust.mem as entered, with no parsing.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtMem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        /// <summary>
        /// Partition edit box, the first value setDataBack parses and so the first box focused when
        /// input is invalid.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPartion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        /// <summary>
        /// Line edit box, copied into deskCust.partionName and shown in the grid's line column.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
    }
}
