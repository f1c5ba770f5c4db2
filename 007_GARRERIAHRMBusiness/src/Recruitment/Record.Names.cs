// Names that Hr_Candidates_Position_New.cs read as Record.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Record
	{
		public const string AND = "";
		public const string TYPE = "TYPE";
		public const string WHERE = "";
	}
}
