/*
 * Shows a grid of organization allowance records (hour rate, use-rate flag, card, highly, meal and
 * other allowances, date range), loaded either per organization or per employee. The constructor
 * runs LoadData first, so the Pr_New_ORG_Allowance data object exists before SetControls and
 * BindGrid read its DataSet. Later calls to LoadData come from the organization combo, the OK
 * button and the checkbox. These calls copy the chosen organization and the checkbox flag into
 * that object and reload it. When employee mode is on, lookups in the employee ID column are
 * limited to employees of the chosen organization.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_NewOrg_Allowance : FrmDataEditList
    {
        #region Local Variables
        /// <summary>
        /// Same object as DataObject, cast to its concrete type. It is null until the first
        /// LoadData, and LoadData uses that null to decide between creating the object and
        /// reloading it.
        /// </summary>
        private Pr_New_ORG_Allowance pr;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIACheckCom IsPrOrgCheckBox;
        private GARRERIA.Base.Controls.GARRERIAComboCom PrOrganizationIdCombo;
        private GARRERIA.Base.Controls.GARRERIAButton OkButton;
        #endregion

        #region Contructors
        /// <summary>
        /// Builds the controls only; no data object is created, so pr stays null.
        /// </summary>
        public FrmPr_NewOrg_Allowance()
        {
            this.InitializeComponent();
        }

        public FrmPr_NewOrg_Allowance(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.InitializeComponent();

            // Must come first: with pr still null it creates the data object instead of reading
            // the combo, which is not filled yet.
            this.LoadData();
            this.SetControls();
            this.BindGrid();

            this.ShowTextFooter = false;

            this.ConfigGrid();
            this.LoadLayout();
        }
        #endregion

        #region Methods
        public void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet,
                base.DataObject.DataTable, base.DataObject.TableName);

            // The numeric argument is 0 for every number column except F_CARD_ALLOWEANCE, which
            // passes 4.
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_HOURALLOWANCE_RATE), 0);

            this.grid.SetCheckColumn(
                base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_USE_RATE));
            // The organization column shows COMBO_TEXT from the Hr_Combo_Values table, so that
            // table must already be in the data object's DataSet.
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_PR_ORGANIZATION_ID),
                base.DataObject.DataSet.Tables[
                Hr_Combo_Values.TABLE_NAME],
                Hr_Combo_Values.COMBO_TEXT,
                Pr_New_ORG_Allowance.F_PR_ORGANIZATION_ID,
                GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            this.grid.SetDateColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_FROM_DATE), "", "");
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_TO_DATE), "", "");

            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_CARD_ALLOWEANCE), 4);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_HIGHLY_ALLOWEANCE), 0);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_MEAL_ALLOWEANCE), 0);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_OTHER_ALLOWEANCE), 0);

            // GridTextBoxLookup below matches on this field name to filter its lookups.
            this.grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_EMPLOYEE_ID));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_FULL_NAME), false, true);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_SYS_LAST_UPDATED_DATE), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_New_ORG_Allowance.F_SYS_UPDATED_BY), false, true);

            this.grid.BindData();
        }

        public override void SetControls()
        {
            // Lists Hr_Combo_Values from pr.DataSet, storing COMBO_VALUE and showing COMBO_TEXT.
            // LoadData later copies the stored value into pr.Pr_Organization_Id.
            this.PrOrganizationIdCombo.Set(this.GARRERIAMain, Hr_Combo_Values.TABLE_NAME,
                this.pr.DataSet, Hr_Combo_Values.COMBO_VALUE, Hr_Combo_Values.COMBO_TEXT,
                GARRERIA.Base.Controls.ComboComType.NameOnly, false);
        }

        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox,
                    int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // The field name is uppercased before comparing, so the match relies on
                // F_EMPLOYEE_ID being upper case.
                if (ncol.FieldName.ToUpper() == Pr_New_ORG_Allowance.F_EMPLOYEE_ID)
                {
                    // An empty organization selection skips the lookup entirely.
                    if (this.PrOrganizationIdCombo.ComboBox.EditValue.ToString().Length
                        > 0)
                    {
                        // The lookup runs only when pr.Is_pr_Org is true.
                        if (this.pr.Is_pr_Org)
                        {
                            // Reads the organization stored by the last LoadData, not the combo's
                            // current value.
                            string pr_org = this.pr.Pr_Organization_Id;

                            // The result is wrapped in ('...') below, so it must already hold the
                            // quote-comma separators between IDs. For example, A01','A02 becomes
                            // in ('A01','A02').
                            string employee = Hr_Employee_Infor.GetList_Employee_ID(
                                this.GARRERIAMain, pr_org);

                            // Filters the Hr_Employee table on
                            // Hr_Employee_Individual.F_EMPLOYEE_NUM.
                            base.ProcessLookupColumn(
                                gr, textbox,
                                Hr_Employee.TABLE_NAME,
                                Hr_Employee_Individual.F_EMPLOYEE_NUM + " in ('" + employee + "')",
                                nrow, ncol,
                                null, null);

                            // Runs after ProcessLookupColumn, on the same grid row nrow.
                            this.pr.Employee_ID_Change(gr.ViewGrid.GetDataRow(nrow));

                        }
                    }
                }
            }
            catch (GARRERIAException fex)
            {
                // Both handlers pass the error to ExceptionManager and nothing is rethrown, so a
                // failed lookup stays inside this method.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The first call creates the data object. Every later call pushes the current combo and
        /// checkbox state into it and reloads.
        /// </summary>
        public override void LoadData()
        {
            if (pr == null)
            {
                this.DataObject = new Pr_New_ORG_Allowance(this.GARRERIAMain);
                pr = (Pr_New_ORG_Allowance)this.DataObject;
            }
            else
            {
                pr.Pr_Organization_Id = this.PrOrganizationIdCombo.ComboBox.EditValue.ToString();
                // Convert.ToBoolean returns false for a null EditValue, so an unset checkbox
                // counts as unchecked.
                pr.mIs_Pr_Org = Convert.ToBoolean(this.IsPrOrgCheckBox.CheckBox.EditValue);
                // Reloads using the organization and flag set just above.
                pr.LoadData();
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared GetTypeDic helper.
            return (GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename));
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the detail edit form type the same way.
            return (GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename));
        }
        #endregion

        #region Events
        private void PrOrganizationIdCombo_ComboChange(object sender, EventArgs e)
        {
            // Only a non-empty selection reloads; otherwise the localized error is shown and the
            // current grid data stays.
            if (this.PrOrganizationIdCombo.ComboBox.EditValue.ToString().Length > 0)
            {
                this.LoadData();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(
                    "ORGANIZATION", "BỘ PHẬN"));
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Same check as the combo change, so OK reloads with the current selection.
            if (this.PrOrganizationIdCombo.ComboBox.EditValue.ToString().Length > 0)
            {
                this.LoadData();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(
                    "ORGANIZATION", "BỘ PHẬN"));
            }
        }

        private void IsPrOrgCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked switches to employee mode: employee ID and full name are shown, and the
            // organization column is hidden with VisibleIndex -1. Unchecked does the reverse.
            if (this.IsPrOrgCheckBox.CheckBox.Checked)
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_EMPLOYEE_ID].Visible = true;
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_FULL_NAME].Visible = true;
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_PR_ORGANIZATION_ID].Visible = false;
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_PR_ORGANIZATION_ID].VisibleIndex = -1;
            }
            else
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_PR_ORGANIZATION_ID].Visible = true;
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_EMPLOYEE_ID].Visible = false;
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_FULL_NAME].Visible = false;

                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_EMPLOYEE_ID].VisibleIndex = -1;
                ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).Columns[Pr_New_ORG_Allowance.F_FULL_NAME].VisibleIndex = -1;

            }

            // Reloads because LoadData copies this checkbox state into pr.mIs_Pr_Org.
            this.LoadData();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is only disposed during an explicit dispose, and only if the designer
                // created it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, so the base form releases its own controls in both cases.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_NewOrg_Allowance));
            this.IsPrOrgCheckBox = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OkButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PrOrganizationIdCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(6, 154);
            this.groupGrid.Size = new System.Drawing.Size(907, 95);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(6, 6);
            this.groupBox.Size = new System.Drawing.Size(907, 97);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(919, 8);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.PrOrganizationIdCombo);
            this.groupTop.Controls.Add(this.OkButton);
            this.groupTop.Controls.Add(this.IsPrOrgCheckBox);
            this.groupTop.Size = new System.Drawing.Size(919, 58);
            // 
            // IsPrOrgCheckBox
            // 
            this.IsPrOrgCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.IsPrOrgCheckBox.HelpText = "";
            this.IsPrOrgCheckBox.LabelLenght = 150;
            this.IsPrOrgCheckBox.LabelText = "Chọn nhân viên";
            this.IsPrOrgCheckBox.Location = new System.Drawing.Point(3, 3);
            this.IsPrOrgCheckBox.Name = "IsPrOrgCheckBox";
            this.IsPrOrgCheckBox.Size = new System.Drawing.Size(473, 26);
            this.IsPrOrgCheckBox.TabIndex = 2;
            this.IsPrOrgCheckBox.Text = "Chọn nhân viên";
            this.IsPrOrgCheckBox.CheckedChanged += new System.EventHandler(this.IsPrOrgCheckBox_CheckedChanged);
            // 
            // OkButton
            // 
            this.OkButton.HelpText = "";
            this.OkButton.Image = ((System.Drawing.Image)(resources.GetObject("OkButton.Image")));
            this.OkButton.Location = new System.Drawing.Point(492, 3);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(56, 26);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // PrOrganizationIdCombo
            // 
            this.PrOrganizationIdCombo.BackColor = System.Drawing.Color.Transparent;
            this.PrOrganizationIdCombo.HelpText = "";
            this.PrOrganizationIdCombo.IsChanged = false;
            this.PrOrganizationIdCombo.LabelLength = 150;
            this.PrOrganizationIdCombo.LabelText = "TableHr_Combo_Values";
            this.PrOrganizationIdCombo.Location = new System.Drawing.Point(3, 29);
            this.PrOrganizationIdCombo.Name = "PrOrganizationIdCombo";
            this.PrOrganizationIdCombo.Size = new System.Drawing.Size(469, 22);
            this.PrOrganizationIdCombo.TabIndex = 7;
            this.PrOrganizationIdCombo.Text = "TableHr_Combo_Values";
            this.PrOrganizationIdCombo.ComboChange += new System.EventHandler(this.PrOrganizationIdCombo_ComboChange);
            // 
            // FrmPr_NewOrg_Allowance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(919, 284);
            this.Name = "FrmPr_NewOrg_Allowance";
            this.Text = "FrmPr_NewOrg_Allowance";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
