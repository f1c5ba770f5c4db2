// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as MessageCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MessageCollection
    {
        public const string ms_Language = "ms_Language";
        public const string ms_User = "ms_User";
    }
}
