// Names that Mes_Po_Plan_Step.cs read as IdKeys.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class IdKeys
	{
		public const string Mes_Po_Plan_Step = "Mes_Po_Plan_Step";
	}
}
