/*
 * Builds the list of columns that Hr_Recruitment_Round works with, and names a separate set of
 * columns it leaves out. LoadFields overrides a hook from ObjectBase and fills two inherited
 * members: FieldCollection, a list holding one FieldInfo entry per column, and ExcludedFieldList,
 * a string of names separated by commas. Every entry except the first comes from
 * GARRERIAMain.FieldManager, which is given the inherited TableName, the column name, a DbType and
 * true. Whatever TableName holds when LoadFields runs is therefore what every one of those lookups
 * receives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Round : ObjectBase
    {
        /// <summary>
        /// Runs as the override of the base LoadFields, so a caller working through ObjectBase gets
        /// this class's column set. The method itself opens no connection and runs no query. It
        /// asks FieldManager for each entry and adds the results in a fixed order: 166 entries in
        /// all, with idx first and xToDate last.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned on each call instead of adding to the old one. Calling
            // LoadFields twice therefore leaves one set of 166 entries, not 332, and anything
            // still holding the previous list keeps that old object.
            FieldCollection = new List<FieldInfo>();
            // idx is the only entry built with the FieldInfo constructor instead of through
            // FieldManager, and the only one given two boolean flags. Because it is added first,
            // index 0 of FieldCollection is idx right after this method returns.
            FieldCollection.Add(new FieldInfo("idx", DbType.Int32, true, true));
            // From here on, each column is looked up by name against TableName, with a declared
            // DbType and the same true flag. The list order follows the order of these calls, so
            // inserting or moving a line shifts the index of every entry after it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xRight", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xStatus", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xUser", DbType.String, true));
            // xCreated and xModified are declared as DbType.String. So are the other date-like
            // columns further down, such as xSuspendDate, xDueDate and xOfferDate. Their values
            // travel as text, and any parsing or comparing of dates is left to the code that reads
            // them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCreated", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xModified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xModifiedName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAttachFiles", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefNo", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xLat", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xLong", DbType.String, true));
            // xSite, xCom and xDep are Int32, unlike the string columns above them. They are
            // separate entries from xCompany and xDepartment further down, which are also Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSite", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCom", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xDep", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FormCode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xShift", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xIdDok", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSuspendDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xEffectiveDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xExpireDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xPICName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xPICPhone", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xPICEmail", DbType.String, true));
            // The four language columns are adjacent Int32 entries; this method does not define
            // what their numbers mean.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xLanguage1", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xLangSpeaking", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xLangReading", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xLangWriting", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xExperience", DbType.Int32, true));
            // xYesNoExperience, xYesNoCertain and xYesSalaryInfo are declared as strings, not
            // Int32 like the xExperience entry just above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xYesNoExperience", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xYesNoCertain", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xYesSalaryInfo", DbType.String, true));
            // xAgeMinimum and xAgeMaximum are two independent Int32 entries. Nothing here links
            // them, so a minimum of 40 with a maximum of 25 passes through this method unchanged.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAgeMinimum", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAgeMaximum", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGender", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xReligion", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xMaritalStatus", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xNationality", DbType.Int32, true));
            // The five skill columns are separate string entries numbered 1 to 5; adding a sixth
            // would need its own Add line.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSpecialSkill1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSpecialSkill2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSpecialSkill3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSpecialSkill4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSpecialSkill5", DbType.String, true));
            // xAssign and xAssignName are both strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAssign", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAssignName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EncryptCode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Version", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xApprPosition", DbType.Int32, true));
            // xPosNeedEmp is Int32 and xPosNeedEmpName is a string. This is a number-plus-name
            // pairing, unlike xAssign and xAssignName above, where both members are text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xPosNeedEmp", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xPosNeedEmpName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xDueDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xType", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAgent", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xOpenJob", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xUrgent", DbType.Int32, true));
            // xGARRERIARating is Int32, while the comment, name and save date next to it are
            // strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIARating", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIAComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIAName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIASaveDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientJobTitle", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientNoOfPosition", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientDepartment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientAgentName", DbType.String, true));
            // Every entry from xAgentApplicantCVtoHR through xRejectClientStep is declared as a
            // string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAgentApplicantCVtoHR", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHandedResumeDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIACommentDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHiringManagerDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xInternalInterviewDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientHiring", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xFirstReject", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xOnQualified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xOnNotQualified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xOutstanding", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xRejectInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xRejectClientStep", DbType.String, true));
            // tFiterSave and tFilterAlert carry the same t prefix as the names in
            // ExcludedFieldList, yet both are added to the collection. The prefix alone does not
            // decide whether a column is kept. tFiterSave is the exact name passed to
            // FieldManager, so it has to match as written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tFiterSave", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tFilterAlert", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHiringManagerComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHiringManagerName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHiringManagerSaveDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientEmailResume", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientStepRequest", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientRequestDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xFixedResumeSent", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xResumeSentAgent", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientStage2Request", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientConfirmStage", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xRejectedClientHiringTime", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xRejectInternalInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSelectedApplicantToGARRERIA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHandednResumeToGARRERIA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIACommentComplete", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIASaveNote", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdInternalScheduleInterviewDate", DbType.String, true));
            // xHrdInternalInterviewRating is Int32, while the result, interviewer name and remark
            // around it are strings. The same split appears later for xClientFinalInterviewRating.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdInternalInterviewRating", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdInternalInterviewFinalResult", DbType.String, true));
            // The column name is passed exactly as spelled, xHrdInternalInvterviewName. Changing
            // the spelling here alone would make FieldManager look up a different name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdInternalInvterviewName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdInternalInterviewRemark", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdApplicantVisitGARRERIADate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIAPickUpJobInfo", DbType.String, true));
            // xHrdByPassClientInterview is Int32, while its reason and restrict companions on the
            // next two lines are strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdByPassClientInterview", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdByPassClientInterviewReason", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHrdByPassClientInterviewRestrict", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIAHandleInterviewType", DbType.String, true));
            // xClientStep is Int32, while xCurrentStatus and xCurrentStatusName are strings, so
            // step and status are held as separate values.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientStep", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCurrentStatus", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCurrentStatusName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientFinalResult", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientFinalInterviewDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientFinalInterviewRating", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientFinalInterviewComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientFinalInterviewName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xOfferDate", DbType.String, true));
            // Both salary offers are strings, while the amounts from xAdvertisePaidAmount onward
            // are Int32. The offers can hold any text, but the amounts hold whole numbers only, so
            // an amount such as 1500.50 cannot be carried in them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xSalaryOffer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAgentSalaryOffer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAgentDecision", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAddAccepted", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAcceptedDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xActualStartDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAdvertisePaidDate", DbType.String, true));
            // Each of the paid, invoice, closing and completion dates is a string followed by an
            // Int32 amount. The largest value an Int32 entry can hold is 2,147,483,647.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAdvertisePaidAmount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xInvoiceDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xInvoiceAmount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClosingDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClosingAmount", DbType.Int32, true));
            // xFinalFee is the only Int32 amount in this block without a date column directly
            // before it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xFinalFee", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCompletionDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCompletionAmount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xStep2Interview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xAcceptTermOffer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xReferenceApplicant", DbType.String, true));
            // xCompany, xDepartment, xDivision and xJbTitle are Int32. Each has a string companion
            // with the suffix Only on the lines below, so each of the four appears once as a
            // number and once as text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCompany", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xDepartment", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xDivision", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xJbTitle", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCompanyOnly", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xDepartmentOnly", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xDivisionOnly", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xJbTitleOnly", DbType.String, true));
            // Every entry from xClientSelectedCVfrQualified through
            // xApplicantPassInhouseInterviewResult is a string. Names are passed exactly as
            // written, including forms such as CVfr.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientSelectedCVfrQualified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHRDScheduleInterviewClient", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xApplicantCVQualifiedToClient", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xApplicantRejectByGARRERIA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xGARRERIARejectDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientRejectDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientRejectApplicantCV", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHRDScheduleInterviewApplicant", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xHRDInterviewApplicant", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientApplicantInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientApplicantPassInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xApplicantInhouseInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xApplicantInhouseInterviewDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xApplicantPassInhouseInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xApplicantPassInhouseInterviewResult", DbType.String, true));
            // xCloseJobNumberPosition is the only Int32 among the close-job entries; the two
            // titles and the date are strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCloseJobClientTitle", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCloseJobGARRERIATitle", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCloseJobDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xCloseJobNumberPosition", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xContractEndDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xActivateReOpen", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xReOpenDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xReOpenComment", DbType.String, true));
            // xClientTOR and xDaysForStep2Process are Int32, and a negative day count is not
            // rejected here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xClientTOR", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xDaysForStep2Process", DbType.Int32, true));
            // xFromDate and xToDate end the list as two strings, and no order between them is
            // checked. Since xToDate is added last, it sits at index 165.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xFromDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xToDate", DbType.String, true));

            // ExcludedFieldList is assigned after the collection but does not depend on it. None
            // of its 19 names appears in FieldCollection, so the two sets do not overlap. Eighteen
            // of the names form nine Document and Comment pairs, and tApplicantJobSalaryInfo
            // stands alone. The string starts and ends with a comma, so every name, the first and
            // last included, has a comma on both sides. A search for ",tPassComment," therefore
            // matches that whole name and cannot land inside a longer one.
            ExcludedFieldList = ",tPassDocument,tPassComment,tFailDocument,tFailComment,tHRSRejectDocument,tHRSRejectComment,tOnStep2Document,tOnStep2Comment,tFilterResumeDocument,tFilterResumeComment,tOutstandingDocument,tOutstandingComment,tCVQualifiedClientDocument,tCVQualifiedClientComment,tClientRejectCVDocument,tClientRejectCVComment,tClientScheduleDocument,tClientScheduleComment,tApplicantJobSalaryInfo,";
        }
    }
}
