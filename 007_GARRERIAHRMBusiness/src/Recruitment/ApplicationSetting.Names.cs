// Names that Hr_Candidates_Images.cs read as ApplicationSetting.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class ApplicationSetting
	{
		public const string LoadDataRowNum = "LoadDataRowNum";
	}
}
