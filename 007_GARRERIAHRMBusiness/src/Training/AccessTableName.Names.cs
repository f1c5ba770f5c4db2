// Names that Hr_Training_Expense.cs read as GARRERIA.Global.AccessTableName.X.
namespace GARRERIA.Global
{
	internal static partial class AccessTableName
	{
		public const string Hr_Training_Expense = "Hr_Training_Expense";
		public const string Hr_Training_Student = "Hr_Training_Student";
	}
}
