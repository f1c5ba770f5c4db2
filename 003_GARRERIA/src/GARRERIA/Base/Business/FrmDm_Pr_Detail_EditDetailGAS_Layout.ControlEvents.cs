/*
 * Handles the control events of a detail editing form. Location lookups are narrowed by the parent
 * value already in the record, and choosing a province or an employee fills in dependent fields.
 * The phone list and item list buttons save pending edits, open a modal child form, and then
 * reload the record. Changing the class or type re-applies the layout. When the form closes, the
 * session organization may be reset to the user's stored one. Copying a record blanks its
 * identifying fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
    public partial class FrmDm_Pr_Detail_EditDetailGAS_Layout : FrmDataEditDetail
    {
        #region Class & Function

        /// <summary>
        /// Shared lookup handler for several name/ID controls: it sets the sender's filter
        /// Condition from the current record, runs ProcessLookup, and then reacts only if the value
        /// actually changed.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                // Filters are set only when row 0 exists; otherwise ProcessLookup runs with
                // whatever Condition the control already had.
                if (DataObject.IsValidRow(0))
                {
                    // Single quotes are doubled so the value fits inside a quoted SQL literal,
                    // e.g. a province ID of O'X becomes PROVINCE_ID='O''X'.
                    if (((GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + Convert.ToString(DataObject.GetValue("PROVINCE_ID")).Replace("'", "''") + "'";
                    }
                    // The industrial zone lookup is filtered by province, like the district lookup
                    // above.
                    if (((GARRERIANameIDCom)sender).Name == txtIndustrial_Zone.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + Convert.ToString(DataObject.GetValue("PROVINCE_ID")).Replace("'", "''") + "'";
                    }
                    // Each level narrows by its parent: commune by district, and hamlet by
                    // commune.
                    if (((GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + Convert.ToString(DataObject.GetValue("DISTRICT_ID")).Replace("'", "''") + "'";
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + Convert.ToString(DataObject.GetValue("COMMUNE_ID")).Replace("'", "''") + "'";
                    }
                    // Streets are filtered by district, not by commune.
                    if (((GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + Convert.ToString(DataObject.GetValue("DISTRICT_ID")).Replace("'", "''") + "'";
                    }

                }

                ((GARRERIANameIDCom)sender).ProcessLookup();

                // IsChanged is read after ProcessLookup, so the dependent fields below are only
                // touched when the lookup produced a new value.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // The empty-ID check skips the region and zone update when the province is
                    // cleared.
                    if (((GARRERIANameIDCom)sender).Name == cboProvince_ID.Name && cboProvince_ID.txtID.EditValue.ToString() != string.Empty)
                    {
                        // DataRowCollection.Find needs a primary key on DM_PROVINCES; unlike the
                        // employee table below, none is assigned here.
                        DataRow drProvince = DataObject.DataSet.Tables["DM_PROVINCES"].Rows.Find(cboProvince_ID.txtID.EditValue.ToString());
                        if (drProvince != null)
                        {
                            // If no province row matches, the region is left as it was.
                            cboRegion_Id.ComboBox.EditValue = drProvince["REGION_ID"];
                        }
                        // The industrial zone ID is built from the province ID plus a fixed
                        // suffix, e.g. province 01 gives 01999999.
                        txtIndustrial_Zone.txtID.EditValue = cboProvince_ID.txtID.EditValue.ToString() + "999999";
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtEmployee_Id.Name)
                    {
                        // The primary key is set on each call so that Rows.Find below can search
                        // by EMPLOYEE_ID.
                        DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].PrimaryKey = new DataColumn[] { DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Columns["EMPLOYEE_ID"] };
                        DataRow drEmployee = DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(txtEmployee_Id.txtID.EditValue.ToString());
                        if (drEmployee != null)
                        {
                            // The employee is accepted only if both the mobile phone and the
                            // position are filled; the phone is checked first, so an employee
                            // missing both only gets the phone message.
                            if (drEmployee["MOBILE_PHONE"].ToString() != string.Empty)
                            {
                                if (drEmployee["POSITION_ID"].ToString() != string.Empty)
                                {
                                    txtMobile_Phone_Employee.Textbox.EditValue = drEmployee["MOBILE_PHONE"].ToString();
                                    cboPosition_Id_Empolyee.ComboBox.EditValue = drEmployee["POSITION_ID"].ToString();
                                    // The position text comes from INFO_EXTRA_STRING_1, and the CC
                                    // email from WORK_EMAIL.
                                    txtPosition_Id_Empolyee.Textbox.EditValue = drEmployee["INFO_EXTRA_STRING_1"].ToString();
                                    txtEmail_CC.Textbox.EditValue = drEmployee["WORK_EMAIL"].ToString();
                                }
                                else
                                {
                                    // On rejection, the employee ID and all four dependent fields
                                    // are cleared so no partial contact data remains.
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_POSITION_QL", "Bạn chưa nhập chức danh của quản lý."));
                                    txtEmployee_Id.txtID.EditValue = string.Empty;
                                    txtMobile_Phone_Employee.Textbox.EditValue = string.Empty;
                                    cboPosition_Id_Empolyee.ComboBox.EditValue = string.Empty;
                                    txtPosition_Id_Empolyee.Textbox.EditValue = string.Empty;
                                    txtEmail_CC.Textbox.EditValue = string.Empty;
                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_PHONE_EMP_QL", "Bạn chưa nhập SĐT của quản lý."));
                                txtEmployee_Id.txtID.EditValue = string.Empty;
                                txtMobile_Phone_Employee.Textbox.EditValue = string.Empty;
                                cboPosition_Id_Empolyee.ComboBox.EditValue = string.Empty;
                                txtPosition_Id_Empolyee.Textbox.EditValue = string.Empty;
                                txtEmail_CC.Textbox.EditValue = string.Empty;
                            }
                            
                        }
                        else
                        {
                            // An unknown employee ID clears the same fields silently, with no
                            // message.
                            txtEmployee_Id.txtID.EditValue = string.Empty;
                            txtMobile_Phone_Employee.Textbox.EditValue = string.Empty;
                            cboPosition_Id_Empolyee.ComboBox.EditValue = string.Empty;
                            txtEmail_CC.Textbox.EditValue = string.Empty;
                            txtPosition_Id_Empolyee.Textbox.EditValue = string.Empty;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are reported through the exception manager and not rethrown, so the event
                // ends quietly.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// The cast assumes DataObject is a Dm_Pr_Detail; any other type throws
        /// InvalidCastException.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            ((Dm_Pr_Detail)DataObject).LoadOtherDm(tablename);
        }

        /// <summary>
        /// When focus leaves the control, ProcessMa runs on the sender; errors go to the exception
        /// manager.
        /// </summary>
        private void txtSale_Manager_Id_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Plain lookup with no filter condition, unlike Control_Lookup.
        /// </summary>
        private void txtSale_Manager_Id_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdPr_Detail_PhoneList_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending edits are pushed to the data object before the child form opens with the
                // current ID.
                UpdateRecord();
                FrmDm_Pr_Detail_Phone_EditList frmDm_Pr_Detail_Phone_EditList = new FrmDm_Pr_Detail_Phone_EditList(GARRERIAMain, txtPr_Detail_Id.Textbox.EditValue.ToString());
                // The caption is extended with the ID and name while the dialog is shown, then
                // restored afterwards.
                string originalCaption = frmDm_Pr_Detail_Phone_EditList.Text;
                frmDm_Pr_Detail_Phone_EditList.Text = frmDm_Pr_Detail_Phone_EditList.Text + " - " + txtPr_Detail_Id.Textbox.EditValue.ToString() + " : " + txtPr_Detail_Name.Textbox.EditValue.ToString();
                // The form is shown as a modal dialog, so MdiParent is cleared first.
                frmDm_Pr_Detail_Phone_EditList.MdiParent = null;
                frmDm_Pr_Detail_Phone_EditList.ShowDialog();
                frmDm_Pr_Detail_Phone_EditList.Text = originalCaption;
                // After the dialog closes, the record is reloaded: new records by the ID typed
                // into the text box, existing ones by IdValue.
                if (FlagNew)
                {
                    DataObject.LoadDataByID(txtPr_Detail_Id.Textbox.EditValue.ToString());
                }
                else
                {
                    DataObject.LoadDataByID(IdValue);
                }
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException goes to OnError as is; any other exception is wrapped in one
                // first.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
        }

        #region Function ComboxChange
        /// <summary>
        /// A class change first calls LoadLayoutChange(false), then rebuilds the layout; the type
        /// handler below uses the same order.
        /// </summary>
        private void cboPr_Detail_Class_Id_ComboChange(object sender, EventArgs e)
        {
            LoadLayoutChange(false);
            LoadLayout(GARRERIAMain);
        }
        #endregion
        private void cmdViewTran_Click(object sender, EventArgs e)
        {

        }

        private void btnList_Item_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateRecord();
                // The item list opens only when the record has a non-empty ID; otherwise the click
                // only saves the edits.
                if (txtPr_Detail_Id.Textbox.EditValue != null && txtPr_Detail_Id.Textbox.EditValue.ToString() != string.Empty)
                {
                    string strValue = txtPr_Detail_Id.Textbox.EditValue.ToString();
                    FrmPr_Detail_Item_EditList objFrm = new FrmPr_Detail_Item_EditList(GARRERIAMain, strValue);
                    objFrm.MdiParent = null;
                    objFrm.ShowDialog();


                    if (FlagNew)
                    {
                        DataObject.LoadDataByID(strValue);
                    }
                    else
                    {
                        DataObject.LoadDataByID(IdValue);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
        }

        #region ComboBoxChange
        private void cboPr_Detail_Type_Id_ComboChange(object sender, EventArgs e)
        {            
            LoadLayoutChange(false);
            LoadLayout(GARRERIAMain);
        }
        #endregion


        /// <summary>
        /// Unchecking disables the union card field and also clears it, so no card number is kept
        /// for a non-member.
        /// </summary>
        private void chkIs_Youth_Member_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIs_Youth_Member.CheckBox.Checked)
            {
                txtUnion_Card.Enabled = true;
            }
            else
            {
                txtUnion_Card.Enabled = false;
                txtUnion_Card.Textbox.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Same logic as chkIs_Youth_Member_CheckedChanged.
        /// </summary>
        private void chkIs_Youth_Member_CheckedChanged_1(object sender, EventArgs e)
        {
            if (chkIs_Youth_Member.CheckBox.Checked)
            {
                txtUnion_Card.Enabled = true;
            }
            else
            {
                txtUnion_Card.Enabled = false;
                txtUnion_Card.Textbox.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Only when IsTongDai is set, the user's stored ORGANIZATION_ID is read with a
        /// parameterized query.
        /// </summary>
        private void FrmDm_Pr_Detail_EditDetailGAS_Layout_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GARRERIAMain.IsTongDai)
            {
                System.Data.Common.DbCommand cmdUser = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID FROM SEC_USER WHERE USER_ID=@USER_ID");
                GARRERIAMain.DbMain.AddInParameter(cmdUser, "USER_ID", DbType.String, GARRERIAMain.UserInfo.UserID);
                object orgidtemp = GARRERIAMain.DbMain.ExecuteScalar(cmdUser);

                // A null or DBNull result leaves the session organization unchanged.
                if (orgidtemp != null && orgidtemp != DBNull.Value)
                {
                    // FrmSelectOrganization is called only when the stored organization differs
                    // from the session's current one.
                    if (GARRERIAMain.UserInfo.OrganizationID != orgidtemp.ToString())
                    {
                        FrmSelectOrganization.SetValueOrganization(GARRERIAMain, orgidtemp.ToString());
                    }
                }

            }
        }

        #region CopyRecord

        public override void CopyRecord()
        {
            // The add permission is checked first; then CheckChanged can stop the copy if the user
            // cancels handling unsaved changes.
            CheckSecurityBussiess(DataAction.AddAction);
            if (CheckChanged() == ChangedStatus.CANCEL)
                return;

            // Only row 0 is copied. Without a current row, the layout and toolbar below are still
            // switched to copy mode.
            if (DataObject.DataTable.Rows.Count > 0)
            {
                // A detached copy is edited so the loaded record is not changed before
                // DataObject.Clear.
                DataTable dt = DataObject.DataTable.Copy();
                // Identity and contact fields are blanked, CYCLE_USER is reset to 0, and
                // DATE_SELL_FIRST is set to null, so the copy starts as a fresh record.
                dt.Rows[0]["PR_DETAIL_ID"] = string.Empty;
                dt.Rows[0]["PR_DETAIL_NAME"] = string.Empty;
                dt.Rows[0]["PHONE"] = string.Empty;
                dt.Rows[0]["MOBILE_PHONE"] = string.Empty;
                dt.Rows[0]["CYCLE_USER"] = 0;
                dt.Rows[0]["REF_PR_DETAIL_ID"] = string.Empty;
                dt.Rows[0]["DATE_SELL_FIRST"] = DBNull.Value;
                dt.Rows[0]["REC_PR_DETAIL_ID"] = string.Empty;
                DataObject.Clear();
                DataObject.CopyRecord(dt.Rows[0]);
                // The temporary table is cleared once its row has been copied into the data
                // object.
                Functions.ClearTable(dt);
            }

            UpdateInfo();
            ConfigAction();

            // The ID field is enabled and rebound to the data object's table so the user can enter
            // the new record's ID.
            txtPr_Detail_Id.Enabled = true;
            txtPr_Detail_Id.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);

            // In copy mode only Save is shown; Save and Close stays hidden.
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose (disposing is true),
            // and only if any were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
