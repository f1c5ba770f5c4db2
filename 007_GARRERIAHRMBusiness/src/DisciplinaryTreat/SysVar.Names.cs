// Names that Dt_Rewards_Meeting.cs read as SysVar.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class SysVar
	{
		public const string MAIL_ACTIVE = "MAIL_ACTIVE";
	}
}
