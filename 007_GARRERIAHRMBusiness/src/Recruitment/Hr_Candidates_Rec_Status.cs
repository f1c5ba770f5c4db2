/*
 * Defines fixed status codes for recruitment candidates and positions, and builds collections
 * pairing each code with localized display text for combo boxes, object lists and web tables.
 * Every builder passes each code to the main object's message manager as the localization key, so
 * an entry's key and its lookup key are the same string. The builders keep no state, return a new
 * collection on each call, and differ only in which codes they include and in what order. There
 * are two sets of codes: mixed-case candidate result codes and upper-case position status codes.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Rec_Status
    {
        public Hr_Candidates_Rec_Status()
        {
        }

        /// <summary>
        /// Each candidate code's value is both the key stored with an entry and the key passed to
        /// Localize. Changing a value changes both the stored code and the text lookup in every
        /// builder that uses it.
        /// </summary>
        public static string Not_Join_Recruitment = "Not_Join_Recruitment";
        public static string New_Join_Recruitment = "New_Join_Recruitment";
        public static string Joining_Recruitment = "Joining_Recruitment";
        public static string Fail_Recruitment = "Fail_Recruitment";
        public static string Waiting_browse = "Waiting_browse";
        public static string Not_Get_Job = "Not_Get_Job";
        public static string Can_Approved = "Can_Approved";
        public static string Is_Employee = "Is_Employee";
        public static string Is_Official = "Is_Official";

        /// <summary>
        /// These position codes are separate from the similar candidate codes above. Under ordinary
        /// case-sensitive string equality, NOT_GET_JOB does not match Not_Get_Job, and the same
        /// holds for the two employee and official pairs.
        /// </summary>
        public static string PASS_REVIEW = "PASS_REVIEW";
        public static string PASS_INTERVIEW = "PASS_INTERVIEW";
        public static string PASS_TEST = "PASS_TEST";
        public static string WAIT_CONTRACT = "WAIT_CONTRACT";
        public static string NOT_GET_JOB = "NOT_GET_JOB";
        public static string IS_EMPLOYEE = "IS_EMPLOYEE";
        public static string IS_OFFICIAL = "IS_OFFICIAL";


        /// <summary>
        /// Returns seven candidate result codes. New_Join_Recruitment and Is_Official are left out.
        /// </summary>
        public static List<ItemCombobox> GetResultStatus(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(Not_Join_Recruitment, ftsmain.MsgManager.Localize(Not_Join_Recruitment)),
                  new ItemCombobox(Joining_Recruitment, ftsmain.MsgManager.Localize(Joining_Recruitment)),
                  new ItemCombobox(Fail_Recruitment, ftsmain.MsgManager.Localize(Fail_Recruitment)),
                  new ItemCombobox(Waiting_browse, ftsmain.MsgManager.Localize(Waiting_browse)),
                  new ItemCombobox(Not_Get_Job, ftsmain.MsgManager.Localize(Not_Get_Job)),
                  new ItemCombobox(Can_Approved, ftsmain.MsgManager.Localize(Can_Approved)),
                  new ItemCombobox(Is_Employee, ftsmain.MsgManager.Localize(Is_Employee))};

        }

        /// <summary>
        /// Narrower list of four codes: not joined, failed, waiting and approvable.
        /// </summary>
        public static List<ItemCombobox> GetResultStatusNew(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() { new ItemCombobox(Not_Join_Recruitment, ftsmain.MsgManager.Localize(Not_Join_Recruitment)),
                new ItemCombobox(Fail_Recruitment, ftsmain.MsgManager.Localize(Fail_Recruitment)),
                new ItemCombobox(Waiting_browse, ftsmain.MsgManager.Localize(Waiting_browse)),
                new ItemCombobox(Can_Approved, ftsmain.MsgManager.Localize(Can_Approved))};

        }

        /// <summary>
        /// Holds the same four codes as GetResultStatusNew, preceded by one extra first entry. That
        /// entry has an empty-string key, and its text comes from the resource manager rather than
        /// the message manager.
        /// </summary>
        public static List<ItemCombobox> GetResultStatusNewAll(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() { new ItemCombobox("", ftsmain.ResourceManager.GetLocalizedText("SYS001", "SYS002")) , new ItemCombobox(Not_Join_Recruitment, ftsmain.MsgManager.Localize(Not_Join_Recruitment)),
                new ItemCombobox(Fail_Recruitment, ftsmain.MsgManager.Localize(Fail_Recruitment)),
                new ItemCombobox(Waiting_browse, ftsmain.MsgManager.Localize(Waiting_browse)),
                new ItemCombobox(Can_Approved, ftsmain.MsgManager.Localize(Can_Approved))};

        }

        /// <summary>
        /// Differs from GetResultStatus by adding New_Join_Recruitment and Is_Official and dropping
        /// Waiting_browse and Not_Get_Job, which leaves seven entries.
        /// </summary>
        public static List<ItemCombobox> GetStatusCandidates(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                  new ItemCombobox(Not_Join_Recruitment, ftsmain.MsgManager.Localize(Not_Join_Recruitment)),
                  new ItemCombobox(New_Join_Recruitment, ftsmain.MsgManager.Localize(New_Join_Recruitment)),
                  new ItemCombobox(Joining_Recruitment, ftsmain.MsgManager.Localize(Joining_Recruitment)),
                  new ItemCombobox(Fail_Recruitment, ftsmain.MsgManager.Localize(Fail_Recruitment)),
                  new ItemCombobox(Can_Approved, ftsmain.MsgManager.Localize(Can_Approved)),
                  new ItemCombobox(Is_Employee, ftsmain.MsgManager.Localize(Is_Employee)),
                  new ItemCombobox(Is_Official, ftsmain.MsgManager.Localize(Is_Official))
            };

        }

        /// <summary>
        /// Builds a two-column table holding all nine candidate codes, with New_Join_Recruitment
        /// first. KEYCODE holds the code and DESCRIPTION1 holds its localized text.
        /// </summary>
        public static DataTable GetResultStatusWeb(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "web_offiline";
            DataColumn keycode = dt.Columns.Add("KEYCODE");
            DataColumn description1 = dt.Columns.Add("DESCRIPTION1");
            // The primary key is set before any rows are added, so each Rows.Add checks KEYCODE
            // for uniqueness. Adding the same code twice would throw a constraint exception
            // instead of producing a duplicate row.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["KEYCODE"] };
            dt.Rows.Add(new object[] { New_Join_Recruitment, ftsmain.MsgManager.Localize(New_Join_Recruitment) });
            dt.Rows.Add(new object[] { Not_Join_Recruitment, ftsmain.MsgManager.Localize(Not_Join_Recruitment) });
            dt.Rows.Add(new object[] { Joining_Recruitment, ftsmain.MsgManager.Localize(Joining_Recruitment) });
            dt.Rows.Add(new object[] { Fail_Recruitment, ftsmain.MsgManager.Localize(Fail_Recruitment) });
            dt.Rows.Add(new object[] { Waiting_browse, ftsmain.MsgManager.Localize(Waiting_browse) });
            dt.Rows.Add(new object[] { Not_Get_Job, ftsmain.MsgManager.Localize(Not_Get_Job) });
            dt.Rows.Add(new object[] { Can_Approved, ftsmain.MsgManager.Localize(Can_Approved) });
            dt.Rows.Add(new object[] { Is_Employee, ftsmain.MsgManager.Localize(Is_Employee) });
            dt.Rows.Add(new object[] { Is_Official, ftsmain.MsgManager.Localize(Is_Official) });


            return dt;
        }

        /// <summary>
        /// Uses the same KEYCODE and DESCRIPTION1 layout as the candidate table, with a different
        /// table name and the seven position codes in declaration order.
        /// </summary>
        public static DataTable GetPositionStatusWeb(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "HRM_Position_Status";
            DataColumn keycode = dt.Columns.Add("KEYCODE");
            DataColumn description1 = dt.Columns.Add("DESCRIPTION1");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["KEYCODE"] };
            dt.Rows.Add(new object[] { PASS_REVIEW, ftsmain.MsgManager.Localize(PASS_REVIEW) });
            dt.Rows.Add(new object[] { PASS_INTERVIEW, ftsmain.MsgManager.Localize(PASS_INTERVIEW) });
            dt.Rows.Add(new object[] { PASS_TEST, ftsmain.MsgManager.Localize(PASS_TEST) });
            dt.Rows.Add(new object[] { WAIT_CONTRACT, ftsmain.MsgManager.Localize(WAIT_CONTRACT) });
            dt.Rows.Add(new object[] { NOT_GET_JOB, ftsmain.MsgManager.Localize(NOT_GET_JOB) });
            dt.Rows.Add(new object[] { IS_EMPLOYEE, ftsmain.MsgManager.Localize(IS_EMPLOYEE) });
            dt.Rows.Add(new object[] { IS_OFFICIAL, ftsmain.MsgManager.Localize(IS_OFFICIAL) });


            return dt;
        }

        /// <summary>
        /// Returns ObjectInfo pairs instead of combo items, limited to the two codes
        /// Not_Join_Recruitment and Fail_Recruitment.
        /// </summary>
        public static List<ObjectInfo> GetResultStatusbyObjectInfo(GARRERIAMain ftsmain)
        {
            return new List<ObjectInfo>()
            {
                new ObjectInfo(Not_Join_Recruitment, ftsmain.MsgManager.Localize(Not_Join_Recruitment)),
                new ObjectInfo(Fail_Recruitment, ftsmain.MsgManager.Localize(Fail_Recruitment))
            };
        }

        /// <summary>
        /// Holds only Waiting_browse and Can_Approved, in that order.
        /// </summary>
        public static List<ItemCombobox> GetResultStatus_Wait_Approved(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>() {
                new ItemCombobox(Waiting_browse, ftsmain.MsgManager.Localize(Waiting_browse)),
                new ItemCombobox(Can_Approved, ftsmain.MsgManager.Localize(Can_Approved))
            };
        }

        /// <summary>
        /// Matches GetResultStatusWeb in table name, columns and key, but holds four rows:
        /// New_Join_Recruitment, Joining_Recruitment, Fail_Recruitment and Is_Employee.
        /// </summary>
        public static DataTable GetStatusWebNew(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "web_offiline";
            DataColumn keycode = dt.Columns.Add("KEYCODE");
            DataColumn description1 = dt.Columns.Add("DESCRIPTION1");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["KEYCODE"] };
            dt.Rows.Add(new object[] { New_Join_Recruitment, ftsmain.MsgManager.Localize(New_Join_Recruitment) });
            dt.Rows.Add(new object[] { Joining_Recruitment, ftsmain.MsgManager.Localize(Joining_Recruitment) });
            dt.Rows.Add(new object[] { Fail_Recruitment, ftsmain.MsgManager.Localize(Fail_Recruitment) });
            dt.Rows.Add(new object[] { Is_Employee, ftsmain.MsgManager.Localize(Is_Employee) });
            return dt;
        }
    }
}
