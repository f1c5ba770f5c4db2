// Names that Dm_Submission.cs read as EvaluationType.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class EvaluationType
	{
		public const string EVALUATION = "EVALUATION";
	}
}
