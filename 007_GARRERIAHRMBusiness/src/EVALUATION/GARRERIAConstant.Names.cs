// Names that Hr_Emp_Evaluation_Classification.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIAConstant
	{
		public const string CreateDate = "CreateDate";
		public const string CreateUser = "CreateUser";
		public const int ErrorIndexStart = 0;
		public const string ModificationDate = "ModificationDate";
		public const string ModificationUser = "ModificationUser";
		public const int RowErrorObjectOffset = 0;
		public const string Timestamp = "Timestamp";
	}
}
