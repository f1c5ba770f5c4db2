// Names that Hr_Employee_Status_Off.cs reads as Hr_Status_Off.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Status_Off
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
