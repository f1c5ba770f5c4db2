// Names that Hr_Ask_Position_Point_STD.cs read as F.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class F
	{
		public const string CompetencyCode = "CompetencyCode";
		public const string CreatedActs = "CreatedActs";
		public const string CreatedBy = "CreatedBy";
		public const string CreatedDate = "CreatedDate";
		public const string HrAskId = "HrAskId";
		public const string HrPointCode = "HrPointCode";
		public const string InsertedBy = "InsertedBy";
		public const string PositionId = "PositionId";
		public const string UpdatedBy = "UpdatedBy";
		public const string UpdatedDate = "UpdatedDate";
	}
}
