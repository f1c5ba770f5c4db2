/*
 * Writes an audit log entry for each pending change in the register's DataTable, chosen by each
 * row's DataRowState and by IsValidRow. Rows that pass IsValidRow are logged as ADD when Added and
 * as EDIT when Modified. Rows that fail it are logged as DELETE. The method relies on pending row
 * states and original versions, so it only has something to log while the table's changes have not
 * yet been accepted.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        /// <summary>
        /// A valid row that is Unchanged matches neither the Added nor the Modified branch, so it
        /// produces no log entry.
        /// </summary>
        private void SaveLog()
        {
            // An empty table skips the loop and writes nothing.
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow dataRow in this.DataTable.Rows)
                {
                    if (this.IsValidRow(dataRow))
                    {
                        // Added rows have no Original version, so this branch reads the current
                        // values.
                        if (dataRow.RowState == DataRowState.Added)
                        {
                            // The array holds the table name followed by seven name/value pairs,
                            // so it has 15 entries. For example, a new row with Id 5 produces
                            // TableName, "Id", "5", "HRMId", and so on.
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, new string[]
                            {
                                this.TableName,
                                "Id",
                                dataRow["Id"].ToString(),
                                "HRMId",
                                dataRow["HRMId"].ToString(),
                                "Code",
                                dataRow["Code"].ToString(),
                                "Name",
                                dataRow["Name"].ToString(),
                                "IdCard",
                                dataRow["IdCard"].ToString(),
                                "StatusInfo",
                               dataRow["StatusInfo"].ToString(),
                                "UpdateTimeStr",
                                dataRow["UpdateTimeStr"].ToString()
                            }, true);
                        }
                        else if (dataRow.RowState == DataRowState.Modified)
                        {
                            // The EDIT entry records the values held before the edit, read through
                            // DataRowVersion.Original, not the new ones.
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, new string[]
                            {
                                this.TableName,
                                "Id",
                                dataRow["Id", DataRowVersion.Original].ToString(),
                                "HRMId",
                                dataRow["HRMId", DataRowVersion.Original].ToString(),
                                "Code",
                                dataRow["Code", DataRowVersion.Original].ToString(),
                                "Name",
                                dataRow["Name", DataRowVersion.Original].ToString(),
                                "IdCard",
                                dataRow["IdCard", DataRowVersion.Original].ToString(),
                                "StatusInfo",
                                dataRow["StatusInfo", DataRowVersion.Original].ToString(),
                                "UpdateTimeStr",
                                dataRow["UpdateTimeStr", DataRowVersion.Original].ToString()
                            }, true);
                        }
                    }
                    else
                    {
                        // The DELETE entry reads Original values because a deleted row's current
                        // values cannot be read.
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, new string[]
                        {
                            this.TableName,
                            "Id",
                            dataRow["Id", DataRowVersion.Original].ToString(),
                            "HRMId",
                            dataRow["HRMId", DataRowVersion.Original].ToString(),
                            "Code",
                            dataRow["Code", DataRowVersion.Original].ToString(),
                            "Name",
                            dataRow["Name", DataRowVersion.Original].ToString(),
                            "IdCard",
                            dataRow["IdCard", DataRowVersion.Original].ToString(),
                            "StatusInfo",
                               dataRow["StatusInfo", DataRowVersion.Original].ToString(),
                            "UpdateTimeStr",
                            dataRow["UpdateTimeStr", DataRowVersion.Original].ToString()
                        }, true);
                    }
                }
            }
        }
    }
}
