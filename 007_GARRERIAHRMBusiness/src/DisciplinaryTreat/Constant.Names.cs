// Names that Dt_Minutes_Meeting.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class Constant
	{
		public const string MSSQLParam = "";
	}
}
