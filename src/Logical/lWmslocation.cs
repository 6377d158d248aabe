using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.wms.Logical
{
    /// <summary>
    /// Storage locations: paged query, creating a grid of locations, setting label ids and deleting.
    /// </summary>
    public class lWmslocation : lbase
    {
        private Wmslocation _obj = new Wmslocation();

        protected override BaseModel getModel()
        {
            return _obj;
        }

        public DataSet Query(object sender, string querystr, int rownumStart, int rownumEnd)
        {
            return Query(querystr, rownumStart, rownumEnd);
        }

        /// <summary>
        /// Creates a location for each channel, shelf, layer and column in the ranges of locs, on
        /// locs.port. Each shelf's locations are covered by labels of elelayer layers by elecol
        /// columns, numbered on from eleid1; the address is the location's place on its label.
        /// </summary>
        public void addLocations(LocStructs locs)
        {
            int labelId = locs.eleid1;
            int cols = locs.col2 - locs.col1 + 1;
            int labelsPerRow = (cols + locs.elecol - 1) / locs.elecol;
            int labelRows = (locs.layer2 - locs.layer1 + locs.elelayer) / locs.elelayer;
            for (int channel = locs.channel1; channel <= locs.channel2; channel++)
            {
                for (int shelf = locs.shelf1; shelf <= locs.shelf2; shelf++)
                {
                    for (int layer = locs.layer1; layer <= locs.layer2; layer++)
                    {
                        for (int col = locs.col1; col <= locs.col2; col++)
                        {
                            int l = layer - locs.layer1, c = col - locs.col1;
                            Wmslocation loc = new Wmslocation();
                            loc.locationId = String.Format("{0:D2}{1:D2}{2:D2}{3:D2}", channel, shelf, layer, col);
                            loc.warehouse = locs.warehouse;
                            loc.channel = channel;
                            loc.shelf = shelf;
                            loc.layer = layer;
                            loc.col = col;
                            loc.port = locs.port;
                            loc.whVolType = locs.whVoltype;
                            loc.volType = locs.volType;
                            loc.operater = locs.operater;
                            loc.elabId = labelId + l / locs.elelayer * labelsPerRow + c / locs.elecol;
                            loc.elabAddress = l % locs.elelayer * locs.elecol + c % locs.elecol + 1;
                            loc.Add();
                        }
                    }
                    labelId += labelRows * labelsPerRow;
                }
            }
        }

        public bool updateLocationLabelId(int[] ids, LocStructs locs)
        {
            return _obj.updateLocationLabelId(idList(ids), locs, locs.operater);
        }

        public int deleteLocations(int[] ids)
        {
            return _obj.deleteLocations(idList(ids));
        }

        /// <summary>The ids as the SQL list "(1,2,3)" that Wmslocation's updates take.</summary>
        private static string idList(int[] ids)
        {
            return "(" + String.Join(",", ids) + ")";
        }
    }
}
