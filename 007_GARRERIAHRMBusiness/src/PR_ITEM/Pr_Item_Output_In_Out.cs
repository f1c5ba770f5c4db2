/*
 * Holds the item output check-in and check-out records of the PR_ITEM_OUTPUT_IN_OUT table as an
 * ObjectBase entity. The constructors build the column list and can load every record whose dates
 * fall between Day_Start and Day_End, limited to the user's production organizations. The instance
 * methods load by date range, by key or as an empty schema, and validate changed rows before
 * saving. The static QR-code helpers each open their own command on DbMain without an instance:
 * two read scalar checks, and two run stored procedures that record a scan or convert mapped data
 * for a date range.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Output_In_Out : ObjectBase
    {
        /// <summary>
        /// Bound as the DAY_START parameter in LoadData. Because the constructors call LoadData
        /// before a caller can set it, the first load uses the construction time for both bounds;
        /// set both fields and call LoadData again to load a real range.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// Not read by any method shown here; LoadData filters by the user's ListPrOrganizationID
        /// instead.
        /// </summary>
        public string Pr_Organization_Id = String.Empty;

        #region Constructor

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Pr_Item_Output_In_Out(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_ITEM_OUTPUT_IN_OUT")
        {
            // LoadData runs before LoadFields, so the table is filled first and the field list is
            // built afterwards.
            LoadData();
            LoadFields();
        }

        //1
        public Pr_Item_Output_In_Out(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_ITEM_OUTPUT_IN_OUT")
        {
            // When isempty is true, no query runs and only the field list is built, leaving the
            // caller to load data later.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        //2
        public Pr_Item_Output_In_Out(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "PR_ITEM_OUTPUT_IN_OUT", NoDanhMuc)
        {
            // Same as the previous constructor, except NoDanhMuc goes to the base constructor, and
            // LoadOtherDm tests it to skip loading lookup tables.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        #endregion Constructor

        #region Overridereds

        /// <summary>
        /// Load Các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // Builds the list again from scratch on every call, so repeated calls never duplicate
            // entries. The trailing numbers give each field's position in the list.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_OUTPUT_IN_OUT_ID", DbType.Int32)); //0
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMEKEEPING_TYPE", DbType.String));  //1
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));  //2
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.String));  //3
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.Int32));  //4
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRODUCTION_STEP_ID", DbType.Int32));  //5
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MACHINES_ID", DbType.Int32));  //6
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_WORK", DbType.DateTime));  //7
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_IN", DbType.Boolean));  //8

            // TOTAL_TIME is typed as a string, not a number, unlike the quantity columns that
            // follow.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_TIME", DbType.String));  //9
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOTOR", DbType.Decimal));  //10
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPEEDS", DbType.Decimal));  //11
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_RATES", DbType.Decimal));  //12
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_CONVERSION_UNIT", DbType.Decimal));  //13
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_MATCH_BEFORE", DbType.Decimal));  //14 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_MATCH_AFTER", DbType.Decimal));  //15
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_TRANSFER", DbType.Decimal));  //16

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String)); //17

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPLETE", DbType.String)); //18
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INCOMPLETE", DbType.String)); //19
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RETURN_DETAIL", DbType.String)); //20
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_REPAIR_DETAIL", DbType.String)); //21
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIOD", DbType.String)); //22

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.Int32)); //23
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PIECES", DbType.Int32)); //24
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEW_SO_LUONG", DbType.Decimal)); //25
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINE_INDEX", DbType.Decimal)); //26
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINE_INDEX_OFFSET", DbType.Decimal)); //27


            // Names the key column, which is the value LoadDataByID binds, as the excluded field.
            this.ExcludedFieldList = "PR_ITEM_OUTPUT_IN_OUT_ID";
        }

        /// <summary>
        /// Load Dữ liệu các bảng khác
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is added only if the DataSet does not already hold a table of that
            // name, so calling this more than once does not load or add the same table twice.
            if (!NoDanhmuc)
            {
                //Loading PR_ORGANIZATION
                if (DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
                {
                    // Adds a copy because a DataTable can belong to only one DataSet, and the
                    // shared organization table already lives in GARRERIAMain.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                //LOADING IOT_DEVICE_HISTORY
                if (DataSet.Tables.IndexOf("IOT_DEVICE_HISTORY") < 0)
                {
                    // Builds the device history filter from the organization filter plus the
                    // production organization filter, with its column name rewritten to
                    // TARGET_PR_ORGANIZTION_ID. The returned table goes into the DataSet through
                    // the call, so the local variable is never read.
                    var IotDeviceHistory = GARRERIAMain.TableManager.GetTable(DataSet, "IOT_DEVICE_HISTORY", 0, this.GetOrganizationFilter() + "AND A." + this.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "TARGET_PR_ORGANIZTION_ID") + "");
                }

                //CREATED_BY_ORGANIZATION
                if (DataSet.Tables.IndexOf("HR_ORGANIZATION_EMPLOYEE") < 0)
                {
                    // Loads the organization-employee table under the name
                    // CREATED_BY_ORGANIZATION, joined where HR_ORGANIZATION_ID matches
                    // EMPLOYEE.CREATED_BY_ORGANIZATION.
                    var table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_ORGANIZATION_EMPLOYEE", "CREATED_BY_ORGANIZATION", "HR_ORGANIZATION_ID = EMPLOYEE.CREATED_BY_ORGANIZATION");
                }

            }
        }

        /// <summary>
        /// Load dữ liệu có điều kiện
        /// </summary>
        public override void LoadData()
        {
            // The base select statement takes the DAY_START and DAY_END parameters bound below;
            // the results are sorted by employee.
            string query = Properties.Resources.pr_item_output_in_out_select;
            query = Functions.AddOrderByClause(query, "EMPLOYEE_ID");
            // Adds the organization restriction only when the user has a list. For example, a list
            // of two IDs produces PR_ORGANIZATION_ID IN (...) built by PopulateString. With an
            // empty list, no organization filter is added.
            if (base.GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
            {
                query = Functions.AddWhereClause(query, "PR_ORGANIZATION_ID IN (" + Functions.PopulateString(base.GARRERIAMain.UserInfo.ListPrOrganizationID) + ")");
            }

            // Clears rows left from an earlier load so that changing the date range and reloading
            // does not mix the old records with the new ones.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Points DataTable at the filled table so the other members work on the same rows.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Load dữ liệu rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // The appended condition is never true, so the load brings in the table's columns with
            // no rows, ready for new entries.
            string query = Properties.Resources.pr_item_output_in_out_select + " AND 1 = 0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, this method and LoadDataByID also load the lookup tables.
            LoadOtherDm();
        }

        /// <summary>
        /// Load dữ liệu theo keyID
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // The key query has a single parameter. The ID is sent as a string with DbType.Int32
            // and is converted by the provider, so a value that is not numeric fails when the
            // command runs.
            string query = Properties.Resources.pr_item_output_in_out_select_key;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_ITEM_OUTPUT_IN_OUT_ID", DbType.Int32, idvalue.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        #endregion LoadData

        /// <summary>
        /// Used before a new scan is allowed; it checks whether a matching record already exists
        /// for this employee, item, step and machine.
        /// </summary>
        public static bool CheckAddNewQRCode(GARRERIAMain garreriaMain, string employeeId, string itemId,
            string productionStepId, string machinesId)
        {
            //Kiểm tra có tồn tại item trong máy đã login rồi mới cho thêm mới
            string query = Properties.Resources.pr_item_output_in_out_check_add;
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employeeId);
            garreriaMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, itemId);
            garreriaMain.DbMain.AddInParameter(dbCommand, "PRODUCTION_STEP_ID", DbType.String, productionStepId);
            garreriaMain.DbMain.AddInParameter(dbCommand, "MACHINES_ID", DbType.String, machinesId);

            // ExecuteScalar returns null only when the query returns no row. A row whose first
            // column is NULL gives DBNull.Value, which is not null, so it still counts as found.
            var value = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            if (value != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the scalar from the job-count query as text. It returns an empty string when
        /// there is no row, and also when the value is NULL, because DBNull converts to an empty
        /// string.
        /// </summary>
        public static string CheckNumJobQRCode(GARRERIAMain garreriaMain, string employeeId)
        {
            string query = Properties.Resources.pr_item_output_in_out_numjob;
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employeeId);
            // TIMEKEEPING_TYPE is always sent empty, so callers cannot filter by type through this
            // method.
            garreriaMain.DbMain.AddInParameter(dbCommand, "TIMEKEEPING_TYPE", DbType.String, string.Empty);

            var value = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            if (value != null)
                return value.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Set quyền
        /// </summary>
        public override void SetRole()
        {
            // Ties this entity to the CRUD permission for item output records.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_IN_OUT;
        }

        /// <summary>
        /// Update dữ liệu
        /// </summary>
        public override void UpdateData()
        {
            string msg = string.Empty;
            //kiểm tra kết nối công thức
            bool isSuccess = CheckSysFormCalculation(DataTable, ref msg);
            base.UpdateData();
        }

        /// <summary>
        /// Records one QR scan through a stored procedure. It returns true when the procedure sends
        /// back an empty RESULT and throws otherwise, so it never returns false.
        /// </summary>
        public static bool UpdateQRCode(GARRERIAMain garreriaMain, string prKey, string timekeepingType, string employeeId,
            string prOrganizationId, string itemId, string productionStepId, string machinesId, string userId, DateTime dateWork, bool isCheckIn)
        {
            try
            {
                // Encryption is switched on before the command is built, and this method never
                // switches it off again.
                garreriaMain.SetConnectionEncryption(true);

                string query = Properties.Resources.pr_item_output_in_out_updatecheck;
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(query);
                dbCommand.CommandType = CommandType.StoredProcedure;

                // Every ID, including the numeric key, is passed as a string, and the procedure
                // has to convert it.
                garreriaMain.DbMain.AddInParameter(dbCommand, "PR_ITEM_OUTPUT_IN_OUT_ID", DbType.String, prKey);
                garreriaMain.DbMain.AddInParameter(dbCommand, "TIMEKEEPING_TYPE", DbType.String, timekeepingType);
                garreriaMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, employeeId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "PR_ORGANIZATION_ID", DbType.String, prOrganizationId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, itemId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "PRODUCTION_STEP_ID", DbType.String, productionStepId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "MACHINES_ID", DbType.String, machinesId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "USER_ID", DbType.String, userId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "DATE_WORK", DbType.DateTime, dateWork);
                garreriaMain.DbMain.AddInParameter(dbCommand, "CHECK_IN", DbType.Boolean, isCheckIn);
                // The output parameter is sized to 250 characters, so the procedure's message can
                // be no longer than that.
                garreriaMain.DbMain.AddOutParameter(dbCommand, "RESULT", DbType.String, 250);

                int result = garreriaMain.DbMain.ExecuteNonQuery(dbCommand);

                // An empty RESULT means success. Any other text is put into the incomplete-input
                // message and raised as an exception.
                string ResultValue = dbCommand.Parameters["RESULT"].Value.ToString();
                if (!ResultValue.Equals(string.Empty))
                {
                    throw new Exception(string.Format(GARRERIA.Global.PublicConstants.User_Input_NotFull, ResultValue));
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the mapping procedure for an employee list over the given work-date range. The
        /// result count is ignored, so it returns true whenever no exception occurs.
        /// </summary>
        public static bool ConvertQRCode(GARRERIAMain garreriaMain, string employeeId, string userId, DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                garreriaMain.SetConnectionEncryption(true);

                string query = Properties.Resources.PR_HR_CO_MAP_INFO_FOR_OUTPUT;
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(query);
                dbCommand.CommandType = CommandType.StoredProcedure;

                // Takes the employee IDs as one string, so several employees can go in a single
                // call.
                garreriaMain.DbMain.AddInParameter(dbCommand, "I_EMPLOYEE_ID_LIST", DbType.String, employeeId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "I_USER_UPDATE", DbType.String, userId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "I_DATE_WORK_DAY_START", DbType.DateTime, dayStart);
                garreriaMain.DbMain.AddInParameter(dbCommand, "I_DATE_WORK_DAY_END", DbType.DateTime, dayEnd);

                int result = garreriaMain.DbMain.ExecuteNonQuery(dbCommand);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region CheckBusinessRules

        /// <summary>
        /// Kiểm Tra Quy tắc nghiệp vụ
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, and their failure stops the checks below.
            base.CheckBusinessRules();
            // Row numbers start at 1 and count every row, including unchanged and deleted ones, so
            // the reported number matches the row's position in the table.
            int STT_row = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                // Only added or modified rows are checked. Deleted rows are skipped, and so are
                // never read, since reading a deleted row's values throws.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // An empty string and a NULL value both count as missing, because DBNull
                    // converts to an empty string.
                    if (string.IsNullOrEmpty(row["EMPLOYEE_ID"].ToString()))
                    {
                        // The check throws on the first failure: employee first, then step, then
                        // item. For example, an added third row with no ITEM_ID but with the other
                        // two set raises the error for ITEM_ID at row 3.
                        throw new GARRERIAException(null, GARRERIA.Global.PublicConstants.BUSSINESS_RULES_003, base.TableName, "EMPLOYEE_ID", STT_row);
                    }
                    if (string.IsNullOrEmpty(row["PRODUCTION_STEP_ID"].ToString()))
                    {
                        throw new GARRERIAException(null, GARRERIA.Global.PublicConstants.BUSSINESS_RULES_003, base.TableName, "PRODUCTION_STEP_ID", STT_row);
                    }

                    if (string.IsNullOrEmpty(row["ITEM_ID"].ToString()))
                    {
                        throw new GARRERIAException(null, GARRERIA.Global.PublicConstants.BUSSINESS_RULES_003, base.TableName, "ITEM_ID", STT_row);
                    }

                }
                // Increases for every row, checked or not, so the numbers stay in step with the
                // table.
                STT_row += 1;
            }
        }
        #endregion
    }
}
