// Names that Hr_Employee_Uniform_Exp_View.cs reads as GARRERIAFiledName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAFiledName
    {
        public const string AccEmpMasterExpenToGL = "AccEmpMasterExpenToGL";
        public const string AccEmpMasterExpenToGLID = "AccEmpMasterExpenToGLID";
        public const string AccPenaltyAmount = "AccPenaltyAmount";
        public const string AccPenaltyAmountID = "AccPenaltyAmountID";
        public const string AccPenaltyAmountToGL = "AccPenaltyAmountToGL";
        public const string AccPenaltyAmountToGLID = "AccPenaltyAmountToGLID";
        public const string AccUniformExpense = "AccUniformExpense";
        public const string AccUniformExpenseID = "AccUniformExpenseID";
        public const string AccUniformIncome = "AccUniformIncome";
        public const string AccUniformIncomeID = "AccUniformIncomeID";
        public const string ActualTurn = "ActualTurn";
        public const string Amt = "Amt";
        public const string ApproveM4Date = "ApproveM4Date";
        public const string ApproveM5Date = "ApproveM5Date";
        public const string Approved_By = "Approved_By";
        public const string Approved_By_M4 = "Approved_By_M4";
        public const string Approved_By_M5 = "Approved_By_M5";
        public const string Approved_Date = "Approved_Date";
        public const string Attention_Note = "Attention_Note";
        public const string Attention_Note2 = "Attention_Note2";
        public const string Begin_Date = "Begin_Date";
        public const string Code = "Code";
        public const string CompanyAmount = "CompanyAmount";
        public const string ConvertAmount = "ConvertAmount";
        public const string ConvertTurn = "ConvertTurn";
        public const string EmployeeAmount = "EmployeeAmount";
        public const string EmployeeID = "EmployeeID";
        public const string EmployeeProbationStatus = "EmployeeProbationStatus";
        public const string EmployeeStatus = "EmployeeStatus";
        public const string End_Date = "End_Date";
        public const string Exp_Date = "Exp_Date";
        public const string Is_Get_From_Uniform = "Is_Get_From_Uniform";
        public const string JobTitle = "JobTitle";
        public const string JoinDate = "";
        public const string LatestUniform_Date = "LatestUniform_Date";
        public const string Name = "Name";
        public const string OrganizationID = "OrganizationID";
        public const string OrganizationName = "OrganizationName";
        public const string OrganizationStructureID = "OrganizationStructureID";
        public const string Organization_Address = "Organization_Address";
        public const string P00025OrganizationID = "P00025OrganizationID";
        public const string PenaltyAmount = "PenaltyAmount";
        public const string Period = "Period";
        public const string Policy_Note = "Policy_Note";
        public const string Policy_Period = "Policy_Period";
        public const string PositionID = "PositionID";
        public const string PositionName = "PositionName";
        public const string QuantityOfUniform = "QuantityOfUniform";
        public const string Remark = "Remark";
        public const string Sex = "Sex";
        public const string Size = "Size";
        public const string Start_Date = "Start_Date";
        public const string Status = "Status";
        public const string TerminationDate = "TerminationDate";
        public const string ToDate = "ToDate";
        public const string UOEDescription = "UOEDescription";
        public const string UOEName = "UOEName";
        public const string UOE_ID = "UOE_ID";
        public const string U_Code = "U_Code";
        public const string U_Period = "U_Period";
        public const string UniformPrice = "UniformPrice";
        public const string Uniform_Is_MultiSize = "Uniform_Is_MultiSize";
        public const string Uniform_Note = "Uniform_Note";
        public const string Uniform_Remark = "Uniform_Remark";
        public const string UserDate = "UserDate";
        public const string UserID = "UserID";
    }
}
