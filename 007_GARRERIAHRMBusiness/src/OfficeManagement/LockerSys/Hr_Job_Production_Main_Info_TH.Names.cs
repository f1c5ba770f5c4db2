// Names that Rpt_Job_Production_Detail.Designer.cs read as Hr_Job_Production_Main_Info_TH.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.LockerSys
{
	internal static partial class Hr_Job_Production_Main_Info_TH
	{
		public const string _In_Key = "_In_Key";
	}
}
