// Names that Hr_Uniform_Exchange.cs read as GARRERIAErrorCode.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class GARRERIAErrorCode
	{
		public const string C_HR_CO01 = "C_HR_CO01";
		public const int C_HR_CO02 = 0;
	}
}
