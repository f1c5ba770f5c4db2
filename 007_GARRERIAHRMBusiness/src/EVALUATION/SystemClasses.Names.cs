// Names that Hr_EmployeeContract_EvaluationNew.SendMailSync.cs read as SystemClasses.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class SystemClasses
	{
		public const string ALLOW_NEW_FORM = "ALLOW_NEW_FORM";
	}
}
