// Names that Status_Hr_Require.cs reads as Dm_Hrm_Employee_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Hrm_Employee_Type
    {
        public const string thTableName = "Dm_Hrm_Employee_Type";
    }
}
