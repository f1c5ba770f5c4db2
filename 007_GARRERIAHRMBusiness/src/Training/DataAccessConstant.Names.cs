// Names that Hr_Training_Employee_Main.cs read as GARRERIA.Base.Systems.DataAccessConstant.X.
namespace GARRERIA.Base.Systems
{
	internal static partial class DataAccessConstant
	{
		public const string EMPTY_STRING_VALUE = "EMPTY_STRING_VALUE";
	}
}
