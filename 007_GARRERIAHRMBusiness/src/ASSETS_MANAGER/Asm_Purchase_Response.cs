/*
 * Loads and describes rows of the Asm_Purchase_Response table for the purchase-response screens,
 * built on the shared ObjectBase data layer. Callers set the public fields as filters, then call
 * one of the load methods; each one builds a SQL command, clears the current DataTable and fills
 * the DataSet table named TableName. The constructor runs LoadData unless asked for an empty
 * object, then LoadFields to describe the columns. LoadData and LoadEmptyData also pull lookup
 * tables through LoadOtherDm unless NoDanhmuc is set. LoadDataPurchasebySupplier adds rows to the
 * already-loaded table instead of replacing it.
 */
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    /// <summary>
    /// The public fields are query inputs: set them before calling a load method, since each method
    /// reads them only when it builds its SQL.
    /// </summary>
    public class Asm_Purchase_Response : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Filter for LoadData; when null or empty, no Pr_Key condition is added. LoadDataByPr_Key
        /// takes its key as an argument and ignores this field.
        /// </summary>
        public String Pr_Key;
        public String Status;
        /// <summary>
        /// Filter for LoadData3; zero means no year condition is appended.
        /// </summary>
        public int years;
        public String employee_create;
        public String pr_organization;
        /// <summary>
        /// Passed as a DateTime parameter by LoadData together with Day_End.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public bool IsApprove;
        public bool isGetManager;
        public String Job_Tran_Id;
        /// <summary>
        /// FR_KEY is parsed as a Guid by GetDataByFrKey, so it must be empty or valid GUID text.
        /// PURCHASE_ID is passed as a parameter by LoadData2.
        /// </summary>
        public String FR_KEY, PURCHASE_ID;
        public String Step_Employee_Id;
        /// <summary>
        /// Second optional filter for LoadData, applied together with Pr_Key when both are set.
        /// </summary>
        public String purchase_request;

        /// <summary>
        /// TableName is fixed to "Asm_Purchase_Response" through the base constructor, and
        /// NoDanhmuc is handed on to control lookup loading.
        /// </summary>
        public Asm_Purchase_Response(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Purchase_Response", NoDanhmuc)
        {
            // With isEmpty true, no query runs and DataTable keeps whatever the base constructor
            // set up. LoadFields still runs either way, after any load.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields twice replaces the field set
            // instead of doubling it. Every entry passes true as the last argument except Pr_Key
            // and purchase_name, which pass false.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "purchase_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_CreateBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "emp_note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "years", DbType.Int32, true));
            // FR_KEY, Personal_Key and ProTypeId are declared as Guid, while the other key columns
            // here are declared as String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_Key_uuid", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_NameEN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sig_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Start", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_End", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Personal_Key", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cost_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CCost_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CCost_NameEN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProTypeId", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "prot_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "prot_NameEN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_organization", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_tran_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobProgress_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pro_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Project_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "planName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contract_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_Browser", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sig_Keythanh", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "purchase_request", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mRequest", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_NameEN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_create", DbType.String, true));

            // A single semicolon-separated string of column names. Its pieces must be separated by
            // ";" exactly, so each continuation line starts with one.
            ExcludedFieldList = "pr_Key;purchase_name;Status;pr_CreateBy;emp_note;manager_note;Create_Date;years;FR_KEY;fr_Key_uuid;fr_Name" +
                ";fr_NameEN;Sig_Key;Day_Start;Day_End;Personal_Key;Cost_Key;CCost_Name;CCost_NameEN;ProTypeId;prot_Name;prot_NameEN;pr_organization;Job_tran_id" +
                ";JobProgress_Id;Pro_Key;Project_Name;PLAN_KEY;planName;contract_Key;Contract_Name;pr_Browser;Sig_Keythanh;purchase_request;mRequest" +
                ";Employee_Key;employee_Name;employee_NameEN;employee_create";

        }


        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold a table of that
        /// name, so repeated loads reuse tables already fetched. With NoDanhmuc set, nothing is
        /// loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HRM_DM_FRDEFINITION") < 0)
                {
                    // Each call names the table, then its key column and then its display-name
                    // column.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_DM_FRDEFINITION", "fr_key", "fr_Name");
                }

                if (DataSet.Tables.IndexOf("AC_FIN_PERSONAL") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AC_FIN_PERSONAL", "Personal_Key", "Personal_Name");
                }

                if (DataSet.Tables.IndexOf("AC_CATALOG_COST") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AC_CATALOG_COST", "Cost_Key", "Cost_Name");
                }

                if (DataSet.Tables.IndexOf("RC_RECRUITMENT_JOBTYPE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "RC_RECRUITMENT_JOBTYPE", "prot_key", "prot_name");
                }

                if (DataSet.Tables.IndexOf("HRM_CATALOG_JOBPROJECT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_CATALOG_JOBPROJECT", "Project_key", "project_name");
                }

                if (DataSet.Tables.IndexOf("PROJ_PROPROJECT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PROJ_PROPROJECT", "Project_key", "Project_Name");
                }

                if (DataSet.Tables.IndexOf("PROJ_PROPLAN") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PROJ_PROPLAN", "plan_key", "Plan_name");
                }

                if (DataSet.Tables.IndexOf("SALE_CONTRACT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SALE_CONTRACT", "Contract_key", "Contract_Name");
                }

                if (DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_EMPLOYEE", "Employee_Key", "employee_Name");
                }
            }
        }
        public override void LoadEmptyData()
        {
            // The condition 0 = 1 matches no row, so the fill brings back the table's columns with
            // no data, ready for a new record.
            string strQuery = @" Select * from Asm_Purchase_Response where 0 = 1";
            DbCommand SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            // Rows are cleared first because filling a DataSet adds rows to an existing table of
            // the same name; without this, old rows would stay next to the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(SelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

        }

        public override void LoadData()
        {
            // Every join is a left join, so each response row is returned even when a lookup has
            // no match; the joined name columns are then null. The trailing "where 1=1" lets the
            // optional filters below be appended, each starting with " and ".
            string strQuery = @" Select a.*, b_fr.fr_name, b_fr.fr_nameen, b_person.personal_name, b_1.cCost_Name, b_1.cCost_NameEN," +
                              @"  b_pro.prot_Name, b_pro.prot_NameEN, b_job.project_name,
                                  b_ct.Contract_Name, b_pp2.Project_Name as pro_name, b_pro2.plan_name, b_emp.Employee_Name as employee_Name, Employee_NameEN as employee_NameEN from Asm_Purchase_Response a
                                    Left join HRM_DM_FRDEFINITION b_fr on a.FR_KEY = b_fr.FR_KEY
                                    left join AC_FIN_PERSONAL b_person on a.personal_key = b_person.personal_key
                                    left join ac_catalog_cost b_1 on a.cost_key = b_1.cCost_key
                                    left join RC_RECRUITMENT_JobType b_pro On a.protypeId = b_pro.prot_key
                                    left Join HRM_CATALOG_JOBPROJECT b_job On a.job_tran_id = b_job.project_key
                                    left join SALE_CONTRACT b_ct on a.contract_key = b_ct.Contract_key
                                    left join PROJ_PROJECT b_pp2 on a.Pro_Key = b_pp2.Project_Key
                                    left join PROJ_PROPLAN b_pro2 on a.Plan_Key = b_pro2.Plan_Key
                                    left join HRM_EMPLOYEE b_emp on a.Employee_Key = b_emp.Employee_Key where 1=1 ";

            // With both Pr_Key and purchase_request empty, no condition is added and every row of
            // the table is returned.
            if (!String.IsNullOrEmpty(Pr_Key))
            {
                strQuery += " and a.Pr_Key = @Pr_Key";
            }
            if (!String.IsNullOrEmpty(purchase_request))
            {
                strQuery += " and a.purchase_request = @purchase_request";
            }

            DbCommand SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);

            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "Pr_Key", DbType.String, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "Day_End", DbType.DateTime, Day_End);




            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(SelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded after the main table, so the grid's lookup tables sit in the same
            // DataSet as the data.
            LoadOtherDm();
        }

        /// <summary>
        /// Fills the table with response rows joined to purchase, creator, job-title, cost,
        /// project, plan and contract data, plus each organisation unit's manager. Unlike LoadData,
        /// it loads no lookup tables.
        /// </summary>
        public void LoadData2()
        {
            string strQuery = @" Select a.*,m.*,b.FR_Key,b.purchase_name,c.employee_Code, c.employee_Name, 
                                   b_6.Project_Name, b_12.plan_NAME, b_8.contract_name, b_gt.cCost_Name, d.Job_Title as cJob_Title, e.Job_Title as rJob_Title, k.managerCode, k.employee_Name as managerName from Asm_Purchase_Response a" +
                                " left join Asm_Purchase b on m.Purchase_ID = b.PURCHASE_ID" +
                                " left join HRM_EMPLOYEE c on b.employee_create = c.employee_Key" +
                                " left join HRM_CATALOG_JOBPOSITION d on c.Job_Key = d.Job_Key" +
                                " left join ac_catalog_cost b_gt on a.cost_key = b_gt.cCost_key" +
                                " left join PROJ_PROJECT b_6 On a.Pro_Key = b_6.Project_key" +
                                " left join PROJ_PROPLAN b_12 On a.plan_Key = b_12.Plan_key" +
                                " left join SALE_CONTRACT b_8 On a.contract_key = b_8.Contract_key" +
                                " left join HRM_RECRUITMENT_RESPONSE e on a.employee_create = e.employee_key" +
                                " left join HRM_MANAGER_UNIT f on a.pr_organization = f.manager_unit" +
                                " left join HRM_EMPLOYEE_MANAGER j on j.AccessUnit_Key = f.managerid and j.OrgChart_Key = '01' and j.Inactive = 0" +
                                " left join HRM_EMPLOYEE k on k.Employee_Key = j.Employee_Key ";
            DbCommand SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "PURCHASE_ID", DbType.String, PURCHASE_ID);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(SelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges leaves every loaded row in the Unchanged state, so a later save sees
            // no pending inserts from this load.
            DataTable.AcceptChanges();

        }
        public void LoadData3()
        {
            string strQuery = @" Select *from Asm_Purchase_Response where 0 = 1 and IsApprove = 1 ";
            // The year condition is appended only for a nonzero year, while the years parameter is
            // added either way.
            if (years != 0)
            {
                strQuery += " and  years =  @years";
            }
            DbCommand SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "years", DbType.Int32, years);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(SelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();

        }

        /// <summary>
        /// Uses its argument, not the Pr_Key field, and loads the response's own columns without
        /// joins or lookups.
        /// </summary>
        public void LoadDataByPr_Key(string Pr_key)
        {
            string strQuery = @" Select *from Asm_Purchase_Response where Pr_Key = @Pr_Key ";

            DbCommand SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "Pr_Key", DbType.String, Pr_key);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(SelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Adds rows to the current table holding, for each row of the summed query, the approved
        /// quantity still left over. The left-over amount is the summed Approved_qty minus the
        /// Approved_qty of every detail row with the same product_key. The current DataTable is not
        /// cleared, so a prior load must have created the table under TableName.
        /// </summary>
        public void LoadDataPurchasebySupplier(string Pr_key)
        {
            DbCommand SelectCommand = null;
            string strSelect = "";
            strSelect = @" select  c.Pr_Key,c.supplier_name,a.product_name,sum(b.approved_qty) as Approved_qty
                    from Asm_Purchase_Response c 
                    inner join Asm_Purchase_Respone_Detail a on a.Pr_Key = c.Pr_Key
                    inner join Asm_Purchase_Respone_Detail_Unit b on a.Product_Key = b.product_key and a.Pr_Key = b.pr_Key";
            SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "Pr_key", DbType.String, Pr_key);
            DataTable Table = GARRERIAMain.DbMain.LoadDataTable(SelectCommand, "Temp");
            strSelect = @"select a.*,a.pur_qty as apporved_qty from ASM_PURCHASE_RESPONE_DETAIL a";

            SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            DataTable Table2 = GARRERIAMain.DbMain.LoadDataTable(SelectCommand, "Detail");
            // DataSet.Tables[TableName] is null if no earlier load created the table, and NewRow
            // below then fails.
            DataTable = DataSet.Tables[TableName];
            foreach (DataRow row in Table.Rows)
            {
                string supplier_name = row["supplier_name"].ToString();
                string product_key = row["Product_Key"].ToString();
                decimal base_unit_qty = Convert.ToDecimal(row["Approved_qty"]);
                decimal base_unit_approved_qty = base_unit_qty;
                // Single quotes in the key are doubled so the value stays one string literal
                // inside the DataTable.Select filter expression.
                DataRow[] arrayunit = Table2.Select("[product_key]='" + product_key.Replace("'", "''") + "'");
                if (arrayunit.Length > 0)
                {
                    decimal approvedcountqty = 0;
                    foreach (DataRow dr in arrayunit)
                    {
                        approvedcountqty += Convert.ToDecimal(dr["Approved_qty"]);
                    }
                    // Worked example: a summed quantity of 10 with detail rows of 3 and 4 leaves
                    // 3, so a row is added with Approved_qty 3. Details totalling 10 or more leave
                    // zero or less, and the product is skipped.
                    base_unit_approved_qty = base_unit_qty - approvedcountqty;
                }
                if (base_unit_approved_qty > 0)
                {
                    DataRow ndr = DataTable.NewRow();
                    // ItemArray copies values by column position, so the target table's leading
                    // columns must line up with the query's column order.
                    ndr.ItemArray = row.ItemArray;
                    // After the copy, Approved_qty is overwritten with the left-over amount
                    // instead of the summed one.
                    ndr["Approved_qty"] = base_unit_approved_qty;
                    DataTable.Rows.Add(ndr);
                }
            }
        }
        /// <summary>
        /// Loads the rows whose FR_Key equals the FR_KEY field, replacing the current rows. It
        /// neither accepts changes nor loads lookups.
        /// </summary>
        public void GetDataByFrKey()
        {
            string strSelect = " Select * from " + TableName + " where FR_Key=@FR_Key ";
            DbCommand SelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSelect);
            // An empty FR_KEY is replaced by a freshly generated GUID, which in practice matches
            // no stored row, so the table comes back empty with its columns. Text that is not a
            // GUID makes Guid.Parse throw a FormatException before any query runs.
            GARRERIAMain.DbMain.AddInParameter(SelectCommand, "fr_key", DbType.Guid, String.IsNullOrEmpty(FR_KEY) ? Guid.NewGuid() : Guid.Parse(FR_KEY));
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(SelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }

        public override void CheckBusinessRules()
        {
            // IsCheckId is set before the base rules run, so the base check always sees it as true
            // for this object.
            IsCheckId = true;
            base.CheckBusinessRules();
        }
    }
}
