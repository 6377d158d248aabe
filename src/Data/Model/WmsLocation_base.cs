/*
 * Holds one t_wmsLocation row as plain fields with matching properties and hands all SQL work to
 * WmsLocation_base_Imp, which getImp installs as model_imp. A location is loaded by ID, built from
 * an existing DataRow, or created empty or on a given connection and filled through its setters
 * before saving. Loading and saving go through methods inherited from BaseModel, with the Imp
 * supplying statement text, parameters and the mapping from row to fields.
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
	/// WmsLocation: a storage location (channel, shelf, layer, column) with its label id, address and port.
	/// </summary>
	[System.Serializable]
	public class WmsLocation_base: BaseModel
	{
		/// <summary>
		/// Strings start as String.Empty and numbers at 0. datarowToModel keeps these when a column
		/// is missing or NULL, and Add or Update then write them as real values.
		/// </summary>
		internal string _locationId = String.Empty;
		internal string _locationId128 = String.Empty;
		internal int _warehouse;
		internal int _channel;
		internal int _shelf;
		internal int _layer;
		internal int _col;
		internal int _port;
		internal int _elabId;
		internal int _elabAddress;
		internal int _part;
		internal int _goodsType;
		internal int _whType;
		internal int _whVolType;
		internal int _volType;
		internal int _transLine;
		internal int _abc;
		internal decimal _width;
		internal decimal _length;
		internal decimal _height;
		internal decimal _weight;
		internal string _ownerCode = String.Empty;
		internal int _state;
		internal string _createtime = String.Empty;
		/// <summary>
		/// Lists the columns in the same order as the INSERT column list. id, dr, createtime and
		/// lastmodified are absent because neither INSERT nor UPDATE sets them.
		/// </summary>
		public enum fields
		{
			locationId,
			locationId128,
			warehouse,
			channel,
			shelf,
			layer,
			col,
			port,
			elabId,
			elabAddress,
			part,
			goodsType,
			whType,
			whVolType,
			volType,
			transLine,
			abc,
			width,
			length,
			height,
			weight,
			ownerCode,
			state,
			operater
		};
		public WmsLocation_base()
		{
		}
		/// <summary>
		/// Stores the key in the inherited _id, then calls getModel() to fill the object; the
		/// GetModel statement selects by ID.
		/// </summary>
		public WmsLocation_base(int id)
		{
			_id = id;
			getModel();
		}
		public WmsLocation_base(DataRow dr)
		{
			getModel(dr);
		}
		/// <summary>
		/// Only passes the connection to BaseModel; nothing is loaded.
		/// </summary>
		public WmsLocation_base(SqlConnection _Conn):base(_Conn)
		{
		}

		protected override void getImp()
		{
			model_imp = new WmsLocation_base_Imp();
		}

		/// <summary>The database server's current time, as text.</summary>
		public string getDateTime()
		{
			// Op code 10 makes CmdPrepare emit SELECT getdate(). The single cell becomes text
			// through DateTime.ToString, so its format follows the current culture.
			return OpQuery(WmsLocation_base_Imp.GetDateTime).Tables[0].Rows[0][0].ToString();
		}

		#region 表对象属性
		public string locationId
		{
			get{ return _locationId;}
			set{ _locationId = value;}
		}
		public string locationId128
		{
			get{ return _locationId128;}
			set{ _locationId128 = value;}
		}
		public int warehouse
		{
			get{ return _warehouse;}
			set{ _warehouse = value;}
		}
		public int channel
		{
			get{ return _channel;}
			set{ _channel = value;}
		}
		public int shelf
		{
			get{ return _shelf;}
			set{ _shelf = value;}
		}
		public int layer
		{
			get{ return _layer;}
			set{ _layer = value;}
		}
		public int col
		{
			get{ return _col;}
			set{ _col = value;}
		}
		public int port
		{
			get{ return _port;}
			set{ _port = value;}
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
		public int part
		{
			get{ return _part;}
			set{ _part = value;}
		}
		public int goodsType
		{
			get{ return _goodsType;}
			set{ _goodsType = value;}
		}
		public int whType
		{
			get{ return _whType;}
			set{ _whType = value;}
		}
		public int whVolType
		{
			get{ return _whVolType;}
			set{ _whVolType = value;}
		}
		public int volType
		{
			get{ return _volType;}
			set{ _volType = value;}
		}
		public int transLine
		{
			get{ return _transLine;}
			set{ _transLine = value;}
		}
		public int abc
		{
			get{ return _abc;}
			set{ _abc = value;}
		}
		public decimal width
		{
			get{ return _width;}
			set{ _width = value;}
		}
		public decimal length
		{
			get{ return _length;}
			set{ _length = value;}
		}
		public decimal height
		{
			get{ return _height;}
			set{ _height = value;}
		}
		public decimal weight
		{
			get{ return _weight;}
			set{ _weight = value;}
		}
		public string ownerCode
		{
			get{ return _ownerCode;}
			set{ _ownerCode = value;}
		}
		public int state
		{
			get{ return _state;}
			set{ _state = value;}
		}
		public int operater
		{
			get{ return _operater;}
			set{ _operater = value;}
		}
		/// <summary>
		/// Read-only here. It is set only from a row's dr column, and the list, count and max
		/// queries keep just rows where DR = 1.
		/// </summary>
		public bool dr
		{
			get{ return _dr;}
		}
		/// <summary>
		/// The setter changes only this object: createtime is in neither the INSERT nor the UPDATE.
		/// </summary>
		public string createtime
		{
			get{ return _createtime;}
			set{ _createtime = value;}
		}
		/// <summary>
		/// Read-only. Each Update stamps LASTMODIFIED with the server's getdate(), and the new
		/// value appears here only after the row is read again.
		/// </summary>
		public string lastmodified
		{
			get{ return _lastmodified;}
		}
		#endregion
	}
}
