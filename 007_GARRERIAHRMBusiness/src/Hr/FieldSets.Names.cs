// Names that Hr_Employee_Leave_About.cs reads as FieldSets.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldSets
    {
        public const string _list = "_list";
        public const string _load_name = "_load_name";
    }
}
