/*
 * Maps the DM_SALARY_TYPE table into the ObjectBase data framework and offers static lookups
 * against it. The constructors decide whether rows are loaded through LoadData, and then
 * LoadFields registers every column with its DbType through the shared FieldManager. AddNew fills
 * defaults into freshly created rows, and SetRole binds a permission from whichever security
 * scheme GARRERIAMain reports. Most static helpers run a parameterized select by SALARY_TYPE_ID
 * and read one column from the first row returned, falling back to a default value when nothing
 * matches.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Salary_Type : ObjectBase
    {       
        /// <summary>
        /// Loads the table rows first and then registers the field metadata, so a caller gets an
        /// object that is ready to browse.
        /// </summary>
        public Dm_Salary_Type(GARRERIAMain ftsmain)
        : base(ftsmain, "DM_SALARY_TYPE")
        {
            LoadData();
            LoadFields();
     
        }

        /// <summary>
        /// Passing true loads the table rows just like the one-argument constructor, while passing
        /// false skips LoadData and only registers the fields.
        /// </summary>
        public Dm_Salary_Type(GARRERIAMain ftsmain, bool isempty)
        : base(ftsmain, "DM_SALARY_TYPE")
        {
            if (isempty == true)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds by handing it to the base class, so no query
        /// runs here and only the field metadata is built.
        /// </summary>
        public Dm_Salary_Type(GARRERIAMain ftsmain, DataSet ds)
: base(ftsmain, ds, "DM_SALARY_TYPE")
        {
            LoadFields();
        }

        

        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, so repeated calls replace the list
        /// rather than append to it; each entry pairs a column name with the DbType used when
        /// values are passed to the database.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_TYPE_NAME", DbType.String, false));
            // Registered as Int16, which matches the Convert.ToInt16 read in GetSalaryType_POA.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_POA", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SI", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SI_EXTRA", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISPLAY_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_HOST_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_HOST_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REVIEWED_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REVIEWED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REVIEWED_HOST_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED_HOST_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED_IDENTITY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED_WHERE_CLAUSE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_WHERE_CLAUSE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_IDENTITY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_DEPARTMENT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_WORK_BL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_DAY_BL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ESTIMATES_BEGIN_MONTH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ESTIMATES_BEGIN_DAY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ESTIMATES_END_MONTH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ESTIMATES_END_DAY", DbType.String, false));
            // The bank and social insurance columns below are registered as AnsiString, so their
            // parameters are sent as non-Unicode strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NO", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NAME", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_BRANCH", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_CODE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_CITY", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_CITY_CODE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CITAD_NAME", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_TEMP", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_RATE_MIN", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_RATE_MAX", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_MIN", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_MAX", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_SET", DbType.AnsiString, false));                       

        }

        /// <summary>
        /// Lets the base class create the row, then overwrites selected columns with default values
        /// before returning it to the caller.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow myRow = base.AddNew();
            myRow["REVIEWED_DATE"] = 0;
            myRow["LEAVE_DAY_BL"] = 0;
            myRow["REVIEWED_HOST_ID"] = 0;
            myRow["DELETED_USER_ID"] = 0;
            myRow["DELETED_DATE"] = 0;
            myRow["DELETED_HOST_ID"] = 0;
            myRow["DELETED_IDENTITY_ID"] = 0;
            myRow["DELETED_WHERE_CLAUSE"] = 0;
            myRow["UPDATED_WHERE_CLAUSE"] = 0;
            // Stamps the new row with the current user's organization, so records created here
            // belong to the organization of whoever is logged in.
            myRow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            myRow["ORG_DEPARTMENT_ID"] = 0;
            // Closes the row's edit so the defaults set above are committed on the row before it
            // is handed back.
            myRow.EndEdit();
            return myRow;
        }

      

        /// <summary>
        /// Only one of the two permission fields is set, depending on IsCheckSecurityNew: the new
        /// scheme uses the CRUD_DM_SALARY_TYPE entry and the old scheme uses DM_SALARY_TYPE.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew == true)
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_SALARY_TYPE;
            else
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_SALARY_TYPE;
        }

        #region static function
        /// <summary>
        /// Returns the SALARY_TYPE_NAME of the matching row, or an empty string when no row has
        /// that id.
        /// </summary>
        public static string GetSalaryType_Name(GARRERIAMain ftsmain, string salary_type_id)
        {
            string _sql_type_id = string.Empty;           
            // The condition text comes from BuildParameterName, and the id is bound as a parameter
            // on the next lines, so the caller's value is never spliced into the SQL text.
            string SQL = "select * from DM_SALARY_TYPE where " + ftsmain.BuildParameterName("SALARY_TYPE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "SALARY_TYPE_ID", DbType.String, salary_type_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_SALARY_TYPE");
            // If several rows share the id, only the first one returned is read.
            if (dt.Rows.Count > 0)
            {
                _sql_type_id = dt.Rows[0]["SALARY_TYPE_NAME"].ToString();
            }
            return _sql_type_id;
        }

        /// <summary>
        /// Returns 0 when no row matches; a DBNull in SALARY_POA would make Convert.ToInt16 throw
        /// InvalidCastException rather than return 0.
        /// </summary>
        public static short GetSalaryType_POA(GARRERIAMain ftsmain, string salary_type_id)
        {
            short _iResult = 0;
            string SQL = "select * from DM_SALARY_TYPE where " + ftsmain.BuildParameterName("SALARY_TYPE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "SALARY_TYPE_ID", DbType.String, salary_type_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_SALARY_TYPE");
            if (dt.Rows.Count > 0)
            {
                _iResult = Convert.ToInt16(dt.Rows[0]["SALARY_POA"]);
            }
            return _iResult;
        }

        /// <summary>
        /// Returns false when the id is not found; otherwise it returns the IS_SI flag of the first
        /// matching row.
        /// </summary>
        public static bool SalaryType_Is_SI(GARRERIAMain ftsmain, string salary_type_id)
        {
            bool result = false;
            string SQL = "select * from DM_SALARY_TYPE where " + ftsmain.BuildParameterName("SALARY_TYPE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "SALARY_TYPE_ID", DbType.String, salary_type_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_SALARY_TYPE");
            if (dt.Rows.Count > 0)
            {
                result = Convert.ToBoolean(dt.Rows[0]["IS_SI"]);
            }
            return result;
        }

        /// <summary>
        /// Works like SalaryType_Is_SI but reads the IS_SI_EXTRA flag instead, again defaulting to
        /// false when there is no match.
        /// </summary>
        public static bool SalaryType_Is_SI_Extra(GARRERIAMain ftsmain, string salary_type_id)
        {
            bool result = false;
            string SQL = "select * from DM_SALARY_TYPE where " + ftsmain.BuildParameterName("SALARY_TYPE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "SALARY_TYPE_ID", DbType.String, salary_type_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_SALARY_TYPE");
            if (dt.Rows.Count > 0)
            {
                result = Convert.ToBoolean(dt.Rows[0]["IS_SI_EXTRA"]);
            }
            return result;
        }

        /// <summary>
        /// Takes no id and finds the first salary type whose si_extra is 1, with isnull treating a
        /// null as 0, and whose IS_SI_EXTRA is 1; it returns that row's id, or an empty string when
        /// none qualifies.
        /// </summary>
        public static string GetSalaryType_SI_Extra(GARRERIAMain ftsmain)
        {
            string SQL = "select * from dm_salary_type where isnull(si_extra,0)=1 and IS_SI_EXTRA=1 ";
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_SALARY_TYPE");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["SALARY_TYPE_ID"].ToString();
            }
            return string.Empty;
        }


        /// <summary>
        /// Reads the rate from LEAVE_DAY_BL, a column registered as a string, and returns 0 when
        /// the id is not found.
        /// </summary>
        public static decimal GetSalaryRate(GARRERIAMain ftsmain, string salary_type_id)
        {
            decimal _iResult = 0;
            string SQL = "select * from DM_SALARY_TYPE where " + ftsmain.BuildParameterName("SALARY_TYPE_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "SALARY_TYPE_ID", DbType.String, salary_type_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_SALARY_TYPE");
            if (dt.Rows.Count > 0)
            {
                // Convert.ToDecimal parses the stored text using the current culture; for example,
                // a stored value of "1.5" under an invariant-style culture yields 1.5m.
                _iResult = Convert.ToDecimal(dt.Rows[0]["LEAVE_DAY_BL"]);
            }
            return _iResult;
        }

        #endregion

    }
}
