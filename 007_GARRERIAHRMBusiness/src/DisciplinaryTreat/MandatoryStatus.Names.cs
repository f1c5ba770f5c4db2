// Names that Dt_Violator.cs read as MandatoryStatus.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class MandatoryStatus
	{
		public const int Optional = 0;
		public const int Required = 0;
	}
}
