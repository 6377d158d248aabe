#region Using
using ZalviRo.Data.BaseObject;
using ZalviRo.Data;
using ZalviRo.Utils;
using System.Data.SqlClient;
#endregion

namespace ZalviRo.wms.Data.Model
{
}//------WMS.Data;
