// Names that Status_Hr_Require.cs reads as SStatus_Hr_Require.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SStatus_Hr_Require
    {
        public const string thArise_Date = "thArise_Date";
        public const string thCreated_By = "thCreated_By";
        public const string thCreated_Date = "thCreated_Date";
        public const string thDataTable = "thDataTable";
        public const string thDisplay_Order = "thDisplay_Order";
        public const string thEmployee_Id = "thEmployee_Id";
        public const string thIs_Cow_Employee = "thIs_Cow_Employee";
        public const string thLast_Updated_By = "thLast_Updated_By";
        public const string thLast_Updated_Date = "thLast_Updated_Date";
        public const string thNote = "thNote";
        public const string thOutput_Id = "thOutput_Id";
        public const string thRequire_Id = "thRequire_Id";
        public const string thRequire_Type_Id = "thRequire_Type_Id";
        public const string thSolve_State = "thSolve_State";
        public const string thStatus_Id = "thStatus_Id";
        public const string thTuition_Claim_Id = "thTuition_Claim_Id";
        public const string vEmployee_Id = "vEmployee_Id";
    }
}
