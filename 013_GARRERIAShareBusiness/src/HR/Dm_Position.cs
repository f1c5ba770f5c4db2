/*
 * Wraps the DM_POSITION table as a business object built on ObjectBase. The constructors decide
 * whether rows are read from the database or taken from a DataSet the caller passes in, and each
 * one ends by building the column list in LoadFields. LoadOtherDm and RefreshDm load lookup tables
 * into the same DataSet the object works on. DeleteInData and DeleteRow first query HR_EMPLOYEE
 * and throw a coded exception if any employee still holds the position. The static helpers read a
 * single column of one position straight from the database, or scan a DataTable the caller
 * supplies.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Position : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Written into POSITION_ID_HGD of each row that AddNew creates. This class only
        /// initializes it to string.Empty, so new rows start with an empty value there.
        /// </summary>
        string _DF_GROUP_POSITION_ID = string.Empty;
        /// <summary>
        ///	Dm_Position
        /// </summary>
        public Dm_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "DM_POSITION")
        {
            // Rows are read from the database first. LoadFields then only builds the field list
            // and does not touch the rows.
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        ///	Dm_Position
        /// </summary>
        public Dm_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_POSITION")
        {
            // Only a true isempty loads rows. With false, the object gets its field list but no
            // data from LoadData.
            if (isempty == true)
            {
                this.LoadData();
            }

            this.LoadFields();
        }
        /// <summary>
        ///	Dm_Position
        /// </summary>
        public Dm_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "DM_POSITION")
        {
            // The caller's DataSet already supplies the data, so LoadData is not called here. Only
            // the field list is built.
            this.LoadFields();
        }
        /// <summary>
        /// Dm_Position
        /// </summary>
        public Dm_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_POSITION")
        {

            // The custom tablename goes to the base together with "DM_POSITION". As with the other
            // DataSet constructor, no rows are loaded here.
            this.LoadFields();
        }

        #region LoadFields
        /// <summary>
        /// LoadFields
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is created on every call, so calling LoadFields again replaces the
            // columns instead of adding duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // POSITION_ID is the only column registered with true as the last argument. Every
            // other column below passes false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID_HGD", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_NAME_EN", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_NAME_OTHER", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_NAME_GD", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GIOITINH", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TUOITU", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TUOIDEN", System.Data.DbType.String, false));
            // CHIEUCAOTU through CANNANGDEN are declared Decimal, while TUOITU and TUOIDEN above
            // are declared String. Values bound to these columns follow those DbTypes.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHIEUCAOTU", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHIEUCAODEN", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANNANGTU", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANNANGDEN", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOCVAN", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGANH", System.Data.DbType.String, false));
            // KINH_NGHIEM is Int32. GetPosition_Month_Exp converts it with Convert.ToInt32 when it
            // reads a row.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KINH_NGHIEM", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_ORGANIZATION_TYPE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HYGIENE_LEVEL", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NEED_MEDICAL_CHECK", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CRITERIA_CANDIDATES", System.Data.DbType.String, false));
            // All eleven OS_ columns are registered as Int32, one after another, to the end of the
            // list.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_ACTIVE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_EYE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_HEART", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_METAL", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_SKIN", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_INTOXICATION", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_SIGHT", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_HEIGHT", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_FINGER", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_MATERIAL", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OS_HEAR", System.Data.DbType.Int32, false));
            // This is set only after the list is complete and holds a single column name as a
            // plain string. CRITERIA_CANDIDATES is still in FieldCollection, and
            // GetPosstionCriteria_Candidates reads it with its own query.
            this.ExcludedFieldList = "CRITERIA_CANDIDATES";

        }
        #endregion

        #region LoadOtherDm
        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet does not already contain it, so
            // repeated calls keep what is there. RefreshDm is the method that reloads
            // unconditionally.
            if (this.DataSet.Tables.IndexOf("DM_TYPE") < 0)
            {
                // Only DM_TYPE rows with PARENT_ID='GD' are loaded, keyed by TYPE_ID.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_TYPE", "TYPE_ID", "PARENT_ID='GD'");
            }
            if (this.DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
            {
                // GetOrganizationFilter is called twice. Its text is spliced into the SELECT, and
                // it is also passed separately to LoadTableByCommand. Rows are ordered by SO.
                string sqlOrg = string.Format("SELECT * FROM HR_ORGANIZATION {0} ORDER BY SO", this.GetOrganizationFilter());
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "HR_ORGANIZATION", "ID_ORG", this.GetOrganizationFilter(), sqlOrg);
            }
            if (this.DataSet.Tables.IndexOf("COMPETENCY_ITEM") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "COMPETENCY_ITEM", "ID", "IN_USE=1");
            }
            if (this.DataSet.Tables.IndexOf("HR_WORKING_DATE_TEXT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_WORKING_DATE_TEXT", "TEXT_ID", "IN_USE=1");
            }
            if (this.DataSet.Tables.IndexOf("HR_WORKING_DATE") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_WORKING_DATE", "DATE_ID", "IN_USE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_POSITION_CANDIDATE") < 0)
            {
                // The whole candidate table is loaded unfiltered through a plain command instead
                // of the localized loader. RefreshDm does not reload it.
                string sql = "SELECT * FROM DM_POSITION_CANDIDATE;";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_POSITION_CANDIDATE");
            }
        }
        #endregion

        #region AddNew
        public override DataRow AddNew()
        {
            // The base creates the row first. Setting POSITION_ID_HGD and then calling EndEdit
            // commits that default before the row is returned.
            DataRow row = base.AddNew();
            //Writes data
            row["POSITION_ID_HGD"] = _DF_GROUP_POSITION_ID;

            //Commits data
            row.EndEdit();
            return row;
        }
        #endregion

        #region RefreshDm
        /// <summary>
        /// RefreshDm
        /// </summary>
        public override void RefreshDm()
        {
            // All five tables are reloaded whether or not they are already present. The local
            // variables are never read again, so the only effect is on this.DataSet.
            // DM_POSITION_CANDIDATE is not among them.
            System.Data.DataTable dtType = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_TYPE", "TYPE_ID", "PARENT_ID='GD'");
            DataTable dtSkill = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "COMPETENCY_ITEM", "ID", "IN_USE=1");
            DataTable dtWorkingDateText = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_WORKING_DATE_TEXT", "TEXT_ID", "IN_USE=1");
            string sqlOrg = string.Format("SELECT * FROM HR_ORGANIZATION {0} ORDER BY SO", this.GetOrganizationFilter());
            System.Data.DataTable dtOrganization = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "HR_ORGANIZATION", "ID_ORG", this.GetOrganizationFilter(), sqlOrg);
            System.Data.DataTable dtWorkDate = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_WORKING_DATE", "DATE_ID", "IN_USE=1");
        }
        #endregion

        #region SetRole
        public override void SetRole()
        {
            // Exactly one of the two function fields is set. IsCheckSecurityNew decides whether
            // the mMIRORIA or the GARRERIA function for DM_POSITION applies.
            if (this.GARRERIAMain.IsCheckSecurityNew == true)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_POSITION;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_POSITION;
            }
        }
        #endregion

        #region[DeleteInData]
        /// <summary>
        /// The delete is refused while any employee still references this position. For example, if
        /// three HR_EMPLOYEE rows have POSITION_ID "P01", the loop passes "P01" to
        /// ConcatCodeNumberWithDoubleQuot three times. The exception text then starts with
        /// "CODE;18135;3;" and base.DeleteInData is never reached.
        /// </summary>
        public override void DeleteInData(object id)
        {
            string position_names = string.Empty;
            string sql = string.Format("SELECT POSITION_ID FROM HR_EMPLOYEE WHERE POSITION_ID = @POSITION_ID");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // id.ToString() is called before any query, so a null id throws NullReferenceException
            // at this point.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, id.ToString());
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_EMPLOYEE");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    position_names = Tools.GARRERIAConvertor.ConcatCodeNumberWithDoubleQuot(position_names, row["POSITION_ID"].ToString());
                }
                //Số hiệu
                throw new GARRERIAException(null, string.Format("CODE;18135;{0};{1}", dt.Rows.Count.ToString(), position_names));
            }
            // Reached only when the employee query returns zero rows.
            base.DeleteInData(id);
        }
        #endregion

        #region [DeleteRow]
        /// <summary>
        /// Same guard as DeleteInData, except the id is taken from the row's POSITION_ID column. A
        /// blocked delete therefore leaves the row untouched.
        /// </summary>
        public override void DeleteRow(DataRow row)
        {
            string position_names = string.Empty;
            string sql = string.Format("SELECT POSITION_ID FROM HR_EMPLOYEE WHERE POSITION_ID = @POSITION_ID");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, row["POSITION_ID"].ToString());
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_EMPLOYEE");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow tmprow in dt.Rows)
                {
                    position_names = Tools.GARRERIAConvertor.ConcatCodeNumberWithDoubleQuot(position_names, tmprow["POSITION_ID"].ToString());
                }
                //Số hiệu
                throw new GARRERIAException(null, string.Format("CODE;18135;{0};{1}", dt.Rows.Count.ToString(), position_names));
            }
            // Runs only when no employee holds the row's POSITION_ID.
            base.DeleteRow(row);
        }
        #endregion

        #region GetPosstion
        /// <summary>
        /// ExecuteScalar returns the first column of the first row. When no position matches, it is
        /// null, and when the name column is NULL, it is DBNull. Both cases return string.Empty, so
        /// the caller cannot tell a missing position from an empty name.
        /// </summary>
        public static string GetPosstionName(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string PosstionID)
        {
            string query = "SELECT POSITION_NAME FROM DM_POSITION WHERE POSITION_ID = @POSITION_ID";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, PosstionID);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (name != null && name != System.DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Same lookup pattern as GetPosstionName, reading POSITION_NAME_EN instead.
        /// </summary>
        public static string GetPosstionName_EN(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string PosstionID)
        {
            string query = "SELECT POSITION_NAME_EN FROM DM_POSITION WHERE POSITION_ID = @POSITION_ID";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, PosstionID);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (name != null && name != System.DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Same lookup pattern, reading POSITION_NAME_OTHER. A missing row and a NULL value both
        /// give string.Empty.
        /// </summary>
        public static string GetPosstionName_Other(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string PosstionID)
        {
            string query = "SELECT POSITION_NAME_OTHER FROM DM_POSITION WHERE POSITION_ID = @POSITION_ID";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, PosstionID);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (name != null && name != System.DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// A null name is sent as an empty string. If several positions share a name, ORDER BY
        /// makes the smallest POSITION_ID win. For example, ids "P02" and "P01" with the same name
        /// return "P01". The result is trimmed, and "" means no match.
        /// </summary>
        public static string GetPosstionID(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string PosstionName)
        {
            string sql = "SELECT POSITION_ID FROM DM_POSITION WHERE POSITION_NAME = @POSITION_NAME ORDER BY POSITION_ID";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "POSITION_NAME", DbType.String, PosstionName ?? string.Empty);
            // The result is loaded as a whole DataTable under the GARRERIAMainCollection.TABLENAME
            // name, and only its first row is used.
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, GARRERIAMainCollection.TABLENAME);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["POSITION_ID"].ToString().Trim();
            }
            return "";
        }
        /// <summary>
        /// Reads HR_ORGANIZATION_TYPE for one position id. A missing row and a NULL value both give
        /// string.Empty.
        /// </summary>
        public static string GetHr_OrganizationType(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string PosstionID)
        {
            string query = "SELECT HR_ORGANIZATION_TYPE FROM DM_POSITION WHERE POSITION_ID = @POSITION_ID";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, PosstionID);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd);

            if (name != null && name != System.DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Reads CRITERIA_CANDIDATES directly from the database, independent of the loaded rows and
        /// of ExcludedFieldList.
        /// </summary>
        public static string GetPosstionCriteria_Candidates(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string PosstionID)
        {
            string query = "SELECT CRITERIA_CANDIDATES FROM DM_POSITION WHERE POSITION_ID = @POSITION_ID";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, PosstionID);
            object name = garreriaMain.DbMain.ExecuteScalar(cmd);

            if (name != null && name != System.DBNull.Value)
            {
                return name.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Scans a DataTable the caller supplies, which must have POSITION_ID and KINH_NGHIEM
        /// columns, and returns the first exact, case-sensitive match. With no match or a null
        /// Position_ID the result is 0. A matching row whose KINH_NGHIEM is DBNull makes
        /// Convert.ToInt32 throw InvalidCastException.
        /// </summary>
        public static int GetPosition_Month_Exp(DataTable dt, string Position_ID)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (row["POSITION_ID"].ToString().Equals(Position_ID) == true)
                {
                    return Convert.ToInt32(row["KINH_NGHIEM"]);
                }
            }
            return 0;
        }
        /// <summary>
        /// Unlike the other lookups, any exception from building or running the query is caught and
        /// logged. It then returns string.Empty, the same result as when no row matches.
        /// </summary>
        public static string GetGroupPositionId(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string postionID)
        {
            try
            {
                string query = "SELECT POSITION_ID_HGD FROM DM_POSITION WHERE POSITION_ID = @POSITION_ID";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
                garreriaMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.String, postionID);
                object name = garreriaMain.DbMain.ExecuteScalar(cmd);

                if (name != null && name != System.DBNull.Value)
                {
                    return name.ToString();
                }
            }
            catch (Exception ex)
            {
                // The log entry is keyed by this fixed method name. The exception is not rethrown,
                // so callers see only the empty result.
                ExceptionManager.SaveLogError("GARRERIA.ShareBusiness_Dm_Position_GetGroupPositionId", ex);
            }
            return string.Empty;
        }
        #endregion
    }
}
