/*
 * Prepares a new object row and tests sub-conditions against a document row. InitObjectData copies
 * recruiter and consultant fields from docInfo, stamps today's date and sets the row active. It
 * derives the step and schedule values from the class's static fields, and adjusts the schedule
 * when docInfo marks a reschedule. CheckSubCondition splits a condition on either operator and
 * passes only when CheckCondition accepts every piece in order.
 */
using System;
using GARRERIA.Base.Classes;
using System.Data;
using System.Text.RegularExpressions;

using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using System.Security.Cryptography;
using htmlAgilityHtml = HtmlAgilityPack;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New {
    public partial class Job_Tran_Step : ObjectBase {
        /// <summary>
        /// Writes into the row it is given and returns that same row, so callers can chain the call
        /// or ignore the result.
        /// </summary>
        private static DataRow InitObjectData(DataRow objectData, DataRow docInfo) {
            objectData[GARRERIA.ShareBusiness.COL_NAME.JOB__CODE] = c9fe4290b4b6301c9da62729ceef9c9ac;
            objectData[GARRERIA.ShareBusiness.COL_NAME.CANDIDATE__NAME] = c85b3e3ae3a6a532a73f114a75d760457;
            objectData[GARRERIA.ShareBusiness.COL_NAME.SCHEDULE_VALUE] = c3986228b9fc9ef76b015b51ef9e4dcda;

            objectData[GARRERIA.ShareBusiness.COL_NAME.RECRUITER_ID] = docInfo[GARRERIA.ShareBusiness.COL_NAME.RECRUITER_ID];
            objectData[GARRERIA.ShareBusiness.COL_NAME.RECRUITER_NAME] = docInfo[GARRERIA.ShareBusiness.COL_NAME.RECRUITER_NAME];
            // A DBNull RESCHEDULE value makes Convert.ToBoolean throw, so docInfo must carry a
            // real flag here.
            if (Convert.ToBoolean(docInfo[GARRERIA.ShareBusiness.COL_NAME.RESCHEDULE]))
            {
                objectData[GARRERIA.ShareBusiness.COL_NAME.SCHEDULE_VALUE] = c3986228b9fc9ef76b015b51ef9e4dcda - Job_Tran_Schedule_ValueEnum.AUTO;
                objectData[GARRERIA.ShareBusiness.COL_NAME.STATUS_SCHEDULE] = Job_Tran_Status.VIEW;
            }

            objectData[GARRERIA.ShareBusiness.COL_NAME.DATE_CREATED] = DateTime.Today;
            objectData[GARRERIA.ShareBusiness.COL_NAME.DATECONTACT] = new DateTime(2022, 01, 01);

            objectData[GARRERIA.ShareBusiness.COL_NAME.CONSULTANT__ID] = docInfo[GARRERIA.ShareBusiness.COL_NAME.CONSULTANT__ID];
            objectData[GARRERIA.ShareBusiness.COL_NAME.CONSULTANT__NAME] = docInfo[GARRERIA.ShareBusiness.COL_NAME.CONSULTANT__NAME];
            objectData[GARRERIA.ShareBusiness.COL_NAME.CONSULTANT__BRANCH] = docInfo[GARRERIA.ShareBusiness.COL_NAME.STATUS];

            // Only the last decimal digit is compared, so a value of 47 is checked as 7. A
            // negative value such as -47 gives -7 under C#'s remainder rule.
            if(c3986228b9fc9ef76b015b51ef9e4dcda % 10 == Job_Tran_Step_ValueEnum.Refuse) objectData[GARRERIA.ShareBusiness.COL_NAME.UDF__STEP] = Job_Tran_Step.REFUSE;
            else objectData[GARRERIA.ShareBusiness.COL_NAME.UDF__STEP] = Job_Tran_Step.NORMAL;
            
            objectData[GARRERIA.ShareBusiness.COL_NAME.ACTIVE] = true;
            objectData[GARRERIA.ShareBusiness.COL_NAME.RECRUITER_USER_ID] = c785f68cc2135a7229cceff3d04c77aa0;
            objectData[GARRERIA.ShareBusiness.COL_NAME.RECRUITER_USER_NAME] = ca2cd86e519d6d64c47d4c779fa8f682c;
          
            return objectData;
        }

        private static bool CheckSubCondition(DataRow docInfo, string condition) {
            bool isPass = false;
            // A null condition throws here. An empty one still yields one empty piece from
            // Regex.Split, which CheckCondition then evaluates.
            condition = condition.Trim();
            int status = 0;

            // Both operators are joined into one regex pattern, so their text is read as regex
            // syntax.
            string[] arrSubCondition = Regex.Split(condition, OPERATOR_OR + "|" + OPERATOR_AND);
            for (int i = 0; i < arrSubCondition.Length; i++) {
                string subCondition = arrSubCondition[i];
                // After the first piece, evaluation continues only while every earlier piece
                // passed.
                if (status > 0 && isPass) { isPass = CheckCondition(docInfo, subCondition); }
                else if (status == 0) {
                    isPass = CheckCondition(docInfo, subCondition);
                }
                else {
                    // Once a piece has failed, the next iteration returns false without evaluating
                    // the rest. A failing final piece reaches the return below as false.
                    return false;
                }

                status += 1;
            }
            return isPass;
        }
    }
}
