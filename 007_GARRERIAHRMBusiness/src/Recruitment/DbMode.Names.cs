// Names that Hr_Candidates_Info.cs read as DbMode.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DbMode
	{
		public const string ONPREMISE = "ONPREMISE";
	}
}
