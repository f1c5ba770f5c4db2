// Names that Evaluation_Protocol.cs read as SQLStringConstants.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class SQLStringConstants
	{
		public const string Lit = "Lit";
	}
}
