/*
 * Loads, prepares and saves job transaction rows for the shared DataSet and DataTable this object
 * keeps. LoadEmptyData fetches only the table schema and then calls LoadOtherDm, which adds lookup
 * tables the DataSet does not yet hold. AddNew fills defaults on a new row, and both UpdateData
 * overloads restamp added rows with the current user and time before handing the save to the base
 * class. LoadDataByReference is static and works only on the GARRERIAMain it is given, returning a
 * separate table.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        #region -- Load Data --
        public void LoadDataWithTableNameAndKey(string tableName, string guid)
        {
            // Builds a comma-separated list of name, type and value entries as the command text;
            // for tableName "HRM_JobTransaction" it starts
            // "@TableName,VARCHAR(50),HRM_JobTransaction,@TableName,VARCHAR(50),HRM_JobTransaction,"
            // before the department filter and the REFERENCES entry are appended.
            string[] param = new string[5];
            param[0] = "@TableName,VARCHAR(50),";
            param[1] = tableName;
            param[2] = ",@TableName,VARCHAR(50),";
            param[3] = tableName;
            param[4] = ",";
            string commandText = string.Concat(param);
            // The organization filter has its "HRM_Department." prefixes removed before it goes
            // into the text.
            commandText = string.Concat(commandText, "@DepartmentHierarchy,VARCHAR(max),", this.GetOrganizationFilter().Replace("HRM_Department.", string.Empty));
            commandText = string.Concat(commandText, ",REFERENCES,VARCHAR(10),FEEDBACK");
            System.Data.Common.DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            // An empty guid returns before any load, leaving current data as it was; a null or
            // malformed guid makes Guid.Parse throw.
            if (guid != string.Empty)
            {
                this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "@GuidData", DbType.Guid, System.Guid.Parse(guid));
            }
            else
            {
                return;
            }
            this.LoadDataByCommand(sqlStringCommand);
        }
        public static DataTable LoadDataByReference(GARRERIA.Base.Systems.GARRERIAMain GarreriaMain, string JobTranId, string FrKey, string TypePlan = "")
        {
            string sql = "SP_JobTransaction_LOAD_PIPELINE";
            System.Data.Common.DbCommand dbCmd = GarreriaMain.DbMain.GetSqlStringCommand(sql);
            dbCmd.CommandType = CommandType.StoredProcedure;
            GarreriaMain.DbMain.AddInParameter(dbCmd, "@JobTransaction_id", DbType.String, JobTranId);
            GarreriaMain.DbMain.AddInParameter(dbCmd, "FRKEY", DbType.String, FrKey);
            GarreriaMain.DbMain.AddInParameter(dbCmd, "TypePlan", DbType.String, TypePlan);
            DataTable returnObj = GarreriaMain.DbMain.LoadDataTable(dbCmd, "JobTransaction");
            // A blank NguoiPheDuyet1, including DBNull whose ToString is empty, is filled with the
            // row's AuthorID; other rows keep their value.
            foreach (DataRow datarow in returnObj.Rows)
            {
                if (datarow["NguoiPheDuyet1"].ToString().Length == 0)
                {
                    datarow["NguoiPheDuyet1"] = datarow["AuthorID"];
                }
            }
            return returnObj;
        }
        #endregion
        #region -- Load Empty --
        public override void LoadEmptyData()
        {
            // The condition 0 = 1 matches no rows, so only the column schema is loaded into the
            // named table.
            string emptyQuery = "SELECT * FROM HRM_JobTransaction WHERE 0 = 1";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(emptyQuery), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        #endregion
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are loaded.
            if (base.NoDanhmuc)
            {
                return;
            }
            // Each lookup table loads only if the DataSet lacks it, so repeated calls do not
            // reload or duplicate tables.
            if (this.DataSet.Tables.IndexOf("HRM_WorkType") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_WorkType", "WorkTypeId", string.Empty);
            }
            if (this.DataSet.Tables.IndexOf("HRM_Department") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_Department", "DepartmentId", string.Empty);
            }
            if (this.DataSet.Tables.IndexOf("HRM_Position") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_Position", "PositionId", string.Empty);
            }
            if (this.DataSet.Tables.IndexOf("HRM_JobLevel") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_JobLevel", "JobLevelId", string.Empty);
            }
        }
        #region -- Add New, Update Data --
        public override DataRow AddNew()
        {
            DateTime nowVal = DateTime.Now;
            DataRow newRow = base.AddNew();
            newRow["AuthorID"] = this.GARRERIAMain.UserInfo.EmployeeId;
            newRow["UserID"] = this.GARRERIAMain.UserInfo.UserID;
            // Rebuilding the DateTime from its parts drops fractions of a second, so 10:15:30.789
            // is stored as 10:15:30.
            newRow["RegistrationDate"] = new DateTime(nowVal.Year, nowVal.Month, nowVal.Day, nowVal.Hour, nowVal.Minute, nowVal.Second);
            // A new transaction starts in DRAFT while waiting for CHECK.
            newRow["ProgressStatus"] = Job_Tran_Status.DRAFT;
            newRow["WaitingForStatus"] = Job_Tran_Status.CHECK;
            newRow["TypePlan"] = string.Empty;
            newRow["FRKEY"] = string.Empty;
            newRow.EndEdit();
            return newRow;
        }
        public override void UpdateData()
        {
            // Only rows still in the Added state are restamped, so the time set in AddNew is
            // replaced by the save time; modified rows keep their UserID and RegistrationDate.
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    DateTime nowVal = DateTime.Now;
                    row["UserID"] = this.GARRERIAMain.UserInfo.UserID;
                    row["RegistrationDate"] = new DateTime(nowVal.Year, nowVal.Month, nowVal.Day, nowVal.Hour, nowVal.Minute, nowVal.Second);
                }
            }
            // Runs with a null transaction here and with the caller's transaction in the other
            // overload, always before the base save.
            this.CacDoiTuongDanhMuc(null);
            base.UpdateData();
        }
        public override void UpdateData(DbTransaction tran)
        {
            try
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        DateTime nowVal = DateTime.Now;
                        row["UserID"] = this.GARRERIAMain.UserInfo.UserID;
                        row["RegistrationDate"] = new DateTime(nowVal.Year, nowVal.Month, nowVal.Day, nowVal.Hour, nowVal.Minute, nowVal.Second);
                    }
                }
                this.CacDoiTuongDanhMuc(tran);
                base.UpdateData(tran);
            }
            catch (GARRERIAException ex)
            {
                // Only the ExceptionID is carried into the new GARRERIAException; exceptions of
                // other types pass out unchanged.
                throw new GARRERIAException(ex.ExceptionID);
            }
        }
        #endregion
    }
}
