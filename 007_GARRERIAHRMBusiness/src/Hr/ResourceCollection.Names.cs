// Names that Hr_Employee_Other_Enroll.cs reads as ResourceCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ResourceCollection
    {
        public const string GARRERIA_RESOURCES_DUPLICATED = "GARRERIA_RESOURCES_DUPLICATED";
        public const string GARRERIA_RESOURCES_RECORD = "GARRERIA_RESOURCES_RECORD";
        public const string HR_EMPLOYEE_RESOURCES_EMPLOYEE_NAME = "HR_EMPLOYEE_RESOURCES_EMPLOYEE_NAME";
        public const string HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT = "HR_LIST_CARD_CODE_RESOURCES_FORM_TEXT";
    }
}
