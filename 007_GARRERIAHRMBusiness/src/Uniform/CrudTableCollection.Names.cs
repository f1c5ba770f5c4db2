// Names that Hr_Uniform_Exchange.cs read as CrudTableCollection.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class CrudTableCollection
	{
		public const string CRUD_HR_UNIFORM_EXCHANGE = "CRUD_HR_UNIFORM_EXCHANGE";
	}
}
