// Names that Hr_Employee_Position_Temp_Web.cs reads as Hr_Employee_Position_Temp_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Position_Temp_Type
    {
        public const string DEFAULT = "DEFAULT";
    }
}
