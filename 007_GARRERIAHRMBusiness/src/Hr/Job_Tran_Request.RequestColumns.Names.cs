// Members the other pieces of Job_Tran_Request use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Job_Tran_Request
    {
        private const string strApprover_Id = "Approver_Id";
        private const string strApprover_Name = "Approver_Name";
        private const string strNote_Status = "Note_Status";
        private const string strType_Gender_Id = "Type_Gender_Id";
        private const string strType_Gender_Name = "Type_Gender_Name";
        private const string strExpired_Id = "Expired_Id";
        private const string strExpired_Name = "Expired_Name";
        private const string strSend_Id = "Send_Id";
        private const string strSend_Name = "Send_Name";
        private string dAY_SEND;
        private static readonly string strTableName = "Job_Tran_Request";
        private const string strAdmin_Take = "Admin_Take";
        private const string strAdmin_Complete = "Admin_Complete";
        private const string strIniciator_Name = "Iniciator_Name";
        private const string strJob_Title_Id = "Job_Title_Id";
        private const string strJob_Title_Name = "Job_Title_Name";
        private const string strRequest = "Request";
        private const string strDescription = "Description";
        private const string strSalary_From = "Salary_From";
        private const string strSalary_To = "Salary_To";
        private const string strQuantity = "Quantity";
        private const string strJob_Open_Reason_Id = "Job_Open_Reason_Id";
        private const string strJob_Open_Reason_Name = "Job_Open_Reason_Name";
        private const string strApprove_Type_Id = "Approve_Type_Id";
        private const string strApprove_Type_Name = "Approve_Type_Name";
        private const string strAge_From = "Age_From";
        private const string strAge_To = "Age_To";
        private const string strFile_Attach = "File_Attach";
        private const string strCost_From = "Cost_From";
        private const string strCost_To = "Cost_To";
        private const string strCost_Currency_Id = "Cost_Currency_Id";
        private const string strCost_Currency_Name = "Cost_Currency_Name";
        private const string strType_Recruit_Id = "Type_Recruit_Id";
        private const string strType_Recruit_Name = "Type_Recruit_Name";
        private const string strProfile_Open_Reason_Id = "Profile_Open_Reason_Id";
        private const string strProfile_Open_Reason_Name = "Profile_Open_Reason_Name";
        private const string strProfile_Time_Required = "Profile_Time_Required";
        private const string strOpen_Share = "Open_Share";
        private const string strAllow_Resource_To_Apply = "Allow_Resource_To_Apply";
        private const string strJob_Tran_Revi_Id = "Job_Tran_Revi_Id";
        private const string strJob_Tran_Revi_Name = "Job_Tran_Revi_Name";
        private const string strNote_Revi = "Note_Revi";
        private const string strGender = "Gender";
        private const string strNote = "Note";
    }
}
