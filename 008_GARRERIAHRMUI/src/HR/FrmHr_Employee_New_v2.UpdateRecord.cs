/*
 * Saves the employee being edited, and handles the form's change prompt, lookup changes, photo
 * picking and dictionary form lookups. UpdateRecord opens a transaction: its own connection and
 * DbTransaction in offline mode, or one held by DbMain online. For a new record it checks the id,
 * enroll number and organization, generates an employee id and enroll number, and writes them into
 * employeeManager. It then calls UpdateData, commits and accepts changes. CheckChanged can call
 * UpdateRecord when the user picks Yes. The two lookup handlers reload HR_POSITION in
 * employeeManager.DataSet after the organization lookup changes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Windows.Forms.VisualStyles;
using GARRERIA.HRMBusiness.HR;
using System.ComponentModel;
using DevExpress.XtraEditors.Popup;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v2 : FrmDataEditDetail
    {
        /// <summary>
        /// Editor values are read before the transaction opens. A new record must pass its checks
        /// before anything is written.
        /// </summary>
        public override void UpdateRecord()
        {
            // Focus moves to the toolbar before the editors are read, so the active editor can
            // leave edit mode and its EditValue holds what was typed.
            ToolBar.Focus();
            string strCompanyId = string.Empty;
            string strOrganizationId = string.Empty;
            // This default is kept unless the enroll number box has a value. In that case
            // int.TryParse overwrites it, and text that does not parse gives 0. Example: "12a"
            // becomes 0, so the duplicate check below is skipped.
            int Enroll_Number = SystemHr.M_NEED_EDIT_EMPLOYEE_ID;
            string strEmployee_Id = employeeIdText.Textbox.EditValue == null ? string.Empty : employeeIdText.Textbox.EditValue.ToString();
            // Each combo or text value becomes an empty string when null. These four values are
            // used only for a new record, as entries in htEmployeeInfo.
            string strweb_work_hours = comboSupervisor.ComboBox.EditValue == null ? string.Empty : comboSupervisor.ComboBox.EditValue.ToString();
            string strEmployeeStatus = comboEmployeeStatus.ComboBox.EditValue == null ? string.Empty : comboEmployeeStatus.ComboBox.EditValue.ToString();
            string strWorkPosition = comboDepartment2.ComboBox.EditValue == null ? string.Empty : comboDepartment2.ComboBox.EditValue.ToString();
            string strComment = addressText.Textbox.EditValue == null ? string.Empty : addressText.Textbox.EditValue.ToString();

            System.Data.Common.DbTransaction myTransaction = null;
            System.Data.Common.DbConnection myConnection;

            // Offline, myTransaction is this connection's own transaction. Online, myTransaction
            // stays null: DbMain holds the transaction and the null is passed to the AutoCreate
            // calls.
            myConnection = GARRERIAMain.DbMain.CreateConnection();
            if (GARRERIAMain.DbMain.WorkingMode == SystemCommon.eWorkingModeDbMain.Offline)
            {
                if (GARRERIAMain.DbMain.WorkingMode == SystemCommon.eWorkingModeDbMain.Offline)
                {
                    myConnection.Open();
                    myTransaction = myConnection.BeginTransaction();
                }

            }
            else
            {
                GARRERIAMain.DbMain.BeginTransactionOnline();

            }

            // Only a new record gets validation and generated ids. An existing record goes
            // straight to the save with isUpdate set from the other branch.
            if (FlagNew)
            {
                if (enrollNumberEdit.NumericTextBox.EditValue != null)
                    int.TryParse(enrollNumberEdit.NumericTextBox.EditValue.ToString(), out Enroll_Number);

                // The checks run in order: empty id, existing id, duplicate enroll number, then
                // missing or unknown organization. Each failure shows a message, focuses the
                // control involved and returns before UpdateData.
                if (SystemFunction.IsEqual(strEmployee_Id, string.Empty))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceString.MSG_WARNING_TITLE, ResourceString.MSG_EMPTY_EMPLOYEE_ID));
                    employeeIdText.Focus();
                    return;
                }
                else if (SystemFunction.IsNotEqual(strEmployee_Id, SystemCommon.ID_FORMAT_INT))
                {
                    // The existence check is skipped when the id equals
                    // SystemCommon.ID_FORMAT_INT.
                    if (Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, strEmployee_Id))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceString.MSG_WARNING_TITLE, ResourceString.MSG_WARNING_EXIST_EMPLOYEE_ID));
                        employeeIdText.Focus();
                        return;
                    }
                }


                // A duplicate is checked only for a positive number; zero or less is left for
                // AutoCreateEnrollNumber below.
                if (Enroll_Number > SystemCommon.INT_ZERO)
                {
                    if (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, Enroll_Number))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceString.MSG_WARNING_TITLE, ResourceString.MSG_WARNING_EXIST_ENROLL_NUMBER));
                        enrollNumberEdit.Focus();
                        return;
                    }
                }

                // The organization comes from the lookup's txtID. Null and empty text are both
                // rejected here.
                if (employeeLookup.txtID.EditValue == null || SystemFunction.IsEqual(employeeLookup.txtID.EditValue.ToString(), string.Empty))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceString.MSG_WARNING_TITLE, ResourceString.MSG_EMPTY_ORGANIZATION));
                    employeeLookup.txtID.Focus();
                    return;
                }

                decimal SumID;
                string strMessage;
                System.DateTime dtContract_For_Date;
                Hashtable htEmployeeInfo;
                string strResult;

                DataRow foundRowP;

                // Rows.Find looks the id up through the primary key of HR_ORGANIZATIONBASE. An id
                // with no row gives null, which is rejected next.
                foundRowP = employeeManager.DataSet.Tables["HR_ORGANIZATIONBASE"].Rows.Find(employeeLookup.txtID.EditValue.ToString());

                if (foundRowP == null)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceString.MSG_ERROR_TITLE, ResourceString.MSG_NOT_ORGANIZATION));
                    employeeLookup.txtID.Focus();
                    return;
                }

                strCompanyId = foundRowP["COMPANY_ID"].ToString();
                strOrganizationId = foundRowP["ORGANIZATION_ID"].ToString();

                SumID = decimal.One;
                strMessage = SystemCommon.STR_EMPTY;
                IsUpdateSuccess = SystemCommon.INT_FALSE > SystemCommon.INT_ZERO;
                dtContract_For_Date = DateTime.Today;
                // The contract date comes from the first row of the Hr_Contract table, so that
                // table needs at least one row here. A null or DBNull date falls back to today.
                if (employeeManager.Hr_Contract.DataTable.Rows[SystemCommon.INT_ZERO]["CONTRACT_FOR_DATE"] != null && employeeManager.Hr_Contract.DataTable.Rows[SystemCommon.INT_ZERO]["CONTRACT_FOR_DATE"] != DBNull.Value)
                    dtContract_For_Date = System.Convert.ToDateTime(employeeManager.Hr_Contract.DataTable.Rows[SystemCommon.INT_ZERO]["CONTRACT_FOR_DATE"]);

                // These keyed values are handed to AutoCreateEmployeeId together with the contract
                // date.
                htEmployeeInfo = new Hashtable();
                htEmployeeInfo.Add("COMPANY_ID", strCompanyId);
                htEmployeeInfo.Add("ORGANIZATION_ID", strOrganizationId);
                htEmployeeInfo.Add("WEB_WORK_HOURS", strweb_work_hours);
                htEmployeeInfo.Add("EMPLOYEE_STATUS", strEmployeeStatus);
                htEmployeeInfo.Add("WORK_POSITION", strWorkPosition);
                htEmployeeInfo.Add("COMMENT", strComment);

                // A non-empty return is an error text. On success, strEmployee_Id and SumID come
                // back through ref and feed AutoCreateEnrollNumber. On error, online mode commits
                // the DbMain transaction before the message and the return.
                strResult = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, myTransaction, htEmployeeInfo, dtContract_For_Date, ref strMessage, ref strEmployee_Id, ref SumID);
                if (!string.IsNullOrEmpty(strResult))
                {
                    if (GARRERIAMain.DbMain.WorkingMode != SystemCommon.eWorkingModeDbMain.Offline) GARRERIAMain.DbMain.CommitTransactionOnline();
                    GARRERIAMessageBox.ShowErrorMessage(strResult);
                    return;
                }

                // The enroll number is built from the generated id and SumID, and Enroll_Number is
                // updated by ref. Error handling is the same as for the employee id.
                strResult = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, myTransaction, strEmployee_Id, SumID, ref Enroll_Number);
                if (!string.IsNullOrEmpty(strResult))
                {
                    if (GARRERIAMain.DbMain.WorkingMode != SystemCommon.eWorkingModeDbMain.Offline) GARRERIAMain.DbMain.CommitTransactionOnline();
                    GARRERIAMessageBox.ShowErrorMessage(strResult);
                    return;
                }

                // The final id goes into row 0 of Hr_Info, and EndEdit closes that row's edit
                // before the save.
                employeeManager.Hr_Info.SetValue(SystemCommon.INT_ZERO, "Employee_Id", strEmployee_Id);
                employeeManager.Hr_Info.EndEdit();

                // A number of zero or less only raises a warning. The save still continues without
                // setting ENROLL_NUMBER.
                if (Enroll_Number > SystemCommon.INT_ZERO)
                {
                    employeeManager.Hr_Other.SetValue(SystemCommon.INT_ZERO, "ENROLL_NUMBER", Enroll_Number);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(ResourceString.MSG_WARNING_ENROLL_NUMBER));

                }

                employeeManager.isUpdate = SystemCommon.INT_TRUE > SystemCommon.INT_ZERO;
            }
            else
            {
                employeeManager.isUpdate = SystemCommon.INT_FALSE > SystemCommon.INT_ZERO;
            }

            // A combo with no selection gives an empty id.
            employeeManager.Workplace_Id = comboEmploymentType.ComboBox.EditValue == null ? string.Empty : comboEmploymentType.ComboBox.EditValue.ToString();
            employeeManager.Workposition_Id = comboCostCenter.ComboBox.EditValue == null ? string.Empty : comboCostCenter.ComboBox.EditValue.ToString();


            // Pending edits are closed and written through UpdateData before the commit below. So
            // in offline mode the writes belong to the transaction opened above.
            employeeManager.EndEdit();
            employeeManager.UpdateData();

            // Offline commits myTransaction when one exists; online commits the transaction held
            // by DbMain.
            if (myTransaction != null || GARRERIAMain.DbMain.WorkingMode != SystemCommon.eWorkingModeDbMain.Offline)
            {
                if (GARRERIAMain.DbMain.WorkingMode == SystemCommon.eWorkingModeDbMain.Offline)
                {
                    myTransaction.Commit();
                }
                else
                {
                    GARRERIAMain.DbMain.CommitTransactionOnline();
                }
            }

            IsUpdateSuccess = SystemCommon.INT_TRUE > SystemCommon.INT_ZERO;
            SetGroupsEnabled(true);

            // Once committed, both employeeManager and DataObject accept their changes, so later
            // change checks start from the saved values.
            employeeManager.AcceptChanges();
            DataObject.AcceptChanges();
            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceString.MSG_UPDATE_SUCCESS_TITLE, ResourceString.MSG_UPDATE_SUCCESS));
        }

        /// <summary>
        /// Editing only re-enables the form's control groups.
        /// </summary>
        public override void EditRecord()
        {
            SetGroupsEnabled(SystemCommon.INT_TRUE > SystemCommon.INT_ZERO);
        }

        /// <summary>
        /// The prompt appears only for a new record that has changes. Yes saves through
        /// UpdateRecord and returns Saved. Cancel returns Cancel. Any other answer restores the
        /// record and returns NotSaved. An existing record always gets NotChanged.
        /// </summary>
        public override ChangedStatus CheckChanged()
        {
            // EndEdit runs first so values still in editors count in HasChanged.
            EndEdit();
            if (FlagNew)
            {
                if (employeeManager.HasChanged())
                {
                    DialogResult Result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.MsgManager.Localize(SystemCommon.MSG_DATA_CHANGED_SAVE_CHANGE));

                    if (Result == DialogResult.Yes)
                    {
                        UpdateRecord();
                        return ChangedStatus.Saved;
                    }
                    else if (Result == DialogResult.Cancel)
                    {
                        return ChangedStatus.Cancel;
                    }

                    RestoreRecord();
                    return ChangedStatus.NotSaved;

                }
                else
                {
                    return ChangedStatus.NotChanged;
                }
            }
            else
            {
                return ChangedStatus.NotChanged;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();

        }

        /// <summary>
        /// ProcessLookup runs before IsChanged is read. If the value changed, the binding edit is
        /// ended so the DataSet holds it. Only the control named cbGroupEmployee_Id triggers a
        /// reload, matched by comparing uppercased names.
        /// </summary>
        private void OnLookupEditValueChanged(object sender, EventArgs e)
        {

            try
            {
                ((GARRERIAControlAdapter)sender).ProcessLookup();
                if (((GARRERIAControlAdapter)sender).IsChanged)
                {
                    BindingContext[employeeManager.DataSet].EndCurrentEdit();
                    if (SystemFunction.IsEqual(((GARRERIAControlAdapter)sender).Name.ToUpper(), "cbGroupEmployee_Id".ToUpper()))
                    {
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            // Convert.ToString turns a null EditValue into "", so an empty lookup
                            // fails the length test. The filter by ORGANIZATION_ID is used only
                            // when the id is non-empty and equals lastEmployeeId. Every other case
                            // loads HR_POSITION with the "POSITION_ID" argument.
                            if (Convert.ToString(employeeLookup.txtID.EditValue).Length != 0 && SystemFunction.IsEqual(Convert.ToString(employeeLookup.txtID.EditValue), lastEmployeeId))
                            {
                                GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, "HR_POSITION", SystemCommon.GenerateFilter("ORGANIZATION_ID", Convert.ToString(employeeLookup.txtID.EditValue), SystemCommon.STR_EMPTY));
                            }
                            else
                            {
                                GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, "HR_POSITION", "POSITION_ID"); ;
                            }
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, "HR_POSITION", "POSITION_ID"); ;

                        }

                    }
                }


            }
            catch (GARRERIAException Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// This works like OnLookupEditValueChanged but calls ProcessMa and clears comboSupervisor
        /// when the organization control changes. It filters by ORGANIZATION_ID only when the id is
        /// non-empty and differs from lastEmployeeId.
        /// </summary>
        private void OnPositionLookupChanged(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIAControlAdapter)sender).ProcessMa();
                if (((GARRERIAControlAdapter)sender).IsChanged)
                {
                    BindingContext[employeeManager.DataSet].EndCurrentEdit();
                    if (SystemFunction.IsEqual(((GARRERIAControlAdapter)sender).Name.ToUpper(), "cbGroupEmployee_Id".ToUpper()))
                    {
                        comboSupervisor.ComboBox.EditValue = string.Empty;
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            if (Convert.ToString(employeeLookup.txtID.EditValue).Length != 0 && SystemFunction.IsNotEqual(Convert.ToString(employeeLookup.txtID.EditValue), lastEmployeeId))
                            {
                                GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, "HR_POSITION", SystemCommon.GenerateFilter("ORGANIZATION_ID", Convert.ToString(employeeLookup.txtID.EditValue), SystemCommon.STR_EMPTY));
                            }
                            else
                            {
                                GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, "HR_POSITION", "POSITION_ID"); ;
                            }
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadTableByFilter(employeeManager.DataSet, "HR_POSITION", "POSITION_ID"); ;
                        }

                    }

                }


            }
            catch (GARRERIAException Ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Both lookups map a table name to the form type used for that dictionary: the list form
        /// comes from the shared UI, and the edit detail form from the HRM systems.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// A copy of tableSource goes into the DataSet under the name tableDes. strFilter is
        /// applied only when strCondition is non-empty. Example: an empty strCondition copies every
        /// row whatever strFilter says. Only GARRERIAException is caught and shown.
        /// </summary>
        private void ReplaceFilteredTable(DataSet dataSet, string tableDes, string tableSource, string strFilter, string strCondition)
        {
            try
            {
                DataTable tbl = null;
                System.Data.DataView dv = new System.Data.DataView(dataSet.Tables[tableSource]);
                if (SystemFunction.IsNotEqual(strCondition, string.Empty))
                {
                    dv.RowFilter = strFilter;
                }
                tbl = dv.ToTable();
                tbl.TableName = tableDes;
                // The source must have a primary key, because keysTmp[0] is read without a length
                // check.
                System.Data.DataColumn[] keysTmp = dataSet.Tables[tableSource].PrimaryKey;
                // Only the first key column is carried over, so a composite key on the source
                // becomes a single-column key on the copy.
                tbl.PrimaryKey = new System.Data.DataColumn[] { tbl.Columns[keysTmp[0].ColumnName] };

                if (tbl != null)
                {
                    // DataTableCollection.Remove throws when tableDes is absent. That exception,
                    // and any other that is not a GARRERIAException, passes to the caller.
                    dataSet.Tables.Remove(tableDes);
                    dataSet.Tables.Add(tbl);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnBrowsePhotoClick(object sender, EventArgs e)
        {
            System.Drawing.Image image = null;
            // The dialog offers only gif, jpg and bmp files, and the filter index selects that
            // single entry.
            OpenFileDialog CocurrenceLoadImage = new OpenFileDialog();
            CocurrenceLoadImage.Filter = "Images(*.gif;*.jpg;*.bmp)|*.gif;*.jpg;*.bmp";
            CocurrenceLoadImage.FilterIndex = SystemCommon.INT_ONE;
            if (CocurrenceLoadImage.ShowDialog() == DialogResult.OK)
            {
                // Image.FromFile keeps the file open for as long as the image lives.
                image = Image.FromFile(CocurrenceLoadImage.FileName);
                photoEdit.Image = image;
                // The same image is shown in photoEdit and stored as bytes in
                // Hr_Img.EMPLOYEE_PHOTO, so the saved record carries the photo.
                employeeManager.Hr_Img.EMPLOYEE_PHOTO = imageToByteArray(image);
            }
        }

        /// <summary>
        /// ImageConverter turns the image into a byte array, and the cast expects ConvertTo to
        /// return byte[].
        /// </summary>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {

            System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
            return (byte[])converter.ConvertTo(imageIn, typeof(byte[]));

        }



    }
}
