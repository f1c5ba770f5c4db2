/*
 * Defines two property-holder classes and a static helper that lists six fixed receiver-rule IDs
 * with localized display names. Gmail_Detail carries a set of values: recipient and receiver
 * strings, a title, message, template and notes, start and end times, links, data rows, a DataSet,
 * a Job_item, a flag and three ID strings. Gmail_Result pairs a code with a message. Neither class
 * has logic beyond storing values. Job_Tran_Receivers.GetDataTable calls GetName once for each ID
 * and returns a new table keyed on ID, so the display names depend on the ResourceManager at call
 * time.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Gmail_Detail
    {
        #region Constructor and Destructor
        /// <summary>
        /// IsUseJobTran starts true and the three ID strings start empty rather than null. Every
        /// other reference property stays null, and start and end stay at default(DateTime), which
        /// is DateTime.MinValue.
        /// </summary>
        public Gmail_Detail()
        {
            this.IsUseJobTran = true;
            this.job_tran = string.Empty;
            this.id = string.Empty;
            this.calender_id = string.Empty;
        }
        #endregion Constructor and Destructor

        #region Public Properties

        /// <summary>
        /// Gmails is one plain string; nothing here splits it into addresses or checks their
        /// format.
        /// </summary>
        private string _Gmails = null;
        public string Gmails
        {
            get
            {
                return _Gmails;
            }
            set
            {
                _Gmails = value;
            }
        }

        private string _Title = null;
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
            }
        }

        private string _Message = null;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }

        /// <summary>
        /// start and end are independent values, and no setter checks that end falls after start.
        /// </summary>
        private DateTime _start;
        public DateTime start
        {
            get
            {
                return _start;
            }
            set
            {
                _start = value;
            }
        }

        private DateTime _end;
        public DateTime end
        {
            get
            {
                return _end;
            }
            set
            {
                _end = value;
            }
        }

        private string _IconUrl = null;
        public string IconUrl
        {
            get
            {
                return _IconUrl;
            }
            set
            {
                _IconUrl = value;
            }
        }

        private string _Link = null;
        public string Link
        {
            get
            {
                return _Link;
            }
            set
            {
                _Link = value;
            }
        }

        /// <summary>
        /// rowJob and Row store whatever DataRow reference they are given, so edits made through
        /// the caller's row are visible here and the reverse.
        /// </summary>
        private DataRow _rowJob = null;
        public DataRow rowJob
        {
            get
            {
                return _rowJob;
            }
            set
            {
                _rowJob = value;
            }
        }

        private DataRow _Row = null;
        public DataRow Row
        {
            get
            {
                return _Row;
            }
            set
            {
                _Row = value;
            }
        }

        private string _Template = null;
        public string Template
        {
            get
            {
                return _Template;
            }
            set
            {
                _Template = value;
            }
        }

        private string _Receivers = null;
        public string Receivers
        {
            get
            {
                return _Receivers;
            }
            set
            {
                _Receivers = value;
            }
        }

        private string _Notes = null;
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }

        /// <summary>
        /// The DataSet is stored by reference, just like the rows above.
        /// </summary>
        private DataSet _ds = null;
        public DataSet ds
        {
            get
            {
                return _ds;
            }
            set
            {
                _ds = value;
            }
        }

        private Job_item _item = null;
        public Job_item item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        /// <summary>
        /// The backing field alone would default to false; only the constructor makes the flag
        /// start true.
        /// </summary>
        private bool _IsUseJobTran;
        public bool IsUseJobTran
        {
            get
            {
                return _IsUseJobTran;
            }
            set
            {
                _IsUseJobTran = value;
            }
        }

        /// <summary>
        /// job_tran, id and calender_id read as "" right after construction, so a caller can test
        /// them with a length or equality check without a null check.
        /// </summary>
        private string _job_tran;
        public string job_tran
        {
            get
            {
                return _job_tran;
            }
            set
            {
                _job_tran = value;
            }
        }

        private string _id;
        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        private string _calender_id;
        public string calender_id
        {
            get
            {
                return _calender_id;
            }
            set
            {
                _calender_id = value;
            }
        }

        #endregion Public Properties

    }

    /// <summary>
    /// Gmail_Result assigns no meaning to particular codes; Code defaults to 0 and Message to null
    /// until set.
    /// </summary>
    public class Gmail_Result
    {
        #region Constructor and Destructor
        public Gmail_Result()
        {
        }
        #endregion Constructor and Destructor

        #region Public Properties

        private int _Code;
        public int Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }

        private string _Message = null;
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }

        #endregion Public Properties

    }

    public class Job_Tran_Receivers
    {
        /// <summary>
        /// These six values are the IDs that GetName recognises and that GetDataTable lists.
        /// GetName compares against string literals with the same text rather than these constants,
        /// so changing a constant's value alone would send that ID to the fallback branch.
        /// </summary>
        public const string ASSIGN = "ASSIGN";
        public const string ASSIGN_LIST = "ASSIGN_LIST";
        public const string REG = "REG";
        public const string SUB = "SUB";
        public const string STEP = "STEP";
        public const string NEXT = "NEXT";

        #region Constructor and Destructor
        public Job_Tran_Receivers()
        {
        }
        #endregion Constructor and Destructor

        #region Public Method

        /// <summary>
        /// Each branch passes a resource key plus an English text to GetLocalizedText and returns
        /// whatever it gives back. The == comparisons are case-sensitive, so "assign" does not
        /// match ASSIGN and takes the last branch. A null garreriaMain throws a
        /// NullReferenceException on the first branch reached.
        /// </summary>
        public static string GetName(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string ID)
        {
            var Result = string.Empty;
            if (ID == "ASSIGN")
            {
                Result = garreriaMain.ResourceManager.GetLocalizedText(
                                          "J_Assign_job",
                                          "Assign Job (New Interview), Step can select for customize Tran_Data receivers and Email_Bomdy, If not Step for default");
            }
            else if (ID == "ASSIGN_LIST")
            {
                Result = garreriaMain.ResourceManager.GetLocalizedText(
                                          "J_Receiver_in_step",
                                          "Receiver in case of Assign Job (New interview) or Asking (1, 2, 3) or Final Confirm can selected this function");
            }
            else if (ID == "REG")
            {
                Result = garreriaMain.ResourceManager.GetLocalizedText(
                                          "J_Registration",
                                          "Job Register default, must be A_ID1 (Register person)");
            }
            else if (ID == "SUB")
            {
                Result = garreriaMain.ResourceManager.GetLocalizedText(
                                          "J_Submission",
                                          "Submission Job default, must be A_ID1 (Submit person)");
            }
            else if (ID == "STEP")
            {
                Result = garreriaMain.ResourceManager.GetLocalizedText(
                                          "J_Steps",
                                          "Step Job default, must be A_ID1 (Professional Recruiter)");
            }
            else if (ID == "NEXT")
            {
                Result = garreriaMain.ResourceManager.GetLocalizedText(
                                          "J_Next_step",
                                          "Step team member, must be A_ID1 (next Employees)");
            }
            else
            {
                // Any unmatched ID builds its key by prefixing "C_", so "HR" becomes key "C_HR"
                // with "HR" as the text. A null ID concatenates to the key "C_" and passes null as
                // the text.
                Result = garreriaMain.ResourceManager.GetLocalizedText("C_" + ID, ID);
            }

            return Result;
        }

        public static DataTable GetDataTable(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            // A new table is built on every call, so callers never share rows, and edits to one
            // caller's table do not affect another's.
            DataTable dt = new DataTable();
            dt.TableName = "Default_Static";
            DataColumn dc = dt.Columns.Add("ID", typeof(string));
            DataColumn dc2 = dt.Columns.Add("Name", typeof(string));
            // Rows are added in a fixed order: ASSIGN, ASSIGN_LIST, REG, SUB, STEP, NEXT. A table
            // bound in that order shows them that way.
            var dr = dt.Rows.Add("ASSIGN", GetName(garreriaMain, "ASSIGN"));

            var dr1 = dt.Rows.Add("ASSIGN_LIST", GetName(garreriaMain, "ASSIGN_LIST"));

            var dr2 = dt.Rows.Add("REG", GetName(garreriaMain, "REG"));

            var dr3 = dt.Rows.Add("SUB", GetName(garreriaMain, "SUB"));

            var dr5 = dt.Rows.Add("STEP", GetName(garreriaMain, "STEP"));

            var dr6 = dt.Rows.Add("NEXT", GetName(garreriaMain, "NEXT"));
            // AcceptChanges marks all six rows Unchanged, so a later GetChanges call or adapter
            // update does not treat them as pending inserts.
            dt.AcceptChanges();
            DataTable dtResult = dt;
            // dtResult is the same object as dt, not a copy. Setting ID as the primary key enables
            // lookups such as Rows.Find("REG"), and a later Rows.Add with an existing ID throws a
            // ConstraintException.
            dtResult.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
            return dtResult;
        }
        #endregion Public Method
    }
}
