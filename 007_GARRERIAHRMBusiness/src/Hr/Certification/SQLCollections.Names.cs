// Names that Rpt_Hr_Employee_Matrix.cs reads as SQLCollections.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class SQLCollections
    {
        public const string GetAllData_Hr_Record_EmpMatrix = "GetAllData_Hr_Record_EmpMatrix";
        public const string GetAllData_Hr_Record_EmpQualification = "GetAllData_Hr_Record_EmpQualification";
        public const string Hr_Empployee = "Hr_Empployee";
        public const string Hr_Record_EmpMatrix = "Hr_Record_EmpMatrix";
        public const string Hr_Record_EmpMatrix_Discard = "Hr_Record_EmpMatrix_Discard";
        public const string Hr_Record_EmpMatrix_End = "";
        public const string Hr_Record_EmpMatrix_Filter = "Hr_Record_EmpMatrix_Filter";
        public const string Hr_Record_EmpMatrix_OrgUnit = "Hr_Record_EmpMatrix_OrgUnit";
        public const string Hr_Record_EmpMatrix_RequestType = "Hr_Record_EmpMatrix_RequestType";
        public const string Hr_employe_todiscard = "Hr_employe_todiscard";
        public const string Hr_employe_todiscard_End = "";
    }
}
