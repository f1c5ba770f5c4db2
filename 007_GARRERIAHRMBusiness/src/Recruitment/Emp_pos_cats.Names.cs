// Names that Hr_recruitment_request_new.cs read as Emp_pos_cats.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Emp_pos_cats
	{
		public const string EMP_POS_CAT = "EMP_POS_CAT";
		public const string TABLE_NAME = "Emp_pos_cats";
	}
}
