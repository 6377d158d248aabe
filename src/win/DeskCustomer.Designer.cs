namespace ZalviRo.wms.win
{
    partial class DeskCustomer
    {
        /// <summary>
        /// Creates the controls the screen's code uses, lays them out and wires their handlers. The
        /// fields, components and Dispose are in DeskCustomer.cs and DeskCustomer.Handlers.cs; the
        /// grid's and the pager's events are wired by initialDataGrid and initialPagerControls.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiImport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiExport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgQuery = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgSetup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pager1 = new ZalviRo.Controls.pager.Pager();
            this.comport = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comPortQuery = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCustNameQ = new DevExpress.XtraEditors.TextEdit();
            this.txtDeskIdQ = new DevExpress.XtraEditors.TextEdit();
            this.txtPortNoQ1 = new DevExpress.XtraEditors.TextEdit();
            this.txtPortQ2 = new DevExpress.XtraEditors.TextEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.txtPartion = new DevExpress.XtraEditors.TextEdit();
            this.txtDeska = new DevExpress.XtraEditors.TextEdit();
            this.txtLightIda = new DevExpress.XtraEditors.TextEdit();
            this.txtPorta = new DevExpress.XtraEditors.TextEdit();
            this.txtCustName = new DevExpress.XtraEditors.TextEdit();
            this.txtLine = new DevExpress.XtraEditors.TextEdit();
            this.txtMem = new DevExpress.XtraEditors.TextEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleta = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.txtDeskId = new DevExpress.XtraEditors.TextEdit();
            this.txtLightStartId = new DevExpress.XtraEditors.TextEdit();
            this.txtLightEndId = new DevExpress.XtraEditors.TextEdit();
            this.txtPortNo = new DevExpress.XtraEditors.TextEdit();
            this.btnPortsetup = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // A layout item showing control at (x, y) in its group, with caption on its left.
            DevExpress.XtraLayout.LayoutControlItem Item(System.Windows.Forms.Control control, string caption, int x, int y, int width, int height = 28)
            {
                DevExpress.XtraLayout.LayoutControlItem item = new DevExpress.XtraLayout.LayoutControlItem();
                item.Control = control;
                item.Text = caption;
                item.Location = new System.Drawing.Point(x, y);
                item.Size = new System.Drawing.Size(width, height);
                return item;
            }
            // 
            // ribbon
            // 
            this.bbiImport.Caption = "导入";
            this.bbiImport.Name = "bbiImport";
            this.bbiImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiImport_ItemClick);
            this.bbiExport.Caption = "导出";
            this.bbiExport.Name = "bbiExport";
            this.bbiExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiExport_ItemClick);
            ribbonPageGroup1.ItemLinks.Add(this.bbiImport);
            ribbonPageGroup1.ItemLinks.Add(this.bbiExport);
            ribbonPageGroup1.Text = "门店列表";
            ribbonPage1.Groups.Add(ribbonPageGroup1);
            ribbonPage1.Text = "编辑";
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.bbiImport, this.bbiExport });
            this.ribbon.Pages.Add(ribbonPage1);
            this.ribbon.Name = "ribbon";
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // gridControl1, pager1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.ribbon;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.Add(this.gridView1);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.pager1.Name = "pager1";
            // 
            // buttons and query boxes
            // 
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.txtCustNameQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyDown);
            this.txtDeskIdQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyDown);
            this.txtPortNoQ1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyDown);
            this.txtPortQ2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyDown);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnDeleta.Text = "删除";
            this.btnDeleta.Click += new System.EventHandler(this.btnDeleta_Click);
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 0 to 0 sets the slot number of the whole desk.
            this.txtLightStartId.EditValue = "0";
            this.txtLightEndId.EditValue = "0";
            this.btnPortsetup.Text = "设置";
            this.btnPortsetup.Click += new System.EventHandler(this.btnPortsetup_Click);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // layout: the query group, the setup group (collapsed by initialControls), the grid and the pager
            // 
            this.lcgQuery.Text = "门店查询";
            this.lcgQuery.Location = new System.Drawing.Point(0, 0);
            this.lcgQuery.Size = new System.Drawing.Size(940, 70);
            this.lcgQuery.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            Item(this.txtCustNameQ, "店铺", 0, 0, 220),
            Item(this.txtDeskIdQ, "分播台ID", 220, 0, 150),
            Item(this.txtPortNoQ1, "配货序号", 370, 0, 150),
            Item(this.txtPortQ2, "至", 520, 0, 100),
            Item(this.btnQuery, null, 630, 0, 80)});
            this.layoutControlGroup2.Text = "门店信息";
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(916, 126);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            Item(this.txtPartion, "分区", 0, 0, 130),
            Item(this.txtDeska, "分播台ID", 130, 0, 160),
            Item(this.txtLightIda, "灯ID", 290, 0, 130),
            Item(this.txtPorta, "配货序号", 420, 0, 170),
            Item(this.txtCustName, "店铺", 0, 28, 290),
            Item(this.txtLine, "线路", 290, 28, 300),
            Item(this.txtMem, "备注", 0, 56, 590),
            Item(this.btnAdd, null, 610, 0, 80),
            Item(this.btnUpdate, null, 690, 0, 80),
            Item(this.btnDeleta, null, 770, 0, 80),
            Item(this.simpleButton1, null, 610, 28, 80)});
            this.layoutControlGroup3.Text = "配货序号设置";
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 126);
            this.layoutControlGroup3.Size = new System.Drawing.Size(660, 70);
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            Item(this.txtDeskId, "分播台ID", 0, 0, 140),
            Item(this.txtLightStartId, "灯ID从", 140, 0, 120),
            Item(this.txtLightEndId, "至", 260, 0, 90),
            Item(this.txtPortNo, "配货序号", 350, 0, 150),
            Item(this.btnPortsetup, null, 510, 0, 80)});
            this.layoutControlGroup4.Text = "导入导出";
            this.layoutControlGroup4.Location = new System.Drawing.Point(660, 126);
            this.layoutControlGroup4.Size = new System.Drawing.Size(256, 70);
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            Item(this.btnImport, null, 0, 0, 100),
            Item(this.btnExport, null, 100, 0, 100)});
            this.lcgSetup.Text = "新增修改";
            this.lcgSetup.ExpandButtonVisible = true;
            this.lcgSetup.Location = new System.Drawing.Point(0, 70);
            this.lcgSetup.Size = new System.Drawing.Size(940, 28);
            this.lcgSetup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Size = new System.Drawing.Size(960, 602);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgQuery,
            this.lcgSetup,
            Item(this.gridControl1, null, 0, 98, 940, 460),
            Item(this.pager1, null, 0, 558, 940, 24)});
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // DeskCustomer
            // 
            this.ClientSize = new System.Drawing.Size(980, 720);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "DeskCustomer";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "门店列表";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
