// Names that Pr_Salary_Functions.cs read as Fix_Sql.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Fix_Sql
    {
        public const string Alltable_Name = "Alltable_Name";
        public const char CharSplitItem = ',';
        public const char CharSplitWord = ',';
        public const string ParInput = "ParInput";
        public const string xxxStr = "xxxStr";
    }
}
