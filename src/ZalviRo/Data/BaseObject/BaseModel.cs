using System;
using System.Data;
using System.Data.SqlClient;

namespace ZalviRo.Data.BaseObject
{
    /// <summary>
    /// Base of the generated table models: the row key and flags every table has, the parameters of
    /// the custom commands, paging, and the generic and custom operations that model_imp runs.
    /// </summary>
    [Serializable]
    public abstract class BaseModel
    {
        protected internal int _id;
        protected internal bool _dr;
        protected internal int _operater;
        protected internal string _lastmodified = String.Empty;
        protected internal object[] cmdParameters = new object[10];
        protected BaseModel_Imp model_imp;
        internal SqlConnection conn;

        public BaseModel()
        {
        }

        public BaseModel(SqlConnection _Conn)
        {
            conn = _Conn;
        }

        protected abstract void getImp();

        private BaseModel_Imp imp
        {
            get
            {
                if (model_imp == null)
                    getImp();
                return model_imp;
            }
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public object[] CmdParameters
        {
            get { return cmdParameters; }
        }

        public int rownumStart { get; set; }
        public int rownumEnd { get; set; }

        public void getModel()
        {
            getModel(firstRow(imp.Run(this, enumDBOpType.GetModel, 0)));
        }

        public void getModel(DataRow dr)
        {
            imp.MapRow(dr, this);
        }

        /// <summary>Runs custom query custOp and loads the first row it returns.</summary>
        public void getModel(int custOp)
        {
            getModel(firstRow(CustQuery(custOp)));
        }

        private static DataRow firstRow(DataSet ds)
        {
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
        }

        /// <summary>Inserts the row and sets ID to the new row's key; returns the rows affected.</summary>
        public int Add()
        {
            int rows = imp.Execute(this, enumDBOpType.Add, 0);
            DataRow maxId = firstRow(imp.Run(this, enumDBOpType.GetMaxId, 0));
            if (maxId != null && !(maxId[0] is DBNull))
                _id = Convert.ToInt32(maxId[0]);
            return rows;
        }

        public int Update()
        {
            return imp.Execute(this, enumDBOpType.Update, 0);
        }

        public int Delete()
        {
            return imp.Execute(this, enumDBOpType.DeletePhysical, 0);
        }

        public DataSet Query()
        {
            return imp.Run(this, enumDBOpType.GetModelList, 0);
        }

        /// <summary>The paged list of custom case 99 under the condition text, with the count in Tables[1].</summary>
        public DataSet Query(string condition)
        {
            cmdParameters[0] = condition;
            return CustQuery(99);
        }

        public DataSet QueryActived()
        {
            return imp.Run(this, enumDBOpType.GetAll, 0);
        }

        /// <summary>Runs a generated operation of this model's Imp that has no method of its own.</summary>
        protected DataSet OpQuery(int opFlag)
        {
            return imp.Run(this, opFlag, 0);
        }

        public DataSet CustQuery(int custOp)
        {
            return imp.Run(this, 0, custOp);
        }

        public int CustOper(int custOp)
        {
            return imp.Execute(this, 0, custOp);
        }
    }
}
