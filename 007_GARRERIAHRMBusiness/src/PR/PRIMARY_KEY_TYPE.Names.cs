// Names that Pr_Pit_Data.AddNewUpdateData.cs read as PRIMARY_KEY_TYPE.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PRIMARY_KEY_TYPE
    {
        public const System.Data.DbType STRING = System.Data.DbType.AnsiString;
    }
}
