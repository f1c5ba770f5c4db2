// Names that Hr_Employee_Other_Enroll.cs reads as CommonData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonData
    {
        public const int Language = 0;
    }
}
