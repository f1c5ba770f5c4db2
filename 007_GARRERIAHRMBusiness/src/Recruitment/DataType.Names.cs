// Names that Hr_Candidates_Position_Manager.cs read as DataType.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DataType
	{
		public const string STRING = "STRING";
	}
}
