// Names that Hr_Candidates_Collated.cs read as Hr_Training_Name.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Training_Name
	{
		public const string Field_Training_ID = "Field_Training_ID";
		public const string Table_Name = "Hr_Training_Name";
	}
}
