using System.Data;

namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_Sale_Detail
    {
        /// <summary>
        /// Sets one field on every non-deleted row and commits each edit at once.
        /// </summary>
        public void SetAllRow(string fieldname, object fieldvalue)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row[fieldname] = fieldvalue;
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// The first line that is not deleted; null when there is none.
        /// </summary>
        public DataRow GetFirstRow()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    return row;
            }
            return null;
        }
    }
}
