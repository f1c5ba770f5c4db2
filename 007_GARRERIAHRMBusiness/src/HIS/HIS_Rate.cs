/*
 * Loads a rate report for the table named LIS_BLOOD into the DataSet inherited from ObjectBase,
 * building its query text from fixed pieces and the localized captions of four DoctorRateType
 * values. The constructor loads data only when isEmpty is false, and then always describes the
 * columns through LoadFields. LoadData limits rows to the Day_Start to Day_End range and, for
 * non-managers, to the current user's employee. LoadEmptyData loads without those bounds and then
 * adds lookup tables through LoadOtherDm.
 */
#region

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System;

using System.Data;
using GARRERIA.Base.Utilities;

#endregion

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Rate : ObjectBase
    {
        /// <summary>
        /// When false, LoadData appends a filter on the logged-in user's EmployeeId.
        /// </summary>
        public bool isManager;
        public DateTime Day_Start;
        public DateTime Day_End;
        public His_Rate(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "LIS_BLOOD")
        {
            // isManager, Day_Start and Day_End cannot be set before this runs, so a load here uses
            // false and DateTime.MinValue for both dates; callers wanting other values set them
            // and call LoadData again.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_RANGE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPECODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPENAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEECODE", DbType.String));
            // Only FULLNAME passes the extra true argument to GetFieldInfo.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULLNAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKTYPENAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL", DbType.String));
        }
        public override void LoadEmptyData()
        {
            string[] columns = new string[9];
            columns[0] = "DATE_RANGE";
            // Each caption is looked up by the enum's type name and value, with the given text
            // used as the fallback.
            columns[1] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.DONE.GetType().Name, DoctorRateType.DONE.ToString(), "THỰC HIỆN");
            columns[2] = "TT0001";
            columns[3] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.ASSIGN.GetType().Name, DoctorRateType.ASSIGN.ToString(), "CHỈ ĐỊNH");
            columns[4] = "TT0002";
            columns[5] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.REFE.GetType().Name, DoctorRateType.REFE.ToString(), "GIỚI THIỆU");
            columns[6] = "TT0003";
            columns[7] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.FEE_SER.GetType().Name, DoctorRateType.FEE_SER.ToString(), "DỊCH VỤ");
            columns[8] = "TT0004";
            string query = string.Concat(columns);

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Clearing first drops rows from an earlier load before the new result is loaded into
            // the same named table.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string[] columns = new string[12];
            columns[0] = "DATE_RANGE";
            columns[1] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.DONE.GetType().Name, DoctorRateType.DONE.ToString(), "THỰC HIỆN");
            columns[2] = "TT0001";
            columns[3] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.ASSIGN.GetType().Name, DoctorRateType.ASSIGN.ToString(), "CHỈ ĐỊNH");
            columns[4] = "TT0002";
            columns[5] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.REFE.GetType().Name, DoctorRateType.REFE.ToString(), "GIỚI THIỆU");
            columns[6] = "TT0003";
            columns[7] = GARRERIAMain.ResourceManager.GetString(DoctorRateType.FEE_SER.GetType().Name, DoctorRateType.FEE_SER.ToString(), "DỊCH VỤ");
            columns[8] = "FGROUP";
            // Convert.ToDateTime on a DateTime returns it unchanged; ParseDate turns each bound
            // into text for the query.
            columns[9] = Functions.ParseDate(Convert.ToDateTime(Day_Start));
            columns[10] = "to_date";
            columns[11] = Functions.ParseDate(Convert.ToDateTime(Day_End));
            string query = string.Concat(columns);

            if (!isManager)
            {
                // Managers skip this, so they get every employee's rows in the date range.
                query = string.Concat(query, "and a.EMPLOYEEID", GARRERIAMain.UserInfo.EmployeeId, "DATE_RANGE");
            }
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Unlike LoadEmptyData, no lookup tables are added here.
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is added only when missing, since adding a second table with the
            // same name to a DataSet throws.
            if (DataSet.Tables.IndexOf("HIS_TYPERATESERVICE") < 0)
                DataSet.Tables.Add(DoctorRateType.DataTypeRate(GARRERIAMain));
            if (DataSet.Tables.IndexOf("HIS_WORKTYPE") < 0)
            {
                DataTable workTypeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HIS_WORKTYPE", "CODE", "NAME");
            }
            if (DataSet.Tables.IndexOf("HIS_EMPLOYEE") < 0)
            {
                // The join carries each employee's work type columns alongside the employee row.
                string query = "Select * From HIS_EMPLOYEE a inner join HIS_WORKTYPE in_b on a.WORKTYPEID=in_b.WORKTYPEID";
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HIS_EMPLOYEE");
            }
        }
    }
}
