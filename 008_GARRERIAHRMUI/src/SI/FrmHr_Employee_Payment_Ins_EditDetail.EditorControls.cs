/*
 * Drives the editor controls of a detail form whose record lives in mHr_Employee_Payment_Ins.
 * SetControls binds each lookup and combo to a dataset, and LayoutItems sets which editors are
 * enabled. When an employee id is known, through UpdateInfo on an existing record or
 * OnEmployeeIdChanged after a new pick, the code refilters employeeSearchId by that id and fills
 * dependent editors from an organization and position lookup and from a row found by key. The
 * employee id is kept in statusText, which the validation, insurance calculation and leave-date
 * handlers read. OnEmployeeIdValidated does nothing until statusText holds a non-empty id, so an
 * employee must be chosen first.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.SI
{
    public partial class FrmHr_Employee_Payment_Ins_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Most combos bind to mHr_Employee_Payment_Ins.DataSet, but employeeCombo,
        /// employeeSearchId and comboDepartment bind to DataObject.DataSet, and comboEmployee,
        /// comboJobTitle and comboStatus take a prebuilt list instead. The list types and flags all
        /// come from IntConstants.
        /// </summary>
        public override void SetControls()
        {
            employeeCombo.SetTextLength(DataObject.GetFieldInfo(StringTable.Get(4996)));
            employeeCombo.Set(GARRERIAMain, DataObject.DataSet, StringTable.Get(8084), (ListType)IntConstants.Get(55180), mHr_Employee_Payment_Ins.getOrganizationFilter, IntConstants.Get(55184) != 0);
            comboPayMethod.Set(GARRERIAMain, StringTable.Get(145570), mHr_Employee_Payment_Ins.DataSet, StringTable.Get(180306), StringTable.Get(180400), (ComboComType)IntConstants.Get(55188), IntConstants.Get(55192) != 0);
            // The empty filter leaves employeeSearchId unfiltered until an employee id is known;
            // UpdateInfo and OnEmployeeIdChanged call Set again with a filter built from that id.
            employeeSearchId.Set(GARRERIAMain, DataObject.DataSet, StringTable.Get(192981), (ListType)IntConstants.Get(55196), "", IntConstants.Get(55200) != 0);
            comboPaymentType.Set(GARRERIAMain, StringTable.Get(3119), mHr_Employee_Payment_Ins.DataSet, StringTable.Get(3162), StringTable.Get(3199), (ComboComType)IntConstants.Get(55204), IntConstants.Get(55208) != 0);
            comboPayCycle.Set(GARRERIAMain, StringTable.Get(3486), mHr_Employee_Payment_Ins.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(55212), IntConstants.Get(55216) != 0);
            comboEmployee.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            comboCurrency.Set(GARRERIAMain, StringTable.Get(136460), mHr_Employee_Payment_Ins.DataSet, StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(55220), IntConstants.Get(55224) != 0);
            comboDepartment.Set(GARRERIAMain, StringTable.Get(136418), DataObject.DataSet, StringTable.Get(184887), StringTable.Get(184910), (ComboComType)IntConstants.Get(55228), IntConstants.Get(55232) != 0);
            comboJobTitle.Set(Si_Pay_Tran_Type.GetAllTranTypeList(GARRERIAMain));
            comboCategory.Set(GARRERIAMain, StringTable.Get(193040), mHr_Employee_Payment_Ins.DataSet, StringTable.Get(193085), StringTable.Get(193120), (ComboComType)IntConstants.Get(55236), IntConstants.Get(55240) != 0);
            comboBankAccount.Set(GARRERIAMain, StringTable.Get(145529), mHr_Employee_Payment_Ins.DataSet, StringTable.Get(181091), StringTable.Get(181126), (ComboComType)IntConstants.Get(55244), IntConstants.Get(55248) != 0);
            comboStatus.Set(Si_Status_Reg.Get_Status_Reg_List(GARRERIAMain));
            numericNetAmount.SetDecimalPlace(IntConstants.Get(55252));
            FocusControl = employeeCombo;     //Focus at first control. 
        }
        public override void LayoutItems()
        {
            // The enabled states are set before the base layout runs.
            comboJobTitle.Enabled = IntConstants.Get(55256) != 0;
            numericHours.Enabled = IntConstants.Get(55260) != 0;
            base.LayoutItems();
        }
        #region ========== Override Methods ==========

        public override Type GetFrmDicList(string tablename)       //Function view of Dictionary.
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename) //Function view of Dictionary.
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// The base refresh and employeeCombo.UpdateInfo run first, so employeeCombo.txtID holds
        /// the record's id before it is read below. Only an existing record (FlagNew false) gets
        /// its dependent editors refilled.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            employeeCombo.UpdateInfo();

            if (!FlagNew)
            {
                employeeCombo.Enabled = IntConstants.Get(55264) != 0;
                // statusText is the shared employee id that the later handlers read.
                statusText = employeeCombo.txtID.EditValue.ToString();
                // The id goes inside a quoted filter literal with its single quotes doubled, so an
                // id such as O'Neil is written as O''Neil between the two fixed pieces.
                employeeSearchId.Set(GARRERIAMain, DataObject.DataSet, StringTable.Get(192981), (ListType)IntConstants.Get(55268),
                    string.Concat(StringTable.Get(193159), statusText.Replace("'", "''"), StringTable.Get(6511)), IntConstants.Get(55272) != 0);
                string organization_ID = string.Empty,PositionID = string.Empty;
                DateTime dDate = Convert.ToDateTime(dateCombo.DateTime.EditValue);
                // The organization and position ids are looked up for the employee as of the date
                // in dateCombo.
                GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetOrganizationIdAndPosstionID(GARRERIAMain, statusText, dDate,out organization_ID, out PositionID);
                comboPaymentType.ComboBox.EditValue = organization_ID;
                // Rows.Find searches by the table's primary key, so that table needs one. It
                // returns null when no row matches, and then the date and comboEmployee fields
                // keep their current values.
                DataRow row = mHr_Employee_Payment_Ins.DataSet.Tables[StringTable.Get(8084)].Rows.Find(statusText);
                if (row != null)
                {
                    dateEffective.DateTime.EditValue = Convert.ToDateTime(row[StringTable.Get(1271)]);
                    comboEmployee.ComboBox.EditValue = row[StringTable.Get(3724)].ToString();
                }
                comboPaymentType.EndEdit();
            }
            else
                employeeCombo.Enabled = IntConstants.Get(55276) != 0;
        }
        #endregion

        #region ========== Custom Functions ==========
        /// <summary>
        /// Runs the lookup first and goes on only when the control reports a change. It then
        /// commits pending edits to the current row before reading the id, so the queries below see
        /// the new employee.
        /// </summary>
        void OnEmployeeIdChanged(object sender, EventArgs e)
        {
            try
            {
                NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    // EndCurrentEdit writes the bound controls' values into the current row of the
                    // business table.
                    BindingContext[mHr_Employee_Payment_Ins.DataSet, mHr_Employee_Payment_Ins.TableName].EndCurrentEdit();
                    statusText = employeeCombo.txtID.EditValue.ToString();
                    employeeSearchId.Set(GARRERIAMain, DataObject.DataSet, StringTable.Get(192981), (ListType)IntConstants.Get(55280),
                        string.Concat(StringTable.Get(193159), statusText.Replace("'", "''"), StringTable.Get(6511)), IntConstants.Get(55284) != 0);
                    string organization_ID = string.Empty, PositionID = string.Empty;
                    DateTime dDate = Convert.ToDateTime(dateCombo.DateTime.EditValue);
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetOrganizationIdAndPosstionID(GARRERIAMain, statusText, dDate, out organization_ID, out PositionID);
                    comboPaymentType.ComboBox.EditValue = organization_ID;
                    // Unlike UpdateInfo, this handler also puts the position id into
                    // comboPayCycle.
                    comboPayCycle.ComboBox.EditValue = PositionID;
                    DataRow row = mHr_Employee_Payment_Ins.DataSet.Tables[StringTable.Get(8084)].Rows.Find(statusText);
                    if (row != null)
                    {
                        textRemarks.Textbox.EditValue = row[StringTable.Get(49119)].ToString();
                        textReference.Textbox.EditValue = row[StringTable.Get(49148)].ToString();
                        // The date editors get the column values as strings here, while UpdateInfo
                        // converts them with Convert.ToDateTime first.
                        dateCreated.DateTime.EditValue = row[StringTable.Get(50172)].ToString();
                        dateEffective.DateTime.EditValue = row[StringTable.Get(1271)].ToString();
                        comboEmployee.ComboBox.EditValue = row[StringTable.Get(3724)].ToString();
                    }
                    comboPaymentType.EndEdit();
                    comboPayCycle.EndEdit();
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Acts only after statusText holds a non-empty id. It then looks up the row picked in
        /// employeeSearchId and fills textApprover and textAuthor from it.
        /// </summary>
        void OnEmployeeIdValidated(object sender, EventArgs e)
        {
            try
            {
                if (statusText != null)
                {
                    if (statusText != string.Empty)
                    {
                        NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
                        if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                        {
                            this.BindingContext[mHr_Employee_Payment_Ins.DataSet, mHr_Employee_Payment_Ins.TableName].EndCurrentEdit();
                            string id = string.Empty;

                            id = employeeSearchId.txtID.EditValue.ToString();
                            // This table is keyed by the employeeSearchId value, not by the
                            // employee id in statusText.
                            DataRow row = mHr_Employee_Payment_Ins.DataSet.Tables[StringTable.Get(192981)].Rows.Find(id);
                            if (row != null)
                            {
                                string Relation_Name = mHr_Employee_Payment_Ins.GetRelation_Name(row[StringTable.Get(193188)].ToString());
                                // The text is the relation name from GetRelation_Name, then a
                                // fixed separator, then another column of the same row.
                                textApprover.Textbox.EditValue = string.Concat(Relation_Name, StringTable.Get(26722), row[StringTable.Get(193219)].ToString());
                                // The date column is converted and formatted with a fixed format
                                // string. A value that cannot be converted throws, and the catch
                                // below reports it.
                                textAuthor.Textbox.EditValue = Convert.ToDateTime(row[StringTable.Get(193244)]).ToString(StringTable.Get(26117));
                            }
                            // EndEdit runs on both text editors even when no row was found.
                            textApprover.EndEdit();
                            textAuthor.EndEdit();
                        }
                    }
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }


        /// <summary>
        /// Shared handler for the other lookups: when the value changes it only commits the bound
        /// row.
        /// </summary>
        void OnLookupChanged(object sender, EventArgs e)
        {
            try
            {
                NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
                if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
                {
                    this.BindingContext[mHr_Employee_Payment_Ins.DataSet, mHr_Employee_Payment_Ins.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Empty body: any event wired to it does nothing.
        /// </summary>
        void OnNoAction(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks that an employee and a pay method are filled in, and shows the same localized
        /// error for either gap. It then recalculates the amount on one row of the business table
        /// and sets numericHours to the leave days minus the weekly holiday shifts.
        /// </summary>
        void OnCalculateInsuranceAmount(object sender, EventArgs e)
        {
            try
            {
                if (employeeCombo.txtID.EditValue.ToString() == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(193267)));
                    return;
                }
                if (comboPayMethod.ComboBox.EditValue.ToString() == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(193267)));
                    return;
                }
                // Which row of DataTable is recalculated is set by an IntConstants value.
                mHr_Employee_Payment_Ins.Calc_Ins_Amount_Recived(mHr_Employee_Payment_Ins.DataTable.Rows[IntConstants.Get(55288)]);

                DateTime date = Convert.ToDateTime(dateStart.DateTime.EditValue);
                // The span starts at a date in dateStart's year, built from two IntConstants
                // values, and ends at dateStart. An invalid month or day in those values makes the
                // DateTime constructor throw.
                decimal iTermLeave = GARRERIA.HRMBusiness.SI.Hr_Insurance_History_Company.Get_NumDays_Leave_In_Year(
                    GARRERIAMain, statusText, new DateTime(date.Year, IntConstants.Get(55292), IntConstants.Get(55296)), date, comboJobTitle.ComboBox.EditValue.ToString());
                decimal dNumDayOff = mHr_Employee_Payment_Ins.GetCount_Shift_Weekly_Holiday(statusText, new DateTime(date.Year, IntConstants.Get(55300), IntConstants.Get(55304)), date);
                // For example, 12 leave days and 4 weekly holiday shifts give 8.
                numericHours.NumericTextBox.EditValue = iTermLeave - dNumDayOff;
                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Has no try/catch. The pay method value is trimmed, so a value of only spaces also counts
        /// as blank and gets the error message.
        /// </summary>
        private void OnPaymentReasonChanged(object sender, EventArgs e)
        {
            if (comboPayMethod.ComboBox.EditValue.ToString().Trim() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(193267)));
                return;
            }
            else
            {
                mHr_Employee_Payment_Ins.Payment_Reason_Type_Id_ComboChange(comboPayMethod.ComboBox.EditValue.ToString().Trim());
            }
        }

        /// <summary>
        /// The sender must be a GARRERIADateCom, or the cast throws. Its upper-cased Name picks one
        /// of two branches: one where the sender is the start date and dateStart is the end date,
        /// and one where dateApproved is the start date and the sender is the end date.
        /// </summary>
        void OnLeaveDateChanged(object sender, EventArgs e)
        {
            try
            {
                GARRERIADateCom dtFromDate = (GARRERIADateCom)sender;
                if (dtFromDate.IsChanged)
                {
                    if (dtFromDate.Name.ToUpper().Equals(StringTable.Get(193344)))
                    {
                        DateTime dtFrom = Convert.ToDateTime(dtFromDate.DateTime.EditValue);
                        DateTime dtTo = Convert.ToDateTime(dateStart.DateTime.EditValue);
                        // When CompareTo falls below the configured value, the end date is
                        // replaced by the start date and written back to dateStart.
                        if (dtTo.CompareTo(dtFrom) < IntConstants.Get(55308))
                        {
                            dtTo = dtFrom;
                            dateStart.DateTime.EditValue = dtTo;
                        }
                        // The stored count is the leave days minus the weekly holiday shifts, so 5
                        // leave days with 2 holiday shifts stores 3.
                        decimal dDayLeave = mHr_Employee_Payment_Ins.CalNumDayLeave(dtFrom, dtTo);
                        mHr_Employee_Payment_Ins.SetValue(StringTable.Get(188807), dtFrom);
                        mHr_Employee_Payment_Ins.SetValue(StringTable.Get(188828), dtTo);
                        decimal dWeeklyHol = mHr_Employee_Payment_Ins.GetCount_Shift_Weekly_Holiday(statusText, dtFrom, dtTo);
                        mHr_Employee_Payment_Ins.SetValue(StringTable.Get(193371), dDayLeave - dWeeklyHol);
                    }
                    else if (dtFromDate.Name.ToUpper().Equals(StringTable.Get(193388)))
                    {

                        DateTime dtFrom = Convert.ToDateTime(dateApproved.DateTime.EditValue);
                        DateTime dtTo = Convert.ToDateTime(dtFromDate.DateTime.EditValue);
                        // In this branch the start date is the one replaced: it takes the end
                        // date's value and is written back to dateApproved.
                        if (dtTo.CompareTo(dtFrom) < IntConstants.Get(55312))
                        {
                            dtFrom = dtTo;
                            dateApproved.DateTime.EditValue = dtTo;
                        }
                        // Both branches store the same three values, so the result does not depend
                        // on which date editor fired.
                        decimal dDayLeave = mHr_Employee_Payment_Ins.CalNumDayLeave(dtFrom, dtTo);
                        mHr_Employee_Payment_Ins.SetValue(StringTable.Get(188807), dtFrom);
                        mHr_Employee_Payment_Ins.SetValue(StringTable.Get(188828), dtTo);
                        decimal dWeeklyHol = mHr_Employee_Payment_Ins.GetCount_Shift_Weekly_Holiday(statusText, dtFrom, dtTo);
                        mHr_Employee_Payment_Ins.SetValue(StringTable.Get(193371), dDayLeave - dWeeklyHol);

                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion
    }
}
