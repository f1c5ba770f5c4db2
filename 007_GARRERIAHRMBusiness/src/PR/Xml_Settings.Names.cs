// Names that Pr_Pit_Data.9.cs read as Xml_Settings.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Xml_Settings
    {
        public const string TABLENAME_PR_PIT_DEPENDENT_ANUAL = "TABLENAME_PR_PIT_DEPENDENT_ANUAL";
        public const string TABLENAME_PR_PIT_DEPENDENT_ANUAL_IMPORT = "TABLENAME_PR_PIT_DEPENDENT_ANUAL_IMPORT";
    }
}
