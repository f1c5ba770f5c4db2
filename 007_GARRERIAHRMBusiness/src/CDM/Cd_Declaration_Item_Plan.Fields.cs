using System.Linq;

// The select list Cd_Declaration_Item_Plan.cs reads as GetFieldsName() and no piece of the class declares.
namespace GARRERIA.HRMBusiness.CDM
{
	public partial class Cd_Declaration_Item_Plan
	{
		/// <summary>The names of the class's fields (LoadFields), separated by commas.</summary>
		private string GetFieldsName()
		{
			return string.Join(",", FieldCollection.Select(f => f.FieldName).ToArray());
		}
	}
}
