using ZalviRo.Data.BaseObject;
using ZalviRo.wms.Data.Model;

namespace ZalviRo.wms.Logical
{
    /// <summary>
    /// The desk/shop mapping: paged query (from lbase), clearing the table and setting slot numbers.
    /// </summary>
    public class lWmsDeskCustomer : lbase
    {
        private WmsDeskCustomer _obj = new WmsDeskCustomer();

        protected override BaseModel getModel()
        {
            return _obj;
        }

        public void trunckData()
        {
            _obj.trunckData();
        }

        /// <summary>
        /// Sets the slot number of a whole desk (startId and endId 0) or of its light ids
        /// startId..endId; returns the rows updated.
        /// </summary>
        public int setupPort(int deskId, int portNo, int startId, int endId)
        {
            return _obj.updatePorts(deskId, portNo, startId, endId);
        }
    }
}
