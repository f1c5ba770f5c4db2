/*
 * Keeps per-organization bonus rates for a date window and loads them by a query that binds the
 * window's start and end dates. Of the constructors, one sets the window and loads, one loads with
 * the default today window unless told to stay empty, and one wraps an existing DataSet without
 * loading. All of them then register the column list. New rows take the current window, user and
 * organization. Lookup tables are copied into the shared DataSet so that a bonus-type change can
 * fill in the type name.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Tools;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Bonus_Rate_Org : ObjectBase
    {
        /// <summary>
        /// Both ends default to today, so a constructor that loads without setting them queries
        /// just the current day.
        /// </summary>
        DateTime m_Day_Start = DateTime.Today;
        DateTime m_Day_End = DateTime.Today;
        /// <summary>
        /// Filled by LoadOtherDm from GetOrganizationFilter and exposed through List_Organization.
        /// </summary>
        string _ListOrg = string.Empty;

        public Pr_Bonus_Rate_Org(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, UtilDefines.Pr_BONUS_RATE_ORG)
        {
            // The window is set before LoadData because the query binds these two fields.
            m_Day_Start = day_start;
            m_Day_End = day_end;
            LoadData();
            LoadFields();
        }

        public Pr_Bonus_Rate_Org(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, UtilDefines.Pr_BONUS_RATE_ORG)
        {
            // When isempty is true no query runs, and the table stays as the base object left it.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Pr_Bonus_Rate_Org(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, UtilDefines.Pr_BONUS_RATE_ORG)
        {
            LoadFields();
        }

        #region Properties
        public DateTime Day_Start
        {
            get { return m_Day_Start; }
            set { m_Day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return m_Day_End; }
            set { m_Day_End = value; }
        }
        public string List_Organization
        {
            get { return _ListOrg; }
            set { _ListOrg = value; }
        }
        #endregion

        /// <summary>
        /// Load field
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bonus_Org_ID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UtilDefines.Bonus_Type_IDF, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UtilDefines.Bonus_Type_Name, DbType.StringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UtilDefines.Organization_IDF, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bonus_Rate", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UtilDefines.Day_Start, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UtilDefines.Day_End, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, UtilDefines.User_IDF, DbType.Decimal, true));

            // The type name is registered as a column but marked excluded, since BonusType_Change
            // fills it from the lookup table rather than the user.
            ExcludedFieldList = UtilDefines.Bonus_Type_Name;
        }

        /// <summary>
        /// Load du lieu dm
        /// </summary>
        public override void LoadData()
        {
            // The SQL text is the stored procedure name followed by the two parameter names and a
            // separator; the values bound next must use the same names.
            string sql = UtilDefines.LoadSQlDataName(UtilDefines.Pr_PROC_BONUS_RATE_ORG_GETDATA,
                                                             GARRERIAMain.BuildParameterName(UtilDefines.Day_Start),
                                                             UtilDefines.Sql_Param_Separator,
                                                             GARRERIAMain.BuildParameterName(UtilDefines.Day_End));
            DbCommand Dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(Dbcmd, UtilDefines.Day_Start, DbType.Date, m_Day_Start);
            GARRERIAMain.DbMain.AddInParameter(Dbcmd, UtilDefines.Day_End, DbType.Date, m_Day_End);
            // Without clearing, a reload would add the fetched rows to the ones already held in
            // this table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(Dbcmd, DataSet, TableName);
            // The reference is read again because the first load may be what creates the table.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Row added
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Rows start from the base defaults; the window, current user and user's organization
            // then overwrite those columns.
            DataRow row = base.AddNew();
            row[UtilDefines.Day_Start] = Day_Start;
            row[UtilDefines.Day_End] = Day_End;
            row[UtilDefines.User_IDF] = GARRERIAMain.UserInfo.UserID;
            row[UtilDefines.Organization_IDF] = GARRERIAMain.UserInfo.OrganizationID;
            return row;
        }

        /// <summary>
        /// Load empty data
        /// </summary>
        public override void LoadEmptyData()
        {
            // Uses a fixed query instead of the named procedure but binds the same date
            // parameters, then pulls in the lookup tables.
            string sql = UtilDefines.Pr_BONUS_RATE_ORG_GETDATA_EMPTY;
            DbCommand Dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(Dbcmd, UtilDefines.Day_Start, DbType.Date, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(Dbcmd, UtilDefines.Day_End, DbType.Date, Day_End);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(Dbcmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Set role for this dm
        /// </summary>
        public override void SetRole()
        {
            // The newer security check picks the CRUD function and returns early, so the older
            // function is set only when that check is off.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_BONUS_RATE_ORG;
                return;
            }
            GARRERIAFunction = GARRERIAFunctionCollection.PR_BONUS_RATE;
        }

        /// <summary>
        /// Load other dm
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(UtilDefines.Pr_BONUS_NAME) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            _ListOrg = GetOrganizationFilter();
        }

        /// <summary>
        /// RefrestDm
        /// </summary>
        public override void RefreshDm()
        {
            // Checking by the organization table's own name keeps repeated refreshes from adding
            // it twice, which DataTableCollection.Add would reject with a duplicate-name error.
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }
        #region Events
        public void BonusType_Change(DataRow row)
        {
            // The lookup runs only when this table holds rows.
            if (DataTable.Rows.Count > 0)
            {
                // Rows.Find needs the bonus-name table to be in the DataSet with a primary key on
                // the bonus-type id. If no row matches, the name is left unchanged.
                DataRow lastRow = DataSet.Tables[UtilDefines.Pr_BONUS_NAME].Rows.Find(row[UtilDefines.Bonus_Type_IDF]);
                if (lastRow != null)
                    row[UtilDefines.Bonus_Type_Name] = lastRow[UtilDefines.Bonus_Type_Name].ToString();
                // Ends the pending edit whether or not the name was found.
                row.EndEdit();
            }
        }
        #endregion
    }
}
