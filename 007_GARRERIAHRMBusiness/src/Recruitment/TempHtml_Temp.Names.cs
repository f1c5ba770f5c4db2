// Names that Hr_Recruitment_Request.cs read as TempHtml_Temp.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class TempHtml_Temp
	{
		public const string Rpt_Recruitment_Request_List_Result = "Rpt_Recruitment_Request_List_Result";
	}
}
