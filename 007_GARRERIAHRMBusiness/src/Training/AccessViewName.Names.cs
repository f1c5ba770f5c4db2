// Names that Hr_Training_Expense.cs read as GARRERIA.Global.AccessViewName.X.
namespace GARRERIA.Global
{
	internal static partial class AccessViewName
	{
		public const string V_Hr_Training_Expense = "V_Hr_Training_Expense";
		public const string V_Hr_Training_Student = "V_Hr_Training_Student";
	}
}
