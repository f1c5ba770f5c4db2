// The same kind of classes as PackedStringTable.cs and HiddenTables*.cs, for the text store that part 007's
// folders PR_ITEM, SI, PIT, EVALUATION, BRATENO and OBDAVEL read by a number. The store is not in the source
// tree and this class holds none of it: a text reads as empty.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	/// <summary>Hr_Emp_Kpi_New.LoadDataByID.cs: its statement text by namespace and number.</summary>
	internal static class I
	{
		internal static string f(string nameSpace, int index)
		{
			return string.Empty;
		}
	}
}
