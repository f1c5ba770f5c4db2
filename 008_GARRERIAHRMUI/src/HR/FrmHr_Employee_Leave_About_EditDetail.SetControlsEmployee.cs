/*
 * Sets up the employee leave edit form, fills fields that follow from the chosen employee, and
 * confirms and saves the record. SetControls binds each editor to DataObject.DataSet. UpdateInfo
 * refreshes the lookups and lets the employee be picked only on a new record. OnEmployeeChanged
 * copies the employee's position and department into the form and into the first row of
 * DataObject.DataTable, and writes a numeric summary into commentMemo. UpdateRecord asks for
 * confirmation and runs the business object's day-count check before the base save, then closes a
 * new record with OK. employeeCode, detailText and FlagNew are shared across these methods.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// The employee lookup filter is built by putting filterValue between two looked-up
        /// strings, so filterValue must hold its value before this runs. comboCom2 is bound to the
        /// Status field and is also passed the APPROVE and DENY status values.
        /// </summary>
        public override void SetControls()
        {
            employeeLookup.Set(GARRERIAMain, DataObject.DataSet, Hr_Employees.CONST_TABLE, ListType.GRID, string.Concat(Lookups.StringLookup.Get(762154), filterValue, Lookups.StringLookup.Get(32813)), Lookups.IntLookup.Get(591420) != 0);
            comboCom.Set(Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));
            // The leave-status combo starts from whatever SystemVars holds under the leave status
            // field ID.
            comboCom.ComboBox.EditValue = GARRERIAMain.SystemVars[Hr_Employee_Leave_Status.FIELD_ID];
            comboCom2.Set(GARRERIAMain, Hr_Employee_Leave_About.CONST_TABLE, DataObject.DataSet, Hr_Employee_Leave_About.TabledHr_Employee_Leave_About.Status, Lookups.StringLookup.Get(1137), (ComboComType)Lookups.IntLookup.Get(591424), false, GARRERIAComboCom.GARRERIAComboComMode.DxEdit, 0, (int) ItemContanst.RestLeave_Status.APPROVE, (int) ItemContanst.RestLeave_Status.DENY);
            daysNumeric.SetDecimalPlace(3);
            leaveReasonText.SetTextLength(DataObject.GetFieldInfo(Hr_Employee_Leave_About.TabledHr_Employee_Leave_About.Reasons));
            approverLookup2.Set(GARRERIAMain, DataObject.DataSet, Hr_Employees.CONST_TABLE, ListType.GRID, Hr_Employee_Leave_About.TabledHr_Employee_Leave_About.PositionID, Lookups.IntLookup.Get(591456) != 0);
            FocusControl = employeeLookup;
            // The approval date is typed and shown in day/month/year order, because the mask
            // doubles as the display format.
            approvalDate.DateTime.Properties.Mask.EditMask = "dd/MM/yyyy";
            approvalDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            // The start, end and return dates may be left empty.
            startDate.AllowNull = true;
            endDate.AllowNull = true;
            returnDate.AllowNull = true;
            daysNumeric.SetDecimalPlace(3);
            approverLookup.Set(GARRERIAMain, DataObject.DataSet, Hr_Employees.FIELD_ID, true);
            managerLookup.Set(GARRERIAMain, DataObject.DataSet, Hr_Employees.FIELD_ID, true);
            descriptionMemo.SetTextLength(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1670522)));
            comboCom5.Set(GARRERIAMain, Lookups.StringLookup.Get(8186), DataObject.DataSet, Lookups.StringLookup.Get(3384), Lookups.StringLookup.Get(8203), (ComboComType)Lookups.IntLookup.Get(591488), Lookups.IntLookup.Get(591492) != 0);
            categoryCombo.Set(GARRERIAMain, Lookups.StringLookup.Get(135131), DataObject.DataSet, Lookups.StringLookup.Get(5413), Lookups.StringLookup.Get(321329), (ComboComType)Lookups.IntLookup.Get(591496), Lookups.IntLookup.Get(591500) != 0);
            lotStatusCombo.Set(Hr_LOT_Status.GetLot_SA_CH(GARRERIAMain));
            lotCombo.Set(Hr_LOT_Status.GetLot_SA_CH(GARRERIAMain));
        }

        /// <summary>
        /// Table names resolve to list forms through the shared resolver, but to detail forms
        /// through the HRM resolver below.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// The base refresh runs first, so the lookups can then show names for the current row. The
        /// employee lookup stays enabled only on a new record, so an existing leave record keeps
        /// its employee.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            employeeLookup.UpdateInfo();
            approverLookup2.UpdateInfo();
            if (!FlagNew)
            {
                employeeLookup.Enabled = false;
                return;
            }
            employeeLookup.Enabled = true;
        }

        /// <summary>
        /// This handler acts only when ProcessLookup reports IsChanged, and it fills fields only
        /// when the sender is the employee lookup.
        /// </summary>
        private void OnEmployeeChanged(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Committing the pending edit first puts the new lookup value into the table
                    // before its rows are read or written.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    if (((Control)sender).Name == employeeLookup.Name)
                    {
                        employeeCode = employeeLookup.txtID.EditValue.ToString();
                        // The lookup uses the primary key of the employees table held in the same
                        // dataset. If no row matches, nothing else changes.
                        var item = DataObject.DataSet.Tables[Hr_Employees.CONST_TABLE].Rows.Find(employeeCode);
                        if (item != null)
                        {
                            documentText.Textbox.EditValue = item[Hr_Positions.FIELD_NAME].ToString();
                            documentText.EndEdit();
                            attachmentText.Textbox.EditValue = item["chDepartmentID"].ToString();
                            attachmentText.EndEdit();
                            // The name and position are written to row 0, so the record being
                            // edited must be the first row of DataObject.DataTable.
                            DataObject.DataTable.Rows[0]["FName"] = employeeLookup.txtName.Text;
                            DataObject.DataTable.Rows[0][Hr_Positions.FIELD_NAME] = documentText.Textbox.EditValue.ToString();
                            // If any of the four values cannot be turned into a decimal, for
                            // example a DBNull, which makes Convert.ToDecimal throw, the memo gets
                            // localized fallback text. The failure never reaches the outer
                            // handlers.
                            try
                            {
                                detailText = Lookups.StringLookup.Get(1670784)
                                    + Convert.ToDecimal(item[Lookups.StringLookup.Get(510344)]).ToString(Lookups.StringLookup.Get(1670853))
                                    + Lookups.StringLookup.Get(1670860)
                                    + Convert.ToDecimal(item[Lookups.StringLookup.Get(510140)]).ToString(Lookups.StringLookup.Get(1670853))
                                    + Lookups.StringLookup.Get(1670889)
                                    + Convert.ToDecimal(item[Lookups.StringLookup.Get(510355)]).ToString(Lookups.StringLookup.Get(1670853))
                                    + Lookups.StringLookup.Get(93624)
                                    + Convert.ToDecimal(item[Lookups.StringLookup.Get(1470421)]).ToString(Lookups.StringLookup.Get(1670853))
                                    + Lookups.StringLookup.Get(92772);
                                commentMemo.Memo.EditValue = detailText;
                            }
                            catch
                            {
                                detailText = GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1670912), Lookups.StringLookup.Get(1670959));
                                commentMemo.Memo.EditValue = detailText;
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// If the user answers No to the confirmation, nothing is saved.
        /// </summary>
        public override void UpdateRecord()
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("0", "Bạn có chắc chắn muốn hiệu chỉnh thông tin này?")) == DialogResult.Yes)
            {
                // An empty result means the check passed. Any other text is shown with a note, and
                // the user can still cancel the save.
                string kq = mHr_Employee_Leave_About.Check_NumOfRegistrationDays_Exceed();
                if (kq != string.Empty)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(kq, "Ghi chú", GARRERIAMain.ResourceManager.GetLocalizedText("Lưu ký hiệu", "Ký hiệu được hiển thị trên GIBeiSt8nh chấm công của nhân viên nếu thỏa điều kiện nhất định!."))) != DialogResult.Yes)
                        return;
                }
                // The email choice comes from the checkbox, and is_update_leave is cleared before
                // the base save runs.
                mHr_Employee_Leave_About.ckSendEmail = enableCheck.CheckBox.Checked;
                mHr_Employee_Leave_About.is_update_leave = false;
                base.UpdateRecord();
                // After the first save of a new record, FlagNew is cleared so the record now
                // counts as existing. is_update_leave takes that same false value, and the form
                // closes with OK.
                if (FlagNew)
                {
                    FlagNew = false;
                    mHr_Employee_Leave_About.is_update_leave = FlagNew;
                    Result_close = DialogResult.Yes;                    
                    this.DialogResult = DialogResult.OK;
                }

            }
        }

        /// <summary>
        /// When the lookup changes, this handler commits the edit and then blanks employeeCode and
        /// both lookup text boxes. The position and department boxes and the summary memo keep
        /// their values.
        /// </summary>
        private void OnEmployeeCleared(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                    employeeCode = string.Empty;
                    employeeLookup.txtID.EditValue = string.Empty;
                    employeeLookup.txtName.Text = string.Empty;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
