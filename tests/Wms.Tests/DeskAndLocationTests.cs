/*
 * Checks the desk-to-shop mapping and location logic against the database. Each test starts from
 * empty t_wmsDeskCustomer and t_wmsLocation tables and seeds rows through Db or the model classes.
 * It then calls the model or logic class and reads the effect back with plain SQL.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;
using ZalviRo.wms.Logical;

namespace Wms.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one at a time, so these tests and the screen tests never
    /// touch the shared tables at once.
    /// </summary>
    [Collection("db")]
    public class DeskAndLocationTests
    {
        public DeskAndLocationTests()
        {
            // xUnit builds a new instance for every test, so both tables are emptied before each
            // one.
            Db.Clear("t_wmsDeskCustomer", "t_wmsLocation");
        }

        [Fact]
        public void DeskMappingAddUpdateDeleteAndQuery()
        {
            var shop = new WmsDeskCustomer { deskId = 1, custName = "shopA", custid = 11, partion = 2, portNo = 1 };
            Assert.True(shop.Add() > 0);
            Db.MapShop(1, "shopB", 2, 12, 1);

            var loaded = new WmsDeskCustomer(shop.ID);
            Assert.Equal("shopA", loaded.custName);
            loaded.mem = "corner";
            Assert.Equal(1, loaded.Update());
            Assert.Equal("corner", Db.Scalar("select mem from t_wmsDeskCustomer where custName = 'shopA'"));

            // The filter matches only shopB; table 0 holds the page of rows, and table 1 holds the
            // total count.
            DataSet ds = new lWmsDeskCustomer().Query("custName like#'%B%';", 1, 100);
            Assert.Equal("shopB", ds.Tables[0].Rows.Cast<DataRow>().Single()["custName"]);
            Assert.Equal(1, Convert.ToInt32(ds.Tables[1].Rows[0][0]));

            Assert.Equal(1, loaded.Delete());
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsDeskCustomer")));
        }

        [Fact]
        public void SetupPortForAWholeDeskOrALightIdRangeAndTruncate()
        {
            for (int id = 1; id <= 4; id++)
                Db.MapShop(1, "shop" + id, 2, id, 0);
            Db.MapShop(2, "other", 2, 1, 0);
            var desks = new lWmsDeskCustomer();

            // The first call sets every row of desk 1 (4 rows) to slot 7. The second sets only
            // light IDs 2 to 3 to slot 8. Ordered by desk and light ID this gives 7,8,8,7 for desk
            // 1, and desk 2 keeps 0.
            Assert.Equal(4, desks.setupPort(1, 7, 0, 0));
            Assert.Equal(2, desks.setupPort(1, 8, 2, 3));
            Assert.Equal("7,8,8,7,0", string.Join(",", Db.Table("select portNo from t_wmsDeskCustomer order by deskId, custid").Rows.Cast<DataRow>().Select(r => r[0].ToString())));

            desks.trunckData();
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsDeskCustomer")));
        }

        [Fact]
        public void LocationsAreCreatedQueriedRelabelledAndDeleted()
        {
            var locations = new lWmslocation();
            // The ranges span 1 channel × 2 shelves × 2 layers × 3 columns, which makes 12
            // locations.
            locations.addLocations(new LocStructs { channel1 = 1, channel2 = 1, shelf1 = 1, shelf2 = 2, layer1 = 1, layer2 = 2, col1 = 1, col2 = 3, port = 2, elelayer = 1, elecol = 3, eleid1 = 100 });

            // Six of the twelve locations are on shelf 2; page 1 with page size 4 returns 4 of
            // them, while the count in table 1 stays 6.
            DataSet ds = locations.Query(null, "port =#'2';shelf =#'2';", 1, 4);
            Assert.Equal(4, ds.Tables[0].Rows.Count);
            Assert.Equal(6, Convert.ToInt32(ds.Tables[1].Rows[0][0]));

            var loc = new Wmslocation("01020203");
            // The test expects the label ID to be counted on from eleid1 100, giving 103 here.
            Assert.Equal(103, loc.elabId);
            Assert.Equal(3, loc.elabAddress);
            Assert.Equal(Util.getCode128("01020203"), loc.locationId128);

            int[] ids = ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray();
            Assert.True(locations.updateLocationLabelId(ids, new LocStructs { elabId = 500 }));
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation where elabId = 500")));

            Assert.Equal(4, locations.deleteLocations(ids));
            // Deleting the 4 listed IDs leaves 12 − 4 = 8 locations.
            Assert.Equal(8, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation")));
        }
    }
}
