/*
 * Event handlers for a detail edit form that holds location, employee and layout fields. Before a
 * lookup runs, its filter is built from the current record's parent location IDs. After a lookup
 * changes its value, dependent fields are filled or cleared: picking a province sets the region
 * and an industrial zone ID, and picking an employee copies contact data. The two list buttons
 * first call UpdateRecord, then open a modal child list form and reload the record afterwards.
 * When the form closes in IsTongDai mode, the user's organization is read back from SEC_USER and
 * restored if it differs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Pr_Detail_EditDetailGAS_Layout : FrmDataEditDetail
    {        
        /// <summary>
        /// Shared Lookup handler for several lookup controls. Filter conditions are set only while
        /// row 0 of DataObject is valid; ProcessLookup runs either way.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                if (this.DataObject.IsValidRow(0))
                {
                    // The filters chain down the location levels: district and industrial zone by
                    // province, commune by district, hamlet by commune, and street by district.
                    // Each value passes through QuoteLiteral, so a province ID of O'X yields
                    // PROVINCE_ID='O''X'.
                    if (((GARRERIANameIDCom)sender).Name == cboDistrict_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + QuoteLiteral(this.DataObject.GetValue("PROVINCE_ID")) + "'";
                    }
                    
                    if (((GARRERIANameIDCom)sender).Name == txtIndustrial_Zone.Name)
                    {       
                        ((GARRERIANameIDCom)sender).Condition = "PROVINCE_ID='" + QuoteLiteral(this.DataObject.GetValue("PROVINCE_ID")) + "'";
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtCommune_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + QuoteLiteral(this.DataObject.GetValue("DISTRICT_ID")) + "'";
                    }

                    if (((GARRERIANameIDCom)sender).Name == txtHamlet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "COMMUNE_ID='" + QuoteLiteral(this.DataObject.GetValue("COMMUNE_ID")) + "'";
                    }                    

                    if (((GARRERIANameIDCom)sender).Name == txtStreet_Id.Name)
                    {
                        ((GARRERIANameIDCom)sender).Condition = "DISTRICT_ID='" + QuoteLiteral(this.DataObject.GetValue("DISTRICT_ID")) + "'";
                    }
                }

                ((GARRERIANameIDCom)sender).ProcessLookup();
                // Dependent fields are touched only when ProcessLookup reports a changed value, so
                // reopening a lookup without choosing anything new leaves them alone.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    if (((GARRERIANameIDCom)sender).Name == cboProvince_ID.Name && cboProvince_ID.txtID.EditValue.ToString() != string.Empty)
                    {
                        // Rows.Find searches the primary key of DM_PROVINCES for the chosen
                        // province ID. If no row matches, the region keeps its previous value.
                        DataRow drow = this.DataObject.DataSet.Tables["DM_PROVINCES"].Rows.Find(cboProvince_ID.txtID.EditValue.ToString());
                        if (drow != null)
                        {
                            cboRegion_Id.ComboBox.EditValue = drow["REGION_ID"];
                        }

                        // The industrial zone ID is the province ID followed by "999999"; for
                        // example, province "01" gives "01999999". This assignment runs even when
                        // no province row was found.
                        txtIndustrial_Zone.txtID.EditValue = cboProvince_ID.txtID.EditValue.ToString() + "999999";

                    }

                    //Update Phone
                    if (((GARRERIANameIDCom)sender).Name == txtEmployee_Id.Name)
                    {
                        // HR_EMPLOYEE_INFO is keyed on EMPLOYEE_ID before each search, because
                        // DataRowCollection.Find throws on a table that has no primary key.
                        this.DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].PrimaryKey = new DataColumn[] { DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Columns["EMPLOYEE_ID"] };

                        // An employee is accepted only when a row is found and it has both a
                        // mobile phone and a position. If either is missing, an error message is
                        // shown and the employee ID and the four copied fields are cleared. If the
                        // ID is not found, the same fields are cleared with no message.
                        DataRow rowEmp = this.DataObject.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(txtEmployee_Id.txtID.EditValue.ToString());
                        if (rowEmp!=null)
                        {
                            if (rowEmp["MOBILE_PHONE"].ToString() != string.Empty)
                            {
                                if (rowEmp["POSITION_ID"].ToString() != string.Empty)
                                {
                                    txtMobile_Phone_Employee.Textbox.EditValue = rowEmp["MOBILE_PHONE"].ToString();
                                    cboPosition_Id_Empolyee.ComboBox.EditValue = rowEmp["POSITION_ID"].ToString();

                                    // The position text box takes its text from
                                    // INFO_EXTRA_STRING_1, while the position combo takes
                                    // POSITION_ID.
                                    txtPosition_Id_Empolyee.Textbox.EditValue = rowEmp["INFO_EXTRA_STRING_1"].ToString();
                                    txtEmail_CC.Textbox.EditValue = rowEmp["WORK_EMAIL"].ToString();
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_POSITION_QL", "Bạn chưa nhập chức danh của quản lý."));

                                    txtEmployee_Id.txtID.EditValue = string.Empty;
                                    txtMobile_Phone_Employee.Textbox.EditValue = string.Empty;
                                    cboPosition_Id_Empolyee.ComboBox.EditValue = string.Empty;

                                    txtPosition_Id_Empolyee.Textbox.EditValue = string.Empty;
                                    txtEmail_CC.Textbox.EditValue = string.Empty;
                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_PHONE_EMP_QL", "Bạn chưa nhập SĐT của quản lý."));

                                txtEmployee_Id.txtID.EditValue = string.Empty;
                                txtMobile_Phone_Employee.Textbox.EditValue = string.Empty;
                                cboPosition_Id_Empolyee.ComboBox.EditValue = string.Empty;

                                txtPosition_Id_Empolyee.Textbox.EditValue = string.Empty;
                                txtEmail_CC.Textbox.EditValue = string.Empty;
                            }
                        }
                        else
                        {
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
                // Errors are handed to the exception manager, so none escape the event handler.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted literal in a lookup
        /// condition. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string QuoteLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public override void LoadDm(string tablename)
        {
            // The cast goes through object; it throws InvalidCastException if DataObject is not a
            // Dm_Pr_Detail.
            Dm_Pr_Detail objTmp = (Dm_Pr_Detail)(object)this.DataObject;
            objTmp.LoadOtherDm(tablename);
        }

        /// <summary>
        /// Leave and Lookup for the sale manager field call ProcessMa and ProcessLookup directly,
        /// with no filter condition.
        /// </summary>
        private void txtSale_Manager_Id_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtSale_Manager_Id_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdPr_Detail_PhoneList_Click(object sender, EventArgs e)
        {
            try
            {
                // UpdateRecord runs before the phone list opens. The detail ID passed to the child
                // form is read from the text box after that call.
                UpdateRecord();
                FrmDm_Pr_Detail_Phone_EditList frmEdit = new FrmDm_Pr_Detail_Phone_EditList(this.GARRERIAMain, txtPr_Detail_Id.Textbox.EditValue.ToString());
                // The dialog's title is saved here so it can be put back after the dialog closes,
                // once the ID and name suffix has been appended.
                string tmp = frmEdit.Text;
                frmEdit.Text = frmEdit.Text + " - " + txtPr_Detail_Id.Textbox.EditValue.ToString() + " : " + txtPr_Detail_Name.Textbox.EditValue.ToString();
                frmEdit.MdiParent = null;
                frmEdit.ShowDialog();
                frmEdit.Text = tmp;

                // For a new record the reload uses the ID typed in the form; otherwise it uses
                // IdValue.
                if (this.FlagNew)
                {
                    this.DataObject.LoadDataByID(txtPr_Detail_Id.Textbox.EditValue.ToString());
                }
                else
                {
                    this.DataObject.LoadDataByID(this.IdValue);
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException goes to OnError unchanged, while any other exception is
                // wrapped first. Both are also passed to the exception manager.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }            
        }

        private void cboPr_Detail_Class_Id_ComboChange(object sender, EventArgs e)
        {
            // LoadLayoutChange(false) is called before LoadLayout, so the layout is rebuilt after
            // the class changes; the type combo does the same.
            LoadLayoutChange(false);
            this.LoadLayout(this.GARRERIAMain);
        }

        private void cmdViewTran_Click(object sender, EventArgs e)
        {
        }

        private void btnList_Item_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateRecord();
                // After UpdateRecord, nothing more happens when the detail ID is null or empty, so
                // the item list never opens without an ID.
                if (this.txtPr_Detail_Id.Textbox.EditValue != null && this.txtPr_Detail_Id.Textbox.EditValue.ToString() != String.Empty)
                {
                    string mId = txtPr_Detail_Id.Textbox.EditValue.ToString();
                    Form frmEdit = new FrmPr_Detail_Item_EditList(this.GARRERIAMain, mId);
                    frmEdit.MdiParent = null;
                    frmEdit.ShowDialog();

                    // The reload follows the same rule as the phone list: the typed ID for a new
                    // record, otherwise IdValue.
                    if (this.FlagNew)
                    {
                        this.DataObject.LoadDataByID(mId);
                    }
                    else
                    {
                        this.DataObject.LoadDataByID(this.IdValue);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
        }

        private void cboPr_Detail_Type_Id_ComboChange(object sender, EventArgs e)
        {
            LoadLayoutChange(false);
            this.LoadLayout(this.GARRERIAMain);
        }

        private void chkIs_Youth_Member_CheckedChanged(object sender, EventArgs e)
        {
            // The union card field is editable only while the youth member box is checked.
            // Unchecking it also empties the field.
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

        private void chkIs_Youth_Member_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same behavior as the handler above: checking enables the union card field, and
            // unchecking disables and empties it.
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

        private void FrmDm_Pr_Detail_EditDetailGAS_Layout_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Reset lại ban theo org của tổng đài
            if (this.GARRERIAMain.IsTongDai)
            {
                //Lay lại org đang chọn bên tổng đài
                DbCommand cmdOrg = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID FROM SEC_USER WHERE USER_ID=@USER_ID");
                // The user ID is passed as a typed parameter instead of being joined into the SQL
                // text.
                this.GARRERIAMain.DbMain.AddInParameter(cmdOrg, "@USER_ID", DbType.String, this.GARRERIAMain.UserInfo.UserID);
                object mOrg_Id_Ori = this.GARRERIAMain.DbMain.ExecuteScalar(cmdOrg);
                // A missing or DBNull organization leaves the current organization unchanged.
                if (mOrg_Id_Ori != null && mOrg_Id_Ori != DBNull.Value)
                {
                    // SetValueOrganization is called only when the stored organization differs
                    // from the one in UserInfo.
                    if (this.GARRERIAMain.UserInfo.OrganizationID != mOrg_Id_Ori.ToString())
                    {
                        GARRERIA.ShareUI.Common.FrmSelectOrganization.SetValueOrganization(this.GARRERIAMain, mOrg_Id_Ori.ToString());
                    }
                }
            }
        }

        #region Disposed

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call. The base
            // class is disposed on both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
