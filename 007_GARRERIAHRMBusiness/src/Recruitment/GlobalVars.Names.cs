// Names that Hr_Candidates_Info_New_Temp.CheckBusinessRules.cs read as GlobalVars.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GlobalVars
	{
		public const string TN_DM_SYS_DISTRICTS = "TN_DM_SYS_DISTRICTS";
		public const string TN_KS_FS = "TN_KS_FS";
	}
}
