/*
 * Copies address values from each row of the form's data table into an address record loaded by
 * that row's key, then saves. A value is copied only if the column exists in both tables and the
 * value is not null, blank or "TRUE". The address record lives in a field that each row replaces.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using MimeKit;
using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Holds the address record loaded for the row being processed; the save after the loop
        /// uses whatever it holds then.
        /// </summary>
        private Hr_Employee_Address_New AddressRecord;

        private void CopyEmployeeAddressData()
        {
            try
            {
                if (DataObject.DataTable.Rows.Count > 0 || this.DataObject != null)
                    foreach (DataRow row in DataObject.DataTable.Rows)
                    {
                        // The row's key column value selects which address record to load.
                        string IDKey = row[KeyField].ToString();
                        AddressRecord = new Hr_Employee_Address_New(GARRERIAMain, IDKey);
                        // Records with no rows are skipped, since values are written only into
                        // their first row.
                        if (this.AddressRecord != null && this.AddressRecord.DataTable.Rows.Count > 0)
                            foreach (DataColumn column in this.AddressRecord.DataTable.Columns)
                            {
                                string Fieldname = column.ColumnName;
                                // Columns missing from the form's row are left unchanged in the
                                // address record.
                                if (row.Table.Columns.Contains(Fieldname))
                                {
                                    if (row[Fieldname] != null)
                                    {
                                        if (row[Fieldname] != DBNull.Value)
                                        {
                                            if (row[Fieldname].ToString().Trim() != "")
                                            {
                                                // The check is trimmed and case-insensitive: " true
                                                // " is skipped, while "False" is copied.
                                                if (row[Fieldname].ToString().Trim().ToUpper() != "TRUE")
                                                {
                                                    // The IDKey column is never overwritten, so the
                                                    // loaded record keeps its own key.
                                                    if (Fieldname != "IDKey")
                                                    {
                                                        this.AddressRecord.DataTable.Rows[0][Fieldname] = row[Fieldname];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                    }
                // Runs once, after all rows, on the record held in the field at that point.
                this.AddressRecord.UpdateData();
            }
            catch (Exception ex)
            {
                // Any exception stops the copy and appears only as an error message.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
