// Names that Hr_Training_Employee_With_Content_Tmp.cs read as Hr_Individual.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Hr_Individual
	{
		public const string TABLE_NAME = "Hr_Individual";
	}
}
