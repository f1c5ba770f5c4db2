/*
 * Handles the two ways the employee list opens a modal employee form: selecting a grid row to view
 * or edit an existing employee, and the add button to create a new one. Both handlers read
 * SYS_NEW_ADD_EMPLOYEE_SETTING and the current customer to pick one of several form classes. Each
 * form gets a copy of employeeViewQuick's DataSet, and the wait dialog is hidden just before the
 * modal ShowDialog call. When a form reports IsUpdateSuccess, the handler sets Refresh_Data and
 * Check_Future on employeeViewQuick and then calls LoadData. Errors from either path are passed to
 * GARRERIAMain's ExceptionManager.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        /// <summary>
        /// Query object behind the list. Its DataSet is copied for every child form, and its
        /// Refresh_Data and Check_Future flags are set before LoadData runs after a save.
        /// </summary>
        private Hr_Employee_View_Quick employeeViewQuick;
        /// <summary>
        /// Wait dialog created on each row open in OpenSelectedEmployee. The add path uses
        /// GARRERIAMain's own WaitDialogShow and WaitDialogHide instead.
        /// </summary>
        private WaitDialogForm waitDialog;

        #region ---GRID ---

        /// <summary>
        /// Opens the selected grid row in the detail or edit form. The form chosen depends on the
        /// new-employee setting and on the customer. Only the Brasatra form's save triggers a reload
        /// of the list here.
        /// </summary>
        private void OpenSelectedEmployee(object sender, SelectRowEventArgs e)
        {

            // Created outside the try, so a failure here is not handled by the catch blocks below.
            // Inside the try, each branch hides it just before ShowDialog so it does not sit over
            // the modal form.
            waitDialog = new WaitDialogForm("HR.LABEL.LOADING_DATA",
                this.GARRERIAMain.ResourceManager.GetLocalizedText("VS_LIB.FRM_TEST", "HPM_LABEL_LOADING_DATA"),
                    new Size(360, 120));

            try
            {
                // Values are read as strings for the child form's key and its title. ToString on a
                // DBNull value gives an empty string, so a blank field yields an empty ID or label
                // rather than an exception.
                DataRow r = e.rowvalue;
                string employee_id = r[Hr_Employee_ID.FIELD_NAME].ToString();
                string employee_name = r[Hr_Employee_Name.FIELD_NAME].ToString();
                string org_name = r[Hr_Pr_Org_Name.FIELD_NAME].ToString();

                int rowview = grid.ViewGrid.FocusedRowHandle;

                // DataSet.Copy duplicates schema and rows, so changes the child form makes to
                // ds_load do not touch the list's own DataSet.
                DataSet ds_load = employeeViewQuick.DataSet.Copy();

                // If the setting cannot be converted, Convert.ToBoolean throws, the generic catch
                // reports the error and no form opens. OnAddEmployeeClick instead swallows that
                // failure and falls back to false.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.SYS_NEW_ADD_EMPLOYEE_SETTING))
                {
                    switch (GARRERIAMain.Customer)
                    {
                        case GARRERIAConst.BRASATRA_CUSTOMER:
                            {
                                // Unlike the other detail constructors in this file, this one
                                // takes employee_id after the two booleans rather than before
                                // them.
                                FrmHr_Employee_New_v2 frm = new FrmHr_Employee_New_v2(GARRERIAMain,
                                       this,
                                       ds_load,
                                       false,
                                       true,
                                       employee_id,
                                       string.Empty,
                                       string.Empty);
                                // ShowDialog requires a top-level form, so this is set before the
                                // call.
                                frm.TopLevel = true;
                                string frmText = frm.Text;
                                // The caption keeps the form's own text and appends three parts,
                                // each after FORM_TITLE_SEPARATOR. For employee 00123 the ID part
                                // reads as the ID field's visible name followed by ": 00123", and
                                // the name and org parts follow the same pattern.
                                frm.Text = string.Concat(new string[]
                                {
                                    frmText, GARRERIAConst.FORM_TITLE_SEPARATOR,
                                    Hr_Employee_ID.FIELD_VISIBLE_NAME + ": " + employee_id,
                                    GARRERIAConst.FORM_TITLE_SEPARATOR,
                                    Hr_Employee_Name.FIELD_VISIBLE_NAME + ": " + employee_name,
                                    GARRERIAConst.FORM_TITLE_SEPARATOR,
                                    Hr_Pr_Org_Name.FIELD_VISIBLE_NAME + ": " + org_name
                                });
                                waitDialog.Hide();
                                DialogResult dr = frm.ShowDialog(this);

                                // IsUpdateSuccess is read after the modal dialog closes, so the
                                // reload depends only on the form's flag and not on the
                                // DialogResult in dr.
                                if (frm.IsUpdateSuccess)
                                {
                                    employeeViewQuick.Refresh_Data = true; //refresh
                                    employeeViewQuick.Check_Future = true;
                                    LoadData();
                                    waitDialog.Hide();
                                }
                            }
                            break;
                        default:
                            {
                                FrmHrMain_EditDetail_v1 frm = new FrmHrMain_EditDetail_v1(GARRERIAMain,
                                       this,
                                       ds_load,
                                       employee_id,
                                       false,
                                       true,
                                       string.Empty,
                                       string.Empty,
                                       false,
                                       String.Empty,
                                       null,
                                       0);
                                string frmText = frm.Text;
                                frm.Text = string.Concat(new string[]
                                {
                                    frmText, GARRERIAConst.FORM_TITLE_SEPARATOR,
                                    Hr_Employee_ID.FIELD_VISIBLE_NAME + ": " + employee_id,
                                    GARRERIAConst.FORM_TITLE_SEPARATOR,
                                    Hr_Employee_Name.FIELD_VISIBLE_NAME + ": " + employee_name,
                                    GARRERIAConst.FORM_TITLE_SEPARATOR,
                                    Hr_Pr_Org_Name.FIELD_VISIBLE_NAME + ": " + org_name
                                });

                                waitDialog.Hide();
                                DialogResult dr = frm.ShowDialog(this);

                                // Puts back the caption saved in frmText once the dialog has
                                // returned.
                                frm.Text = frmText;
                            }
                            break;
                    }
                }
                else
                {
                    // When the setting is off, every customer gets FrmHrMain_EditDetail with the
                    // same arguments as the default branch above. The list is not reloaded
                    // afterwards.
                    FrmHrMain_EditDetail frm = new FrmHrMain_EditDetail(GARRERIAMain,
                               this,
                               ds_load,
                               employee_id,
                               false,
                               true,
                               string.Empty,
                               string.Empty,
                               false,
                               String.Empty,
                               null,
                               0);
                    string frmText = frm.Text;
                    frm.Text = string.Concat(new string[]
                    {
                        frmText, GARRERIAConst.FORM_TITLE_SEPARATOR,
                        Hr_Employee_ID.FIELD_VISIBLE_NAME + ": " + employee_id,
                        GARRERIAConst.FORM_TITLE_SEPARATOR,
                        Hr_Employee_Name.FIELD_VISIBLE_NAME + ": " + employee_name,
                        GARRERIAConst.FORM_TITLE_SEPARATOR,
                        Hr_Pr_Org_Name.FIELD_VISIBLE_NAME + ": " + org_name
                    });
                    waitDialog.Hide();
                    DialogResult dr = frm.ShowDialog(this);
                    frm.Text = frmText;
                }
            }
            catch (GARRERIAException ex)
            {
                // The wait dialog is hidden with a null check first, so the loading box does not
                // stay on screen while the error is reported.
                waitDialog?.Hide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                waitDialog?.Hide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Chooses a new-employee form the same way OpenSelectedEmployee does, but uses
        /// GARRERIAMain's shared wait dialog and reloads the list after any successful save. In the
        /// path where the setting is off, it can then go on to the saved employee's detail form.
        /// </summary>
        private void OnAddEmployeeClick(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow("", "", VisibleConst.IS_ACTIVE_NO, VisibleConst.ITEM_ID_BREAK);

                DataSet dsResult = employeeViewQuick.DataSet.Copy();
                // AcceptChanges marks every copied row as Unchanged, so the new-employee form
                // starts with no pending row states carried over from the list.
                dsResult.AcceptChanges();

                bool VSetting = false;
                // A setting that cannot be converted is ignored and leaves VSetting false, which
                // selects the FrmHr_Employee_New path below.
                try
                {
                    VSetting = Convert.ToBoolean(GARRERIAMain.SystemVars.SYS_NEW_ADD_EMPLOYEE_SETTING);
                }
                catch
                {
                }

                if (VSetting)
                {
                    switch (this.GARRERIAMain.Customer)
                    {
                        case GARRERIAConst.BRASATRA_CUSTOMER:
                            {
                                // ShowInTaskbar is false so the modal form gets no taskbar button
                                // of its own. The empty string fills the position where
                                // OpenSelectedEmployee passes employee_id.
                                FrmHr_Employee_New_v2 frm = new FrmHr_Employee_New_v2(GARRERIAMain, this, dsResult,
                                       false, true, "")
                                   {
                                       TopLevel = true,
                                       ShowInTaskbar = false
                                   };
                                GARRERIAMain.WaitDialogHide();
                                DialogResult dr = frm.ShowDialog(this);

                                if (frm.IsUpdateSuccess)
                                {
                                    employeeViewQuick.Refresh_Data = true; //refresh
                                    employeeViewQuick.Check_Future = true;
                                    // The wait dialog is shown again only around the list reload
                                    // and is hidden as soon as LoadData returns.
                                    GARRERIAMain.WaitDialogShow("HR.SYS_LBL_LOADING_DATA", "", VisibleConst.IS_ACTIVE_NO,
                                        VisibleConst.ITEM_ID_BREAK);
                                    LoadData();
                                    GARRERIAMain.WaitDialogHide();
                                }
                            }
                            break;
                        default:
                            {
                                // Other customers get FrmHr_Employee_New_v1 with the same
                                // arguments and the same reload-on-success handling as the case
                                // above.
                                FrmHr_Employee_New_v1 frm = new FrmHr_Employee_New_v1(GARRERIAMain, this, dsResult,
                                       false,
                                       true, "")
                                   {
                                       TopLevel = true,
                                       ShowInTaskbar = false
                                   };
                                GARRERIAMain.WaitDialogHide();
                                DialogResult dr = frm.ShowDialog(this);
                                if (frm.IsUpdateSuccess)
                                {
                                    employeeViewQuick.Refresh_Data = true; //refresh
                                    employeeViewQuick.Check_Future = true;
                                    GARRERIAMain.WaitDialogShow("HR.SYS_LBL_LOADING_DATA", "", VisibleConst.IS_ACTIVE_NO,
                                        VisibleConst.ITEM_ID_BREAK);
                                    LoadData();
                                    GARRERIAMain.WaitDialogHide();
                                }
                            }

                            break;
                    }
                }
                else
                {
                    // This form takes a title resource key instead of the parent form. It also
                    // exposes Is_open_detail together with the saved employee's ID, name and org,
                    // which the block below uses.
                    FrmHr_Employee_New frm = new FrmHr_Employee_New(GARRERIAMain, "HR.LABEL.TITLE_NEW", dsResult,
                               false);
                    GARRERIAMain.WaitDialogHide();
                    // ShowDialog throws on a form that is already visible, so Visible is cleared
                    // first.
                    frm.Visible = false;
                    DialogResult dr = frm.ShowDialog(this);
                    if (frm.IsUpdateSuccess)
                    {
                        employeeViewQuick.Refresh_Data = true; //refresh
                        employeeViewQuick.Check_Future = true;
                        GARRERIAMain.WaitDialogShow("HR.SYS_LBL_LOADING_DATA", "", VisibleConst.IS_ACTIVE_NO,
                            VisibleConst.ITEM_ID_BREAK);
                        LoadData();
                        GARRERIAMain.WaitDialogHide();
                    }

                    // Checked separately from IsUpdateSuccess, so the detail form opens whenever
                    // the new-employee form sets Is_open_detail, even if no reload happened.
                    if (frm.Is_open_detail)
                    {
                        // The inner handlers report detail-form errors on their own, so those
                        // errors never reach the outer catch. The shared wait dialog is already
                        // hidden at this point.
                        try
                        {
                            string employee_id = frm.Employee_id;
                            string employee_name = frm.Employee_name;
                            string org_name = frm.Pr_org_name;

                            DataSet ds_load = employeeViewQuick.DataSet.Copy();

                            FrmHrMain_EditDetail frmh2 = new FrmHrMain_EditDetail(GARRERIAMain,
                                       this,
                                       ds_load,
                                       employee_id,
                                       false,
                                       true, string.Empty,
                                       string.Empty,
                                       false,
                                       String.Empty,
                                       null,
                                       0);
                            string frmText = frmh2.Text;
                            frmh2.Text = string.Concat(new string[]
                            {
                                frmText, GARRERIAConst.FORM_TITLE_SEPARATOR,
                                Hr_Employee_ID.FIELD_VISIBLE_NAME + ": " + employee_id,
                                GARRERIAConst.FORM_TITLE_SEPARATOR,
                                Hr_Employee_Name.FIELD_VISIBLE_NAME + ": " + employee_name,
                                GARRERIAConst.FORM_TITLE_SEPARATOR,
                                Hr_Pr_Org_Name.FIELD_VISIBLE_NAME + ": " + org_name
                            });
                            DialogResult dr2 = frmh2.ShowDialog(this);
                            frmh2.Text = frmText;

                            // Only an OK result reloads the list, and it calls
                            // employeeViewQuick.LoadData directly instead of this form's LoadData.
                            if (dr2 == DialogResult.OK)
                            {
                                employeeViewQuick.LoadData(); //không set refresh_data = true
                            }
                        }
                        catch (GARRERIAException ex1)
                        {
                            GARRERIAMain.ExceptionManager.ProcessException(ex1);
                        }
                        catch (Exception ex)
                        {
                            GARRERIAMain.ExceptionManager.ProcessException(ex);
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // The wait dialog is hidden before the error is reported at this level.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
