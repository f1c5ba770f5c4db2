/*
 * An edit form for one Pr_Employee_Salary_Sec_User record, bound through a payroll combo, a
 * code/name lookup, a salary-item check list and Active/Lock check boxes. The constructor records
 * the mode flags, builds and binds the controls, and then either starts a new record or loads the
 * record by id. While editing, ItemSalary_ID is held in the ";A;B;" form the check list binds to,
 * and UpdateRecord turns it back into "A+B" before the base save. Changing the payroll writes
 * typeSalary and reloads the list of salary columns.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Sec_User_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Passed on to LoadListColumnSalary when the payroll changes, so the column list uses the
        /// same salary mode as the record load.
        /// </summary>
        private bool mIsSalaryNew = false;
        private Pr_Employee_Salary_Sec_User mPr_Employee_Salary_Sec_User;
        private System.ComponentModel.IContainer components;
        private GARRERIACheckCom chkActive;
        private GARRERIACheckCom chkLock;
        private GARRERIACheckListCom chkMultiEmp;
        private GARRERIANameIDCom txtCode;
        private GARRERIAComboCom cboPayroll;
        /// <summary>
        /// Reset to empty in the constructor, set to the organization filter in LoadData when
        /// multi-organization is on, and passed to txtCode as its lookup condition in SetControls.
        /// </summary>
        public string mCondition = "";
        public FrmPr_Employee_Salary_Sec_User_EditDetail()
        {
            InitializeComponent();
        }
        public FrmPr_Employee_Salary_Sec_User_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew,
                    bool SaveandClose, Object id,
                    string condition, bool isSalaryNew)
            : base(ftsmain, SaveandClose, condition)
        {
            mCondition = "";
            FlagNew = isnew;
            mIsSalaryNew = isSalaryNew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
                NewRecord();
            else
            {
                // Assumes LoadData has already created the data object, since that is the only
                // place this field is assigned.
                mPr_Employee_Salary_Sec_User.IsSalaryNew = isSalaryNew;
                DataObject.LoadDataByID(IdValue);
                // The conversion below runs only when exactly one row came back; with zero or
                // several rows ItemSalary_ID keeps its stored form.
                if (DataObject.DataTable.Rows.Count == 1)
                {
                    string typesalary = DataObject.DataTable.Rows[0]["typeSalary"].ToString().Trim();
                    // The salary column list comes from the stored typeSalary, so the check list
                    // offers the right items before the row is shown.
                    mPr_Employee_Salary_Sec_User.LoadListColumnSalary(typesalary, isSalaryNew, true);
                    // Turns the stored "+" list into the delimited form for the check list, e.g.
                    // "A+B" becomes ";A;B;". An empty value becomes ";;".
                    DataObject.DataTable.Rows[0]["ItemSalary_ID"] = ";" + DataObject.DataTable.Rows[0]["ItemSalary_ID"].ToString().Replace("+", ";") + ";";
                    DataObject.DataTable.Rows[0].EndEdit();
                    // Marks the rewritten row as unchanged, so the format conversion alone does
                    // not count as a user edit.
                    DataObject.DataTable.AcceptChanges();
                }
            }
        }

        public override void BinControls()
        {
            // Each binding targets the "Table.Column" path on the shared DataSet, the same
            // BindingContext key that the lookup handlers commit through.
            Binding bind_cboPayroll = cboPayroll.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Payroll_ID");
            Binding bind_txtCode = txtCode.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Code");
            Binding bind_chkMultiEmp = chkMultiEmp.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ItemSalary_ID");
            Binding bind_chkActive = chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Active");
            Binding bind_chkLock = chkLock.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Lock");
        }

        public override void LoadData()
        {
            if (mPr_Employee_Salary_Sec_User == null)
            {
                DataObject = new Pr_Employee_Salary_Sec_User(GARRERIAMain, false);
                mPr_Employee_Salary_Sec_User = (Pr_Employee_Salary_Sec_User)DataObject;
                if (GARRERIAMain.IsMultiOrganization)
                    mCondition = mPr_Employee_Salary_Sec_User.mOrganizationFilter;
                else
                    mCondition = "";
            }
        }

        public override void SetControls()
        {
            txtCode.Set(GARRERIAMain, DataObject.DataSet, "Pr_Employee_Salary_Sec_User", ListType.GRID,
                mCondition, false);
            txtCode.SetCase(true);
            txtCode.SetTextLength(DataObject.GetFieldInfo("Code"));
            FocusControl = txtCode;
            chkMultiEmp.Set(GARRERIAMain, DataObject.DataSet, "ItemSalary_ID");

            cboPayroll.Set(GARRERIAMain, "PayrollFilter", DataObject.DataSet, "Payroll_ID",
                "Pay_Roll_ID", "Name", ComboComType.NameOnly, false);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is hidden in both modes; delete is hidden only when an existing record
            // is being edited.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
                toolbar.DeleteVisible = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// After ProcessMa resolves the typed code, a changed value is committed to the bound row
        /// at once rather than waiting for the next save.
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to txtCode's Lookup event; it commits the chosen value in the same way as the
        /// Leave handler.
        /// </summary>
        private void txtName_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void UpdateRecord()
        {
            if (DataObject.DataTable.Rows.Count > 0)
            {
                // Reverses the constructor's conversion on the first row only: ";A;B;" becomes
                // "+A+B+", and the two Substring calls then drop the first and last characters,
                // leaving "A+B". ";;" ends up as "". A single ";" is left as "+".
                string columndata = DataObject.DataTable.Rows[0]["ItemSalary_ID"].ToString().Replace(";", "+");
                if (columndata.Length > 1)
                {
                    columndata = columndata.Substring(1, columndata.Length - 1);
                    columndata = columndata.Substring(0, columndata.Length - 1);
                    DataObject.DataTable.Rows[0]["ItemSalary_ID"] = columndata;
                }
            }
            // The record title is taken from the name text that the lookup shows, not from a bound
            // column.
            mPr_Employee_Salary_Sec_User.SetValue("Title", txtCode.txtName.Text);

            // The base save runs only after the conversion, so the "+" form is what gets stored.
            base.UpdateRecord();
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // Refreshes the lookup's display only for an existing record.
            if (!FlagNew)
                txtCode.UpdateInfo();
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Wired to cboPayroll.ComboChange. It stores the raw EditValue in typeSalary but reloads
        /// the salary columns with the trimmed value. A null EditValue throws in ToString, and that
        /// is reported through the exception manager.
        /// </summary>
        private void cboCurrency_ComboChange(object sender, EventArgs e)
        {
            try
            {
                // Skips the update when row 0 is not a valid row, for example before any record is
                // loaded.
                if (DataObject.IsValidRow(0))
                {
                    string typesalary = cboPayroll.ComboBox.EditValue.ToString().Trim();
                    mPr_Employee_Salary_Sec_User.SetValue("typeSalary", cboPayroll.ComboBox.EditValue.ToString());
                    mPr_Employee_Salary_Sec_User.LoadListColumnSalary(typesalary, mIsSalaryNew, true);
                }
            }

            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #region Form Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkLock = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtCode = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.chkMultiEmp = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboPayroll = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(832, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.cboPayroll);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.chkMultiEmp);
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.chkLock);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(832, 687);
            // 
            // chkLock
            // 
            this.chkLock.BackColor = System.Drawing.Color.Transparent;
            this.chkLock.HelpText = "";
            this.chkLock.LabelLenght = 150;
            this.chkLock.LabelText = "";
            this.chkLock.Location = new System.Drawing.Point(22, 42);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(354, 23);
            this.chkLock.TabIndex = 9;
            this.chkLock.Text = "";
            // 
            // txtCode
            // 
            this.txtCode.DisplayName = "";
            this.txtCode.HelpText = "";
            this.txtCode.IsChanged = false;
            this.txtCode.LabelText = "Cách tính";
            this.txtCode.Location = new System.Drawing.Point(25, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(493, 30);
            this.txtCode.TabIndex = 0;
            this.txtCode.Text = "Cách tính";
            this.txtCode.TextIDLength = 50;
            this.txtCode.TextNameLength = 300;
            this.txtCode.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtName_Lookup);
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            // 
            // chkMultiEmp
            // 
            this.chkMultiEmp.LabelText = "Khóa";
            this.chkMultiEmp.Location = new System.Drawing.Point(34, 71);
            this.chkMultiEmp.Name = "chkMultiEmp";
            this.chkMultiEmp.Size = new System.Drawing.Size(350, 23);
            this.chkMultiEmp.TabIndex = 10;
            this.chkMultiEmp.Text = "Khóa";
            // 
            // chkActive
            // 
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 150;
            this.chkActive.LabelText = "Kích hoạt";
            this.chkActive.Location = new System.Drawing.Point(277, 42);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(309, 23);
            this.chkActive.TabIndex = 8;
            this.chkActive.Text = "Kích hoạt";
            // 
            // cboPayroll
            // 
            this.cboPayroll.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPayroll.HelpText = "";
            this.cboPayroll.IsChanged = false;
            this.cboPayroll.LabelText = "Bảng thang lương";
            this.cboPayroll.Location = new System.Drawing.Point(25, 165);
            this.cboPayroll.Name = "cboPayroll";
            this.cboPayroll.Size = new System.Drawing.Size(494, 30);
            this.cboPayroll.TabIndex = 9;
            this.cboPayroll.Text = "Bảng thang lương";
            this.cboPayroll.ComboChange += new System.EventHandler(this.cboCurrency_ComboChange);
            // 
            // FrmPr_Employee_Salary_Sec_User_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 717);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmPr_Employee_Salary_Sec_User_EditDetail";
            this.Text = "Sửa Bảng Mã Hệ Số";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
