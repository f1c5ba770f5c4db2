// Names that List_Employee_Group_Mail.cs reads as Hrm_Content_Training_Course_Detail.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hrm_Content_Training_Course_Detail
    {
        public const string _TABLE = "_TABLE";
        public const string content_training_id = "content_training_id";
        public const string is_pass = "is_pass";
    }
}
