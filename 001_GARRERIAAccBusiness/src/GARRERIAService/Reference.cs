namespace GARRERIA.AccBusiness.GARRERIAService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoExecuteNonQuery", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoExecuteNonQueryRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrcommand;
        
        public DoExecuteNonQueryRequest() {
        }
        
        public DoExecuteNonQueryRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrcommand = arrcommand;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoExecuteScalar", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoExecuteScalarRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrcommand;
        
        public DoExecuteScalarRequest() {
        }
        
        public DoExecuteScalarRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrcommand = arrcommand;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoExecuteReader", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoExecuteReaderRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrcommand;
        
        public DoExecuteReaderRequest() {
        }
        
        public DoExecuteReaderRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrcommand = arrcommand;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DoLoadDataTable", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoLoadDataTableRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] arrcommand;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string tablename;
        
        public DoLoadDataTableRequest() {
        }
        
        public DoLoadDataTableRequest(GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader, string databasename, byte[] arrcommand, string tablename) {
            this.CredentialSoapHeader = CredentialSoapHeader;
            this.databasename = databasename;
            this.arrcommand = arrcommand;
            this.tablename = tablename;
        }
    }
}
