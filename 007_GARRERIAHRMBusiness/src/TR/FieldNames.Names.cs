// Names that Dm_Tr_Project.cs, Job_Planning.cs read as FieldNames.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class FieldNames
	{
		public const string ACTIVE = "ACTIVE";
		public const string NAME = "NAME";
		public const string OWNER_ID = "OWNER_ID";
		public const string Opp_ID = "Opp_ID";
		public const string Project_Cd = "Project_Cd";
		public const string SEPARATOR = "SEPARATOR";
	}
}
