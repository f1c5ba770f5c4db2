using System.Data;

namespace GARRERIA.Base.Classes
{
	public partial class ObjectBase
	{
		/// <summary>
		/// The object's current row: the first row, the one GetValue/SetValue(field) and
		/// GetFirstRowValue work on; null when the table has none.
		/// </summary>
		public DataRow CurrentRow
		{
			get { return DataTable != null && DataTable.Rows.Count > 0 ? DataTable.Rows[0] : null; }
		}
	}
}
