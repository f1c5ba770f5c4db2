// Names that Evaluation_Plan_Org.cs read as eCustomer.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class eCustomer
	{
		public const int Obtenex = 0;
	}
}
