namespace GARRERIA.AccBusiness.GARRERIAService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssetDepUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AssetDepUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime trandate;
        
        public AssetDepUpdateDataRequest() {
        }
        
        public AssetDepUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, System.DateTime trandate) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.tranid = tranid;
            this.trandate = trandate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssetDepUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AssetDepUpdateDataResponse {
        
        public AssetDepUpdateDataResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdjustmentUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AdjustmentUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime trandate;
        
        public AdjustmentUpdateDataRequest() {
        }
        
        public AdjustmentUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, System.DateTime trandate) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.tranid = tranid;
            this.trandate = trandate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdjustmentUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AdjustmentUpdateDataResponse {
        
        public AdjustmentUpdateDataResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CAExpenseUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CAExpenseUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        public CAExpenseUpdateDataRequest() {
        }
        
        public CAExpenseUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CAExpenseUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CAExpenseUpdateDataResponse {
        
        public CAExpenseUpdateDataResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ToolAllocationDetailUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ToolAllocationDetailUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime trandate;
        
        public ToolAllocationDetailUpdateDataRequest() {
        }
        
        public ToolAllocationDetailUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, System.DateTime trandate) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.tranid = tranid;
            this.trandate = trandate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ToolAllocationDetailUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ToolAllocationDetailUpdateDataResponse {
        
        public ToolAllocationDetailUpdateDataResponse() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClosingEntryUpdateData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ClosingEntryUpdateDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrdataset;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string tranid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string tranno;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public System.DateTime trandate;
        
        public ClosingEntryUpdateDataRequest() {
        }
        
        public ClosingEntryUpdateDataRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, string tranno, System.DateTime trandate) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrdataset = arrdataset;
            this.tranid = tranid;
            this.tranno = tranno;
            this.trandate = trandate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClosingEntryUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ClosingEntryUpdateDataResponse {
        
        public ClosingEntryUpdateDataResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<GARRERIA.AccBusiness.GARRERIAService.ServiceSoap>, GARRERIA.AccBusiness.GARRERIAService.ServiceSoap {
        
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.ReadyResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.Ready(GARRERIA.AccBusiness.GARRERIAService.ReadyRequest request) {
            return base.Channel.Ready(request);
        }
        
        public bool Ready(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader) {
            GARRERIA.AccBusiness.GARRERIAService.ReadyRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.ReadyRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            GARRERIA.AccBusiness.GARRERIAService.ReadyResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).Ready(inValue);
            return retVal.ReadyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.GetCompanyInfoResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.GetCompanyInfo(GARRERIA.AccBusiness.GARRERIAService.GetCompanyInfoRequest request) {
            return base.Channel.GetCompanyInfo(request);
        }
        
        public byte[] GetCompanyInfo(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string appCode) {
            GARRERIA.AccBusiness.GARRERIAService.GetCompanyInfoRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.GetCompanyInfoRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.appCode = appCode;
            GARRERIA.AccBusiness.GARRERIAService.GetCompanyInfoResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).GetCompanyInfo(inValue);
            return retVal.GetCompanyInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.DoExecuteNonQueryResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.DoExecuteNonQuery(GARRERIA.AccBusiness.GARRERIAService.DoExecuteNonQueryRequest request) {
            return base.Channel.DoExecuteNonQuery(request);
        }
        
        public int DoExecuteNonQuery(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand) {
            GARRERIA.AccBusiness.GARRERIAService.DoExecuteNonQueryRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.DoExecuteNonQueryRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrcommand = arrcommand;
            GARRERIA.AccBusiness.GARRERIAService.DoExecuteNonQueryResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).DoExecuteNonQuery(inValue);
            return retVal.DoExecuteNonQueryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.DoExecuteScalarResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.DoExecuteScalar(GARRERIA.AccBusiness.GARRERIAService.DoExecuteScalarRequest request) {
            return base.Channel.DoExecuteScalar(request);
        }
        
        public object DoExecuteScalar(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand) {
            GARRERIA.AccBusiness.GARRERIAService.DoExecuteScalarRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.DoExecuteScalarRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrcommand = arrcommand;
            GARRERIA.AccBusiness.GARRERIAService.DoExecuteScalarResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).DoExecuteScalar(inValue);
            return retVal.DoExecuteScalarResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.DoExecuteReaderResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.DoExecuteReader(GARRERIA.AccBusiness.GARRERIAService.DoExecuteReaderRequest request) {
            return base.Channel.DoExecuteReader(request);
        }
        
        public byte[] DoExecuteReader(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand) {
            GARRERIA.AccBusiness.GARRERIAService.DoExecuteReaderRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.DoExecuteReaderRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrcommand = arrcommand;
            GARRERIA.AccBusiness.GARRERIAService.DoExecuteReaderResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).DoExecuteReader(inValue);
            return retVal.DoExecuteReaderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.DoLoadDataTableResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.DoLoadDataTable(GARRERIA.AccBusiness.GARRERIAService.DoLoadDataTableRequest request) {
            return base.Channel.DoLoadDataTable(request);
        }
        
        public byte[] DoLoadDataTable(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand, string tablename) {
            GARRERIA.AccBusiness.GARRERIAService.DoLoadDataTableRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.DoLoadDataTableRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrcommand = arrcommand;
            inValue.tablename = tablename;
            GARRERIA.AccBusiness.GARRERIAService.DoLoadDataTableResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).DoLoadDataTable(inValue);
            return retVal.DoLoadDataTableResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.DoLoadDataSetResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.DoLoadDataSet(GARRERIA.AccBusiness.GARRERIAService.DoLoadDataSetRequest request) {
            return base.Channel.DoLoadDataSet(request);
        }
        
        public byte[] DoLoadDataSet(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand, string[] tableNames) {
            GARRERIA.AccBusiness.GARRERIAService.DoLoadDataSetRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.DoLoadDataSetRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrcommand = arrcommand;
            inValue.tableNames = tableNames;
            GARRERIA.AccBusiness.GARRERIAService.DoLoadDataSetResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).DoLoadDataSet(inValue);
            return retVal.DoLoadDataSetResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.BeginTransactionResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.BeginTransaction(GARRERIA.AccBusiness.GARRERIAService.BeginTransactionRequest request) {
            return base.Channel.BeginTransaction(request);
        }
        
        public void BeginTransaction(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename) {
            GARRERIA.AccBusiness.GARRERIAService.BeginTransactionRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.BeginTransactionRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).BeginTransaction(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.RollbackTransactionResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.RollbackTransaction(GARRERIA.AccBusiness.GARRERIAService.RollbackTransactionRequest request) {
            return base.Channel.RollbackTransaction(request);
        }
        
        public void RollbackTransaction(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader) {
            GARRERIA.AccBusiness.GARRERIAService.RollbackTransactionRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.RollbackTransactionRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).RollbackTransaction(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.CommitTransactionResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.CommitTransaction(GARRERIA.AccBusiness.GARRERIAService.CommitTransactionRequest request) {
            return base.Channel.CommitTransaction(request);
        }
        
        public void CommitTransaction(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader) {
            GARRERIA.AccBusiness.GARRERIAService.CommitTransactionRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.CommitTransactionRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).CommitTransaction(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataTableResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.DoUpdateDataTable(GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataTableRequest request) {
            return base.Channel.DoUpdateDataTable(request);
        }
        
        public int DoUpdateDataTable(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, string updatebehavior, byte[] arrtable, byte[] arrinsert, byte[] arrupdate, byte[] arrdelete) {
            GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataTableRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataTableRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.updatebehavior = updatebehavior;
            inValue.arrtable = arrtable;
            inValue.arrinsert = arrinsert;
            inValue.arrupdate = arrupdate;
            inValue.arrdelete = arrdelete;
            GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataTableResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).DoUpdateDataTable(inValue);
            return retVal.DoUpdateDataTableResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataSetResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.DoUpdateDataSet(GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataSetRequest request) {
            return base.Channel.DoUpdateDataSet(request);
        }
        
        public int DoUpdateDataSet(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, string updatebehavior, byte[] arrdataset, string tablename, byte[] arrinsert, byte[] arrupdate, byte[] arrdelete) {
            GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataSetRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataSetRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.updatebehavior = updatebehavior;
            inValue.arrdataset = arrdataset;
            inValue.tablename = tablename;
            inValue.arrinsert = arrinsert;
            inValue.arrupdate = arrupdate;
            inValue.arrdelete = arrdelete;
            GARRERIA.AccBusiness.GARRERIAService.DoUpdateDataSetResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).DoUpdateDataSet(inValue);
            return retVal.DoUpdateDataSetResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.VoucherUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.VoucherUpdateData(GARRERIA.AccBusiness.GARRERIAService.VoucherUpdateDataRequest request) {
            return base.Channel.VoucherUpdateData(request);
        }
        
        public string VoucherUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            GARRERIA.AccBusiness.GARRERIAService.VoucherUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.VoucherUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.pr_key = pr_key;
            inValue.autotranno = autotranno;
            inValue.tranid = tranid;
            inValue.trannofield = trannofield;
            inValue.dfemptytranno = dfemptytranno;
            inValue.fixedlength = fixedlength;
            inValue.trannolength = trannolength;
            inValue.isnew = isnew;
            GARRERIA.AccBusiness.GARRERIAService.VoucherUpdateDataResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).VoucherUpdateData(inValue);
            return retVal.VoucherUpdateDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.JournalUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.JournalUpdateData(GARRERIA.AccBusiness.GARRERIAService.JournalUpdateDataRequest request) {
            return base.Channel.JournalUpdateData(request);
        }
        
        public string JournalUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            GARRERIA.AccBusiness.GARRERIAService.JournalUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.JournalUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.pr_key = pr_key;
            inValue.autotranno = autotranno;
            inValue.tranid = tranid;
            inValue.trannofield = trannofield;
            inValue.dfemptytranno = dfemptytranno;
            inValue.fixedlength = fixedlength;
            inValue.trannolength = trannolength;
            inValue.isnew = isnew;
            GARRERIA.AccBusiness.GARRERIAService.JournalUpdateDataResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).JournalUpdateData(inValue);
            return retVal.JournalUpdateDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.PurchaseUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.PurchaseUpdateData(GARRERIA.AccBusiness.GARRERIAService.PurchaseUpdateDataRequest request) {
            return base.Channel.PurchaseUpdateData(request);
        }
        
        public string PurchaseUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            GARRERIA.AccBusiness.GARRERIAService.PurchaseUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.PurchaseUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.pr_key = pr_key;
            inValue.autotranno = autotranno;
            inValue.tranid = tranid;
            inValue.trannofield = trannofield;
            inValue.dfemptytranno = dfemptytranno;
            inValue.fixedlength = fixedlength;
            inValue.trannolength = trannolength;
            inValue.isnew = isnew;
            GARRERIA.AccBusiness.GARRERIAService.PurchaseUpdateDataResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).PurchaseUpdateData(inValue);
            return retVal.PurchaseUpdateDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.SaleUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.SaleUpdateData(GARRERIA.AccBusiness.GARRERIAService.SaleUpdateDataRequest request) {
            return base.Channel.SaleUpdateData(request);
        }
        
        public string SaleUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength, bool isnew) {
            GARRERIA.AccBusiness.GARRERIAService.SaleUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.SaleUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.pr_key = pr_key;
            inValue.autotranno = autotranno;
            inValue.tranid = tranid;
            inValue.trannofield = trannofield;
            inValue.dfemptytranno = dfemptytranno;
            inValue.fixedlength = fixedlength;
            inValue.trannolength = trannolength;
            inValue.isnew = isnew;
            GARRERIA.AccBusiness.GARRERIAService.SaleUpdateDataResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).SaleUpdateData(inValue);
            return retVal.SaleUpdateDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.AssetUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.AssetUpdateData(GARRERIA.AccBusiness.GARRERIAService.AssetUpdateDataRequest request) {
            return base.Channel.AssetUpdateData(request);
        }
        
        public string AssetUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, decimal pr_key, bool autotranno, string tranid, string trannofield, string dfemptytranno, bool fixedlength, int trannolength) {
            GARRERIA.AccBusiness.GARRERIAService.AssetUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.AssetUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.pr_key = pr_key;
            inValue.autotranno = autotranno;
            inValue.tranid = tranid;
            inValue.trannofield = trannofield;
            inValue.dfemptytranno = dfemptytranno;
            inValue.fixedlength = fixedlength;
            inValue.trannolength = trannolength;
            GARRERIA.AccBusiness.GARRERIAService.AssetUpdateDataResponse retVal = ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).AssetUpdateData(inValue);
            return retVal.AssetUpdateDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.AssetDepUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.AssetDepUpdateData(GARRERIA.AccBusiness.GARRERIAService.AssetDepUpdateDataRequest request) {
            return base.Channel.AssetDepUpdateData(request);
        }
        
        public void AssetDepUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, System.DateTime trandate) {
            GARRERIA.AccBusiness.GARRERIAService.AssetDepUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.AssetDepUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.tranid = tranid;
            inValue.trandate = trandate;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).AssetDepUpdateData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.AdjustmentUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.AdjustmentUpdateData(GARRERIA.AccBusiness.GARRERIAService.AdjustmentUpdateDataRequest request) {
            return base.Channel.AdjustmentUpdateData(request);
        }
        
        public void AdjustmentUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, System.DateTime trandate) {
            GARRERIA.AccBusiness.GARRERIAService.AdjustmentUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.AdjustmentUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.tranid = tranid;
            inValue.trandate = trandate;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).AdjustmentUpdateData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.CAExpenseUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.CAExpenseUpdateData(GARRERIA.AccBusiness.GARRERIAService.CAExpenseUpdateDataRequest request) {
            return base.Channel.CAExpenseUpdateData(request);
        }
        
        public void CAExpenseUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset) {
            GARRERIA.AccBusiness.GARRERIAService.CAExpenseUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.CAExpenseUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).CAExpenseUpdateData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.ToolAllocationDetailUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.ToolAllocationDetailUpdateData(GARRERIA.AccBusiness.GARRERIAService.ToolAllocationDetailUpdateDataRequest request) {
            return base.Channel.ToolAllocationDetailUpdateData(request);
        }
        
        public void ToolAllocationDetailUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, System.DateTime trandate) {
            GARRERIA.AccBusiness.GARRERIAService.ToolAllocationDetailUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.ToolAllocationDetailUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.tranid = tranid;
            inValue.trandate = trandate;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).ToolAllocationDetailUpdateData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GARRERIA.AccBusiness.GARRERIAService.ClosingEntryUpdateDataResponse GARRERIA.AccBusiness.GARRERIAService.ServiceSoap.ClosingEntryUpdateData(GARRERIA.AccBusiness.GARRERIAService.ClosingEntryUpdateDataRequest request) {
            return base.Channel.ClosingEntryUpdateData(request);
        }
        
        public void ClosingEntryUpdateData(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrdataset, string tranid, string tranno, System.DateTime trandate) {
            GARRERIA.AccBusiness.GARRERIAService.ClosingEntryUpdateDataRequest inValue = new GARRERIA.AccBusiness.GARRERIAService.ClosingEntryUpdateDataRequest();
            inValue.CredentialSoapHeader = CredentialSoapHeader;
            inValue.databasename = databasename;
            inValue.arrdataset = arrdataset;
            inValue.tranid = tranid;
            inValue.tranno = tranno;
            inValue.trandate = trandate;
            ((GARRERIA.AccBusiness.GARRERIAService.ServiceSoap)(this)).ClosingEntryUpdateData(inValue);
        }
    }
}
