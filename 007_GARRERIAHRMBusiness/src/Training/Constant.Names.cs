// Names that Hr_Training_Employee.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Constant
	{
		public const string TABLE = "Constant";
	}
}
