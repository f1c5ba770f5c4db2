/*
 * Holds SyncJobTran_Request, a settable bundle that carries a Job_Transaction, a DataRow and
 * string identifiers, plus part of Job_Transaction that reads and sets the status column of rows
 * in its own DataTable. Check and Approve sort a row into one of two status groups. CheckAll and
 * ApproveAll stamp every row with CHECK or CHECKED. The Parallel variants instead look up the rows
 * sharing each row's Job_Tran_Kn and Fr_Key and stamp those. The four bulk methods queue each
 * failure with the row's key and throw them together after the loop.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    /// <summary>
    /// Every string starts empty, the flag starts false, and transfer and row stay null until
    /// assigned, so readers must not assume they are populated.
    /// </summary>
    public class SyncJobTran_Request
    {
        private Job_Transaction _transfer;
        private DataRow _row;
        private bool _IsSendManger = false;
        private String _fr_key = String.Empty;
        private String _JobTranId = String.Empty;
        private String _EmployeeIdTransf = String.Empty;
        private String _EmployeeIdAssign = String.Empty;
        private String _EmployeeIdAssignList = String.Empty;
        private String _Comment = String.Empty;
        private string _TypePlan = string.Empty;

        public SyncJobTran_Request() { }
        public Job_Transaction transfer
        {
            get { return _transfer; }
            set { _transfer = value; }
        }
        public DataRow row
        {
            get { return _row; }
            set { _row = value; }
        }
        public String fr_key
        {
            get { return _fr_key; }
            set { _fr_key = value; }
        }
        public String JobTranId
        {
            get { return _JobTranId; }
            set { _JobTranId = value; }
        }
        public String EmployeeIdTransf
        {
            get { return _EmployeeIdTransf; }
            set { _EmployeeIdTransf = value; }
        }
        public String EmployeeIdAssign
        {
            get { return _EmployeeIdAssign; }
            set { _EmployeeIdAssign = value; }
        }
        public String EmployeeIdAssignList
        {
            get { return _EmployeeIdAssignList; }
            set { _EmployeeIdAssignList = value; }
        }
        public String Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        public bool IsSendManger
        {
            get { return _IsSendManger; }
            set { _IsSendManger = value; }
        }
        public string TypePlan { get => _TypePlan; set => _TypePlan = value; }
    }
    public partial class Job_Transaction : ObjectBase
    {
        #region Job_Transaction
        /// <summary>
        /// Returns true only when the status text equals REJECT, SUBMIT, CHECK or CHECKED; any
        /// other value returns false. The indexer throws if StatusField is not a column of dr.
        /// </summary>
        public bool Check(DataRow dr)
        {
            if (dr[StatusField] != null &&
                (dr[StatusField].ToString().Equals(Job_Tran_Status.REJECT) ||
                dr[StatusField].ToString().Equals(Job_Tran_Status.SUBMIT) ||
                dr[StatusField].ToString().Equals(Job_Tran_Status.CHECK) ||
                dr[StatusField].ToString().Equals(Job_Tran_Status.CHECKED)))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns true only for WITHDRAW, CANCEL, APPROVED, ACCEPT or FINISH. A row can match
        /// neither this group nor Check's, and then both return false.
        /// </summary>
        public bool Approve(DataRow dr)
        {
            if (dr[StatusField] != null &&
                (dr[StatusField].ToString().Equals(Job_Tran_Status.WITHDRAW) ||
                dr[StatusField].ToString().Equals(Job_Tran_Status.CANCEL) ||
                dr[StatusField].ToString().Equals(Job_Tran_Status.APPROVED) ||
                dr[StatusField].ToString().Equals(Job_Tran_Status.ACCEPT) ||
                dr[StatusField].ToString().Equals(Job_Tran_Status.FINISH)))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Passes the key and job number to the shared approval helper, naming "tb_Job_Tran_Map" as
        /// the table to look in, and returns its string as is.
        /// </summary>
        public string approveLevel(string fk_key, string job_tran_kn)
        {
            return GARRERIA.HRMBusiness.Development.UTIL.Check.Approve(fk_key, "tb_Job_Tran_Map", job_tran_kn);
        }

        public string StatusName(DataRow dr)
        {
            // Field<string> yields null for a DBNull cell and throws if the column is absent.
            return dr.Field<string>("Job_Tran_Status_Name");
        }
        public bool isAdd(DataRow dr)
        {
            return dr.RowState == DataRowState.Added;
        }
        public bool isUpdate(DataRow dr)
        {
            return dr.RowState == DataRowState.Modified ? true : false;
        }
        public string CheckIdColumn
        {
            get { return this.IdField; }
        }
        /// <summary>
        /// Compares as text, so id 7 matches a cell reading "7" but not "07".
        /// </summary>
        public bool IsCheckId(DataRow dr, int id)
        {
            return dr[CheckIdColumn].ToString() == id.ToString();
        }
        public void CheckAll()
        {
            ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();
            Job_Transaction t = this;
            // With MaxDegreeOfParallelism 1 the rows are processed one at a time, so the
            // DataTable, which is not safe for concurrent writes, is never written from two
            // threads.
            Parallel.ForEach(DataTable.AsEnumerable(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    row[this.StatusField] = Job_Tran_Status.CHECK;
                }
                catch (Exception ex)
                {
                    // Stores the row's IdField value, not its position. Break stops later rows
                    // from starting. Rows already changed keep CHECK, and nothing is rolled back.
                    ex.Data["rowIndex"] = row[t.IdField].ToString();
                    state.Break();
                    exceptions.Enqueue(ex);
                }
            });
            // Errors are thrown only after the loop ends, so the caller receives every queued
            // failure in one AggregateException.
            if (!exceptions.IsEmpty)
                throw new AggregateException(exceptions);
        }
        public void CheckAllParallel()
        {
            ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();
            Job_Transaction t = this;
            // Only IdField of this object is used, as the column name "Job_Tran_Kn". Its TableName
            // plays no part here.
            ObjectBase ortherTable = new ObjectBase() { TableName = "tb_Job_Tran_Map", IdField = "Job_Tran_Kn" };
            Parallel.ForEach(DataTable.AsEnumerable(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    // A row with Job_Tran_Kn 12 and Fr_Key A builds the filter "Job_Tran_Kn = '12'
                    // AND Fr_Key = 'A'". That matches the row itself and every row with the same
                    // pair, so shared rows are set once per matching row.
                    DataRow[] rowsMap = t.DataTable.Select(string.Format("Job_Tran_Kn = '{0}' AND Fr_Key = '{1}'", row[ortherTable.IdField], row["Fr_Key"]));
                    for (int i = 0; i < rowsMap.Length; i++)
                    {
                        rowsMap[i][this.StatusField] = Job_Tran_Status.CHECK;
                    }
                }
                catch (Exception exc)
                {
                    // Here the error key is the row's Job_Tran_Kn rather than IdField.
                    exc.Data["rowIndex"] = row[ortherTable.IdField].ToString();
                    state.Break();
                    exceptions.Enqueue(exc);
                }
            });
            if (!exceptions.IsEmpty)
                throw new AggregateException(exceptions);
        }
        /// <summary>
        /// Same loop and error handling as CheckAll, but sets CHECKED.
        /// </summary>
        public void ApproveAll()
        {
            ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();
            Job_Transaction t = this;
            Parallel.ForEach(DataTable.AsEnumerable(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    row[this.StatusField] = Job_Tran_Status.CHECKED;
                }
                catch (Exception ex)
                {
                    ex.Data["rowIndex"] = row[t.IdField].ToString();
                    state.Break();
                    exceptions.Enqueue(ex);
                }
            });
            if (!exceptions.IsEmpty)
                throw new AggregateException(exceptions);
        }
        /// <summary>
        /// Same lookup as CheckAllParallel, setting CHECKED on every row that shares Job_Tran_Kn
        /// and Fr_Key.
        /// </summary>
        public void ApproveAllParallel()
        {
            ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();
            Job_Transaction cur_this = this;
            ObjectBase ortherTable = new ObjectBase() { TableName = "tb_Job_Tran_Map", IdField = "Job_Tran_Kn" };
            Parallel.ForEach(DataTable.AsEnumerable(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    DataRow[] rowsMap = cur_this.DataTable.Select(string.Format("Job_Tran_Kn = '{0}' AND Fr_Key = '{1}'", row[ortherTable.IdField], row["Fr_Key"]));
                    for (int i = 0; i < rowsMap.Length; i++)
                    {
                        rowsMap[i][this.StatusField] = Job_Tran_Status.CHECKED;
                    }
                }
                catch (Exception exc)
                {
                    exc.Data["rowIndex"] = row[ortherTable.IdField].ToString();
                    state.Break();
                    exceptions.Enqueue(exc);
                }
            });
            if (!exceptions.IsEmpty)
                throw new AggregateException(exceptions);
        }

        public string SubmitText(DataRow dr)
        {
            // Added rows have only a Current version, so it is named explicitly. Other rows use
            // the default version, which throws for a deleted row.
            if (dr.RowState == System.Data.DataRowState.Added)
            {
                return dr[SubmitTextField, DataRowVersion.Current].ToString();
            }
            else
            {
                return dr[SubmitTextField].ToString();
            }
        }
        public string SubmitTextOri(DataRow dr)
        {
            // Reads the value as last accepted. Added rows have no Original version, so calling
            // this on one throws.
            return dr[SubmitTextField, DataRowVersion.Original].ToString();
        }
        public string ReviewText(DataRow dr)
        {
            // Added and Modified rows read the pending Current value. Unchanged rows fall to the
            // default read, which gives the same value.
            if (dr.RowState == System.Data.DataRowState.Added || dr.RowState == System.Data.DataRowState.Modified)
            {
                return dr[ReviewTextField, DataRowVersion.Current].ToString();
            }
            else
            {
                return dr[ReviewTextField].ToString();
            }
        }
        #endregion
    }
}
