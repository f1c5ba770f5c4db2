/*
 * Saves a new employee from this edit form and handles the form's related lookups and dialogs.
 * UpdateRecord checks the required fields and that the employee ID and enroll number are not
 * already used. It then reads the cost-center and org values from the selected HR_INFO_TABLE row
 * and generates the employee ID and enroll number inside one transaction: a local DbTransaction
 * when offline, or DbMain's online transaction otherwise. It writes those values into
 * employeeManager, saves, commits, and sets IsUpdateSuccess. The lookup handlers reload
 * HR_INFO_TABLE when the position control changes, and the contract handlers open the contract
 * editor and then reload the contract and info data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v1 : FrmDataEditDetail
    {
        /// <summary>
        /// Runs in a fixed order: reads the form, validates, generates IDs, writes them into the
        /// manager tables, saves, commits, and only then accepts changes. Each validation or
        /// generation failure shows a message and returns early, leaving IsUpdateSuccess false.
        /// </summary>
        public override void UpdateRecord()
        {
            // Moves focus off the data editors before their EditValue values are read.
            this.ToolBar.Focus();
            string hr_Employee_Id=string.Empty;
            string b10_emp=string.Empty;
            int enrollnumber=0;
            // The employee code may hold the IsAutoID marker; it is passed by ref to
            // AutoCreateEmployeeId and may come back replaced by the generated ID.
            string fullname = this.codeText.Textbox.EditValue == null ? string.Empty : this.codeText.Textbox.EditValue.ToString();
            string th_dob_year = this.positionCombo.ComboBox.EditValue == null ? string.Empty : this.positionCombo.ComboBox.EditValue.ToString();
            string postype = this.comboBoxField14.ComboBox.EditValue == null ? string.Empty : this.comboBoxField14.ComboBox.EditValue.ToString();
            string sex = this.comboBoxField1.ComboBox.EditValue == null ? string.Empty : this.comboBoxField1.ComboBox.EditValue.ToString();
            string sortname = this.noteBox.Textbox.EditValue == null ? string.Empty : this.noteBox.Textbox.EditValue.ToString();
            // TryParse leaves enrollnumber at 0 for text that is not a number, and 0 means no
            // enroll number was given.
            if (this.enrollNumberBox.NumericTextBox.EditValue != null)
            {
                int.TryParse(this.enrollNumberBox.NumericTextBox.EditValue.ToString(), out enrollnumber);
            }
            if(CF.AreEqual(fullname, string.Empty))
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Pleasefillallrequiredfieldscorrectly", "Please fill all required fields correctly!"));
                this.codeText.Focus();
                return;
            }
            // When the code equals IsAutoID, the ID is generated later, so only a typed code is
            // checked for an existing employee.
            if(CF.AreEqual(fullname, IsAutoID) == false)
            {
                if(Hr_Employee_Infor.Check_Employee_ID(this.GARRERIAMain,fullname))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("UserExists", "User already exists. Please try again!"));
                    this.codeText.Focus();
                    return;
                }
            }
            // Only a positive enroll number is checked for duplicates; 0 is left for
            // AutoCreateEnrollNumber to fill.
            if(enrollnumber>0)
            {
                if(Hr_Employee_Other.Check_Enroll_Number(this.GARRERIAMain,enrollnumber))
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("EmployeeByEnrollNumberExists", "Employee already exists. You need to defind unique enroll number. Please try again!"));
                    this.enrollNumberBox.Focus();
                    return;
                }
            }
            if(this.employeeIdLookup.txtID.EditValue==null||CF.AreEqual((this.employeeIdLookup.txtID.EditValue.ToString()),string.Empty))
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("PleaseenterInformation", "Please enter the essential information property of the next IDs!"));
                this.employeeIdLookup.txtID.Focus();
                return;
            }
            // Get the table.
            DataRow oRow=this.employeeManager.DataSet.Tables[TableName.HR_INFO_TABLE].Rows.Find((this.employeeIdLookup.txtID.EditValue.ToString()));
            // Rows.Find searches by the table's primary key, so a null result means the selected
            // ID has no row in the loaded HR_INFO_TABLE.
            if(CF.AreEqual(oRow,null))
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Pleasecheckmasterdatafirst", "Please check response master data first!"));
                this.employeeIdLookup.txtID.Focus();
                return;
            }

            // These two values from the found row become the CostCenter_Employee and
            // ORGSTRUCTUREID entries of the parameter table passed to ID generation.
            hr_Employee_Id=oRow[_Hr_EmployeeField.CostCenter_Employee].ToString();
            b10_emp=oRow[_Hr_OrgField.ORGSTRUCTUREID].ToString();
            DbTransaction hr_Tran=null;
            // emp_Type starts at 1 and spaceid at _isSpace; both go by ref into
            // AutoCreateEmployeeId, and the resulting emp_Type is passed on to
            // AutoCreateEnrollNumber.
            decimal emp_Type=Decimal.One;
            string spaceid=_isSpace;
            IsUpdateSuccess=false;

            // The contract date defaults to today and is replaced by Hr_ContractDate from the
            // first Hr_Contract row when that value is neither null nor DBNull; the table must
            // therefore hold at least one row.
            DateTime dateContract = DateTime.Today;
            if (this.employeeManager.Hr_Contract.DataTable.Rows[0]["Hr_ContractDate"] != null && !(this.employeeManager.Hr_Contract.DataTable.Rows[0]["Hr_ContractDate"] is DBNull))
            {
                dateContract = Convert.ToDateTime(this.employeeManager.Hr_Contract.DataTable.Rows[0]["Hr_ContractDate"]);
            }

            // The connection is disposed at the end of the using block. Offline mode opens it and
            // keeps the transaction in hr_Tran. Online mode leaves hr_Tran null, and DbMain
            // manages the transaction itself.
            using (DbConnection oDbConnection = this.GARRERIAMain.DbMain.CreateConnection())
            {
                if (this.GARRERIAMain.DbMain.WorkingMode==EnumWorkingMode.Offline)
                {
                    if (this.GARRERIAMain.DbMain.WorkingMode == EnumWorkingMode.Offline)
                    {
                        oDbConnection.Open();
                        hr_Tran=oDbConnection.BeginTransaction();
                    }
                }
                else
                {
                    this.GARRERIAMain.DbMain.BeginTransactionOnline();
                }
                Hashtable dicPara=new Hashtable();
                dicPara.Add(_Hr_EmployeeField.CostCenter_Employee,hr_Employee_Id);
                dicPara.Add(_Hr_OrgField.ORGSTRUCTUREID,b10_emp);
                dicPara.Add(CommonConstant.SEX,sex);
                dicPara.Add(CommonConstant.THPOSTYPE,postype);
                dicPara.Add(CommonConstant.POSID,th_dob_year);
                dicPara.Add(CommonConstant.SPACEID,sortname);

                // Returns error text, and an empty string means success. On success, fullname
                // holds the final employee ID, for example the generated one when the code box
                // held the IsAutoID marker.
                string ss=Hr_Employee_Infor.AutoCreateEmployeeId(this.GARRERIAMain,hr_Tran,dicPara,dateContract,ref spaceid,ref fullname,ref emp_Type);
                if(CF.AreEqual(ss,string.Empty)==false)
                {
                    // In online mode the online transaction is closed with CommitTransactionOnline
                    // before the error is shown.
                    if (this.GARRERIAMain.DbMain.WorkingMode!=EnumWorkingMode.Offline) this.GARRERIAMain.DbMain.CommitTransactionOnline();
                    GARRERIAMessageBox.ShowErrorMessage(ss);
                    return;
                }
                // Uses the final fullname and emp_Type from the previous step; a positive enroll
                // number typed by the user goes in through ref, and the value that comes back is
                // the one stored.
                ss=Hr_Employee_Infor.AutoCreateEnrollNumber(this.GARRERIAMain,hr_Tran,fullname,emp_Type,ref enrollnumber);
                if(CF.AreEqual(ss,string.Empty)==false)
                {
                    if (this.GARRERIAMain.DbMain.WorkingMode!=EnumWorkingMode.Offline) this.GARRERIAMain.DbMain.CommitTransactionOnline();
                    GARRERIAMessageBox.ShowErrorMessage(ss);
                    return;
                }
                // Writes the final ID into the Hr_Info row, so the saved record carries the
                // generated ID rather than the marker text.
                this.employeeManager.Hr_Info.SetValue(_Hr_InfoField.TABLENAME, _Hr_EmployeeField.EMPLOYEE_ID, fullname);
                this.employeeManager.Hr_Info.EndEdit();
                // If enrollnumber is still 0 after generation, ENROLLNUMBER is left unset and
                // LBL00101 is shown, but the save still continues.
                if (enrollnumber>0)
                {
                    this.employeeManager.Hr_Other.SetValue(_Hr_OtherField.TABLENAME, _Hr_OtherField.ENROLLNUMBER, enrollnumber);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("LBL00101"));
                }

                // Pending edits are ended and saved through the manager before the commit, so the
                // commit covers the writes done by ID generation and by UpdateData.
                this.employeeManager.EndEdit();
                this.employeeManager.UpdateData();
                // Offline commits the local hr_Tran; online commits through DbMain.
                if(hr_Tran!=null || this.GARRERIAMain.DbMain.WorkingMode!=EnumWorkingMode.Offline)
                {
                    if (this.GARRERIAMain.DbMain.WorkingMode==EnumWorkingMode.Offline)
                    {
                        hr_Tran.Commit();
                    }
                    else
                    {
                        this.GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
                // This is the only place IsUpdateSuccess becomes true. The row states are reset
                // with AcceptChanges on both employeeManager and DataObject only after the commit.
                IsUpdateSuccess=true;
                UpdateHr_RecruitEmp(true);
                this.employeeManager.AcceptChanges();
                DataObject.AcceptChanges();

                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("infochanged", "Information changed successful!"));
            }
        }

        /// <summary>
        /// Asks the user what to do with unsaved changes. Yes saves and returns Continue, Cancel
        /// returns Cancel, and No restores the record and returns Discard. When nothing changed, it
        /// returns Discard without asking.
        /// </summary>
        public override ChangedStatus CheckChanged()
        {
            EndEdit();
            if (this.employeeManager.HasChanged())
            {
                DialogResult userChoice = GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.MsgManager.Localize("MSG00005"));
                if (userChoice == DialogResult.Yes)
                {
                    // Continue is returned even when UpdateRecord stops at a validation message;
                    // IsUpdateSuccess holds whether the save actually happened.
                    UpdateRecord();
                    return ChangedStatus.Continue;
                }
                else if (userChoice == DialogResult.Cancel)
                {
                    return ChangedStatus.Cancel;
                }
                else
                {
                    RestoreRecord();
                    return ChangedStatus.Discard;
                }
            }
            return ChangedStatus.Discard;
        }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }

        #region Event

        /// <summary>
        /// Reloads HR_INFO_TABLE after the position lookup changes its value; changes from any
        /// other control only end the current binding edit.
        /// </summary>
        private void HandleLookupChanged(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // Nothing further happens when the lookup reports no change.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Pushes pending bound edits into the dataset before HR_INFO_TABLE is
                    // reloaded.
                    this.BindingContext[(this.employeeManager).DataSet].EndCurrentEdit();
                    // The control name is compared in upper case, so the match on UCPOSITION
                    // ignores case.
                    if (CF.AreEqual(((GARRERIANameIDCom)sender).Name.ToUpper(), "UCPOSITION"))
                    {
                        if (this.GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            // A filter built from ORGSTRUCTUREID and the employeeIdLookup value is
                            // used only when selection by org is on and the lookup holds a value
                            // other than keyValueThree. Every other case passes just the
                            // ORGSTRUCTUREID field name to LoadTableByFilter.
                            if(this.employeeIdLookup.txtID.EditValue.ToString().Length>0)
                            {
                                if (CF.AreEqual(this.employeeIdLookup.txtID.EditValue.ToString(), this.keyValueThree) == false)
                                {
                                    DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.employeeManager.DataSet,
                                        TableName.HR_INFO_TABLE,
                                        Filter.BuildSingleFilter(_Hr_InfoField.ORGSTRUCTUREID,
                                            this.employeeIdLookup.txtID.EditValue?.ToString(),
                                            "OR"));
                                }
                                else
                                {
                                    DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.employeeManager.DataSet,
                                        TableName.HR_INFO_TABLE,
                                        _Hr_InfoField.ORGSTRUCTUREID);
                                }
                            }
                            else
                            {
                                DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.employeeManager.DataSet,
                                    TableName.HR_INFO_TABLE,
                                    _Hr_InfoField.ORGSTRUCTUREID);
                            }
                            
                        }
                        else
                        {
                            DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.employeeManager.DataSet,
                                TableName.HR_INFO_TABLE,
                                _Hr_InfoField.ORGSTRUCTUREID);
                        }
                    }
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exGARRERIA);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Follows the same reload rules as HandleLookupChanged, but it calls ProcessMa and clears
        /// the position combo before reloading.
        /// </summary>
        private void HandleOrgChanged(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[(this.employeeManager).DataSet].EndCurrentEdit();
                    if (CF.AreEqual(((GARRERIANameIDCom)sender).Name.ToUpper(), "UCPOSITION"))
                    {
                        // The position choice is emptied so the form holds no position picked
                        // under the earlier selection.
                        this.positionCombo.ComboBox.EditValue = string.Empty;
                        if (this.GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            if (this.employeeIdLookup.txtID.EditValue.ToString().Length > 0)
                            {
                                if (CF.AreEqual(this.employeeIdLookup.txtID.EditValue.ToString(), this.keyValueThree) == false)
                                {
                                    DataTable dtEmployee = this.GARRERIAMain.TableManager
                                        .LoadTableByFilter(this.employeeManager.DataSet,
                                        TableName.HR_INFO_TABLE,
                                        Filter.BuildSingleFilter(_Hr_InfoField.ORGSTRUCTUREID,
                                            this.employeeIdLookup.txtID.EditValue?.ToString(),
                                            "OR"));
                                }
                                else
                                {
                                    DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.employeeManager.DataSet,
                                        TableName.HR_INFO_TABLE,
                                        _Hr_InfoField.ORGSTRUCTUREID);
                                }
                            }
                            else
                            {
                                DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.employeeManager.DataSet,
                                    TableName.HR_INFO_TABLE,
                                    _Hr_InfoField.ORGSTRUCTUREID);
                            }

                        }
                        else
                        {
                            DataTable dtEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.employeeManager.DataSet,
                                TableName.HR_INFO_TABLE,
                                _Hr_InfoField.ORGSTRUCTUREID);
                        }
                    }
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exGARRERIA);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Maps a table name to the list-form type through the shared dictionary lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to the edit-detail form type through the HRM dictionary lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Replaces the table named newTableName in context with a copy of parentTable's rows,
        /// optionally filtered, keyed on the first primary-key column of parentTable.
        /// </summary>
        private void CreateFilteredTable(DataSet context, string newTableName, string parentTable, string finalMyTable, string employee)
        {
            try
            {
                DataTable resultTable = new DataTable();
                DataView finalEmployee = new DataView(context.Tables[parentTable]);
                // The employee argument only switches filtering on; the filter expression itself
                // is finalMyTable. With employee empty, all rows of parentTable are copied.
                if (CF.AreEqual(employee, string.Empty) == false)
                {
                    finalEmployee.RowFilter = finalMyTable;
                }
                // ToTable copies the visible rows into a new table that belongs to no DataSet, so
                // it can be added below.
                resultTable = finalEmployee.ToTable();
                resultTable.TableName = newTableName;
                // parentTable must have a primary key; only its first column is carried over as
                // the new table's key.
                DataColumn[] primaryKeys = context.Tables[parentTable].PrimaryKey;
                resultTable.PrimaryKey = new DataColumn[] { resultTable.Columns[primaryKeys[0].ColumnName] };
                if (resultTable != null)
                {
                    // DataTableCollection.Remove(string) throws ArgumentException when no table of
                    // that name exists, so newTableName must already be in the set; only
                    // GARRERIAException is caught here.
                    context.Tables.Remove(newTableName);
                    context.Tables.Add(resultTable);
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                GARRERIAMessageBox.ShowErrorMessage(exGARRERIA.Message);
            }
        }

        /// <summary>
        /// Opens the contract editor to add a contract, using the next date key from Hr_Contract
        /// and the current contract number, then reloads the data.
        /// </summary>
        private void OnContractAddClick(object sender, EventArgs e)
        {
            try
            {
                DateTime nextid = this.employeeManager.Hr_Contract.GetDateTimeNextRecord(string.Empty);
                // Compared with the edit handler, this call passes true as the third argument and
                // null in place of an existing contract date.
                FrmHr_Employee_Contract_EditDetail frm = new FrmHr_Employee_Contract_EditDetail(this.GARRERIAMain, null, true, true, null, string.Empty, contractEditKey, (this.contractNoBox.Textbox.EditValue).ToString(), nextid);
                DialogResult result = frm.ShowDialog();
                // Hr_Contract and Hr_Info are reloaded after the dialog closes, whatever
                // DialogResult it returned.
                this.employeeManager.Hr_Contract.LoadData();
                this.employeeManager.Hr_Info.LoadData();
            }
            catch (GARRERIAException exGARRERIA)
            {
                GARRERIAMessageBox.ShowErrorMessage(exGARRERIA.Message);
            }
        }

        /// <summary>
        /// Runs only when Hr_Info holds exactly one row; with zero or several rows the click does
        /// nothing. The existing contract date is taken from that Hr_Info row, while UpdateRecord
        /// reads Hr_ContractDate from Hr_Contract. This handler has no try/catch.
        /// </summary>
        private void OnContractEditClick(object sender, EventArgs e)
        {
            if (this.employeeManager.Hr_Info.DataTable.Rows.Count == 1)
            {
                DateTime nextid = this.employeeManager.Hr_Contract.GetDateTimeNextRecord(string.Empty);
                object temp_row = this.employeeManager.Hr_Info.DataTable.Rows[0]["Hr_ContractDate"];
                FrmHr_Employee_Contract_EditDetail frm = new FrmHr_Employee_Contract_EditDetail(this.GARRERIAMain, null, false, true, temp_row, string.Empty, contractEditKey, (this.contractNoBox.Textbox.EditValue).ToString(), nextid);
                DialogResult result = frm.ShowDialog();
                this.employeeManager.Hr_Contract.LoadData();
                this.employeeManager.Hr_Info.LoadData();
            }
        }
        #endregion
    }
}
