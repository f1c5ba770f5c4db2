/*
 * Sets up the recruitment-round list grid. It builds the grid from the form's DataObject, declares
 * how each listed field is shown and edited, binds the rows, and then hooks the view's editing,
 * painting and value-change events. Each column is found by name through DataObject.GetFieldInfo.
 * Combo columns draw their choices either from tables already held in DataObject.DataSet, looked
 * up by the GARRERIAMain table descriptors, or from lists built by RoundLoader,
 * Hr_Candidates_Rec_Status and Hr_Employee_Sex. The order of calls matters: CreateGrid first, all
 * column setup between it and BindData, and event handlers last.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
	public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
	{
		/// <summary>
		/// Overrides the FrmDataEditList hook and runs as one straight sequence with no branches.
		/// Adding a field to the grid means adding a setup call somewhere between CreateGrid and
		/// BindData, picking the Set method that matches how the field should be edited.
		/// </summary>
		public override void BindGrid()
		{
			// Must run before any column call, because each Set call below configures the grid
			// built here from the DataSet, the bound table and its name. The combo calls later
			// index the same DataObject.DataSet, so that set must already hold their source tables
			// by this point.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// HiringProcessId is the only field set up as a button column. Its field name comes
			// from HrmResourceKey rather than from a string literal.
			grid.SetButton(DataObject.GetFieldInfo(HrmResourceKey.HiringProcessId.ToString()));
			// Plain text columns come in two forms, with and without a trailing false argument.
			// The argument is passed through to the grid as written for each field, so keep that
			// per-field choice when moving or copying a line.
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundCode"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundName"), false);
			// The combo form used here takes the field, a source, two column names of that source,
			// ComboComType.NameOnly and an optional false. The source here is the round list from
			// RoundLoader.LoadRoundAll, and the two names are RoundGroupName and RoundGroup.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("RoundGroup"), RoundLoader.LoadRoundAll(), "RoundGroupName", "RoundGroup", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			// The two-argument combo form takes only the field and a ready-made list. This list
			// comes from Hr_Candidates_Rec_Status.GetResultStatusNew, built from GARRERIAMain.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("RoundResult"), Hr_Candidates_Rec_Status.GetResultStatusNew(GARRERIAMain));
			// RoundNextId calls RoundLoader.LoadRoundAll again with the same column names as
			// RoundGroup, rather than reusing the earlier result.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("RoundNextId"), RoundLoader.LoadRoundAll(), "RoundGroupName", "RoundGroup", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundOrderNumber"));
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundDescription"));
			// RoundDate is the only column set up through SetDateTimeColumn. It passes the string
			// "R" as its extra argument.
			grid.SetDateTimeColumn(DataObject.GetFieldInfo("RoundDate"), "R");
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundMoreInfor"));
			// Employee choices come from the employee table inside DataObject.DataSet, found by
			// GARRERIAMain.garreria_Employee.DBTableName. DataTableCollection's string indexer
			// yields null for a name it does not hold, so that table has to be loaded into the
			// same DataSet before this runs.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrmResourceKey.EmployeeId.ToString()), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], "EmployeeName", HrmResourceKey.EmployeeId.ToString(), GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			// ScheduleName and CandidateName, on this line and the next, are the only two fields
			// set up as lookup text columns.
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("ScheduleName"));
			grid.SetLookupTextColumn(DataObject.GetFieldInfo(HrmResourceKey.CandidateName.ToString()));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidatePhone"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateEmail"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundSpeaker"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundSpeakerPosition"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundSpeakerPhone"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundSpeakerEmail"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundSpeakerCode"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundSourceCode"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundPosition"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundResultOrder"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("HiringName"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("JobApplicationId"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("ScheduleId"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("RoundTemplateRating"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeFullName"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeCode"), false);
			// Check columns begin here with IsPosition through IsEnd. OnlineMeeting and
			// MeetingPassword further down are set up the same way.
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsPosition"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsSpeaker"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsClosed"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsSend"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsNetxAll"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsRating"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsScreen"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsStart"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsEnd"));
			// Date columns come in two forms: with two empty-string arguments, as in this run of
			// round times, or with the field alone, as with the HRInput dates below. Keep the form
			// used for each field when editing.
			grid.SetDateColumn(DataObject.GetFieldInfo("RoundOfferTime"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("RoundReceiveTime"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("RoundRequestTime"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("RoundStartTime"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("RoundExpireTime"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("RoundSendTime"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("RoundEndTime"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("DatePlanStart"), "", "");
			grid.SetDateColumn(DataObject.GetFieldInfo("DatePlanEnd"), "", "");
			// PlanStartTime and PlanEndTime are set up as text columns, while the DatePlanStart
			// and DatePlanEnd fields just above are date columns.
			grid.SetTextColumn(DataObject.GetFieldInfo("PlanStartTime"));
			grid.SetTextColumn(DataObject.GetFieldInfo("PlanEndTime"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("OnlineMeeting"));
			grid.SetCheckColumn(DataObject.GetFieldInfo("MeetingPassword"));
			// The source-name combo passes ApplicationSourceName for both column names, and it
			// reads its choices from the candidate-source table in the same DataSet.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ApplicationSourceName"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Candidates_Source.DBTableName], "ApplicationSourceName", "ApplicationSourceName", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("GeneralInformation"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputName"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputCode"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputDepartmentCode"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputDepartmentName"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRInputDateBirth"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputBirthplace"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputPhone"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputEmail"));
			grid.SetTextColumn(DataObject.GetFieldInfo("DetailHRInputAddress"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRInputStartDate"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRInputEndDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputEducation"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputWorkYear"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputWorkPlace"));
			// Industry and job-level combos pass the key built from HrmResourceKey.Id as their
			// first column name and the field's own name as the second. HRRIndustry further down
			// uses the same industry table with this same pattern.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRInputWorkIndustry"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Common_Manager_Reference_Industry.DBTableName], HrmResourceKey.Id.ToString(), "HRInputWorkIndustry", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRInputJobLevel"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Job_Level.DBTableName], HrmResourceKey.Id.ToString(), "HRInputJobLevel", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRInputCity"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Common_Manager_Reference_Place.DBTableName], "PlaceNameIdPath", "HRInputCity", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputCareerDetails"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRInputApplicationDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRInputSalaryRange"));
			// Gender choices come from a list built by Hr_Employee_Sex.GetEmployeeSexList with
			// GARRERIAMain, not from a table in the DataSet.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRInputGender"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
			grid.SetDateColumn(DataObject.GetFieldInfo("DateSendEmail"), "", "");
			// Each SetNumberColumn call in this method passes the AccessibleFlagNumber key as its
			// second argument. There are eight of them: NumberEmail, NumberOfPeople,
			// HROffJPSalaryNew, ChangeNewSalary, HROffJPNumber, TotalPending, ReminderTime1 and
			// ReminderTime2.
			grid.SetNumberColumn(DataObject.GetFieldInfo("NumberEmail"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetTextColumn(DataObject.GetFieldInfo("EmailTemplate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRNationality"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRCountry"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRResidentAddress"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRPassport"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRDatePassport"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRIssuedBy"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HREthnic"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRTimeInterview"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRResidentPlace"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRDateForIden"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRReasonLeave"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRStartWork"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRPastJobPosition"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRStartWorkPastJob"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRRIndustry"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Common_Manager_Reference_Industry.DBTableName], HrmResourceKey.Id.ToString(), "HRRIndustry", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("HRReason"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRNegoWorkingDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRNegoSalary"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HROffWorkingDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRApprovalSalary"));
			// The work-place combo reads the employee-position table and passes the Id and
			// PositionName keys from HrmResourceKey as its two column names.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRIWorkPlace"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Position.DBTableName], HrmResourceKey.Id.ToString(), HrmResourceKey.PositionName.ToString(), GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HRICode"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Department.DBTableName], "DepartmentCode", "HRICode", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("HRIReason"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRTestingTime"));
			grid.SetTextColumn(DataObject.GetFieldInfo("TestingTimeAll"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRTExpireTime"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRTStartTime"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateRefereeName"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateRefereePhone"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateRefereeEmail"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateRefereeUsername"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateHistoryCode"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateHistoryTime"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateHistoryMethod"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateHistoryDetails"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateContractSource"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateContractCode"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateContractCodePackages"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateContractFile"));
			grid.SetDateColumn(DataObject.GetFieldInfo("CandidateContractStartDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CandidateContractDetails"));
			// This employee combo passes the EmployeeId key before EmployeeName, the reverse of
			// the EmployeeId combo above. ChangeListAccount and ChangeFormworkManagementOther
			// follow this order too, so keep the order given for each field when copying a line.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeEmployeeId"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], HrmResourceKey.EmployeeId.ToString(), "EmployeeName", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeDepartmentCode"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Department.DBTableName], "DepartmentCode", "ChangeDepartmentCode", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeContractTransferCode"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Level_Reward.DBTableName], "LevelName", "ChangeContractTransferCode", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangePosition"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("NumberOfPeople"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetTextColumn(DataObject.GetFieldInfo("HRTGender"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRTTypeOf"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRTProvince"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRTTypeJob"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HRTEndtDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRTResult"));
			// Other-result choices come from the candidate-result table, with ResultName and the
			// ResultId key as the two column names.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROtherResult"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Candidates_Result.DBTableName], "ResultName", HrmResourceKey.ResultId.ToString(), GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffStatus"));
			// Offer-status choices are a list from RoundLoader.LoadOfferStatus and use the
			// two-argument combo form, as does the payment-type combo further down.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffStatusName"), RoundLoader.LoadOfferStatus());
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffContentEmail"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffAcceptContentEmail"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJobPosition"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPPosition"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPDepartment"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPNationality"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPWorkPlace"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HROffJPBeginDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPContractSigner"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPContractType"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffJPWorkTimeGroup"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Worktime_Group.DBTableName], "WorktimeGroupName", "HROffJPWorkTimeGroup", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffJPWorkShift"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Shift.DBTableName], "ShiftName", "HROffJPWorkShift", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPStatusWork"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPSalary"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("HROffJPSalaryNew"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPStatePayment"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPStatePaymentDon"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPSuspendedBy"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPSuspendedTime"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPContent"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPCostPayment"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffJPTypePayment"), RoundLoader.LoadTypePayment());
			// The offer status column reads the candidate status table from the DataSet. Its first
			// column name is the literal CandidatesStatusCode and its second is the same name
			// taken from HrmResourceKey.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffJPStatus"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Candidates_Rec_Status.DBTableName], "CandidatesStatusCode", HrmResourceKey.CandidatesStatusCode.ToString(), GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPContractPay"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPContractDueDate"));
			// HROffJPContractOtherPerson and the three HROffPic combos further down all pick from
			// the employee table with EmployeeName first. Each one passes its own field name as
			// the second column name.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffJPContractOtherPerson"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], "EmployeeName", "HROffJPContractOtherPerson", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPContractOrther"));
			grid.SetTextColumn(DataObject.GetFieldInfo("Refuse"));
			grid.SetTextColumn(DataObject.GetFieldInfo("OfferPosition"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffReason"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HRContact"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROtferFile"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROtfferFileAccept"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffPic"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], "EmployeeName", "HROffPic", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffPic1"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], "EmployeeName", "HROffPic1", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffPic2"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], "EmployeeName", "HROffPic2", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeContractName"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeContractCode"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeTransferContent"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeTransferEmail"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeTransferFile"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeListAccount"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], HrmResourceKey.EmployeeId.ToString(), "EmployeeName", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeListAccountGroup"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeFormworkManagementOther"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee.DBTableName], HrmResourceKey.EmployeeId.ToString(), "EmployeeName", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeNewDepartment"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Department.DBTableName], "DepartmentCode", "ChangeNewDepartment", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeNewPosition"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeNewContractTransferCode"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Level_Reward.DBTableName], "LevelName", "ChangeNewContractTransferCode", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetNumberColumn(DataObject.GetFieldInfo("ChangeNewSalary"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeNewWorkPlace"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeNewFomularSalary"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeNewFile"));
			grid.SetDateColumn(DataObject.GetFieldInfo("ChangeNewStartDate"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeNewContent"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeNewOtherRequirements"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeRetainYear"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeRetainSalary"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeRetainLevelReward"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeRetainOtherRequirements"));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeConnectingWorkPartner"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Department.DBTableName], "DepartmentCode", "ChangeConnectingWorkPartner", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ChangeConnectingWorkDeputy"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Department.DBTableName], "DepartmentCode", "ChangeConnectingWorkDeputy", GARRERIA.Base.Controls.ComboComType.NameOnly);
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeAdditionalInformation"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeAdditionalWorkArea"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ChangeFormworkManagement"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPJPorbationarySalary"));
			// These offer and contract dates use the two-empty-string date form again, as the
			// round times near the top do.
			grid.SetDateColumn(DataObject.GetFieldInfo("HROffJPDateStart"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPDepartment1"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPNationality1"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("HROffJPNumber"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPUseCode"));
			grid.SetTextColumn(DataObject.GetFieldInfo("HROffJPContact"));
			grid.SetDateColumn(DataObject.GetFieldInfo("HROffJPContractDateStart"), "", "");
			// The work-offer status list comes from Hr_Candidates_Rec_Status.GetStatusCandidates,
			// a different call from the GetResultStatusNew list used for RoundResult.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("HROffJPStatusWorkOffer"), Hr_Candidates_Rec_Status.GetStatusCandidates(GARRERIAMain));
			grid.SetTextColumn(DataObject.GetFieldInfo("ContentWorkAll"));
			grid.SetTextColumn(DataObject.GetFieldInfo("RequirementForWork"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ClaimAll"));
			grid.SetTextColumn(DataObject.GetFieldInfo("RecruitmentRegulations"));
			// ProhibitContent is the one text column in this block that passes the trailing false
			// argument. The fields around it use the shorter form.
			grid.SetTextColumn(DataObject.GetFieldInfo("ProhibitContent"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("Reason"));
			grid.SetTextColumn(DataObject.GetFieldInfo("FormWork"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ServiceOstCost"));
			grid.SetTextColumn(DataObject.GetFieldInfo("AdditionalContent"));
			grid.SetDateColumn(DataObject.GetFieldInfo("OffStartDate"), "", "");
			grid.SetTextColumn(DataObject.GetFieldInfo("GrossSalary"));
			grid.SetTextColumn(DataObject.GetFieldInfo("NetIncome"));
			grid.SetTextColumn(DataObject.GetFieldInfo("BonusCosts"));
			grid.SetTextColumn(DataObject.GetFieldInfo("PerformanceAssessment"));
			grid.SetTextColumn(DataObject.GetFieldInfo("OtherBonus"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("TotalPending"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetNumberColumn(DataObject.GetFieldInfo("ReminderTime1"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetNumberColumn(DataObject.GetFieldInfo("ReminderTime2"), HrmResourceKey.AccessibleFlagNumber.ToString());
			grid.SetTextColumn(DataObject.GetFieldInfo("ReminderMin1"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("ReminderMin2"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("IngredientsWillDone"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("Notes"), false);
			// Payment-type choices come from the reward payment-form table, with PaymentFormCode
			// and the PaymentFormId key as the two column names.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("TypePayment"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Hr_Employee_Reward_Payment_Form.DBTableName], "PaymentFormCode", HrmResourceKey.PaymentFormId.ToString(), GARRERIA.Base.Controls.ComboComType.NameOnly);
			// SelectAll is the only field set up through SetCheckHeaderColumn.
			grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("SelectAll"));
			// Position names come from the employee header table in the DataSet, keyed by
			// PositionId and PositionName. This is the last column set up before the data is
			// bound.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("PositionName"), DataObject.DataSet.Tables[GARRERIAMain.garreria_Employee_Header.DBTableName], HrmResourceKey.PositionId.ToString(), HrmResourceKey.PositionName.ToString(), GARRERIA.Base.Controls.ComboComType.NameOnly);
			// Binds the data only after all columns are configured, so the setup above is in place
			// when the rows are attached.
			grid.BindData();
			// DevExpress raises ShowingEditor before a cell editor opens. Because the handler
			// receives a CancelEventArgs, OnGridBeforeEdit can set Cancel to keep a cell from
			// being edited.
			grid.ViewGrid.ShowingEditor += new CancelEventHandler(this.OnGridBeforeEdit);
			// RowCellStyle is raised as each cell is drawn, which lets ColorRowCells change a
			// cell's appearance from its row's values. Subscribing with += adds one more
			// subscription each time this line runs.
			grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ColorRowCells);
			// Three handlers share CellValueChanged, and a multicast event calls them in the order
			// they were added. Here that is OnSelectedCellChanged first, then
			// OnCheckedCellChanged, then OnFlagCellChanged.
			grid.ViewGrid.CellValueChanged += OnSelectedCellChanged;
            // Runs after OnSelectedCellChanged for the same edited cell. Moving these lines
            // changes which handler sees the row first.
            grid.ViewGrid.CellValueChanged += OnCheckedCellChanged;
            // Added last, so OnFlagCellChanged runs after the other two value-change handlers have
            // handled the same change.
            grid.ViewGrid.CellValueChanged += OnFlagCellChanged;
        }
	}
}
