/*
 * Holds one row of values (ids, names, contact text, state, message and date text) for
 * data-contract serialization, filled either through its public properties or from a DataRow. The
 * DataRow constructor copies each column it finds into the matching internal field. Every public
 * property is a plain get/set over that same field, so reading from a row and serializing the
 * result go through one shared set of fields. A column that is absent from the row or holds DBNull
 * leaves its field at the default: 0 for the ints, false for dr and null for the strings.
 */
using System.Runtime.Serialization;
using System;
using System.Data;


namespace ZalviRo.wms.Data.Model
{
    /// <summary>
    /// Only members marked DataMember are serialized, so the internal fields travel only through
    /// the twelve properties below.
    /// </summary>
    [DataContract]
    public class WcfOnline
    {
        /// <summary>
        /// Leaves every field at its default, for callers that set values through the properties.
        /// </summary>
        public WcfOnline() { }
        /// <summary>
        /// A null row gives the same all-default object as the parameterless constructor. Each
        /// column is checked for existence and DBNull before it is read, so a result set with only
        /// some of these columns is accepted.
        /// </summary>
        public WcfOnline(DataRow dr)
        {
            if (dr != null)
            {
                if (dr.Table.Columns.Contains("id") && !(dr["id"] is DBNull))
                {
                    // Numbers are read through their string form: a value 42 becomes "42" and then
                    // 42. Text that is not an integer makes Convert.ToInt32 throw FormatException,
                    // which aborts construction.
                    _id = Convert.ToInt32(dr["id"].ToString());
                }
                if (dr.Table.Columns.Contains("custId") && !(dr["custId"] is DBNull))
                {
                    _custId = (dr["custId"].ToString());
                }
                if (dr.Table.Columns.Contains("custName") && !(dr["custName"] is DBNull))
                {
                    _custName = (dr["custName"].ToString());
                }
                if (dr.Table.Columns.Contains("contact") && !(dr["contact"] is DBNull))
                {
                    _contact = (dr["contact"].ToString());
                }
                if (dr.Table.Columns.Contains("phone") && !(dr["phone"] is DBNull))
                {
                    _phone = (dr["phone"].ToString());
                }
                if (dr.Table.Columns.Contains("state") && !(dr["state"] is DBNull))
                {
                    _state = Convert.ToInt32(dr["state"].ToString());
                }
                if (dr.Table.Columns.Contains("msg") && !(dr["msg"] is DBNull))
                {
                    _msg = (dr["msg"].ToString());
                }
                if (dr.Table.Columns.Contains("endDate") && !(dr["endDate"] is DBNull))
                {
                    // Dates are kept as the text that ToString gives, not as DateTime; if the
                    // column is a DateTime, that text follows the current culture's format.
                    _endDate = (dr["endDate"].ToString());
                }
                if (dr.Table.Columns.Contains("dr") && !(dr["dr"] is DBNull))
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case.
                    // A bit column converts to those, but a column holding the number 1 or 0
                    // yields "1" or "0" and throws FormatException.
                    _dr = Convert.ToBoolean(dr["dr"].ToString());
                }
                if (dr.Table.Columns.Contains("operater") && !(dr["operater"] is DBNull))
                {
                    _operater = Convert.ToInt32(dr["operater"].ToString());
                }
                if (dr.Table.Columns.Contains("create_time") && !(dr["create_time"] is DBNull))
                {
                    _create_time = (dr["create_time"].ToString());
                }
                if (dr.Table.Columns.Contains("lastmodified") && !(dr["lastmodified"] is DBNull))
                {
                    _lastmodified = (dr["lastmodified"].ToString());
                }
            }
        }
        /// <summary>
        /// These fields are internal, so other code in the assembly can set them directly. The
        /// properties add no checks, so setting a field directly or through its property gives the
        /// same result.
        /// </summary>
        internal int _id;
        internal string _custId;
        internal string _custName;
        internal string _contact;
        internal string _phone;
        internal int _state;
        internal string _msg;
        internal string _endDate;
        internal bool _dr;
        internal int _operater;
        internal string _create_time;
        internal string _lastmodified;

        /// <summary>
        /// Each property only exposes its field. The serialized member name is the property name,
        /// so these lowercase names form the contract, and renaming one changes it.
        /// </summary>
        [DataMember]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        [DataMember]
        public string custId
        {
            get
            {
                return _custId;
            }
            set
            {
                _custId = value;
            }
        }
        [DataMember]
        public string custName
        {
            get
            {
                return _custName;
            }
            set
            {
                _custName = value;
            }
        }
        [DataMember]
        public string contact
        {
            get
            {
                return _contact;
            }
            set
            {
                _contact = value;
            }
        }
        [DataMember]
        public string phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
            }
        }
        [DataMember]
        public int state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }
        [DataMember]
        public string msg
        {
            get
            {
                return _msg;
            }
            set
            {
                _msg = value;
            }
        }
        [DataMember]
        public string endDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }
        [DataMember]
        public bool dr
        {
            get
            {
                return _dr;
            }
            set
            {
                _dr = value;
            }
        }
        [DataMember]
        public int operater
        {
            get
            {
                return _operater;
            }
            set
            {
                _operater = value;
            }
        }
        [DataMember]
        public string create_time
        {
            get
            {
                return _create_time;
            }
            set
            {
                _create_time = value;
            }
        }
        [DataMember]
        public string lastmodified
        {
            get
            {
                return _lastmodified;
            }
            set
            {
                _lastmodified = value;
            }
        }
    }
}
