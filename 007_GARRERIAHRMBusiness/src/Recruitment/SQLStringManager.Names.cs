// Names that Hr_Candidates_Images.cs read as SQLStringManager.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class SQLStringManager
	{
		public const string HrmAllAccessRights = "HrmAllAccessRights";
	}
}
