/*
 * Holds one record of the sorting table as a BaseModel, with each column kept as an internal field
 * beside its public property. Reads and writes go through WmsOutSeeds_base_Imp, which getImp
 * creates the first time BaseModel needs it. The id constructor loads the record at once through
 * BaseModel.getModel, the DataRow constructor maps a row already fetched, and the SqlConnection
 * constructor keeps the connection for BaseModel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsOutSeeds_base      分播表模型类
    /// </summary>
    [Serializable]
    public class WmsOutSeeds_base : BaseModel
    {
        /// <summary>
        /// Leaves every field at its default: strings empty, numbers 0 and no key.
        /// </summary>
        public WmsOutSeeds_base(): base()
        { 
        }
        /// <summary>
        /// Sets the key first, because getModel fetches by this object and maps the first returned
        /// row onto the fields.
        /// </summary>
        public WmsOutSeeds_base(int id)
        {
            _id = id;
            getModel();  
        }
		/// <summary>
        /// 将数据行转换成对象
		/// </summary>
		/// <param name="dr"></param>
        public WmsOutSeeds_base(DataRow dr)
        {
            // Maps dr through the Imp's MapRow without running the GetModel operation.
            getModel(dr);
		}
		/// <summary>
        /// 数据库连接字符串转换成对象
		/// </summary>
		/// <param name="_Conn"></param>
        public WmsOutSeeds_base(SqlConnection _Conn) : base(_Conn)
        {
        }
        /// <summary>
        /// 初始化模型实现类
        /// </summary>
        protected override void getImp()
        {
            // Links this model to its implementation class, which targets t_wmsOutSeeds.
            model_imp = new WmsOutSeeds_base_Imp();
        }
		#region 属性
       
        //播分编号
		internal int _deskId;
        public int deskId
        {
            get { return _deskId; }
			set{ _deskId=value; }
        }
        //输出口
		internal string _seedsNo =string.Empty;
        public string seedsNo
        {
            get { return _seedsNo; }
			set{ _seedsNo=value; }
        }
        //客户订单号
		internal string _custOrder =string.Empty;
        /// <summary>
        /// custOrder is text here, while WmsImportSeeds_tmp_base keeps custOrder as an int, so
        /// copying between the two models needs a conversion.
        /// </summary>
        public string custOrder
        {
            get { return _custOrder; }
			set{ _custOrder=value; }
        }
        //物料条码
		internal string _barcode =string.Empty;
        public string barcode
        {
            get { return _barcode; }
			set{ _barcode=value; }
        }
        //波次单号
		internal int _elabId;
        public int elabId
        {
            get { return _elabId; }
			set{ _elabId=value; }
        }
        //输出口编号
		internal int _port;
        public int port
        {
            get { return _port; }
			set{ _port=value; }
        }
        //物料颜色
		internal int _color;
        public int color
        {
            get { return _color; }
			set{ _color=value; }
        }
        //物料名称
		internal string _itemName =string.Empty;
        public string itemName
        {
            get { return _itemName; }
			set{ _itemName=value; }
        }
        //数量
		internal decimal _count;
        /// <summary>
        /// count is decimal, as in the import model, so a count copied across keeps any fractional
        /// part.
        /// </summary>
        public decimal count
        {
            get { return _count; }
			set{ _count=value; }
        }
        //件箱类型
		internal string _unit =string.Empty;
        public string unit
        {
            get { return _unit; }
			set{ _unit=value; }
        }
        //电子标签存贮的地址
		internal int _elabAddress;
        public int elabAddress
        {
            get { return _elabAddress; }
			set{ _elabAddress=value; }
        }
		internal int _state;
        public int state
        {
            get { return _state; }
			set{ _state=value; }
        }
        //明细
		internal string _description =string.Empty;
        public string description
        {
            get { return _description; }
			set{ _description=value; }
        }
        /// <summary>
        /// operater has no field of its own; it reads and writes BaseModel's _operater.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// dr and lastmodified have getters only. Their values come from BaseModel's protected
        /// internal fields.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
		internal string _createtime =string.Empty;
        public string createtime
        {
            get { return _createtime; }
			set{ _createtime=value; }
        }
        //last modified time
        public string lastmodified
        {
            get { return _lastmodified; }
        }
		#endregion
        #region fields enum
        /// <summary>
        /// 所有model类中的属性字段名称集合
        /// </summary>
        public enum fields
        {
			/// <summary>
			/// Lists 14 names in the order the properties are declared, so deskId is 0 and operater
			/// is 13. createtime, dr and lastmodified are left out.
			/// </summary>
			deskId,
			seedsNo,
			custOrder,
			barcode,
			elabId,
			port,
			color,
			itemName,
			count,
			unit,
			elabAddress,
			state,
			description,
			operater,
        }
        #endregion
    }
}
