// Members of Hr_Request_Err_Timekeeping that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Request_Err_Timekeeping
    {
        private const string CreatedDate_FieldName = "CreatedDate_FieldName";
        private const string Employee_Id_FieldName = "Employee_Id_FieldName";
        private const string From_Date_FieldName = "From_Date_FieldName";
        private const string Hr_Request_Status_Id_FieldName = "Hr_Request_Status_Id_FieldName";
        private const string Job_Tran_Id_FieldName = "Job_Tran_Id_FieldName";
        private const string Job_Tran_Id_Step_Condition_FieldName = "Job_Tran_Id_Step_Condition_FieldName";
        private const string Job_Tran_PrKeys_Robot_FieldName = "Job_Tran_PrKeys_Robot_FieldName";
        private const string Job_Tran_Pr_Organization_Id_FieldName = "Job_Tran_Pr_Organization_Id_FieldName";
        private const string Job_Tran_Status_Id_FieldName = "Job_Tran_Status_Id_FieldName";
        private const string Job_Tran_Step_Employee_Id_FieldName = "Job_Tran_Step_Employee_Id_FieldName";
        private const string Job_Tran_Step_Id_FieldName = "Job_Tran_Step_Id_FieldName";
        private const string Job_Tran_Step_Name_FieldName = "Job_Tran_Step_Name_FieldName";
        private const string ModifiedDate_FieldName = "ModifiedDate_FieldName";
        private const string ModifiedNetWorkID_FieldName = "ModifiedNetWorkID_FieldName";
        private const string ModifiedNetWork_FieldName = "ModifiedNetWork_FieldName";
        private const string Position_Id_FieldName = "Position_Id_FieldName";
        private const string PrKeys_FieldName = "PrKeys_FieldName";
        private const string PrKeys_Id_FieldName = "PrKeys_Id_FieldName";
        private const string Pr_Org_Contly_FieldName = "Pr_Org_Contly_FieldName";
        private const string Pr_Org_Contly_Id_FieldName = "Pr_Org_Contly_Id_FieldName";
        private const string Pr_Organization_Id_FieldName = "Pr_Organization_Id_FieldName";
        private const string Reason_Sup_Group_Id_FieldName = "Reason_Sup_Group_Id_FieldName";
        private const string To_Date_FieldName = "To_Date_FieldName";
        private const string Reason_Err_Id_FieldName = "Reason_Err_Id_FieldName";
        private const string PrKeys_ByRow = "PrKeys_ByRow";
        // The user kinds UserType is compared with.
        private const string Submit_Manage = "Submit_Manage";
        private const string Approved_Manage = "Approved_Manage";

        private static class Description
        {
            public const string Description_FieldName = "Description";
        }
    }
}
