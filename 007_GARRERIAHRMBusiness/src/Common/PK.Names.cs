// Names that Bi_Data_V2.Mes_Performance_Emp_V3.cs reads as PK.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class PK
    {
        public const string fd_Emp_Per_Date = "fd_Emp_Per_Date";
        public const string fd_Emp_Per_Date_To = "fd_Emp_Per_Date_To";
        public const string fs_Str_Filter = "fs_Str_Filter";
    }
}
