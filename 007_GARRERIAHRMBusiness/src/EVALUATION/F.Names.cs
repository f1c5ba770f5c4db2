// Names that Hr_Employee_Kpi_Summary.EditAndKpiPoints.cs read as F.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class F
	{
		public const string EMPL_CODE = "EMPL_CODE";
		public const string END_DT = "END_DT";
		public const string JOB_CD = "JOB_CD";
		public const string KPIMANMETH = "KPIMANMETH";
		public const string MAPLVL = "MAPLVL";
		public const string OIPELVCD = "OIPELVCD";
		public const string OUTCMPR = "OUTCMPR";
		public const string POSCO = "POSCO";
		public const string POSIOPTYP = "POSIOPTYP";
		public const string PO_TYP = "PO_TYP";
		public const string PO_VAL = "PO_VAL";
		public const string START_DT = "START_DT";
		public const string STATYNBR = "STATYNBR";
		public const string STR_CO_DE = "STR_CO_DE";
		public const string TR_ADD_DT = "TR_ADD_DT";
		public const string TR_SQLID = "";
		public const string USERNAME = "USERNAME";
	}
}
