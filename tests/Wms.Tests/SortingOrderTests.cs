/*
 * Calls lWmsImportSeeds directly against the database to check how imported sorting lines are
 * loaded at a zone, deleted, counted, spread over lines and queried page by page. The constructor
 * only clears the seed tables and the shop mappings. Each test maps its own shops and imports its
 * own lines, and no screen is opened.
 */
using System;
using System.Data;
using Xunit;
using ZalviRo.wms.Data.Model;
using ZalviRo.wms.Logical;

namespace Wms.Tests
{
    [Collection("db")]
    public class SortingOrderTests
    {
        public SortingOrderTests()
        {
            Db.Clear("t_wmsImportSeeds", "t_wmsImportSeeds_tmp", "t_wmsImportSeeds_history", "t_wmsDeskCustomer");
        }

        [Fact]
        public void ImportedOrderLoadsAtZoneWithDeskAndSlotFromMapping()
        {
            Db.MapShop(2, "shopA", 5, 31, 3);
            Db.MapShop(4, "shopA", 6, 41, 9);
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B2", "shopA", 6);
            Db.ImportLine("S2", "B1", "shopA", 1);

            // A positive result means S1 was loaded; S2 is left untouched.
            Assert.True(new lWmsImportSeeds().loadNewSeeds(5, "S1") > 0);

            // Only the zone-5 mapping applies, so both S1 lines get state 1, desk 2, port 3 and
            // zone 5; the zone-6 mapping to desk 4 is ignored.
            DataTable tmp = Db.Table("select state, deskId, port, partion from t_wmsImportSeeds_tmp where seedsNo = @p0", "S1");
            Assert.Equal(2, tmp.Rows.Count);
            foreach (DataRow r in tmp.Rows)
            {
                Assert.Equal(1, Convert.ToInt32(r["state"]));
                Assert.Equal(2, Convert.ToInt32(r["deskId"]));
                Assert.Equal(3, Convert.ToInt32(r["port"]));
                Assert.Equal(5, Convert.ToInt32(r["partion"]));
            }
            // Only the S2 line stays in the imported table.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsImportSeeds")));
        }

        [Fact]
        public void DeleteOrderRefusesOnceLightingStarted()
        {
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B2", "shopA", 6);
            var seeds = new lWmsImportSeeds();

            // deleteOrder returns 0 for an unknown order, the number of lines deleted otherwise (2
            // here), and -1 once lighting has started.
            Assert.Equal(0, seeds.deleteOrder("unknown"));
            Assert.Equal(2, seeds.deleteOrder("S1"));
            // The deleted lines are gone from v_seeds as well.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from v_seeds")));

            Db.MapShop(2, "shopA", 5, 31, 3);
            Db.ImportLine("S3", "B1", "shopA", 4);
            seeds.loadNewSeeds(5, "S3");
            // State 2 marks the loaded line lit, so deleting S3 returns -1 and the line stays.
            Db.Scalar("update t_wmsImportSeeds_tmp set state = 2");
            Assert.Equal(-1, seeds.deleteOrder("S3"));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsImportSeeds_tmp")));
        }

        [Fact]
        public void UpdateCountWritesTheTableTheStateNames()
        {
            Db.MapShop(2, "shopA", 5, 31, 3);
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S2", "B1", "shopA", 4);
            new lWmsImportSeeds().loadNewSeeds(5, "S2");
            int imported = Convert.ToInt32(Db.Scalar("select id from t_wmsImportSeeds"));
            int loaded = Convert.ToInt32(Db.Scalar("select id from t_wmsImportSeeds_tmp"));
            var seeds = new lWmsImportSeeds();

            // The third argument picks the table: 0 writes countOut 7 and the description to the
            // imported line, and 1 writes countOut 8 to the loaded line.
            Assert.Equal(1, seeds.updateCount(7, imported, 0, " fixed"));
            Assert.Equal(1, seeds.updateCount(8, loaded, 1, ""));
            // With table code 3 no row is updated and 0 is returned.
            Assert.Equal(0, seeds.updateCount(9, loaded, 3, ""));

            Assert.Equal(7m, Convert.ToDecimal(Db.Scalar("select countOut from t_wmsImportSeeds")));
            Assert.Equal(" fixed", Db.Scalar("select description from t_wmsImportSeeds"));
            Assert.Equal(8m, Convert.ToDecimal(Db.Scalar("select countOut from t_wmsImportSeeds_tmp")));
        }

        [Fact]
        public void SumCountAndSpreadOfAChangedTotal()
        {
            Db.MapShop(2, "shopA", 5, 31, 1);
            Db.MapShop(2, "shopB", 5, 32, 2);
            Db.ImportLine("S1", "B1", "shopA", 5);
            Db.ImportLine("S1", "B1", "shopB", 5);
            var seeds = new lWmsImportSeeds();
            seeds.loadNewSeeds(5, "S1");

            // Here 10 is the current total of the two lines of 5 and 12 the new one; both loaded
            // lines are updated, so the result is 2.
            Assert.Equal(2, seeds.updateCountSeeds(10, 12, "S1", "B1"));

            DataRow sum = seeds.getSumCount("S1", "B1").Rows[0];
            // Column 0 holds the shipped total 12, column 1 the planned total 10, and column 2 the
            // goods name.
            Assert.Equal(12m, Convert.ToDecimal(sum[0]));
            Assert.Equal(10m, Convert.ToDecimal(sum[1]));
            Assert.Equal("item B1", sum[2]);
        }

        [Fact]
        public void QueryTakesTheScreensConditionsAndPages()
        {
            for (int i = 0; i < 3; i++)
                Db.ImportLine("S1", "B" + i, "shopA", 1);
            Db.ImportLine("S2", "B9", "shopB", 1);

            // Each condition is a column and operator, '#', then a value, ending with ';'. The
            // call asks for page 1 with a page size of 2.
            DataSet ds = new lWmsImportSeeds().Query("seedsNo =#'S1';custName like#'%shop%';", 1, 2);

            Assert.Equal(2, ds.Tables[0].Rows.Count);
            // The second table holds the full match count, 3, while the first holds only the
            // page's two rows. The S2 line fails the seedsNo condition.
            Assert.Equal(3, Convert.ToInt32(ds.Tables[1].Rows[0][0]));
            Assert.Equal("初始导入", ds.Tables[0].Rows[0]["statedesc"]);
        }
    }
}
