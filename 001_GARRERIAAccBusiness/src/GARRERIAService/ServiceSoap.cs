using System;

namespace GARRERIA.AccBusiness.GARRERIAService
{
	    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GARRERIAService.ServiceSoap")]
    public interface ServiceSoap
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Ready", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReadyResponse Ready(ReadyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCompanyInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetCompanyInfoResponse GetCompanyInfo(GetCompanyInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoExecuteNonQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DoExecuteNonQueryResponse DoExecuteNonQuery(DoExecuteNonQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoExecuteScalar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DoExecuteScalarResponse DoExecuteScalar(DoExecuteScalarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoExecuteReader", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DoExecuteReaderResponse DoExecuteReader(DoExecuteReaderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoLoadDataTable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DoLoadDataTableResponse DoLoadDataTable(DoLoadDataTableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoLoadDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DoLoadDataSetResponse DoLoadDataSet(DoLoadDataSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BeginTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        BeginTransactionResponse BeginTransaction(BeginTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RollbackTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RollbackTransactionResponse RollbackTransaction(RollbackTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CommitTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CommitTransactionResponse CommitTransaction(CommitTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoUpdateDataTable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DoUpdateDataTableResponse DoUpdateDataTable(DoUpdateDataTableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DoUpdateDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DoUpdateDataSetResponse DoUpdateDataSet(DoUpdateDataSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VoucherUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        VoucherUpdateDataResponse VoucherUpdateData(VoucherUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/JournalUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        JournalUpdateDataResponse JournalUpdateData(JournalUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PurchaseUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PurchaseUpdateDataResponse PurchaseUpdateData(PurchaseUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaleUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SaleUpdateDataResponse SaleUpdateData(SaleUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AssetUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        AssetUpdateDataResponse AssetUpdateData(AssetUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AssetDepUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        AssetDepUpdateDataResponse AssetDepUpdateData(AssetDepUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AdjustmentUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        AdjustmentUpdateDataResponse AdjustmentUpdateData(AdjustmentUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CAExpenseUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CAExpenseUpdateDataResponse CAExpenseUpdateData(CAExpenseUpdateDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ToolAllocationDetailUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ToolAllocationDetailUpdateDataResponse ToolAllocationDetailUpdateData(ToolAllocationDetailUpdateDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ClosingEntryUpdateData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ClosingEntryUpdateDataResponse ClosingEntryUpdateData(ClosingEntryUpdateDataRequest request);
    }
}
