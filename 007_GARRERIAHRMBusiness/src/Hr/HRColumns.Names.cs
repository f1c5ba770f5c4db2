// Names that Dm_Travel_Business_Destination.cs, Dm_Tree_Position.cs read as HRColumns.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRColumns
    {
        public const string Created_By = "Created_By";
        public const string Created_Date = "Created_Date";
        public const string Depend_Tree_Position_Id = "Depend_Tree_Position_Id";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string Edited_By = "Edited_By";
        public const string Edited_Date = "Edited_Date";
        public const string Forward_To = "Forward_To";
        public const string HR_Redundant_Edit = "HR_Redundant_Edit";
        public const string Id = "Id";
        public const string IsActive = "IsActive";
        public const string Name = "Name";
        public const string Position_Group = "Position_Group";
        public const string REF_ID = "REF_ID";
        public const string Register_Status = "Register_Status";
        public const string Set_Approve = "Set_Approve";
        public const string Sort = "Sort";
        public const string Status_Date = "Status_Date";
        public const string Travel_Business_Destination_Id = "Travel_Business_Destination_Id";
        public const string Tree_Position_Circulars_Id = "Tree_Position_Circulars_Id";
        public const string Tree_Position_Id = "Tree_Position_Id";
    }
}
