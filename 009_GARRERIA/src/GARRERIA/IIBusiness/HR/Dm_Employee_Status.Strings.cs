// Names that Dm_Employee_Status.cs reads as Strings.X: the table, its columns and resource keys are the names
// they state, message texts are their message ids, the characters an id may not hold are what their names say.
// The SQL of the reference checks (HRM_Employee_Check_Reference, IIF_*) is not in the tree: empty.
namespace GARRERIA.IIBusiness.HR
{
    internal static class Strings
    {
        internal const string Apostrophe = "'";
        internal const string BackSlash = "\\";
        internal const string Code = "Code";
        internal const string Description = "Description";
        internal const string Dm_Employee_Status = "Dm_Employee_Status";
        internal const string Employee_Status = "Employee_Status";
        internal const string Employee_Status_ID = "Employee_Status_ID";
        internal const string Employee_Status_Name = "Employee_Status_Name";
        internal const string Employee_Status_NameE = "Employee_Status_NameE";
        internal const string Exe_DeleteFail_OlapViewer = "Exe_DeleteFail_OlapViewer";
        internal const string Hrm_Employee = "Hrm_Employee";
        internal const string HRM_Employee_Check_Reference = "";
        internal const string IDExistsSpecialCharacter = "IDExistsSpecialCharacter";
        internal const string IIF_Dm_Employee_Status_IsWorking = "";
        internal const string IIF_Dm_Employee_Status_Name = "";
        internal const string Is_Working = "Is_Working";
        internal const string Is_Working_Error = "Is_Working_Error";
        internal const string Other_Name = "Other_Name";
        internal const string PercentSign = "%";
        internal const string Short_Name = "Short_Name";
        internal const string Slash = "/";
        internal const string Sort_Order = "Sort_Order";
        internal const string Space = " ";
        internal const string Str_IDExistsSpecialCharacter = "Str_IDExistsSpecialCharacter";
    }
}
