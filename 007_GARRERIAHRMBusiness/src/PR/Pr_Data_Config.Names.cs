// Names that Pr_Pit_Data reads as Pr_Data_Config.X (columns of the config rows: COLUMN_NAME and
// FORMULA are the column_name and formula fields of LoadFields), and the one-argument constructor
// that Pr_Pit_Data calls.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Data_Config
    {
        public const string COL_COLUMN_NAME = "column_name";
        public const string COL_FORMULA = "formula";
        public const string COL_FOR_UPDATE = "for_update";
        public const string COL_PREV_COLUMN = "prev_column";

        /// <summary>The config with its rows loaded for the form set later (FormName empty loads none).</summary>
        public Pr_Data_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : this(ftsmain, false)
        {
        }
    }
}
