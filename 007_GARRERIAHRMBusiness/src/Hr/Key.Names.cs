// Names that Emp_Internal_Request.cs reads as Key.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Key
    {
        public const string Comment = "Comment";
        public const string Content = "Content";
        public const string Country = "Country";
        public const string Day_Effect = "Day_Effect";
        public const string Day_End = "";
        public const string Day_Request = "Day_Request";
        public const string Day_Start = "Day_Start";
        public const string Employee_Id = "Employee_Id";
        public const string Full_Name = "Full_Name";
        public const string HRM904 = "HRM904";
        public const string IdList = "IdList";
        public const string Internal_Request_Excluded_Fields = "Internal_Request_Excluded_Fields";
        public const string Internal_Request_Id = "Internal_Request_Id";
        public const string Is_Transfer = "Is_Transfer";
        public const string Job_Tran_Group_Id = "Job_Tran_Group_Id";
        public const string Job_Tran_Group_Name = "Job_Tran_Group_Name";
        public const string Job_Tran_Id = "Job_Tran_Id";
        public const string Job_Type_Id = "Job_Type_Id";
        public const string Job_Type_Name = "Job_Type_Name";
        public const string Key_Id = "Key_Id";
        public const string Manager_Id = "Manager_Id";
        public const string Manager_Id_New = "Manager_Id_New";
        public const string Manager_Name = "Manager_Name";
        public const string Manager_Pr_Org_Id = "Manager_Pr_Org_Id";
        public const string Manager_Pr_Org_Id_New = "Manager_Pr_Org_Id_New";
        public const string Manager_Pr_Org_Name = "Manager_Pr_Org_Name";
        public const string Manager_Pr_Org_Name_New = "Manager_Pr_Org_Name_New";
        public const string Position_Fnc_Id = "Position_Fnc_Id";
        public const string Position_Fnc_Id_Old = "Position_Fnc_Id_Old";
        public const string Position_Fnc_Id_To = "Position_Fnc_Id_To";
        public const string Position_Fnc_Name = "Position_Fnc_Name";
        public const string Position_Fnc_Name_Old = "Position_Fnc_Name_Old";
        public const string Position_Fnc_Name_To = "Position_Fnc_Name_To";
        public const string Pr_Org_Id = "Pr_Org_Id";
        public const string Pr_Org_Id_List = "Pr_Org_Id_List";
        public const string Pr_Org_Id_Old = "Pr_Org_Id_Old";
        public const string Pr_Org_Id_To = "Pr_Org_Id_To";
        public const string Pr_Org_Name = "Pr_Org_Name";
        public const string Pr_Org_Name_Old = "Pr_Org_Name_Old";
        public const string Pr_Org_Name_To = "Pr_Org_Name_To";
        public const string Priority_Level_Id = "Priority_Level_Id";
        public const string Reason_Reject = "Reason_Reject";
        public const string Related_Id = "Related_Id";
        public const string Resource_Id = "Resource_Id";
        public const string Resource_Id_List = "Resource_Id_List";
        public const string Status_Id = "Status_Id";
        public const string Step_Employee_Id = "Step_Employee_Id";
        public const string Step_Employee_Id_List = "Step_Employee_Id_List";
        public const string Step_Num = "Step_Num";
        public const string Time_Unit_Id = "Time_Unit_Id";
        public const string Total_Time = "Total_Time";
        public const string Work_Place_Id_Old = "Work_Place_Id_Old";
        public const string Work_Place_Id_To = "Work_Place_Id_To";
    }
}
