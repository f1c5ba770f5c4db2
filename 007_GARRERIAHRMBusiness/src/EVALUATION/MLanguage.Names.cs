// Names that ProjectType.cs, Project_Status.cs read as MLanguage.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class MLanguage
	{
		public const string TableName = "MLanguage";
	}
}
