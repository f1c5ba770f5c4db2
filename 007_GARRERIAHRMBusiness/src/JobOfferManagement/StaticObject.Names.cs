// Names that Job_Transaction.cs read as StaticObject.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class StaticObject
	{
		public static class Constant
		{
			public static class Keys
			{
				public const string C618_Job_Transaction = "C618_Job_Transaction";
			}
		}
	}
}
