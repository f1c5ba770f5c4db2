// Names that Hr_Employee_Position_Edit.cs reads as Dm_Kind_Labor_Level.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Kind_Labor_Level
    {
        public const string C_VIEW = "C_VIEW";
    }
}
