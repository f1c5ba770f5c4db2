/*
 * Builds a TemplateService whose fields hold one Job_Tran_Template value per workflow action
 * (submitted, checked, canceled, approved, withdraw, rejected), chosen by the TABLE_NAME of the
 * request's table. The method is static and keeps no shared state, so each call returns a new
 * object for the caller. A table name that matches no case gets the object exactly as constructed,
 * with none of its template fields assigned.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MimeKit;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : ObjectBase
    {
        /// <summary>
        /// Cấu trúc template
        /// </summary>
        /// <param name="ftsmain">handling request, user info, ...</param>
        /// <param name="TableName">database table name</param>
        public static TemplateService GetTemplateService(GARRERIAMain ftsmain, string TableName)
        {
            // Created before the switch so that every path, including an unmatched table name,
            // returns this instance rather than null.
            TemplateService tmpService = new TemplateService();
            // Matching is an exact, case-sensitive string comparison against each class's
            // TABLE_NAME constant. For example, passing Job_ResignMaster.TABLE_NAME fills all six
            // fields with RESIGN_ templates. Because C# case labels must be distinct constants,
            // two tables sharing one TABLE_NAME value would not compile here.
            switch (TableName)
            {
                // Each case assigns the fields independently, so a case may leave a field unset or
                // put the same template in several fields.
                case Job_OfferMaster.TABLE_NAME:
                    tmpService.template_submited = Job_Tran_Template.OFFER_SUBMITED;
                    tmpService.template_checked = Job_Tran_Template.OFFER_CHECKED;
                    tmpService.template_canceled = Job_Tran_Template.OFFER_APPROVED;
                    tmpService.template_approved = Job_Tran_Template.OFFER_APPROVED;
                    tmpService.template_rejected = Job_Tran_Template.OFFER_APPROVED;
                    tmpService.template_withdraw = Job_Tran_Template.OFFER_WITHDRAW;
                    break;
                case JobMasterDetails.TABLE_NAME:
                    tmpService.template_submited = Job_Tran_Template.LEAVE_SUBMITED;
                    tmpService.template_checked = Job_Tran_Template.LEAVE_CHECKED;
                    tmpService.template_canceled = Job_Tran_Template.LEAVE_CANCELED;
                    tmpService.template_approved = Job_Tran_Template.LEAVE_APPROVED_K2;
                    tmpService.template_withdraw = Job_Tran_Template.LEAVE_WITHDRAW;
                    tmpService.template_rejected = Job_Tran_Template.LEAVE_APPROVED_K2;
                    break;
                case Job_ResignMaster.TABLE_NAME:
                    tmpService.template_submited = Job_Tran_Template.RESIGN_SUBMITED;
                    tmpService.template_checked = Job_Tran_Template.RESIGN_CHECKED;
                    tmpService.template_canceled = Job_Tran_Template.RESIGN_CANCELED;
                    tmpService.template_approved = Job_Tran_Template.RESIGN_APPROVED;
                    tmpService.template_withdraw = Job_Tran_Template.RESIGN_WITHDRAW;
                    tmpService.template_rejected = Job_Tran_Template.RESIGN_REJECT;
                    break;
                case Job_FExceptionMaster.TABLE_NAME:
                    tmpService.template_submited = Job_Tran_Template.FEXCEPTION_SUBMITED;
                    tmpService.template_checked = Job_Tran_Template.FEXCEPTION_CHECKED;
                    tmpService.template_canceled = Job_Tran_Template.FEXCEPTION_APPROVED;
                    tmpService.template_approved = Job_Tran_Template.FEXCEPTION_APPROVED;
                    tmpService.template_withdraw = Job_Tran_Template.FEXCEPTION_WITHDRAW;
                    tmpService.template_rejected = Job_Tran_Template.FEXCEPTION_APPROVED;
                    break;
                case Job_MaternityMaster.TABLE_NAME:
                    tmpService.template_submited = Job_Tran_Template.MERTINITY_SUBMITED;
                    tmpService.template_checked = Job_Tran_Template.MERTINITY_CHECKED;
                    tmpService.template_canceled = Job_Tran_Template.MERTINITY_CANCELED;
                    tmpService.template_approved = Job_Tran_Template.MERTINITY_APPROVED;
                    tmpService.template_withdraw = Job_Tran_Template.LEAVE_WITHDRAW;
                    tmpService.template_rejected = Job_Tran_Template.MERTINITY_REJECTED;
                    break;
                // Five fields are set here. template_withdraw is not assigned, so it keeps the
                // value TemplateService gives it on construction.
                case Job_AvailableMaster.TABLE_NAME:
                    tmpService.template_submited = Job_Tran_Template.AVAILABLE_SUBMITED;
                    tmpService.template_checked = Job_Tran_Template.AVAILABLE_CHECKED;
                    tmpService.template_approved = Job_Tran_Template.AVAILABLE_APPROVED;
                    tmpService.template_canceled = Job_Tran_Template.AVAILABLE_CANCELED;
                    tmpService.template_rejected = Job_Tran_Template.AVAILABLE_REJECTED;
                    break;
                // Only two fields are set for this table: the checked slot takes OVERTIME_APPROVED
                // and the canceled slot takes OVERTIME_CANCELED. The other four keep their
                // constructed values.
                case Job_OverTimeMaster.TABLE_NAME:
                    tmpService.template_checked = Job_Tran_Template.OVERTIME_APPROVED;
                    tmpService.template_canceled = Job_Tran_Template.OVERTIME_CANCELED;
                    break;
            }

            // Callers receive whichever fields the matched case filled. Any field it skipped holds
            // the TemplateService default.
            return tmpService;
        }
    }
}
