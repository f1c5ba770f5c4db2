// Members the other pieces of Hrm_Job_Desc_Position_Level use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hrm_Job_Desc_Position_Level
    {
        private const string FIELD_UNID = "UNID";
        private const string FIELD_DISPLAY_NM = "DISPLAY_NM";
    }
}
