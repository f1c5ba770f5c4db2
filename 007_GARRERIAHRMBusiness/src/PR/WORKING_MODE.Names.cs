// Names that Pr_Pit_Data.5.cs read as WORKING_MODE.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class WORKING_MODE
    {
        public const string ON_DB = "ON_DB";
    }
}
