/*
 * Removes the records linked to the task assignments listed in the Gantt table: their job
 * transactions, their detail rows and their file attachments. All removals run inside one database
 * transaction supplied by the caller. Task ids are read from the in-memory Gantt rows and joined
 * into a comma list. Each related set is loaded by that list, its rows are marked deleted, and it
 * is written through UpdateData with the same transaction. URLs of deleted attachments are added
 * to FilePath, and GetAllKeyByFrKeyList merges the id lists used to load attachments.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.OfficeManagement;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        public void DeleteDetail(System.Data.Common.DbTransaction tran)
        {
            // Fresh instances are created on every call, so rows loaded by an earlier call are
            // never reused here.
            _Hr_Employee_Task_Assign_Detail = new Hr_Employee_Task_Assign_Detail(GARRERIAMain, false, false);
            _Job_Tran_File_Attach = new Job_Tran_File_Attach(GARRERIAMain, false);
            _Job_Transaction = new Job_Transaction(GARRERIAMain, false);
            //delete task before delete task through align
            string[] _arrClor = _Hr_Employee_Task_Assign_Gantt.DataTable.AsEnumerable()
                                                     .Where(k => k.RowState != DataRowState.Deleted)
                                                     .Select(r => r["Hr_Employee_Task_Assign_Id"].ToString())
                                                     .Where(i => !string.IsNullOrEmpty(i)).ToArray();
            // Gantt rows already marked deleted are skipped because their current values cannot be
            // read; for example, ids "12" and "15" give "12,15".
            string _arrResult = string.Join(",", _arrClor);
            // With no task ids, nothing is loaded and no update runs.
            if (!string.IsNullOrEmpty(_arrResult))
            {
                // Loads only job transactions whose foreign key is in the list and whose reference
                // type is TASK_ASSIGN; every loaded row is then marked deleted and saved.
                _Job_Transaction.LoadByListFrKeyReference(_arrResult, m_str_key_reference.TASK_ASSIGN);
                foreach (DataRow _Dr in _Job_Transaction.DataTable.Rows)
                {
                    _Dr.Delete();
                }
                if (_Job_Transaction != null)
                {
                    _Job_Transaction.UpdateData(tran);
                }
                //Delete detail
                _Hr_Employee_Task_Assign_Detail.LoadDataByFrkeyList(_arrResult);
                foreach (DataRow _Dr in _Hr_Employee_Task_Assign_Detail.DataTable.Rows)
                {
                    _Dr.Delete();
                }
                // get arr id detail
                string[] arrDetail = _Hr_Employee_Task_Assign_Detail.DataTable.AsEnumerable()
                                                     .Where(k => k.RowState != DataRowState.Deleted)
                                                     .Select(r => r["Hr_Employee_Task_Assign_Detail_Id"].ToString())
                                                     .Where(i => !string.IsNullOrEmpty(i)).Distinct().ToArray();

                //Delete file attach
                string _arrAllId = GetAllKeyByFrKeyList(",", _arrClor, arrDetail);
                if (!string.IsNullOrEmpty(_arrAllId))
                {
                    _Job_Tran_File_Attach.LoadByListFrKeyReference(_arrAllId, m_str_key_reference.FILE_ATTACH);
                    foreach (DataRow _Dr in _Job_Tran_File_Attach.DataTable.Rows)
                    {
                        // An attachment is removed only when both its foreign key and its key type
                        // match: task ids must pair with TASK_ASSIGN here, and detail ids with
                        // EMPLOYEE_TASK_ASSIGN below.
                        if (Array.IndexOf(_arrClor, _Dr["Frkey"].ToString()) != -1)
                        {
                            if (m_str_key_reference.TASK_ASSIGN == _Dr["Frkey_Type"].ToString())
                            {
                                _Dr.Delete();
                                // After Delete the row is in the Deleted state, so File_Url is
                                // readable only through its Original version; null or empty URLs
                                // are not recorded.
                                if (_Dr["File_Url", System.Data.DataRowVersion.Original] != null)
                                {
                                    if (!string.IsNullOrEmpty(_Dr["File_Url", System.Data.DataRowVersion.Original].ToString()))
                                    {
                                        FilePath.Add(_Dr["File_Url", System.Data.DataRowVersion.Original].ToString());
                                    }
                                }

                            }
                        }
                        // Reads the Original version because the check above may already have
                        // deleted this row, and reading a deleted row's current values throws.
                        if (Array.IndexOf(arrDetail, _Dr["Frkey", System.Data.DataRowVersion.Original].ToString()) != -1)
                        {
                            if (m_str_key_reference.EMPLOYEE_TASK_ASSIGN == _Dr["Frkey_Type", System.Data.DataRowVersion.Original].ToString())
                            {
                                _Dr.Delete();
                                if (_Dr["File_Url", System.Data.DataRowVersion.Original] != null)
                                {
                                    if (!string.IsNullOrEmpty(_Dr["File_Url", System.Data.DataRowVersion.Original].ToString()))
                                    {
                                        FilePath.Add(_Dr["File_Url", System.Data.DataRowVersion.Original].ToString());
                                    }
                                }

                            }
                        }
                    }
                    if (_Job_Tran_File_Attach != null)
                    {
                        _Job_Tran_File_Attach.UpdateData(tran);
                    }
                }
                if (_Hr_Employee_Task_Assign_Detail != null)
                {
                    _Hr_Employee_Task_Assign_Detail.UpdateData(tran);
                }
            }
        }
        /// <summary>
        /// Concatenates both arrays, then drops null or empty entries and duplicates; for example,
        /// ["5","7"] and ["7","9"] with "," give "5,7,9". Passing a null array throws when its
        /// Length is read.
        /// </summary>
        private string GetAllKeyByFrKeyList(string strSeparator, string[] arrKey1, string[] arrKey2)
        {
            string[] strArr = new string[arrKey1.Length + arrKey2.Length];
            System.Array.Copy(arrKey1, 0, strArr, 0, arrKey1.Length);
            System.Array.Copy(arrKey2, 0, strArr, arrKey1.Length, arrKey2.Length);
            var noDups = strArr.Where(i => !string.IsNullOrEmpty(i)).Distinct().ToArray();
            return string.Join(strSeparator, noDups);
        }
    }
}
