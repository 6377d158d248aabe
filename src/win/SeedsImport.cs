/*
 * Backs a ribbon form that lists imported seeds records page by page and lets the user filter
 * them. The constructor builds the designer controls, then fills the status combo and the default
 * date range, wires the pager and grid events and reads the partition id from the application
 * config. Each page request from the pager runs loadData. loadData turns the filter editors into a
 * where-string, asks lWmsImportSeeds.Query for one page plus a total count, rebinds the grid,
 * rebuilds its columns and tries to refocus the row whose id is held in wis. Grid display handlers
 * then number the rows and turn numeric state codes into the same labels the status combo offers.
 */
using ZalviRo.Controls.pager;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;
using ZalviRo.wms.Logical;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;

namespace ZalviRo.wms.win
{
    public partial class SeedsImport : BasicRibbonForm
    {
        private int count = 0;
        private int seedscnt = 0;

        /// <summary>
        /// Runs the paged query in loadData, which passes it the where-string and the 1-based first
        /// and last row numbers of the wanted page.
        /// </summary>
        private lWmsImportSeeds lis = new lWmsImportSeeds();
        /// <summary>
        /// Only its ID is read here: when it is greater than zero, loadData tries to focus the row
        /// with that ID after each reload.
        /// </summary>
        private WmsImportSeeds wis = new WmsImportSeeds();
        private String fieldName = WmsLocation_base.fields.locationId.ToString();  //当前操作的字段名
        /// <summary>
        /// Table of the page currently bound to the grid; it is replaced on every loadData and
        /// given a primary key on its ID column when refocusing.
        /// </summary>
        private DataTable dt;

        private LocStructs locs;

        private int seedsPlanCnt = 0;

        /// <summary>
        /// Where-string of the previous load; a different new string sends the pager back to page
        /// 1, while the same string keeps the current page.
        /// </summary>
        private String lastQuery = "";
        /// <summary>
        /// Row index found for wis.ID on the last load; it starts at -1, is reset to 0 by every
        /// pager request and keeps its old value when the ID is not on the page.
        /// </summary>
        private int selectedRowIndex = -1;
        private bool isAdding = true;

        private bool isNewLocationQuery = false;
        private List<int> selectedIds;

        /// <summary>
        /// Partition id from the partionId app setting, set to an empty string when the key is
        /// missing or blank, so it is never null after initialQueryInput.
        /// </summary>
        private String oPartionId = "";

        private String seedsNo = string.Empty;

        /// <summary>
        /// Designer-created components; InitializeComponent must run before any of these are
        /// touched.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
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
        /// Drives paging: each page change calls pager_EventPaging and takes back the total record
        /// count it returns.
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
        private DevExpress.XtraEditors.TextEdit txtSeedsNo;
        private DevExpress.XtraEditors.TextEdit txtBarcode;
        private DevExpress.XtraEditors.TextEdit txtLbStartId;
        private DevExpress.XtraEditors.ComboBoxEdit comport;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        /// <summary>
        /// Items are added in state order, so a selected index n above 0 filters state n-1 (index 2
        /// gives state 1); index 0 means no state filter.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comStatus;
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
        private DevExpress.XtraBars.BarButtonItem bbiExport;
        private DevExpress.XtraBars.BarButtonItem bbiImport;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit txtActuralCount;
        private DevExpress.XtraEditors.TextEdit txtPlanCount;
        private DevExpress.XtraEditors.SimpleButton btnPortsetup;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private System.Windows.Forms.Label lbCustname;
        private System.Windows.Forms.Label lbGoodsName;
        /// <summary>
        /// When checked, loadData adds a clause comparing the count and countOut columns to each
        /// other, so only rows whose planned and actual quantities differ come back.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkDiff;
        private DevExpress.XtraEditors.TextEdit txtDesc;
        private DevExpress.XtraEditors.SimpleButton btnCreateOrder;
        private DevExpress.XtraEditors.TextEdit txtSeedNoNew;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.TextEdit txtOperater;
        private DevExpress.XtraEditors.DateEdit dateEditFrom;
        private DevExpress.XtraEditors.DateEdit dateEditTo;
        private DevExpress.XtraEditors.SimpleButton btnDelOrder;
        private System.Windows.Forms.Label lbTotalOut;
        private System.Windows.Forms.Label lbTotalPlan;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private System.Windows.Forms.Label lbSeedsGoodsName;
        private DevExpress.XtraEditors.TextEdit txtOutCnt;
        private DevExpress.XtraEditors.TextEdit txtActCnt;
        private System.Windows.Forms.Label lbSeedsNo;
        private DevExpress.XtraEditors.SimpleButton btnSeedsAdjust;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private System.Windows.Forms.Label lbSeedsBarcode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private System.Windows.Forms.Label lbTotalPlan2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraEditors.TextEdit txtPartion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem22;
        private DevExpress.XtraEditors.TextEdit txtDeskId;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraEditors.TextEdit txtCustNm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraEditors.TextEdit txtPartionQ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraEditors.TextEdit txtItemNmq;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem23;
        /// <summary>
        /// Chooses which timestamp the date range filters: unchecked uses createtime, checked uses
        /// picktime.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkDone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem25;

        /// <summary>
        /// InitializeComponent must come first, because initialControls sets properties and events
        /// on the controls it creates.
        /// </summary>
        public SeedsImport()
        {
            InitializeComponent();
            initialControls();
        }

        /// <summary>
        /// Runs once from the constructor; swithOperationType and setValidationRule come after the
        /// editors and grid are set up, and the lcgSetup group ends collapsed.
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

            // The default range runs from three days back to one day ahead of the moment the form
            // opens, so the first load covers recent imports including today; opened at noon on
            // day D, it spans noon D-3 to noon D+1.
            dateEditFrom.EditValue = DateTime.Now.AddDays(-3);
            dateEditTo.EditValue = DateTime.Now.AddDays(1);

            // Text editing is off so only listed items can be chosen, which keeps SelectedIndex
            // meaningful for loadData.
            comStatus.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = comStatus.Properties.Items;
            // BeginUpdate/EndUpdate batch the five additions into one refresh, and the finally
            // block makes EndUpdate run even if an Add throws.
            coll.BeginUpdate();
            try
            {
                coll.Add("全部数据");
                coll.Add("初始导入");
                coll.Add("等待分播");
                coll.Add("正在分播");
                coll.Add("完成分播"); 
            }
            finally
            {
                coll.EndUpdate();
            }
            // Index 0 is the all-data entry, so the first query has no state filter.
            comStatus.SelectedIndex = 0;
        }

        private void setValidationRule()
        {
        }

        private void initialQueryInput()
        {
            // AppSettings returns null for a missing key; the else branch turns that into an empty
            // string and leaves txtPartion untouched.
            oPartionId = ConfigurationManager.AppSettings["partionId"];
            if (!string.IsNullOrEmpty(oPartionId))
            {
                txtPartion.Text = oPartionId;
            }else oPartionId = "";
        }

        private void initialPagerControls()
        {
            // Height is capped at 20 pixels; a zero width in MaximumSize leaves the width
            // unlimited.
            this.pager1.MaximumSize = new System.Drawing.Size(0, 20);
            // loadData is reached through this handler, so without the subscription no page would
            // be fetched.
            this.pager1.EventPaging += new ZalviRo.Controls.pager.EventPagingHandler(this.pager_EventPaging);
            pager1.PageCurrent = 1;
            // 200 rows per page fixes the row range in loadData: page n covers rows 200(n-1)+1 to
            // 200n.
            pager1.PageSize = 200;
            pager1.Bind(true);
        }


        private void initialDataGrid()
        {
            // Columns are built by hand in initialDataGridColumns, so automatic creation from the
            // data source is off.
            gridView1.OptionsBehavior.AutoPopulateColumns = false;
            gridView1.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            // The grid is read-only; focus is drawn around the cell, but the focused cell gets no
            // special appearance.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gridView1_FocusedRowObjectChanged);
            gridView1.DataSourceChanged +=new EventHandler(gridView1_DataSourceChanged);
            gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);

            //显示行号
            gridView1.IndicatorWidth = 60;
            // Row numbers are drawn in the 60-pixel indicator column set just above.
            gridView1.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);

            //设置字体颜色
            gridView1.RowCellStyle += new RowCellStyleEventHandler(gridView1_RowCellStyle);

            // A second display-text handler; it runs after gridView1_CustomColumnDisplayText and,
            // having an empty body, leaves the text that handler produced.
            gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
        }

        void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Negative row handles are not data rows, so they get no number; data rows show
                // their 0-based handle plus one, so handle 0 shows "1" and handle 199 shows "200".
                if (e.RowHandle < 0) return;
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
        

        private void initialDataGridColumns()
        {
            
            setupGridView(gridView1, true, true, true);

            // Columns are cleared and recreated on every load, so any width or order changes made
            // by the user are discarded at each refresh.
            this.gridView1.Columns.Clear();
            GridColumn c0 = new GridColumn() { Caption = "ID", Visible = true, FieldName = "id" };

            // The id column stays in the view but hidden, so each row keeps its id without showing
            // it.
            c0.Visible = false;  //隐藏列
            this.gridView1.Columns.Add(c0);
            // Field names come from the member names of WmsImportSeeds_base.fields via ToString;
            // statedesc and createtime are plain strings and must match column names in the query
            // result, or their cells stay blank.
            GridColumn c1 = new GridColumn() { Caption = "播种单号", Visible = true, FieldName = WmsImportSeeds_base.fields.seedsNo.ToString(),MinWidth=100 };
             GridColumn c2 = new GridColumn() { Caption = "商品编号", Visible = true, FieldName = WmsImportSeeds_base.fields.barcode.ToString(), MinWidth = 100 };
            GridColumn c3 = new GridColumn() { Caption = "商品名称", Visible = true, FieldName = WmsImportSeeds_base.fields.itemName.ToString(), MaxWidth = 300 };
            GridColumn c5 = new GridColumn() { Caption = "门店名称", Visible = true, FieldName = WmsImportSeeds_base.fields.custName.ToString(), MaxWidth = 200 };
            GridColumn c6 = new GridColumn() { Caption = "单位", Visible = true, FieldName = WmsImportSeeds_base.fields.unit.ToString(), MaxWidth = 80 };
            GridColumn  c7= new GridColumn() { Caption = "规格", Visible = true, FieldName = WmsImportSeeds_base.fields.spec.ToString(), MaxWidth = 120 };
            GridColumn c8 = new GridColumn() { Caption = "计划数量", Visible = true, FieldName = WmsImportSeeds_base.fields.count.ToString(), MaxWidth = 80 };
            GridColumn c9 = new GridColumn() { Caption = "实发数量", Visible = true, FieldName = WmsImportSeeds_base.fields.countOut.ToString(), MaxWidth = 80 };
            GridColumn c10 = new GridColumn() { Caption = "分播员ID", Visible = true, FieldName = WmsImportSeeds_base.fields.operater.ToString(), MaxWidth = 80 };
            GridColumn c11 = new GridColumn() { Caption = "状态", Visible = true, FieldName = "statedesc", MinWidth = 80 };
            GridColumn c12 = new GridColumn() { Caption = "分播时间", Visible = true, FieldName = WmsImportSeeds_base.fields.picktime.ToString(), MinWidth = 150, MaxWidth = 250 };
            GridColumn c13 = new GridColumn() { Caption = "导入时间", Visible = true, FieldName = "createtime", MinWidth = 150, MaxWidth = 250 };
            GridColumn c14 = new GridColumn() { Caption = "分区", Visible = true, FieldName = WmsImportSeeds_base.fields.partion.ToString(), MaxWidth = 50 };
            GridColumn c15 = new GridColumn() { Caption = "分播台", Visible = true, FieldName = WmsImportSeeds_base.fields.deskId.ToString(), MaxWidth = 80 };
            GridColumn c16 = new GridColumn() { Caption = "店铺排序", Visible = true, FieldName = WmsImportSeeds_base.fields.port.ToString(), MaxWidth = 80 };

            // Add order sets the display order, which differs from the cN numbering: item name is
            // second and barcode tenth, while c0, added earlier, stays hidden.
            this.gridView1.Columns.Add(c1);
            this.gridView1.Columns.Add(c3);
            this.gridView1.Columns.Add(c14);
            this.gridView1.Columns.Add(c15);
            this.gridView1.Columns.Add(c16);
            this.gridView1.Columns.Add(c5);
            this.gridView1.Columns.Add(c8);
            this.gridView1.Columns.Add(c9);
            this.gridView1.Columns.Add(c6);
            this.gridView1.Columns.Add(c2);
            this.gridView1.Columns.Add(c7);
            this.gridView1.Columns.Add(c11);
            this.gridView1.Columns.Add(c10);
            this.gridView1.Columns.Add(c12);
            this.gridView1.Columns.Add(c13);
            // Best fit sizes each column within its Min/MaxWidth; turning ColumnAutoWidth off
            // afterwards keeps those widths instead of stretching columns to the grid width, so a
            // wide table scrolls horizontally.
            this.gridView1.BestFitColumns();
            gridView1.OptionsView.ColumnAutoWidth = false;
            
        }

        /// <summary>
        /// Sets the display format whenever a cell of either timestamp column is styled; the format
        /// lives on the column, so it applies to every cell in it.
        /// </summary>
        public static void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "createtime"
                || e.Column.FieldName == "picktime")
            {
                e.Column.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            }
        }

        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Empty display text, such as for null values, is left as it is.
            if (String.IsNullOrEmpty(e.DisplayText))
            {
                return;
            }
            else if (e.Column.FieldName == "state")
            {
                
                    // Maps state codes 0 to 3 to the same labels, in the same order, that the
                    // status combo uses after its all-data entry; any other value shows unchanged.
                    if ("0".Equals(e.DisplayText))
                    {
                        e.DisplayText = "初始导入";
                    }
                    else if ("1".Equals(e.DisplayText))
                    {
                        e.DisplayText = "等待分播";
                    }
                    else if ("2".Equals(e.DisplayText))
                    {
                        e.DisplayText = "正在分播";
                    }
                    else if ("3".Equals(e.DisplayText))
                    {
                        e.DisplayText = "完成分播";
                    }
            }
            else if (e.Column.FieldName == "operater")
            {
                // An operater value of 0 shows as an empty cell.
                if ("0".Equals(e.DisplayText))
                {
                    e.DisplayText = "";
                }
            }
        }
        


        /// <summary>
        /// Loads one page for the current filters and returns the total matching record count, or 0
        /// on any failure.
        /// </summary>
        private int loadData()
        {
            try
            {
                clearInputs();
                // The wait form opened here is closed on both the success path and the error path.
                showWaitForm(null);

                String strWhere = "";
                  // Each filter adds one clause made of field, operator, #, quoted value and a
                  // closing ';'. An empty editor adds nothing, and user text goes through
                  // filtRiskChar first; a seeds number A1 alone yields seedsNo =#'A1';
                  strWhere = txtSeedsNo.Text.Trim().Length > 0 ? String.Format("{0} =#'{1}';", WmsImportSeeds_base.fields.seedsNo.ToString(), filtRiskChar(txtSeedsNo.Text)) : "";
                  if (!checkDone.Checked)
                  {    // 未完成
                      // Date bounds use the editors' DateTime values, formatted by default
                      // ToString, against createtime, and each bound is skipped when its editor
                      // text is blank.
                      strWhere = strWhere + (dateEditFrom.Text.Trim().Length == 0 ? "" : String.Format("{0} >= # '{1}';", "createtime", dateEditFrom.DateTime)) + (dateEditTo.Text.Trim().Length == 0 ? "" : String.Format("{0} <= # '{1}';", "createtime", dateEditTo.DateTime));
                  }
                  else
                  {    // 已完成
                      // This branch compares picktime against the trimmed editor text instead of
                      // the DateTime value.
                      strWhere = strWhere + (dateEditFrom.Text.Trim().Length == 0 ? "" : String.Format("{0} >=#'{1}';", WmsImportSeeds_base.fields.picktime.ToString(), filtRiskChar(dateEditFrom.Text.Trim()))) + (dateEditTo.Text.Trim().Length == 0 ? "" : String.Format("{0} <=#'{1}';", WmsImportSeeds_base.fields.picktime.ToString(), filtRiskChar(dateEditTo.Text.Trim())));
                  }
                // The status clause uses SelectedIndex-1 (index 3 gives state 2). The diff clause
                // compares two column names, with no quotes. Customer and item names match
                // anywhere in the text through %value%.
                strWhere = strWhere + (txtOperater.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsImportSeeds_base.fields.operater.ToString(), filtRiskChar(txtOperater.Text.Trim()))) + (txtBarcode.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsImportSeeds_base.fields.barcode.ToString(), filtRiskChar(txtBarcode.Text.Trim()))) + (comStatus.SelectedIndex == 0 ? "" : String.Format("{0} =#'{1}';", WmsImportSeeds_base.fields.state.ToString(), (comStatus.SelectedIndex - 1))) + (chkDiff.Checked ? string.Format("{0} !=#{1};", WmsImportSeeds_base.fields.count.ToString(), WmsImportSeeds_base.fields.countOut.ToString()) : "") + (txtCustNm.Text.Trim().Length == 0 ? "" : String.Format("{0} like #'%{1}%';", WmsImportSeeds_base.fields.custName.ToString(), filtRiskChar(txtCustNm.Text.Trim())))
                          + (txtItemNmq.Text.Trim().Length == 0 ? "" : String.Format("{0} like #'%{1}%';", WmsImportSeeds_base.fields.itemName.ToString(), filtRiskChar(txtItemNmq.Text.Trim())))
                          + (txtPartionQ.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsImportSeeds_base.fields.partion.ToString(), filtRiskChar(txtPartionQ.Text.Trim())))
                          + (txtDeskId.Text.Trim().Length == 0 ? "" : String.Format("{0} =#'{1}';", WmsImportSeeds_base.fields.deskId.ToString(), filtRiskChar(txtDeskId.Text.Trim())));

                // A changed filter string starts from page 1; an unchanged one, as on a plain page
                // change, keeps the pager's page. The next line then lifts any page below 1 to 1.
                pager1.PageCurrent = lastQuery.Equals(strWhere) ? pager1.PageCurrent : 1;
                pager1.PageCurrent = pager1.PageCurrent > 0 ? pager1.PageCurrent : 1;

                // Inclusive 1-based row bounds: with 200 rows a page, page 3 gives s = 401 and e =
                // 600.
                int s = pager1.PageSize * (pager1.PageCurrent - 1) + 1;
                int e = pager1.PageSize * pager1.PageCurrent;

                // lastQuery is stored before the query runs, so a failing query still counts as
                // the last filter.
                lastQuery = strWhere;
                // The result carries the page rows in its first table and the total count in the
                // first cell of its second table.
                DataSet ds = lis.Query(strWhere, s, e);
                dt = ds.Tables[0];
                int totalRecords = Convert.ToInt32(ds.Tables[1].Rows[0][0].ToString());
                // The grid is bound first and its columns are rebuilt afterwards, since the column
                // set is recreated on each load.
                gridControl1.DataSource = dt.DefaultView;
                initialDataGridColumns();

                try
                {
                    // Refocusing is best effort: any exception inside it is swallowed so the page
                    // still displays.
                    if (wis.ID > 0) {
                        // Rows.Find needs a primary key; keying on ID lets the row be looked up by
                        // wis.ID.
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
                        DataRow row = dt.Rows.Find(wis.ID);
                        if (row != null) {
                            selectedRowIndex = dt.Rows.IndexOf(row);
                        }
                        // Focus moves only for an index above 0 that lies inside the page's row
                        // count.
                        if (selectedRowIndex > 0 && dt.Rows.Count > selectedRowIndex)
                        {
                            gridView1.FocusedRowHandle = selectedRowIndex;
                        }
                    }                    
                }catch
                {
                }

                // Runs after binding with the same trimmed seeds-number and barcode texts that
                // were used as filters.
                setDetailCnt(txtSeedsNo.Text.Trim(), txtBarcode.Text.Trim());
                closeWaitForm();
                return totalRecords;
            }
            catch (Exception ex)
            {
                closeWaitForm();
                // Only the exception message is shown, and the method then returns 0 as the total.
                showErrorMsg(ex.Message);
            }
            return 0;
        }

        private int pager_EventPaging(EventPagingArg e)
        {
            // Resetting selectedRowIndex to 0 means a refocus miss on the new page reuses no
            // earlier index; the total from loadData goes back to the pager.
            selectedRowIndex = 0;
            return loadData();
        }

        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
           
        }




        private void bindDetail()
        {

        }


        private void setDataBack()
        {

        }

        private bool validData()
        {
            // True when dxValidationProvider1 finds every editor that has a rule valid;
            // setValidationRule in this class registers no rules.
            return dxValidationProvider1.Validate();
        }

    }
}
