/*
 * Adds toolbar handlers to the employee list form. The main one rebuilds each listed employee's
 * permanent address and birthplace from address parts in Hr_EmployeeMore, writes the changed
 * values and their English forms into an Hr_Employee_Infor object, and saves them in one
 * UpdateData call. Employees with no matching Hr_EmployeeMore row are reported, and their IDs are
 * copied to the clipboard. The other handlers open the identity-number scan form chosen by a
 * system variable, open the add-column dialog, or run the form's system calculation on
 * employeeViewQuick's table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        private void UpdateEnglishAddresses(object sender, EventArgs e)
        {
            try
            {
                this.GARRERIAMain.WaitDialogShow(this.GARRERIAMain.ResourceManager.GetString("3.1.14.1.8"), "", MsgIcon.Infomation, FormWaitDialogAnimationType.Ellipse);
                // The primary key on Hr_EmployeeID lets Rows.Find(strID) below locate each
                // employee's record by ID alone.
                Hr_Employee_Infor c = new Hr_Employee_Infor(this.GARRERIAMain);
                c.DataTable.PrimaryKey = new DataColumn[] { c.DataTable.Columns["Hr_EmployeeID"] };

                // COALESCE turns NULL address parts into empty strings, so the ToString().Trim()
                // calls below give "" rather than DBNull text.
                string strCommand = "SELECT Hr_EmployeeID,Status,OnlyForIndians,SignForeignerMarriedVietnamese,SignCohabitWithoutTie," +
                    "SignOtherRelationship,COALESCE(AddPerDetail,'') AS AddPerDetail,COALESCE(AddPerProvince,'') AS AddPerProvince,COALESCE(AddPerVillage,'') AS AddPerVillage,COALESCE(AddPerHamlet,'') AS AddPerHamlet," +
                    "COALESCE(AddPerDetail_EN,'') AS AddPerDetail_EN,COALESCE(AddPerProvince_EN,'') AS AddPerProvince_EN FROM Hr_EmployeeMore";
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                DataTable dtHRMore = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, CommandType.Text);
                // The composite key means a lookup only succeeds when the ID, Status and
                // OnlyForIndians values on the employee row all match one Hr_EmployeeMore row.
                dtHRMore.PrimaryKey = new DataColumn[] { dtHRMore.Columns["Hr_EmployeeID"], dtHRMore.Columns["Status"], dtHRMore.Columns["OnlyForIndians"] };

                List<string> lstDeletedID = new List<string>();

                DataView employeeView = this.DataObject.DataTable.DefaultView;
                // Rows whose status equals Dm_Employee_Status.DLV are skipped, and ToTable copies
                // the filtered rows so the loop works on a snapshot.
                employeeView.RowFilter = string.Format("{0} <> '{1}'", Hr_EmployeeMore_Base.Status.DataTableField, Dm_Employee_Status.DLV);
                foreach (DataRow row in employeeView.ToTable().Rows)
                {
                    DataRow rowMore = dtHRMore.Rows.Find(new object[] { row[Hr_Employee_Base.Hr_EmployeeID.DataTableField], row[Hr_EmployeeMore_Base.Status.DataTableField], row[Hr_EmployeeMore_Base.OnlyForIndians.DataTableField] });
                    if (rowMore != null)
                    {
                        string strAdd = string.Empty;
                        string strP_1 = string.Empty;
                        string strP_2 = string.Empty;

                        strAdd = rowMore[Hr_EmployeeMore_Base.AddPerDetail.DataTableField].ToString().Trim();
                        strP_1 = rowMore[Hr_EmployeeMore_Base.AddPerProvince.DataTableField].ToString().Trim();
                        strP_2 = rowMore[Hr_EmployeeMore_Base.AddPerVillage.DataTableField].ToString().Trim();

                        // The English detail comes from the list row itself, while the other three
                        // parts come from the Hr_EmployeeMore row.
                        string strAdd_EN = row[Hr_EmployeeMore_Base.AddPerDetail_EN.DataTableField].ToString().Trim();
                        string val = string.Empty;
                        string val_EN = string.Empty;
                        // With English detail "A", detail "B", province "C" and village "D", val
                        // is "A, B, C, D". Without "A" it is "B, C, D". Empty parts still keep
                        // their separators, so three empty parts give ", , ".
                        if (strAdd_EN != string.Empty)
                        {
                            string[] Address = new string[] { strAdd_EN, ", ", strAdd, ", ", strP_1, ", ", strP_2 };
                            val = string.Concat(Address);
                            val_EN = Hr_Employee_Info_View_Now.Process_Address_To_EN(val);
                        }
                        else
                        {
                            string[] Address = new string[] { strAdd, ", ", strP_1, ", ", strP_2 };
                            val = string.Concat(Address);
                            val_EN = Hr_Employee_Info_View_Now.Process_Address_To_EN(val);
                        }
                        string strID = row[Hr_Employee_Base.Hr_EmployeeID.DataTableField].ToString().Trim();
                        DataRow rowH_N = c.DataTable.Rows.Find(strID);
                        if (rowH_N != null)
                        {
                            // The two fields are only written when the stored address differs from
                            // the rebuilt one, ignoring case. This means a change in case alone
                            // leaves the row untouched.
                            if (!rowH_N[Hr_Employee_Infor.PerManentAdd.DataTableField].ToString().Equals(val, StringComparison.OrdinalIgnoreCase))
                            {
                                rowH_N[Hr_Employee_Infor.PerManentAdd.DataTableField] = val;
                                rowH_N[Hr_Employee_Infor.PerManentAdd_EN.DataTableField] = val_EN;
                            }
                        }
                    }
                    else
                    {
                        // No Hr_EmployeeMore row matched this employee's ID, Status and
                        // OnlyForIndians, so the ID is collected for the report shown after
                        // saving.
                        lstDeletedID.Add(row[Hr_EmployeeMore_Base.Hr_EmployeeID.DataTableField].ToString().Trim());
                    }

                    // The same three-part lookup is repeated, so rowMore2 is null exactly when
                    // rowMore was null. This block builds the same string but stores it as the
                    // birthplace.
                    DataRow rowMore2 = dtHRMore.Rows.Find(new object[] { row[Hr_EmployeeMore_Base.Hr_EmployeeID.DataTableField], row[Hr_EmployeeMore_Base.Status.DataTableField], row[Hr_EmployeeMore_Base.OnlyForIndians.DataTableField] });
                    if (rowMore2 != null)
                    {
                        string strAdd2 = string.Empty;
                        string strP1 = string.Empty;
                        string strP2 = string.Empty;

                        strAdd2 = rowMore2[Hr_EmployeeMore_Base.AddPerDetail.DataTableField].ToString().Trim();
                        strP1 = rowMore2[Hr_EmployeeMore_Base.AddPerProvince.DataTableField].ToString().Trim();
                        strP2 = rowMore2[Hr_EmployeeMore_Base.AddPerVillage.DataTableField].ToString().Trim();

                        string strAdd_EN2 = row[Hr_EmployeeMore_Base.AddPerDetail_EN.DataTableField].ToString().Trim();
                        string val = string.Empty;
                        string val_EN = string.Empty;
                        if (strAdd_EN2 != string.Empty)
                        {
                            string[] Address = new string[] { strAdd_EN2, ", ", strAdd2, ", ", strP1, ", ", strP2 };
                            val = string.Concat(Address);
                            val_EN = Hr_Employee_Info_View_Now.Process_Address_To_EN(val);
                        }
                        else
                        {
                            string[] Address = new string[] { strAdd2, ", ", strP1, ", ", strP2 };
                            val = string.Concat(Address);
                            val_EN = Hr_Employee_Info_View_Now.Process_Address_To_EN(val);
                        }
                        string strID = row[Hr_Employee_Base.Hr_EmployeeID.DataTableField].ToString().Trim();
                        DataRow rowH2_N = c.DataTable.Rows.Find(strID);
                        if (rowH2_N != null)
                        {
                            if (!rowH2_N[Hr_Employee_Infor.BirPlace.DataTableField].ToString().Equals(val, StringComparison.OrdinalIgnoreCase))
                            {
                                rowH2_N[Hr_Employee_Infor.BirPlace.DataTableField] = val;
                                rowH2_N[Hr_Employee_Infor.BirPlace_EN.DataTableField] = val_EN;
                            }
                        }
                    }
                    else if (!lstDeletedID.Contains(row[Hr_EmployeeMore_Base.Hr_EmployeeID.DataTableField].ToString().Trim()))
                    {
                        lstDeletedID.Add(row[Hr_EmployeeMore_Base.Hr_EmployeeID.DataTableField].ToString().Trim());
                    }
                }
                this.GARRERIAMain.WaitDialogShow(this.GARRERIAMain.ResourceManager.GetString("3.1.14.2.9"), "", MsgIcon.Infomation, FormWaitDialogAnimationType.Ellipse);
                // The flag is set before UpdateData so that the save runs with it on.
                c.isUpdateAddress = true;
                c.UpdateData();
                if (lstDeletedID.Count > 0)
                {
                    // The wait dialog is hidden before the message box so the message is not shown
                    // behind it.
                    this.GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(this.GARRERIAMain.ResourceManager.GetString("3.1.14.3.10"), string.Join(Environment.NewLine, lstDeletedID)));
                    // The same newline-separated ID list is also put on the clipboard so it can be
                    // pasted elsewhere.
                    Clipboard.SetText(string.Join(Environment.NewLine, lstDeletedID));
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.WaitDialogHide();
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                // This hides the wait dialog on every exit path, including after the catch has
                // already hidden it.
                this.GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Opens one of two identity-number scan list forms, chosen by a boolean system variable.
        /// </summary>
        private void OpenScanIdentityNo(object sender, EventArgs e)
        {
            try
            {
                bool Users = false;
                // Any failure while reading or converting the variable leaves Users false and
                // selects the first form. This covers a null value, or text such as "1" that
                // Convert.ToBoolean rejects; it accepts only "True" or "False" in any case.
                try
                {
                    Users = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("3.1.14.4.11").ToString());
                }
                catch
                {
                }
                if (Users)
                {
                    new FrmHr_Employee_Scan_Identity_No_V2_EditList(GARRERIAMain).Show();
                }
                else
                {
                    new FrmHr_Employee_Scan_Identity_No_EditList(GARRERIAMain).Show();
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the add-column configuration dialog modally for this form, identified by its Name.
        /// </summary>
        private void ShowAddColumnInfo(object sender, EventArgs e)
        {
            try
            {
                Frm_Config_AddColumnInfoView frm_Config_AddColumnInfoView = new Frm_Config_AddColumnInfoView(this.GARRERIAMain, base.Name);
                // Passing this as owner keeps the dialog above the employee list until it is
                // closed.
                DialogResult dialogResult = frm_Config_AddColumnInfoView.ShowDialog(this);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the system form calculation for this form's Name on the rows of employeeViewQuick's
        /// DataTable.
        /// </summary>
        private void RunSysFormCalculation(object sender, EventArgs e)
        {
            try
            {
                string str = "";
                // The returned flag and the string filled through ref are not read afterwards. Any
                // exception goes to the background exception handler rather than stopping the
                // form.
                bool forceupdateformchild = GARRERIA.Base.Utilities.Functions.CheckSysFormCalculation(this.GARRERIAMain, base.Name, null, this.employeeViewQuick.DataTable, true, true, ref str, 4);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
    }
}
