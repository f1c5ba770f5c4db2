// Names that Hr_Candidates_Info.cs read as AlliasTable.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class AlliasTable
	{
		public const string BusinessAllias = "BusinessAllias";
	}
}
