// Names that Rpt_Dt_Rewards.cs read as CommonSql.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class CommonSql
	{
		public const string LANGUAGE_KEY = "LANGUAGE_KEY";
	}
}
