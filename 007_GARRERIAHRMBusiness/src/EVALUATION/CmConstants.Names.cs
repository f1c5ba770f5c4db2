// Names that Hr_Employee_Check.cs read as CmConstants.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class CmConstants
	{
		public const string COMMA = ",";
		public const string SPACE = " ";
	}
}
