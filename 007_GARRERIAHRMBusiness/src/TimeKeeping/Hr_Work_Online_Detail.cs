/*
 * Maps stored time-keeping detail rows onto the ObjectBase data-access pattern. Each row holds an
 * employee's shift, its begin and end times, and morning, afternoon and overtime in/out times,
 * tied to a work plan. Each constructor calls LoadFields to register the column schema and then,
 * unless an empty instance is requested, LoadData. LoadData fills the shared DataSet table, leaves
 * out cancelled rows and pulls lookup tables through LoadOtherDm. LoadData filters by the public
 * Work_Plan_Id field. The constructors load before a caller can set it, so those loads return
 * every non-cancelled row.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.TimeKeeping
{

    public class Hr_Work_Online_Detail : ObjectBase
    {
        /// <summary>
        /// Filter for LoadData. When it is null or empty, no work plan condition is added to the
        /// query.
        /// </summary>
        public string Work_Plan_Id;
        /// <summary>
        /// Stores condittion before LoadFields and LoadData run, so the load that follows sees it.
        /// </summary>
        public Hr_Work_Online_Detail(GARRERIAMain ftsmain, DataSet ds, string tranid, string type, string condittion)
            : base(ftsmain, ds, "Hr_Work_Online_Detail")
        {
            Condittion = condittion;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isempty is true, only the field metadata is built and no query runs.
        /// </summary>
        public Hr_Work_Online_Detail(GARRERIAMain ftsmain, string tranid, string type, bool isempty) :
            base(ftsmain, "Hr_Work_Online_Detail")
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();

            }
        }

        /// <summary>
        /// nodanhmuc goes to the base constructor. LoadOtherDm skips the lookup tables when
        /// NoDanhmuc is true.
        /// </summary>
        public Hr_Work_Online_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) :
            base(ftsmain, "Hr_Work_Online_Detail", nodanhmuc)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();

            }
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so calling it again does not
        /// duplicate entries. The expression "1" == "1" always evaluates to true, so every field
        /// gets the same flag.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Work_Online_Detail_Id", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emplt_Id", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Plan_Id", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Online_Id", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift_Id", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Begin_time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mor_In_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mor_Out_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Aft_In_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Aft_Out_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Over_In_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Over_Out_Time", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, "1" == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Machine", DbType.String, "1" == "1"));


            // The names are wrapped in commas at both ends and listed separately from
            // FieldCollection.
            ExcludedFieldList = ",Total_Work_Time,Total_Minutes_Late,Total_Minutes_Early,Total_Over_Time,";

        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();

            row.EndEdit();
            return row;
        }

        public override void LoadEmptyData()
        {
            // emp_id is bound to DBNull, and an equality test against NULL matches no row in SQL.
            // The query therefore brings back the joined column layout, including Form_No and
            // Form_Date, with zero rows.
            string sql = @"select Hr_Work_Online_Detail.*, hpmt.Form_No, hpmt.Form_Date from Hr_Work_Online_Detail
            inner join View_Emplmaster_All_Information on View_Emplmaster_All_Information.Pk_Key=Hr_Work_Online_Detail.Emplt_Id
            inner join Hr_Work_Plan hpmt on hpmt.Work_Plan_Id=Hr_Work_Online_Detail.Work_Plan_Id
            where Emplt_Id = @emp_id and Hr_Work_Online_Detail.status!='" + JobOfferManagement.Job_Tran_Status.CANCEL + "'";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "emp_id", DbType.String, System.DBNull.Value);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }
        public override void LoadData()
        {
            // The inner joins drop detail rows whose work plan or employee has no match in
            // Hr_Work_Plan or the employee view.
            string sql = @"select Hr_Work_Online_Detail.*, hpm.Form_No, hpm.Form_Date from Hr_Work_Online_Detail
            inner join Hr_Work_Plan hpm on hpm.Work_Plan_Id=Hr_Work_Online_Detail.Work_Plan_Id
            inner join View_Emplmaster_All_Information eai on Hr_Work_Online_Detail.Emplt_Id=eai.Pk_Key
            where 1=1 and Hr_Work_Online_Detail.status!='" + JobOfferManagement.Job_Tran_Status.CANCEL + "'";

            // The condition is appended only when a plan is set. The parameter is bound below in
            // either case, possibly as null.
            if (!string.IsNullOrEmpty(Work_Plan_Id))
            {
                sql += " and hpm.Work_Plan_Id= @Work_Plan_Id";
            }

            // Clearing first means a reload replaces the earlier rows instead of merging with
            // them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Work_Plan_Id", DbType.String, Work_Plan_Id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded after the main rows, in the same DataSet.
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string sql = "select * from " + "Hr_Work_Online_Detail" + " where " + GARRERIAMain.BuildParameterName("Hr_Work_Online_Detail_Id") + "";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // fr_key must parse as a GUID, or the Guid constructor throws before any query runs.
            // The match is on the row's own Hr_Work_Online_Detail_Id, and no lookup tables are
            // loaded.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Hr_Work_Online_Detail_Id", DbType.String, new System.Guid(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The IndexOf check loads each lookup table at most once per DataSet, so repeated
                // LoadData calls reuse it.
                if (DataSet.Tables.IndexOf("Hr_Emplmaster") < 0)
                {
                    DataTable tbemplmaster = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Emplmaster", "Emplmaster_Id", "Emplt_No");

                }
                if (DataSet.Tables.IndexOf("Hr_Department") < 0)
                {
                    DataTable department = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Department", "Department_Id", "Emplt_No");

                }
            }
        }
    }
}
