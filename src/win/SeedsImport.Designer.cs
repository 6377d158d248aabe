using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace ZalviRo.wms.win
{
    partial class SeedsImport
    {
        /// <summary>
        /// Creates the controls the screen's code reads or writes, lays them out and wires their
        /// handlers. Layout items, groups and the ribbon are locals: no code reads them.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSeedsNo = new DevExpress.XtraEditors.TextEdit();
            this.txtBarcode = new DevExpress.XtraEditors.TextEdit();
            this.comStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEditFrom = new DevExpress.XtraEditors.DateEdit();
            this.dateEditTo = new DevExpress.XtraEditors.DateEdit();
            this.txtCustNm = new DevExpress.XtraEditors.TextEdit();
            this.txtItemNmq = new DevExpress.XtraEditors.TextEdit();
            this.txtPartionQ = new DevExpress.XtraEditors.TextEdit();
            this.txtDeskId = new DevExpress.XtraEditors.TextEdit();
            this.txtOperater = new DevExpress.XtraEditors.TextEdit();
            this.checkDone = new DevExpress.XtraEditors.CheckEdit();
            this.chkDiff = new DevExpress.XtraEditors.CheckEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.txtPartion = new DevExpress.XtraEditors.TextEdit();
            this.txtSeedNoNew = new DevExpress.XtraEditors.TextEdit();
            this.btnCreateOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelOrder = new DevExpress.XtraEditors.SimpleButton();
            this.lbGoodsName = new System.Windows.Forms.Label();
            this.lbCustname = new System.Windows.Forms.Label();
            this.txtPlanCount = new DevExpress.XtraEditors.TextEdit();
            this.txtActuralCount = new DevExpress.XtraEditors.TextEdit();
            this.txtDesc = new DevExpress.XtraEditors.TextEdit();
            this.btnPortsetup = new DevExpress.XtraEditors.SimpleButton();
            this.lbSeedsNo = new System.Windows.Forms.Label();
            this.lbSeedsBarcode = new System.Windows.Forms.Label();
            this.lbSeedsGoodsName = new System.Windows.Forms.Label();
            this.lbTotalPlan = new System.Windows.Forms.Label();
            this.lbTotalPlan2 = new System.Windows.Forms.Label();
            this.lbTotalOut = new System.Windows.Forms.Label();
            this.txtOutCnt = new DevExpress.XtraEditors.TextEdit();
            this.txtActCnt = new DevExpress.XtraEditors.TextEdit();
            this.btnSeedsAdjust = new DevExpress.XtraEditors.SimpleButton();
            this.lcgSetup = new LayoutControlGroup();
            this.pager1 = new ZalviRo.Controls.pager.Pager();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            DevExpress.XtraBars.Ribbon.RibbonStatusBar statusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            LayoutControl layout = new LayoutControl();
            LayoutControlGroup root = new LayoutControlGroup();
            LayoutControlGroup queryGroup = new LayoutControlGroup();
            LayoutControlGroup orderGroup = new LayoutControlGroup();
            LayoutControlGroup lineGroup = new LayoutControlGroup();
            LayoutControlGroup totalGroup = new LayoutControlGroup();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.bbiImport.Caption = "导入";
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            this.bbiExport.Caption = "导出";
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            ribbonPageGroup.ItemLinks.Add(this.bbiImport);
            ribbonPageGroup.ItemLinks.Add(this.bbiExport);
            ribbonPageGroup.Text = "编辑";
            ribbonPage.Groups.Add(ribbonPageGroup);
            ribbonPage.Text = "编辑";
            ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.bbiImport, this.bbiExport });
            ribbonControl.Pages.Add(ribbonPage);
            ribbonControl.StatusBar = statusBar;
            statusBar.Ribbon = ribbonControl;
            // 
            // query: Enter in a box runs the query
            // 
            this.checkDone.Text = "已完成(按分播时间)";
            this.chkDiff.Text = "实发数量≠计划数量";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnExport.Text = "导出全部";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            foreach (DevExpress.XtraEditors.TextEdit box in new[] { this.txtSeedsNo, this.txtBarcode, this.txtCustNm, this.txtItemNmq, this.txtPartionQ, this.txtDeskId, this.txtOperater })
                box.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyDown);
            queryGroup.Text = "查询";
            queryGroup.Location = new Point(0, 0);
            queryGroup.Size = new Size(900, 142);
            queryGroup.Items.AddRange(new BaseLayoutItem[] {
                Item(this.txtSeedsNo, "播种单号", 0, 0, 219),
                Item(this.txtBarcode, "商品条码", 219, 0, 219),
                Item(this.txtCustNm, "门店名称", 438, 0, 219),
                Item(this.txtItemNmq, "商品名称", 657, 0, 219),
                Item(this.comStatus, "状态", 0, 24, 219),
                Item(this.txtPartionQ, "分区", 219, 24, 219),
                Item(this.txtDeskId, "分播台", 438, 24, 219),
                Item(this.txtOperater, "分播员ID", 657, 24, 219),
                Item(this.dateEditFrom, "日期从", 0, 48, 219),
                Item(this.dateEditTo, "到", 219, 48, 219),
                Item(this.checkDone, null, 438, 48, 219),
                Item(this.chkDiff, null, 657, 48, 219),
                Item(this.btnQuery, null, 0, 72, 110),
                Item(this.btnImport, null, 110, 72, 110),
                Item(this.btnExport, null, 220, 72, 110)});
            // 
            // order: load at the zone (kept in the partionId setting), or delete before lighting starts
            // 
            this.btnCreateOrder.Text = "加载播种单";
            this.btnCreateOrder.Click += new System.EventHandler(this.btnCreateOrder_Click);
            this.btnDelOrder.Text = "删除分播单";
            this.btnDelOrder.Click += new System.EventHandler(this.btnDelOrder_Click);
            orderGroup.Text = "播种单";
            orderGroup.Location = new Point(900, 0);
            orderGroup.Size = new Size(360, 142);
            orderGroup.Items.AddRange(new BaseLayoutItem[] {
                Item(this.txtPartion, "分区", 0, 0, 160),
                Item(this.txtSeedNoNew, "播种单号", 0, 24, 336),
                Item(this.btnCreateOrder, null, 0, 72, 168),
                Item(this.btnDelOrder, null, 168, 72, 168)});
            // 
            // lcgSetup: the selected line and the totals of its order and barcode, with their count fixes
            // 
            this.txtPlanCount.ReadOnly = true;
            this.btnPortsetup.Text = "更新发货数量";
            this.btnPortsetup.Click += new System.EventHandler(this.btnPortsetup_Click);
            lineGroup.Text = "分播明细";
            lineGroup.Location = new Point(0, 0);
            lineGroup.Size = new Size(620, 142);
            lineGroup.Items.AddRange(new BaseLayoutItem[] {
                Item(this.lbGoodsName, "商品名称", 0, 0, 596),
                Item(this.lbCustname, "门店名称", 0, 24, 596),
                Item(this.txtPlanCount, "计划数量", 0, 48, 200),
                Item(this.txtActuralCount, "实发数量", 200, 48, 200),
                Item(this.btnPortsetup, null, 400, 48, 196),
                Item(this.txtDesc, "备注", 0, 76, 596)});
            this.txtOutCnt.ReadOnly = true;
            this.btnSeedsAdjust.Text = "调整发货数量";
            this.btnSeedsAdjust.Click += new System.EventHandler(this.btnSeedsAdjust_Click);
            totalGroup.Text = "播种单商品合计";
            totalGroup.Location = new Point(620, 0);
            totalGroup.Size = new Size(616, 142);
            totalGroup.Items.AddRange(new BaseLayoutItem[] {
                Item(this.lbSeedsNo, "播种单号", 0, 0, 296),
                Item(this.lbSeedsBarcode, "商品条码", 296, 0, 296),
                Item(this.lbSeedsGoodsName, "商品名称", 0, 24, 592),
                Item(this.lbTotalPlan, "计划件数", 0, 48, 296),
                Item(this.lbTotalOut, "配货件数", 296, 48, 296),
                Item(this.txtOutCnt, "实发件数", 0, 76, 296),
                Item(this.txtActCnt, "调整为", 296, 76, 180),
                Item(this.btnSeedsAdjust, null, 476, 76, 116)});
            this.lcgSetup.Text = "发货数量调整";
            this.lcgSetup.ExpandButtonVisible = true;
            this.lcgSetup.Location = new Point(0, 142);
            this.lcgSetup.Size = new Size(1260, 184);
            this.lcgSetup.Items.AddRange(new BaseLayoutItem[] { lineGroup, totalGroup });
            this.lcgSetup.Showing += new System.EventHandler(this.lcgSetup_Showing);
            this.lcgSetup.CustomButtonChecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.lcgSetup_CustomButtonChecked);
            this.lcgSetup.CustomButtonUnchecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.lcgSetup_CustomButtonUnchecked);
            // 
            // grid and pager: selecting a line fills lcgSetup
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // layout
            // 
            root.GroupBordersVisible = false;
            root.Size = new Size(1280, 770);
            root.Items.AddRange(new BaseLayoutItem[] {
                queryGroup,
                orderGroup,
                this.lcgSetup,
                Item(this.gridControl1, null, 0, 326, 1260, 400),
                Item(this.pager1, null, 0, 726, 1260)});
            layout.Dock = DockStyle.Fill;
            layout.Root = root;
            // 
            // SeedsImport
            // 
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(layout);
            this.Controls.Add(statusBar);
            this.Controls.Add(ribbonControl);
            this.Ribbon = ribbonControl;
            this.StatusBar = statusBar;
            this.Text = "分播任务明细";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SeedsImport_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

            // A layout item holding control at (x, y) in its group, with caption text left of it.
            LayoutControlItem Item(Control control, string text, int x, int y, int width, int height = 24)
            {
                return new LayoutControlItem
                {
                    Control = control,
                    Text = text,
                    TextVisible = text != null,
                    TextSize = new Size(text == null ? 0 : 56, 14),
                    Location = new Point(x, y),
                    Size = new Size(width, control is DevExpress.XtraEditors.SimpleButton ? 28 : height),
                };
            }
        }
    }
}
