// Names that Hr_Setup_Employee_KPI.cs read as FieldNames.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class FieldNames
	{
		public const string COMMENT = "COMMENT";
		public const string END_DATE = "END_DATE";
		public const string EXPIRE = "EXPIRE";
		public const string FR_KEY = "FR_KEY";
		public const string ID = "ID";
		public const string KPI_ID = "KPI_ID";
		public const string REASON = "REASON";
		public const string START_DATE = "START_DATE";
		public const string TARGET = "TARGET";
		public const string UNIT = "UNIT";
		public const string WEIGHT = "WEIGHT";
	}
}
