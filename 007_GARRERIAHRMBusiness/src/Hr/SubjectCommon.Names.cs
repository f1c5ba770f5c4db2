// Names that Hr_Employee_Leave_About_Web.LoadOtherDm.cs reads as SubjectCommon.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SubjectCommon
    {
        public const string YESNO_NO = "YESNO_NO";
    }
}
