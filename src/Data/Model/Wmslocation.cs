/*
 * Location entity with constructors for a connection, an id, a data row or a location code, and
 * custom operations for freeing, listing, updating and deleting locations. Bulk methods take the
 * target ids as one string in slot 0 and pass extra values in slots 1 and 2. They report success
 * when CustOper returns a value above zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalviRo.Utils;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// 功能说明： 实体数据对应类。
    /// 生成时间：2017/8/12 11:39:11.
    /// </summary>
    [Serializable]
    public class Wmslocation : WmsLocation_base
    {
        public Wmslocation()
        {
        }
        public Wmslocation(System.Data.SqlClient.SqlConnection _Conn)
            : base(_Conn)
        {
        }
        public Wmslocation(int id)
            : base(id)
        {
        }
        public Wmslocation(System.Data.DataRow dr)
            : base(dr)
        {
        }

        /// <summary>
        /// Stores the code in slot 0 and loads the model through getModel(10).
        /// </summary>
        public Wmslocation(string locationId)
        {
            cmdParameters[0] = locationId;
            getModel(10);
        }
        /// <summary>
        /// Inserts first, then sets locationId128 from Util.getCode128 of locationId (null is
        /// passed as an empty string) and saves again, so every add writes the row twice.
        /// </summary>
        public int Add()
        {
            base.Add();
            locationId128 = Util.getCode128(locationId ?? "");
            Update();
            return ID;
        }

        protected override void getImp()
        {
            model_imp = new Wmslocation_Imp();
        }

        public int freeLocations()
        {
            return CustOper(400);
        }

        public DataTable getLocations(string locId)
        {
            cmdParameters[0] = locId;
            // The locId argument is passed unchanged in slot 0 to query 500.
            return CustQuery(500).Tables[0];
        }

        public bool updateLocationStatus(string IDS, int status, int operId)
        {
            // IDS goes whole into one parameter; the result is true when operation 620 returns
            // more than zero.
            cmdParameters[0] = IDS;
            cmdParameters[1] = status;
            cmdParameters[2] = operId;
            return CustOper(620)>0;
        }

        public bool updateLocationLabelId(string IDs, LocStructs locs, int operId)
        {
            // Only elabId is taken from locs; slot 2 carries the operator.
            cmdParameters[0] = IDs;
            cmdParameters[1] = locs.elabId;
            cmdParameters[2] = operId;
            return CustOper(640) > 0;
        }

        public int deleteLocations(string IDs)
        {
            cmdParameters[0] = IDs;
            return CustOper(650);
        }

        public DataTable getLocationsUsedPercent()
        {
            return CustQuery(670).Tables[0];
        }

        internal bool updateLocationOwnerCode(string IDs, LocStructs locs, int operId)
        {
            // Only ownerCode is taken from locs, with the same slot layout as
            // updateLocationLabelId.
            cmdParameters[0] = IDs;
            cmdParameters[1] = locs.ownerCode;
            cmdParameters[2] = operId;
            return CustOper(680) > 0;
        }
    }
}
