/*
 * Runs a model's SQL. Run fills a DataSet and Execute runs a non-query, and both go through
 * Prepare. Prepare copies the model, both flags and the row range into fields that the derived Imp
 * reads in CmdPrepare while it builds the command text. The connection is the model's own if it
 * has one. Otherwise it is one connection per ambient transaction, or else a new connection that
 * Close shuts after the call. The command is disposed after each call, and the connection is
 * closed in a finally block so that a failing query still releases it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using ZalviRo.Utils;

namespace ZalviRo.Data.BaseObject
{
    /// <summary>
    /// The generated operations (values 1-9 of _op_flag, see enumDBOpType).
    /// </summary>
    public static class enumDBOpType
    {
        /// <summary>
        /// Values 1 to 9 match enumModelAction one for one by number, though 7 is GetAll here and
        /// dbGetModelPage there.
        /// </summary>
        public const int Add = 1;
        public const int Update = 2;
        public const int DeletePhysical = 3;
        public const int GetModel = 4;
        public const int GetModelList = 5;
        public const int UpdateUnDeleted = 6;
        public const int GetAll = 7;
        public const int GetMaxId = 8;
        public const int GetRowCount = 9;
    }

    /// <summary>
    /// The same operations under the names of the other generator template.
    /// </summary>
    public enum enumModelAction
    {
        dbInsert = 1,
        dbUpdate = 2,
        dbDelete = 3,
        dbGetModel = 4,
        dbGetModelList = 5,
        dbUpdateAll = 6,
        dbGetModelPage = 7,
        dbGetMaxId = 8,
        dbGetModelListCount = 9,
        /// <summary>
        /// Value 10 has no counterpart in enumDBOpType.
        /// </summary>
        dbGetAllModelList = 10
    }

    /// <summary>
    /// Builds and runs the SQL of one model: a generated operation (_op_flag) or, with _op_flag 0,
    /// the custom case _cust_op_flag of the derived Imp.
    /// </summary>
    [Serializable]
    public abstract class BaseModel_Imp
    {
        /// <summary>
        /// Prepare resets this to an empty string before each command, so CmdPrepare starts with an
        /// empty string.
        /// </summary>
        protected string _strSql = "";
        protected int _op_flag;
        protected int _cust_op_flag;
        protected string _pkFieldName = "ID";
        /// <summary>
        /// The row range is copied from the model in Prepare, for paged queries in the derived Imp.
        /// </summary>
        protected int _rownumStart;
        protected int _rownumEnd;
        /// <summary>
        /// This holds the model passed to the most recent Prepare.
        /// </summary>
        protected BaseModel modelObj;

        protected int rownumStart
        {
            get { return _rownumStart; }
        }

        protected int rownumEnd
        {
            get { return _rownumEnd; }
        }

        protected abstract void datarowToModel(DataRow dr, BaseModel obj);

        protected abstract enumDbInstance instance { get; }

        protected virtual void CmdPrepare(SqlCommand oraCmd)
        {
        }

        /// <summary>
        /// ADO.NET treats a parameter whose Value is null as not supplied, so null is sent as
        /// DBNull.Value instead.
        /// </summary>
        protected object VerifyDbnull(object value)
        {
            return value ?? DBNull.Value;
        }

        internal void MapRow(DataRow dr, BaseModel obj)
        {
            datarowToModel(dr, obj);
        }

        internal DataSet Run(BaseModel obj, int opFlag, int custOpFlag)
        {
            DataSet ds = new DataSet();
            using (SqlCommand cmd = Prepare(obj, opFlag, custOpFlag))
            {
                try
                {
                    // The connection is already open here, so Fill leaves it open, and Close
                    // decides whether to shut it.
                    new SqlDataAdapter(cmd).Fill(ds);
                }
                finally
                {
                    Close(obj, cmd);
                }
            }
            return ds;
        }

        internal int Execute(BaseModel obj, int opFlag, int custOpFlag)
        {
            using (SqlCommand cmd = Prepare(obj, opFlag, custOpFlag))
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                finally
                {
                    Close(obj, cmd);
                }
            }
        }

        private SqlCommand Prepare(BaseModel obj, int opFlag, int custOpFlag)
        {
            modelObj = obj;
            _op_flag = opFlag;
            _cust_op_flag = custOpFlag;
            _rownumStart = obj.rownumStart;
            _rownumEnd = obj.rownumEnd;
            _strSql = "";
            // The order sets the priority: a connection set on the model, then the transaction's
            // shared connection, then a fresh one.
            SqlConnection conn = obj.conn ?? transactionConnection() ?? new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand("", conn);
            // The derived Imp fills in the command before the connection opens.
            CmdPrepare(cmd);
            // A transaction's connection may already be open from an earlier command in the same
            // scope. A SqlConnection opened inside a scope enlists in Transaction.Current.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            return cmd;
        }

        private void Close(BaseModel obj, SqlCommand cmd)
        {
            // A model's own connection belongs to its caller, and a transaction's connection is
            // closed by the TransactionCompleted handler, so only a per-call connection is closed
            // here.
            if (obj.conn == null && Transaction.Current == null)
                cmd.Connection.Close();
        }

        /// <summary>
        /// This is static and shared by every Imp, keyed by transaction, and always accessed under
        /// a lock on itself.
        /// </summary>
        private static readonly Dictionary<Transaction, SqlConnection> transactionConnections = new Dictionary<Transaction, SqlConnection>();

        /// <summary>
        /// Inside a TransactionScope every command runs on one connection, which stays open until
        /// the transaction completes (Mono's client cannot complete it once the connection closed).
        /// </summary>
        private SqlConnection transactionConnection()
        {
            Transaction tx = Transaction.Current;
            if (tx == null)
                return null;
            lock (transactionConnections)
            {
                SqlConnection conn;
                // The first command in a transaction creates the connection, and later commands in
                // the same transaction reuse it.
                if (!transactionConnections.TryGetValue(tx, out conn))
                {
                    conn = new SqlConnection(connectionString);
                    transactionConnections[tx] = conn;
                    // The handler runs when the transaction commits or aborts. It drops the entry
                    // so the dictionary does not grow, then closes the connection outside the
                    // lock.
                    tx.TransactionCompleted += (s, e) =>
                    {
                        lock (transactionConnections)
                            transactionConnections.Remove(tx);
                        conn.Close();
                    };
                }
                return conn;
            }
        }

        private string connectionString
        {
            get
            {
                // Every instance value, including unknown ones, maps to SQL_CONN_WMS.
                switch (instance)
                {
                    case enumDbInstance.wms:
                    default:
                        return WmsConstants.SQL_CONN_WMS;
                }
            }
        }
    }
}
