// Names that Rpt_Disciplinary_Action.cs read as HRMTables.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class HRMTables
	{
		public const string T_HRM_DISCIPLINARY_TREAT = "T_HRM_DISCIPLINARY_TREAT";
	}
}
