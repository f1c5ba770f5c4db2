/*
 * Handles the lookup action for text-box cells in the employee edit grid: the edited column
 * decides which lookup source ProcessLookupColumn opens and which row columns it fills. Columns
 * form parent-child chains: region, then department, then branch; and province, then district. A
 * second chain on the columns ending in _1 works the same way. A child lookup runs only when its
 * parent ID in the same row is non-empty, and after a parent lookup the method clears that
 * parent's child IDs and names. Any exception goes to the shared exception manager and does not
 * reach the grid.
 */
using System;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Tools;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_EditList : FrmDataEditList
    {
        /// <summary>
        /// Receives the grid, the editor, the row index and the column being edited. The lookup
        /// itself gets sendgrid, while reads and clears of sibling cells in row nrow go through the
        /// form's grid member.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before matching, so each case label must be the
                // upper-case form of its column name. A column with no matching case leaves the
                // method without doing anything.
                switch (ncol.FieldName.ToUpper())
                {
                    case GARRERIA_EMPLOYEE.COLUMN.JOB_TITLE_ID :
                        // The two arrays are paired by position: JOB_TITLE_ID goes with CODE, and
                        // the job-title name goes with NAME.
                        this.ProcessLookupColumn(sendgrid, textbox, GRID_COLUMNS.REMARK, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.JOB_TITLE_ID, GARRERIA_JOB_TITLE.COLUMN.NAME },
                                                                                                          new string[] { GRID_COLUMNS.CODE, GRID_COLUMNS.NAME });
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.CORP_ID :
                        // Both arrays hold the same two column names, so the corporation ID and
                        // name are paired with columns of the same name.
                        this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_CORP, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.CORP_ID, GARRERIA_EMPLOYEE.COLUMN.CORP_NAME },
                                                                                                                                      new string[] { GARRERIA_EMPLOYEE.COLUMN.CORP_ID, GARRERIA_EMPLOYEE.COLUMN.CORP_NAME });
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID :
                        // With an empty region the case ends without a lookup, so no department
                        // can be picked first. For example, a region of "" does nothing, while a
                        // region of "5" opens the center lookup.
                        if (grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.REGION_ID).ToString().Trim() != string.Empty)
                        {
                            // The filter compares GRID.ID with the row's region value after
                            // doubling any single quotes. For a region of 12 it reads GRID.ID
                            // followed by " = 12".
                            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, TABLES.SHARE_CENTER, null, GRID.ID + " = " + Convert.ToString(grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.REGION_ID)).Replace("'", "''") + "");
                            // Only the department name is mapped; the department ID is the edited
                            // column ncol itself.
                            this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_CENTER, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_NAME },
                                                                                                                                      new string[] { GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_NAME });
                            // The branch ID and name are cleared after the lookup because a branch
                            // is chosen under a department, and the old one would no longer match.
                            grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_ID, string.Empty);
                            grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME, string.Empty);
                        }
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.BRANCH_ID :
                        // A branch lookup needs a department in the same row; with an empty
                        // department the case does nothing.
                        if (grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID).ToString().Trim() != string.Empty)
                        {
                            // The branch filter compares GRID.ID with the row's department value,
                            // built the same way as the department filter.
                            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, TABLES.SHARE_BRANCH, null, GRID.ID + " = " + Convert.ToString(grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID)).Replace("'", "''") + "");
                            this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_BRANCH, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME },
                                                                                                                                       new string[] { GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME });
                        }
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.REGION_ID :
                        // Region sits at the top of its chain, so its lookup runs without any
                        // parent check.
                        this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_REGION, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.REGION_NAME },
                                                                                                                                      new string[] { GARRERIA_EMPLOYEE.COLUMN.REGION_NAME });
                        // After the region lookup, the four dependent cells (department and
                        // branch, ID and name) are emptied, so a new region always starts with no
                        // department or branch.
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_ID, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_NAME, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME, string.Empty);
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID_1 :
                        // Mirrors the department case on the _1 columns, checking REGION_ID_1
                        // instead of REGION_ID.
                        if (grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.REGION_ID_1).ToString().Trim() != string.Empty)
                        {
                            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, TABLES.SHARE_CENTER, null, GRID.ID + " = " + Convert.ToString(grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.REGION_ID_1)).Replace("'", "''") + "");
                            this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_CENTER, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_NAME_1 },
                                                                                                                                      new string[] { GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_NAME_1 });
                            // Clears BRANCH_ID_1 and BRANCH_NAME_1 for the same reason the branch
                            // is cleared in the first chain.
                            grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_ID_1, string.Empty);
                            grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME_1, string.Empty);
                        }
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.BRANCH_ID_1 :
                        // Mirrors the branch case on the _1 columns and needs DEPARTMENT_ID_1 to
                        // be non-empty.
                        if (grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID_1).ToString().Trim() != string.Empty)
                        {
                            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, TABLES.SHARE_BRANCH, null, GRID.ID + " = " + Convert.ToString(grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID_1)).Replace("'", "''") + "");
                            this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_BRANCH, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME_1 },
                                                                                                                                       new string[] { GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME_1 });
                        }
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.REGION_ID_1 :
                        // Mirrors the region case on the _1 columns; the four _1 department and
                        // branch cells are cleared after it.
                        this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_REGION, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.REGION_NAME_1 },
                                                                                                                                      new string[] { GARRERIA_EMPLOYEE.COLUMN.REGION_NAME_1 });
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_ID_1, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_ID_1, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DEPARTMENT_NAME_1, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.BRANCH_NAME_1, string.Empty);
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.PROVINCE_ID :
                        // Province has no parent check; its lookup fills only the province name.
                        this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_PROVINCE, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.PROVINCE_NAME },
                                                                                                                                      new string[] { GARRERIA_EMPLOYEE.COLUMN.PROVINCE_NAME });
                        // Only the district is cleared after a province lookup, because district
                        // is the province's only child here.
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DISTRICT_ID, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DISTRICT_NAME, string.Empty);
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.DISTRICT_ID :
                        // A district lookup needs a province in the same row; with an empty
                        // province nothing happens.
                        if (grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.PROVINCE_ID).ToString().Trim() != string.Empty)
                        {
                            // The district filter compares GRID.ID with the row's province value,
                            // with single quotes doubled.
                            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, TABLES.SHARE_DISTRICT, null, GRID.ID + " = " + Convert.ToString(grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.PROVINCE_ID)).Replace("'", "''") + "");
                            this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_DISTRICT, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.DISTRICT_NAME },
                                                                                                                                       new string[] { GARRERIA_EMPLOYEE.COLUMN.DISTRICT_NAME });
                        }
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.PROVINCE_ID_1 :
                        // Mirrors the province case on the _1 columns and clears DISTRICT_ID_1 and
                        // DISTRICT_NAME_1 afterwards.
                        this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_PROVINCE, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.PROVINCE_NAME_1 },
                                                                                                                                      new string[] { GARRERIA_EMPLOYEE.COLUMN.PROVINCE_NAME_1 });
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DISTRICT_ID_1, string.Empty);
                        grid.SetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.DISTRICT_NAME_1, string.Empty);
                        break;
                    case GARRERIA_EMPLOYEE.COLUMN.DISTRICT_ID_1 :
                        // Mirrors the district case and checks PROVINCE_ID_1 before the lookup.
                        if (grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.PROVINCE_ID_1).ToString().Trim() != string.Empty)
                        {
                            DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, TABLES.SHARE_DISTRICT, null, GRID.ID + " = " + Convert.ToString(grid.GetValue(nrow, GARRERIA_EMPLOYEE.COLUMN.PROVINCE_ID_1)).Replace("'", "''") + "");
                            this.ProcessLookupColumn(sendgrid, textbox, TABLES.SHARE_DISTRICT, GRID_COLUMNS.NAME, nrow, ncol, new string[] { GARRERIA_EMPLOYEE.COLUMN.DISTRICT_NAME_1 },
                                                                                                                                       new string[] { GARRERIA_EMPLOYEE.COLUMN.DISTRICT_NAME_1 });
                        }
                        break;
                }    
            }
            catch (Exception ex)
            {
                // Any error from the lookup, the table load or the cell writes stops the remaining
                // steps of the case. Cells already cleared stay cleared, and the exception is
                // handed to the shared exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
