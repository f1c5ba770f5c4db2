// Names that Hr_Recruitment_New_Manager.cs read as DataAccess.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DataAccess
	{
		public const string TABLENAME = "DataAccess";
	}
}
