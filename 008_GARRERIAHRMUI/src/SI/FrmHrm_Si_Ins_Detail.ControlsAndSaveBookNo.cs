/*
 * Configures the insurance detail form's editors and toolbar, and saves an employee's SI book
 * number. SetControls fills the pick lists from Si_Tran_Type and Si_Reason_Type, binds the other
 * combos to the employeeInsurance and DataObject data sets, applies edit masks to the date editors
 * and copies employee fields from employeeInsurance.ROW_EMPLOYEE_INFO, so that row must be loaded
 * before it runs. OnSaveBookNoClick reads currentBookNo and three editors and passes them to
 * Hr_Employee_Info_View.Update_SI_Book_No. The remaining overrides hand dictionary form lookups to
 * GetTypeDic and set dialog and toolbar state.
 */
namespace GARRERIA.HRMUI.SI
{
    #region

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Mask;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMBusiness.SI;
    using GARRERIA.ShareUI.Common;
    using Resources;
    using IntConstants = Resources.IntConstants;
    using StringTable = Resources.StringTable;
    using System;
    using System.Windows.Forms;

    #endregion

    public partial class FrmHrm_Si_Ins_Detail : FrmDataEditDetail
    {
        public override void SetControls()
        {
            // Three pick lists come from Si_Tran_Type and Si_Reason_Type list calls; the reason
            // lists are split into increase, reduction and adjustment, so each reason combo offers
            // only its own kind.
            this.cmbTranType.Set(Si_Tran_Type.GetAllTranTypeList(GARRERIAMain));
            // Insurance type and, further down, the bank combo bind to employeeInsurance.DataSet,
            // while the six combos after the reason lists bind to DataObject.DataSet; each gets a
            // table and two column names from StringTable, plus a combo type and a flag from
            // IntConstants.
            this.cmbInsuranceType.Set(GARRERIAMain, StringTable.Get(145742),
                this.employeeInsurance.DataSet, StringTable.Get(184779), StringTable.Get(184806),
                (ComboComType)IntConstants.Get(51160), IntConstants.Get(51164) != 0);
            this.cmbIncreaseReason.Set(Si_Reason_Type.GetReasonTypeList_Increase(GARRERIAMain));
            this.cmbReductionReason.Set(Si_Reason_Type.GetReasonTypeList_Reduction(GARRERIAMain));
            this.cmbAdjustReason.Set(Si_Reason_Type.GetReasonTypeList_Adjustment(GARRERIAMain));
            this.cmbBaseUnit.Set(GARRERIAMain, StringTable.Get(136460), this.DataObject.DataSet,
                StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(51168),
                IntConstants.Get(51172) != 0);
            this.cmbBaseLevel.Set(GARRERIAMain, StringTable.Get(136418), this.DataObject.DataSet,
                StringTable.Get(184887), StringTable.Get(184910), (ComboComType)IntConstants.Get(51176),
                IntConstants.Get(51180) != 0);
            this.cmbAdjustType.Set(GARRERIAMain, StringTable.Get(136460), this.DataObject.DataSet,
                StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(51184),
                IntConstants.Get(51188) != 0);
            this.cmbAdjustUnit.Set(GARRERIAMain, StringTable.Get(136418), this.DataObject.DataSet,
                StringTable.Get(184887), StringTable.Get(184910), (ComboComType)IntConstants.Get(51192),
                IntConstants.Get(51196) != 0);
            this.cmbEmployeeType.Set(GARRERIAMain, StringTable.Get(136460), this.DataObject.DataSet,
                StringTable.Get(184837), StringTable.Get(184860), (ComboComType)IntConstants.Get(51200),
                IntConstants.Get(51204) != 0);
            this.cmbContractType.Set(GARRERIAMain, StringTable.Get(136418), this.DataObject.DataSet,
                StringTable.Get(184887), StringTable.Get(184910), (ComboComType)IntConstants.Get(51208),
                IntConstants.Get(51212) != 0);
            // All four date editors share one edit mask string, but each reads its own mask type
            // and display-as-mask flag, so changing one editor's constants leaves the others
            // unchanged.
            this.dateReportStart.DateTime.Properties.Mask.EditMask = StringTable.Get(184937);
            this.dateReportStart.DateTime.Properties.Mask.MaskType = (MaskType)IntConstants.Get(51216);
            this.dateReportStart.DateTime.Properties.Mask.UseMaskAsDisplayFormat = IntConstants.Get(51220) != 0;
            this.dateReason.DateTime.Properties.Mask.EditMask = StringTable.Get(184937);
            this.dateReason.DateTime.Properties.Mask.MaskType = (MaskType)IntConstants.Get(51224);
            this.dateReason.DateTime.Properties.Mask.UseMaskAsDisplayFormat = IntConstants.Get(51228) != 0;
            this.dateAdjustFrom.DateTime.Properties.Mask.EditMask = StringTable.Get(184937);
            this.dateAdjustFrom.DateTime.Properties.Mask.MaskType = (MaskType)IntConstants.Get(51232);
            this.dateAdjustFrom.DateTime.Properties.Mask.UseMaskAsDisplayFormat = IntConstants.Get(51236) != 0;
            this.dateAdjustTo.DateTime.Properties.Mask.EditMask = StringTable.Get(184937);
            this.dateAdjustTo.DateTime.Properties.Mask.MaskType = (MaskType)IntConstants.Get(51240);
            this.dateAdjustTo.DateTime.Properties.Mask.UseMaskAsDisplayFormat = IntConstants.Get(51244) != 0;
            // These reads index ROW_EMPLOYEE_INFO directly. ToString throws on a null cell, and
            // Convert.ToDateTime throws on DBNull, so the row must hold every field but the end
            // date before this runs.
            this.txtEmployeeNo.Textbox.EditValue = this.employeeInsurance.ROW_EMPLOYEE_INFO[StringTable.Get(1110)].ToString();
            this.dateStart.DateTime.EditValue = System.Convert.ToDateTime(this.employeeInsurance.ROW_EMPLOYEE_INFO[StringTable.Get(1271)]);
            // Convert.ToString turns a DBNull account cell into an empty string instead of
            // failing.
            this.txtAccount.Textbox.EditValue = System.Convert.ToString(this.employeeInsurance.ROW_EMPLOYEE_INFO[StringTable.Get(3724)]);
            this.txtEmployeeName.Textbox.EditValue = this.employeeInsurance.ROW_EMPLOYEE_INFO[StringTable.Get(3199)].ToString();
            this.cmbBank.Set(GARRERIAMain, StringTable.Get(23615), this.employeeInsurance.DataSet,
                StringTable.Get(5273), StringTable.Get(5304), (ComboComType)IntConstants.Get(51248),
                IntConstants.Get(51252) != 0);
            this.txtInsuredNo.Textbox.EditValue = this.employeeInsurance.ROW_EMPLOYEE_INFO[StringTable.Get(3509)].ToString();
            // The end date is the one field allowed to be DBNull; in that case the editor is left
            // empty rather than given a converted date.
            this.dateEnd.DateTime.EditValue = System.Convert.IsDBNull(this.employeeInsurance.ROW_EMPLOYEE_INFO[StringTable.Get(26092)]) ? (object)null : System.Convert.ToDateTime(this.employeeInsurance.ROW_EMPLOYEE_INFO[StringTable.Get(26092)]);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout runs first, and the six toolbar visibilities below are then set from
            // IntConstants for this form.
            base.LoadLayout(ftsmain);
            this.toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(51256);
            this.toolbar.NewVisible = (BarItemVisibility)IntConstants.Get(51260);
            this.toolbar.CopyVisible = (BarItemVisibility)IntConstants.Get(51264);
            this.toolbar.RefreshVisible = (BarItemVisibility)IntConstants.Get(51268);
            this.toolbar.PreviousVisible = (BarItemVisibility)IntConstants.Get(51272);
            this.toolbar.GoItemVisible = (BarItemVisibility)IntConstants.Get(51276);
        }

        public override void UpdateInfo()
        {
            // Adds nothing to the base update.
            base.UpdateInfo();
        }

        public override System.Type GetFrmDicList(string tablename)
        {
            // Table names resolve to list and edit form types through GetTypeDic; the two
            // overrides differ only in which lookup they call.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void CloseForm()
        {
            // For a form shown with ShowDialog, assigning DialogResult closes it and returns this
            // value to the caller.
            this.DialogResult = (DialogResult)IntConstants.Get(51280);
        }

        private void OnSaveBookNoClick(object sender, System.EventArgs e)
        {
            try
            {
                string strEmpCode = string.Empty;
                string strDpdtAccountNo = string.Empty;
                string strPitaxNo = string.Empty;
                System.DateTime dtDateSI = System.DateTime.Today;

                // The employee code passed on is the currentBookNo field, not an editor value.
                strEmpCode = this.currentBookNo;

                // A null EditValue here or on textBox4 throws NullReferenceException, which the
                // catch below shows as a message, and nothing is saved.
                strDpdtAccountNo = this.textBox2.Textbox.EditValue.ToString();

                strPitaxNo = this.textBox4.Textbox.EditValue.ToString();

                // Convert.ToDateTime returns DateTime.MinValue for a null value, so an empty date
                // editor is sent as that value rather than rejected.
                dtDateSI = System.Convert.ToDateTime(this.dateIncreaseDate.DateTime.EditValue);

                // Employee code and account number are required, but the tax number may be empty.
                // For example, code "E1" with account "" shows the localized error instead of
                // saving.
                if (strEmpCode != string.Empty && strDpdtAccountNo != string.Empty)
                {
                    Hr_Employee_Info_View.Update_SI_Book_No(GARRERIAMain, strEmpCode, strDpdtAccountNo, strPitaxNo, dtDateSI);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(184952)));
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, whether from reading the editors or from the update call, is shown
                // to the user and swallowed, so the handler returns normally.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer;
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
