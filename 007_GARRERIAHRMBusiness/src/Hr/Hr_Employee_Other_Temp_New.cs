/*
 * Reads and writes rows of HR_EMPLOYEE_OTHER_TEMP_NEW through the ObjectBase data-object pattern.
 * The constructors call LoadData unless asked for an empty object, then always register the column
 * list. Loads either filter on fr_key_info or pull the whole table, each time into the same
 * DataSet table. The AddNew overloads stamp defaults and audit values onto new rows, and two
 * static helpers run scalar queries to detect duplicate enroll numbers and identity numbers.
 * fr_key_info is a public field, so it still holds Guid.Empty when a constructor calls LoadData;
 * callers that need a filter set it and then load again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Other_Temp_New : ObjectBase
    {
        #region Variables
        /// <summary>
        /// Parent key shared by the load filter in LoadData and the FR_KEY_INFO value written into
        /// every new row by both AddNew overloads.
        /// </summary>
        public Guid fr_key_info;

        #region Acessor
        /// <summary>
        /// Copied into EMPLOYEE_ID only by the parameterless AddNew; it stays an empty string
        /// unless a caller assigns it first.
        /// </summary>
        public string Employee_Id = String.Empty;
        #endregion
        #endregion

        #region Function
        /// <summary>
        /// When isempty is false, rows are loaded before LoadFields runs, so the load does not
        /// depend on FieldCollection being filled.
        /// </summary>
        public Hr_Employee_Other_Temp_New(GARRERIAMain garreRiaMain, bool isempty)
            : base(garreRiaMain, "HR_EMPLOYEE_OTHER_TEMP_NEW")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same sequence as the two-argument constructor, with nodanhmuc also handed to the base
        /// constructor.
        /// </summary>
        public Hr_Employee_Other_Temp_New(GARRERIAMain garreRiaMain, bool isempty, bool nodanhmuc)
            : base(garreRiaMain, "HR_EMPLOYEE_OTHER_TEMP_NEW", nodanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is recreated on each call, so calling LoadFields again replaces the columns
            // instead of adding them twice; every column, dates included, is registered as
            // DbType.String.
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTP", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_ADD", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENDER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARITIAL_STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTHDATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADD_WORK", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROVINCE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTRICT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRECINCT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CITIZEN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PASSPORT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PASSPORT_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PASSPORT_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERT_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERT_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDIT_BY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDIT_DATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROW_STATE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENROLL_NUMBER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_PLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATIONALITY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDUCATION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FOREIGN_LANGUAGE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTHPLACE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELIGION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULLNAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEGMENT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIER_BY", DbType.String, true));
            // Assigning the string replaces any earlier exclusion list rather than adding to it,
            // leaving EMPLOYEE_ID as the only name.
            ExcludedFieldList = "EMPLOYEE_ID";
        }

        public override void LoadData()
        {
            // g is passed by ref, so it holds whatever LoadEmptyStatusRecord writes and acts as
            // the "no filter" sentinel below.
            Guid g = Guid.Empty;
            GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadEmptyStatusRecord(ref g);
            // "WHERE 0=0" is always true, so extra conditions can be joined with a leading " AND "
            // without checking whether one is first.
            string sql = "SELECT * FROM [dbo].HR_EMPLOYEE_OTHER_TEMP_NEW WHERE 0=0";
            // The filter is only added when fr_key_info differs from the sentinel; if they are
            // equal the query returns every row of the table.
            if (fr_key_info != g)
            {
                sql = sql + " AND FR_KEY_INFO = " + GARRERIAMain.BuildParameterName("FR_KEY_INFO");
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is attached whether or not the filter text was appended.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY_INFO", DbType.String, fr_key_info);
            // Clearing first stops rows from an earlier load piling up, since LoadDataSet fills
            // the existing table; on the first load the table does not exist yet and this is
            // skipped.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            // Unlike LoadEmptyData, this does not reassign DataTable or load the lookup tables.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
        public override void LoadEmptyData()
        {
            string sql;
            // "WHERE 1=0" matches no rows, so the fill yields the table's columns with no data,
            // ready for AddNew.
            sql = "SELECT * FROM [dbo].HR_EMPLOYEE_OTHER_TEMP_NEW WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY_INFO", DbType.String, fr_key_info);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the freshly filled table before the lookups are added to the
            // same DataSet.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, none of the lookup tables are loaded.
            if (!NoDanhmuc)
            {
                // Load các quốc gia
                if (DataSet.Tables.IndexOf("Sys_Country") < 0)
                {
                    // Each lookup is loaded only when a table of that name is absent, so repeated
                    // calls reuse what the DataSet already holds.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sys_Country", "COUNTRY_NAME", "COUNTRY_CODE");
                }
                if (DataSet.Tables.IndexOf("Risk_Country") < 0)
                {
                    // Country codes in the risk table are ordered by COUNTRY_CODE.
                    string FildSort = "COUNTRY_CODE";
                    DataTable dtCountriesRisk = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Risk_Country", "COUNTRY_CODE", "COUNTRY_CODE",FildSort);
                }
                if (DataSet.Tables.IndexOf("HR_EXPLANATION_DEGREE") < 0)
                {
                    DataTable gd = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EXPLANATION_DEGREE", "EXPLANATION_DEGREE", "EXPLANATION_DEGREE");
                }
                if (DataSet.Tables.IndexOf("IVS_Nation") < 0)
                {
                    DataTable go = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "IVS_Nation", "EXPLANATION_DEGREE", "EXPLANATION_DEGREE");
                }
            }
        }
        /// <summary>
        /// Tạo nhân viên mới
        /// </summary>
        /// <returns>DataRow</returns>
        public override DataRow AddNew()
        {
            // The base row is filled with defaults: ROW_STATE Added, status DRAFT, the current
            // user's network, fixed key strings for segment and location fields, "0" for
            // FOREIGN_LANGUAGE and NATIONALITY, and empty strings for name and dates. FR_KEY and
            // the INSERT_BY and EDIT_BY user fields are not set here, unlike in the overload.
            DataRow row = base.AddNew();
            row["INSERT_DATE"] = DateTime.Now;
            row["FR_KEY_INFO"] = fr_key_info;
            row["ROW_STATE"] = Status_Row_State.Added;
            row["NETWORK"] = GARRERIAMain.UserInfo.Local_network;
            row["STATUS"] = HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT; // Mới Gán cứng là nháp
            // The same segment key string is written by both AddNew overloads.
            row["SEGMENT"] = "8657E906D4784B7E9522D8FDC5A6AEEB";
            row["EMPLOYEE_ID"] = this.Employee_Id;
            row["CITIZEN"] = "A24A10E276564F07ECD9ED703B004193";
            row["PROVINCE"] = "06E76EF49378416BB8484158B191636E";
            row["DISTRICT"] = "4DF8CB6AA97846FCAE81607BF39BD296";
            row["PRECINCT"] = "33EBA756ED6745B88F6FB3A0204FBF7F";
            row["BIRTHPLACE"] = "33EBA756ED6745B88F6FB3A0204FBF7F";
            row["EDUCATION"] = "19CA1B6BD78A4AF2AA1A98C7A6EA8877";
            row["FOREIGN_LANGUAGE"] = "0";
            row["NATIONALITY"] = "0";
            row["NATION"] = "BB3FA7C302B94B4396130BCD5392A123";
            row["RELIGION"] = "22C5F657076C4B7E9AEBF4F387397E68";
            row["FULLNAME"] = string.Empty;
            row["BIRTHDATE"] = string.Empty;
            row["PASSPORT_DATE"] = string.Empty;
            return row;
        }

        /// <summary>
        /// Unlike the parameterless overload, this one generates a fresh FR_KEY, marks ROW_STATE as
        /// Modifiled, records the current user in INSERT_BY and EDIT_BY, and clears CITIZEN.
        /// Province, district, education and similar columns are not touched, so they keep whatever
        /// base.AddNew(row) produced.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow myrow = base.AddNew(row);
            myrow["INSERT_DATE"] = DateTime.Now;
            myrow["FR_KEY"] = Guid.NewGuid();
            myrow["FR_KEY_INFO"] = fr_key_info;
            myrow["NETWORK"] = GARRERIAMain.UserInfo.Local_network;
            myrow["ROW_STATE"] = Status_Row_State.Modifiled;
            myrow["INSERT_BY"] = GARRERIAMain.UserInfo.UserID;
            myrow["EDIT_BY"] = GARRERIAMain.UserInfo.UserID;
            myrow["STATUS"] = HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT; // Mới Gán cứng là nháp
            myrow["SEGMENT"] = "8657E906D4784B7E9522D8FDC5A6AEEB";
            myrow["CITIZEN"] = "";
            myrow["FULLNAME"] = string.Empty;
            myrow["BIRTHDATE"] = string.Empty;
            myrow["PASSPORT_DATE"] = string.Empty;
            return myrow;
        }

        /// <summary>
        /// Returns true when the scalar query yields a non-null, non-DBNull value, i.e. another row
        /// already uses pEnroll_Number. Example: employee_id "" skips the exclusion, so any
        /// matching row counts, including the caller's own.
        /// </summary>
        public static bool Check_Enroll_Number(GARRERIAMain ftsmain
            , int pEnroll_Number, string employee_id)
        {
            string sql = SqlConstName.CORE.CHECK_ENROLL3 + ftsmain.BuildParameterName("ENROLL_NUMBER");
            // The same test guards both the SQL text and the parameter, keeping the placeholder
            // and its value paired.
            if (employee_id != String.Empty)
            {
                sql = sql + " AND EMPLOYEE_ID<>" + ftsmain.BuildParameterName("EMPLOYEE_ID");
            }
            // The group condition is appended after the optional employee filter, so it always
            // ends the statement.
            sql = sql + SqlConstName.SqlUtilName.GROUP_CONDITION;
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "ENROLL_NUMBER", DbType.Int32, pEnroll_Number);
            if (employee_id != String.Empty)
            {
                ftsmain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            }
            object result = ftsmain.DbMain.ExecuteScalar(dbCommand);

            if (result != null && result != DBNull.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when there is no conflict or when NON_PRIMERNATIONAL is false. It returns
        /// false when the query finds something, with msg set to the text of the returned value.
        /// </summary>
        public static bool CheckDuplycateIdentityNo(GARRERIAMain ftsmain, string employeeId, string identityNo, out string msg)
        {
            msg = string.Empty;
            if (!Convert.ToBoolean(ftsmain.SystemVars.GetSystemVar("NON_PRIMERNATIONAL")))
            {
                return true;
            }
            else
            {
                string sql = SqlConstName.CORE.CHECK_IDENTITY_NO;
                // The session company code read here becomes the CURRENCY_KEY parameter value in
                // the tax-company branch.
                string sessionID = ftsmain.SystemVars.GetSystemVar("SESSION_COMPANY_CODE").ToString();
                bool isTaxCompany = Convert.ToBoolean(ftsmain.SystemVars.GetSystemVar("IS_TAX_COMPANY"));
                // For a tax company, the query is extended with Hr_Property and Hr_Property_Info,
                // keeping only properties that are not deleted, have PROPERTY_STATUS '02' and
                // match CURRENCY_KEY.
                if (isTaxCompany)
                {
                    sql = sql
                        + ", dbo.Hr_Property INNER JOIN"
                        + " dbo.Hr_Property_Info ON dbo.Hr_Property.FR_KEY = dbo.Hr_Property_Info.FR_KEY_HR_PROPERTY"
                        + " AND dbo.Hr_Property.IS_DELETED <> 1"
                        + SqlConstName.SqlUtilName.GROUP_CONDITION
                        + " AND dbo.HR_Employee_Other.FR_KEY = dbo.Hr_Property_Info.FR_KEY_EMPLOYEE_OTHER"
                        + " AND  dbo.Hr_Property_Info.PROPERTY_STATUS = '02'"
                        + " AND  dbo.Hr_Property_Info.CURRENCY_KEY  = " + ftsmain.BuildParameterName("CURRENCY_KEY");
                }
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                // EMPLOYEE_ID and IDENTITY_NO are added in both branches, and CURRENCY_KEY only
                // when its placeholder was appended.
                ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employeeId);
                ftsmain.DbMain.AddInParameter(cmd, "IDENTITY_NO", DbType.String, identityNo);
                if (isTaxCompany)
                {
                    ftsmain.DbMain.AddInParameter(cmd, "CURRENCY_KEY", DbType.String, sessionID);
                }
                var result = ftsmain.DbMain.ExecuteScalar(cmd);
                if (result != null)
                {
                    msg = result.ToString();
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Function Load Data By FrKey
        /// <summary>
        /// Filters on the fr_key argument rather than the fr_key_info field, and leaves that field
        /// unchanged.
        /// </summary>
        public override void LoadDataByFrkey(Object fr_key)
        {
            string sql = SqlConstName.CORE.LOAD_DATA_BY_FRKEY + GARRERIAMain.BuildParameterName("FR_KEY_INFO");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY_INFO", DbType.String, fr_key);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
        #endregion

        #region Properties
        public override void SetRole()
        {
            // Under the newer security check the CRUD function for this table applies; otherwise
            // permissions fall back to the general HR_EMPLOYEE_OTHER function.
            if (GARRERIAMain.IsCheckSecurityNew)
            {

                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_OTHER_TEMP_NEW;
            }
            else
            {
                GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_OTHER;
            }
        }
        #endregion
    }
}
