/*
 * Shows recruitment candidates in a read-only grid built on FrmDataList and opens candidate
 * editors, detail lists, print forms and result forms for the focused or selected rows. The
 * recruitment-status combo in the bottom panel sets the grid's Rc_Status column filter. The same
 * combo also decides which buttons and menu items are enabled, and through isResultFilter and
 * SetTextFooter whether the toolbar Delete action is on. Data comes from an Hr_Candidates_Info
 * object created in LoadData, and deletes, reloads and the carrier update go through its typed
 * copy. A batch Excel import reads status values from each file name, and the carrier update
 * classifies phone-number prefixes against two system-variable lists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.Utils;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Global.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Recruitment;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// A data-list form whose grid, toolbar and edit-detail plumbing come from FrmDataList. The
    /// overrides below supply the candidate data object, the column set, and the delete, print and
    /// edit behaviour for one candidate row.
    /// </summary>
    public class FrmHr_Candidates_Info_List : FrmDataList
    {
        /// <summary>
        /// Set only by the status-combo handler, and true only when the combo holds
        /// Not_Join_Recruitment. SetTextFooter reads it to decide whether the toolbar Delete action
        /// is enabled.
        /// </summary>
        private bool isResultFilter;
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData only outside Add mode. DeleteRecord,
        /// ShowFormEditor and ExportExcelCV call through it, so those paths rely on LoadData having
        /// taken the non-Add branch.
        /// </summary>
        private Hr_Candidates_Info Hr_Candidates_Info_Object;
        /// <summary>
        /// Wait dialog created afresh by each Excel import and hidden and disposed at its end, on
        /// both the normal and the failure path.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm splashScreenManager;
        private System.ComponentModel.IContainer components;
        private GARRERIAComboCom cb_Rc_Status;
        private ContextMenuStrip conttractMenuStrip;
        private ToolStripMenuItem mnuCandidateInfo;
        private ToolStripMenuItem mnuRecruitmentInfo;
        private ToolStripMenuItem mnuEmployeeInfo;
        private GARRERIAButton btnResultPlan;
        private GARRERIAButton btnHistory;
        private ToolStripMenuItem mnuDocument;
        private GARRERIAButton btnRecDetail;
        private ToolStripMenuItem mnuEmergencyContact;
        private ToolStripMenuItem mnuEducation;
        private ToolStripMenuItem mnuCertification;
        private GARRERIAButton btnImportExcel;
        private ToolStripMenuItem mnuExperience;
        private ToolStripMenuItem mnuCollatedOutside;
        private ToolStripMenuItem mnuCollatedInside;
        private GARRERIAButton btnResultPrint;
        private GARRERIAButton btnUpdateCarrier;
        private ToolStripMenuItem mnuBenefit;
        private string searchStatement = string.Empty;
        /// <summary>
        /// Holds the condition passed to the second full constructor, or empty when that condition
        /// equals GARRERIAConstant.strNone.
        /// </summary>
        private string Rcd_ID = string.Empty;

        /// <summary>
        /// Builds only the controls; no data is loaded, no grid is bound and no filter is applied.
        /// </summary>
        public FrmHr_Candidates_Info_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order of calls matters. The context menu can be attached only after
        /// InitializeComponent creates it, and SetControl must seed the status combo before Filter
        /// reads it. BindGrid must create the Rc_Status column before Filter indexes it. Filter
        /// runs last, so the list opens showing only candidates with the Joining_Recruitment
        /// status.
        /// </summary>
        public FrmHr_Candidates_Info_List(GARRERIAMain ftsmain) : base(ftsmain, HR_CAN_ID.TableName)
        {
            InitializeComponent();
            grid.ContextMenuStrip = conttractMenuStrip;
            SetControl();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            WindowState = FormWindowState.Maximized;
            Filter();
        }
        /// <summary>
        /// Passes the caller's DataSet, condition, value and empty-allowed flag to the base list.
        /// Unlike the other full constructor, it does not call Filter itself.
        /// </summary>
        public FrmHr_Candidates_Info_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, HR_CAN_ID.TableName, condition, val, allowempty)
        {
            // A condition equal to strNone is treated as no candidate id.
            if (condition == GARRERIAConstant.strNone)
                Rcd_ID = string.Empty;
            else Rcd_ID = condition;
            InitializeComponent();
            grid.ContextMenuStrip = conttractMenuStrip;
            SetControl();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// SetControl
        /// </summary>
        public void SetControl()
        {
            //Set Combo trạng thái tuyển dụng
            this.cb_Rc_Status.Set(Hr_Candidates_Rec_Status.GetResultStatus(this.GARRERIAMain), GARRERIA.HRMBusiness.Recruitment.ID_Code.Rec_Status, 0, 1, true);
            // Starts on Joining_Recruitment. The constructor's final Filter call reads this value,
            // and cb_Rc_Status_PropertiesChanged uses the same constant to enable btnRecDetail.
            this.cb_Rc_Status.ComboBox.EditValue = Hr_Candidates_Rec_Status.Joining_Recruitment;
            this.btnResultPlan.Enabled = true;
            // The employee-information menu starts disabled; the status handler enables it only
            // for Is_Employee or Waiting_browse.
            this.mnuEmployeeInfo.Enabled = false;
        }

        #region Override functions
        /// <summary>
        /// Load dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // Add mode wraps the DataSet handed in by the caller; any other mode builds a fresh
            // object loaded with the strNone condition.
            if (Mode == DataListMode.Add)
            {
                this.DataObject = new Hr_Candidates_Info(this.GARRERIAMain, this.DataSet);
            }
            else
            {
                this.DataObject = new Hr_Candidates_Info(this.GARRERIAMain, GARRERIAConstant.strNone);
                // Only this branch fills the typed field, so in Add mode the field keeps whatever
                // it held before.
                Hr_Candidates_Info_Object = ((Hr_Candidates_Info)this.DataObject);
            }
        }

        /// <summary>
        /// Bind dữ liệu lên lưới
        /// </summary>
        public override void BindGrid()
        {
            // Columns are declared one by one after CreateGrid and before BindData. Each
            // table-based combo column looks up its lookup table by name in DataObject.DataSet, so
            // those tables must already be loaded alongside the candidates.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Rcd_ID), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Code), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Last_Name), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.First_Name), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Hr_Num), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Name), true, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Birthday), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Birth_Place), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Cur_Address), true, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Apply_Date), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Per_Address), true, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Seniority_Year), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Source), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Mobiphone), true, false);

            // Sex here, and Rc_Status and Str_Position further down, take their items from
            // business-layer lists rather than from tables in the DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Sex), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Nationality), this.DataObject.DataSet.Tables[HR_NATIONALITY.TableName], HR_NATIONALITY.Rcd_ID, HR_NATIONALITY.Nationality_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Ethnic), this.DataObject.DataSet.Tables[HR_ETHNIC.TableName], HR_ETHNIC.Rcd_ID, HR_ETHNIC.Ethnic_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Religion), this.DataObject.DataSet.Tables[HR_RELIGION.TableName], HR_RELIGION.Rcd_ID, HR_RELIGION.Religion_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Marital_Status), this.DataObject.DataSet.Tables[HR_MARITAL_STATUS.TableName], HR_MARITAL_STATUS.Rcd_ID, HR_MARITAL_STATUS.Marital_Status_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Per_Province), this.DataObject.DataSet.Tables[HR_PROVINCE.TableName], HR_PROVINCE.Rcd_ID, HR_PROVINCE.Province_Name, ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Per_Telephone), true, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Position_ID), this.DataObject.DataSet.Tables[HR_POSITION.TableName], HR_POSITION.Rcd_ID, HR_POSITION.Position_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Department_ID), this.DataObject.DataSet.Tables[HR_DEPARTMENT.TableName], HR_DEPARTMENT.Rcd_ID, HR_DEPARTMENT.Department_Name, ComboComType.NameOnly, false);

            // Uses the same GetResultStatus list that SetControl puts in the filter combo, so the
            // column shows the captions the combo offers.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Rc_Status), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Rec_Status.GetResultStatus(this.GARRERIAMain));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Plan_Date), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Hiring_Fee), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Recruitment_Reason_Name), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Contribution_Time), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Contribution_Desc), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Pre_Workplace), true, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.To_Date_Applying), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Introducer), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Note), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Can_Desc), true, false);
            // Occupation_Type and Occupation_Specialty share the occupational-health table.
            // Likewise, Skill_Type and Skill_Sepcialty share the skills table, and Edu_Grade and
            // Edu_Qualification share the education-grade table.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Occupation_Type), this.DataObject.DataSet.Tables[HR_OCCUPATIONALHEALTH.TableName], HR_OCCUPATIONALHEALTH.Rcd_ID, HR_OCCUPATIONALHEALTH.OccupationalHealth_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Skill_Type), this.DataObject.DataSet.Tables[HR_SKILLS.TableName], HR_SKILLS.Rcd_ID, HR_SKILLS.Skill_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Edu_Grade), this.DataObject.DataSet.Tables[HR_Edu_Grade.TableName], HR_Edu_Grade.Rcd_ID, HR_Edu_Grade.Edu_Grade_Name, ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Take_The_Course), true, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Occupation_Specialty), this.DataObject.DataSet.Tables[HR_OCCUPATIONALHEALTH.TableName], HR_OCCUPATIONALHEALTH.Rcd_ID, HR_OCCUPATIONALHEALTH.OccupationalHealth_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Skill_Sepcialty), this.DataObject.DataSet.Tables[HR_SKILLS.TableName], HR_SKILLS.Rcd_ID, HR_SKILLS.Skill_Name, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Edu_Qualification), this.DataObject.DataSet.Tables[HR_Edu_Grade.TableName], HR_Edu_Grade.Rcd_ID, HR_Edu_Grade.Edu_Grade_Name, ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Other_Skill), true, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Reference_Flag));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.To_Date_Applying), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Anamnesis), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Physical_Condition), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Height), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Weight), true, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Vision_Left), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Vision_Right), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Disablity), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Health_Note), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Hobby), true, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Position_Status), 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Rc_Plan_ID), this.DataObject.DataSet.Tables[HR_RC_PLAN.TableName], HR_RC_PLAN.Rcd_ID, HR_RC_PLAN.Rc_Plan_Name, ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Rc_Plan_Name), true, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Update_Date), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            // Str_Position and Str_Mobiphone are the two columns ExportExcelCV fills in memory:
            // the first gets a carrier status from this list, the second a count of
            // comma-separated numbers.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Str_Position), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetMobiphone_Type(this.GARRERIAMain));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Str_Mobiphone), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Skype), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Facebook), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Ref_Data), true, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Ref_Sync_Date), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Zalo_Time), "dd/MM/yyyy", GARRERIAConstant.strFormatDefaultDatetime);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(HR_CAN_ID.Other_Info), true, false);
            this.grid.BindData();

            this.grid.ChooseRow += new SelectRowEventHandler(grid_ChooseRow);
        }

        /// <summary>
        /// Xoá record
        /// </summary>
        public override void DeleteRecord()
        {
            // Acts only when a data row has focus; a negative handle means no row or a group row.
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // The Delete permission check runs before the confirmation prompt is shown.
                this.CheckSecurityBussiess(DataAction.DeleteAction);

                if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize(GARRERIAConstant.intConfirmDeleteMsgID)) == DialogResult.Yes)
                {
                    // The id is checked for null, DBNull and empty text before use, so a row
                    // without an Rcd_ID never reaches the delete call.
                    if (this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID) != null)
                    {
                        if (this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID) != DBNull.Value)
                        {
                            if (this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID).ToString() != string.Empty)
                            {
                                string strCandidatesID = this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID).ToString();
                                string strResult = string.Empty;
                                try
                                {
                                    // DeleteAllCandidates fills strResult through ref. Only on a
                                    // true result is the row removed from the list through
                                    // UpdateDeletedRecord, which is keyed by the data object's
                                    // IdField value rather than by Rcd_ID.
                                    if (Hr_Candidates_Info_Object.DeleteAllCandidates(strCandidatesID, ref strResult))
                                    {
                                        object idValue = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)[DataObject.IdField];
                                        UpdateDeletedRecord(idValue);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The exception text is shown together with whatever strResult
                                    // held when the exception was thrown.
                                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString() + GARRERIAConstant.strNewLine + strResult);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Print phiếu dự tuyển
        /// </summary>
        public override void PrintRecord()
        {
            // Opens the CV print dialog for the focused candidate; with no focused row nothing
            // happens.
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string strCandidatesID = this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID).ToString();
                FrmHr_Candidates_CV_Print cv_print = new FrmHr_Candidates_CV_Print(this.GARRERIAMain, strCandidatesID, false);
                DialogResult result = cv_print.ShowDialog();
            }

        }

        /// <summary>
        /// Cấu hình lưới
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Cells are read-only; changes are made in the forms opened from this list.
            grid.ViewGrid.OptionsBehavior.Editable = false;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // Header row height is set to 30 pixels; the captions drawn in
            // GridColumnHeaderCustomDraw stay on one line within it.
            grid.ViewGrid.ColumnPanelRowHeight = 30;
        }

        /// <summary>
        /// Lấy form nhập liệu
        /// </summary>
        /// <param name="isnew">Mới</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail editor receives this form and the list's current Condition along with the
            // new-or-edit flag and the row id.
            this.frmDataEditDetail = new FrmHr_Candidates_Info_EditDetail(this.GARRERIAMain, this, isnew, false, id, this.Condition);
        }

        /// <summary>
        /// Lấy kiểu dữ liệu của Dic EditList
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditList(string tableName)
        {
            // Editors for dictionary tables are resolved by table name through the HRM dictionary
            // type map.
            return Systems.GetTypeHRMDic.GetTypeEditList(tableName);
        }

        /// <summary>
        /// Khi click chuột dịch chuyển đến dòng dữ liệu tương ứng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void grid_ChooseRow(object sender, SelectRowEventArgs e)
        {
        }

        /// <summary>
        /// Thực hiện hiển thj form con, Load data ứng vào tùy vào trường hợp New hay Edit dữ liệu
        /// </summary>
        /// <param name="flgnew"></param>
        public override void ShowFormEditor(bool flgnew)
        {
            // Edit path, which needs a focused row. If none is focused, control falls through to
            // the add path below even though flgnew is false.
            if (!flgnew)
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    this.CheckSecurityBussiess(DataAction.EditAction);
                    DataRow dr = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);

                    // Id, code and name are read from the focused DataRow, both for the editor and
                    // for its title.
                    string strCandidatesID = dr[HR_CAN_ID.Rcd_ID].ToString();
                    string strCanCode = dr[HR_CAN_ID.Can_Code].ToString();
                    string strCanName = dr[HR_CAN_ID.Can_Name].ToString();
                    // The focused handle is remembered so focus can be put back on it after the
                    // reload.
                    int currentIndex = grid.ViewGrid.FocusedRowHandle;
                    FrmHr_CandidatesMain frm = new FrmHr_CandidatesMain(this.GARRERIAMain, this, strCandidatesID, flgnew);
                    // The title shows the id, code and name, joined by the separator constants.
                    frm.Text = frm.Text + GARRERIAConstant.strCanInfo + strCandidatesID + GARRERIAConstant.strSeparateSign + strCanCode + GARRERIAConstant.strCanName + strCanName;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Only an OK result reloads the candidate data and restores the focused
                        // handle; any other result leaves the list untouched.
                        Hr_Candidates_Info_Object.LoadData();
                        grid.ViewGrid.FocusedRowHandle = currentIndex;
                    }
                    // Returning here keeps the edit path from also opening the add editor below.
                    return;

                }
            }
            // The add path checks Add permission and opens the same main editor with an empty id.
            CheckSecurityBussiess(DataAction.AddAction);
            FrmHr_CandidatesMain frms = new FrmHr_CandidatesMain(this.GARRERIAMain, this, string.Empty, flgnew);
            if (frms.ShowDialog() == DialogResult.OK)
            {
                Hr_Candidates_Info_Object.LoadData();
            }
        }
        /// <summary>
        /// NewRecord
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
        }
        /// <summary>
        /// LoadLayout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Delete starts disabled here; SetTextFooter re-enables it only while the
            // Not_Join_Recruitment filter is active.
            base.LoadLayout(ftsmain);
            toolbar.EditListVisible = BarItemVisibility.Always;
            toolbar.DeleteEnable = false;
        }
        /// <summary>
        /// SetTextFooter
        /// </summary>
        public override void SetTextFooter()
        {
            // Runs after the base footer update, so the Delete state decided here overrides
            // anything the base method set.
            base.SetTextFooter();
            if (isResultFilter)
            {
                toolbar.DeleteEnable = true;
            }
            else
                toolbar.DeleteEnable = false;
        }

        /// <summary>
        /// GridColumnHeaderCustomDraw
        /// </summary>
        /// <param name="e"></param>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Any exception is swallowed. If it occurs before Handled is set, the grid falls back
            // to drawing the header itself.
            try
            {
                // Headers without a column are left to default drawing.
                if (e.Column != null)
                {
                    Rectangle r = e.Info.CaptionRect;
                    // The caption is cleared so the painter draws the header background and border
                    // without text; the text is drawn afterwards by hand.
                    e.Info.Caption = string.Empty;

                    e.Painter.DrawObject(e.Info);
                    // The graphics state is saved before the text is drawn and restored after it,
                    // so settings changed while drawing do not carry over to later headers.
                    GraphicsState gs = e.Graphics.Save();

                    StringFormat format = new System.Drawing.StringFormat();
                    // Captions that are too long end in an ellipsis and never wrap onto a second
                    // line.
                    format.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                    format.FormatFlags = format.FormatFlags | System.Drawing.StringFormatFlags.NoWrap;
                    format.FormatFlags = format.FormatFlags | System.Drawing.StringFormatFlags.LineLimit;
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), (RectangleF)r, format);

                    e.Graphics.Restore(gs);
                    // Handled tells the grid not to draw this header again over the custom output.
                    e.Handled = true;
                }
            }
            catch { }
        }
        #endregion

        #region Filter
        /// <summary>
        /// Filter
        /// </summary>
        public void Filter()
        {
            try
            {
                // The combo's value is trimmed. An empty value clears all column filters, so every
                // candidate is shown.
                string rcstatus = this.cb_Rc_Status.ComboBox.EditValue.ToString().Trim();
                if (rcstatus != string.Empty)
                {
                    // Every column filter, including ones typed into the auto-filter row, is
                    // cleared before the status filter is set from strRcStatusFilter, the chosen
                    // status and strComma. After this call only the status filter applies.
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.Columns[HR_CAN_ID.Rc_Status].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(GARRERIAConstant.strRcStatusFilter + rcstatus + GARRERIAConstant.strComma);

                    this.grid.ViewGrid.UpdateSummary();
                }
                else
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    this.grid.ViewGrid.UpdateSummary();
                }
                // The indicator column is sized from the row count left after filtering.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown to the caller, which can be the constructor, the status
                // handler, the result handler or the import.
                throw ex;
            }
        }

        /// <summary>
        /// cb_Rc_Status_PropertiesChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cb_Rc_Status_PropertiesChanged(object sender, EventArgs e)
        {
            // Each status change resets isResultFilter and the employee menu, then sets each
            // dependent control case by case. For example, Not_Join_Recruitment turns btnRecDetail
            // and btnResultPlan off and isResultFilter on. Is_Employee turns btnRecDetail off,
            // btnResultPlan on, isResultFilter off and the employee menu on.
            object rcStatus = this.cb_Rc_Status.ComboBox.EditValue;
            this.mnuEmployeeInfo.Enabled = false;
            isResultFilter = false;
            if (object.Equals(rcStatus, Hr_Candidates_Rec_Status.Joining_Recruitment))
            {
                this.btnRecDetail.Enabled = true;
            }
            else
            {
                this.btnRecDetail.Enabled = false;
            }
            if (object.Equals(rcStatus, Hr_Candidates_Rec_Status.Not_Join_Recruitment))
            {
                isResultFilter = true;
            }
            // Fail_Recruitment and Not_Join_Recruitment both disable the result button; any other
            // status, including an empty one, enables it.
            if (object.Equals(rcStatus, Hr_Candidates_Rec_Status.Not_Join_Recruitment) || object.Equals(rcStatus, Hr_Candidates_Rec_Status.Fail_Recruitment))
            {
                this.btnResultPlan.Enabled = false;
            }
            else
            {
                this.btnResultPlan.Enabled = true;
            }
            if (object.Equals(rcStatus, Hr_Candidates_Rec_Status.Is_Employee) || object.Equals(rcStatus, Hr_Candidates_Rec_Status.Waiting_browse))
            {
                this.mnuEmployeeInfo.Enabled = true;
            }
            // Filter runs last, so the grid matches the status just chosen.
            Filter();
        }

        /// <summary>
        /// frmHr_Candidates_Rec_New_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frmHr_Candidates_Rec_New_Load(object sender, EventArgs e)
        {
            // Opens the recruitment-result editor for the focused candidate; with no focused row
            // or an empty id, nothing opens.
            string strCandidatesID = string.Empty;
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                strCandidatesID = this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID).ToString();
            }
            if (strCandidatesID == string.Empty)
                return;
            FrmHr_Candidates_Rec_EditDetail frmHr_Candidates_Rec_EditDetail = new FrmHr_Candidates_Rec_EditDetail(this.GARRERIAMain, strCandidatesID);
            // The owner is the application's main form, not this list.
            frmHr_Candidates_Rec_EditDetail.Owner = MainFormHolder.MainForm;
            DialogResult result = frmHr_Candidates_Rec_EditDetail.ShowDialog();
            // Filter is reapplied after the dialog closes, whatever its result, so the grid is
            // refiltered with the current combo value.
            Filter();
        }

        /// <summary>
        /// Mở các danh sách chi tiết của ứng viên theo mục menu được chọn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CandidateDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                string strCandidatesID = string.Empty;
                string strCanCode = string.Empty;
                // A focused candidate and a non-empty status selection are both required;
                // otherwise the click does nothing.
                string rcstatus = this.cb_Rc_Status.ComboBox.EditValue.ToString().Trim();
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    strCandidatesID = this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID).ToString();
                    strCanCode = this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Can_Code).ToString();
                }
                if (strCandidatesID == string.Empty || rcstatus == string.Empty)
                    return;

                // The sender's Name selects the form. Only the eight items compared below open
                // one; for any other item frmDetail stays null and nothing is shown.
                string menuName = ((ToolStripMenuItem)sender).Name;
                Form frmDetail = null;
                // The two verification items open the same collated form and differ only in the
                // collated-type argument they pass.
                if (menuName == this.mnuDocument.Name)
                    frmDetail = new FrmHr_Candidates_Document_Detail_EditList(this.GARRERIAMain, strCandidatesID, string.Empty);
                else if (menuName == this.mnuEmergencyContact.Name)
                    frmDetail = new FrmHr_Candidates_Emergency_Contact_EditList(this.GARRERIAMain, strCandidatesID, false);
                else if (menuName == this.mnuEducation.Name)
                    frmDetail = new FrmHr_Candidates_Education_EditList(this.GARRERIAMain, strCandidatesID, string.Empty, false);
                else if (menuName == this.mnuCertification.Name)
                    frmDetail = new FrmHr_Candidates_Certification_EditList(this.GARRERIAMain, strCandidatesID, string.Empty, false);
                else if (menuName == this.mnuBenefit.Name)
                    frmDetail = new FrmHr_Candidates_Benefit(this.GARRERIAMain, strCandidatesID, false);
                else if (menuName == this.mnuExperience.Name)
                    frmDetail = new FrmHr_Candidates_Experience_EditList(this.GARRERIAMain, strCandidatesID, string.Empty, false);
                else if (menuName == this.mnuCollatedOutside.Name)
                    frmDetail = new FrmHr_Candidates_Collated(this.GARRERIAMain, strCandidatesID, Hr_Candidates_Collated_Type.Collated_Not_In_Company, false, false);
                else if (menuName == this.mnuCollatedInside.Name)
                    frmDetail = new FrmHr_Candidates_Collated(this.GARRERIAMain, strCandidatesID, Hr_Candidates_Collated_Type.Collated_In_Company, false, false);

                // Skips showing when no menu item matched.
                if (frmDetail != null)
                    ShowCandidateDetail(frmDetail, strCandidatesID, strCanCode);
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here, and it is rethrown. Other exceptions pass
                // up unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// Hiển thị form chi tiết ứng viên với tiêu đề có mã ứng viên
        /// </summary>
        /// <param name="frmDetail"></param>
        /// <param name="strCandidatesID"></param>
        /// <param name="strCanCode"></param>
        void ShowCandidateDetail(Form frmDetail, string strCandidatesID, string strCanCode)
        {
            // The title is extended with the candidate id and code only while the dialog is open
            // and is restored afterwards, so the form keeps its original title once the dialog
            // returns.
            string oldText = frmDetail.Text;
            frmDetail.Text = oldText + GARRERIAConstant.strCanID + strCandidatesID + GARRERIAConstant.strSeparateSign + strCanCode;
            frmDetail.Owner = MainFormHolder.MainForm;
            DialogResult result = frmDetail.ShowDialog();
            frmDetail.Text = oldText;
        }

        /// <summary>
        /// Opens the same editor as the recruitment-result handler, but from the Recruitment
        /// details button, and does not refilter the grid when the editor closes.
        /// </summary>
        void frmHr_Candidates_Rec_New_Load2(object sender, EventArgs e)
        {
            string strCandidatesID = string.Empty;
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                strCandidatesID = this.grid.ViewGrid.GetFocusedRowCellValue(HR_CAN_ID.Rcd_ID).ToString();
            }
            if (strCandidatesID == string.Empty)
                return;
            FrmHr_Candidates_Rec_EditDetail frmHr_Candidates_Rec_EditDetail = new FrmHr_Candidates_Rec_EditDetail(this.GARRERIAMain, strCandidatesID);
            frmHr_Candidates_Rec_EditDetail.Owner = MainFormHolder.MainForm;
            DialogResult result = frmHr_Candidates_Rec_EditDetail.ShowDialog();
        }

        /// <summary>
        /// ImportExcel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ImportExcel_ItemClick(object sender, EventArgs e)
        {
            try
            {
                // The wait dialog is created before the file dialog. It is hidden and disposed on
                // every exit path below, including when the user cancels.
                splashScreenManager = new DevExpress.Utils.WaitDialogForm(this.GARRERIAMain.ResourceManager.GetString("ImportWaitDialogForm_Description"), this.GARRERIAMain.ResourceManager.GetString("FrmHr_Manage_Repo_Import_Excel", CultureInfo.CurrentCulture), new Size(400, 40));
                string result = string.Empty;
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = this.GARRERIAMain.ResourceManager.GetString("openFileDialog_Filter_ImportExcel");
                // Several files can be chosen. Each is imported on its own and counted in input
                // only when the importer returns true.
                openFile.Multiselect = true;

                int input = 0;

                if (openFile.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string item in openFile.FileNames)
                    {
                        if (item.Length > 0)
                        {
                            // result holds the extension including its dot, and its length is used
                            // to cut the extension off the file name.
                            result = Path.GetExtension(item);

                            try
                            {
                                if (item.Trim() != string.Empty)
                                {
                                    string rcStatus = string.Empty;
                                    string poStatus = string.Empty;

                                    // Only backslash separators are searched. For example, with
                                    // C:\cv\A_B_x.xlsx, tenMax is 5 and the extension length is 5,
                                    // so Substring(6, 16 - 5 - 5 - 1) yields A_B_x.
                                    int tenMax = item.LastIndexOf('\\');

                                    string fileName1 = item.Substring(tenMax + 1, item.Length - result.Length - tenMax - 1);
                                    string zz = fileName1;
                                    // The first two underscore-separated parts (A and B above)
                                    // become the recruitment and position status passed to the
                                    // importer; with no underscore, both stay empty.
                                    string[] arrStr = zz.Split(new char[] { '_' });
                                    if (arrStr.Length > 1)
                                    {
                                        rcStatus = arrStr[0];
                                        poStatus = arrStr[1];
                                    }

                                    splashScreenManager.SetCaption(fileName1);

                                    // A false result shows a failure message naming the file, and
                                    // the loop goes on to the next file.
                                    if (new Import_CV_Candidate_From_Excel(this.GARRERIAMain).Import_Candidates(item, result, rcStatus, poStatus))
                                    {
                                        input = input + 1;
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAConstant.strImportFail + fileName1);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception on one file hides the wait dialog while the error
                                // is shown, then shows the dialog again and continues with the
                                // next file.
                                splashScreenManager.Hide();
                                this.Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                splashScreenManager.Show();
                            }

                        }
                    }
                    // input counts the files whose import returned true.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAConstant.strImportResult + input.ToString() + GARRERIAConstant.strImportRecords);
                }
                splashScreenManager.Hide();
                splashScreenManager.Dispose();
                this.Cursor = Cursors.Default;
                // The grid is refiltered after the import, including when the file dialog was
                // cancelled.
                Filter();
            }
            catch (Exception ex)
            {
                // An outer failure, such as one from the file dialog, ends the import with the
                // wait dialog disposed and the full error text shown.
                splashScreenManager.Hide();
                splashScreenManager.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        /// <summary>
        /// ResultPlan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ResultPlan_ItemClick(object sender, EventArgs e)
        {
            // Builds an id list from every selected row, not only the focused one, and passes it
            // to the result print form titled with strRcResultTitle.
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string strRcd_ID = string.Empty;
                int[] listSelectedRows = this.grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < listSelectedRows.Length; i++)
                {
                    int selectedRow = listSelectedRows[i];

                    // Each id is prefixed with strDoubleQuote and followed by strComma.
                    // Substring(1) then drops the first character of the whole string before it is
                    // handed to the print form.
                    strRcd_ID = strRcd_ID + GARRERIAConstant.strDoubleQuote + this.grid.ViewGrid.GetRowCellValue(selectedRow, HR_CAN_ID.Rcd_ID).ToString() + GARRERIAConstant.strComma;
                }
                FrmHr_Rc_Result_Print rp = new FrmHr_Rc_Result_Print(this.GARRERIAMain, string.Empty, strRcd_ID.Substring(1), GARRERIAConstant.strRcResultTitle);
                DialogResult result = rp.ShowDialog();
            }
        }

        /// <summary>
        /// ExportExcelCV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        void ExportExcelCV(object sender, EventArgs eventArgs)
        {
            try
            {
                // The two system variables hold the prefix lists for the first and second carrier
                // status; every lowercase v is removed from them before use.
                string standardVersion = this.GARRERIAMain.SystemVars["CandidateReportXAEFV"].ToString();
                standardVersion = standardVersion.Replace("v", "");

                string englishVersion = this.GARRERIAMain.SystemVars["CandidateReportEngFV"].ToString();
                englishVersion = englishVersion.Replace("v", "");

                // The candidate rows are updated in memory. Deleted rows are skipped because
                // reading their field values would throw.
                foreach (DataRow row in Hr_Candidates_Info_Object.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // The carrier is worked out from Can_Mobiphone, while the count further
                        // down reads the Mobiphone field.
                        string Position = row[HR_CAN_ID.Can_Mobiphone].ToString().Trim();
                        if (Position.Length > 0)
                        {
                            // A missing leading zero is added. For example, 912345678 becomes
                            // 0912345678, which has 10 characters. Its first three characters,
                            // 091, are looked up with Functions.InList in the first list and then
                            // in the second, and no match gives KHAC.
                            if (Position.Substring(0, 1) != "0")
                                Position = "0" + Position;
                            if (Position.Length == 10)
                            {
                                if (Functions.InList(Position.Substring(0, 3), standardVersion))
                                {
                                    row[HR_CAN_ID.Str_Position] = Hr_Candidates_Position_Status.VIETTEL;
                                }
                                else if (Functions.InList(Position.Substring(0, 3), englishVersion))
                                {
                                    row[HR_CAN_ID.Str_Position] = Hr_Candidates_Position_Status.VINA;
                                }
                                else
                                {
                                    row[HR_CAN_ID.Str_Position] = Hr_Candidates_Position_Status.KHAC;
                                }
                            }
                            else if (Position.Length >= 4 && Functions.InList(Position.Substring(0, 4), standardVersion))
                            {
                                // Numbers of any other length are matched on their first four
                                // characters, against the same two lists in the same order. A
                                // number shorter than four characters after padding, such as 012,
                                // gets KHAC.
                                row[HR_CAN_ID.Str_Position] = Hr_Candidates_Position_Status.VIETTEL;
                            }
                            else if (Position.Length >= 4 && Functions.InList(Position.Substring(0, 4), englishVersion))
                            {
                                row[HR_CAN_ID.Str_Position] = Hr_Candidates_Position_Status.VINA;
                            }
                            else
                            {
                                row[HR_CAN_ID.Str_Position] = Hr_Candidates_Position_Status.KHAC;
                            }
                        }
                        else
                        {
                            // An empty number clears the carrier column.
                            row[HR_CAN_ID.Str_Position] = string.Empty;
                        }

                        // Str_Mobiphone receives the number of comma-separated entries in
                        // Mobiphone.
                        row[HR_CAN_ID.Str_Mobiphone] = CountPhoneNumbers(row[HR_CAN_ID.Mobiphone].ToString());
                    }
                }
                // This method writes only to the in-memory rows; the success message follows the
                // loop.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAConstant.strUpdateSuccess);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown here, whereas the import shows the full
                // exception text.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Đếm số điện thoại trong chuỗi
        /// </summary>
        /// <param name="mobiphone"></param>
        /// <returns></returns>
        private int CountPhoneNumbers(string mobiphone)
        {
            // For example, 0901,0902,0903 gives 3, text with no comma gives 1, and empty text
            // gives 0.
            if (mobiphone == string.Empty)
                return 0;
            string[] numbers = mobiphone.Split(new char[] { ',' });
            if (numbers.Length > 0)
                return numbers.Length;
            return 0;
        }
        #endregion

        /// <summary>
        /// Releases the designer container, which owns the context menu, before the base form's own
        /// disposal.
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
        /// Builds the bottom-panel controls and the grid context menu and wires their events. The
        /// status combo's ComboChange goes to cb_Rc_Status_PropertiesChanged, and each of the
        /// eleven menu items goes to CandidateDetailMenu_Click. Recruitment result calls
        /// frmHr_Candidates_Rec_New_Load, Recruitment details calls frmHr_Candidates_Rec_New_Load2,
        /// Print result calls ResultPlan_ItemClick, and Update carrier calls ExportExcelCV.
        /// btnHistory gets no Click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cb_Rc_Status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.conttractMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCandidateInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecruitmentInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmployeeInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEmergencyContact = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEducation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCertification = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExperience = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCollatedOutside = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCollatedInside = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBenefit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnResultPlan = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnHistory = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnRecDetail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnImportExcel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnResultPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnUpdateCarrier = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.conttractMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(1184, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1184, 488);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1184, 5);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.btnUpdateCarrier);
            this.palBottom.Controls.Add(this.btnResultPrint);
            this.palBottom.Controls.Add(this.btnImportExcel);
            this.palBottom.Controls.Add(this.btnRecDetail);
            this.palBottom.Controls.Add(this.btnHistory);
            this.palBottom.Controls.Add(this.btnResultPlan);
            this.palBottom.Controls.Add(this.cb_Rc_Status);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 519);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1184, 42);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(984, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(200, 488);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(979, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(5, 488);
            // 
            // cb_Rc_Status
            // 
            this.cb_Rc_Status.BackColor = System.Drawing.Color.Transparent;
            this.cb_Rc_Status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_Rc_Status.HelpText = "";
            this.cb_Rc_Status.IsChanged = false;
            this.cb_Rc_Status.LabelLength = 110;
            this.cb_Rc_Status.LabelText = "Recruitment status";
            this.cb_Rc_Status.Location = new System.Drawing.Point(8, 10);
            this.cb_Rc_Status.Name = "cb_Rc_Status";
            this.cb_Rc_Status.Size = new System.Drawing.Size(330, 22);
            this.cb_Rc_Status.TabIndex = 0;
            this.cb_Rc_Status.Text = "Recruitment status";
            this.cb_Rc_Status.ComboChange += new System.EventHandler(this.cb_Rc_Status_PropertiesChanged);
            // 
            // conttractMenuStrip
            // 
            this.conttractMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.conttractMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCandidateInfo,
            this.mnuRecruitmentInfo,
            this.mnuEmployeeInfo,
            this.mnuDocument,
            this.mnuEmergencyContact,
            this.mnuEducation,
            this.mnuCertification,
            this.mnuExperience,
            this.mnuCollatedOutside,
            this.mnuCollatedInside,
            this.mnuBenefit});
            this.conttractMenuStrip.Name = "conttractMenuStrip";
            this.conttractMenuStrip.Size = new System.Drawing.Size(261, 268);
            // 
            // mnuCandidateInfo
            // 
            this.mnuCandidateInfo.Name = "mnuCandidateInfo";
            this.mnuCandidateInfo.Size = new System.Drawing.Size(260, 24);
            this.mnuCandidateInfo.Text = "Candidate information";
            this.mnuCandidateInfo.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuRecruitmentInfo
            // 
            this.mnuRecruitmentInfo.Name = "mnuRecruitmentInfo";
            this.mnuRecruitmentInfo.Size = new System.Drawing.Size(260, 24);
            this.mnuRecruitmentInfo.Text = "Recruitment information";
            this.mnuRecruitmentInfo.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuEmployeeInfo
            // 
            this.mnuEmployeeInfo.Name = "mnuEmployeeInfo";
            this.mnuEmployeeInfo.Size = new System.Drawing.Size(260, 24);
            this.mnuEmployeeInfo.Text = "Employee information";
            this.mnuEmployeeInfo.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuDocument
            // 
            this.mnuDocument.Name = "mnuDocument";
            this.mnuDocument.Size = new System.Drawing.Size(260, 24);
            this.mnuDocument.Text = "Documents";
            this.mnuDocument.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuEmergencyContact
            // 
            this.mnuEmergencyContact.Name = "mnuEmergencyContact";
            this.mnuEmergencyContact.Size = new System.Drawing.Size(260, 24);
            this.mnuEmergencyContact.Text = "Emergency contacts";
            this.mnuEmergencyContact.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuEducation
            // 
            this.mnuEducation.Name = "mnuEducation";
            this.mnuEducation.Size = new System.Drawing.Size(260, 24);
            this.mnuEducation.Text = "Education";
            this.mnuEducation.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuCertification
            // 
            this.mnuCertification.Name = "mnuCertification";
            this.mnuCertification.Size = new System.Drawing.Size(260, 24);
            this.mnuCertification.Text = "Certifications";
            this.mnuCertification.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuExperience
            // 
            this.mnuExperience.Name = "mnuExperience";
            this.mnuExperience.Size = new System.Drawing.Size(260, 24);
            this.mnuExperience.Text = "Work experience";
            this.mnuExperience.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuCollatedOutside
            // 
            this.mnuCollatedOutside.Name = "mnuCollatedOutside";
            this.mnuCollatedOutside.Size = new System.Drawing.Size(260, 24);
            this.mnuCollatedOutside.Text = "Verification outside the company";
            this.mnuCollatedOutside.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuCollatedInside
            // 
            this.mnuCollatedInside.Name = "mnuCollatedInside";
            this.mnuCollatedInside.Size = new System.Drawing.Size(260, 24);
            this.mnuCollatedInside.Text = "Verification inside the company";
            this.mnuCollatedInside.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // mnuBenefit
            // 
            this.mnuBenefit.Name = "mnuBenefit";
            this.mnuBenefit.Size = new System.Drawing.Size(260, 24);
            this.mnuBenefit.Text = "Benefits";
            this.mnuBenefit.Click += new System.EventHandler(this.CandidateDetailMenu_Click);
            // 
            // btnResultPlan
            // 
            this.btnResultPlan.HelpText = "";
            this.btnResultPlan.Location = new System.Drawing.Point(350, 9);
            this.btnResultPlan.Name = "btnResultPlan";
            this.btnResultPlan.Size = new System.Drawing.Size(130, 24);
            this.btnResultPlan.TabIndex = 1;
            this.btnResultPlan.Text = "Recruitment result";
            this.btnResultPlan.Click += new System.EventHandler(this.frmHr_Candidates_Rec_New_Load);
            // 
            // btnHistory
            // 
            this.btnHistory.HelpText = "";
            this.btnHistory.Location = new System.Drawing.Point(486, 9);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(110, 24);
            this.btnHistory.TabIndex = 2;
            this.btnHistory.Text = "History";
            // 
            // btnRecDetail
            // 
            this.btnRecDetail.HelpText = "";
            this.btnRecDetail.Location = new System.Drawing.Point(602, 9);
            this.btnRecDetail.Name = "btnRecDetail";
            this.btnRecDetail.Size = new System.Drawing.Size(130, 24);
            this.btnRecDetail.TabIndex = 3;
            this.btnRecDetail.Text = "Recruitment details";
            this.btnRecDetail.Click += new System.EventHandler(this.frmHr_Candidates_Rec_New_Load2);
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.HelpText = "";
            this.btnImportExcel.Location = new System.Drawing.Point(738, 9);
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.Size = new System.Drawing.Size(110, 24);
            this.btnImportExcel.TabIndex = 4;
            this.btnImportExcel.Text = "Import Excel";
            this.btnImportExcel.Click += new System.EventHandler(this.ImportExcel_ItemClick);
            // 
            // btnResultPrint
            // 
            this.btnResultPrint.HelpText = "";
            this.btnResultPrint.Location = new System.Drawing.Point(854, 9);
            this.btnResultPrint.Name = "btnResultPrint";
            this.btnResultPrint.Size = new System.Drawing.Size(110, 24);
            this.btnResultPrint.TabIndex = 5;
            this.btnResultPrint.Text = "Print result";
            this.btnResultPrint.Click += new System.EventHandler(this.ResultPlan_ItemClick);
            // 
            // btnUpdateCarrier
            // 
            this.btnUpdateCarrier.HelpText = "";
            this.btnUpdateCarrier.Location = new System.Drawing.Point(970, 9);
            this.btnUpdateCarrier.Name = "btnUpdateCarrier";
            this.btnUpdateCarrier.Size = new System.Drawing.Size(120, 24);
            this.btnUpdateCarrier.TabIndex = 6;
            this.btnUpdateCarrier.Text = "Update carrier";
            this.btnUpdateCarrier.ToolTip = "Update the mobile carrier from the phone numbers";
            this.btnUpdateCarrier.Click += new System.EventHandler(this.ExportExcelCV);
            // 
            // FrmHr_Candidates_Info_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmHr_Candidates_Info_List";
            this.Text = "FrmHr_Candidates_Info_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.conttractMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
