/*
 * Checks the data operations behind the light service directly, with no port opened. The
 * constructor clears the inbound and outbound seed tables and maps shopA and shopB to desk 2
 * (labels 31 and 32, ports 3 and 4) and shopC to desk 6. It then imports three S1/B1 lines and
 * loads them at zone 5, so each test starts with three waiting rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalviRo.wms.Data.Model;
using ZalviRo.wms.Logical;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    /// <summary>The data paths behind the light service's operations.</summary>
    [Collection("db")]
    public class LightDataTests
    {
        public LightDataTests()
        {
            Db.Clear("t_wmsImportSeeds", "t_wmsImportSeeds_tmp", "t_wmsImportSeeds_history", "t_wmsDeskCustomer", "t_wmsOutSeeds", "t_wmsOutSeeds_tmp", "t_wmsOutSeeds_history");
            Db.MapShop(2, "shopA", 5, 31, 3);
            Db.MapShop(2, "shopB", 5, 32, 4);
            Db.MapShop(6, "shopC", 5, 61, 3);
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B1", "shopB", 6);
            Db.ImportLine("S1", "B1", "shopC", 1);
            new lWmsImportSeeds().loadNewSeeds(5, "S1");
        }

        [Fact]
        public void SeedLabelsOfADeskAreFoundAndMarkedLit()
        {
            // Returns one label per desk-2 row of S1/B1 and marks those rows state 2 with operator
            // 8. The shopC row on desk 6 is left out.
            List<ELabel> labels = new WmsImportSeeds().getSeedLabels(2, "S1", "B1", 8, false);

            // Sorting the strings makes the comparison independent of the order the rows come back
            // in.
            Assert.Equal(new[] { "31 3 4", "32 4 6" }, labels.Select(l => l.labelId + " " + l.port + " " + l.count).OrderBy(s => s));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsImportSeeds_tmp where state = 2 and operater = 8")));
            // An unknown barcode gives an empty list rather than null.
            Assert.Empty(new WmsImportSeeds().getSeedLabels(2, "S1", "nothing", 8, false));

            // getLight gives one of desk 2's lights for B1. Which one is not fixed, so either is
            // accepted.
            ELight light = new lWmsImportSeeds().getLight(2, "B1");
            Assert.Contains(light.lightId + " " + light.port, new[] { "31 3", "32 4" });
        }

        [Fact]
        public void DeskSeedsGiveOneLabelPerDesk()
        {
            // Desk 2 sums 4 + 6 = 10 and desk 6 has 1, giving one label each.
            List<ELabel> labels = new WmsImportSeeds().startNewDeskSeed("S1", "B1", 8, 5, false);

            Assert.Equal(new[] { "2 10", "6 1" }, labels.Select(l => l.labelId + " " + l.count).OrderBy(s => s));
            // The operator 8 is written as text into category2 on all three rows.
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsImportSeeds_tmp where category2 = '8'")));
            Assert.Empty(new WmsImportSeeds().startNewDeskSeed("S1", "nothing", 8, 5, false));
        }

        [Fact]
        public void UploadedSeedsAreStoredAndStartedInOneTransaction()
        {
            var service = new ServiceLight();
            var items = new List<SeedsItem>
            {
                new SeedsItem { deskId = 2, seedsNo = "W1", barcode = "B1", custOrder = "001", count = 3, itemName = "x" },
                new SeedsItem { deskId = 2, seedsNo = "W1", barcode = "B2", custOrder = "002", count = 2, itemName = "y" },
            };

            // uploadSeeds stores both W1 items in t_wmsOutSeeds.
            Assert.Equal("服务完成", service.uploadSeeds(items));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsOutSeeds")));

            // startSeeds moves the order's rows from t_wmsOutSeeds into t_wmsOutSeeds_tmp and
            // leaves none behind.
            Assert.Equal("成功开始新播种", service.startSeeds(2, "W1"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsOutSeeds")));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsOutSeeds_tmp where seedsNo = 'W1'")));

            // lightSeeds sets state 2 on every W1 row of the working table.
            new WmsOutSeeds().lightSeeds("W1", ZalviRo.Utils.enumSeedsState.已亮灯);
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsOutSeeds_tmp where seedsNo = 'W1' and state = 2")));
        }
    }
}
