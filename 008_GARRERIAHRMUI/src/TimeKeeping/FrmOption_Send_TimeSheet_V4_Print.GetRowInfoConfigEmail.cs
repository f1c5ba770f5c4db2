/*
 * Picks the email configuration row that applies to one employee, organization and timekeeping
 * type from a configuration table.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.Security;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet_V4_Print : FrmTranPrint
    {
        
        #region Lấy thông tin cấu hình gửi Email
        /// <summary>
        /// Scans rows in table order and returns the first match, so the row order in
        /// tblConfigEmail decides which qualifying row wins.
        /// </summary>
        public DataRow GetRowInfoConfigEmail(DataTable tblConfigEmail, string pr_organization_id, string type_timekeeping, string employee_id)
        {
            DataRow row_config = null;
            string pr_config_email = string.Empty;
            foreach
            (DataRow row in tblConfigEmail.Rows)
            {
                // Deleted rows are skipped because reading their columns would throw
                // DeletedRowInaccessibleException.
                if (row.RowState != DataRowState.Deleted)
                {
                    switch (type_timekeeping)
                    {
                        // Rows whose type_timekeeping is not accepted by InListAbsolute fall to
                        // default and are passed over.
                        case var _ when Functions.InListAbsolute(type_timekeeping, row["type_timekeeping"].ToString()):
                            // Employee match is tested before organization only within one row; an
                            // earlier organization-level row still beats a later employee-specific
                            // one.
                            if (employee_id == row["employee_id"].ToString())
                            {
                                return row;
                            }else if (Functions.InListAbsolute(pr_organization_id, row["organization_id"].ToString()))
                            {
                                return row;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // Reached only when no row matched, so callers get null.
            return row_config;
        }
        #endregion
    }
}
