/*
 * Holds one record with partion, deskId, custid, custName, partionName, mem, portNo and operater
 * as properties over internal fields, which other classes in the same assembly can write directly.
 * getImp hands persistence to a WmsDeskCustomer_base_Imp stored in model_imp. A caller can build
 * the object empty, from an id, from a DataRow, or on a shared SqlConnection.
 */
#region Using
using System;
using System.Data;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;
using System.Data.SqlClient;
#endregion

namespace ZalviRo.wms.Data.Model
{
	/// <summary>
	/// WmsDeskCustomer: the shop (custName) of a sorting desk with its light id (custid), route, zone and slot (portNo).
	/// </summary>
	[System.Serializable]
	public class WmsDeskCustomer_base: BaseModel
	{
		/// <summary>
		/// Each column keeps a current field and an O-prefixed copy. The setters change only the
		/// current one, so once both are filled, a later property change makes them differ.
		/// </summary>
		internal int _partion;
		internal int _Opartion;
		internal int _deskId;
		internal int _OdeskId;
		internal int _custid;
		internal int _Ocustid;
		internal string _custName = String.Empty;
		internal string _OcustName = String.Empty;
		internal string _partionName = String.Empty;
		internal string _OpartionName = String.Empty;
		internal string _mem = String.Empty;
		internal string _Omem = String.Empty;
		internal int _portNo;
		internal int _OportNo;
		internal int _Ooperater;
		internal string _createtime = String.Empty;
		public enum fields
		{
			partion,
			deskId,
			custid,
			custName,
			partionName,
			mem,
			portNo,
			operater
		};
		public WmsDeskCustomer_base()
		{
		}
		/// <summary>
		/// _id is assigned first, since getModel() is called without arguments.
		/// </summary>
		public WmsDeskCustomer_base(int id)
		{
			_id = id;
			getModel();
		}
		/// <summary>
		/// The row is handed straight to getModel(dr), so no id is set beforehand.
		/// </summary>
		public WmsDeskCustomer_base(DataRow dr)
		{
			getModel(dr);
		}
		public WmsDeskCustomer_base(SqlConnection _Conn):base(_Conn)
		{
		}

		protected override void getImp()
		{
			model_imp = new WmsDeskCustomer_base_Imp();
		}

		#region 表对象属性
		public int partion
		{
			get{ return _partion;}
			set{ _partion = value;}
		}
		public int deskId
		{
			get{ return _deskId;}
			set{ _deskId = value;}
		}
		public int custid
		{
			get{ return _custid;}
			set{ _custid = value;}
		}
		public string custName
		{
			get{ return _custName;}
			set{ _custName = value;}
		}
		public string partionName
		{
			get{ return _partionName;}
			set{ _partionName = value;}
		}
		public string mem
		{
			get{ return _mem;}
			set{ _mem = value;}
		}
		public int portNo
		{
			get{ return _portNo;}
			set{ _portNo = value;}
		}
		public int operater
		{
			get{ return _operater;}
			set{ _operater = value;}
		}
		/// <summary>
		/// dr and lastmodified have getters only, so callers cannot set them through this class.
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
}
