/*
 * A dialog for applying one salary-advance setting (limit, amount, comment, advance type, active
 * flag) to the employees of the organizations the user picks. The constructor sets the base flags
 * and builds the controls. SetControls runs last, so the form always opens with its default
 * values. The organization button fills cEmployeeIds from the Dm_Employee table, and UpdateRecord
 * copies that list and the control values into the business object before calling
 * UpdateDataByListEmployee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR
{
    // ReSharper disable once InconsistentNaming
    public class FrmDm_Employee_Salary_Advance_PR_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// This is a typed reference to the same object as DataObject, set in LoadData;
        /// UpdateRecord writes into it.
        /// </summary>
        private GARRERIA.HRMBusiness.PR.Dm_Employee_Salary_Advance dm_Employee_Salary_Advance;
        /// <summary>
        /// When true, the organization button does nothing, so cEmployeeIds keeps its previous
        /// contents.
        /// </summary>
        private bool isSelectEmployee;
        private System.ComponentModel.IContainer components = null;

        private GARRERIA.Base.Controls.GARRERIATextCom ftstxtOrganizations;
        private GARRERIA.Base.Controls.GARRERIANumericCom ftsnumOneTimeLimit;
        private GARRERIA.Base.Controls.GARRERIANumericCom ftsnumAmountMoney;
        private GARRERIA.Base.Controls.GARRERIANumericCom ftsnumEnumDataExt;
        private GARRERIA.Base.Controls.GARRERIAMemoCom ftsmemComment;
        private GARRERIA.Base.Controls.GARRERIANumericCom ftsnumEnumDataExt1;
        private GARRERIA.Base.Controls.GARRERIAButton ftsbtnOrganization;
        private GARRERIA.Base.Controls.GARRERIACheckCom ftschkActive;
        
        /// <summary>
        /// It starts empty and is replaced after each confirmed organization pick; it becomes null
        /// if the Dm_Employee table is absent.
        /// </summary>
        private List<DataRow> cEmployeeIds = new List<DataRow>();


        public FrmDm_Employee_Salary_Advance_PR_EditDetail()
        {
            InitializeComponent();
        }

        public FrmDm_Employee_Salary_Advance_PR_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, bool isSelectEmployee)
            : base(ftsmain, SaveandClose, condition)
        {
            base.FlagNew = isnew;
            base.FrmParent = frm;
            base.IdValue = id;
            this.isSelectEmployee = isSelectEmployee;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
        }

        public override void SetControls()
        {
            // Both numeric type controls start at 0 and Active starts at 1 (checked), for new and
            // existing records alike.
            ftsnumOneTimeLimit.NumericTextBox.EditValue = 0;
            ftsnumAmountMoney.NumericTextBox.EditValue = 0;
            ftsnumEnumDataExt.NumericTextBox.EditValue = 0;
            ftsnumEnumDataExt1.NumericTextBox.EditValue = 0;
            ftsmemComment.Memo.EditValue = string.Empty;
            ftschkActive.CheckBox.EditValue = 1;
        }

        public override void LoadData()
        {
            // Keeps a typed alias next, so UpdateRecord can set business properties without
            // casting each time.
            DataObject = new GARRERIA.HRMBusiness.PR.Dm_Employee_Salary_Advance(base.GARRERIAMain, (FlagNew) ? true : false);
            dm_Employee_Salary_Advance = (GARRERIA.HRMBusiness.PR.Dm_Employee_Salary_Advance)DataObject;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void UpdateAndClose()
        {
            // EndEdit runs first so pending control edits are committed before UpdateRecord reads
            // them. UpdateRecord catches its own errors, so the result depends only on the row
            // count: any row gives OK, none gives Cancel.
            this.EndEdit();
            this.UpdateRecord();
            if (DataObject.DataTable.Rows.Count > 0)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }

        public override Type GetFrmDicList(string tablename)
        {
            return global::GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return global::GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void ftsbtnOrganization_Click(object sender, EventArgs e)
        {
            if (!isSelectEmployee)
            {
                GARRERIA.Base.Business.FrmDm_Hr_Organization_List organization = new GARRERIA.Base.Business.FrmDm_Hr_Organization_List(base.GARRERIAMain, true, string.Empty, "");
                if (organization.ShowDialog() == DialogResult.OK)
                {
                    // The list is comma-separated ids. For example, "3,7" keeps rows whose
                    // OrganizationId converts to exactly "3" or "7". No trimming is done, so " 7"
                    // would not match.
                    this.ftstxtOrganizations.Textbox.EditValue = organization.Pr_Organizaiton_List;
                    // Lưu lại employeeids
                    cEmployeeIds = DataObject.DataSet.Tables["Dm_Employee"]?.AsEnumerable().Where(x => organization.Pr_Organizaiton_List.Split(',').Contains(Convert.ToString(x["OrganizationId"]))).ToList();
                }
            }
        }

        #region Function Main
        public override void UpdateRecord()
        {
            try
            {
                 // If no pick was made, this is the empty list from the field initializer.
                 dm_Employee_Salary_Advance.listEmployee = cEmployeeIds;
                 dm_Employee_Salary_Advance.OneTimeLimit = Convert.ToDecimal(ftsnumOneTimeLimit.NumericTextBox.EditValue);
                 dm_Employee_Salary_Advance.AmountMoney = Convert.ToDecimal(ftsnumAmountMoney.NumericTextBox.EditValue);
                dm_Employee_Salary_Advance.Comment = ftsmemComment.Memo.EditValue.ToString();
                 // Convert.ToInt32 rounds a fractional value to the nearest even integer, so 2.5
                 // becomes 2.
                 dm_Employee_Salary_Advance.EnumDataExt = Convert.ToInt32(ftsnumEnumDataExt.NumericTextBox.EditValue);
                 dm_Employee_Salary_Advance.Active = Convert.ToInt32(ftschkActive.CheckBox.EditValue);
                 // Called only after every property above is assigned, so it sees the full set of
                 // values.
                 dm_Employee_Salary_Advance.UpdateDataByListEmployee();
                 
            }
            catch (Exception ex)
            {
                // The exception is handed to the exception manager and not rethrown, so
                // UpdateAndClose still goes on to its row-count check.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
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

        /// <summary>
        /// Controls are stacked at x=10 inside palMain in tab order, and the button's Click is
        /// wired to ftsbtnOrganization_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ftstxtOrganizations = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftsnumOneTimeLimit = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftsnumAmountMoney = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftsnumEnumDataExt = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftsmemComment = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ftsnumEnumDataExt1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ftsbtnOrganization = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ftschkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(338, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.ftschkActive);
            this.palMain.Controls.Add(this.ftstxtOrganizations);
            this.palMain.Controls.Add(this.ftsbtnOrganization);
            this.palMain.Controls.Add(this.ftsnumAmountMoney);
            this.palMain.Controls.Add(this.ftsnumOneTimeLimit);
            this.palMain.Controls.Add(this.ftsnumEnumDataExt1);
            this.palMain.Controls.Add(this.ftsnumEnumDataExt);
            this.palMain.Controls.Add(this.ftsmemComment);
            this.palMain.Size = new System.Drawing.Size(338, 335);
            // 
            // ftstxtOrganizations
            // 
            
            this.ftstxtOrganizations.CharacterCasing = CharacterCasing.Normal;
            this.ftstxtOrganizations.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtOrganizations.HelpText = "";
            this.ftstxtOrganizations.LabelLength = 110;
            this.ftstxtOrganizations.LabelText = "Bộ phận";
            this.ftstxtOrganizations.Location = new System.Drawing.Point(10, 9);
            this.ftstxtOrganizations.Name = "ftstxtOrganizations";
            this.ftstxtOrganizations.Size = new System.Drawing.Size(310, 20);
            this.ftstxtOrganizations.TabIndex = 0;
            this.ftstxtOrganizations.Text = "Bộ phận";
            // 
            // ftsnumOneTimeLimit
            // 
            this.ftsnumOneTimeLimit.HelpText = "";
            this.ftsnumOneTimeLimit.IsChanged = true;
            this.ftsnumOneTimeLimit.LabelLength = 110;
            this.ftsnumOneTimeLimit.LabelText = "Giới hạn lần";
            this.ftsnumOneTimeLimit.Location = new System.Drawing.Point(10, 71);
            this.ftsnumOneTimeLimit.Max = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.ftsnumOneTimeLimit.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ftsnumOneTimeLimit.Name = "ftsnumOneTimeLimit";
            this.ftsnumOneTimeLimit.Size = new System.Drawing.Size(310, 20);
            this.ftsnumOneTimeLimit.TabIndex = 2;
            this.ftsnumOneTimeLimit.Text = "Giới hạn lần";
            // 
            // ftsnumAmountMoney
            // 
            this.ftsnumAmountMoney.HelpText = "";
            this.ftsnumAmountMoney.IsChanged = true;
            this.ftsnumAmountMoney.LabelLength = 110;
            this.ftsnumAmountMoney.LabelText = "Số tiền tối thiểu";
            this.ftsnumAmountMoney.Location = new System.Drawing.Point(10, 107);
            this.ftsnumAmountMoney.Max = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.ftsnumAmountMoney.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ftsnumAmountMoney.Name = "ftsnumAmountMoney";
            this.ftsnumAmountMoney.Size = new System.Drawing.Size(310, 20);
            this.ftsnumAmountMoney.TabIndex = 3;
            this.ftsnumAmountMoney.Text = "Số tiền tối thiểu";
            // 
            // ftsnumEnumDataExt
            // 
            this.ftsnumEnumDataExt.HelpText = "";
            this.ftsnumEnumDataExt.IsChanged = true;
            this.ftsnumEnumDataExt.LabelLength = 110;
            this.ftsnumEnumDataExt.LabelText = "Hình thức ứng";
            this.ftsnumEnumDataExt.Location = new System.Drawing.Point(10, 180);
            this.ftsnumEnumDataExt.Max = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.ftsnumEnumDataExt.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ftsnumEnumDataExt.Name = "ftsnumEnumDataExt";
            this.ftsnumEnumDataExt.Size = new System.Drawing.Size(310, 20);
            this.ftsnumEnumDataExt.TabIndex = 6;
            this.ftsnumEnumDataExt.Text = "Hình thức ứng";
            // 
            // ftsmemComment
            // 
            
            this.ftsmemComment.CharacterCasing = CharacterCasing.Normal;
            this.ftsmemComment.HelpText = "";
            this.ftsmemComment.LabelLength = 110;
            this.ftsmemComment.LabelText = "Ghi chú";
            this.ftsmemComment.Location = new System.Drawing.Point(10, 144);
            this.ftsmemComment.Name = "ftsmemComment";
            this.ftsmemComment.Size = new System.Drawing.Size(310, 30);
            this.ftsmemComment.TabIndex = 4;
            this.ftsmemComment.Text = "Ghi chú";
            // 
            // ftsnumEnumDataExt1
            // 
            this.ftsnumEnumDataExt1.HelpText = "";
            this.ftsnumEnumDataExt1.IsChanged = true;
            this.ftsnumEnumDataExt1.LabelLength = 110;
            this.ftsnumEnumDataExt1.LabelText = "Hình thức trừ";
            this.ftsnumEnumDataExt1.Location = new System.Drawing.Point(10, 216);
            this.ftsnumEnumDataExt1.Max = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.ftsnumEnumDataExt1.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ftsnumEnumDataExt1.Name = "ftsnumEnumDataExt1";
            this.ftsnumEnumDataExt1.Size = new System.Drawing.Size(310, 20);
            this.ftsnumEnumDataExt1.TabIndex = 7;
            this.ftsnumEnumDataExt1.Text = "Hình thức trừ";
            // 
            // ftsbtnOrganization
            // 
            this.ftsbtnOrganization.Appearance.Options.UseTextOptions = true;
            this.ftsbtnOrganization.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ftsbtnOrganization.HelpText = "";
            this.ftsbtnOrganization.Location = new System.Drawing.Point(246, 35);
            this.ftsbtnOrganization.Name = "ftsbtnOrganization";
            this.ftsbtnOrganization.Size = new System.Drawing.Size(74, 29);
            this.ftsbtnOrganization.TabIndex = 1;
            this.ftsbtnOrganization.Text = "Lựa chọn";
            this.ftsbtnOrganization.Click += new System.EventHandler(this.ftsbtnOrganization_Click);
            // 
            // ftschkActive
            // 
            this.ftschkActive.HelpText = "";
            this.ftschkActive.LabelLenght = 110;
            this.ftschkActive.LabelText = "Kích hoạt";
            this.ftschkActive.Location = new System.Drawing.Point(10, 252);
            this.ftschkActive.Name = "ftschkActive";
            this.ftschkActive.Size = new System.Drawing.Size(310, 20);
            this.ftschkActive.TabIndex = 8;
            this.ftschkActive.Text = "Kích hoạt";
            // 
            // FrmDm_Employee_Salary_Advance_PR_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 361);
            this.Name = "FrmDm_Employee_Salary_Advance_PR_EditDetail";
            this.Text = "Thêm/ sửa Hình thức ứng lương";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Function Main
    }
}
