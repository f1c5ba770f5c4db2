// Names that GetDm_KPI.cs read as DataGlobal.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class DataGlobal
	{
		public const string C_EVATION_LEVEL_HIGHT = "C_EVATION_LEVEL_HIGHT";
		public const string C_EVATION_LEVEL_LOW = "C_EVATION_LEVEL_LOW";
		public const string ENUM_COLLECTIVE_TYPE = "ENUM_COLLECTIVE_TYPE";
		public const string ENUM_PERSONAL_LEVEL1 = "ENUM_PERSONAL_LEVEL1";
		public const string ENUM_PERSONAL_LEVEL2 = "ENUM_PERSONAL_LEVEL2";
	}
}
