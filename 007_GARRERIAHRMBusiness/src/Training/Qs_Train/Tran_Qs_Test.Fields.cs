using System.Linq;

namespace GARRERIA.HRMBusiness.Training.Qs_Train
{
	public partial class Tran_Qs_Test
	{
		/// <summary>The select list of LoadData/LoadEmptyData: the columns of the field list.</summary>
		private string FieldStrings()
		{
			return string.Join(", ", FieldCollection.Select(f => f.FieldName).ToArray());
		}
	}
}
