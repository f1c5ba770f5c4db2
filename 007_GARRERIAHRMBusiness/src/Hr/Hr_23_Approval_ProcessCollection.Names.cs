// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as Hr_23_Approval_ProcessCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_23_Approval_ProcessCollection
    {
        public const string APPROVAL_PROCESS_NAME = "APPROVAL_PROCESS_NAME";
        public const string FIELD_Approval_Process_ID = "Approval_Process_ID";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
