// Names that Dm_Training_Document.cs read as Param.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Param
	{
		public const int Command = 0;
		public const int TableName = 0;
		public const int View = 0;
		public const int Where = 0;
	}
}
