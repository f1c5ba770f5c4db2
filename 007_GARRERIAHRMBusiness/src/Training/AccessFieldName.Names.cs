// Names that Hr_Training_Expense.cs read as GARRERIA.Global.AccessFieldName.X.
namespace GARRERIA.Global
{
	internal static partial class AccessFieldName
	{
		public const string Amount = "Amount";
		public const string CreationDate = "CreationDate";
		public const string Creator = "Creator";
		public const string Expense_Type = "Expense_Type";
		public const string FR_Key = "FR_Key";
		public const string HR_TraningClass = "HR_TraningClass";
		public const string Note = "Note";
		public const string Number = "Number";
		public const string Student = "Student";
	}
}
