// Names that Hr_recruitment_request_new.cs read as Csi.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Csi
	{
		public const string And = "";
		public const string AndChecker = "AndChecker";
		public const string AndLE = "AndLE";
		public const string ColPostingDate = "ColPostingDate";
		public const string Comma = "Comma";
		public const string EmpPosCat = "EmpPosCat";
		public const string EndList = "EndList";
		public const string EndValue = "EndValue";
		public const string PrOrgId = "PrOrgId";
		public const string SourceRecId = "SourceRecId";
		public const string strHtml = "strHtml";
		public const string strPosTitle = "strPosTitle";
	}
}
