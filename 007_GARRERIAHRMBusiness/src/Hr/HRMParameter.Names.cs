// Names that Hr_Employee_Leave_About_New.CheckBusinessRules.cs reads as HRMParameter.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMParameter
    {

        internal static class ReasonLeaveApply
        {
            public const string Maternity_MIF_mo_non_dau_thai = "Maternity_MIF_mo_non_dau_thai";
            public const string Maternity_MIF_nghi_an_dieu_trong_thai_ky = "Maternity_MIF_nghi_an_dieu_trong_thai_ky";
        }
    }
}
