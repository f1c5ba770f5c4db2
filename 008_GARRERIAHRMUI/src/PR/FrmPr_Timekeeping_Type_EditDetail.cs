/*
 * Edits one timekeeping-type record. Each input control is two-way bound to a column of the data
 * object's table inside its DataSet, so the form reads and writes that row instead of keeping
 * values of its own. The constructor sets the order: record the new/existing flag, parent list and
 * id, build the controls, apply the layout, bind, configure the lookups, then either start a new
 * row or load the row by id. Picker buttons open selection dialogs, write the result into a memo
 * and commit it to the bound row. Two more buttons fill the WHERE memo from the code and have the
 * business class validate it.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.PIT;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Common;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraBars;
using Resources;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Detail editor built on FrmDataEditDetail; the base class supplies DataObject, the toolbar,
    /// palMain and the FlagNew/IdValue state that this class fills in and reads.
    /// </summary>
    public class FrmPr_Timekeeping_Type_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private GARRERIATextCom txtCode;
        private GARRERIATextCom txtName;
        private GARRERIACheckCom chkIsShowInNotHe;
        private GARRERIATextCom txtMaDm;
        /// <summary>
        /// Holds a "|"-separated list of DIORTREE values picked in the employee dialog; the dialog
        /// receives it with commas instead.
        /// </summary>
        private GARRERIAMemoCom memoIdEmployee;
        private GARRERIACheckListCom clsDia;
        private GARRERIAMemoCom memoDetailBenefit;
        private GARRERIAButton btnIdEmployee;
        private GARRERIAButton btnDetailBenefit;
        private GARRERIAButton btnIdOrganizationNot;
        /// <summary>
        /// Same "|"-separated DIORTREE format as memoIdEmployee, filled through
        /// btnIdOrganizationNot.
        /// </summary>
        private GARRERIAMemoCom memoIdOrganizationNot;
        private GARRERIANameIDCom nameIdDia;
        private GARRERIAComboCom cboIsPitEntityType;
        private GARRERIAComboCom cboPitEntityType;
        private GARRERIAButton btnIdOrganization;
        private GARRERIAMemoCom memoIdOrganization;
        /// <summary>
        /// Bound WHERE text that btnGetFilter overwrites and btnCheckWhere validates.
        /// </summary>
        private GARRERIAMemoCom memoWhereSql;
        private GARRERIAButton btnGetFilter;
        private GARRERIAComboCom cboIdCheckTime;
        private GARRERIACheckCom chkIsActive;
        private GARRERIANumericCom numPitItem;
        private GARRERIAComboCom cboIdPeriodPit;
        private GARRERIAButton btnCheckWhere;
        /// <summary>
        /// Unbound, read-only guide text set in SetControls.
        /// </summary>
        private GARRERIAMemoCom memoGuide;
        private GARRERIACheckCom chkIsAction;
        private GARRERIACheckCom chkIsVisible;
        private GARRERIAComboCom cboIsPitEntityTypeBh;
        private GARRERIATextCom txtPitIdOrganization;
        private GARRERIACheckCom chkIsShowInPitTax;
        private GARRERIATextCom txtPitTimekeepingTypeCode;
        private GARRERIAUpDownCom udPipOrder;

        /// <summary>
        /// Parameterless constructor only builds the controls; it does no binding and loads no
        /// data.
        /// </summary>
        public FrmPr_Timekeeping_Type_EditDetail()
        {
            InitializeComponent();
        }

        #region Contructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">GarreRia Main</param>
        /// <param name="frm">From create call this form</param>
        /// <param name="isnew">Flag New</param>
        /// <param name="SaveandClose"></param>
        /// <param name="id">id</param>
        /// <param name="condition"></param>
        public FrmPr_Timekeeping_Type_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These must be set before LoadLayout runs, because LoadLayout and UpdateInfo read
            // FlagNew to decide toolbar visibility and whether the code can be edited.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            // Layout is applied before binding so the toolbar and panel exist when the fields are
            // wired.
            LoadLayout();
            LayoutItems();
            // Binding comes before SetControls and before the row is created or loaded, so the new
            // or fetched values flow into the controls through these bindings.
            BinControls();
            SetControls();
            // A new record gets a fresh row from NewRecord; otherwise LoadDataByID fills the bound
            // table with the row whose id was passed in.
            if (this.FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(this.IdValue);
        }
        #endregion

        #region Public method
        /// <summary>
        /// BinControls is method bind control with data 
        /// </summary>
        public override void BinControls()
        {
            // Every binding uses the data member "TableName.Column" on the DataSet and targets the
            // editor's EditValue, so DataObject must already exist with its table when this runs.
            // Calling it twice would add duplicate bindings to the same property.
            txtCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.Code);
            txtName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.Name);
            nameIdDia.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IdDia);
            cboIsPitEntityType.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IsPitEntityType);
            cboIsPitEntityTypeBh.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IsPitEntityTypeBh);
            cboPitEntityType.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.PitEntityType);
            memoDetailBenefit.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.DetailBenefit);
            memoIdOrganization.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IdOrganization);
            memoIdEmployee.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IdEmployee);
            memoIdOrganizationNot.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IdOrganizationNot);
            cboIdCheckTime.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IdCheckTime);
            cboIdPeriodPit.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IdPeriodPit);
            memoWhereSql.Memo.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.WhereSql);
            txtMaDm.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.MaDm);
            txtPitIdOrganization.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.PitIdOrganization);
            udPipOrder.UpDown.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.PipOrder);
            // The check list is bound to the column named by SqlIdDiaByMaDiaAndLoaiApDung, the
            // same constant SetControls passes to clsDia.Set.
            clsDia.PopupEdit.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.SqlIdDiaByMaDiaAndLoaiApDung);
            chkIsShowInNotHe.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IsShowInNotHe);
            chkIsActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.Isactive);
            chkIsShowInPitTax.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IsShowInPitTax);
            chkIsAction.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IsAction);
            numPitItem.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.PitItem);
            chkIsVisible.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.IsVisible);
            txtPitTimekeepingTypeCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, DataObject.TableName + "." + Pr_Timekeeping_Type.PitTimekeepingTypeCode);
        }

        /// <summary>
        /// Load data function
        /// </summary>
        public override void LoadData()
        {
            // The Boolean passed to the business object is true only while FormState is NEW, so
            // the object is built for insert or for edit accordingly.
            DataObject = new Pr_Timekeeping_Type(this.GARRERIAMain, (FormState == FormStateType.NEW));
        }

        /// <summary>
        /// Set initial controls
        /// </summary>
        public override void SetControls()
        {
            // Code input gets the casing rule from SetCase(true), and its maximum length comes
            // from the "code" field info so the box cannot accept more than the column holds.
            txtCode.SetCase(true);
            txtCode.SetTextLength(DataObject.GetFieldInfo("code"));
            txtName.SetTextLength(DataObject.GetFieldInfo("name"));
            clsDia.Set(GARRERIAMain, DataObject.DataSet, Pr_Timekeeping_Type.SqlIdDiaByMaDiaAndLoaiApDung, "CODE", "TEN_DIA");
            // Both PIT entity combos read TableConstant.PrPitEntityType with the same first column
            // name and differ only in the second column, "idDia" versus "pay_code".
            cboIsPitEntityType.Set(this.GARRERIAMain, TableConstant.PrPitEntityType, DataObject.DataSet, "check_notify_log_upd_item", "idDia", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.Update, false, true);
            cboIsPitEntityTypeBh.Set(this.GARRERIAMain, TableConstant.PrPitEntityType, DataObject.DataSet, "check_notify_log_upd_item", "pay_code", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.Update, false, true);
            cboPitEntityType.Set(this.GARRERIAMain, "pit_entity_type_detail", DataObject.DataSet, "code", "name", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.Update, false, true);
            // Lookup for IdDia is bound to the same DataSet and shows a grid list; its Lookup
            // event is handled in nameIdDia_Lookup.
            nameIdDia.Set(this.GARRERIAMain, DataObject.DataSet, Pr_Timekeeping_Type.IdDia, ListType.GRID, TableConstant.PrPipTimekeepingTypeResult, true);
            // Check-time choices come from Pr_Check_TimeWork_Type and appear as a tree with check
            // boxes; the PIT period below uses a plain database combo.
            cboIdCheckTime.Set(Pr_Check_TimeWork_Type.GetType(this.GARRERIAMain), "", GARRERIAComboCom.GARRERIAComboComMode.Update, GARRERIAComboCom.GARRERIAComboComType.TreeViewCheckBox, false);
            cboIdPeriodPit.Set(PR_PIT_PERIOD.GetTypePitPeriod(this.GARRERIAMain), "", GARRERIAComboCom.GARRERIAComboComMode.Update, GARRERIAComboCom.GARRERIAComboComType.ComboBoxDB, false);
            

            // txtCode is the control that takes focus first.
            FocusControl = txtCode;
            // Guide memo is made read-only and filled with fixed text that explains the code
            // syntax by example, so users cannot change the instructions.
            this.memoGuide.Memo.Properties.ReadOnly = true;
            this.memoGuide.Memo.EditValue = "Khai báo mã đặc biệt support tính toán trả công điều chỉnh đối với tổ có them ngày công hoặc them giờ công" + Environment.NewLine +
                                                                    "Mặc định sẽ tính lương với ngày công 26, giờ công chuẩn là 8" + Environment.NewLine +
                                                                    "Khai báo Mã công khai báo trên bảng công" + Environment.NewLine +
                                                                    "Ví dụ : Khai báo mã công : ĐCHS (Điều chỉnh theo số)" + Environment.NewLine +
                                                                    "Cú pháp  : Mã công chuẩn_Mã công điều chỉnh theo số_Hệ số tỷ lệ (nếu là ngày thì 1, nếu là giờ công thì 0.125) -> ĐC_ĐCHS_1";
        }

        /// <summary>
        /// Function <c>LoadLayout</c>
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout runs first; the lines after it only override toolbar item visibility.
            base.LoadLayout(ftsmain);
            // Delete stays available in both modes, while Save-and-New appears only when the form
            // opened for a new record.
            this.toolbar.DeleteVisible = BarItemVisibility.Always;
            if (FlagNew)
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// UpdateInfo
        /// </summary>
        public override void UpdateInfo()
        {
            // Base refresh runs first; the code box is then locked for existing records so the key
            // of a saved row cannot be edited, and unlocked for new ones.
            base.UpdateInfo();
            if (this.FlagNew == false)
            {
                this.txtCode.Enabled = false;
            }
            else
            {
                this.txtCode.Enabled = true;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Runs the lookup, then commits the edit to the current row only when the chosen value
        /// changed. Errors go to the central ExceptionManager instead of a message box.
        /// </summary>
        private void nameIdDia_Lookup(object sender, EventArgs e)
        {
            try
            {
                nameIdDia.ProcessLookup();
                if (nameIdDia.IsChanged)
                {
                    // EndCurrentEdit pushes the value into the bound DataRow now, so it is not
                    // left pending on the control.
                    this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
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

        #region"Form Event"
        /// <summary>
        /// Resolves the list form type for a table name through the shared GetTypeDic helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves the detail edit form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Opens the organization list with the memo's current text, or an empty string when it is
        /// null, as the preselection. On OK the memo takes frm.Pr_Organizaiton_List and the edit is
        /// committed. The second constructor argument here is true; btnIdOrganization passes false.
        /// </summary>
        private void btnDetailBenefit_Click(object sender, EventArgs e)
        {
            try
            {
                string diorTree;
                if (memoDetailBenefit.Memo.EditValue == null)
                {
                    diorTree = string.Empty;
                }
                else
                {
                    diorTree = memoDetailBenefit.Memo.EditValue.ToString();
                }

                // Dialog is parented to the main MDI form and shown modally; Cancel leaves the
                // memo unchanged.
                FrmDm_Hr_Organization_List frm = new FrmDm_Hr_Organization_List(this.GARRERIAMain, true, diorTree, "");
                frm.MdiParent = AppForms.MainForm;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    memoDetailBenefit.Memo.EditValue = frm.Pr_Organizaiton_List;
                    this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as btnDetailBenefit_Click, targeting memoIdOrganization and passing false as
        /// the dialog's second argument.
        /// </summary>
        private void btnIdOrganization_Click(object sender, EventArgs e)
        {
            try
            {
                string diorTree;
                if (memoIdOrganization.Memo.EditValue == null)
                {
                    diorTree = string.Empty;
                }
                else
                {
                    diorTree = memoIdOrganization.Memo.EditValue.ToString();
                }

                FrmDm_Hr_Organization_List frm = new FrmDm_Hr_Organization_List(this.GARRERIAMain, false, diorTree, "");
                frm.MdiParent = AppForms.MainForm;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    memoIdOrganization.Memo.EditValue = frm.Pr_Organizaiton_List;
                    this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the employee memo from the dialog result. Example: stored "A|B" is passed as
        /// "A,B". If the result table keeps rows with DIORTREE "A" and "C", the memo becomes "A|C".
        /// </summary>
        private void btnIdEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                string diorTree = memoIdEmployee.Memo.EditValue.ToString();

                // Both date arguments are today's date, and the stored "|" separators are turned
                // into commas for the dialog.
                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Today, DateTime.Today, diorTree.Replace("|", ","), false,
                                              string.Empty, string.Empty, string.Empty);

                frm.MdiParent = AppForms.MainForm;

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Memo and row change only when the dialog returns OK with a non-null table of
                    // at least one row; otherwise the previous list stays.
                    if (frm.TblResult != null)
                    {
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            diorTree = string.Empty;
                            foreach (DataRow dr in frm.TblResult.Rows)
                            {
                                // Rows marked Deleted are skipped, so only kept selections are
                                // joined. The first value is written without a leading separator.
                                if (dr.RowState != DataRowState.Deleted)
                                    if (diorTree.Length == 0)
                                    {
                                        diorTree = dr["DIORTREE"].ToString();
                                    }
                                    else
                                        diorTree = diorTree + "|" + dr["DIORTREE"].ToString();
                            }

                            memoIdEmployee.Memo.EditValue = diorTree;
                            this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors btnIdEmployee_Click, using the same employee selection dialog and "|" joining of
        /// DIORTREE values, but reads and writes memoIdOrganizationNot.
        /// </summary>
        private void btnIdOrganizationNot_Click(object sender, EventArgs e)
        {
            try
            {
                string diorTree = memoIdOrganizationNot.Memo.EditValue.ToString();

                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Today, DateTime.Today, diorTree.Replace("|", ","), false,
                                              string.Empty, string.Empty, string.Empty);

                frm.MdiParent = AppForms.MainForm;

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            diorTree = string.Empty;
                            foreach (DataRow dr in frm.TblResult.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                    if (diorTree.Length == 0)
                                    {
                                        diorTree = dr["DIORTREE"].ToString();
                                    }
                                    else
                                        diorTree = diorTree + "|" + dr["DIORTREE"].ToString();
                            }

                            memoIdOrganizationNot.Memo.EditValue = diorTree;
                            this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// Asks the business object for a filter built from the trimmed code. With no code the
        /// filter stays empty, so the WHERE memo is cleared. The result is committed to the row
        /// straight away.
        /// </summary>
        private void btnGetFilter_Click(object sender, EventArgs e)
        {
            try
            {
                string filter = string.Empty;
                if (txtCode.Textbox.EditValue != null)
                {
                    filter = ((Pr_Timekeeping_Type)DataObject).Get_Filter_From_TimeKeeping_Type(GARRERIAMain, txtCode.Textbox.EditValue.ToString().Trim());
                }

                memoWhereSql.Memo.EditValue = filter;
                this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Validates the WHERE text through Pr_Timekeeping_Type.CheckSQLWhere and reports the
        /// outcome in a message box. Errors go to ExceptionManager.
        /// </summary>
        private void btnCheckWhere_Click(object sender, EventArgs e)
        {
            try
            {
                // A null or whitespace-only WHERE shows an info message, moves focus to the memo
                // and returns without validating.
                if (memoWhereSql.Memo.EditValue == null || String.IsNullOrEmpty(memoWhereSql.Memo.EditValue.ToString().Trim()))
                {
                    GARRERIAMessageBox.ShowInfoMessage(@"Bạn cần khai báo điều kiện WHERE trước khi kiểm tra!");
                    memoWhereSql.Focus();
                    return;
                }

                string str_sql = memoWhereSql.Memo.EditValue.ToString().Trim();

                if (!Pr_Timekeeping_Type.CheckSQLWhere(GARRERIAMain, str_sql))
                {
                    GARRERIAMessageBox.ShowErrorMessage(@"Điều kiện WHERE khai báo không hợp lệ, bạn cần kiểm tra lại!");
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(@"Bạn đã khai báo điều kiện WHERE hợp lệ!");
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Disposes the components container when disposing is true, then always lets the base
        /// class release the rest.
        /// </summary>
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
        /// Builds and places every control inside palMain, and wires the Lookup and Click handlers
        /// used above. Positions, sizes, tab order, label texts and names are read by key from
        /// IntConstants and StringTable instead of literal values.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new GARRERIATextCom();
            this.txtName = new GARRERIATextCom();
            this.clsDia = new GARRERIACheckListCom();
            this.chkIsShowInNotHe = new GARRERIACheckCom();
            this.chkIsActive = new GARRERIACheckCom();
            this.cboIdPeriodPit = new GARRERIAComboCom();
            this.txtPitIdOrganization = new GARRERIATextCom();
            this.chkIsShowInPitTax = new GARRERIACheckCom();
            this.chkIsAction = new GARRERIACheckCom();
            this.numPitItem = new GARRERIANumericCom();
            this.chkIsVisible = new GARRERIACheckCom();
            this.cboIsPitEntityTypeBh = new GARRERIAComboCom();
            this.cboIsPitEntityType = new GARRERIAComboCom();
            this.cboPitEntityType = new GARRERIAComboCom();
            this.cboIdCheckTime = new GARRERIAComboCom();
            this.nameIdDia = new GARRERIANameIDCom();
            this.txtMaDm = new GARRERIATextCom();
            this.memoDetailBenefit = new GARRERIAMemoCom();
            this.btnDetailBenefit = new GARRERIAButton();
            this.memoIdOrganization = new GARRERIAMemoCom();
            this.btnIdOrganization = new GARRERIAButton();
            this.memoIdEmployee = new GARRERIAMemoCom();
            this.btnIdEmployee = new GARRERIAButton();
            this.memoIdOrganizationNot = new GARRERIAMemoCom();
            this.btnIdOrganizationNot = new GARRERIAButton();
            this.memoWhereSql = new GARRERIAMemoCom();
            this.btnCheckWhere = new GARRERIAButton();
            this.btnGetFilter = new GARRERIAButton();
            this.memoGuide = new GARRERIAMemoCom();
            this.txtPitTimekeepingTypeCode = new GARRERIATextCom();
            this.udPipOrder = new GARRERIAUpDownCom();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(IntConstants.Get(188220));
            this.toolbar.Size = new Size(IntConstants.Get(188224), IntConstants.Get(188228));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.Get(188232) != 0;
            this.palMain.Controls.Add(this.udPipOrder);
            this.palMain.Controls.Add(this.txtPitTimekeepingTypeCode);
            this.palMain.Controls.Add(this.chkIsShowInPitTax);
            this.palMain.Controls.Add(this.txtPitIdOrganization);
            this.palMain.Controls.Add(this.txtCode);
            this.palMain.Controls.Add(this.clsDia);
            this.palMain.Controls.Add(this.chkIsShowInNotHe);
            this.palMain.Controls.Add(this.txtName);
            this.palMain.Controls.Add(this.chkIsActive);
            this.palMain.Controls.Add(this.cboIdPeriodPit);
            this.palMain.Controls.Add(this.chkIsAction);
            this.palMain.Controls.Add(this.chkIsVisible);
            this.palMain.Controls.Add(this.numPitItem);
            this.palMain.Controls.Add(this.cboIsPitEntityTypeBh);
            this.palMain.Controls.Add(this.cboIsPitEntityType);
            this.palMain.Controls.Add(this.cboPitEntityType);
            this.palMain.Controls.Add(this.cboIdCheckTime);
            this.palMain.Controls.Add(this.nameIdDia);
            this.palMain.Controls.Add(this.txtMaDm);
            this.palMain.Controls.Add(this.memoDetailBenefit);
            this.palMain.Controls.Add(this.btnDetailBenefit);
            this.palMain.Controls.Add(this.memoIdEmployee);
            this.palMain.Controls.Add(this.btnIdEmployee);
            this.palMain.Controls.Add(this.memoIdOrganization);
            this.palMain.Controls.Add(this.btnIdOrganization);
            this.palMain.Controls.Add(this.memoIdOrganizationNot);
            this.palMain.Controls.Add(this.btnIdOrganizationNot);
            this.palMain.Controls.Add(this.memoWhereSql);
            this.palMain.Controls.Add(this.btnCheckWhere);
            this.palMain.Controls.Add(this.btnGetFilter);
            this.palMain.Controls.Add(this.memoGuide);
            this.palMain.Location = new Point(IntConstants.Get(188236), IntConstants.Get(188240));
            this.palMain.Margin = new Padding(IntConstants.Get(188244));
            this.palMain.Size = new Size(IntConstants.Get(188248), IntConstants.Get(188252));
            // 
            // txtCode
            // 
            this.txtCode.BackColor = Color.Transparent;
            this.txtCode.CharacterCasing = (CharacterCasing)IntConstants.Get(188256);
            this.txtCode.DisableBackColor = Color.WhiteSmoke;
            this.txtCode.HelpText = "";
            this.txtCode.LabelLength = IntConstants.Get(188260);
            this.txtCode.LabelText = StringTable.Get(452153);
            this.txtCode.Location = new Point(IntConstants.Get(188264), IntConstants.Get(188268));
            this.txtCode.Name = StringTable.Get(452180);
            this.txtCode.Size = new Size(IntConstants.Get(188272), IntConstants.Get(188276));
            this.txtCode.TabIndex = IntConstants.Get(188280);
            this.txtCode.Text = StringTable.Get(452153);
            // 
            // txtName
            // 
            this.txtName.BackColor = Color.Transparent;
            this.txtName.CharacterCasing = (CharacterCasing)IntConstants.Get(188284);
            this.txtName.DisableBackColor = Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = IntConstants.Get(188288);
            this.txtName.LabelText = StringTable.Get(452225);
            this.txtName.Location = new Point(IntConstants.Get(188292), IntConstants.Get(188296));
            this.txtName.Name = StringTable.Get(452254);
            this.txtName.Size = new Size(IntConstants.Get(188300), IntConstants.Get(188304));
            this.txtName.TabIndex = IntConstants.Get(188308);
            this.txtName.Text = StringTable.Get(452225);
            // 
            // clsDia
            // 
            this.clsDia.LabelLength = IntConstants.Get(188312);
            this.clsDia.LabelText = StringTable.Get(452303);
            this.clsDia.Location = new Point(IntConstants.Get(188316), IntConstants.Get(188320));
            this.clsDia.Name = StringTable.Get(278719);
            this.clsDia.Size = new Size(IntConstants.Get(188324), IntConstants.Get(188328));
            this.clsDia.TabIndex = IntConstants.Get(188332);
            this.clsDia.Text = StringTable.Get(452303);
            // 
            // chkIsShowInNotHe
            // 
            this.chkIsShowInNotHe.BackColor = Color.Transparent;
            this.chkIsShowInNotHe.HelpText = "";
            this.chkIsShowInNotHe.LabelLenght = IntConstants.Get(188336);
            this.chkIsShowInNotHe.LabelText = StringTable.Get(8678);
            this.chkIsShowInNotHe.Location = new Point(IntConstants.Get(188340), IntConstants.Get(188344));
            this.chkIsShowInNotHe.Name = StringTable.Get(8691);
            this.chkIsShowInNotHe.Size = new Size(IntConstants.Get(188348), IntConstants.Get(188352));
            this.chkIsShowInNotHe.TabIndex = IntConstants.Get(188356);
            this.chkIsShowInNotHe.Text = StringTable.Get(8678);
            // 
            // chkIsActive
            // 
            this.chkIsActive.BackColor = Color.Transparent;
            this.chkIsActive.HelpText = "";
            this.chkIsActive.LabelLenght = IntConstants.Get(188360);
            this.chkIsActive.LabelText = StringTable.Get(452330);
            this.chkIsActive.Location = new Point(IntConstants.Get(188364), IntConstants.Get(188368));
            this.chkIsActive.Name = StringTable.Get(452369);
            this.chkIsActive.Size = new Size(IntConstants.Get(188372), IntConstants.Get(188376));
            this.chkIsActive.TabIndex = IntConstants.Get(188380);
            this.chkIsActive.Text = StringTable.Get(452330);
            // 
            // cboIdPeriodPit
            // 
            this.cboIdPeriodPit.BackColor = Color.Transparent;
            this.cboIdPeriodPit.DisableBackColor = Color.WhiteSmoke;
            this.cboIdPeriodPit.HelpText = "";
            this.cboIdPeriodPit.IsChanged = IntConstants.Get(188384) != 0;
            this.cboIdPeriodPit.LabelLength = IntConstants.Get(188388);
            this.cboIdPeriodPit.LabelText = StringTable.Get(452386);
            this.cboIdPeriodPit.Location = new Point(IntConstants.Get(188392), IntConstants.Get(188396));
            this.cboIdPeriodPit.Name = StringTable.Get(452423);
            this.cboIdPeriodPit.Size = new Size(IntConstants.Get(188400), IntConstants.Get(188404));
            this.cboIdPeriodPit.TabIndex = IntConstants.Get(188408);
            this.cboIdPeriodPit.Text = StringTable.Get(452386);
            // 
            // txtPitIdOrganization
            // 
            this.txtPitIdOrganization.BackColor = Color.Transparent;
            this.txtPitIdOrganization.CharacterCasing = (CharacterCasing)IntConstants.Get(188412);
            this.txtPitIdOrganization.DisableBackColor = Color.WhiteSmoke;
            this.txtPitIdOrganization.HelpText = "";
            this.txtPitIdOrganization.LabelLength = IntConstants.Get(188416);
            this.txtPitIdOrganization.LabelText = StringTable.Get(191675);
            this.txtPitIdOrganization.Location = new Point(IntConstants.Get(188420), IntConstants.Get(188424));
            this.txtPitIdOrganization.Name = StringTable.Get(452448);
            this.txtPitIdOrganization.Size = new Size(IntConstants.Get(188428), IntConstants.Get(188432));
            this.txtPitIdOrganization.TabIndex = IntConstants.Get(188436);
            this.txtPitIdOrganization.Text = StringTable.Get(191675);
            // 
            // chkIsShowInPitTax
            // 
            this.chkIsShowInPitTax.AccessibleDescription = "";
            this.chkIsShowInPitTax.HelpText = "";
            this.chkIsShowInPitTax.LabelLenght = IntConstants.Get(188440);
            this.chkIsShowInPitTax.LabelText = StringTable.Get(452475);
            this.chkIsShowInPitTax.Location = new Point(IntConstants.Get(188444), IntConstants.Get(188448));
            this.chkIsShowInPitTax.Name = StringTable.Get(452500);
            this.chkIsShowInPitTax.Size = new Size(IntConstants.Get(188452), IntConstants.Get(188456));
            this.chkIsShowInPitTax.TabIndex = IntConstants.Get(188460);
            this.chkIsShowInPitTax.Text = StringTable.Get(452475);
            // 
            // chkIsAction
            // 
            this.chkIsAction.HelpText = "";
            this.chkIsAction.LabelLenght = IntConstants.Get(188464);
            this.chkIsAction.LabelText = StringTable.Get(452525);
            this.chkIsAction.Location = new Point(IntConstants.Get(188468), IntConstants.Get(188472));
            this.chkIsAction.Name = StringTable.Get(452552);
            this.chkIsAction.Size = new Size(IntConstants.Get(188476), IntConstants.Get(188480));
            this.chkIsAction.TabIndex = IntConstants.Get(188484);
            this.chkIsAction.Text = StringTable.Get(452525);
            // 
            // numPitItem
            // 
            this.numPitItem.HelpText = "";
            this.numPitItem.IsChanged = IntConstants.Get(188488) != 0;
            this.numPitItem.LabelLength = IntConstants.Get(188492);
            this.numPitItem.LabelText = StringTable.Get(452591);
            this.numPitItem.Location = new Point(IntConstants.Get(188496), IntConstants.Get(188500));
            this.numPitItem.Max = new decimal(new int[IntConstants.Get(188504)]);
            this.numPitItem.Min = new decimal(new int[IntConstants.Get(188508)]);
            this.numPitItem.Name = StringTable.Get(452622);
            this.numPitItem.Size = new Size(IntConstants.Get(188512), IntConstants.Get(188516));
            this.numPitItem.TabIndex = IntConstants.Get(188520);
            this.numPitItem.Text = StringTable.Get(452591);
            // 
            // chkIsVisible
            // 
            this.chkIsVisible.AccessibleDescription = "";
            this.chkIsVisible.HelpText = "";
            this.chkIsVisible.LabelLenght = IntConstants.Get(188524);
            this.chkIsVisible.LabelText = StringTable.Get(452649);
            this.chkIsVisible.Location = new Point(IntConstants.Get(188528), IntConstants.Get(188532));
            this.chkIsVisible.Name = StringTable.Get(452684);
            this.chkIsVisible.Size = new Size(IntConstants.Get(188536), IntConstants.Get(188540));
            this.chkIsVisible.TabIndex = IntConstants.Get(188544);
            this.chkIsVisible.Text = StringTable.Get(452649);
            // 
            // cboIsPitEntityTypeBh
            // 
            this.cboIsPitEntityTypeBh.AccessibleDescription = StringTable.Get(360192);
            this.cboIsPitEntityTypeBh.BackColor = Color.Transparent;
            this.cboIsPitEntityTypeBh.DisableBackColor = Color.WhiteSmoke;
            this.cboIsPitEntityTypeBh.HelpText = "";
            this.cboIsPitEntityTypeBh.IsChanged = IntConstants.Get(188548) != 0;
            this.cboIsPitEntityTypeBh.LabelLength = IntConstants.Get(188552);
            this.cboIsPitEntityTypeBh.LabelText = StringTable.Get(452715);
            this.cboIsPitEntityTypeBh.Location = new Point(IntConstants.Get(188556), IntConstants.Get(188560));
            this.cboIsPitEntityTypeBh.Name = StringTable.Get(452746);
            this.cboIsPitEntityTypeBh.Size = new Size(IntConstants.Get(188564), IntConstants.Get(188568));
            this.cboIsPitEntityTypeBh.TabIndex = IntConstants.Get(188572);
            this.cboIsPitEntityTypeBh.Text = StringTable.Get(452715);
            // 
            // cboIsPitEntityType
            // 
            this.cboIsPitEntityType.BackColor = Color.Transparent;
            this.cboIsPitEntityType.DisableBackColor = Color.WhiteSmoke;
            this.cboIsPitEntityType.HelpText = "";
            this.cboIsPitEntityType.IsChanged = IntConstants.Get(188576) != 0;
            this.cboIsPitEntityType.LabelLength = IntConstants.Get(188580);
            this.cboIsPitEntityType.LabelText = StringTable.Get(452777);
            this.cboIsPitEntityType.Location = new Point(IntConstants.Get(188584), IntConstants.Get(188588));
            this.cboIsPitEntityType.Name = StringTable.Get(452788);
            this.cboIsPitEntityType.Size = new Size(IntConstants.Get(188592), IntConstants.Get(188596));
            this.cboIsPitEntityType.TabIndex = IntConstants.Get(188600);
            this.cboIsPitEntityType.Text = StringTable.Get(452777);
            // 
            // cboPitEntityType
            // 
            this.cboPitEntityType.BackColor = Color.Transparent;
            this.cboPitEntityType.DisableBackColor = Color.WhiteSmoke;
            this.cboPitEntityType.HelpText = "";
            this.cboPitEntityType.IsChanged = IntConstants.Get(188604) != 0;
            this.cboPitEntityType.LabelLength = IntConstants.Get(188608);
            this.cboPitEntityType.LabelText = StringTable.Get(452833);
            this.cboPitEntityType.Location = new Point(IntConstants.Get(188612), IntConstants.Get(188616));
            this.cboPitEntityType.Name = StringTable.Get(452872);
            this.cboPitEntityType.Size = new Size(IntConstants.Get(188620), IntConstants.Get(188624));
            this.cboPitEntityType.TabIndex = IntConstants.Get(188628);
            this.cboPitEntityType.Text = StringTable.Get(452833);
            // 
            // cboIdCheckTime
            // 
            this.cboIdCheckTime.BackColor = Color.Transparent;
            this.cboIdCheckTime.DisableBackColor = Color.WhiteSmoke;
            this.cboIdCheckTime.HelpText = "";
            this.cboIdCheckTime.IsChanged = IntConstants.Get(188632) != 0;
            this.cboIdCheckTime.LabelLength = IntConstants.Get(188636);
            this.cboIdCheckTime.LabelText = StringTable.Get(452937);
            this.cboIdCheckTime.Location = new Point(IntConstants.Get(188640), IntConstants.Get(188644));
            this.cboIdCheckTime.Name = StringTable.Get(452994);
            this.cboIdCheckTime.Size = new Size(IntConstants.Get(188648), IntConstants.Get(188652));
            this.cboIdCheckTime.TabIndex = IntConstants.Get(188656);
            this.cboIdCheckTime.Text = StringTable.Get(452937);
            // 
            // nameIdDia
            // 
            this.nameIdDia.BackColor = Color.Transparent;
            this.nameIdDia.DisplayName = "";
            this.nameIdDia.HelpText = "";
            this.nameIdDia.IsChanged = IntConstants.Get(188660) != 0;
            this.nameIdDia.LabelLength = IntConstants.Get(188664);
            this.nameIdDia.LabelText = StringTable.Get(453045);
            this.nameIdDia.Location = new Point(IntConstants.Get(188668), IntConstants.Get(188672));
            this.nameIdDia.Name = StringTable.Get(360593);
            this.nameIdDia.Size = new Size(IntConstants.Get(188676), IntConstants.Get(188680));
            this.nameIdDia.TabIndex = IntConstants.Get(188684);
            this.nameIdDia.Text = StringTable.Get(453045);
            this.nameIdDia.TextIDLength = IntConstants.Get(188688);
            this.nameIdDia.TextNameLength = IntConstants.Get(188692);
            this.nameIdDia.Lookup += new LookupEventHandler(this.nameIdDia_Lookup);
            // 
            // txtMaDm
            // 
            this.txtMaDm.BackColor = Color.Transparent;
            this.txtMaDm.CharacterCasing = (CharacterCasing)IntConstants.Get(188696);
            this.txtMaDm.DisableBackColor = Color.WhiteSmoke;
            this.txtMaDm.HelpText = "";
            this.txtMaDm.LabelText = StringTable.Get(8800);
            this.txtMaDm.Location = new Point(IntConstants.Get(188700), IntConstants.Get(188704));
            this.txtMaDm.Name = StringTable.Get(41761);
            this.txtMaDm.Size = new Size(IntConstants.Get(188708), IntConstants.Get(188712));
            this.txtMaDm.TabIndex = IntConstants.Get(188716);
            this.txtMaDm.Text = StringTable.Get(8800);
            // 
            // memoDetailBenefit
            // 
            this.memoDetailBenefit.CharacterCasing = (CharacterCasing)IntConstants.Get(188720);
            this.memoDetailBenefit.HelpText = "";
            this.memoDetailBenefit.LabelLength = IntConstants.Get(188724);
            this.memoDetailBenefit.LabelPosition = (Position)IntConstants.Get(188728);
            this.memoDetailBenefit.LabelText = StringTable.Get(453080);
            this.memoDetailBenefit.Location = new Point(IntConstants.Get(188732), IntConstants.Get(188736));
            this.memoDetailBenefit.Name = StringTable.Get(453137);
            this.memoDetailBenefit.Size = new Size(IntConstants.Get(188740), IntConstants.Get(188744));
            this.memoDetailBenefit.TabIndex = IntConstants.Get(188748);
            this.memoDetailBenefit.Text = StringTable.Get(453080);
            // 
            // btnDetailBenefit
            // 
            this.btnDetailBenefit.Appearance.Options.UseTextOptions = IntConstants.Get(188752) != 0;
            this.btnDetailBenefit.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(188756);
            this.btnDetailBenefit.HelpText = "";
            this.btnDetailBenefit.Location = new Point(IntConstants.Get(188760), IntConstants.Get(188764));
            this.btnDetailBenefit.Name = StringTable.Get(453190);
            this.btnDetailBenefit.Size = new Size(IntConstants.Get(188768), IntConstants.Get(188772));
            this.btnDetailBenefit.TabIndex = IntConstants.Get(188776);
            this.btnDetailBenefit.Text = StringTable.Get(453217);
            this.btnDetailBenefit.Click += new EventHandler(this.btnDetailBenefit_Click);
            // 
            // memoIdOrganization
            // 
            this.memoIdOrganization.CharacterCasing = (CharacterCasing)IntConstants.Get(188780);
            this.memoIdOrganization.HelpText = "";
            this.memoIdOrganization.LabelLength = IntConstants.Get(188784);
            this.memoIdOrganization.LabelPosition = (Position)IntConstants.Get(188788);
            this.memoIdOrganization.LabelText = StringTable.Get(453242);
            this.memoIdOrganization.Location = new Point(IntConstants.Get(188792), IntConstants.Get(188796));
            this.memoIdOrganization.Name = StringTable.Get(453355);
            this.memoIdOrganization.Size = new Size(IntConstants.Get(188800), IntConstants.Get(188804));
            this.memoIdOrganization.TabIndex = IntConstants.Get(188808);
            this.memoIdOrganization.Text = StringTable.Get(453242);
            // 
            // btnIdOrganization
            // 
            this.btnIdOrganization.Appearance.Options.UseTextOptions = IntConstants.Get(188812) != 0;
            this.btnIdOrganization.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(188816);
            this.btnIdOrganization.HelpText = "";
            this.btnIdOrganization.Location = new Point(IntConstants.Get(188820), IntConstants.Get(188824));
            this.btnIdOrganization.Name = StringTable.Get(453416);
            this.btnIdOrganization.Size = new Size(IntConstants.Get(188828), IntConstants.Get(188832));
            this.btnIdOrganization.TabIndex = IntConstants.Get(188836);
            this.btnIdOrganization.Text = StringTable.Get(453217);
            this.btnIdOrganization.Click += new EventHandler(this.btnIdOrganization_Click);
            // 
            // memoIdEmployee
            // 
            this.memoIdEmployee.CharacterCasing = (CharacterCasing)IntConstants.Get(188840);
            this.memoIdEmployee.HelpText = "";
            this.memoIdEmployee.LabelLength = IntConstants.Get(188844);
            this.memoIdEmployee.LabelPosition = (Position)IntConstants.Get(188848);
            this.memoIdEmployee.LabelText = StringTable.Get(453451);
            this.memoIdEmployee.Location = new Point(IntConstants.Get(188852), IntConstants.Get(188856));
            this.memoIdEmployee.Name = StringTable.Get(285922);
            this.memoIdEmployee.Size = new Size(IntConstants.Get(188860), IntConstants.Get(188864));
            this.memoIdEmployee.TabIndex = IntConstants.Get(188868);
            this.memoIdEmployee.Text = StringTable.Get(453451);
            // 
            // btnIdEmployee
            // 
            this.btnIdEmployee.Appearance.Options.UseTextOptions = IntConstants.Get(188872) != 0;
            this.btnIdEmployee.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(188876);
            this.btnIdEmployee.HelpText = "";
            this.btnIdEmployee.Location = new Point(IntConstants.Get(188880), IntConstants.Get(188884));
            this.btnIdEmployee.Name = StringTable.Get(285860);
            this.btnIdEmployee.Size = new Size(IntConstants.Get(188888), IntConstants.Get(188892));
            this.btnIdEmployee.TabIndex = IntConstants.Get(188896);
            this.btnIdEmployee.Text = StringTable.Get(12450);
            this.btnIdEmployee.Click += new EventHandler(this.btnIdEmployee_Click);
            // 
            // memoIdOrganizationNot
            // 
            this.memoIdOrganizationNot.CharacterCasing = (CharacterCasing)IntConstants.Get(188900);
            this.memoIdOrganizationNot.HelpText = "";
            this.memoIdOrganizationNot.LabelLength = IntConstants.Get(188904);
            this.memoIdOrganizationNot.LabelPosition = (Position)IntConstants.Get(188908);
            this.memoIdOrganizationNot.LabelText = StringTable.Get(453546);
            this.memoIdOrganizationNot.Location = new Point(IntConstants.Get(188912), IntConstants.Get(188916));
            this.memoIdOrganizationNot.Name = StringTable.Get(453653);
            this.memoIdOrganizationNot.Size = new Size(IntConstants.Get(188920), IntConstants.Get(188924));
            this.memoIdOrganizationNot.TabIndex = IntConstants.Get(188928);
            this.memoIdOrganizationNot.Text = StringTable.Get(453546);
            // 
            // btnIdOrganizationNot
            // 
            this.btnIdOrganizationNot.Appearance.Options.UseTextOptions = IntConstants.Get(188932) != 0;
            this.btnIdOrganizationNot.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(188936);
            this.btnIdOrganizationNot.HelpText = "";
            this.btnIdOrganizationNot.Location = new Point(IntConstants.Get(188940), IntConstants.Get(188944));
            this.btnIdOrganizationNot.Name = StringTable.Get(453700);
            this.btnIdOrganizationNot.Size = new Size(IntConstants.Get(188948), IntConstants.Get(188952));
            this.btnIdOrganizationNot.TabIndex = IntConstants.Get(188956);
            this.btnIdOrganizationNot.Text = StringTable.Get(12450);
            this.btnIdOrganizationNot.Click += new EventHandler(this.btnIdOrganizationNot_Click);
            // 
            // memoWhereSql
            // 
            this.memoWhereSql.CharacterCasing = (CharacterCasing)IntConstants.Get(188960);
            this.memoWhereSql.HelpText = "";
            this.memoWhereSql.LabelLength = IntConstants.Get(188964);
            this.memoWhereSql.LabelPosition = (Position)IntConstants.Get(188968);
            this.memoWhereSql.LabelText = StringTable.Get(453735);
            this.memoWhereSql.Location = new Point(IntConstants.Get(188972), IntConstants.Get(188976));
            this.memoWhereSql.Name = StringTable.Get(453766);
            this.memoWhereSql.Size = new Size(IntConstants.Get(188980), IntConstants.Get(188984));
            this.memoWhereSql.TabIndex = IntConstants.Get(188988);
            this.memoWhereSql.Text = StringTable.Get(453735);
            // 
            // btnCheckWhere
            // 
            this.btnCheckWhere.Appearance.Options.UseTextOptions = IntConstants.Get(188992) != 0;
            this.btnCheckWhere.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(188996);
            this.btnCheckWhere.HelpText = "";
            this.btnCheckWhere.Location = new Point(IntConstants.Get(189000), IntConstants.Get(189004));
            this.btnCheckWhere.Name = StringTable.Get(453789);
            this.btnCheckWhere.Size = new Size(IntConstants.Get(189008), IntConstants.Get(189012));
            this.btnCheckWhere.TabIndex = IntConstants.Get(189016);
            this.btnCheckWhere.Text = StringTable.Get(453812);
            this.btnCheckWhere.Click += new EventHandler(this.btnCheckWhere_Click);
            // 
            // btnGetFilter
            // 
            this.btnGetFilter.Appearance.Options.UseTextOptions = IntConstants.Get(189020) != 0;
            this.btnGetFilter.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(189024);
            this.btnGetFilter.HelpText = "";
            this.btnGetFilter.Location = new Point(IntConstants.Get(189028), IntConstants.Get(189032));
            this.btnGetFilter.Name = StringTable.Get(453829);
            this.btnGetFilter.Size = new Size(IntConstants.Get(189036), IntConstants.Get(189040));
            this.btnGetFilter.TabIndex = IntConstants.Get(189044);
            this.btnGetFilter.Text = StringTable.Get(453868);
            this.btnGetFilter.Click += new EventHandler(this.btnGetFilter_Click);
            // 
            // memoGuide
            // 
            this.memoGuide.CharacterCasing = (CharacterCasing)IntConstants.Get(189048);
            this.memoGuide.HelpText = "";
            this.memoGuide.LabelLength = IntConstants.Get(189052);
            this.memoGuide.LabelPosition = (Position)IntConstants.Get(189056);
            this.memoGuide.LabelText = StringTable.Get(453895);
            this.memoGuide.Location = new Point(IntConstants.Get(189060), IntConstants.Get(189064));
            this.memoGuide.Name = StringTable.Get(453942);
            this.memoGuide.Size = new Size(IntConstants.Get(189068), IntConstants.Get(189072));
            this.memoGuide.TabIndex = IntConstants.Get(189076);
            this.memoGuide.Text = StringTable.Get(453895);
            // 
            // txtPitTimekeepingTypeCode
            // 
            this.txtPitTimekeepingTypeCode.CharacterCasing = (CharacterCasing)IntConstants.Get(189080);
            this.txtPitTimekeepingTypeCode.DisableBackColor = Color.WhiteSmoke;
            this.txtPitTimekeepingTypeCode.HelpText = "";
            this.txtPitTimekeepingTypeCode.LabelLength = IntConstants.Get(189084);
            this.txtPitTimekeepingTypeCode.LabelText = StringTable.Get(453963);
            this.txtPitTimekeepingTypeCode.Location = new Point(IntConstants.Get(189088), IntConstants.Get(189092));
            this.txtPitTimekeepingTypeCode.Name = StringTable.Get(453986);
            this.txtPitTimekeepingTypeCode.Size = new Size(IntConstants.Get(189096), IntConstants.Get(189100));
            this.txtPitTimekeepingTypeCode.TabIndex = IntConstants.Get(189104);
            this.txtPitTimekeepingTypeCode.Text = StringTable.Get(453963);
            // 
            // udPipOrder
            // 
            this.udPipOrder.BackColor = Color.Transparent;
            this.udPipOrder.HelpText = "";
            this.udPipOrder.IsChanged = IntConstants.Get(189108) != 0;
            this.udPipOrder.LabelLength = IntConstants.Get(189112);
            this.udPipOrder.LabelText = StringTable.Get(454009);
            this.udPipOrder.Location = new Point(IntConstants.Get(189116), IntConstants.Get(189120));
            this.udPipOrder.Margin = new Padding(IntConstants.Get(189124));
            int[] maxBits = new int[IntConstants.Get(189128)];
            maxBits[IntConstants.Get(189132)] = IntConstants.Get(189136);
            this.udPipOrder.MaxValue = new decimal(maxBits);
            int[] minBits = new int[IntConstants.Get(189140)];
            minBits[IntConstants.Get(189144)] = IntConstants.Get(189148);
            this.udPipOrder.MinValue = new decimal(minBits);
            this.udPipOrder.Name = StringTable.Get(454064);
            this.udPipOrder.Size = new Size(IntConstants.Get(189152), IntConstants.Get(189156));
            this.udPipOrder.TabIndex = IntConstants.Get(189160);
            this.udPipOrder.Text = StringTable.Get(454009);
            // 
            // FrmPr_Timekeeping_Type_EditDetail
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(189164), IntConstants.FloatResources(189168));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(189172);
            this.ClientSize = new Size(IntConstants.Get(189176), IntConstants.Get(189180));
            this.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(189184), (FontStyle)IntConstants.Get(189188), (GraphicsUnit)IntConstants.Get(189192), (byte)IntConstants.Get(189196));
            this.Name = StringTable.Get(454115);
            this.Text = StringTable.Get(454115);
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(189200) != 0);
            this.ResumeLayout(IntConstants.Get(189204) != 0);
        }
    }
}
