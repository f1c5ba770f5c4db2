// Names that Hr_Employee_Position_Edit.cs reads as Hr_Posotion_Data.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Posotion_Data
    {
        public const string C_REMIND_BEFORE = "C_REMIND_BEFORE";
    }
}
