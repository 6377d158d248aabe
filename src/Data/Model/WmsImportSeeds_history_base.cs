/*
 * Holds one seeds-history record as internal fields with public properties and gets its data
 * through a separate mapper object. The constructor chosen decides how the object is filled: from
 * an id, from a DataRow already in memory, or with nothing but a connection handed to the base
 * class. getImp assigns a WmsImportSeeds_history_base_Imp to the inherited model_imp. Most data
 * fields come in pairs with an _O partner, following the pairing that WmsImportSeeds_base_Imp
 * compares to find edited columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;

namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Storage is internal, so classes in the same assembly can read and write fields directly
    /// without the properties.
    /// </summary>
    [Serializable]
    public class WmsImportSeeds_history_base : BaseModel
    {
        //为了解决自段名与传入参数名不符时的解决方法
        public enum fields
        {
            /// <summary>
            /// Members follow the 23 data column names in the same order as the field list; dr,
            /// createtime and lastmodified have no member.
            /// </summary>
            seedsNo,
            barcode,
            custName,
            itemName,
            count,
            countOut,
            unit,
            category1,
            category2,
            category3,
            spec,
            partion,
            custOrder,
            elabId,
            elabAddress,
            deskId,
            port,
            color,
            state,
            picktime,
            description,
            empId,
            operater,

        };

        #region 构造函数

        /// <summary>
        /// Every field keeps its default (empty strings, zero numbers), and nothing is read from
        /// the database.
        /// </summary>
        public WmsImportSeeds_history_base() 
        {
        }

        /// <summary>
        /// _id is set first, and then the inherited parameterless getModel() runs, so the id is the
        /// only input this constructor gives to that load.
        /// </summary>
        public WmsImportSeeds_history_base(int id)
        {
            _id = id;
            getModel();
        }

        /// <summary>
        /// Fills the object from a row already in memory through the inherited getModel(DataRow)
        /// overload.
        /// </summary>
        public WmsImportSeeds_history_base(DataRow dr)
        {
            getModel(dr);
        }

        /// <summary>
        /// Passes the connection to the BaseModel constructor and loads nothing.
        /// </summary>
        public WmsImportSeeds_history_base(SqlConnection _Conn)
            :base (_Conn)
        { }

        #endregion

        #region 重载
        /// <summary>
        /// The mapper is WmsImportSeeds_history_base_Imp, a different class from the
        /// WmsImportSeeds_base_Imp used by the non-history model.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsImportSeeds_history_base_Imp();
        }
        #endregion

        #region 字段
		/// <summary>
		/// String fields start as string.Empty rather than null, and each working field is paired
		/// with an _O field of the same type.
		/// </summary>
		internal string _seedsNo=string.Empty;
		internal string _OseedsNo=string.Empty;
		internal string _barcode=string.Empty;
		internal string _Obarcode=string.Empty;
		internal string _custName=string.Empty;
		internal string _OcustName=string.Empty;
		internal string _itemName=string.Empty;
		internal string _OitemName=string.Empty;
		internal decimal _count;
		internal decimal _Ocount;
		internal decimal _countOut;
		internal decimal _OcountOut;
		internal string _unit=string.Empty;
		internal string _Ounit=string.Empty;
		internal string _category1=string.Empty;
		internal string _Ocategory1=string.Empty;
		internal string _category2=string.Empty;
		internal string _Ocategory2=string.Empty;
		internal string _category3=string.Empty;
		internal string _Ocategory3=string.Empty;
		internal string _spec=string.Empty;
		internal string _Ospec=string.Empty;
		internal int _partion;
		internal int _Opartion;
		internal int _custOrder;
		internal int _OcustOrder;
		internal int _elabId;
		internal int _OelabId;
		internal int _elabAddress;
		internal int _OelabAddress;
		internal int _deskId;
		internal int _OdeskId;
		internal int _port;
		internal int _Oport;
		internal int _color;
		internal int _Ocolor;
		internal int _state;
		internal int _Ostate;
		internal string _picktime=string.Empty;
		internal string _Opicktime=string.Empty;
		internal string _description=string.Empty;
		internal string _Odescription=string.Empty;
		internal int _empId;
		internal int _OempId;
		internal int _Ooperater;
		internal string _createtime=string.Empty;
		internal string _Ocreatetime=string.Empty;
		#endregion

        #region 属性
        public string seedsNo
        {
            get { return _seedsNo; }
            set { _seedsNo = value; }
        }
        public string barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }
        public string custName
        {
            get { return _custName; }
            set { _custName = value; }
        }
        public string itemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
        public decimal count
        {
            get { return _count; }
            set { _count = value; }
        }
        public decimal countOut
        {
            get { return _countOut; }
            set { _countOut = value; }
        }
        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public string category1
        {
            get { return _category1; }
            set { _category1 = value; }
        }
        public string category2
        {
            get { return _category2; }
            set { _category2 = value; }
        }
        public string category3
        {
            get { return _category3; }
            set { _category3 = value; }
        }
        public string spec
        {
            get { return _spec; }
            set { _spec = value; }
        }
        public int partion
        {
            get { return _partion; }
            set { _partion = value; }
        }
        public int custOrder
        {
            get { return _custOrder; }
            set { _custOrder = value; }
        }
        public int elabId
        {
            get { return _elabId; }
            set { _elabId = value; }
        }
        public int elabAddress
        {
            get { return _elabAddress; }
            set { _elabAddress = value; }
        }
        public int deskId
        {
            get { return _deskId; }
            set { _deskId = value; }
        }
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        public int color
        {
            get { return _color; }
            set { _color = value; }
        }
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        public string picktime
        {
            get { return _picktime; }
            set { _picktime = value; }
        }
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        public int empId
        {
            get { return _empId; }
            set { _empId = value; }
        }
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// Getter only: the value comes from the inherited _dr and cannot be set through this
        /// class.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// Read-only like dr, backed by the inherited _lastmodified.
        /// </summary>
        public string lastmodified
        {
            get { return _lastmodified; }
        }
        #endregion
    }
}
