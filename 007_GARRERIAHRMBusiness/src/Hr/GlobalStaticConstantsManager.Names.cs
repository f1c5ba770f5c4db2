// Names that Hr_Employee_Other.cs reads as GlobalStaticConstantsManager.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GlobalStaticConstantsManager
    {
        public const string mConAddNew = "mConAddNew";
        public const string mConGlobalOpenCurlyBr = "mConGlobalOpenCurlyBr";
        public const string mConGlobalSeperateParams = "mConGlobalSeperateParams";
    }
}
