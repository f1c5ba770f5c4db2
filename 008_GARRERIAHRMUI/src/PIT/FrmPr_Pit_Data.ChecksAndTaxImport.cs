/*
 * Part of the tax data entry form. It reads the salary-security setting for this form's data type
 * and checks that an imported column's type fits the target table column. It also imports employee
 * tax rows picked in a selection dialog. The import stops when the period data is locked, sends
 * the pit_code of every non-deleted row to the dialog, and hands the returned table to pitData to
 * build rows and recompute all columns. It then rebinds and sorts the grid; errors close the wait
 * dialog and go to the exception manager without being rethrown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Common;
using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Resources;

namespace GARRERIA.HRMUI.PIT
{
    /// <summary>
    /// Nhập liệu thuế
    /// </summary>
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        /// <summary>
        /// Kiểm tra phân quyền người dùng có bảo mật lương hay không
        /// 
        /// Nếu người dùng không có được lười phân quyền bảo mật lương sẽ phát sinh exception.
        /// </summary>
        /// <returns></returns>
        private bool CheckSecUser()
        {
            // The row returned for this form's dataType is kept in the shared configRow field, not
            // in a local.
            configRow = Pr_Employee_Salary_Sec_User.Check_Sec_User(this.GARRERIAMain, this.dataType);
            // A missing config row does not give false: an exception is thrown, and its message
            // parameter names the data type.
            if (this.configRow == null)
            {
                throw new GARRERIAException(
                  this.ResourceManager.GetString("HRM_FM_F101201_Check_Sec_User_Message"),
                  new string[1]
                  {
            this.ResourceManager.GetString("HRM_PRO_F101201_Check_Sec_User_Name_Of_User")+ ": "
            + this.dataType
                  }
                  );
            }

            // Only a sec_user value of exactly 1 counts as secured; any other number gives false,
            // and Convert.ToInt32 throws on DBNull.
            return Convert.ToInt32(this.configRow["sec_user"]) == 1;
        }

        #region Check

        /// <summary>
        /// Kiểm tra kiểu dữ liệu cột nhập
        /// </summary>
        /// <returns></returns>
        private bool ValidateColumnTypes(string importType, string tableType, string columnCaption, string columnName)
        {
            // Matching type names pass at once; the checks below accept a fixed set of other
            // pairs.
            if (Type.GetType(importType) == Type.GetType(tableType))
            {
                return true;
            }
            // One import type is accepted for four table types, while each of the next two import
            // types is accepted for just one; all names come from StringTable.
            if (Type.GetType(importType) == Type.GetType(StringTable.Get(207499)))
            {
                if (Type.GetType(tableType) == Type.GetType(StringTable.Get(387234))
                    || Type.GetType(tableType) == Type.GetType(StringTable.Get(387261))
                    || Type.GetType(tableType) == Type.GetType(StringTable.Get(365396))
                    || Type.GetType(tableType) == Type.GetType(StringTable.Get(387286)))
                {
                    return true;
                }
            }
            if (Type.GetType(importType) == Type.GetType(StringTable.Get(365396)))
            {
                if (Type.GetType(tableType) == Type.GetType(StringTable.Get(387286)))
                {
                    return true;
                }
            }
            if (Type.GetType(importType) == Type.GetType(StringTable.Get(207468)))
            {
                if (Type.GetType(tableType) == Type.GetType(StringTable.Get(387626)))
                {
                    return true;
                }
            }
            // Any pair not listed falls through to here. The message joins fixed text with the
            // column name, table type, import type and caption, is shown to the user, and false is
            // returned instead of throwing.
            string[] strArray = new string[8];
            strArray[0] = StringTable.Get(602217);
            strArray[1] = columnName;
            strArray[2] = StringTable.Get(602248);
            strArray[3] = tableType;
            strArray[4] = StringTable.Get(602311);
            strArray[5] = importType;
            strArray[6] = StringTable.Get(602356);
            strArray[7] = columnCaption;
            GARRERIAMessageBox.ShowErrorMessage(string.Concat(strArray));
            return false;
        }

        #endregion

        #region load combo
        private void OnComboChanged(object sender, ComboChangedEventArgs e)
        {
           
        }
        #endregion

        private void ImportEmployeeTax(object sender, EventArgs e)
        {
            try
            {
                // A locked period shows an info message and returns before any data or grid
                // changes.
                if (pitData.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("HRM_FM_FrmPr_Pit_Data_Lock_Data"));
                    return;
                }
                #region Lấy giá trị pit_code hiện tại
                string CurrentPitCode = string.Empty;
                foreach (DataRow dr in pitData.DataTable.Rows)
                {
                    DataRow drc = dr;
                    if (drc.RowState != DataRowState.Deleted)
                    {
                        // Builds a comma-separated list, e.g. codes A1 then B2 give "A1,B2". Rows
                        // in the Deleted state are skipped, since ADO.NET throws when reading
                        // their current values.
                        CurrentPitCode = string.IsNullOrEmpty(CurrentPitCode) ? drc["pit_code"].ToString() : CurrentPitCode + "," +
                                         drc["pit_code"].ToString();
                    }
                }
                #endregion
                #region Pull dữ liệu từ server
                // The dialog gets the period bounds dayStart and dayEnd and the current code list;
                // the remaining arguments are passed as they stand.
                var frm = new FrmSelectEmployeeTax(this.GARRERIAMain, dayStart, dayEnd, CurrentPitCode, false, "", "", "");
                frm.MdiParent = GARRERIAConnectSetting.m_ActiveForm;
                // Work goes on only when the dialog returns OK with a non-null TblResult.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                    waitDialog = new WaitDialogForm(StringTable.Get(60086), 
                        this.GARRERIAMain.ResourceManager.GetString("HRM_FM_FrmPr_Pit_Data_Waiting_Message"), 
                        new Size(500, 50));
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    DataTable tbl = frm.TblResult;
                    // The condition and import column list are set on pitData before CreateDataPit
                    // runs.
                    pitData.Condittion = this.condition;
                    pitData.List_column_import = columnImport;

                    string Result_Validate = string.Empty;
                    // Validation text comes back through Result_Validate. A non-empty value picks
                    // the error message below instead of the timing message.
                    pitData.CreateDataPit(out Result_Validate, tbl);
                    pitData.UpdateAllColumn(true);
                    // The grid is rebound only after UpdateAllColumn(true), then sorted by
                    // pit_code descending and pit_salary_time_table ascending.
                    this.grid.BindData();
                    ((ColumnView)this.grid.ViewGrid).Columns["pit_code"].SortOrder = ColumnSortOrder.Descending;
                    ((ColumnView)this.grid.ViewGrid).Columns["pit_salary_time_table"].SortOrder = ColumnSortOrder.Ascending;
                    // The wait dialog is closed before any message box is shown.
                    this.waitDialog.Hide();
                    this.waitDialog.Dispose();
                    sw.Stop();
                    if (Result_Validate.Length > 0)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(
                            this.GARRERIAMain.ResourceManager.GetString("HRM_FM_FrmPr_Pit_Data_Show_Waiting_Error_Message"),
                            StringTable.Get(386296),
                            Result_Validate));
                    }
                    else
                    {
                            // Elapsed time is formatted as minutes:seconds.milliseconds, e.g. 1
                            // min 5.25 s gives "1:05.250".
                            string[] caption = new string[3] {
                            this.GARRERIAMain.ResourceManager.GetString("HRM_HU_Result_import_excel"),
                            StringTable.Get(385808),
                            sw.Elapsed.ToString(@"m\:ss\.fff")
                        };
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(caption));
                    }
                }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // waitDialog is a field, so the null check covers an exception raised before it
                // was created in this call.
                if (this.waitDialog != null)
                {
                    this.waitDialog.Hide();
                    this.waitDialog.Dispose();
                }
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetString("HRM_FM_FrmPr_Pit_Data_Show_Waiting_Error_Message"));
                // After the generic message, the exception goes to ExceptionManager and is not
                // rethrown.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
