namespace GARRERIA.AccBusiness.GARRERIAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoLoadDataSet", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoLoadDataSetRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrcommand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string[] tableNames;
        
        public DoLoadDataSetRequest() {
        }
        
        public DoLoadDataSetRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand, string[] tableNames) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrcommand = arrcommand;
            this.tableNames = tableNames;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoUpdateDataTable", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoUpdateDataTableRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string updatebehavior;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrtable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrinsert;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrupdate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdelete;
        
        public DoUpdateDataTableRequest() {
        }
        
        public DoUpdateDataTableRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, string updatebehavior, byte[] arrtable, byte[] arrinsert, byte[] arrupdate, byte[] arrdelete) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.updatebehavior = updatebehavior;
            this.arrtable = arrtable;
            this.arrinsert = arrinsert;
            this.arrupdate = arrupdate;
            this.arrdelete = arrdelete;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoUpdateDataSet", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoUpdateDataSetRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string updatebehavior;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string tablename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrinsert;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrupdate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdelete;
        
        public DoUpdateDataSetRequest() {
        }
        
        public DoUpdateDataSetRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, string updatebehavior, byte[] arrdataset, string tablename, byte[] arrinsert, byte[] arrupdate, byte[] arrdelete) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.updatebehavior = updatebehavior;
            this.arrdataset = arrdataset;
            this.tablename = tablename;
            this.arrinsert = arrinsert;
            this.arrupdate = arrupdate;
            this.arrdelete = arrdelete;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VoucherUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class VoucherUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal pr_key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool autotranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string trannofield;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string dfemptytranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public bool fixedlength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int trannolength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public bool isnew;
        
        public VoucherUpdateDataRequest() {
        }
        
        public VoucherUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.pr_key = pr_key;
            this.autotranno = autotranno;
            this.tranid = tranid;
            this.trannofield = trannofield;
            this.dfemptytranno = dfemptytranno;
            this.fixedlength = fixedlength;
            this.trannolength = trannolength;
            this.isnew = isnew;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JournalUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class JournalUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal pr_key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool autotranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string trannofield;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string dfemptytranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public bool fixedlength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int trannolength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public bool isnew;
        
        public JournalUpdateDataRequest() {
        }
        
        public JournalUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.pr_key = pr_key;
            this.autotranno = autotranno;
            this.tranid = tranid;
            this.trannofield = trannofield;
            this.dfemptytranno = dfemptytranno;
            this.fixedlength = fixedlength;
            this.trannolength = trannolength;
            this.isnew = isnew;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PurchaseUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PurchaseUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal pr_key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool autotranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string trannofield;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string dfemptytranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public bool fixedlength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int trannolength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public bool isnew;
        
        public PurchaseUpdateDataRequest() {
        }
        
        public PurchaseUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.pr_key = pr_key;
            this.autotranno = autotranno;
            this.tranid = tranid;
            this.trannofield = trannofield;
            this.dfemptytranno = dfemptytranno;
            this.fixedlength = fixedlength;
            this.trannolength = trannolength;
            this.isnew = isnew;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaleUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaleUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal pr_key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool autotranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string trannofield;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string dfemptytranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public bool fixedlength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int trannolength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public bool isnew;
        
        public SaleUpdateDataRequest() {
        }
        
        public SaleUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.pr_key = pr_key;
            this.autotranno = autotranno;
            this.tranid = tranid;
            this.trannofield = trannofield;
            this.dfemptytranno = dfemptytranno;
            this.fixedlength = fixedlength;
            this.trannolength = trannolength;
            this.isnew = isnew;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssetUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AssetUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public decimal pr_key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool autotranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string trannofield;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string dfemptytranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public bool fixedlength;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int trannolength;
        
        public AssetUpdateDataRequest() {
        }
        
        public AssetUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.pr_key = pr_key;
            this.autotranno = autotranno;
            this.tranid = tranid;
            this.trannofield = trannofield;
            this.dfemptytranno = dfemptytranno;
            this.fixedlength = fixedlength;
            this.trannolength = trannolength;
        }
    }
}
