// Names that Rpt_Email_Uniform_Register.cs reads as LocalVars.LocalVars.X: its report file and its table.
namespace GARRERIA.HRMBusiness.TempHtml.LocalVars
{
	internal static class LocalVars
	{
		public const string Rpt_More_Info = "Rpt_More_Info";
		public const string lclTable = "lclTable";
	}
}
