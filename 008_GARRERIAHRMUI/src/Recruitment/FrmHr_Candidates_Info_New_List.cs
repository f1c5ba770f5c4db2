/*
 * Shows candidate records in a read-only DevExpress grid, filtered by the recruitment status
 * picked in cb_Status, and acts on the focused row: edit or add, delete, print, CV preview,
 * per-candidate detail lists and a JSON import. The main constructor runs in this order: build
 * controls, attach the context menu, fill the status combo, define the grid columns over
 * DataObject, configure, load the layout, and finally Filter, which puts an SQL condition on
 * DataObject and reloads it. LoadData also stores the same object in hr_Candidates, which is used
 * for deleting and for reloading after an add. pdfDesPath holds the last temporary CV file handed
 * to an external program, so the next preview or closing the form can delete it.
 */
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;
using GARRERIA.Tools;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.Recruitment
{
	
	public class FrmHr_Candidates_Info_New_List : FrmDataList_Layout
	{
		/// <summary>
		/// Reset to false on every status change and set to true only for Not_Join_Recruitment.
		/// SetTextFooter reads it.
		/// </summary>
		bool flag_recruitment_process = false;
		/// <summary>
		/// The same instance as DataObject, typed as the candidate business object. LoadData
		/// assigns it, and it stays null until LoadData runs.
		/// </summary>
		HRMBusiness.Recruitment.Hr_Candidates_Info_New hr_Candidates = null;
		/// <summary>
		/// Assigned only by the data-set constructor: empty when the condition argument is the
		/// literal "CandidatesId", otherwise the condition text itself.
		/// </summary>
		private string CandidatesId = string.Empty;

		private System.ComponentModel.IContainer components = null;
		private GARRERIA.Base.Controls.GARRERIAComboCom cb_Status;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem btn_skill;
		private System.Windows.Forms.ToolStripMenuItem btn_contact;
		private System.Windows.Forms.ToolStripMenuItem btn_previewCV;
		private System.Windows.Forms.ToolStripMenuItem btn_familyMember;
		private System.Windows.Forms.ToolStripMenuItem btn_emergencyContact;
		private System.Windows.Forms.ToolStripMenuItem btn_education;
		private System.Windows.Forms.ToolStripMenuItem btn_certification;
		private System.Windows.Forms.ToolStripMenuItem btn_experience;
		private System.Windows.Forms.ToolStripMenuItem btn_InterviewMark;
		private System.Windows.Forms.ToolStripMenuItem btn_salaryTBH;
		private System.Windows.Forms.ToolStripMenuItem btn_hr_Candidates_Offers_CV;
		private GARRERIA.Base.Controls.GARRERIAButton btn_preview;
		private GARRERIA.Base.Controls.GARRERIAButton btn_exportdataToJson;

		/// <summary>
		/// Builds the controls only. No grid binding, layout loading or filtering happens here.
		/// </summary>
		public FrmHr_Candidates_Info_New_List()
		{
			InitializeComponent();
		}

		public FrmHr_Candidates_Info_New_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, GARRERIAMain.LookupId(LanguageId.Frm_Hr_Candidates_Info_New_List))
        {
			InitializeComponent();
			// Attached before the data calls so that right-clicking a grid row opens the
			// detail-list menu handled by btn_education_Click.
			grid.ContextMenuStrip = contextMenuStrip1;
			// Must run before Filter. Filter calls ToString on cb_Status.ComboBox.EditValue, and
			// that value is null until SetControl sets the default status.
			SetControl();
			// BindGrid reads DataObject.DataSet and its lookup tables, so DataObject must already
			// hold the candidate object when the constructor reaches this line.
			BindGrid();
            ConfigGrid();
			// config
			ConfigAction();
			LoadLayout();
			WindowState = FormWindowState.Maximized;

            // Runs only in this constructor. It loads the rows that match the default status,
            // Joining_Recruitment.
            Filter();
		}

        /// <summary>
        /// Used when the form opens over a supplied data set and condition, which are passed to the
        /// base form. It does not call Filter, so the status combo's condition is not applied at
        /// construction time.
        /// </summary>
        public FrmHr_Candidates_Info_New_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, GARRERIAMain.LookupId(LanguageId.Frm_Hr_Candidates_Info_New_List), condition, val, allowempty)
        {
			// The literal "CandidatesId" leaves the field empty. Any other condition string is
			// stored as it is.
			if (condition == "CandidatesId")
			{
				this.CandidatesId = string.Empty;
			}
			else
			{
				this.CandidatesId = condition;
            }
            InitializeComponent();
			grid.ContextMenuStrip = contextMenuStrip1;
			SetControl();
			BindGrid();
			this.ConfigGrid();
			// config
			ConfigAction();
			LoadLayout();
			this.WindowState = FormWindowState.Maximized;
		}

        /// <summary>
        /// Fills the status combo and picks the starting status.
        /// </summary>
        public void SetControl()
		{
			// Passes the status list plus the DM_DataList "all" entry values to Set. The last flag
			// is true only when C_ALL_Com has text.
			cb_Status.Set(Hr_Candidates_Rec_Status.GetStatusCandidates(this.GARRERIAMain), GARRERIA.HRMBusiness.Common.DM_DataList.C_ALL_ID, DM_DataList.C_ALL_ComID, DM_DataList.C_ALL_Com, DM_DataList.C_ALL_Com.Length > 0);
			cb_Status.ComboBox.EditValue = Hr_Candidates_Rec_Status.Joining_Recruitment;
			// Stays disabled until cb_Status_ComboChange selects Is_Employee or Waiting_browse.
			btn_previewCV.Enabled = false;
        }


		/// <summary>
		/// Mode 0 builds the business object over the form's own DataSet. Any other mode builds a
		/// fresh one with the true flag. Both branches create a Hr_Candidates_Info_New, so the cast
		/// that follows never yields null.
		/// </summary>
		public override void LoadData()
        {
            if (this.Mode == 0)
            {
				this.DataObject = new Hr_Candidates_Info_New(this.GARRERIAMain, this.DataSet);
			}
            else
            {
                DataObject = new Hr_Candidates_Info_New(GARRERIAMain, true);
            }
            hr_Candidates = this.DataObject as Hr_Candidates_Info_New;
        }

		/// <summary>
		/// Declares the editor type of every grid column from the field info of DataObject and then
		/// binds. The combo columns take their lookup tables by name from the same DataSet, so each
		/// named table ("Degree", "Language1", "Interviewers" and so on) must be present there.
		/// </summary>
		public override void BindGrid()
		{
			// Creates the grid over DataObject's DataSet and table. The column setup calls that
			// follow configure the grid created here.
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.TableName);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("CandidatesId"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeesId"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeesCode"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeesName"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeesAlias"), false, true);
			// Sex codes are shown through the shared employee sex list rather than a table in this
			// DataSet.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EmployeesSex"), ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("EmployeesBirthday"));
			// YearExp is a number column formatted with 2 decimals, for example 3.5 years shows as
			// 3.50.
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("YearExp"), 2);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("IDCardNumber"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("IDCardDateof"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("IDCardProvided"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeesHomeAddress"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PhoneNumber"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("CV_FileName"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EducationLevelId"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EducationLevelName"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EducationSchoolId"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EducationSchoolName"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EducationSpecializeId"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("EducationSpecializeName"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("DateFrom"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("DateTo"));
			// Lookup columns store the table's "Id" and display the column named in the last
			// argument. For example, a Degree value of 2 shows the Degree text of the row whose Id
			// is 2.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Degree"), this.DataObject.DataSet.Tables["Degree"], "Id", "Degree");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("GraduatedYear"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("GraduatedDate"));
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ClassificationLearningId"), this.DataObject.DataSet.Tables["ClassificationLearning"], "Id", "ClassificationLearning");
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ClassificationResult"), this.DataObject.DataSet.Tables["ClassificationResult"], "Id", "ClassificationResult");
			// This lookup displays the "ExperienceId" column of TreeExperience, not a name column.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ExperienceId"), this.DataObject.DataSet.Tables["TreeExperience"], "Id", "ExperienceId");
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ExperienceLevelId"), this.DataObject.DataSet.Tables["ExperienceLevel"], "Id", "ExperienceLevel");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ExperienceName"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ExperienceDateFrom"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ExperienceDateTo"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ExperienceNumber"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ExperienceDescription"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactFrom"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactTo"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactContent"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactNumber1"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactRelationship1"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateFrom"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateTo"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactNumber2"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactRelationship2"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateFrom3"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateTo3"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactNumber3"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactRelationship3"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateFrom4"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateTo4"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactNumber4"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactRelationship4"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateFrom5"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("ContactDateTo5"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactNumber5"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ContactRelationship5"), false, true);
			// Uses the same status list as cb_Status, so the stored status codes show as the names
			// offered in the filter.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Status"), Hr_Candidates_Rec_Status.GetStatusCandidates(this.GARRERIAMain));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Note"), false, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("InterviewMark_Level1"), this.DataObject.DataSet.Tables["InterviewMark_Level1"], "Id", "InterviewMark_Level1");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Result_Level1"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultDate_Level1"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultChanges_Level1"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Note_Level1"), false, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("InterviewMark_Level2"), this.DataObject.DataSet.Tables["InterviewMark_Level2"], "Id", "InterviewMark_Level2");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Result_Level2"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultDate_Level2"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultChanges_Level2"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Note_Level2"), false, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("InterviewMark_Level3"), this.DataObject.DataSet.Tables["InterviewMark_Level3"], "Id", "InterviewMark_Level3");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Result_Level3"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultDate_Level3"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultChanges_Level3"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Note_Level3"), false, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("InterviewMark_Level4"), this.DataObject.DataSet.Tables["InterviewMark_Level4"], "Id", "InterviewMark_Level4");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Result_Level4"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultDate_Level4"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultChanges_Level4"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Note_Level4"), false, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("InterviewMark_Level5"), this.DataObject.DataSet.Tables["InterviewMark_Level5"], "Id", "InterviewMark_Level5");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Result_Level5"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultDate_Level5"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_ResultChanges_Level5"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Note_Level5"), false, true);
			// SalaryAmount uses the number-column call without a decimals argument, unlike
			// YearExp.
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("SalaryAmount"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Created"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Created_Date"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Modified"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Modified_Date"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Applied_Position_Name"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Applied_Position_Date"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Line1"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Line2"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Line3"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Line4"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Line5"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("RecruitmentsDate"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("ProvinceId"), false, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("UpdatedTo"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("InterviewMark_SchedDate"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_From"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_To"), false, true);
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Language1Id"), this.DataObject.DataSet.Tables["Language1"], "Id", "Language1");
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Language2Id"), this.DataObject.DataSet.Tables["Language2"], "Id", "Language2");
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Language3Id"), this.DataObject.DataSet.Tables["Language3"], "Id", "Language3");
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SkillName1id"), this.DataObject.DataSet.Tables["SkillName1"], "Id", "SkillName1");
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SkillName2id"), this.DataObject.DataSet.Tables["SkillName2"], "Id", "SkillName2");
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SkillName3id"), this.DataObject.DataSet.Tables["SkillName3"], "Id", "SkillName3");
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Rating1"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Rating2"), false, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Rating3"), false, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Rating4"), false, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Rating5"), false, true);
            // The interviewer lookup is keyed on "ManagerId" rather than "Id".
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("InterviewersId"), this.DataObject.DataSet.Tables["Interviewers"], "ManagerId", "Interviewers");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("IDCardProvinceId"), false, true);
            // ImportFrom is the only text column here set up with false, false instead of false,
            // true.
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ImportFrom"), false, false);
            // The language ability flags are shown as check boxes, seven per language for three
            // languages.
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language1ReadHandwriting"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language1Listening"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language1Speaking"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language1Reading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language1HandwritingLanguages"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language1ListeningReading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language1ListeningSpeakingReading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language2ReadHandwriting"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language2Listening"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language2Speaking"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language2Reading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language2HandwritingLanguages"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language2ListeningReading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language2ListeningSpeakingReading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language3ReadHandwriting"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language3Listening"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language3Speaking"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language3Reading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language3HandwritingLanguages"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language3ListeningReading"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Language3ListeningSpeakingReading"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("ApplicantCompletionDate"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeesCreated"), false, true);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("EmployeesCreatedDate"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeesCreatedContent"), false, true);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("ModifiedDate"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ModifiedName"), false, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PhoneNumberIsShared"), false, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Link_Create"), false, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Secret_Num1"), false,true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Secret_Num2"), false,true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Secret_Num3"), false,true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Secret_Num4"), false,true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("InterviewMark_Secret_Num5"), false,true);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("InterviewMark_Orders_Num1"));
            // Runs after every column is declared, so that the binding sees the full column setup.
            grid.BindData();
        }

        /// <summary>
        /// Deletes the focused candidate through the business object and then removes its row from
        /// the list.
        /// </summary>
        public override void DeleteRecord()
        {
            // A negative handle means no data row is focused, for example on an empty grid.
            // Nothing is deleted.
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle < 0)
            {
                return;
            }

            // The delete permission is checked before the user is asked to confirm.
            CheckSecurityBussiess(DataAction.DeleteAction);
            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize(LanguageId.msg_Delete_Confirm)) == DialogResult.Yes)
            {
               
                    // The id must be non-null, not DBNull and non-empty. If any of the three
                    // checks fails, the confirmed delete ends silently.
                    if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("CandidatesId") != null)
                    {
                        if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("CandidatesId") != System.DBNull.Value)
                        {
                            if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("CandidatesId").ToString() != string.Empty)
                            {
                                
                                string CandidatesId = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("CandidatesId").ToString();

                                string error = string.Empty;
                                try
                                {
                                    // DeleteAllCandidates reports extra detail through error. The
                                    // grid row is removed only when the call returns true. A false
                                    // return leaves the row and shows nothing.
                                    if (hr_Candidates.DeleteAllCandidates(CandidatesId, ref error))
                                    {
                                        // The row is removed by its DataObject.IdField value,
                                        // which may be a different column from CandidatesId.
                                        object id = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetDataRow(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle)[DataObject.IdField];
                                        UpdateDeletedRecord(id);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The exception text and any detail already written to error
                                    // are joined with a line break.
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(ex.ToString(), "\r\n", error));
                                }
                            }
                        }
                    }
                
            }
        }

        /// <summary>
        /// Opens the CV print dialog for the focused candidate. Nothing happens when no data row is
        /// focused.
        /// </summary>
        public override void PrintRecord()
        {
            if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
			{
				string CandidatesId = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("CandidatesId").ToString();
                DialogResult dia = new FrmHr_Candidates_CV_Print(this.GARRERIAMain, CandidatesId, false).ShowDialog();
			}
        }

        /// <summary>
        /// Makes the grid read-only, hides the auto-filter row and raises the header height to 30
        /// for the single-line captions drawn in GridColumnHeaderCustomDraw.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.OptionsBehavior.Editable = false;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.ColumnPanelRowHeight = 30;
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            base.GetfrmDataEditDetail(isnew, id);
        }

        /// <summary>
        /// Resolves the dictionary edit-list form type from the table name through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// With flgnew false and a data row focused, it edits that candidate. Otherwise, including
        /// flgnew false with no focused row, it falls through to the add path. The wait dialog is
        /// hidden before each dialog opens and again in the catch block, so it never stays up
        /// behind a modal form.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            try
             {
                this.GARRERIAMain.WaitDialogShow("", "", 0, 130);
                if (!flgnew)
                {
                    if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle >= 0)
                    {
                        // The edit permission is checked only on the edit path. The add path
                        // checks the add permission below.
                        CheckSecurityBussiess(DataAction.EditAction);
                       

                        DataRow drcurrent = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetDataRow(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle);
                        string candidatesId = drcurrent["CandidatesId"].ToString();
                        string employeesId = drcurrent["EmployeesId"].ToString();
                        string fileFolderCVHistory = drcurrent["FileFolderCVHistory"].ToString();
                        // The row index is saved so that focus can return to the same position
                        // after the reload. Focus is restored by position, so it lands on whatever
                        // row sits at that index after reloading.
                        int rows = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle;

                        FrmHr_Candidates_Info_New_EditDetail editdetail = new FrmHr_Candidates_Info_New_EditDetail(this.GARRERIAMain, candidatesId,false, true);
                        string Text = editdetail.Text;
                        // The editor receives the ids through its caption, in the form
                        // caption|~|candidatesId|~|employeesId|~|folder, for example
                        // "Candidate|~|C01|~|E05|~|cv\\C01".
                        editdetail.Text = string.Concat(new string[] { Text, "|~|", candidatesId, "|~|", employeesId, "|~|", fileFolderCVHistory });


                        this.GARRERIAMain.WaitDialogHide();

                        if (editdetail.ShowDialog() == DialogResult.OK)
                        {
                            // Runs only when the editor returns OK. LoadData replaces DataObject
                            // and hr_Candidates with a newly built object.
                            this.LoadData();
							((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle = rows;
                        }

                        // Stops here so that the add path below does not also run after an edit.
                        return;
                    }
                }
                CheckSecurityBussiess(DataAction.AddAction);

				// A new record opens the editor with an empty candidate id and the caller's
				// flgnew.
				FrmHr_Candidates_Info_New_EditDetail editdetail2 = new FrmHr_Candidates_Info_New_EditDetail(this.GARRERIAMain, "", flgnew, false);
				this.GARRERIAMain.WaitDialogHide();
				if (editdetail2.ShowDialog() == DialogResult.OK)
                {
                    // After an add, the existing business object is reloaded instead of being
                    // replaced as on the edit path.
                    hr_Candidates.LoadData();
				}
			}
            catch (Exception ex)
            {
                this.GARRERIAMain.WaitDialogHide();
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
		}

        /// <summary>
        /// After the base layout loads, the edit-list toolbar item is hidden and delete is
        /// disabled.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
			this.toolbar.EditListVisible = BarItemVisibility.Never;
            toolbar.DeleteEnable = false;
        }

        public override void SetTextFooter()
        {
            base.SetTextFooter();
            // Delete is disabled in both branches, so flag_recruitment_process does not change the
            // toolbar state here.
            if (flag_recruitment_process)
            {
                toolbar.DeleteEnable = false;
                return;
            }
            toolbar.DeleteEnable = false;
        }

        /// <summary>
        /// Draws every header caption on one line with an ellipsis. Default header painting runs
        /// first with the caption blanked, and then the text is drawn into the saved caption
        /// rectangle. Handled is set to true so the grid does not draw the caption a second time.
        /// Any exception is swallowed, so a failed draw never interrupts painting.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
				if(e.Column != null)
                {
                    // The caption rectangle is read before the caption is cleared. The default
                    // painter still lays out the header and sort glyph without the text.
                    Rectangle r = e.Info.CaptionRect;
                    e.Info.Caption = "";
					e.Painter.DrawObject(e.Info);
					Graphics g = e.Graphics;
                    GraphicsState state = g.Save();
					
					// vẽ chữ
					StringFormat format = new StringFormat();
					format.Trimming = StringTrimming.EllipsisCharacter;
					format.FormatFlags |= StringFormatFlags.NoWrap;
					format.FormatFlags |= StringFormatFlags.NoClip;
					e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), r, format);
					// khôi phục lại
					e.Graphics.Restore(state);
					e.Handled = true;
				}
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restricts DataObject to candidates that have a Hr_Candidates_Rec row with the selected
        /// status, reloads it, refreshes the summaries and resizes the row indicator. Exceptions
        /// are passed on to the caller.
        /// </summary>
        public void Filter()
        {
            try
            {
                string status = cb_Status.ComboBox.EditValue.ToString().Trim();
                // An empty status value takes the branch without a status subquery.
                if (status != string.Empty)
                {
                    this.hr_Candidates.CandidatesId = "CandidatesId";
                    this.DataObject.Condittion = "CandidatesId in (select CandidatesId from dbo.Hr_Candidates_Rec where Status = ";
                    // Single quotes are doubled before the value goes into the SQL text. For
                    // example, O'K becomes Status = 'O''K'.
                    this.DataObject.Condittion = string.Concat(this.DataObject.Condittion, "'", status.Replace("'", "''"), "')");
                    this.DataObject.LoadData();
					((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).UpdateSummary();
                }
                else
                {
                    // Without a status, the condition is only the text "CandidatesId", and the
                    // status subquery is not applied.
                    this.DataObject.Condittion = "CandidatesId";
                    this.DataObject.LoadData();
					((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).UpdateSummary();
                }
                // The indicator column width follows the visible row count, so for example 1000
                // rows gets room for four digits.
                grid.SetIndicatorWidth(((DevExpress.XtraGrid.Views.Base.BaseView)grid.ViewGrid).RowCount);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resets the preview menu item and the flag before each status is evaluated, so a value
        /// left over from the previous status never carries forward. It then reloads through
        /// Filter.
        /// </summary>
        private void cb_Status_ComboChange(object sender, EventArgs e)
        {
            btn_previewCV.Enabled = false;
            this.flag_recruitment_process = false;
            if (cb_Status.ComboBox.EditValue.ToString() == GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Rec_Status.Not_Join_Recruitment)
            {
                this.flag_recruitment_process = true;
            }

            // Preview CV is enabled only for the Is_Employee and Waiting_browse statuses.
            if (cb_Status.ComboBox.EditValue.ToString() == GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Rec_Status.Is_Employee || cb_Status.ComboBox.EditValue.ToString() == GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Rec_Status.Waiting_browse)
            {
                btn_previewCV.Enabled = true;
            }

            this.Filter();
        }

        /// <summary>
        /// Opens the status editor for the focused candidate and then reloads whatever the dialog
        /// result is. A status change can move the candidate out of the current filter.
        /// </summary>
        private void btn_update_status_Click(object sender, EventArgs e)
        {
            string candidatesId = string.Empty; 
            if(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle >= 0)
            {
                candidatesId = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("CandidatesId").ToString();
            }

            // No focused row, or an empty id, opens nothing.
            if(candidatesId == string.Empty)
            {
                return;
            }
            Form frm = new FrmHr_Candidates_Rec_EditDetail(GARRERIAMain,candidatesId);
            DialogResult a = frm.ShowDialog();
            this.Filter();
        }

        /// <summary>
        /// The temporary CV file last opened by an external program. Empty means there is nothing
        /// to delete.
        /// </summary>
        string pdfDesPath = string.Empty;
        /// <summary>
        /// The document types, besides those of the built-in viewer, that the preview hands to the
        /// program registered for them; a CV of any other type gets the download message.
        /// </summary>
        private static readonly string[] ShellOpenedTypes = { ".doc", ".docx", ".dot", ".dotx", ".rtf", ".txt", ".odt", ".xls", ".xlsx", ".xlt", ".ppt", ".pptx", ".pps", ".jpeg", ".gif", ".bmp", ".tif", ".tiff" };
        /// <summary>
        /// Fetches the focused candidate's CV bytes, writes them to a file in the temp folder and
        /// shows them. PDF, JPG and PNG open in the built-in viewer, the types in ShellOpenedTypes
        /// open in their registered program, and everything else gets the download message.
        /// </summary>
        private void btn_preview_Click(object sender, EventArgs e)
        {
            if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle >= 0)
            {
                var pathFile = string.Empty;
				try
				{
					// The previous external file is deleted first, because the fixed file name for
					// the same candidate would otherwise collide.
					if (pdfDesPath.Length != 0)
					{
						System.IO.File.Delete(pdfDesPath);
					}
				}
				catch(Exception)
				{
                    // If the delete fails, for example because the file is still open, the path is
                    // forgotten and no later retry is made.
                    pdfDesPath = string.Empty;
				}

                try
                {
                    string CandidatesId = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("CandidatesId").ToString();
                    // LazyLoadCV returns a task. Wait blocks the UI thread while the wait dialog
                    // is shown.
                    var previewCV = Hr_Candidates_Other_New.LazyLoadCV(this.GARRERIAMain, CandidatesId);
                    this.GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageId.notification, LanguageId.process_is_working), "", 0, 130);

                    previewCV.Wait();
                    this.GARRERIAMain.WaitDialogHide();

                    // A null result means no CV is stored, and the user gets the download message.
                    if (previewCV.Result != null)
                    {
                        // The type includes the leading dot. It is compared case-insensitively
                        // below.
                        string fileType = Hr_Candidates_Other_New.LoadCVType(GARRERIAMain, CandidatesId);
                        string file_name = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("EmployeesId").ToString();
                        string file_name_without_type = string.Concat("Preview CV ", CandidatesId, " - ", file_name);

                        // For candidate C01, employee E05 and type .pdf, the file is
                        // %TEMP%\Preview CV C01 - E05.pdf.
                        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Concat(file_name_without_type, fileType));
                        pathFile = string.Concat(file_name_without_type, fileType);

                        // FileMode.Create overwrites a file left from an earlier preview of the
                        // same candidate.
                        using (FileStream f = new FileStream(path, FileMode.Create))
                        {
                            f.Write(previewCV.Result, 0, previewCV.Result.Length);
                        }

                        if (fileType.ToLower() == ".pdf" || fileType.ToLower() == ".jpg" || fileType.ToLower() == ".png")
                        {
                            // Files shown in the built-in viewer are not recorded in pdfDesPath,
                            // so they are not deleted on the next preview or on close.
                            FrmViewFile frm_view_file = new FrmViewFile(path, fileType);
                            DialogResult dia = frm_view_file.ShowDialog((IWin32Window)this);
                            
                            // The viewer's image is disposed after the dialog closes, which
                            // releases the image it holds.
                            if (frm_view_file.PicEdit != null)
                            {
                                frm_view_file.PicEdit.Image.Dispose();
                            }
                        }
                        else if (IsExecutableFileType(path) || Array.IndexOf(ShellOpenedTypes, fileType.ToLower()) < 0)
                        {
                            // Reached when the extension is listed in PATHEXT or is not in
                            // ShellOpenedTypes. The file is already written to the temp folder but
                            // is not opened.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageId.message, LanguageId.Hr_CV_Download_Message));
                        }
                        else
                        {
                            // Opens the file with the "Open" verb of the program registered for
                            // its extension, in a maximized window.
                            Process process = new Process();
                            var processPath = path;
                            process.StartInfo.FileName = processPath;
                            process.StartInfo.Verb = "Open";
                            process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                            bool b = process.Start();
                            // Recorded so that the next preview or OnClosed can delete this file.
                            pdfDesPath = path;
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageId.message, LanguageId.Hr_CV_Download_Message));
                    }
                }
                catch (Exception ex)
                {
                    // Hides the wait dialog, which may still be showing if the failure came from
                    // the task.
                    this.GARRERIAMain.WaitDialogHide();

                    // File errors show the download message followed by the file name. Other
                    // exceptions go to the exception manager.
                    if (ex is IOException)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageId.message, LanguageId.Hr_CV_Download_Message), pathFile));
                    }
                    else
                    {
                        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the file's extension appears in the PATHEXT variable, compared
        /// case-insensitively. Trailing dots and spaces are trimmed first, so "cv.EXE. " yields
        /// ".EXE", which matches ".COM;.EXE;.BAT". A path without an extension, or an unset
        /// PATHEXT, returns false.
        /// </summary>
        private static bool IsExecutableFileType(string path)
        {
            string extension = Path.GetExtension(path.TrimEnd('.', ' '));
            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }
            string pathExt = Environment.GetEnvironmentVariable("PATHEXT") ?? string.Empty;
            foreach (string item in pathExt.Split(';'))
            {
                if (string.Equals(item.Trim(), extension, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes the last externally opened CV file when the form closes. A failed delete is
        /// ignored, and the path is cleared in every case.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (pdfDesPath.Length != 0)
            {
                try
                {
                    System.IO.File.Delete(pdfDesPath);
                }
                catch (Exception)
                {
                }
                finally
                {
                    pdfDesPath = string.Empty;
                }
            }
        }

        /// <summary>
        /// Lists the JSON endpoints mapped to this table, lets the user pick one, imports its data
        /// into the table through a fresh business object on OK, and then reloads.
        /// </summary>
        private void btn_exportdataToJson_Click(object sender, EventArgs e)
        {
            try
            {
                var tableNames = Dm_Json_End_Point_Maping.LoadAllApiOfTable(this.GARRERIAMain, DataObject.TableName);
                var frmArgument = new Base.Forms.FrmAdd_Value_Column_Permission(this.GARRERIAMain, tableNames, "", "Import Json Bluefield", "Table End Point", GARRERIA.Base.Controls.ComboComType.NameOnly, "CandidatesId");
                var res = frmArgument.ShowDialog(this);
                // The picker's own DialogResult is checked. Only OK imports anything.
                if (frmArgument.DialogResult == DialogResult.OK)
                {
                    // The chosen endpoint is passed as the text of the picker's value.
                    Dm_Json_End_Point_Maping.AddJsonDataToTargetTable(this.GARRERIAMain, new Hr_Candidates_Info_New(this.GARRERIAMain, true), frmArgument.value.ToString(), true);
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		/// <summary>
		/// A shared click handler for every item of the grid context menu. It reads the focused
		/// candidate's ids and opens the detail list named by the clicked item.
		/// </summary>
		private void btn_education_Click(object sender, EventArgs e)
		{
            try
            {
                if (Convert.ToBoolean(this.GARRERIAMain.SystemVars[ShareSystem.Employee_Ass_Perm_Controler]))
                {
                    var lstuserPermission = Json_Data.CheckColumnPermission(this.GARRERIAMain, this.GARRERIAMain.UserInfo.EmployeeId);
                }
                string CandidatesId = string.Empty;
                string EmployeesId = string.Empty;

                if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle >= 0)
                {
                    DataRow dr = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetDataRow(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle);
                    CandidatesId = dr["CandidatesId"].ToString();
                    EmployeesId = dr["EmployeesId"].ToString();
                    string FileFolderCVHistory = dr["FileFolderCVHistory"].ToString();
				}

				// With no focused row, CandidatesId stays empty and the user is asked to pick a
				// candidate.
				if ((CandidatesId == "") || (CandidatesId == null))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(LanguageId.Frm_Recruitment_Choose_CandidatesId));
                    return;
                }

                // Dispatch uses the menu item's Name, so renaming an item in the designer silently
                // stops its form from opening.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "btn_education":
                        {
                            DialogResult a = new FrmHr_Candidates_Education_EditList(this.GARRERIAMain, CandidatesId, EmployeesId, false).ShowDialog();
                            break;
                        }
                    case "btn_certification":
                        {
                            DialogResult a = new FrmHr_Candidates_Certification_EditList(this.GARRERIAMain, CandidatesId, EmployeesId, false).ShowDialog();
                            break;
                        }
                    case "btn_experience":
                        {
                            DialogResult a = new FrmHr_Candidates_Experience_EditList(this.GARRERIAMain, CandidatesId, EmployeesId, false).ShowDialog();
                            break;
                        }
                    case "btn_emergencyContact":
                        {
                            // The emergency contact list takes no trailing flag, unlike the other
                            // three lists.
                            DialogResult a = new FrmHr_Candidates_Emergency_Contact_EditList(this.GARRERIAMain, CandidatesId, EmployeesId).ShowDialog();
                            break;
                        }
                }
            }
            catch (GARRERIAException ex)
			{
				// Only GARRERIAException is caught and logged, under the form name joined with the
				// handler name. Other exceptions leave the handler.
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
				ExceptionManager.SaveLogError(string.Concat(this.Name, "btn_education_Click"), (Exception)ex);
            }
        }

        /// <summary>
        /// After the base layout is saved, the context menu is reattached, and each non-separator
        /// item from index 4 onward is saved with its upper-cased name, visibility, width and image
        /// index. With the 11 items built in InitializeComponent, that covers indices 4 to 10, from
        /// btn_emergencyContact to btn_hr_Candidates_Offers_CV. The first four items are not saved.
        /// </summary>
        public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (contextMenuStrip1 != null)
            {
                grid.ContextMenuStrip = this.contextMenuStrip1;
                ToolStripItem _item = null;
                for (int i = 4; i < this.contextMenuStrip1.Items.Count; i++)
                {
                    if ((grid.ContextMenuStrip.Items[i] as System.Windows.Forms.ToolStripSeparator) == null)
                    {
                        _item = this.contextMenuStrip1.Items[i];
                        this.GARRERIAMain.GridManager.SaveContextMenuStip(this.Name, "ContextMenuStrip", _item.Name.ToUpper(), false, _item.Available, _item.Width, _item.ImageIndex, 0, false,
                        false, false, "ToolStripMenuItem", "");
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bottom panel with the status combo, the preview button and the import button,
        /// and builds the 11-item context menu. Every menu item's Click is wired to
        /// btn_education_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Candidates_Info_New_List));
            this.cb_Status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btn_skill = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_contact = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_previewCV = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_familyMember = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_emergencyContact = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_education = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_certification = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_experience = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_InterviewMark = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_salaryTBH = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_hr_Candidates_Offers_CV = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_preview = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_exportdataToJson = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1184, 31);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1184, 510);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1180, 506);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btn_exportdataToJson);
            this.palBottom.Controls.Add(this.btn_preview);
            this.palBottom.Controls.Add(this.cb_Status);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 541);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1184, 40);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1184, 31);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(0, 510);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(0, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(0, 510);
            // 
            // cb_Status
            // 
            this.cb_Status.BackColor = System.Drawing.Color.Transparent;
            this.cb_Status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_Status.HelpText = "";
            this.cb_Status.IsChanged = false;
            this.cb_Status.LabelLength = 80;
            this.cb_Status.LabelText = "Status";
            this.cb_Status.Location = new System.Drawing.Point(8, 9);
            this.cb_Status.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Status.Name = "cb_Status";
            this.cb_Status.Size = new System.Drawing.Size(320, 22);
            this.cb_Status.TabIndex = 0;
            this.cb_Status.Text = "Status";
            this.cb_Status.ComboChange += new System.EventHandler(this.cb_Status_ComboChange);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_skill,
            this.btn_contact,
            this.btn_previewCV,
            this.btn_familyMember,
            this.btn_emergencyContact,
            this.btn_education,
            this.btn_certification,
            this.btn_experience,
            this.btn_InterviewMark,
            this.btn_salaryTBH,
            this.btn_hr_Candidates_Offers_CV});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(220, 268);
            // 
            // btn_skill
            // 
            this.btn_skill.Name = "btn_skill";
            this.btn_skill.Size = new System.Drawing.Size(219, 24);
            this.btn_skill.Text = "Skills";
            this.btn_skill.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_contact
            // 
            this.btn_contact.Name = "btn_contact";
            this.btn_contact.Size = new System.Drawing.Size(219, 24);
            this.btn_contact.Text = "Contacts";
            this.btn_contact.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_previewCV
            // 
            this.btn_previewCV.Name = "btn_previewCV";
            this.btn_previewCV.Size = new System.Drawing.Size(219, 24);
            this.btn_previewCV.Text = "Preview CV";
            this.btn_previewCV.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_familyMember
            // 
            this.btn_familyMember.Name = "btn_familyMember";
            this.btn_familyMember.Size = new System.Drawing.Size(219, 24);
            this.btn_familyMember.Text = "Family members";
            this.btn_familyMember.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_emergencyContact
            // 
            this.btn_emergencyContact.Name = "btn_emergencyContact";
            this.btn_emergencyContact.Size = new System.Drawing.Size(219, 24);
            this.btn_emergencyContact.Text = "Emergency contacts";
            this.btn_emergencyContact.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_education
            // 
            this.btn_education.Name = "btn_education";
            this.btn_education.Size = new System.Drawing.Size(219, 24);
            this.btn_education.Text = "Education";
            this.btn_education.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_certification
            // 
            this.btn_certification.Name = "btn_certification";
            this.btn_certification.Size = new System.Drawing.Size(219, 24);
            this.btn_certification.Text = "Certifications";
            this.btn_certification.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_experience
            // 
            this.btn_experience.Name = "btn_experience";
            this.btn_experience.Size = new System.Drawing.Size(219, 24);
            this.btn_experience.Text = "Experience";
            this.btn_experience.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_InterviewMark
            // 
            this.btn_InterviewMark.Name = "btn_InterviewMark";
            this.btn_InterviewMark.Size = new System.Drawing.Size(219, 24);
            this.btn_InterviewMark.Text = "Interview marks";
            this.btn_InterviewMark.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_salaryTBH
            // 
            this.btn_salaryTBH.Name = "btn_salaryTBH";
            this.btn_salaryTBH.Size = new System.Drawing.Size(219, 24);
            this.btn_salaryTBH.Text = "Salary";
            this.btn_salaryTBH.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_hr_Candidates_Offers_CV
            // 
            this.btn_hr_Candidates_Offers_CV.Name = "btn_hr_Candidates_Offers_CV";
            this.btn_hr_Candidates_Offers_CV.Size = new System.Drawing.Size(219, 24);
            this.btn_hr_Candidates_Offers_CV.Text = "Offers";
            this.btn_hr_Candidates_Offers_CV.Click += new System.EventHandler(this.btn_education_Click);
            // 
            // btn_preview
            // 
            this.btn_preview.Appearance.Options.UseTextOptions = true;
            this.btn_preview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_preview.HelpText = "";
            this.btn_preview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_preview.ImageOptions.Image")));
            this.btn_preview.Location = new System.Drawing.Point(340, 6);
            this.btn_preview.Margin = new System.Windows.Forms.Padding(4);
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new System.Drawing.Size(120, 28);
            this.btn_preview.TabIndex = 1;
            this.btn_preview.Text = "Preview CV";
            this.btn_preview.Click += new System.EventHandler(this.btn_preview_Click);
            // 
            // btn_exportdataToJson
            // 
            this.btn_exportdataToJson.Appearance.Options.UseTextOptions = true;
            this.btn_exportdataToJson.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_exportdataToJson.HelpText = "";
            this.btn_exportdataToJson.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_exportdataToJson.ImageOptions.Image")));
            this.btn_exportdataToJson.Location = new System.Drawing.Point(468, 6);
            this.btn_exportdataToJson.Name = "btn_exportdataToJson";
            this.btn_exportdataToJson.Size = new System.Drawing.Size(120, 28);
            this.btn_exportdataToJson.TabIndex = 2;
            this.btn_exportdataToJson.Text = "Import Json";
            this.btn_exportdataToJson.Click += new System.EventHandler(this.btn_exportdataToJson_Click);
            // 
            // FrmHr_Candidates_Info_New_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 581);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmHr_Candidates_Info_New_List";
            this.Text = "FrmHr_Candidates_Info_New_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	}
}
