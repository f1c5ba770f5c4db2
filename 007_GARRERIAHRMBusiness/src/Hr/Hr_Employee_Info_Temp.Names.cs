// Names that Hr_Employee_Info_Temp_Web_Quick.cs reads as Hr_Employee_Info_Temp.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Info_Temp
    {
        public const string QUERY = "";
    }
}
