// Names that His_Criteria.cs, His_Criteria_Group.cs, His_Doctor.cs read as HISConstant.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class HISConstant
	{
		public const string HIS_CONTACT_TABLE = "HIS_CONTACT_TABLE";
		public const string HIS_CRITERIA_GROUP_TABLE = "HIS_CRITERIA_GROUP_TABLE";
		public const string HIS_CRITERIA_TABLE = "HIS_CRITERIA_TABLE";
	}
}
