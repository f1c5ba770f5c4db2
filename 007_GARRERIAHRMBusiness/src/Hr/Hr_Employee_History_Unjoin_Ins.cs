/*
 * Reads and saves per-employee rows of birth day, joined date, age and remark for one HR table.
 * Each constructor sets the employee id and loads field metadata and data. LoadData picks one of
 * three queries from the form of that id. On a database save, changed rows are logged first, then
 * Age and Remark are recomputed for added and modified rows, then the base class writes them. In
 * JSON mode, the parameterless UpdateData instead stores the object in a Json_Data record that is
 * kept under a GUID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_History_Unjoin_Ins:ObjectBase
    {
        /// <summary>
        /// When true, UpdateData() writes to Json_Data instead of the database and skips logging
        /// and age calculation. The transaction overload ignores this flag.
        /// </summary>
        public bool IsUsingJsonData = false;
        /// <summary>
        /// Passed to Json_Data only on later JSON saves, once Fr_Key_Json already holds a key.
        /// </summary>
        public int Step_ID;
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// Empty means no JSON record exists yet. The first JSON save fills it with a new GUID, so
        /// later saves update that same record.
        /// </summary>
        public string Fr_Key_Json = string.Empty;
        public Hr_Employee_History_Unjoin_Ins(GARRERIAMain ftsmain,bool isempty):
            base(ftsmain,"Hr_Employee_History_Unjoin_Ins")
        {
            // With isempty true, only the field metadata is set up. Otherwise the id is still
            // empty here, so LoadData takes its last branch and loads the whole table.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Employee_History_Unjoin_Ins(GARRERIAMain ftsmain, string employee_id): base(ftsmain, "Hr_Employee_History_Unjoin_Ins")
        {
            this.pEmployee_ID = employee_id;
            this.LoadData();
            this.LoadFields();
        }
        public Hr_Employee_History_Unjoin_Ins(GARRERIAMain ftsmain,DataSet ds, string employee_id): base(ftsmain,ds, "Hr_Employee_History_Unjoin_Ins")
        {
            this.pEmployee_ID = employee_id;
            this.LoadFields();
            this.LoadData();
        }
        public string Employee_ID
        {
            get { return this.pEmployee_ID; }
            set { this.pEmployee_ID = value; }
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Data_Owner", DbType.Object, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.Decimal, true));
            // These are declared as strings, but CalculateAllRows passes them through
            // Convert.ToDateTime, so their values must parse as dates.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Birth_Day", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Joined_Date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Age", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Title_ID", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Level_ID", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.Object, false));
        }
        public override void SetRole()
        {
        }
        public override void LoadData()
        {
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand("Select null from dual where 1=0");
            string sql = string.Empty;
            // The length test comes first, and && short-circuits, so Substring(0, 8) never runs on
            // a shorter id. Such a long id is matched against HR_EMPLOYEE.pos_no through a bound
            // parameter, not against employee_id.
            if (this.pEmployee_ID.Length > 20 && this.pEmployee_ID.Substring(0, 8)=="PRJNOM00")
            {
                     sql = "select a.* from " + TableName + " a left join HR_EMPLOYEE  e on a.Employee_ID=e.Employee_ID where e.pos_no=" + this.GARRERIAMain.BuildParameterName("Employee_ID");
                     command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
		           this.GARRERIAMain.DbMain.AddInParameter(command, "Employee_ID", DbType.String, pEmployee_ID);
            }
            else if (this.pEmployee_ID=="PRJNOM00")
                    {
                        // The exact value "PRJNOM00" loads rows whose employee_id begins with a
                        // fixed literal prefix, with no parameter.
                        sql = "select a.* from " + TableName + " a where a.employee_id like 'PRJNOM0426%'";
                        command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    }
            else
                    {
                        // Any other id, including an empty one, loads every row; the id does not
                        // filter here.
                        sql = "select a.* from " + TableName + " a order by a.employee_id";
                        command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    }
                    
            // Existing rows are cleared first, so that refilling the same named table does not add
            // rows beside the old ones.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
        }
        public override DataRow AddNew()
        {
            DataRow dt = base.AddNew();
            // New rows take the object's current employee id, and EndEdit commits that value to
            // the row.
            dt["Employee_ID"] = pEmployee_ID;
            dt.EndEdit();
            return dt;
        }
        public override void UpdateData()
        {
            if (!IsUsingJsonData)
            {
                // Logging runs first, while the row states it branches on are still Added,
                // Modified or Deleted.
                this.LogChanges();
                this.CalculateAllRows();
                base.UpdateData();
            }
            else
            {
                // The JSON path checks business rules itself and does no logging or age
                // calculation.
                this.CheckBusinessRules();
                var ss = new GARRERIA.HRMBusiness.Common.Json_Data(this.GARRERIAMain, true);
                if (Fr_Key_Json == string.Empty)
                {
                    // Storing the key here sends the next JSON save to the update branch together
                    // with Step_ID.
                    Fr_Key_Json = Guid.NewGuid().ToString();
                    ss.AddToTable(this, "", "", System.Guid.Parse(Fr_Key_Json), true);
                }
                else
                {
                    ss.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, this.Step_ID);
                }
            }
        }
        /// <summary>
        /// This overload always goes to the database inside the caller's transaction, whatever
        /// IsUsingJsonData says.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            this.LogChanges();
            this.CalculateAllRows();
            base.UpdateData(tran);
        }
        private void CalculateAllRows()
        {
            if (this.DataTable != null)
            {
                if (this.DataTable.Rows.Count > 0)
                {
                    string t1 = this.GARRERIAMain.MsgManager.Localize("Year_s");
                    string t2 = this.GARRERIAMain.MsgManager.Localize("Month_s");
                    foreach (DataRow r in this.DataTable.Rows)
                    {
                        // Only Added and Modified rows are touched; a Deleted row's current values
                        // cannot be read.
                        if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                        {
                            //Cal Age
                            int yeardiff = Convert.ToDateTime(r["Joined_Date"]).Year - Convert.ToDateTime(r["Birth_Day"]).Year;
                            // Days are ignored; only the year and month parts count.
                            int monthdiff = Convert.ToDateTime(r["Joined_Date"]).Month - Convert.ToDateTime(r["Birth_Day"]).Month;
                            // The +1 counts both the birth month and the joining month. For
                            // example, a birth in May 1990 and joining in March 2015 give 25*12 -
                            // 2 + 1 = 299 months, and Age stores that month count. An empty date
                            // makes Convert.ToDateTime throw and stops the save.
                            int totalmonth = (yeardiff * 12) + monthdiff + 1;
                            // Integer division gives whole years: 299 / 12 = 24.
                            int totalmonth2 = ((yeardiff * 12) + monthdiff + 1) / 12;
                            r["Age"] = totalmonth;
                            // The remark joins years and leftover months with localized unit
                            // words: 24 years and 299 - 288 = 11 months.
                            r["Remark"] = totalmonth2.ToString() + " " + t1 + " " + (totalmonth - (totalmonth2 * 12)).ToString() + " " + t2;
                            r.EndEdit();
                        }
                    }
                }
            }
        }
        private void LogChanges()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow r in this.DataTable.Rows)
                {
                    // Rows that IsValidRow rejects are logged as deletions. Valid rows that are
                    // Unchanged produce no log entry.
                    if (this.IsValidRow(r))
                    {
                        if (r.RowState == DataRowState.Added)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, this.TableName + " - Employee_ID: " + r["Employee_ID"].ToString() + ", Data_Owner: " + r["Data_Owner"].ToString() + " - added by user: " + this.GARRERIAMain.UserInfo.UserID + ", machine: " + this.GARRERIAMain.UserInfo.ClientMachineName, false);
                        }
                        else if (r.RowState == DataRowState.Modified)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, this.TableName + " - Employee_ID: " + r["Employee_ID"].ToString() + ", Data_Owner: " + r["Data_Owner"].ToString() + " - edited by user: " + this.GARRERIAMain.UserInfo.UserID + ", machine: " + this.GARRERIAMain.UserInfo.ClientMachineName, false);
                        }
                    }
                    else
                    {
                        // The Original version is read because a deleted row's current values are
                        // inaccessible.
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, this.TableName + " - Employee_ID: " + r["Employee_ID", DataRowVersion.Original].ToString() + ", Data_Owner: " + r["Data_Owner", DataRowVersion.Original].ToString() + " - deleted by user: " + this.GARRERIAMain.UserInfo.UserID + ", machine: " + this.GARRERIAMain.UserInfo.ClientMachineName, false);
                    }
                }
            }
        }
    }
}
