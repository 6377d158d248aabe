/*
 * Drives the sorting orders screen through Ui.Run. Ui.Answer is OK, so confirmations pass, and
 * Ui.FilePath points at a per-test workbook, so the screen's file dialogs resolve to it. The
 * constructor clears the seed tables and maps shopA and shopB to desk 2 at zone 5, with labels 31
 * and 32 on ports 1 and 2. It also maps shopA to desk 4 at zone 6, label 41 on port 9. Each test
 * imports lines with Db.ImportLine, opens the screen and drives it, then compares the grid rows,
 * Ui.Messages and the tables. Dispose closes the screen if one was opened and deletes the
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using ZalviRo.Controls.pager;
using ZalviRo.wms.Logical;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    /// <summary>The sorting orders screen as the start opens it, on the SQL Server stand-in.</summary>
    [Collection("db")]
    public class SeedsImportTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test, so parallel runs never share a workbook.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "seeds-" + Guid.NewGuid().ToString("N") + ".xlsx");
        /// <summary>
        /// Stays null when a test never opens the screen; Dispose checks for that.
        /// </summary>
        private SeedsImport screen;

        public SeedsImportTests()
        {
            Db.Clear("t_wmsImportSeeds", "t_wmsImportSeeds_tmp", "t_wmsImportSeeds_history", "t_wmsDeskCustomer");
            Db.MapShop(2, "shopA", 5, 31, 1);
            Db.MapShop(2, "shopB", 5, 32, 2);
            Db.MapShop(4, "shopA", 6, 41, 9);
            Ui.Messages.Clear();
            Ui.Answer = DialogResult.OK;
            Ui.FilePath = file;
        }

        public void Dispose()
        {
            if (screen != null) Ui.Run(() => screen.Close());
            File.Delete(file);
        }

        /// <summary>Opens the screen and its count fixes.</summary>
        private void open()
        {
            screen = Ui.Run(() => { var s = new SeedsImport(); s.Show(); return s; });
            Ui.Run(() => field<LayoutControlGroup>("lcgSetup").Expanded = true);
        }

        private T field<T>(string name) { return Ui.Field<T>(screen, name); }

        private void set(string box, string text) { Ui.Run(() => field<Control>(box).Text = text); }

        private void click(string button) { Ui.Run(() => field<SimpleButton>(button).PerformClick()); }

        /// <summary>
        /// Moves the focused row, which the detail and total fields follow.
        /// </summary>
        private void select(int row) { Ui.Run(() => field<GridView>("gridView1").FocusedRowHandle = row); }

        /// <summary>The lines the grid shows, as "seedsNo barcode custName statedesc", sorted.</summary>
        private string shown()
        {
            // Sorting the lines makes the comparison independent of the grid's row order.
            return Ui.Run(() => string.Join(",", field<GridControl>("gridControl1").Rows.Cast<DataGridViewRow>()
                .Select(r => ((DataRowView)r.DataBoundItem).Row).Select(r => r["seedsNo"] + " " + r["barcode"] + " " + r["custName"] + " " + r["statedesc"]).OrderBy(l => l)));
        }

        private string text(string label) { return Ui.Run(() => field<Control>(label).Text); }

        private int exportedRows()
        {
            // LastRowNum is zero-based, so with one header row it equals the number of data rows.
            using (var stream = File.OpenRead(file)) return new XSSFWorkbook(stream).GetSheetAt(0).LastRowNum;
        }

        /// <summary>Writes the import sheet: the screen's headers, then these rows.</summary>
        private void sheet(params string[][] rows)
        {
            var book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // The header row goes first, holding the column names the import reads by.
            string[][] cells = new[] { new[] { "ID", "门店名称", "商品条码", "商品名称", "单位名称", "规格", "发货数量" } }.Concat(rows).ToArray();
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++)
                    row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            using (var stream = File.Create(file)) book.Write(stream);
        }

        [Fact]
        public void ImportAddsTheSheetLinesThatHaveABarcodeAndAShop()
        {
            // Only the first two lines have both a shop and a barcode; the blank-shop and
            // blank-barcode lines are skipped.
            sheet(new[] { "S1", "shopA", "690001", "tea", "box", "1x6", "4" },
                new[] { "S1", "shopB", "690001", "tea", "box", "1x6", "5" },
                new[] { "S1", "", "690002", "milk", "box", "1x6", "2" },
                new[] { "S1", "shopA", "", "milk", "box", "1x6", "2" });
            open();

            click("btnImport");

            Assert.Equal("S1 690001 shopA 初始导入,S1 690001 shopB 初始导入", shown());
            DataTable lines = Db.Table("select [count], countOut, elabAddress, unit, spec from t_wmsImportSeeds order by id");
            // count and countOut both take the sheet's quantity, elabAddress is 1, and unit and
            // spec are copied from the sheet.
            Assert.Equal("4 4 1 box 1x6|5 5 1 box 1x6", string.Join("|", lines.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray))));
        }

        [Fact]
        public void AnImportLineTheDatabaseRefusesIsReported()
        {
            // An existing S1/690001/shopA line plus a unique index makes the database reject the
            // sheet's shopA line, while shopB still goes in.
            Db.ImportLine("S1", "690001", "shopA", 4);
            Db.Scalar("create unique index ux_seeds_line on t_wmsImportSeeds (seedsNo, barcode, custName)");
            try
            {
                sheet(new[] { "S1", "shopA", "690001", "tea", "box", "1x6", "4" }, new[] { "S1", "shopB", "690001", "tea", "box", "1x6", "5" });
                open();
                click("btnImport");
            }
            finally
            {
                // Dropped in finally, so later tests can again insert lines with the same key.
                Db.Scalar("drop index ux_seeds_line");
            }
            // Exactly one message names the refused shop and barcode, and a count of 2 (the
            // earlier line plus shopB) shows the import went on past the failure.
            Assert.StartsWith("门店shopA商品690001导入失败", Assert.Single(Ui.Messages));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsImportSeeds")));
        }

        [Fact]
        public void TheSelectedLineOfASortedGridGivesItsOwnId()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B2", "shopB", 5);
            open();
            Ui.Run(() =>
            {
                var grid = field<GridControl>("gridControl1");
                // Sorting by shop changes the row positions. Selecting row 0 (shopA, B1) must
                // still yield B1's own id, whatever the order in the underlying data.
                grid.Sort(grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "custName"), ListSortDirection.Ascending);
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // Calls getCurrentObjects directly, which fills selectedIds from the grid
                // selection.
                Ui.Call(screen, "getCurrentObjects");
            });
            Assert.Equal(new[] { Convert.ToInt32(Db.Scalar("select id from t_wmsImportSeeds where barcode = 'B1'")) }, field<List<int>>("selectedIds"));
        }

        [Fact]
        public void TheFirstListHoldsOnlyLinesInsideTheDateBoxes()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S3", "B3", "shopC", 1);
            // Moves S3 into 2020, outside the range the date boxes start with.
            Db.Scalar("update t_wmsImportSeeds set createtime = '2020-01-05 08:00:00' where seedsNo = 'S3'");

            // Constructs the screen without Show: the constructor's first query already fills the
            // grid, and only S1 falls inside the date boxes.
            screen = Ui.Run(() => new SeedsImport());

            Assert.Equal("S1 B1 shopA 初始导入", shown());
        }

        [Fact]
        public void QueryFiltersByOrderBarcodeStateShopDateRangeAndCountDiffers()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B2", "shopB", 2);
            Db.ImportLine("S2", "B1", "shopA", 1);
            // Loading S2 at zone 5 gives it the waiting state. countOut 3 on B2 then makes it the
            // only line whose shipped count differs from its count of 2.
            new lWmsImportSeeds().loadNewSeeds(5, "S2");
            Db.Scalar("update t_wmsImportSeeds set countOut = 3 where barcode = 'B2'");
            Db.ImportLine("S3", "B3", "shopC", 1);
            Db.Scalar("update t_wmsImportSeeds set createtime = '2020-01-05 08:00:00' where seedsNo = 'S3'");
            open();
            // Sets one box, queries, clears the box again and returns the grid, so each condition
            // is checked on its own.
            Func<string, string, string> filter = (box, value) =>
            {
                set(box, value);
                click("btnQuery");
                set(box, "");
                return shown();
            };

            Assert.Equal("S1 B1 shopA 初始导入,S1 B2 shopB 初始导入,S2 B1 shopA 等待分播", shown());
            set("txtSeedsNo", "S1");
            // Pressing Enter in the order box runs the query without the button. OnKeyDown is
            // protected, so it is invoked by reflection.
            Ui.Run(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(field<TextEdit>("txtSeedsNo"), new object[] { new KeyEventArgs(Keys.Enter) }));
            Assert.Equal("S1 B1 shopA 初始导入,S1 B2 shopB 初始导入", shown());
            set("txtSeedsNo", "");
            Assert.Equal("S1 B1 shopA 初始导入,S2 B1 shopA 等待分播", filter("txtBarcode", "B1"));
            // The shop filter matches part of a name: "B" finds shopB only.
            Assert.Equal("S1 B2 shopB 初始导入", filter("txtCustNm", "B"));
            // Status index 2 keeps only the loaded S2 line; index 0 afterwards brings back every
            // state.
            Ui.Run(() => field<ComboBoxEdit>("comStatus").SelectedIndex = 2);
            Assert.Equal("S2 B1 shopA 等待分播", filter("txtBarcode", ""));
            Ui.Run(() => field<ComboBoxEdit>("comStatus").SelectedIndex = 0);
            Ui.Run(() => field<CheckEdit>("chkDiff").Checked = true);
            // The differs check keeps only B2, whose countOut 3 differs from its count 2.
            Assert.Equal("S1 B2 shopB 初始导入", filter("txtBarcode", ""));
            Ui.Run(() =>
            {
                field<CheckEdit>("chkDiff").Checked = false;
                field<DateEdit>("dateEditFrom").EditValue = new DateTime(2020, 1, 1);
                field<DateEdit>("dateEditTo").EditValue = new DateTime(2020, 1, 10);
            });
            // A 2020 date range finds S3, which the default range hides.
            Assert.Equal("S3 B3 shopC 初始导入", filter("txtBarcode", ""));
        }

        [Fact]
        public void SelectingALineFillsItsDetailAndTheTotalsOfItsOrderAndBarcode()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B1", "shopB", 5);
            Db.ImportLine("S1", "B2", "shopA", 7);
            open();

            // Row 1 is the shopB line of S1/B1, with 5 pieces.
            select(1);

            Assert.Equal("item B1 shopB 5 5", string.Join(" ", new[] { "lbGoodsName", "lbCustname", "txtPlanCount", "txtActuralCount" }.Select(text)));
            // The order and barcode totals add both B1 lines of S1, 4 + 5 = 9 planned and shipped;
            // the B2 line is left out.
            Assert.Equal("S1 B1 item B1 9 9 9", string.Join(" ", new[] { "lbSeedsNo", "lbSeedsBarcode", "lbSeedsGoodsName", "lbTotalPlan", "lbTotalOut", "txtActCnt" }.Select(text)));
        }

        [Fact]
        public void LoadingAnOrderAtAZoneMovesItsLinesToWaitingWithTheZonesDeskAndSlotAndKeepsTheZone()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B1", "shopB", 5);
            Db.ImportLine("S2", "B2", "shopA", 3);
            open();
            // Sets the zone and order boxes, then clicks the load button.
            Action<string, string> load = (zone, order) => { set("txtPartion", zone); set("txtSeedNoNew", order); click("btnCreateOrder"); };

            load("5", "S1");
            // S2 at zone 6 uses shopA's zone-6 mapping (desk 4, port 9), while S1 at zone 5 gets
            // desk 2 with ports 1 and 2.
            load("6", "S2");

            Assert.Equal(new[] { "播种单号S1已就绪", "播种单号S2已就绪" }, Ui.Messages);
            Assert.Equal("S1 B1 shopA 等待分播,S1 B1 shopB 等待分播,S2 B2 shopA 等待分播", shown());
            DataTable lines = Db.Table("select seedsNo, custName, deskId, port from t_wmsImportSeeds_tmp order by seedsNo, custName");
            Assert.Equal("S1 shopA 2 1|S1 shopB 2 2|S2 shopA 4 9", string.Join("|", lines.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray))));
            // The last zone used, 6, is saved as partionId in the application's config file.
            Assert.Equal("6", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["partionId"].Value);
        }

        [Fact]
        public void ABadZoneOrAnEmptyOrUnknownOrderLoadsNothing()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            open();
            set("txtPartion", "x");
            set("txtSeedNoNew", "S1");
            // A non-numeric zone loads nothing and shows no message.
            click("btnCreateOrder");
            Assert.Empty(Ui.Messages);

            set("txtPartion", "5");
            set("txtSeedNoNew", " ");
            // A blank order number gives these two messages in turn and loads nothing.
            click("btnCreateOrder");
            Assert.Equal(new[] { "请输入分播单编号", "播种单不存在" }, Ui.Messages);

            set("txtSeedNoNew", "S9");
            click("btnCreateOrder");
            Assert.Equal("播种单S9不存在", Ui.Messages.Last());
            // The S1 line is still in the imported table, so none of the three attempts moved it.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsImportSeeds")));
        }

        [Fact]
        public void DeletingAnOrderBeforeLightingRemovesItAndAfterIsRefused()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B2", "shopA", 6);
            Db.ImportLine("S3", "B1", "shopA", 4);
            new lWmsImportSeeds().loadNewSeeds(5, "S3");
            // Marks the loaded S3 line lit (state 2), so deleting S3 must be refused.
            Db.Scalar("update t_wmsImportSeeds_tmp set state = 2");
            open();
            Action<string> delete = order => { set("txtSeedNoNew", order); click("btnDelOrder"); };

            // Answering No to the confirmation keeps both S1 lines.
            Ui.Answer = DialogResult.No;
            delete("S1");
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from v_seeds where seedsNo = 'S1'")));
            Ui.Answer = DialogResult.OK;
            delete("S1");
            Assert.Equal("分播单 S1 已删除", Ui.Messages.Last());
            // After the deletion the grid holds only S3.
            Assert.Equal("S3 B1 shopA 正在分播", shown());

            delete("S3");
            Assert.Equal("分播单 S3 已开始亮灯分播，不能删除。", Ui.Messages.Last());
            delete("S9");
            Assert.Equal("分播单 S9 不存在", Ui.Messages.Last());
            // Only S3's single line survives the refused and unknown deletions.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from v_seeds")));
        }

        [Fact]
        public void ANewShippedCountOfALineIsSavedAndAnUnchangedOrBadOneIsNot()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            open();
            // Each save focuses row 0, types the shipped count and clicks the save button.
            Action<string> save = count => { select(0); set("txtActuralCount", count); click("btnPortsetup"); };

            // Saving the unchanged count 4 shows nothing, and the non-numeric one gives the single
            // message asserted below.
            save("4");
            save("x");
            Assert.Equal(new[] { "请输入正确的发货数量" }, Ui.Messages);

            save("6");
            Assert.Equal("共更新了 1 条记录", Ui.Messages.Last());
            Assert.Equal(6, Convert.ToInt32(Db.Scalar("select countOut from t_wmsImportSeeds")));

            Ui.Messages.Clear();
            // Saving the same 6 again is skipped without a message; changing back to 4 is saved.
            save("6");
            Assert.Empty(Ui.Messages);
            save("4");
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("select countOut from t_wmsImportSeeds")));
        }

        [Fact]
        public void TheAdjustedTotalOfAnOrderAndBarcodeIsSpreadOverItsLines()
        {
            Db.ImportLine("S1", "B1", "shopA", 5);
            Db.ImportLine("S1", "B1", "shopB", 5);
            new lWmsImportSeeds().loadNewSeeds(5, "S1");
            open();
            select(0);
            set("txtActCnt", "12");

            // The new total 12 for S1/B1 is spread over its two lines of 5 as 6 and 6.
            click("btnSeedsAdjust");

            Assert.Equal("更新成功！", Ui.Messages.Last());
            Assert.Equal("6,6", string.Join(",", Db.Table("select countOut from t_wmsImportSeeds_tmp").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void ExportAllFromALaterPageWritesEveryLineAndTheRibbonExportThePage()
        {
            for (int i = 0; i < 3; i++)
                Db.ImportLine("S1", "B" + i, "shopA", 1);
            open();
            Ui.Run(() =>
            {
                var pager = field<Pager>("pager1");
                // Page size 2 with page 2 current leaves one of the three lines on screen.
                pager.PageSize = 2;
                pager.PageCurrent = 2;
                pager.Bind();
            });

            // The button export writes all three lines even from page 2; the ribbon export below
            // writes only the one line on the page shown.
            click("btnExport");
            Assert.Equal(3, exportedRows());
            Assert.Equal("S1 B0 shopA 初始导入", shown());

            Ui.Run(() => field<BarButtonItem>("bbiExport").PerformClick());
            Assert.Equal(1, exportedRows());
        }
    }
}
