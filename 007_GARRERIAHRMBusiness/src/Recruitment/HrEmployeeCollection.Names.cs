// Names that Hr_Candidates_Collated.cs read as HrEmployeeCollection.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class HrEmployeeCollection
	{
		public const string Sex_Name = "Sex_Name";
	}
}
