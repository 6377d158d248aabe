/*
 * Drives the DeskCustomer screen through its controls on the UI thread, using Ui.Run. Each test
 * seeds four mapping rows: three shops on desk 1 with slots 5, 6 and 8, and one on desk 2 with
 * slot 7. It then opens the screen, types into named boxes, clicks named buttons and checks the
 * grid, the pager count, Ui.Messages and the table. Controls are reached by field name through
 * Ui.Field, so a renamed field makes these tests fail. Dispose closes the screen after every test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using ZalviRo.Controls.pager;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    /// <summary>The desk/shop mapping screen as the start opens it, its setup group expanded, on the SQL Server stand-in.</summary>
    [Collection("db")]
    public class DeskCustomerTests : IDisposable
    {
        private readonly DeskCustomer screen;

        public DeskCustomerTests()
        {
            Db.Clear("t_wmsDeskCustomer");
            Db.MapShop(1, "north shop", 1, 1, 5);
            Db.MapShop(1, "south shop", 1, 2, 6);
            Db.MapShop(1, "west shop", 1, 3, 8);
            Db.MapShop(2, "east mall", 2, 1, 7);
            // Messages from earlier tests are dropped, so the Contains checks see only this test's
            // messages.
            Ui.Messages.Clear();
            screen = Ui.Run(() =>
            {
                var s = new DeskCustomer();
                s.Show();
                Ui.Field<LayoutControlGroup>(s, "lcgSetup").Expanded = true;
                return s;
            });
        }

        public void Dispose()
        {
            Ui.Run(() => screen.Close());
        }

        private T field<T>(string name) { return Ui.Field<T>(screen, name); }

        /// <summary>Fills the boxes: name, text, name, text, ...</summary>
        private void type(params string[] boxAndText)
        {
            // Each box name is followed by its text, so the argument count must be even or the
            // last name indexes past the end.
            Ui.Run(() => { for (int i = 0; i < boxAndText.Length; i += 2) field<TextEdit>(boxAndText[i]).Text = boxAndText[i + 1]; });
        }

        private void click(string button)
        {
            Ui.Run(() => field<SimpleButton>(button).PerformClick());
        }

        private void focus(int row)
        {
            // Setting the current cell is what the screen reacts to when it fills the detail boxes
            // from the focused row.
            Ui.Run(() => { var grid = field<GridControl>("gridControl1"); grid.CurrentCell = grid.Rows[row].Cells[0]; });
        }

        private string[] shops()
        {
            // Shop names in grid order, read from the data row bound to each grid row.
            return Ui.Run(() => field<GridControl>("gridControl1").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["custName"].ToString()).ToArray());
        }

        private static string column(string name)
        {
            // Values ordered by desk then light ID; after the constructor, column("portNo") gives
            // "5,6,8,7".
            return string.Join(",", Db.Table("select " + name + " from t_wmsDeskCustomer order by deskId, custid").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void QueryShowsTheMappingWithTheCountAndFiltersByShopDeskAndSlots()
        {
            Assert.Equal(new[] { "north shop", "south shop", "west shop", "east mall" }, shops());
            Assert.Equal(4, Ui.Run(() => field<Pager>("pager1").NMax));

            type("txtCustNameQ", "shop");
            click("btnQuery");
            Assert.Equal(new[] { "north shop", "south shop", "west shop" }, shops());

            // The name filter is cleared in the same call. Desk 1 with slots 6 to 7 then leaves
            // only south shop (slot 6): west shop has slot 8, and east mall is on desk 2.
            type("txtCustNameQ", "", "txtDeskIdQ", "1", "txtPortNoQ1", "6", "txtPortQ2", "7");
            click("simpleButton1");
            Assert.Equal(new[] { "south shop" }, shops());
            Assert.Equal(1, Ui.Run(() => field<Pager>("pager1").NMax));
        }

        [Fact]
        public void AfterEachQueryTheFocusedRowFillsTheDetailFields()
        {
            Func<string> detail = () => Ui.Run(() => field<TextEdit>("txtCustName").Text + " " + field<TextEdit>("txtDeska").Text);
            click("btnQuery");
            // After a query the first row is focused, so its shop and desk fill the detail boxes.
            Assert.Equal("north shop 1", detail());

            type("txtCustNameQ", "east");
            click("btnQuery");
            Assert.Equal("east mall 2", detail());
        }

        [Fact]
        public void FocusingARowFillsTheDetailFields()
        {
            focus(3);
            // Row 3 is east mall, shown as partion 2, desk 2, light ID 1, slot 7 and its name.
            Assert.Equal(new[] { "2", "2", "1", "7", "east mall" },
                Ui.Run(() => new[] { "txtPartion", "txtDeska", "txtLightIda", "txtPorta", "txtCustName" }.Select(b => field<TextEdit>(b).Text).ToArray()));
        }

        [Fact]
        public void AddTakesTheDetailFieldsAndNeedsAShopName()
        {
            type("txtPartion", "3", "txtDeska", "4", "txtLightIda", "9", "txtPorta", "2", "txtLine", "r1", "txtMem", "m", "txtCustName", "");
            // With an empty shop name the add gives the expected message and the row count stays
            // at 4.
            click("btnAdd");
            Assert.Contains("新增失败", Ui.Messages);
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsDeskCustomer")));

            type("txtCustName", "new shop");
            click("btnAdd");
            // The values come in the order of the select list; txtLine fills partionName, so the
            // row reads partion 3, desk 4, light 9, slot 2, r1, m.
            Assert.Equal("3,4,9,2,r1,m", string.Join(",", Db.Table("select partion, deskId, custid, portNo, partionName, mem from t_wmsDeskCustomer where custName = 'new shop'").Rows[0].ItemArray));
            Assert.Contains("new shop", shops());
        }

        [Fact]
        public void UpdateAndDeleteActOnTheFocusedRow()
        {
            focus(1);
            type("txtCustName", "south plaza", "txtPorta", "9");
            click("btnUpdate");
            Assert.Equal("north shop,south plaza,west shop,east mall", column("custName"));
            // Only row 1 (south shop) changes: its name, and its slot from 6 to 9.
            Assert.Equal("5,9,8,7", column("portNo"));

            focus(1);
            // Row 1 is south plaza after the update, so it is the row that goes.
            click("btnDeleta");
            Assert.Contains("删除成功", Ui.Messages);
            Assert.Equal(new[] { "north shop", "west shop", "east mall" }, shops());
        }

        [Fact]
        public void PortSetupSetsTheSlotOfADeskOrOfALightIdRange()
        {
            type("txtDeskId", "1", "txtPortNo", "4");
            click("btnPortsetup");
            // Desk 1 has three rows, so three are updated to slot 4 and desk 2 keeps 7.
            Assert.Contains("共更新了 3 条记录", Ui.Messages);
            Assert.Equal("4,4,4,7", column("portNo"));

            // txtDeskId still holds 1 from the first step, so light IDs 2 and 3 on desk 1 go to
            // slot 9.
            type("txtLightStartId", "2", "txtLightEndId", "3", "txtPortNo", "9");
            click("btnPortsetup");
            Assert.Equal("4,9,9,7", column("portNo"));

            type("txtPortNo", "x");
            click("btnPortsetup");
            // A slot that is not a number gives the expected message and leaves the table as it
            // was.
            Assert.Contains("请检查输入的数字是否正确", Ui.Messages);
            Assert.Equal("4,9,9,7", column("portNo"));
        }

        [Fact]
        public void AnExportedSheetImportedAgainReplacesTheTableSkipsRowsWithoutLightDeskOrShopAndReportsUnreadableOnes()
        {
            // Export writes to this path and import reads from it; the unique name keeps runs
            // apart.
            Ui.FilePath = Path.Combine(Path.GetTempPath(), "desks-" + Guid.NewGuid().ToString("N") + ".xlsx");
            click("btnExport");
            XSSFWorkbook book;
            using (var stream = File.OpenRead(Ui.FilePath))
                book = new XSSFWorkbook(stream);
            ISheet sheet = book.GetSheetAt(0);
            // columns: 分区, 分播台ID, 线路, 店铺, 灯ID, 配货序号, 备注
            foreach (var cells in new[] { new[] { "1", "3", "r", "no light", "", "1", "" }, new[] { "1", "", "r", "no desk", "4", "1", "" }, new[] { "1", "3", "r", "", "5", "1", "" },
                new[] { "1", "3", "r", "bad light", "x", "1", "" }, new[] { "1", "3", "r", "bad slot", "6", "y", "" } })
            {
                // Five rows are added under the exported ones. Three lack a light ID, a desk or a
                // shop. One has a light ID that is not a number, and one has a slot that is not a
                // number.
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int c = 0; c < cells.Length; c++)
                    row.CreateCell(c).SetCellValue(cells[c]);
            }
            using (var stream = File.Create(Ui.FilePath))
                book.Write(stream);
            // Added after the export, so the import must remove it for the table to match the
            // sheet.
            Db.MapShop(5, "stale shop", 1, 1, 1);

            click("btnImport");
            File.Delete(Ui.FilePath);

            Assert.Equal(new[] { "north shop", "south shop", "west shop", "east mall" }, shops());
            // Only the two unreadable rows give a message; the three rows missing a light ID, desk
            // or shop are skipped without one.
            Assert.Equal(2, Ui.Messages.Count(m => m.Contains("新增失败")));
            Assert.Contains(Ui.Messages, m => m.StartsWith("bad slot新增失败"));
            // The four exported rows come back unchanged, as desks 1,1,1,2, light IDs 1,2,3,1 and
            // slots 5,6,8,7, and the stale desk-5 row is gone.
            Assert.Equal("1,1,1,2|1,2,3,1|5,6,8,7", column("deskId") + "|" + column("custid") + "|" + column("portNo"));
        }
    }
}
