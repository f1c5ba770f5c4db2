// Names that Hr_Training_Employee_With_Content.cs read as SQLList.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class SQLList
	{
	}
}
