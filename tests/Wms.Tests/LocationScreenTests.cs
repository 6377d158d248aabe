/*
 * Drives the location management screen on its UI thread through Ui.Run, reaching private controls
 * by name with Ui.Field and handlers with Ui.Call, then checks the database and Ui.Messages. The
 * constructor clears the locations and creates seven: channel 1, layers 1–2 by columns 1–2 on port
 * 1 (4 rows), and channel 2, layer 1 by columns 1–3 on port 2 (3 rows). It then opens the screen,
 * which lists them straight away. Dispose closes the screen on the UI thread.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using ZalviRo.Controls.pager;
using ZalviRo.Utils;
using ZalviRo.wms.Logical;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    /// <summary>The location screen as the start opens it, on the SQL Server stand-in.</summary>
    [Collection("db")]
    public class LocationScreenTests : IDisposable
    {
        private readonly LocationmgrForm screen;

        public LocationScreenTests()
        {
            Db.Clear("t_wmsLocation");
            // 1 channel × 1 shelf × 2 layers × 2 columns gives 4 locations on port 1, with label
            // ids starting at 10.
            new lWmslocation().addLocations(new LocStructs { channel1 = 1, channel2 = 1, shelf1 = 1, shelf2 = 1, layer1 = 1, layer2 = 2, col1 = 1, col2 = 2, port = 1, elelayer = 1, elecol = 2, eleid1 = 10 });
            // 1 × 1 × 1 × 3 gives 3 locations on port 2, with label ids starting at 20.
            new lWmslocation().addLocations(new LocStructs { channel1 = 2, channel2 = 2, shelf1 = 1, shelf2 = 1, layer1 = 1, layer2 = 1, col1 = 1, col2 = 3, port = 2, elelayer = 1, elecol = 3, eleid1 = 20 });
            // Clears messages left by an earlier test, since several assertions look for a single
            // message.
            Ui.Messages.Clear();
            screen = Ui.Run(() => { var s = new LocationmgrForm(); s.Show(); return s; });
        }

        public void Dispose()
        {
            Ui.Run(() => screen.Close());
        }

        private T field<T>(string name) { return Ui.Field<T>(screen, name); }

        private DataRow[] gridRows()
        {
            // Reads the grid's bound DataRows, so the assertions see the stored values rather than
            // the cell text.
            return Ui.Run(() => field<GridControl>("gridControl1").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToArray());
        }

        private void query()
        {
            Ui.Run(() => field<BarButtonItem>("bbQuery").PerformClick());
        }

        [Fact]
        public void QueryShowsTheLocationsWithTheCountAndFiltersByPort()
        {
            // The opening query shows all seven rows, and the pager's NMax holds the same total.
            Assert.Equal(7, gridRows().Length);
            Assert.Equal(7, Ui.Run(() => field<Pager>("pager1").NMax));

            // Index 2 of the port filter selects port 2, leaving the three port-2 rows.
            Ui.Run(() => field<ComboBoxEdit>("comPortQuery").SelectedIndex = 2);
            query();

            Assert.Equal(new[] { 2, 2, 2 }, gridRows().Select(r => Convert.ToInt32(r["port"])));
        }

        [Fact]
        public void CreateAddsTheGridOfLocationsAndABadNumberAddsNothing()
        {
            // Fills the create form: channel, shelf start, layer start, column start and label
            // layer are 1, the shelf end comes from the argument, layers and columns run to 2, the
            // label column is 2, label ids start at 300, and the port box is at index 2. It then
            // clicks create.
            Action<string> create = shelfTo => Ui.Run(() =>
            {
                foreach (var box in new[] { "txtChannelFrom", "txtChannelTo", "txtShelfFrom", "txtLayerFrom", "txtColumFrom", "txtLabelLayer" })
                    field<TextEdit>(box).Text = "1";
                field<TextEdit>("txtShelfTo").Text = shelfTo;
                field<TextEdit>("txtLayerTo").Text = "2";
                field<TextEdit>("txtColumTo").Text = "2";
                field<TextEdit>("txtLabelColum").Text = "2";
                field<TextEdit>("txtLbStartId").Text = "300";
                field<ComboBoxEdit>("comport").SelectedIndex = 2;
                field<BarButtonItem>("bbCreateLocations").PerformClick();
            });

            // A non-numeric shelf end shows the number-check message, and the table still holds
            // the original seven rows.
            create("x");
            Assert.Contains("请检查输入的数字是否正确", Ui.Messages);
            Assert.Equal(7, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation")));

            create("3");
            // Shelves 1–3 × layers 1–2 × columns 1–2 gives 12 locations, stored with port 3 for
            // index 2 of this box.
            Assert.Equal(12, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation where port = 3")));
            // Twelve locations share six label ids, two locations per label, which matches one
            // label layer by two label columns.
            Assert.Equal(6, Convert.ToInt32(Db.Scalar("select count(distinct elabId) from t_wmsLocation where port = 3")));
        }

        [Fact]
        public void SelectedRowsGetALabelIdAndAreDeleted()
        {
            Ui.Run(() =>
            {
                var grid = field<GridControl>("gridControl1");
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                grid.Rows[1].Selected = true;
                field<TextEdit>("txtLabelId").Text = "77";
                field<TextEdit>("txtPosition").Text = "5";
                // Calls the handler directly with a null sender; it writes label 77 to both
                // selected rows.
                Ui.Call(screen, "btnUpdateLable_Click", null, EventArgs.Empty);
            });
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation where elabId = 77")));

            Ui.Run(() =>
            {
                var grid = field<GridControl>("gridControl1");
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // Deletes only the single selected row, so six remain.
                Ui.Call(screen, "btnDel_Click", null, EventArgs.Empty);
            });
            Assert.Contains("成功删除1条记录", Ui.Messages);
            Assert.Equal(6, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation")));
        }

        [Fact]
        public void PrintSendsOneLabelPerQueriedRowToTheLabelQueue()
        {
            // Prints to the queue named wms-labels, whose output is read back as PDF files under
            // $HOME/PDF.
            WmsConstants.PRINTER_NAME_CODE = "wms-labels";
            string output = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(output);
            Func<string[]> pdfs = () => Directory.GetFiles(output, "*.pdf");
            // Counts the existing PDFs first, so only a file made by this print is detected.
            int before = pdfs().Length;

            Ui.Run(() => field<BarButtonItem>("bbPrint").PerformClick());

            // Printing finishes in the background: the loop waits up to 100 × 200 ms (20 s) for a
            // new PDF, then takes the newest one.
            for (int i = 0; i < 100 && pdfs().Length == before; i++)
                System.Threading.Thread.Sleep(200);
            string pdf = pdfs().OrderBy(File.GetLastWriteTime).Last();
            // Gives the writer time to finish the file before it is read.
            System.Threading.Thread.Sleep(500);
            // Counts page objects. The [^s] skips the /Type /Pages tree node, so seven rows give
            // exactly seven pages.
            Assert.Equal(7, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page[^s]").Count);

            // A location id that matches nothing empties the query. Printing then only shows the
            // ask-to-query message, and the PDF count stays at one new file.
            Ui.Run(() => field<TextEdit>("txtLocationId").Text = "nowhere-1");
            query();
            Ui.Run(() => field<BarButtonItem>("bbPrint").PerformClick());
            System.Threading.Thread.Sleep(2000);
            Assert.Contains("请先查询需要打印的数据，然后才能打印。", Ui.Messages);
            Assert.Equal(before + 1, pdfs().Length);
        }

        [Fact]
        public void AnExportedPageImportedAgainUpdatesItsRows()
        {
            // The screen's file dialogs return Ui.FilePath, so both export and import use this
            // workbook.
            Ui.FilePath = Path.Combine(Path.GetTempPath(), "locations-" + Guid.NewGuid().ToString("N") + ".xlsx");
            Ui.Run(() => field<BarButtonItem>("bbiExport").PerformClick());
            // Zeroes every label, so the import alone decides which rows get a label back.
            Db.Scalar("update t_wmsLocation set elabId = 0");
            // a blank label on a stored location keeps its label; a new location may have no port
            IWorkbook book;
            using (var stream = File.OpenRead(Ui.FilePath)) book = new XSSFWorkbook(stream);
            ISheet sheet = book.GetSheetAt(0);
            // Finds a column by its header text in row 0, so the test does not depend on the
            // column order.
            Func<string, int> column = name => sheet.GetRow(0).Cells.First(c => c.StringCellValue == name).ColumnIndex;
            // Row 1 is the first exported location; its label is blanked.
            sheet.GetRow(1).GetCell(column("标签ID")).SetCellValue("");
            // Appends a new location NEW-1 with label 99 and position 1, but no port.
            IRow added = sheet.CreateRow(sheet.LastRowNum + 1);
            added.CreateCell(column("货位")).SetCellValue("NEW-1");
            added.CreateCell(column("标签ID")).SetCellValue("99");
            added.CreateCell(column("坐标")).SetCellValue("1");
            using (var stream = File.Create(Ui.FilePath)) book.Write(stream);
            // the port-1 locations are not on the page that is shown when importing
            Ui.Run(() => field<ComboBoxEdit>("comPortQuery").SelectedIndex = 2);
            query();

            Ui.Run(() => field<BarButtonItem>("bbiImport").PerformClick());
            File.Delete(Ui.FilePath);

            // Seven stored rows plus NEW-1. Only the blanked row stays at label 0, so all six
            // other exported rows took their labels back, including the port-1 rows.
            Assert.Equal(8, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation")));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation where elabId = 0")));
            // NEW-1 had no port in the sheet and is stored with port 0.
            Assert.Equal("99 0", string.Join(" ", Db.Table("select elabId, port from t_wmsLocation where locationId = 'NEW-1'").Rows[0].ItemArray));
        }
    }
}
