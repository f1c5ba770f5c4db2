using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilitys;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_Round : ObjectBase
    {
        /// <summary>
        /// Builds the column list for this record and the set of names that are not stored; each
        /// call replaces any earlier list.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is assigned rather than cleared, so a list taken from an earlier call
            // keeps its old contents.
            FieldCollection = new List<FieldInfo>();
            // The key column is declared directly with its own two flags, while every other column
            // is resolved through the field manager for this table.
            FieldCollection.Add(new FieldInfo("idx", DbType.Int32, true, true));
            // All remaining columns go through GetSystemField with the table name, so how each one
            // is set up comes from that manager, not from this file.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xRight", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xStatus", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xUser", DbType.String, true));
            // Created, modified, suspend, effective, expire and the other date columns are
            // declared as String, so they are handled as text here and no date conversion happens
            // in this list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCreated", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xModified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xModifiedName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAttachFiles", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "RefNo", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xLat", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xLong", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSite", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCom", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xDep", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "FormCode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xShift", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xIdDok", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSuspendDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xEffectiveDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xExpireDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xPICName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xPICPhone", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xPICEmail", DbType.String, true));
            // The language level and requirement columns below are Int32 values, not text, so they
            // take numbers only.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xLanguage1", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xLangSpeaking", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xLangReading", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xLangWriting", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xExperience", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xYesNoExperience", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xYesNoCertain", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xYesSalaryInfo", DbType.String, true));
            // Minimum and maximum age are separate Int32 columns; nothing here checks that the
            // minimum is not above the maximum.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAgeMinimum", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAgeMaximum", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGender", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xReligion", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xMaritalStatus", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xNationality", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSpecialSkill1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSpecialSkill2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSpecialSkill3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSpecialSkill4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSpecialSkill5", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAssign", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAssignName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "EncryptCode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "Version", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xApprPosition", DbType.Int32, true));
            // The position number and its display name are kept as two columns; both must be set
            // together or the name will not match the number.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xPosNeedEmp", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xPosNeedEmpName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xDueDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xType", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAgent", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xOpenJob", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xUrgent", DbType.Int32, true));
            // These columns hold the rating, comment, name and save date of one review step as
            // separate values.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIARating", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIAComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIAName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIASaveDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientJobTitle", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientNoOfPosition", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientDepartment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientAgentName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAgentApplicantCVtoHR", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHandedResumeDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIACommentDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHiringManagerDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xInternalInterviewDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientHiring", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xFirstReject", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xOnQualified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xOnNotQualified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xOutstanding", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xRejectInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xRejectClientStep", DbType.String, true));
            // These two column names begin with "t" like the excluded names below, yet they are in
            // the stored list, so they are handled as real columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "tFiterSave", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "tFilterAlert", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHiringManagerComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHiringManagerName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHiringManagerSaveDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientEmailResume", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientStepRequest", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientRequestDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xFixedResumeSent", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xResumeSentAgent", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientStage2Request", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientConfirmStage", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xRejectedClientHiringTime", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xRejectInternalInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSelectedApplicantToGARRERIA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHandednResumeToGARRERIA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIACommentComplete", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIASaveNote", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdInternalScheduleInterviewDate", DbType.String, true));
            // Interview ratings are Int32 values, while the final results next to them are String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdInternalInterviewRating", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdInternalInterviewFinalResult", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdInternalInvterviewName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdInternalInterviewRemark", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdApplicantVisitGARRERIADate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIAPickUpJobInfo", DbType.String, true));
            // The bypass flag is an Int32, while its reason and restriction are String columns
            // stored next to it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdByPassClientInterview", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdByPassClientInterviewReason", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHrdByPassClientInterviewRestrict", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIAHandleInterviewType", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientStep", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCurrentStatus", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCurrentStatusName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientFinalResult", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientFinalInterviewDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientFinalInterviewRating", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientFinalInterviewComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientFinalInterviewName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xOfferDate", DbType.String, true));
            // Salary offers are String columns, while the paid, invoice, closing, fee and
            // completion amounts below are Int32. An Int32 amount can be at most 2,147,483,647,
            // and it holds whole numbers only.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xSalaryOffer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAgentSalaryOffer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAgentDecision", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAddAccepted", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAcceptedDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xActualStartDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAdvertisePaidDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAdvertisePaidAmount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xInvoiceDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xInvoiceAmount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClosingDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClosingAmount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xFinalFee", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCompletionDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCompletionAmount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xStep2Interview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xAcceptTermOffer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xReferenceApplicant", DbType.String, true));
            // Company, department, division and job title appear twice: as Int32 columns here and
            // as String "Only" columns after them, so each pair is two separate values.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCompany", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xDepartment", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xDivision", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xJbTitle", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCompanyOnly", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xDepartmentOnly", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xDivisionOnly", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xJbTitleOnly", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientSelectedCVfrQualified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHRDScheduleInterviewClient", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xApplicantCVQualifiedToClient", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xApplicantRejectByGARRERIA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xGARRERIARejectDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientRejectDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientRejectApplicantCV", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHRDScheduleInterviewApplicant", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xHRDInterviewApplicant", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientApplicantInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientApplicantPassInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xApplicantInhouseInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xApplicantInhouseInterviewDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xApplicantPassInhouseInterview", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xApplicantPassInhouseInterviewResult", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCloseJobClientTitle", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCloseJobGARRERIATitle", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCloseJobDate", DbType.String, true));
            // The number of positions closed is an Int32 column, stored apart from the client's
            // number of positions above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xCloseJobNumberPosition", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xContractEndDate", DbType.String, true));
            // The reopen flag, date and comment are three separate String columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xActivateReOpen", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xReOpenDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xReOpenComment", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xClientTOR", DbType.Int32, true));
            // The day count for step 2 is an Int32 column; the from and to dates after it are
            // String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xDaysForStep2Process", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xFromDate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetSystemField(TableName, "xToDate", DbType.String, true));

            // Names in this list are not stored as columns. The string starts and ends with a
            // comma, so each name sits between two commas and a search for a comma-wrapped name
            // matches whole names only; keep both end commas when adding or removing names.
            ExcludedFieldList = ",tPassDocument,tPassComment,tFailDocument,tFailComment,tHRSRejectDocument,tHRSRejectComment,tOnStep2Document,tOnStep2Comment,tFilterResumeDocument,tFilterResumeComment,tOutstandingDocument,tOutstandingComment,tCVQualifiedClientDocument,tCVQualifiedClientComment,tClientRejectCVDocument,tClientRejectCVComment,tClientScheduleDocument,tClientScheduleComment,tApplicantJobSalaryInfo,";
        }
    }
}
