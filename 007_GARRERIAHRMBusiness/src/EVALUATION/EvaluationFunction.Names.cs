// Names that Dm_Project.cs read as EvaluationFunction.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class EvaluationFunction
	{
		public const string SENDMAIL_ERROR = "SENDMAIL_ERROR";
	}
}
