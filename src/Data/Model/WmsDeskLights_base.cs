/*
 * Data model for one T_WMSDESKLIGHTS row, holding desk, light, port and operater values. The
 * fields enum names the same four columns that the Add and Update statements in
 * WmsDeskLights_base_Imp write. Unlike WmsImportSeeds_base, it keeps no O-prefixed copies.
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
	/// WmsDeskLights
	/// </summary>
	[System.Serializable]
	public class WmsDeskLights_base: BaseModel
	{
		internal int _deskId;
		internal int _lightId;
		internal int _port;
		internal string _createtime = String.Empty;
		public enum fields
		{  
			deskId,
			lightId,
			port,
			operater
		};  
		/// <summary>
		/// 无参数构造函数
		/// </summary>
		public WmsDeskLights_base()
		{
		}
		
		/// <summary>
		/// 有参数构造函数,从数据库中获取指定表对象
		/// </summary>
		/// <param name="id">objID</param>
		public WmsDeskLights_base(int id)
		{
			_id = id;
			getModel();
		}
		/// <summary>
		/// 通过一个记录行生成对象
		/// </summary>
		/// <param name="dr">DataRow</param>
		public WmsDeskLights_base(DataRow dr)
		{
			getModel(dr);
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_Conn">数据连接对象(SqlConnection)</param>
		public WmsDeskLights_base(SqlConnection _Conn):base(_Conn)
		{
		}

		/// <summary>
		/// Pairs the model with WmsDeskLights_base_Imp, which casts it back to WmsDeskLights_base
		/// when reading rows and building commands.
		/// </summary>
		protected override void getImp()
		{
			model_imp = new WmsDeskLights_base_Imp();
		}

		#region 表对象属性
		
		public int deskId
		{
			get{ return _deskId;}
			set{ _deskId = value;}
		}
		
		public int lightId
		{
			get{ return _lightId;}
			set{ _lightId = value;}
		}
		
		public int port
		{
			get{ return _port;}
			set{ _port = value;}
		}
		
		public int operater
		{
			get{ return _operater;}
			set{ _operater = value;}
		}
		
		/// <summary>
		/// dr and lastmodified have no setter; their values come from a DataRow through the Imp
		/// class, which writes the inherited fields directly.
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
