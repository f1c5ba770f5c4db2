/*
 * Loads per-employee reward records from the Mes_Emp_Per_Reward table into the inherited DataSet
 * and checks a date rule before saving. The constructor can run LoadData and then always runs
 * LoadFields. Fields cannot be set before the constructor runs, so a load made there uses the
 * default empty Employee_Id and TypeData and the construction time for both dates. Callers that
 * set Employee_Id, Day_Start, Day_End or TypeData later must call LoadData again for the new
 * values to take effect. LoadEmptyData fills the table and then adds lookup tables through
 * LoadOtherDm; LoadData does not call LoadOtherDm.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Emp_Per_Reward : GARRERIA.Base.Classes.ObjectBase
    {
        public DataTable Config_Column;
        /// <summary>
        /// Both default to the moment of construction. LoadData uses them for its date filters and
        /// CheckBusinessRules binds them as parameters.
        /// </summary>
        public DateTime Day_Start = DateTime.Now, Day_End = DateTime.Now;
        /// <summary>
        /// Kept as text. When it is empty, LoadData leaves out the employee filter; otherwise it is
        /// bound as an Int64 parameter.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Read only in LoadData, and only when Condittion is non-empty. A non-empty value adds a
        /// Created_By_User filter bound to this text.
        /// </summary>
        public string TypeData = string.Empty;

        /// <summary>
        /// LoadFields runs after the optional LoadData, so FieldCollection is still unset while the
        /// constructor's load runs.
        /// </summary>
        public Mes_Emp_Per_Reward(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "Mes_Emp_Per_Reward", NoDanhMuc)
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }


        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Only the key column passes the extra true argument. The other columns use the
            // default overload with just a name and a DbType.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Per_Reward_Id", DbType.Int64, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Reward_Id", DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Per", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Money_Amount", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Money_Mission", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Per_Type", DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT1_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT1_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT1_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT2_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT2_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT2_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT3_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT3_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT3_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT4_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT4_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT4_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT5_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT5_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT5_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT6_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT6_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT6_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT7_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT7_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT7_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT8_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT8_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT8_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT9_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT9_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT9_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT10_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT10_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT10_AMT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Amount", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Id", DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Id", DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Edit_Version", DbType.Int64));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By_User", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Time", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Update_By_User", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Update_Time", DbType.DateTime));
            // Names the same columns, in the same order, as FieldCollection above, joined into one
            // comma-separated string.
            ExcludedFieldList = "Per_Reward_Id,Employee_Id,Type_Reward_Id,Day_Per,Money_Amount,Money_Mission,Reason,Per_Type,BT1_IN," +
                                "BT1_OUT,BT1_AMT,BT2_IN,BT2_OUT,BT2_AMT,BT3_IN,BT3_OUT,BT3_AMT,BT4_IN,BT4_OUT,BT4_AMT," +
                                "BT5_IN,BT5_OUT,BT5_AMT,BT6_IN,BT6_OUT,BT6_AMT,BT7_IN,BT7_OUT,BT7_AMT,BT8_IN,BT8_OUT,BT8_AMT,BT9_IN,BT9_OUT,BT9_AMT,BT10_IN,BT10_OUT,BT10_AMT," +
                                "Total_Amount,Status_Id,Pr_Organization_Id,Remark,Edit_Version,Created_By_User,Created_Time,Last_Update_By_User,Last_Update_Time";
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are added and the DataSet holds only what
            // the load methods put there.
            if (!NoDanhmuc)
            {
                // Each step first checks whether a table with that name already exists. This stops
                // a repeat call from adding the table again, because DataSet.Tables.Add throws on
                // a duplicate name.
                if (DataSet.Tables.IndexOf("Dm_Status_Id") < 0)
                    DataSet.Tables.Add(Mes_Status.Dm_Type_Reward(GARRERIAMain));
                if (DataSet.Tables.IndexOf("Mes_Production_Plan") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Production_Plan", "Production_Plan_Id", "Production_Plan_Id,Created_Time");
                if (DataSet.Tables.IndexOf("Mes_Teams") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Teams", "Production_Plan_Id", "Production_Plan_Id,Created_Time");
                if (DataSet.Tables.IndexOf("Human_Employee") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Human_Employee", "Emp_Id", "Emp_Name,Employee_Id");
                if (DataSet.Tables.IndexOf("Mes_Reward_Type") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Reward_Type", "Production_Plan_Id", "Production_Plan_Id,Created_Time");
                if (DataSet.Tables.IndexOf("Dm_Per_Reward_Type") < 0)
                    DataSet.Tables.Add(Mes_Emp_Per_Reward_Type.Dm_Per_Reward_Type(GARRERIAMain));
            }
        }

        public override void LoadEmptyData()
        {
            // The filter text comes from Constant.FALSED_CONDITION. The Employee_Id parameter is
            // still bound, although this SQL string does not reference it.
            string strSql = string.Format("Select * From {0} Where {1}", TableName, Constant.FALSED_CONDITION);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.Int64, Employee_Id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is pointed at the filled table before the lookups are added, so it is set
            // even if LoadOtherDm adds nothing.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // With Employee_Id "15" and Condittion empty, the result is: Select * From
            // Mes_Emp_Per_Reward Where (Employee_Id = @Employee_Id AND (Created_Time >= S OR
            // Day_Per Between S And E)). A row created on or after Day_Start is returned even when
            // its Day_Per falls outside the range.
            string strSql = "Select * From {0} Where " +
                            "({1}" +
                            "(Created_Time >= {2} OR Day_Per Between {3} And {4}))";
            // The dates are inserted into the SQL text as ParseDate output rather than as
            // parameters. Day_Start fills both the {2} and {3} placeholders.
            strSql = string.Format(strSql, TableName,
                                    (Employee_Id != string.Empty ? "Employee_Id = @Employee_Id AND " : String.Empty),
                                    GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start), GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start), GARRERIA.Base.Utilities.Functions.ParseDate(Day_End));
            // Only whether Condittion is empty matters here; its value never appears in the SQL.
            if (!string.IsNullOrEmpty(Condittion))
            {
                // Narrows the rows further: Production_Plan_Code must match a plan whose Day_Sx
                // falls between the same two dates, Team_Id must be set, and Pr_Organization_Id
                // must be one of the current user's organization IDs as formatted by
                // PopulateString.
                strSql = string.Format("{0} AND ({1} IN (Select Production_Plan_Id From Mes_Production_Plan Where " +
                                       "({2} Between {3} And {4})))" +
                                       " AND Team_Id Is Not Null AND Pr_Organization_Id IN {5}",
                                       strSql, "Production_Plan_Code", "Day_Sx", GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start), GARRERIA.Base.Utilities.Functions.ParseDate(Day_End), GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                // The filter is appended to the end of the string, so it is ANDed with every
                // condition before it.
                if (TypeData != string.Empty) strSql = strSql + " AND Created_By_User = @Created_By_User";
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Both parameters are added on every call, whether or not the built SQL references
            // them.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.Int64, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Created_By_User", DbType.String, TypeData);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Loading again into the same DataSet and table name does not clear it first.
            // LoadDataSet's handling of rows already in the table decides what DataTable ends up
            // holding.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Rejects the save when any row in GARRERIA_Users has a Start_Date to End_Date period that
        /// contains Day_Start or Day_End. Only these two endpoints are tested, so a user period
        /// lying wholly between them returns no row and does not block the save.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, so any exception they throw comes before this query runs.
            base.CheckBusinessRules();
            // Coalesce treats a user with no End_Date as having a period that runs up to the
            // database server's current time.
            string strSql = "Select UserName From GARRERIA_Users Where " +
                            "((@Day_Start BETWEEN Start_Date AND Coalesce(End_Date,GetDate())) OR (@Day_End BETWEEN Start_Date AND Coalesce(End_Date,GetDate())))";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, Day_End);
            // Any returned row raises the localized message. The result table's name only labels
            // the result and is not used afterwards.
            if (GARRERIAMain.DbMain.LoadDataTable(dbCommand, "tbInfROp").Rows.Count > 0)
                throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("Message_ChamCongKhac", "Message_ChamCongKhac_C"));
        }
    }
}
