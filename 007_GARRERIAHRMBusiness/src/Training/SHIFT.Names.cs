// Names that Hr_Training_Employee.cs read as SHIFT.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class SHIFT
	{
		public const string FR_KEY = "FR_KEY";
	}
}
