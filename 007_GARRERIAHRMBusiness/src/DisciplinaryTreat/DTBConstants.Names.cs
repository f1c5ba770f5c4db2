// Names that Dt_Rewards.cs read as DTBConstants.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class DTBConstants
	{
		public const string DT_Rewards = "DT_Rewards";
	}
}
