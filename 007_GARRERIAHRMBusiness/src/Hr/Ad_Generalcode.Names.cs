// Names that Hr_Employee_Status_Off.cs reads as Ad_Generalcode.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Ad_Generalcode
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
