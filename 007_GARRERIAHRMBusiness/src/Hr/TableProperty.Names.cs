// Names that Hr_Employee_Cerfitication.cs reads as TableProperty.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableProperty
    {
        public const string SELECT = "";
    }
}
