// Members the other pieces of Job_Tran_Request use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Job_Tran_Request
    {
        private string strApprover_Id;
        private string strApprover_Name;
        private string strNote_Status;
        private string strType_Gender_Id;
        private string strType_Gender_Name;
        private string strExpired_Id;
        private string strExpired_Name;
        private string strSend_Id;
        private string strSend_Name;
        private string dAY_SEND;
        private static readonly string strTableName = "Job_Tran_Request";
        private string strAdmin_Take;
        private string strAdmin_Complete;
        private string strIniciator_Name;
        private string strJob_Title_Id;
        private string strJob_Title_Name;
        private string strRequest;
        private string strDescription;
        private string strSalary_From;
        private string strSalary_To;
        private string strQuantity;
        private string strJob_Open_Reason_Id;
        private string strJob_Open_Reason_Name;
        private string strApprove_Type_Id;
        private string strApprove_Type_Name;
        private string strAge_From;
        private string strAge_To;
        private string strFile_Attach;
        private string strCost_From;
        private string strCost_To;
        private string strCost_Currency_Id;
        private string strCost_Currency_Name;
        private string strType_Recruit_Id;
        private string strType_Recruit_Name;
        private string strProfile_Open_Reason_Id;
        private string strProfile_Open_Reason_Name;
        private string strProfile_Time_Required;
        private string strOpen_Share;
        private string strAllow_Resource_To_Apply;
        private string strJob_Tran_Revi_Id;
        private string strJob_Tran_Revi_Name;
        private string strNote_Revi;
    }
}
