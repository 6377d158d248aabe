/*
 * Holds one record of the WmsImportSeeds_tmp model as a BaseModel. Each column is an internal
 * field with a public property. Database work goes through the WmsImportSeeds_tmp_base_Imp that
 * getImp supplies. The id constructor sets the key and loads the record at once through
 * BaseModel.getModel. The DataRow constructor maps a row that was already fetched, and the
 * SqlConnection constructor only hands the connection to BaseModel. Text columns start as empty
 * strings and numbers as 0, so a new object starts with no null strings.
 */
#region Using
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Data;
using ZalviRo.Utils;
using System.Data.SqlClient;
#endregion

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsImportSeeds_tmp
	/// </summary>
	[System.Serializable]
	public class WmsImportSeeds_tmp_base: BaseModel
	{
		/// <summary>
		/// Each column has a plain field and an O-prefixed field of the same type. The properties
		/// below read and write only the plain field.
		/// </summary>
		internal string _seedsNo = String.Empty;
		internal string _OseedsNo = String.Empty;
		internal string _barcode = String.Empty;
		internal string _Obarcode = String.Empty;
		internal string _custName = String.Empty;
		internal string _OcustName = String.Empty;
		internal string _itemName = String.Empty;
		internal string _OitemName = String.Empty;
		/// <summary>
		/// count and countOut are decimal rather than int, so quantities keep any fractional
		/// digits; both start at 0.
		/// </summary>
		internal decimal _count;
		internal decimal _Ocount;
		internal decimal _countOut;
		internal decimal _OcountOut;
		internal string _unit = String.Empty;
		internal string _Ounit = String.Empty;
		internal string _category1 = String.Empty;
		internal string _Ocategory1 = String.Empty;
		internal string _category2 = String.Empty;
		internal string _Ocategory2 = String.Empty;
		internal string _category3 = String.Empty;
		internal string _Ocategory3 = String.Empty;
		internal string _spec = String.Empty;
		internal string _Ospec = String.Empty;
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
		/// <summary>
		/// picktime and createtime are kept as text, not as DateTime, and start as an empty string.
		/// </summary>
		internal string _picktime = String.Empty;
		internal string _Opicktime = String.Empty;
		internal string _description = String.Empty;
		internal string _Odescription = String.Empty;
		internal int _empId;
		internal int _OempId;
		/// <summary>
		/// No _operater field is declared here, because the operater property uses BaseModel's
		/// protected internal _operater.
		/// </summary>
		internal int _Ooperater;
		internal string _createtime = String.Empty;
		internal string _Ocreatetime = String.Empty;
		/// <summary>
		/// Lists 23 column names in declaration order, so seedsNo is 0 and operater is 22.
		/// createtime, dr and lastmodified are not in it.
		/// </summary>
		public enum fields
		{  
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
			operater
		};  
		/// <summary>
		/// 无参数构造函数
		/// </summary>
		public WmsImportSeeds_tmp_base()
		{
		}
		
		/// <summary>
		/// 有参数构造函数,从数据库中获取指定表对象
		/// </summary>
		/// <param name="id">objID</param>
		public WmsImportSeeds_tmp_base(int id)
		{
			// The key must be set before getModel, because getModel runs BaseModel's GetModel
			// operation for this object and maps the first returned row onto the fields.
			_id = id;
			getModel();
		}
		/// <summary>
		/// 通过一个记录行生成对象
		/// </summary>
		/// <param name="dr">DataRow</param>
		public WmsImportSeeds_tmp_base(DataRow dr)
		{
			// Maps dr onto the fields through the Imp's MapRow without running the GetModel
			// operation, so no key has to be set first.
			getModel(dr);
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_Conn">数据连接对象(SqlConnection)</param>
		public WmsImportSeeds_tmp_base(SqlConnection _Conn):base(_Conn)
		{
		}

		/// <summary>
		/// BaseModel calls this the first time an operation needs the Imp, so each object creates
		/// its model_imp once, on first use.
		/// </summary>
		protected override void getImp()
		{
			model_imp = new WmsImportSeeds_tmp_base_Imp();
		}

		#region 表对象属性
		
		public string seedsNo
		{
			get{ return _seedsNo;}
			set{ _seedsNo = value;}
		}
		
		public string barcode
		{
			get{ return _barcode;}
			set{ _barcode = value;}
		}
		
		public string custName
		{
			get{ return _custName;}
			set{ _custName = value;}
		}
		
		public string itemName
		{
			get{ return _itemName;}
			set{ _itemName = value;}
		}
		
		public decimal count
		{
			get{ return _count;}
			set{ _count = value;}
		}
		
		public decimal countOut
		{
			get{ return _countOut;}
			set{ _countOut = value;}
		}
		
		public string unit
		{
			get{ return _unit;}
			set{ _unit = value;}
		}
		
		public string category1
		{
			get{ return _category1;}
			set{ _category1 = value;}
		}
		
		public string category2
		{
			get{ return _category2;}
			set{ _category2 = value;}
		}
		
		public string category3
		{
			get{ return _category3;}
			set{ _category3 = value;}
		}
		
		public string spec
		{
			get{ return _spec;}
			set{ _spec = value;}
		}
		
		public int partion
		{
			get{ return _partion;}
			set{ _partion = value;}
		}
		
		public int custOrder
		{
			get{ return _custOrder;}
			set{ _custOrder = value;}
		}
		
		public int elabId
		{
			get{ return _elabId;}
			set{ _elabId = value;}
		}
		
		public int elabAddress
		{
			get{ return _elabAddress;}
			set{ _elabAddress = value;}
		}
		
		public int deskId
		{
			get{ return _deskId;}
			set{ _deskId = value;}
		}
		
		public int port
		{
			get{ return _port;}
			set{ _port = value;}
		}
		
		public int color
		{
			get{ return _color;}
			set{ _color = value;}
		}
		
		public int state
		{
			get{ return _state;}
			set{ _state = value;}
		}
		
		public string picktime
		{
			get{ return _picktime;}
			set{ _picktime = value;}
		}
		
		public string description
		{
			get{ return _description;}
			set{ _description = value;}
		}
		
		public int empId
		{
			get{ return _empId;}
			set{ _empId = value;}
		}
		
		public int operater
		{
			get{ return _operater;}
			set{ _operater = value;}
		}
		
		/// <summary>
		/// dr and lastmodified have getters only. Their values sit in BaseModel's protected
		/// internal fields, and no property here can change them.
		/// </summary>
		public bool dr
		{
			get{ return _dr;}
		}
		
		public string createtime
		{
			get{ return _createtime;}
			set{ _createtime = value;}
		}
		
		public string lastmodified
		{
			get{ return _lastmodified;}
		}

		#endregion
	}
}//------WMS.Data;
