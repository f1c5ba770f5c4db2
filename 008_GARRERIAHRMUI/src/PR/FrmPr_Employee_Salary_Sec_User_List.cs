/*
 * A list form for the PR_EMPLOYEE_SALARY_SEC_USER table that shows its rows in a grid and opens
 * detail and edit-list forms. Each working constructor builds the layout, calls BindGrid,
 * ConfigGrid and LoadLayout, then LoadData. The isSalaryNew flag is passed to the data object, the
 * detail form and the edit-list form, so all of them get the same value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using System.Data;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Sec_User_List : FrmDataList
    {
        #region STANDARD CODE FOR ALL FORMS 
        private System.ComponentModel.IContainer components;
        private bool isSalaryNew;
        private string type_data = string.Empty;

        public FrmPr_Employee_Salary_Sec_User_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor sets isSalaryNew; the string overload leaves it false.
        /// </summary>
        public FrmPr_Employee_Salary_Sec_User_List(GARRERIAMain ftsmain, bool isSalaryNew = false) :
            base(ftsmain, "PR_EMPLOYEE_SALARY_SEC_USER")
        {
            this.isSalaryNew = isSalaryNew;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        public FrmPr_Employee_Salary_Sec_User_List(GARRERIAMain ftsmain, string type_data) :
            base(ftsmain, "PR_EMPLOYEE_SALARY_SEC_USER")
        {
            InitializeComponent();
            this.type_data = type_data;
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LoadData();
        }
        /// <summary>
        /// In Report mode a new data object is built every time from the form's DataSet and
        /// TableName and is not loaded here. Otherwise the object is created once, with a flag that
        /// is true in Edit mode, and later calls reuse it.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == (int)enumMode.Report)
                DataObject = new Pr_Employee_Salary_Sec_User(GARRERIAMain, DataSet, TableName);
            else
            {
                if (DataObject == null)
                    DataObject = new Pr_Employee_Salary_Sec_User(GARRERIAMain, Mode == (int)enumMode.Edit);
                ((Pr_Employee_Salary_Sec_User)DataObject).IsSalaryNew = isSalaryNew;
                DataObject.LoadData();
            }
        }

        public override void BindGrid()
        {
            // The grid is created from the data object's DataSet, so the two lookup tables below
            // must be in that same DataSet.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Both boolean arguments are true only in Report mode and false in every other mode.
            grid.SetTextColumn(DataObject.GetFieldInfo(PR_EMPLOYEE_SALARY_SEC_USER.CODE), Mode == (int)enumMode.Report, Mode == (int)enumMode.Report);
            grid.SetTextColumn(DataObject.GetFieldInfo(PR_EMPLOYEE_SALARY_SEC_USER.NOTE), Mode == (int)enumMode.Report, Mode == (int)enumMode.Report);
            grid.SetTextColumn(DataObject.GetFieldInfo(PR_EMPLOYEE_SALARY_SEC_USER.EMPLOYEE), Mode == (int)enumMode.Report, Mode == (int)enumMode.Report);
            // This combo looks up PAR_SALARY_ID in VIEW_PAR_SALARY and shows NAME only.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(PR_EMPLOYEE_SALARY_SEC_USER.PAR_SALARY_ID), DataObject.DataSet.Tables["VIEW_PAR_SALARY"], "PAR_SALARY_ID", "NAME", ComboComType.NameOnly, Mode == (int)enumMode.Report);
            // This is a check-list combo, so one row can hold several PR_EMPLOYEE_ID values chosen
            // from VIEW_PR_EMPLOYEE.
            grid.SetComboCheckList(DataObject.GetFieldInfo(PR_EMPLOYEE_SALARY_SEC_USER.PR_EMPLOYEE_ID), DataObject.DataSet.Tables["VIEW_PR_EMPLOYEE"], "PR_EMPLOYEE_ID", "NAME", ComboComType.NameOnly, Mode == (int)enumMode.Report);
            grid.SetCheckColumn(DataObject.GetFieldInfo(PR_EMPLOYEE_SALARY_SEC_USER.IS_ACTIVE));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_VISIBLE"));
            grid.SetTextColumn(DataObject.GetFieldInfo(PR_EMPLOYEE_SALARY_SEC_USER.SEC_USER), Mode == (int)enumMode.Report, Mode == (int)enumMode.Report);
            // Runs after every column has been set up.
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Condition and isSalaryNew are passed on, so the detail form works under the same
            // filter and flag as this list.
            frmDataEditDetail = new FrmPr_Employee_Salary_Sec_User_EditDetail(GARRERIAMain, this, isnew, Mode == (int)enumMode.Edit, id, Condition, isSalaryNew);       
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override void ShowFormEditList()
        {
            // If no edit-list type is registered for TableName, nothing is shown.
            Type type = GetFrmDicEditList(TableName);
            if (type != null)
            {
                Type[] types = new Type[2];
                types[0] = typeof(GARRERIAMain);
                types[1] = typeof(bool);

                // The edit-list type needs a public (GARRERIAMain, bool) constructor. The bool
                // receives isSalaryNew.
                var ctor = type.GetConstructor(types);

                // The argument order must match the types array above.
                object[] param = new object[2];
                param[0] = GARRERIAMain;
                param[1] = isSalaryNew;

                ((Form)ctor.Invoke(param)).Show();
            }
        }

        #endregion
        #region Form Manual
        /// <summary>
        /// The base layout runs first. Then five columns are pinned to positions 0 to 4, with
        /// PAR_SALARY_ID first and IS_ACTIVE last.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns[PR_EMPLOYEE_SALARY_SEC_USER.PAR_SALARY_ID].VisibleIndex = 0;
            grid.ViewGrid.Columns[PR_EMPLOYEE_SALARY_SEC_USER.NOTE].VisibleIndex = 1;
            grid.ViewGrid.Columns[PR_EMPLOYEE_SALARY_SEC_USER.EMPLOYEE].VisibleIndex = 2;
            grid.ViewGrid.Columns[PR_EMPLOYEE_SALARY_SEC_USER.PR_EMPLOYEE_ID].VisibleIndex = 3;
            grid.ViewGrid.Columns[PR_EMPLOYEE_SALARY_SEC_USER.IS_ACTIVE].VisibleIndex = 4;
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        protected override void Dispose(bool disposing)
        {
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Changes the sizes and positions of the inherited panels. Each BeginInit and
        /// SuspendLayout is paired with an EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(794, 38);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(413, 400);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(10, 400);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Location = new System.Drawing.Point(0, 423);
            this.palBottom.Size = new System.Drawing.Size(795, 208);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(835, 0);
            this.palRight.Size = new System.Drawing.Size(415, 631);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(832, 0);
            this.splitRight.Size = new System.Drawing.Size(3, 631);
            // 
            // FrmPr_Employee_Salary_Sec_User_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 631);
            this.Name = "FrmPr_Employee_Salary_Sec_User_List";
            this.Text = "Phân Quyền Trả Lương Nhân Viên";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
