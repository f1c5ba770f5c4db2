/*
 * Wraps the TAB_HR_CANDIDATES_RECRUITMENT table, which links candidates to recruitments, as an
 * ObjectBase data object. The constructors choose whether to run a query, set a filter condition
 * first, or take a supplied DataSet, and every one of them registers the column list through
 * LoadFields. LoadData builds a SELECT from the caller's condition plus an organization clause,
 * fills the shared DataSet, and then pulls in lookup tables through LoadOtherDm. UpdateData walks
 * the pending row changes and switches each affected candidate's recruitment status before the
 * base class saves the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Classes;

using GARRERIA.ShareBusiness;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Recruitment
{
    //TAB_HR_CANDIDATES_RECRUITMENT (Quan hệ giữa Candidates và Recruitment)
    public class Hr_Candidates_Recruitment_View : ObjectBase
    {
        private string _mIDOrg = string.Empty;
        private string _mStatus = string.Empty;
        /// <summary>
        /// Holds the candidate id given to the candidate constructor; that value is also written
        /// into the filter condition.
        /// </summary>
        private string _mId = string.Empty;

        /// <summary>
        /// Runs LoadData with whatever condition the base class already holds, then registers the
        /// fields.
        /// </summary>
        public Hr_Candidates_Recruitment_View(GARRERIAMain ftsmain)
            : base(ftsmain, "CANDIDATES_RECRUITMENT")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the query, so no rows are fetched, but the field list is
        /// still registered.
        /// </summary>
        public Hr_Candidates_Recruitment_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "CANDIDATES_RECRUITMENT")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Runs no query here and only registers the fields for the supplied DataSet.
        /// </summary>
        public Hr_Candidates_Recruitment_View(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "CANDIDATES_RECRUITMENT")
        {
            this.LoadFields();
        }
        /// <summary>
        /// The condition must be set before LoadData, because LoadData reads it to build the WHERE
        /// clause.
        /// </summary>
        public Hr_Candidates_Recruitment_View(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, "CANDIDATES_RECRUITMENT")
        {
            base.Condittion = condition;
            this.LoadData();
            this.LoadFields();
        }
        public Hr_Candidates_Recruitment_View(GARRERIAMain ftsmain, string candidates_id)
            : base(ftsmain, "CANDIDATES_RECRUITMENT")
        {
            _mId = candidates_id;
            // Single quotes are doubled so the id stays inside the SQL literal, for example O'Neil
            // becomes CANDIDATES_ID = 'O''Neil'; a null id is treated as empty text.
            base.Condittion = "CANDIDATES_ID = '" + (_mId ?? string.Empty).Replace("'", "''") + "'";
            this.LoadFields();
            this.LoadData();
        }
        # region Overided
        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CANDIDATES_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "RECRUITMENT_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPARTMENT_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "POSITION_ID", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STATUS", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "POSITION_STATUS", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVED", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVED_BY", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPROVED_ON", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NOT_APPROVED_REASON", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PRIORITY", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPLY", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPLY_ON", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPLY_BY", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPLY_REASON", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NEW", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SALARY_PAN", System.Data.DbType.Decimal, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PROVISIONAL_ON", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OFFICIAL_ON", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IN_PROGRESS", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OTHER", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OTHER_OF_REASON", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMPLETED", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMPLETED_ON", System.Data.DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMPLETED_BY", System.Data.DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "APPLY_FOR", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_INTERVIEW", System.Data.DbType.Int32, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMENTS", System.Data.DbType.String, true));
            // Comma-separated column names given to the base class as its excluded list; none of
            // them appear in the field collection above.
            base.ExcludedFieldList = "PROVISIONAL_RECO,OFFICIAL_RECO,OTHER_RECO,COMPLETED_RECO,INTERVIEW_CHANGE_STATUS,INTERVIEW_CHANGE_ON,INTERVIEW_CHANGE_REASON,INTERVIEW_CHANGE_BY,APPLY_REASON_NEW,FILE_ID,INTRODUCED,INTRODUCED_BY";
        }
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when a table is absent, so each lookup table is added only once
            // per DataSet, and later LoadData calls do not add it again.
            if (base.DataSet.Tables.IndexOf(base.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
            {
                // A copy is added, so this DataSet holds its own instance of the organization
                // table rather than the one kept on the main object.
                base.DataSet.Tables.Add(base.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (base.DataSet.Tables.IndexOf("CANDIDATES_RECRUITMENT_VIEW") < 0)
            {
                // Loads a localized lookup keyed by ID under the name CANDIDATES_RECRUITMENT_VIEW;
                // the guard above depends on that name to skip it on later calls.
                DataTable rectbl = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "CANDIDATES_RECRUITMENT_VIEW", "TAB_CANDIDATES_RECRUITMENT", "ID");
            }
            if (base.DataSet.Tables.IndexOf("TAB_CANDIDATES_RECRUITMENT") < 0)
            {
                DataTable rectbl = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "TAB_CANDIDATES_RECRUITMENT", "TAB_CANDIDATES", "ID");
            }
            if (base.DataSet.Tables.IndexOf("TAB_POSITION") < 0)
            {
                DataTable rectbl = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "TAB_POSITION", "TAB_RECRUITMENT_CANDIDATES", "ID");
            }
        }

        /// <summary>
        /// Left empty, so refreshing lookups does nothing for this object.
        /// </summary>
        public override void RefreshDm()
        {
        }

        /// <summary>
        /// Left empty, so this object applies no role-based restrictions of its own.
        /// </summary>
        public override void SetRole()
        {
        }

        public override void LoadData()
        {
            string query = "";
            if (base.DataTable != null)
            {
                // Clearing first means rows from an earlier load do not stay next to the newly
                // fetched ones.
                base.DataTable.Clear();
            }
            query = "SELECT * FROM TAB_HR_CANDIDATES_RECRUITMENT";
            // There are four cases, condition present or absent and organization filter on or off,
            // and each one appends an organization clause. For example, the condition
            // CANDIDATES_ID = 'C1' with the filter on gives SELECT * FROM
            // TAB_HR_CANDIDATES_RECRUITMENT WHERE CANDIDATES_ID = 'C1' AND followed by the
            // organization filter.
            if (base.Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                {
                    query = query + " WHERE " + base.Condittion + " AND " + this.GetOrganizationFilter();
                }
                else
                {
                    // With the organization filter off, the clause comes from IdManager, built
                    // from the original table name and the current user's organization ID.
                    query = query + " WHERE " + base.Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    query = query + " WHERE " + this.GetOrganizationFilter();
                }
                else
                {
                    query = query + " WHERE " + GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.TableName);
            // DataTable is pointed again at the table just filled under TableName, so later calls
            // work on the fresh rows.
            base.DataTable = base.DataSet.Tables[base.TableName];
            // Lookups are loaded after the main table, and only if they are not already in the
            // DataSet.
            this.LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so this fetches the table's columns with no rows,
            // giving an empty table ready for new entries.
            string query = "SELECT * FROM TAB_HR_CANDIDATES_RECRUITMENT WHERE 1=2";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(command, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Adds nothing beyond the base row creation; the new row comes back exactly as the base
        /// class made it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            return row;
        }
        /// <summary>
        /// Candidate statuses are switched row by row before base.UpdateData saves the table, so
        /// the status calls see each row's pending RowState.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                foreach (DataRow row in base.DataTable.Rows)
                {
                    // A newly added link marks the candidate as Joining_Recruitment.
                    if (row.RowState == DataRowState.Added)
                    {
                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain,row["CANDIDATES_ID"].ToString(),Hr_Candidates_Rec_Status.Joining_Recruitment);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        // POSITION_STATUS is compared as text, so the column value goes through
                        // ToString before it is matched against the status constants.
                        if (row["POSITION_STATUS"].ToString() == Hr_Candidates_Position_Status.Accepted)
                        {
                            // Accepted and Not_Accepted both lead to Can_Approved; any other
                            // position status puts the candidate back to Joining_Recruitment.
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["CANDIDATES_ID"].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
                        }
                        else if ((row["POSITION_STATUS"].ToString() == Hr_Candidates_Position_Status.Not_Accepted))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["CANDIDATES_ID"].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
                        }
                        else
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["CANDIDATES_ID"].ToString(), Hr_Candidates_Rec_Status.Joining_Recruitment);
                        }
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row's current values cannot be read, so the candidate id is
                        // taken from the Original version before the candidate is marked
                        // Not_Join_Recruitment.
                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["CANDIDATES_ID", DataRowVersion.Original].ToString(), Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                    }
                }
                // The base class saves the added, modified and deleted rows after all status
                // switches have been issued.
                base.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; any other exception passes through
                // untouched.
                throw ex;
            }
        }
        /// <summary>
        /// Adds nothing to the base deletion; the id goes straight to ObjectBase.
        /// </summary>
        public override void DeleteInData(object id)
        {
            base.DeleteInData(id);
        }
        # endregion
    }
}
