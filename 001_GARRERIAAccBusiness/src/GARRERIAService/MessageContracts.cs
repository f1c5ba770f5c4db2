// Message contracts of the ServiceSoap proxy that ServiceSoap.cs and Reference.ServiceSoapClient.cs name but no file of the
// first commit defines (the credential header, the Ready/GetCompanyInfo/transaction requests and the responses).
// Written from the client's own use of them; the server they talk to is an outside host.
namespace GARRERIA.AccBusiness.GARRERIAService {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CredentialSoapHeader {
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public int Id { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="Ready", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReadyRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompanyInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCompanyInfoRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string appCode;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginTransaction", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class BeginTransactionRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string databasename;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RollbackTransaction", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RollbackTransactionRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CommitTransaction", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CommitTransactionRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public GARRERIA.AccBusiness.GARRERIAService.CredentialSoapHeader CredentialSoapHeader;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="ReadyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ReadyResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ReadyResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompanyInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCompanyInfoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCompanyInfoResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DoExecuteNonQueryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoExecuteNonQueryResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int DoExecuteNonQueryResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DoExecuteScalarResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoExecuteScalarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public object DoExecuteScalarResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DoExecuteReaderResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoExecuteReaderResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DoExecuteReaderResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DoLoadDataTableResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoLoadDataTableResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DoLoadDataTableResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DoLoadDataSetResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoLoadDataSetResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DoLoadDataSetResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="BeginTransactionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class BeginTransactionResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="RollbackTransactionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RollbackTransactionResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="CommitTransactionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CommitTransactionResponse {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DoUpdateDataTableResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoUpdateDataTableResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int DoUpdateDataTableResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DoUpdateDataSetResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DoUpdateDataSetResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int DoUpdateDataSetResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="VoucherUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class VoucherUpdateDataResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string VoucherUpdateDataResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="JournalUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class JournalUpdateDataResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string JournalUpdateDataResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PurchaseUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PurchaseUpdateDataResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string PurchaseUpdateDataResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SaleUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaleUpdateDataResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SaleUpdateDataResult;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AssetUpdateDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AssetUpdateDataResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AssetUpdateDataResult;
    }
}
