// Message ids that Hr_Employee_Contract_Appendix_View.cs localizes as Consts.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Consts
    {
        public const string REFCODE_HR_NEW_APPENDIX_CATEGORY_NEW = "REFCODE_HR_NEW_APPENDIX_CATEGORY_NEW";
        public const string REFCODE_HR_NEW_APPENDIX_STATUS_NEW = "REFCODE_HR_NEW_APPENDIX_STATUS_NEW";
    }
}
