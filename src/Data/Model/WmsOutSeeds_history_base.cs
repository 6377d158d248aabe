/*
 * Holds one record of the T_WMSOUTSEEDS_HISTORY table as settable properties over internal fields,
 * which WmsOutSeeds_history_base_Imp fills from data rows and reads when binding SQL parameters.
 * getImp hands the inherited machinery that _Imp class, so loads and saves issued through this
 * object use its statements. The constructors differ only in what they pass on: nothing, an id
 * followed by getModel, a row, or a connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// WmsOutSeeds_history_base  分播与拣播表模型类
    /// </summary>
    [Serializable]
    public class WmsOutSeeds_history_base : BaseModel
    {
        public WmsOutSeeds_history_base(): base()
        { 
        }
        /// <summary>
        /// Assigns _id first and only then calls the inherited getModel, so the key is already set
        /// when the load starts.
        /// </summary>
        public WmsOutSeeds_history_base(int id)
        {
            _id = id;
            getModel();  
        }
		/// <summary>
        /// 将数据行转换成对象
		/// </summary>
		/// <param name="dr"></param>
        public WmsOutSeeds_history_base(DataRow dr)
        {
            // Hands the row to the inherited getModel overload; in the companion mapper, columns
            // the row lacks or holds as DBNull leave their fields at the defaults below.
            getModel(dr);
		}
		/// <summary>
        /// 数据库连接字符串转换成对象
		/// </summary>
		/// <param name="_Conn"></param>
        public WmsOutSeeds_history_base(SqlConnection _Conn) : base(_Conn)
        {
        }
        /// <summary>
        /// 初始化模型实现类
        /// </summary>
        protected override void getImp()
        {
            // All SQL text lives in WmsOutSeeds_history_base_Imp; a new instance is created on
            // every call.
            model_imp = new WmsOutSeeds_history_base_Imp();
        }
		#region 属性
       
        //播分编号
		internal int _deskId;
        /// <summary>
        /// Backing fields are internal so the _Imp class in the same assembly can read and write
        /// them directly; the properties add no checks or ranges.
        /// </summary>
        public int deskId
        {
            get { return _deskId; }
			set{ _deskId=value; }
        }
        //输出口
		internal string _seedsNo =string.Empty;
        /// <summary>
        /// String fields start as string.Empty, so a column that was never loaded or held DBNull
        /// reads as "" rather than null.
        /// </summary>
        public string seedsNo
        {
            get { return _seedsNo; }
			set{ _seedsNo=value; }
        }
        //客户订单号
		internal string _custOrder =string.Empty;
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
        /// Kept as decimal so fractional quantities survive both the row mapping and the decimal
        /// SQL parameter.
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
		/// <summary>
		/// Read from the row as an int and written back unchanged; nothing here limits its range.
		/// </summary>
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
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }
        /// <summary>
        /// Read-only; in these files _dr is set only by the row mapper from the DR column, which
        /// the list and count queries require to be 1.
        /// </summary>
        public bool dr
        {
            get { return _dr; }
        }
		/// <summary>
		/// Text of the row's create time as the mapper formatted it; INSERT and UPDATE never send
		/// it.
		/// </summary>
		internal string _createtime =string.Empty;
        public string createtime
        {
            get { return _createtime; }
			set{ _createtime=value; }
        }
        //last modified time
        public string lastmodified
        {
            // Read-only; UPDATE sets LASTMODIFIED from the server clock, so this shows the value
            // as of the last load, not of the last save.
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
			/// Lists the same 14 columns that INSERT and UPDATE write, leaving out id, dr,
			/// createtime and lastmodified.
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
