namespace GARRERIA.Base
{
    public partial class ExcelTemplateConfig
    {
        /// <summary>The template column (result column name) the setting applies to.</summary>
        public string Template { get; set; }

        /// <summary>Position of the column among the configured columns (sorted ascending).</summary>
        public int Sequence_No { get; set; }
    }

    /// <summary>Column names of the report tables the Excel export reads, each the name it states.</summary>
    internal static class GlobalVar
    {
        public const string GridGroupLevel = "GridGroupLevel";
    }
}
