namespace WareHouseServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/WareHouseServices.DataClasses")]
    public partial class Division {
        
        private int InstanceField;
        
        private int OwnerField;
        
        private System.DateTime MTSField;
        
        private string NAMEField;
        
        private object OF_INSTField;
        
        private int USER_CHGField;
        
        private System.DateTime CHG_DATEField;
        
        private int UserCreateField;
        
        private System.DateTime DateCreateField;
        
        private string GLNCodeField;
        
        private bool IS_MAINField;
        
        private object LOCKEDField;
        
        private object Is_UsedField;
        
        private bool deletedField;
        
        private string NumberField;

        private bool countDayReportField;
        public bool CountDayReport
        {
            get
            {
                return this.countDayReportField;
            }
            set
            {
                this.countDayReportField = value;
            }
        }
        
        public int Instance {
            get {
                return this.InstanceField;
            }
            set {
                this.InstanceField = value;
            }
        }
        
        public int Owner {
            get {
                return this.OwnerField;
            }
            set {
                this.OwnerField = value;
            }
        }
        
        public System.DateTime MTS {
            get {
                return this.MTSField;
            }
            set {
                this.MTSField = value;
            }
        }
        
        public string NAME {
            get {
                return this.NAMEField;
            }
            set {
                this.NAMEField = value;
            }
        }
        
        public object OF_INST {
            get {
                return this.OF_INSTField;
            }
            set {
                this.OF_INSTField = value;
            }
        }
        
        public int USER_CHG {
            get {
                return this.USER_CHGField;
            }
            set {
                this.USER_CHGField = value;
            }
        }
        
        public System.DateTime CHG_DATE {
            get {
                return this.CHG_DATEField;
            }
            set {
                this.CHG_DATEField = value;
            }
        }
        
        public int UserCreate {
            get {
                return this.UserCreateField;
            }
            set {
                this.UserCreateField = value;
            }
        }
        
        public System.DateTime DateCreate {
            get {
                return this.DateCreateField;
            }
            set {
                this.DateCreateField = value;
            }
        }
        
        public string GLNCode {
            get {
                return this.GLNCodeField;
            }
            set {
                this.GLNCodeField = value;
            }
        }
        
        public bool IS_MAIN {
            get {
                return this.IS_MAINField;
            }
            set {
                this.IS_MAINField = value;
            }
        }
        
        public object LOCKED {
            get {
                return this.LOCKEDField;
            }
            set {
                this.LOCKEDField = value;
            }
        }
        
        public object Is_Used {
            get {
                return this.Is_UsedField;
            }
            set {
                this.Is_UsedField = value;
            }
        }
        
        public bool deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public string Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
    }
}

namespace WareHouseServices.DataClasses.EDI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/WareHouseServices.DataClasses.EDI")]
    public partial class aDOCUMENT {
        public System.Guid docpguid;

        public string shipper;

        public int outnrid;

        public int document;

        public string docnumber;

        public System.Nullable<System.DateTime> docdate;
      
        public int instance;

        public string mark;

        public int owner;

        public int partner;

        public int partnerobj;

        public string refnumber;

        public int salescont;

        public int totalamount;

        public string notation;

        public int priority;

        public int srctype;

        public int srcdoc;

        public System.Nullable<System.DateTime> docdate2;

        public System.Nullable<decimal> totalsumm;

        public System.Nullable<decimal> totalcash;

        public System.Nullable<decimal> totalcurrency;

        public int paymcond;

        public int amcurrency;

        public int currency;

        public string info;

        public int agreement;

        public int transport;

        public int expedtype;

        public int carriertype;

        public int railstype;

        public System.Nullable<int> opernumb;

        public int workflow;

        public int docstate;

        public int validuser;

        public System.Nullable<System.DateTime> validdate;

        public int grantuser;

        public System.Nullable<System.DateTime> grantdate;

        public int typesubcount;

        public int subcount;

        public int basis;

        public int usecontract;

        public int useoborot;

        public int updatesco;

        public System.Nullable<int> use_basis;

        public System.Nullable<System.DateTime> datecreate;

        public int usercreate;

        public System.Nullable<System.DateTime> chg_date;

        public int user_chg;

        public int sourceldid;

        public int sourceobid;

        public int journal;

        public int dotabnumb;

        public int statuscounter;

        public int subcounter;

        public System.DateTime mts;

        public int of_inst;

        public string webusername;

        public int webuserid;

        public string DESCRIPTION;

        public bool deleted;

        public string Number;

        public object USERID;
    }
}

namespace WareHouseServices.DataClasses.EDI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/WareHouseServices.DataClasses.EDI")]
    public partial class aDOCPARAMS {
        public System.Guid docpguid;

        public string shipper;

        public int outnrid;

        public int document;

        public System.Nullable<int> struct_;

        public System.Nullable<System.DateTime> orderdate;

        public System.Nullable<System.DateTime> orderdate2;

        public System.Nullable<int> orntype;

        public System.Nullable<int> infosource;

        public System.Nullable<int> branch;

        public System.Nullable<int> saleobjtype;

        public System.Nullable<int> saleobj;

        public System.Nullable<int> pricekind;

        public System.Nullable<System.DateTime> shipmentdate;

        public string confirmed;

        public System.Nullable<System.DateTime> confdate;

        public System.Nullable<int> owner_dep;

        public System.Nullable<int> order_own;

        public System.Nullable<int> chief;

        public System.Nullable<int> slug;

        public System.Nullable<int> office;

        public System.Nullable<int> seller;
    }
}
