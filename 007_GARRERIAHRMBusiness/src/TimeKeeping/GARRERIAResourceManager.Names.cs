// Names that Err_TimeKeeping_Type.cs read as GARRERIAResourceManager.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAResourceManager
    {
        public const string ErrTypeCodeErr = "ErrTypeCodeErr";
        public const string ErrTypeCodeInfo = "ErrTypeCodeInfo";
        public const string ErrTypeCodeNull = "ErrTypeCodeNull";
        public const string ErrTypeCodeTable = "ErrTypeCodeTable";
        public const string ErrTypeSalaryComErr = "ErrTypeSalaryComErr";
        public const string ErrTypeSalaryComInfor = "ErrTypeSalaryComInfor";
        public const string ErrTypeSalaryComNull = "ErrTypeSalaryComNull";
        public const string ErrTypeSalaryComTable = "ErrTypeSalaryComTable";
    }
}
