// Names that Hr_Uniform_Exchange.cs read as Uniform_Field.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Uniform_Field
	{
		public const string COLUMN_ID = "COLUMN_ID";
	}
}
