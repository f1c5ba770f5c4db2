// Names that Hr_Employee_Position_Concurrently.cs reads as HrmSystemVariableCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrmSystemVariableCollection
    {

        internal static class Local_IsRestMommy
        {
            public const string Code = "Code";
        }
    }
}
