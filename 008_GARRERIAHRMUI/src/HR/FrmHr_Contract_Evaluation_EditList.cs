/*
 * Edits a grid of contract evaluation rows for one key, together with the single employee-contract
 * record for that same key, which is shown in five fields above the grid. The constructor loads
 * both objects by the key. SetControls then fills the combo lists, and UpdateInfo copies the
 * contract row into the fields. LoadData supplies the grid's data object, while BindGrid and
 * LoadLayout shape its columns and toolbar. UpdateRecord runs the base update and then writes the
 * five fields back to the contract row, but only when all five hold values and at least one
 * differs. PrintRecord opens a print dialog for the focused row's employee.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Contract_Evaluation_EditList.
    /// </summary>
    public class FrmHr_Contract_Evaluation_EditList : FrmDataEditList
    {
        #region "Private variables"

        /// <summary>
        /// Key shared by the evaluation rows and the contract record. The parameterless constructor
        /// leaves it as an empty string.
        /// </summary>
        object _Fr_Key = string.Empty;
        /// <summary>
        /// Assigned only in LoadData, as a typed view of DataObject. The keyed constructor
        /// dereferences it, so LoadData must already have run by then.
        /// </summary>
        public Hr_Contract_Evaluation pHr_Contract_Eva;
        /// <summary>
        /// Holds the contract row edited through the five fields above the grid. It stays null
        /// under the parameterless constructor, and UpdateInfo and UpdateRecord both check for
        /// that.
        /// </summary>
        public Hr_Employee_Contract pHr_Employee_Contract;

        private System.ComponentModel.IContainer components;
        private GARRERIAMemoCom txtEmp_Decision_No;
        private GARRERIAComboCom cmbEmployee_Contract_Types;
        private GARRERIAMemoCom txtText;
        private GARRERIAComboCom cmbDecision_Status;
        private GARRERIANumericCom txtProbation_Status;

        #endregion

        #region "Contructors & initialization"
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Contract_Evaluation_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Contract_Evaluation_EditList(GARRERIAMain ftsmain, object fr_key, string contract_type_id)
            : base(ftsmain, SystemVariables.FMIS_APP)
        {
            // Stored before InitializeComponent and the base grid setup, so the key is in place
            // for anything that runs during them.
            _Fr_Key = fr_key;
            InitializeComponent();
            this.ShowTextFooter = @SystemVariables.FMIS_APP;
            this.ShowGroupPanel = false;
            base.ConfigGrid();
            base.LoadLayout();
            // Fr_Key and contract_type_id are set on the data object before LoadDataByFrkey, so
            // the load sees both.
            pHr_Contract_Eva.Fr_Key = _Fr_Key;
            pHr_Contract_Eva.contract_type_id = contract_type_id;
            pHr_Contract_Eva.LoadDataByFrkey(_Fr_Key);
            // The contract is looked up by the same key as the evaluations, so the fields and the
            // grid describe one record.
            pHr_Employee_Contract = new Hr_Employee_Contract(this.GARRERIAMain, @SystemVariables.FMIS_APP);
            pHr_Employee_Contract.LoadDataByID(_Fr_Key);
            // SetControls fills the combo lists before UpdateInfo assigns their EditValue from the
            // contract row.
            this.SetControls();
            this.UpdateInfo();
        }
        #endregion

        public override void LoadData()
        {
            // The second argument is passed as false. This object becomes DataObject, which
            // BindGrid and the save path use.
            this.DataObject = new Hr_Contract_Evaluation(GARRERIAMain, false);
            pHr_Contract_Eva = (Hr_Contract_Evaluation)this.DataObject;
        }

        public override void BindGrid()
        {
            // The grid is built from the data object's own DataSet. The lookup tables used by the
            // combo columns below are read from that same DataSet.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Fr_Key"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Id"), false, false);
            // Shows Contract_Eval_Name but stores Contract_Eval_Id, taking the pairs from the
            // Hr_Contract_Evaluation_List table.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Contract_Eval_Id"), this.DataObject.DataSet.Tables["Hr_Contract_Evaluation_List"], "Contract_Eval_Name", "Contract_Eval_Id", (ComboComType)0, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Eval_Mark"), 0);
            // Shows Decision_Status_Name and stores Decision_Status_Id, taking the pairs from the
            // Hr_Decision_Status_List table.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Decision_Status_Id"), this.DataObject.DataSet.Tables["Hr_Decision_Status_List"], "Decision_Status_Name", "Decision_Status_Id", (ComboComType)0, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Decision_Status_Score"), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Probation_Status"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Emp_Decision_No"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Probation_Decision_No"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Contract_Types_Name"), false, false);
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("Dateline"), "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Text"), false, false);
            grid.BindData();
        }

        public override void SetControls()
        {
            // The contract-type combo is read and written against the Employee_Contract_Types_Name
            // column, not an id column.
            cmbEmployee_Contract_Types.Set(HR_Type.GetComBoList(GARRERIAMain));
            cmbDecision_Status.Set(Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain));
            // Three decimal places. Together with the designer bounds of 0 to 100, this limits
            // what the probation field accepts.
            txtProbation_Status.SetDecimalPlace(3);
        }

        protected override void UpdateInfo()
        {
            // The base update runs first, and the contract fields are filled after it.
            base.UpdateInfo();
            try
            {
                if (pHr_Employee_Contract != null)
                {
                    // Fields are filled only when the contract load returned exactly one row. With
                    // zero or several rows, the fields keep whatever they held before.
                    if (pHr_Employee_Contract.DataTable.Rows.Count == 1)
                    {
                        cmbEmployee_Contract_Types.ComboBox.EditValue = pHr_Employee_Contract.DataTable.Rows[0]["Employee_Contract_Types_Name"].ToString();
                        cmbDecision_Status.ComboBox.EditValue = pHr_Employee_Contract.DataTable.Rows[0]["Decision_Status_Id"].ToString();
                        txtText.Memo.EditValue = pHr_Employee_Contract.DataTable.Rows[0]["Reason"].ToString();
                        txtEmp_Decision_No.Memo.EditValue = pHr_Employee_Contract.DataTable.Rows[0]["Emp_Decision_No"].ToString();
                        // A DBNull here leaves the field empty instead of being converted.
                        // Only GARRERIAException is caught below.
                        txtProbation_Status.NumericTextBox.EditValue = Convert.IsDBNull(pHr_Employee_Contract.DataTable.Rows[0]["Probation_Status"]) ? null : (object)Convert.ToDecimal(pHr_Employee_Contract.DataTable.Rows[0]["Probation_Status"]);
                    }
                }
            }
            catch (GARRERIAException exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Removes every evaluation row held by the data object. It then persists the removal with
        /// UpdateData, because DeleteAll alone is not written out.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Contract_Eva.DeleteAll();
            pHr_Contract_Eva.UpdateData();
        }

        public override void UpdateRecord()
        {
            try
            {
                // The base update runs before the contract checks. A skipped contract save below
                // therefore does not undo the base update.
                base.UpdateRecord();
                // A null in any of the five fields skips the contract save without any message.
                if (cmbEmployee_Contract_Types.ComboBox.EditValue != null)
                {
                    if (txtText.Memo.EditValue != null)
                    {
                        if (cmbDecision_Status.ComboBox.EditValue != null)
                        {
                            if (txtEmp_Decision_No.Memo.EditValue != null)
                            {
                                if (txtProbation_Status.NumericTextBox.EditValue != null && pHr_Employee_Contract != null)
                                {
                                    // As in UpdateInfo, the contract save applies only when
                                    // exactly one contract row is loaded.
                                    if (pHr_Employee_Contract.DataTable.Rows.Count == 1)
                                    {
                                        // Probation_Status is compared as a decimal, so 12 and
                                        // 12.000 count as equal and cause no save; an empty stored
                                        // value counts as changed. The other four fields are
                                        // compared as exact, case-sensitive text.
                                        if (Convert.IsDBNull(pHr_Employee_Contract.DataTable.Rows[0]["Probation_Status"])
                                            || !Convert.ToDecimal(pHr_Employee_Contract.DataTable.Rows[0]["Probation_Status"]).Equals(Convert.ToDecimal(txtProbation_Status.NumericTextBox.EditValue))
                                            || !Convert.ToString(pHr_Employee_Contract.DataTable.Rows[0]["Employee_Contract_Types_Name"]).Equals(cmbEmployee_Contract_Types.ComboBox.EditValue.ToString())
                                            || !Convert.ToString(pHr_Employee_Contract.DataTable.Rows[0]["Reason"]).Equals(txtText.Memo.EditValue.ToString())
                                            || !Convert.ToString(pHr_Employee_Contract.DataTable.Rows[0]["Decision_Status_Id"]).Equals(cmbDecision_Status.ComboBox.EditValue.ToString())
                                            || !Convert.ToString(pHr_Employee_Contract.DataTable.Rows[0]["Emp_Decision_No"]).Equals(txtEmp_Decision_No.Memo.EditValue.ToString()))
                                        {
                                            // Values are written as the controls hold them. For
                                            // example, a stored Decision_Status_Id of 2 and a
                                            // combo value of "2" compare equal as text, so that
                                            // field alone triggers no write.
                                            pHr_Employee_Contract.DataTable.Rows[0]["Probation_Status"] = txtProbation_Status.NumericTextBox.EditValue;
                                            pHr_Employee_Contract.DataTable.Rows[0]["Employee_Contract_Types_Name"] = cmbEmployee_Contract_Types.ComboBox.EditValue;
                                            pHr_Employee_Contract.DataTable.Rows[0]["Reason"] = txtText.Memo.EditValue;
                                            pHr_Employee_Contract.DataTable.Rows[0]["Decision_Status_Id"] = cmbDecision_Status.ComboBox.EditValue;
                                            pHr_Employee_Contract.DataTable.Rows[0]["Emp_Decision_No"] = txtEmp_Decision_No.Memo.EditValue;
                                            // EndEdit commits the row edit before UpdateData
                                            // persists the contract object.
                                            pHr_Employee_Contract.DataTable.Rows[0].EndEdit();
                                            pHr_Employee_Contract.UpdateData();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException from the base update or from the contract save goes to the
                // exception manager and is not rethrown. Other exception types pass up to the
                // caller.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Copy, filter and print stay visible. Navigation, refresh, help and undo are hidden.
            this.ToolBar.CopyVisible = BarItemVisibility.Always;
            this.ToolBar.FilterVisible = BarItemVisibility.Always;
            this.ToolBar.PreviousVisible = BarItemVisibility.Never;
            this.ToolBar.NextVisible = BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = BarItemVisibility.Never;
            this.ToolBar.HelpVisible = BarItemVisibility.Never;
            this.ToolBar.UndoVisible = BarItemVisibility.Never;
            this.ToolBar.PrintVisible = BarItemVisibility.Always;
            // These four columns become read-only. The names must match columns created in
            // BindGrid.
            this.grid.ViewGrid.Columns["Text"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Fr_Key"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Employee_Id"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Dateline"].OptionsColumn.AllowEdit = false;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list forms are resolved by table name through the shared UI lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Dictionary edit-detail forms are resolved by table name through the HRM lookup, not
            // the shared one.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void PrintRecord()
        {
            // A negative handle, as when no data row is focused, means nothing is printed.
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // The focused Employee_Id is wrapped between two copies of lookup string 6511. For
                // example, an Employee_Id of E01 becomes that string, then E01, then that string
                // again.
                string sFrKey = Lookups.StringLookup.Get(6511) + this.grid.ViewGrid.GetFocusedRowCellValue("Employee_Id").ToString() + Lookups.StringLookup.Get(6511);
                // The print form receives the table name and the wrapped key and is shown modally.
                DialogResult rs = new FrmHr_Evaluation_Probation_Print(this.GARRERIAMain, "Hr_Contract_Evaluation", sFrKey).ShowDialog();
            }
        }

        #region "Default Codes"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The base form is
            // disposed in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbEmployee_Contract_Types = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtText = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtEmp_Decision_No = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cmbDecision_Status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtProbation_Status = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = false;
            this.groupGrid.Location = new System.Drawing.Point(3, 143);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupGrid.Size = new System.Drawing.Size(1166, 282);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = false;
            this.groupBox.Controls.Add(this.txtText);
            this.groupBox.Controls.Add(this.txtEmp_Decision_No);
            this.groupBox.Controls.Add(this.cmbEmployee_Contract_Types);
            this.groupBox.Controls.Add(this.cmbDecision_Status);
            this.groupBox.Controls.Add(this.txtProbation_Status);
            this.groupBox.Location = new System.Drawing.Point(3, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox.Size = new System.Drawing.Size(441, 143);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.split.Size = new System.Drawing.Size(1169, 433);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupTop.Size = new System.Drawing.Size(1179, 223);
            // 
            // cmbEmployee_Contract_Types
            // 
            this.cmbEmployee_Contract_Types.BackColor = System.Drawing.Color.Transparent;
            this.cmbEmployee_Contract_Types.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbEmployee_Contract_Types.HelpText = "";
            this.cmbEmployee_Contract_Types.IsChanged = false;
            this.cmbEmployee_Contract_Types.LabelLength = 130;
            this.cmbEmployee_Contract_Types.LabelText = "Loại Hợp Đồng";
            this.cmbEmployee_Contract_Types.Location = new System.Drawing.Point(2, 1);
            this.cmbEmployee_Contract_Types.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.cmbEmployee_Contract_Types.Name = "cmbEmployee_Contract_Types";
            this.cmbEmployee_Contract_Types.Size = new System.Drawing.Size(431, 25);
            this.cmbEmployee_Contract_Types.TabIndex = 0;
            this.cmbEmployee_Contract_Types.Text = "Loại Hợp Đồng";
            // 
            // txtText
            // 
            this.txtText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtText.HelpText = "";
            this.txtText.LabelLength = 130;
            this.txtText.LabelText = "Lý do";
            this.txtText.Location = new System.Drawing.Point(2, 53);
            this.txtText.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(432, 25);
            this.txtText.TabIndex = 1;
            this.txtText.Text = "Lý do";
            this.toolTipController.SetTitle(this.txtText, Lookups.StringLookup.Get(1524755));
            this.toolTipController.SetToolTip(this.txtText, "*");
            // 
            // txtEmp_Decision_No
            // 
            this.txtEmp_Decision_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmp_Decision_No.HelpText = "";
            this.txtEmp_Decision_No.LabelLength = 130;
            this.txtEmp_Decision_No.LabelText = "QĐ Tham Niên";
            this.txtEmp_Decision_No.Location = new System.Drawing.Point(2, 107);
            this.txtEmp_Decision_No.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtEmp_Decision_No.Name = "txtEmp_Decision_No";
            this.txtEmp_Decision_No.Size = new System.Drawing.Size(432, 25);
            this.txtEmp_Decision_No.TabIndex = 2;
            this.txtEmp_Decision_No.Text = "QĐ Tham Niên";
            this.toolTipController.SetTitle(this.txtEmp_Decision_No, Lookups.StringLookup.Get(1524755));
            this.toolTipController.SetToolTip(this.txtEmp_Decision_No, "*");
            // 
            // cmbDecision_Status
            // 
            this.cmbDecision_Status.BackColor = System.Drawing.Color.Transparent;
            this.cmbDecision_Status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbDecision_Status.HelpText = "";
            this.cmbDecision_Status.IsChanged = false;
            this.cmbDecision_Status.LabelLength = 130;
            this.cmbDecision_Status.LabelText = "Trạng Thái QĐ";
            this.cmbDecision_Status.Location = new System.Drawing.Point(2, 27);
            this.cmbDecision_Status.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.cmbDecision_Status.Name = "cmbDecision_Status";
            this.cmbDecision_Status.Size = new System.Drawing.Size(431, 25);
            this.cmbDecision_Status.TabIndex = 0;
            this.cmbDecision_Status.Text = "Trạng Thái QĐ";
            // 
            // txtProbation_Status
            // 
            this.txtProbation_Status.BackColor = System.Drawing.Color.Transparent;
            this.txtProbation_Status.HelpText = "";
            this.txtProbation_Status.IsChanged = false;
            this.txtProbation_Status.LabelLength = 130;
            this.txtProbation_Status.LabelText = "Thời Gian HĐ xác định (tháng)";
            this.txtProbation_Status.Location = new System.Drawing.Point(2, 80);
            this.txtProbation_Status.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.txtProbation_Status.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtProbation_Status.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtProbation_Status.Name = "txtProbation_Status";
            this.txtProbation_Status.Size = new System.Drawing.Size(384, 25);
            this.txtProbation_Status.TabIndex = 2;
            this.txtProbation_Status.Text = "Thời Gian HĐ xác định (tháng)";
            // 
            // FrmHr_Contract_Evaluation_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 677);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Contract_Evaluation_EditList";
            this.Text = "FrmHr_Contract_Evaluation_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
