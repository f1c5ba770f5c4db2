// Names that Rpt_Dg_Shift_H101.cs read as ReportParameter.X.
namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
	internal static partial class ReportParameter
	{
		public const string Department = "Department";
		public const string Factory = "Factory";
		public const string Group = "Group";
		public const string Location = "Location";
		public const string Organization = "Organization";
		public const string Produce = "Produce";
	}
}
