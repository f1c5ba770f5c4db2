/*
 * Loads, filters and creates asset inventory report records for an approval workflow. It reads
 * ASM_ASSET_INVENTORY_REPORT_VIEW into the base DataSet under the class's table name. The public
 * fields act as filter settings that LoadDataByStep reads when it builds its SQL, so callers set
 * them before the call. stringSql supplies the shared base query for both LoadEmptyData and
 * LoadDataByStep. AddNew and SetManager fill a row's workflow columns (status, state, step
 * employee) from the first row that Job_Tran_Config_Employee_Step.GetManager returns, and
 * LoadOtherDm adds each lookup table to the same DataSet only once.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
    /// <summary>
    /// The base class supplies the DataSet, DataTable, TableName and GARRERIAMain services that
    /// every method here uses; the table name passed to it is ASM_ASSET_INVENTORY_REPORT.
    /// </summary>
    public class Asm_Asset_Inventory_Report : ObjectBase
    {
        /// <summary>
        /// When non-empty, LoadDataByStep keeps only rows with this FR_KEY, sent as a string
        /// parameter.
        /// </summary>
        public string Fr_key;
        /// <summary>
        /// When non-empty, LoadDataByStep keeps only rows whose pr_type equals this value.
        /// </summary>
        public string Type_Inventory;
        /// <summary>
        /// When non-empty, LoadDataByStep compares PR_KEY for equality with this whole string as
        /// one value.
        /// </summary>
        public string PrkeyList;
        /// <summary>
        /// Only the exact literal tested in LoadDataByStep turns on the filter for rows the current
        /// employee can still act on; any other value, including null, leaves it off.
        /// </summary>
        public string approved;
        public string report;
        /// <summary>
        /// AddNew copies this into new rows and uses it as the workflow id when it looks up the
        /// first manager.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// When true, LoadDataByStep keeps only rows in WITHDRAW or DRAFT status.
        /// </summary>
        public bool IsManage = false;
        /// <summary>
        /// When true, AddNew fills the step employee, state and step index from the first approver
        /// found.
        /// </summary>
        public bool isGetManager = false;
        public bool IsViewer = false;
        public string Step_Employee_Id;
        public bool IsManager;
        /// <summary>
        /// When non-empty, LoadDataByStep keeps only rows whose Status_Id equals this value.
        /// </summary>
        public string Status ;
        /// <summary>
        /// Written to PR_ORGANIZATION of every row that AddNew creates.
        /// </summary>
        public string pr_organization;
        public string pr_key;
        /// <summary>
        /// Applied only when Year_date is also set; see the month and year clause in
        /// LoadDataByStep.
        /// </summary>
        public string Month_date;
        public string Year_date;

        public Asm_Asset_Inventory_Report(GARRERIAMain ftsmain)
            : base(ftsmain, "ASM_ASSET_INVENTORY_REPORT")
        {
            // The field list must exist before LoadData runs, so LoadFields is called first.
            LoadFields();
            LoadData();
        }

        public override void LoadFields()
        {
            // The list is replaced rather than extended, so calling LoadFields again does not add
            // duplicate fields.
            base.FieldCollection = new List<FieldInfo>();

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_INVENTORY_NO", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_ORGANIZATION", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_ORGANIZATION_REF", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DATE", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_APPROVED_DATE", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_START_DATE", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_END_DATE", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_APPROVED", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_REPORT", DbType.Byte, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Update_By", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Step_Employee_Name", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Step_Employee_Id", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Id", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Flow_Employee_Step_Index", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Job_Tran_Id", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Status_Id", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "State_Id", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_By", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Star_Operator_Name", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Star_Operator_Id", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_TYPE", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Description", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Code", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Full_Name", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Work_Email", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Work_Phone", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Status_Name", DbType.String, true));


            base.ExcludedFieldList = "PR_KEY";
        }

        public override void LoadEmptyData()
        {
            // Appending 1=0 to the shared filter returns no rows but still gives LoadDataSet the
            // view's columns, so the table has a schema that AddNew can build rows from.
            string sqlStr = " " + stringSql() + " And 1=0 ";
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // Lookups are loaded after the main table so that they share its DataSet.
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (base.DataTable != null)
            {
                // Clearing first keeps old rows from mixing with the new result.
                base.DataTable.Clear();
            }

            string sqlStr = @"Select * FROM ASM_ASSET_INVENTORY_REPORT_VIEW
                                             Where ASM_ASSET_INVENTORY_REPORT_VIEW.FR_KEY = " + base.GARRERIAMain.DbMain.BuildParameterName("FR_KEY");
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            // new Guid throws FormatException when fr_key's text is not a GUID, so nothing is
            // loaded in that case.
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, new Guid(fr_key.ToString()));
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
       }

        /// <summary>
        /// Builds the base filter: rows that are not CANCEL and whose State_Id is one of the states
        /// set up in Job_Tran_Config_Employee_Step for the current user's employee id. The values
        /// are embedded as Global.SqlString literals, and the text ends with a closing parenthesis
        /// so callers can append further AND clauses.
        /// </summary>
        public string stringSql()
        {
            string[] sql = new String[5];
            sql[0] = "Select * FROM ASM_ASSET_INVENTORY_REPORT_VIEW Where ASM_ASSET_INVENTORY_REPORT_VIEW.Status_Id <> ";
            sql[1] = Global.SqlString(JobOfferManagement.Job_Tran_Status.CANCEL);
            sql[2] = @" And ASM_ASSET_INVENTORY_REPORT_VIEW.State_Id IN ( 
                                                     Select Job_Tran_Config_Status_View.State_Id  
                                                     From Job_Tran_Config_Employee_Step 
                                                     Left Join Job_Tran_Config_Status_View On Job_Tran_Config_Status_View.Job_Tran_Config_Status_Id = Job_Tran_Config_Employee_Step.Job_Tran_Config_Status_Id
                                                     Where Job_Tran_Config_Employee_Step.Employee_Id = ";
            sql[3] = Global.SqlString(base.GARRERIAMain.UserInfo.EmployeeId);
            sql[4] = ") ";

            string sqlStr = Global.StringBuilder(sql);
            return sqlStr;
        }

        /// <summary>
        /// Builds the query in a fixed order: the base filter, then the key, status and approval
        /// clauses, then type and FR_KEY. The month and year clause comes last because it ends with
        /// Order By. All eight named parameters are added to the command whichever clauses were
        /// appended.
        /// </summary>
        public void LoadDataByStep()
        {
            string stringSqlSelec = " " + stringSql() + " ";
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                stringSqlSelec += " AND ASM_ASSET_INVENTORY_REPORT_VIEW.PR_KEY = @PrkeyList";
            }

            // The base filter already excludes CANCEL, so this keeps only WITHDRAW and DRAFT rows;
            // if Status is also set, a row must meet both conditions.
            if (IsManage)
            {
                string[] sql = new String[6];
                sql[0] = stringSqlSelec;
                sql[1] = " AND ASM_ASSET_INVENTORY_REPORT_VIEW.Status_Id IN (";
                sql[2] = Global.SqlString(JobOfferManagement.Job_Tran_Status.WITHDRAW);
                sql[3] = ",";
                sql[4] = Global.SqlString(JobOfferManagement.Job_Tran_Status.DRAFT);
                sql[5] = ")";
                stringSqlSelec = Global.StringBuilder(sql);
            }
            if(!string.IsNullOrEmpty(Status))
            {
                // The Status_Id placeholder is appended here, and its Status_Id parameter value is
                // added to the command below.
                stringSqlSelec += " AND ASM_ASSET_INVENTORY_REPORT_VIEW.Status_Id = " + base.GARRERIAMain.BuildParameterName("Status_Id") + " ";
            }
            // The EXISTS matches a step of the row's state whose extended config either contains
            // the current employee id in its JSON text (LIKE with Recipients) or has that id at
            // $.Employee_Id. The remaining clauses drop rows whose PR_APPROVED already contains
            // the id and rows whose Employee_Id is that employee.
            if (approved == "chờ duyệt")
            {
                string[] sql = new String[10];
                sql[0] = stringSqlSelec;
                sql[1] =
                    @" And EXISTS (Select 1 From Job_Tran_Config_Employee_Step_View
                                   Where Job_Tran_Config_Employee_Step_View.State_Id = ASM_ASSET_INVENTORY_REPORT_VIEW.State_Id
                                   And (Job_Tran_Config_Employee_Step_View.Config_Condition_Extend_Cf_Value LIKE ";
                sql[2] = base.GARRERIAMain.BuildParameterName("Recipients");
                sql[3] = " OR Json_Value(Job_Tran_Config_Employee_Step_View.Config_Condition_Extend_Cf_Value,'$.Employee_Id') = ";
                sql[4] = base.GARRERIAMain.BuildParameterName("Employee_Id");
                // ISNULL turns a null PR_APPROVED into empty text so that NOT LIKE keeps the row;
                // a plain NULL comparison would give unknown and drop it.
                sql[5] = ")) And ISNULL(ASM_ASSET_INVENTORY_REPORT_VIEW.PR_APPROVED, '') NOT LIKE '%' + ";
                sql[6] = base.GARRERIAMain.BuildParameterName("Employee_Id");
                sql[7] = " + '%' And ISNULL(ASM_ASSET_INVENTORY_REPORT_VIEW.Employee_Id, '') <> ";
                sql[8] = base.GARRERIAMain.BuildParameterName("Employee_Id");
                sql[9] = " ";

                stringSqlSelec = Global.StringBuilder(sql);
            }

            if (!string.IsNullOrEmpty(Type_Inventory))
            {
                stringSqlSelec += " AND ASM_ASSET_INVENTORY_REPORT_VIEW.pr_type = @pr_type";
            }

            if (!string.IsNullOrEmpty(Fr_key))
            {
                stringSqlSelec += " AND ASM_ASSET_INVENTORY_REPORT_VIEW.FR_KEY = @FR_KEY";
            }

            if (!string.IsNullOrEmpty(Month_date))
            {
                if (!string.IsNullOrEmpty(Year_date))
                {
                    // Keeps rows up to and including the given month: with year 2024 and month 5,
                    // rows from 2023 and from months 1 to 5 of 2024 pass. Order By is added only
                    // here, so in other cases rows come back in no set order.
                    stringSqlSelec = stringSqlSelec + @" And (YEAR < @year Or (YEAR = @year And MONTH <= @month)) Order By PR_INVENTORY_NO desc";
                }
            }
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(stringSqlSelec);

            base.GARRERIAMain.DbMain.AddInParameter(cmd, "PrkeyList", DbType.String, PrkeyList);
            // Recipients becomes a LIKE pattern that matches the id inside JSON text; for employee
            // id E01 it is %"Employee_Id":"E01%.
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Recipients", DbType.String, "%\"Employee_Id\":\"" + base.GARRERIAMain.UserInfo.EmployeeId + "%");
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, base.GARRERIAMain.UserInfo.EmployeeId);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_type", DbType.String, Type_Inventory);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, Fr_key);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "month", DbType.String, Month_date);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "year", DbType.String, Year_date);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Status_Id", DbType.String, Status);

            // The old rows are cleared just before the load so that the result replaces them.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }

            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // AcceptChanges marks the loaded rows Unchanged, so any RowState changes afterwards
            // come only from later edits.
            base.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Each lookup is loaded only when its table name is absent from the DataSet, so repeated
        /// calls reuse tables already loaded. Nothing is loaded when NoDanhmuc is set.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {


                if (base.DataSet.Tables.IndexOf("Hr_Manage_Organitation_Structure") < 0)
                {
                    DataTable dtTemp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Manage_Organitation_Structure", "pr_key", "PrKey");
                }

                if (base.DataSet.Tables.IndexOf("ASM_ASSET_INVENTORY_REPORT_VIEW") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ASM_ASSET_INVENTORY_REPORT_VIEW", "Id", "Name");
                }

                if (base.DataSet.Tables.IndexOf("Asm_Asset_Group") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Asm_Asset_Group", "Id", "Name");
                }

                if (base.DataSet.Tables.IndexOf("Hr_Employee") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Employee", "Id", "Full_Name");
                }

                if (base.DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Job_Tran_Status", "Job_Tran_Status_Id", "Job_Tran_Status_Name");
                }

                if (base.DataSet.Tables.IndexOf("Asm_Asset") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Asm_Asset", "Id", "Name");
                }

                if (base.DataSet.Tables.IndexOf("Hr_Organization") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Organization", "Id", "PrKey");
                }

                if (base.DataSet.Tables.IndexOf("Asm_Asset_Inventory_Type") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Asm_Asset_Inventory_Type", "Id", "Description");
                }

                if (base.DataSet.Tables.IndexOf("Asm_Asset_Inventory_State") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Asm_Asset_Inventory_State", "Id", "Description");
                }

                // All_Type_Inventory comes from a list rather than a database table, so it is
                // copied into a two-column DataTable (Type_Id, Type_Name) that sits beside the
                // other lookups.
                if (base.DataSet.Tables.IndexOf("All_Type_Inventory") < 0)
                {
                    List<ItemCombobox> typeInventories = All_Type_Inventory.GetAllTypeInventory(base.GARRERIAMain);
                    DataTable dtType = new DataTable();
                    dtType.TableName = "All_Type_Inventory";
                    dtType.Clear();
                    dtType.Columns.Add("Type_Id");
                    dtType.Columns.Add("Type_Name");
                    foreach (ItemCombobox item in typeInventories)
                    {
                        DataRow rowType = dtType.NewRow();
                        rowType["Type_Id"] = item.Id;
                        rowType["Type_Name"] = item.Name;
                        dtType.Rows.Add(rowType);
                    }
                    base.DataSet.Tables.Add(dtType);
                }

            }
        }

        /// <summary>
        /// Creates a row with default values and adds it to DataTable, which must already exist,
        /// for example after LoadEmptyData has run.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.DataTable.NewRow();
            DateTime dt = DateTime.Now;
            string prefix = dt.ToString("ddMMyyyy");

            string sqlStr = @" SELECT COUNT(*) FROM ASM_ASSET_INVENTORY_REPORT";

            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);

            // The inventory number is the table's row count plus one, formatted with at least two
            // digits: 7 existing rows give "08", and 120 give "121".
            int var = Convert.ToInt32(base.GARRERIAMain.DbMain.ExecuteScalar(cmd));
            // The system variable is turned into text and compared with "1" to choose how
            // GetManager is called below.
            string ORGANIZATION = base.GARRERIAMain.SystemVars.GetSystemVar("PR_ORGANIZATION").ToString();
            var = var + 1;
            newRow["PR_KEY"] = Guid.NewGuid();
            newRow["PR_INVENTORY_NO"] = var.ToString("D2");
            newRow["FR_KEY"] = Guid.NewGuid();
            newRow["PR_ORGANIZATION"] = pr_organization;
            newRow["PR_ORGANIZATION_REF"] = "";
            newRow["PR_DATE"] = DateTime.Now;
            newRow["PR_APPROVED_DATE"] = DateTime.Now;
            newRow["PR_START_DATE"] = DateTime.Now;
            newRow["PR_END_DATE"] = DateTime.Now;
            newRow["PR_APPROVED"] = "";
            newRow["PR_REPORT"] = DateTime.Now;
            newRow["Star_Operator_Name"] = "";
            newRow["Star_Operator_Id"] = "";
            newRow["PR_TYPE"] = "";
            // Create_By takes the user id, while Update_By starts as the employee id, because the
            // manager lookup reads Update_By as the employee to start from.
            newRow["Create_By"] = base.GARRERIAMain.UserInfo.UserID;
            newRow["Job_Tran_Id"] = Job_Tran_Id;
            newRow["Status_Id"] = JobOfferManagement.Job_Tran_Status.DRAFT;
            newRow["Step_Employee_Name"] = string.Empty;
            newRow["Step_Employee_Id"] = string.Empty;
            newRow["Update_By"] = base.GARRERIAMain.UserInfo.EmployeeId;
            newRow["Flow_Employee_Step_Index"] = 0;
            newRow["Employee_Id"] = string.Empty;
            newRow["State_Id"] = new Guid("9CED353F-4927-4CCC-967F-26780232FDC6"); //DM_JOB_TRAN_STATE

            if (isGetManager)
            {
                DataSet dsMaster;
                // With the flag "1", the new row itself is passed to GetManager; otherwise the
                // current employee and the DUYET category are passed.
                if (ORGANIZATION == "1")
                {
                    dsMaster = Job_Tran_Config_Employee_Step.GetManager(base.GARRERIAMain, newRow["Job_Tran_Id"].ToString(), newRow["Update_By"].ToString(), "", null, newRow);
                }
                else
                {
                    dsMaster = Job_Tran_Config_Employee_Step.GetManager(base.GARRERIAMain, Job_Tran_Id, base.GARRERIAMain.UserInfo.EmployeeId, "", null, JobOfferManagement.eJob_Tran_Config_StepCategory.DUYET);
                }

                // Only the first row of the second returned table is used; with no rows the
                // defaults stay in place, including step index 0.
                if (dsMaster.Tables[1].Rows.Count > 0)
                {
                    DataRow rowManager = dsMaster.Tables[1].Rows[0];
                    newRow["Update_By"] = rowManager["Update_By"];
                    newRow["Step_Employee_Name"] = rowManager["Step_Employee_Name"];
                    newRow["Step_Employee_Id"] = rowManager["Step_Employee_Id"];
                    newRow["State_Id"] = rowManager["State_Id"];
                    newRow["Flow_Employee_Step_Index"] = 1;
                }
            }

            base.DataTable.Rows.Add(newRow);
            return newRow;
        }
        /// <summary>
        /// Reads from TableNameOrig rather than the view and passes the key as text; the result
        /// replaces the rows in DataTable.
        /// </summary>
        public void LoadByPrKey(Object prkeyreferenc)
        {
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            string sqlSelect = Global.StringBuilder("SELECT * FROM ", base.TableNameOrig, " WHERE PR_KEY = ", base.GARRERIAMain.DbMain.BuildParameterName("PR_KEY"));

            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, prkeyreferenc.ToString());
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            base.DataTable.AcceptChanges();
        }


        /// <summary>
        /// Turns each comma-separated list into quoted SQL literals: "g1, g2" becomes the
        /// Global.SqlString forms of g1 and g2 joined by a comma. An empty list string still yields
        /// one empty item, because Split returns one element. The second list is matched against
        /// PR_TYPE.
        /// </summary>
        public DataTable LoadAsetsByGroup_PR_ORGAN_ID(string group_id_LIST, string ORGANIZATION_ID_LIST)
        {
            var managerPurchase_group_id = group_id_LIST.Split(',')
                .Select(item => Global.SqlString(item.Trim()))
                .ToList();

            string managerPurchase_group_id_Sting = string.Join(",", managerPurchase_group_id);

            var managerPurchase_organization_id = ORGANIZATION_ID_LIST.Split(',')
                .Select(item => Global.SqlString(item.Trim()))
                .ToList();
            string managerPurchase_organization_id_List = string.Join(",", managerPurchase_organization_id);
            string sqlSelect = Global.StringBuilder("SELECT * FROM ASM_ASSET_INVENTORY_REPORT_VIEW WHERE Group_id IN (", managerPurchase_group_id_Sting, ") AND PR_TYPE IN (", managerPurchase_organization_id_List, ")");
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            DataTable viewTable = base.DataSet.Tables["ASM_ASSET_INVENTORY_REPORT_VIEW"];
            if (viewTable != null)
            {
                viewTable.Clear();
            }


            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "ASM_ASSET_INVENTORY_REPORT_VIEW");
            // DataTable now points at the view-named table instead of TableName until another load
            // resets it.
            base.DataTable = base.DataSet.Tables["ASM_ASSET_INVENTORY_REPORT_VIEW"];
            return base.DataTable;
        }

        /// <summary>
        /// Recomputes a row's workflow columns. It resets the step index to 0, applies the optional
        /// job and employee overrides, and sets the status (DRAFT unless status_id is given) and
        /// its display name. It then asks GetManager for the first approver.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            row["Flow_Employee_Step_Index"] = 0;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["Job_Tran_Id"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["Update_By"] = employee_id;
            }

            row["Status_Id"] = JobOfferManagement.Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row["Status_Id"] = status_id;
            }

            if (row.Table.Columns.Contains("Status_Name"))
            {
                // The lookup key is Status_Name_ followed by the status id, so id X gives
                // Status_Name_X; the id is also passed as the second argument.
                row["Status_Name"] = JobOfferManagement.Job_Tran_Status.GetName(base.GARRERIAMain, "Status_Name_" + row["Status_Id"].ToString(), row["Status_Id"].ToString());
            }

            Dictionary<int, eStep> defaultStep = new Dictionary<int, eStep>();

            // When the row names a start operator, that operator's work email and phone are
            // fetched and passed to GetManager as a preset step at the StarOperator index.
            if (row.Table.Columns.Contains("Star_Operator_Id"))
            {
                string Star_Operator_Id = row["Star_Operator_Id"].ToString();
                if (!string.IsNullOrEmpty(Star_Operator_Id))
                {
                    string Work_Email = string.Empty;

                    string Work_Phone = string.Empty;
                    Hr_Employee_Info_View.GetWork_Mail(base.GARRERIAMain, Star_Operator_Id, out Work_Phone, out Work_Email);

                    defaultStep.Add((int)eStep.StepIndex.StarOperator, new eStep(Star_Operator_Id, Work_Email, Work_Phone));

                }
            }

            // Pr_Org_Contly is passed straight through, and the DUYET category is fixed here.
            var dsMaster = Job_Tran_Config_Employee_Step.GetManager(
                base.GARRERIAMain, 
                row["Job_Tran_Id"].ToString(), 
                row["Update_By"].ToString(), 
                Pr_Org_Contly, 
                defaultStep,
                JobOfferManagement.eJob_Tran_Config_StepCategory.DUYET);

            // As in AddNew, only the first manager row is copied; without one the step index stays
            // at the 0 set above.
            if (dsMaster.Tables[1].Rows.Count > 0)
            {
                DataRow rowManager = dsMaster.Tables[1].Rows[0];
                row["Update_By"] = rowManager["Update_By"];
                row["Step_Employee_Name"] = rowManager["Step_Employee_Name"];
                row["Step_Employee_Id"] = rowManager["Step_Employee_Id"];
                row["State_Id"] = rowManager["State_Id"];
                row["Flow_Employee_Step_Index"] = 1;
            }
        }
    }
}
