/*
 * Shows actual budget rows for a date range in an editable list form, filtered by a salary type
 * chosen in a combo at the top. The parameterized constructor stores the dates and calls LoadData,
 * which on its first call creates the business object and makes it the form's DataObject. It then
 * configures the grid and layout and fills the combo from that object's data set. Later LoadData
 * calls come from the combo change or the search button; they push the selected salary type and
 * the dates into the same object and reload it. The organization list kept after each load decides
 * whether the grid's organization lookup opens in multi-organization mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Actual_Budget : FrmDataEditList
    {
        /// <summary>
        /// Same instance as DataObject once LoadData has run; while it is null, LoadData treats the
        /// call as the first one.
        /// </summary>
        private HRMBusiness.PR.Pr_Actual_Budget obj;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnSearch;
        private GARRERIAComboCom cboSalary_Type_Tree;
        private DateTime dDayStart = DateTime.Today;
        private DateTime dDayEnd = DateTime.Today;
        private string strPr_RewardType_BenefitID = string.Empty;
        /// <summary>
        /// Comma-separated organization codes copied from obj after every load; GridTextBoxLookup
        /// splits it on commas.
        /// </summary>
        private string strOrganization_List = string.Empty;
        /// <summary>
        /// Only builds the controls: obj stays null and no data is loaded.
        /// </summary>
        public FrmPr_Actual_Budget()
        {
            InitializeComponent();
        }
        public FrmPr_Actual_Budget(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain)
        {
            dDayStart = DateTime.Today;
            dDayEnd = DateTime.Today;
            strPr_RewardType_BenefitID = String.Empty;
            strOrganization_List = String.Empty;
            // The passed dates overwrite the Today defaults set just above.
            dDayStart = day_start;
            dDayEnd = day_end;
            InitializeComponent();
            // LoadData must run before CreateListSalaryType, because the combo reads
            // TS_SALARY_TYPE from obj.DataSet.
            LoadData();

            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            // Add salary type list
            this.CreateListSalaryType();
        }
        // Override Method
        public override void BindGrid()
        {
            // Both limits come from system variables via Convert.ToInt32. They are passed to
            // SetNumberColumn for MAXSALARY and MAXMONEY, while SECTIONCOUNT and TOTALPERSON get
            // 0.
            int MaxSalary = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.c_variable_Max_Salary));
            int MaxMoney = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(SystemVariables.c_variable_Maxmoney));
            // GARRERIAGrid
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("SECTIONCOUNT"),0);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ORGANIZATIONID"));
            // The ORGANSTRUCTUREID check list draws from TS_ORGANIZATION, showing ORGDEFINEID and
            // keyed by ORGANIZATIONID.
            grid.SetComboCheckList(this.DataObject.GetFieldInfo("ORGANSTRUCTUREID"), this.DataObject.DataSet.Tables["TS_ORGANIZATION"], "ORGDEFINEID", "ORGANIZATIONID", ComboComType.NameOnly, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGDEFINEID"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATIONCODE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGSTRUCTUREID"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAYSTART"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAYEND"), "", "");
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SALARY_TYPE_ID"), this.DataObject.DataSet.Tables["TS_SALARY_TYPE"], "SALARY_TYPE_ID", "SALARY_TYPE_ID", ComboComType.NameOnly, true);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("MAXSALARY"), MaxSalary);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("MAXMONEY"), MaxMoney);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TOTALPERSON"), 0);
            grid.BindData();
        }
        private void CreateListSalaryType()
        {
            // Needs obj to exist, so it works only after the first LoadData.
            cboSalary_Type_Tree.Set(this.GARRERIAMain, "TS_SALARY_TYPE", obj.DataSet, "SALARY_TYPE_ID", "SALARY_TYPE_ID", ComboComType.NameOnly, true);
        }
        // Override Method
        public override void LoadData()
        {
            // On the first call, the object is built with the constructor dates and the method
            // returns without reading the combo, which is not filled yet.
            if (obj == null)
            {
                this.DataObject = new HRMBusiness.PR.Pr_Actual_Budget(this.GARRERIAMain, this.dDayStart, this.dDayEnd);
                this.obj = (HRMBusiness.PR.Pr_Actual_Budget)this.DataObject;
                this.strOrganization_List = this.obj.List_Organization;
                return;
            }
            // EditValue.ToString() throws if EditValue is null; both event handlers check for null
            // before calling.
            obj.Salary_Type_ID = cboSalary_Type_Tree.ComboBox.EditValue.ToString();
            obj.DayStart = this.dDayStart;
            obj.DayEnd = this.dDayEnd;
            this.obj.LoadData();
            this.strOrganization_List = this.obj.List_Organization;
        }
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Select Organization
                if (ncol.FieldName.ToUpper() == "ORGANIZATIONID")
                {
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        // The focused row's code must appear in the list. For example, with the
                        // list "A01,B02", the code "B02" matches at i=1 and the tree lookup opens,
                        // while "C03" ends the loop with i=2.
                        string strorgCode = grid.ViewGrid.GetFocusedRowCellValue("ORGANIZATIONCODE").ToString();
                        string[] arrListorgZone = strOrganization_List.Split(new char[] {','});
                        int i = 0;
                        while (i < arrListorgZone.Length)
                        {
                            if (arrListorgZone[i] == strorgCode)
                            {
                                this.ProcessLookupColumnTree(sendgrid, textbox, "TS_ORGANIZATION", "", nrow, ncol, new string[] { "ORGDEFINEID", "ORGANIZATIONCODE" }, new string[] { "ORGDEFINEID", "ORGANIZATIONCODE" });
                                break;
                            }
                            i += 1;
                        }
                        // i equals the array length only when the loop ran to the end without a
                        // break, so no code matched.
                        if (i == arrListorgZone.Length)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.MsgManager.Localize("SHARE_MSG_USER_NOT_BELONG_TO_ORG_CODE"), " ", strorgCode));
                        }
                    }
                    else
                    {
                        // With a single organization, the lookup opens without checking the list.
                        this.ProcessLookupColumnTree(sendgrid, textbox, "TS_ORGANIZATION", "", nrow, ncol, new string[] { "ORGDEFINEID", "ORGANIZATIONCODE" }, new string[] { "ORGDEFINEID", "ORGANIZATIONCODE" });
                    }
                }
            }
            catch (Exception ex)
            {
               // Exceptions, such as a null ORGANIZATIONCODE cell reaching ToString, go to the
               // exception manager instead of propagating.
               this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void BindTreeList()
        {
            // The tree is built from the same TS_ORGANIZATION table that backs the grid's
            // organization columns.
            treeList.CreateTreeList(this.DataObject.DataSet.Tables["TS_ORGANIZATION"], "ORGANIZATIONID", "ORGANIZATIONCODE");
            treeList.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATIONID"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATIONCODE"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ORGDEFINEID"), true);
            treeList.BindData();
        }
        /// <summary>
        /// Table-name-to-form-type mapping is delegated to GetTypeDic; GetFrmDicEditDetail below
        /// does the same for detail forms.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        private void cboSalary_Type_TreeChange(object sender, EventArgs e)
        {
            // A salary type change reloads at once. The search button runs the same reload for the
            // current selection, for example after the data has changed.
            if (this.cboSalary_Type_Tree.ComboBox.EditValue != null)
            {
                this.LoadData();
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.cboSalary_Type_Tree.ComboBox.EditValue != null)
            {
                this.LoadData();
            }
        }
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true; base disposal runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Actual_Budget));
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboSalary_Type_Tree = new GARRERIA.Base.Controls.GARRERIAComboCom();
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
            this.groupGrid.Location = new System.Drawing.Point(0, 65);
            this.groupGrid.Size = new System.Drawing.Size(791, 360);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(374, 350);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(375, 360);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Controls.Add(this.cboSalary_Type_Tree);
            this.groupTop.Size = new System.Drawing.Size(791, 60);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            btnSearch.Location = new Point(615, 25);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 20);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboSalary_Type_Tree
            // 
            this.cboSalary_Type_Tree.BackColor = System.Drawing.Color.Transparent;
            this.cboSalary_Type_Tree.HelpText = "";
            this.cboSalary_Type_Tree.IsChanged = false;
            this.cboSalary_Type_Tree.LabelLength = 100;
            this.cboSalary_Type_Tree.LabelText = "";
            this.cboSalary_Type_Tree.Location = new System.Drawing.Point(5, 25);
            this.cboSalary_Type_Tree.Name = "cboSalary_Type_Tree";
            this.cboSalary_Type_Tree.Size = new System.Drawing.Size(300, 20);
            this.cboSalary_Type_Tree.TabIndex = 1;
            this.cboSalary_Type_Tree.Text = "";
            this.cboSalary_Type_Tree.ComboChange += new System.EventHandler(this.cboSalary_Type_TreeChange);
            // 
            // FrmPr_Actual_Budget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 750);
            this.Name = "FrmPr_Actual_Budget";
            this.Text = "FrmPr_Actual_Budget";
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
