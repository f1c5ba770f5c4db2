/*
 * Colors rows and cells of the grid according to employee status and contract end date, and fills
 * the tree list from the HR_EMPLOYEE table. ApplyStatusFormatConditions adds format conditions
 * that the grid keeps, built from HR_DEFAULT_CONFIG rows. HandleRowCellStyle instead colors single
 * cells each time the grid styles them, using a localized config value looked up per cell. Both
 * paths act only on the value "DALV", which they turn into a color with Functions.String2Color.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : FrmDataEditList
    {
        /// <summary>
        /// Errors are shown to the user in a message box rather than thrown, so a missing table or
        /// column leaves the grid without these conditions.
        /// </summary>
        private void ApplyStatusFormatConditions()
        {
            try
            {
                foreach (DataRow dataRow in contractExpView.DataSet.Tables["HR_DEFAULT_CONFIG"].Rows)
                {
                    // Only rows whose CODE matches the employee-status code are considered, and of
                    // those only rows whose VALUE is "DALV" add a condition.
                    if (dataRow["CODE"].ToString() == Hr_Default_Values.EMPLOYEE_STATUS)
                    {
                        switch (Convert.ToString(dataRow["VALUE"]))
                        {
                            case "DALV":
                                // The condition compares Employee_Status_Name with the row's CODE
                                // text, while the color comes from its VALUE.
                                DevExpress.XtraGrid.StyleFormatCondition condition = new DevExpress.XtraGrid.StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, grid.ViewGrid.Columns["Employee_Status_Name"], null, dataRow["CODE"].ToString());
                                // ApplyToRow makes a match color the whole row, not just the
                                // status cell.
                                condition.ApplyToRow = true;
                                condition.Appearance.BackColor = (Functions.String2Color(dataRow["VALUE"].ToString()));
                                grid.ViewGrid.FormatConditions.Add(condition);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message); ;
            }
        }

        /// <summary>
        /// Handles the grid's per-cell style event, so it runs for each cell drawn and changes only
        /// the cell being styled.
        /// </summary>
        private void HandleRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are not data rows, so they are skipped.
                if (e.RowHandle >= 0)
                {
                    var variableName = string.Empty;
                    switch (e.Column.FieldName)
                    {
                        case "Employee_Status_Name":
                            // The key is the prefix plus the cell text, so a status of Active
                            // looks up HR_DEFAULT_CONFIG_Active, and a missing entry returns the
                            // empty default.
                            variableName = this.GARRERIAMain.ResourceManager.GetLocalizedText("HR_DEFAULT_CONFIG_" + e.CellValue.ToString(), "");
                            if (variableName.Length > 0)
                            {
                                switch (variableName)
                                {
                                    case "DALV":
                                        e.Appearance.BackColor = (Functions.String2Color(variableName));
                                        // Besides painting the cell, this records the color
                                        // against the field and the cell's display text on the
                                        // grid.
                                        grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(variableName));
                                        break;
                                }
                            }
                            break;

                        case "Contract_Period_To":
                            // Empty and DBNull dates are skipped before the conversion.
                            if (e.CellValue != null && e.CellValue != DBNull.Value)
                            {
                                // Only dates later than endDate go on to the lookup, which uses
                                // the date's string form in the key.
                                if (Convert.ToDateTime(e.CellValue).CompareTo(endDate) > 0)
                                {
                                    variableName = this.GARRERIAMain.ResourceManager.GetLocalizedText("HR_DEFAULT_CONFIG_" + e.CellValue.ToString(), "");
                                    if (variableName.Length > 0)
                                    {
                                        switch (variableName)
                                        {
                                            case "DALV":
                                                e.Appearance.BackColor = (Functions.String2Color(variableName));
                                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Functions.String2Color(variableName));
                                                break;
                                        }
                                    }
                                }
                            }
                            break;

                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions go to the application's exception manager so that one bad cell does
                // not stop the grid from drawing.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The tree is built from the HR_EMPLOYEE table using LEVEL_NAME and ID, and then the
        /// columns are set up before BindData loads it.
        /// </summary>
        public override void BindTreeList()
        {
            //Load tree
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["HR_EMPLOYEE"], Hr_Employee.LEVEL_NAME, Hr_Employee.ID);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee.LEVEL_NAME), true);
            // ID is passed false, while LEVEL_NAME and FULL_NAME are passed true.
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee.ID), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee.FULL_NAME), true);
            //Thực hiện load dữ liệu
            this.treeList.BindData();
        }
    }
}
