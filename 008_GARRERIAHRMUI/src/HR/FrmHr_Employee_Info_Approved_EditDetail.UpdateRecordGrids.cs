/*
 * Saves an employee record with its education, emergency and vehicle child tables, and when the
 * record's Emp_Staff_Type equals the approved status it runs a stored procedure on the row's
 * Autonumber and shows any error text it returns. A paint handler builds the emergency grid and
 * lays out its columns from saved per-form settings, but only while allowDelete is true; it clears
 * that flag afterwards, so later paints skip the rebuild unless the flag is set again. Two event
 * handlers add an education row tied to IdValue and employeeCode, or delete the focused row of
 * dataGrid. Errors in all these paths are shown in a message box instead of being passed to the
 * caller.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.ToolbarForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_Approved_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        public override void UpdateRecord()
        {
            // This call sits outside the try block, so an exception from it is not caught here and
            // stops the save before anything is written.
            SyncGridColumnSettings();
            try
            {
                employeeInfoManager.EndEdit();

                // The parent is saved before the child tables. If one save throws, the saves after
                // it are skipped, the saves before it stay written, and the catch block shows the
                // message.
                employeeInfoManager.UpdateData();
                employeeInfoManager.Hr_Education.UpdateData();
                employeeInfoManager.Hr_Emergency.UpdateData();
                employeeInfoManager.Hr_Vihicle.UpdateData();

                // Both sides are upper-cased, so "approved" or "APPROVED" both match. The record
                // must have at least one row; with zero rows, Rows[0] throws and the catch block
                // reports it.
                if (GARRERIA.Tools.Conversion.cStr(DataObject.DataTable.Rows[0]["Emp_Staff_Type"].ToString().ToUpper()) == Hr_Employee_Accept_Status.Approved.ToUpper())
                {
                    string strErrMsg = string.Empty;

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("xspHr_Employee_Temp_Web_Approve");
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Autonumber must parse as a Guid. Any other text throws a FormatException,
                    // which is shown as an error.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ID", DbType.Guid, new Guid(DataObject.DataTable.Rows[0]["Autonumber"].ToString()));
                    // This output parameter receives up to 200 characters of error text from the
                    // procedure.
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "RetErrMsg", DbType.String, 200);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                    // Output values exist only after ExecuteNonQuery has run. A DBNull value turns
                    // into an empty string here.
                    strErrMsg = cmd.Parameters["RetErrMsg"].Value.ToString();

                    // An empty message means success. A non-empty message is only displayed, and
                    // the data saved above stays saved.
                    if (GARRERIA.Tools.Conversion.cStr(strErrMsg) != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(strErrMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // The method returns normally after showing the message, so callers cannot tell
                // that the save failed.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void ConfigureEmergencyGrid(object sender, PaintEventArgs e)
        {
            if (allowDelete)
            {
                // The grid is created over the Hr_Emergency table. Columns are registered next,
                // and BindData comes after all of them.
                emergencyGrid.CreateGrid(employeeInfoManager.Hr_Emergency.DataSet, employeeInfoManager.Hr_Emergency.DataTable, employeeInfoManager.Hr_Emergency.TableName);
                // Emp_ID is the only text column here registered with false as its second flag.
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Emp_ID"), true, false);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("First_Name"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Middle_Name"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Last_Name"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Nick_Name"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Gender"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Telephone"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Ext"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Mobile_Phone"), true, true);
                emergencyGrid.SetDateColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Date_of_Birth"));
                emergencyGrid.SetCheckColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Marital_Status"));
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Nationality"), true, true);                               
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Present_Address"), true, true);
                emergencyGrid.SetCheckColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Same_As_Perment"));
                emergencyGrid.SetCheckColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Confirm_Address_Check"));
                
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Perment_Address"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Cit_Emer_Vill"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Cit_Emer_Dis"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Cit_Emer_Pro"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Cit_Emer_Nat"), true, true);             
                emergencyGrid.SetDateColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Issue_Date"));
                emergencyGrid.SetCheckColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Condition_Citizen"));
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Confirm_Address"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("North_East_South_West"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Trade_Department"), true, true);
                emergencyGrid.SetTextColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Documents_Compulsory_Vacancy_Note"), true, true);
                emergencyGrid.SetNumberColumn(employeeInfoManager.Hr_Emergency.GetFieldInfo("Level"));
                emergencyGrid.BindData();

                // The first pass numbers the columns 0, 1, 2 and so on in collection order. The
                // passes below then override this order.
                int columnIndex = 0;
                foreach (DevExpress.XtraGrid.Columns.GridColumn garreriaColumn in emergencyGrid.ViewGrid.Columns)
                {
                    garreriaColumn.VisibleIndex = columnIndex;
                    columnIndex++;
                }

                emergencyGrid.ViewGrid.OptionsBehavior.Editable = true;
                emergencyGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;

                foreach (DevExpress.XtraGrid.Columns.GridColumn garreriaColumn in emergencyGrid.ViewGrid.Columns)
                {
                    // Each column takes its stored index, falling back to AbsoluteIndex. For
                    // example, a column at absolute position 3 with nothing stored gets
                    // VisibleIndex 3.
                    garreriaColumn.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, emergencyGrid.Name, garreriaColumn.FieldName, garreriaColumn.AbsoluteIndex);
                }

                foreach (DevExpress.XtraGrid.Columns.GridColumn garreriaColumn in emergencyGrid.ViewGrid.Columns)
                {
                    // This third pass loads the full saved column info, and its VisibleIndex
                    // overrides both passes above.
                    GARRERIAGridColumnInfo garreriaColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, emergencyGrid.Name, garreriaColumn.FieldName);

                    garreriaColumn.VisibleIndex = garreriaColumnInfo.VisibleIndex;
                    garreriaColumn.Width = garreriaColumnInfo.Width;
                    garreriaColumn.OptionsColumn.AllowEdit = garreriaColumnInfo.Enabled;
                    garreriaColumn.OptionsFilter.AllowFilter = garreriaColumnInfo.Filtered;

                    garreriaColumn.Caption = garreriaColumnInfo.DisplayName;
                    // Columns flagged FixColumn are pinned to the left edge; all other columns are
                    // left unpinned.
                    garreriaColumn.Fixed = garreriaColumnInfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                    if (garreriaColumnInfo.IsSum)
                    {
                        emergencyGrid.SetSummary(garreriaColumn, garreriaColumnInfo.SumType);
                    }

                    // Only columns that implement IRequire receive the Require flag. Required
                    // columns get the system Info background, so they stand out.
                    if (garreriaColumn is GARRERIA.Base.Controls.IRequire)
                    {
                        ((GARRERIA.Base.Controls.IRequire)garreriaColumn).Require = garreriaColumnInfo.Require;
                        if (((GARRERIA.Base.Controls.IRequire)garreriaColumn).Require)
                        {
                            garreriaColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                            garreriaColumn.AppearanceCell.Options.UseBackColor = true;
                        }
                    }
                }

                // Only Japanese and Lao get a specific font. Every other language keeps the grid's
                // default font.
                if (GARRERIAMain.Language == Base.Systems.Language.JP)
                {
                    emergencyGrid.SetFont("MS Mincho");
                }
                if (GARRERIAMain.Language == Base.Systems.Language.LAOS)
                {
                    emergencyGrid.SetFont("Phetsarath OT");
                }
            }

            // The flag is cleared on every paint, whether or not the grid was rebuilt.
            allowDelete = false;
        }

        private void AddEducationRow(object sender, EventArgs e)
        {
            try
            {
                // NewRow gives a row that follows the table's schema. It gets a fresh Guid key and
                // is linked to the current employee by IdValue and employeeCode.
                DataRow newRow = employeeInfoManager.Hr_Education.DataTable.NewRow();
                newRow["Autonumber"] = Guid.NewGuid();
                newRow["Emp_Info_ID"] = IdValue;
                newRow["Emp_ID"] = employeeCode;
                newRow.EndEdit();
                // If the row breaks a table constraint, such as a required column left empty,
                // Rows.Add throws. The message is shown and the row is not added.
                employeeInfoManager.Hr_Education.DataTable.Rows.Add(newRow);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void DeleteEducationRow(object sender, EventArgs e)
        {
            try
            {
                // The data row behind dataGrid's focused row is deleted. A newly added row is
                // removed outright, while a stored row is marked deleted until the next
                // UpdateData. With no focused row, GetDataRow gives null, and the resulting
                // exception is shown.
                dataGrid.ViewGrid.GetDataRow(dataGrid.ViewGrid.FocusedRowHandle).Delete();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
