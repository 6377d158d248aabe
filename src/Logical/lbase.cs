/*
 * Base logic class that holds the current operator id and runs paged, filtered queries on the
 * model a subclass returns from getModel.
 */
using System;
using ZalviRo.Data.BaseObject;
using System.Data;
using System.Transactions;

namespace ZalviRo.wms.Logical
{
    /// <summary>
    ///  增加了Query方法，用于分页查询
    ///  该逻辑类用已简化操作
    /// </summary>
    public class lbase
    {
        private BaseModel _obj;
        private int _operId = 0;  //操作ID，用于存放当前具体操作的人，存盘的时候被写入字段CreateBy和writeBy

        public lbase()
        {
        }


        public lbase(int operId)
        {
            _operId = operId;
            initialConstants();
        }
        private void initialConstants()
        {

        }


        /// <summary>
        /// Fetches _obj from getModel on every call, so Query works only when a subclass overrides
        /// getModel. Paging is applied only when rownumEnd &gt; rownumStart &gt; 0.
        /// </summary>
        public DataSet Query(string querystr, int rownumStart, int rownumEnd)
        {
            _obj = getModel();
            if (rownumEnd > rownumStart && rownumStart > 0)
            {
                _obj.rownumStart = rownumStart;
                _obj.rownumEnd = rownumEnd;
            }

            if (string.IsNullOrEmpty(querystr))
            {
                return _obj.Query("");
            }

            string condition = "";
            string[] conditions = querystr.Split(";".ToCharArray());

            foreach (string temp in conditions)
            {
                if (string.IsNullOrEmpty(temp))
                    continue;
                string[] subStrs = temp.Split("#".ToCharArray());
                // Each non-empty ';' segment adds ' and ' followed by its '#' pieces joined
                // directly, so 'x#=1' gives ' and x=1'.
                condition += subStrs.Length == 0 ? "" : " and ";

                foreach (string subStr in subStrs)
                {
                    condition += subStr;
                }
            }
            return _obj.Query(condition);
        }



        /// <summary>
        /// Returns null here; subclasses override it to supply the model that Query uses.
        /// </summary>
        protected virtual BaseModel getModel()
        {
            return null;
        }

        public int operId
        {
            get
            {
                return _operId;
            }
            set
            {
                _operId = value;
            }
        }
    }
}
