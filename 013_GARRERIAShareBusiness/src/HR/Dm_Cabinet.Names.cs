using System;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Cabinet
    {
        private const string fldcabinet_id = "cabinet_id";
        private const string fldcabinet_code = "cabinet_code";
        private const string fldcabinet_name = "cabinet_name";
        private const string fldparent_cabinet_id = "parent_cabinet_id";
        private const string fldstatus_id = "status_id";
        private const string fldphoto_path = "photo_path";
        private const string fldcreated_by = "created_by";
        private const string fldcreated_date = "created_date";

        // The select list and filter the cabinet lookup is loaded with; their text is not in the
        // tree (empty).
        private const string idSQLSelect = "";
        private const string idSQLKey = "";

        /// <summary>
        /// Gives each added cabinet that has no id yet a new one before the save, so its children
        /// can name it as parent_cabinet_id.
        /// </summary>
        private void UpdateCabinetNo()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added && row[fldcabinet_id].ToString() == string.Empty)
                    row[fldcabinet_id] = Guid.NewGuid().ToString();
            }
        }
    }
}
