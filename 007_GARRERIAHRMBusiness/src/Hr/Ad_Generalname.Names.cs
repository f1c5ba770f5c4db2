// Names that Hr_Employee_Status_Off.cs reads as Ad_Generalname.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Ad_Generalname
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
