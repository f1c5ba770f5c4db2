// Names that Hr_Employee_Position_Edit.cs reads as Dm_Posotion.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Posotion
    {
        public const string C_VIEW = "C_VIEW";
    }
}
