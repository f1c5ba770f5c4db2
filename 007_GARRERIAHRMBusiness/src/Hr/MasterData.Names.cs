// Names that Rpt_Hr_Employee_Priority.cs reads as MasterData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MasterData
    {
        public const string PropertyName = "PropertyName";
    }
}
