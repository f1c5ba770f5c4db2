// Members that Po_Delivery_Plan.cs uses and the first commit does not declare: S gives the table or column
// name it is handed, ReadOnlyMode says whether the object is opened read-only (it is not, unless set).
namespace GARRERIA.HRMBusiness.MES
{
	public partial class Po_Delivery_Plan
	{
		public bool ReadOnlyMode { get; set; }

		private static string S(string text)
		{
			return text;
		}
	}
}
