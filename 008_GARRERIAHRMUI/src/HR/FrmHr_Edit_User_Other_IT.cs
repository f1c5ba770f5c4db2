/*
 * Edits one employee's web login record (user name, password, confirmation password and a numeric
 * time value) in a dialog. The constructor stores its arguments, then loads the record, binds the
 * controls to its table, masks the confirmation box and applies column permissions. Binding and
 * the permission checks both read rowuser, which loading creates, so this order is required. OK
 * saves through UpdateData and closes with DialogResult.OK. Cancel closes with DialogResult.Cancel
 * and does not save.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Edit_User_Other_IT : GARRERIA.Base.Forms.GARRERIAForm
    {
        List<UserPermission> list_permissions;
        GARRERIA.HRMBusiness.HR.Hr_Employee_Email_Enroll_UserWeb rowuser;
        GARRERIAMain ftsmain;
        int step_id;
        /// <summary>
        /// fr_key chooses how LoadData fills rowuser. When it is empty, the record is loaded by
        /// employee ID. Otherwise the record is restored from JSON data stored under this key.
        /// </summary>
        string fr_key = string.Empty;
        string emp_id = string.Empty;

        public FrmHr_Edit_User_Other_IT(GARRERIAMain ftsmain, string fr_key, string employeeID, List<UserPermission> permissions, int step_id = 0)
        {
            InitializeComponent();

            this.ftsmain = ftsmain;
            this.fr_key = fr_key;
            this.emp_id = employeeID;
            this.list_permissions = permissions;
            this.step_id = step_id;

            // LoadData must run first, because BindingDatasource and CheckPermission both
            // dereference rowuser.
            this.LoadData();
            this.BindingDatasource();
            this.InitializeControls();
            this.CheckPermission();
        }

        private void LoadData()
        {
            this.rowuser = new GARRERIA.HRMBusiness.HR.Hr_Employee_Email_Enroll_UserWeb(ftsmain, false);
            this.rowuser.IS_LOAD_FROM_JSONDATA = true;

            
            // With no fr_key, the record is read for emp_id. With a key, the JSON saved for fr_key
            // and step_id is copied into rowuser, and DecryptWebPass is then called on the loaded
            // object.
            if (this.fr_key == string.Empty)
            {
                this.rowuser.EMPLOYEE_ID = this.emp_id;
                this.rowuser.LoadData();
            }
            else
            {
                GARRERIA.HRMBusiness.Common.Json_Data json_DL = new GARRERIA.HRMBusiness.Common.Json_Data(this.ftsmain, false);
                json_DL.LoadDataByMasterFrKey(this.fr_key, this.step_id);
                json_DL.LoadJsonDataToObjectBase(this.rowuser);
                this.rowuser.DecryptWebPass();
            }

        }

        private void BindingDatasource()
        {
            // Each binding ties a control to a named column of rowuser's table, so edits go into
            // the dataset that UpdateData later saves.
            Binding bname = this.numTime.NumericTextBox.DataBindings.Add("Text", this.rowuser.DataSet, this.rowuser.TableName + ".time_not_achieve");

            Binding busername = this.txtuser_name.Textbox.DataBindings.Add("EditValue", this.rowuser.DataSet, this.rowuser.TableName + ".USERNAME");
            Binding bpassword = this.txtpassword.Textbox.DataBindings.Add("EditValue", this.rowuser.DataSet, this.rowuser.TableName + ".USERPASS");
            Binding bconfirmpass = this.txtconfirnpass.Textbox.DataBindings.Add("EditValue", this.rowuser.DataSet, this.rowuser.TableName + ".CONFIRMPASS");

        }

        private void InitializeControls()
        {
            // Only the confirmation box gets a password mask here.
            this.txtconfirnpass.Textbox.Properties.PasswordChar = '*';
        }
        private void CheckPermission()
        {
            if (list_permissions != null)
            {
                // An entry matches either by the record's table name or by the employee ID. An ID
                // entry controls the user name box, and a table entry controls the other three
                // boxes. A control with no matching entry keeps its enabled state.
                var query = list_permissions.Where(x => x.TableName == this.rowuser.TableName || x.TableName == this.rowuser.EMPLOYEE_ID);
                if (query != null)
                {
                    foreach (UserPermission item in query)
                    {
                        if (item.TableName == this.rowuser.EMPLOYEE_ID)
                        {
                            this.txtuser_name.Enabled = item.ListColumnEdit.Contains(HRColumns.Email_Company);
                        }
                        else if (item.TableName == this.rowuser.TableName)
                        {
                            this.numTime.Enabled = item.ListColumnEdit.Contains(HRColumns.time_not_achieve);
                            this.txtpassword.Enabled = item.ListColumnEdit.Contains(HRColumns.USERPASS); ;
                            this.txtconfirnpass.Enabled = item.ListColumnEdit.Contains(HRColumns.CONFIRMPASS);
                        }
                    }
                }
            }
        }


        private void cmdok_Click(object sender, EventArgs e)
        {
            try
            {
                // If UpdateData throws, the exception goes to the exception manager and the dialog
                // stays open with the edits still in place.
                this.rowuser.UpdateData();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ftsmain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdcancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ftsmain.ExceptionManager.ProcessException(ex);
            }

        }

        private void cmdConfig_Click(object sender, EventArgs e)
        {
            // Any existing customization form is destroyed before a new one is created, owned by
            // this form and shown at (25, 25). SaveConfig is then set to true.
            this.DestroyCustomization();
            this.customizationForm = this.CreateCustomizationForm(ftsmain);
            this.AddOwnedForm(this.customizationForm);
            this.customizationForm.ShowCustomization(new Point(25, 25));
            this.SaveConfig = true;
        }
    }
}
