/*
 * Loads, validates and saves job transaction rows, meaning Job_Tran rows joined to their
 * Job_Project whose Job_Code contains "YJC", through the ObjectBase data layer, along with the
 * lookup tables their screens use. LoadData builds a parameterized query from the optional
 * listJobId and employee_id filters and refills DataTable with rows marked unchanged.
 * LoadEmptyData and LoadDataByID load a schema-only or single-row table and then attach lookups
 * through LoadOtherDm. Before saving, UpdateData numbers new rows in the "YJC" code format and
 * sets Job_Tran_Status_Id on edited rows, and CheckBusinessRules can reject added or edited rows
 * when isCheck is set. LoadOtherDmApi returns the same lookups as standalone tables.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
     public partial class Hr_Project_Job : ObjectBase
     {
          /// <summary>
          /// Only LoadOtherDm(string) reads this, when it loads Dm_Organization; a null value is
          /// sent to SQL as an empty string.
          /// </summary>
          public string mOrganizationFilter;
          /// <summary>
          /// Starts false, so CheckBusinessRules adds no checks of its own until a caller sets it.
          /// </summary>
          public bool isCheck = false;
          public string listJobId;
          /// <summary>
          /// When set, LoadData restricts Job_Project.Manager_Id to this value; it is bound as
          /// Int64, so it must parse as one whole number.
          /// </summary>
          public string employee_id;
          /// <summary>
          /// LoadData runs here before any caller can set listJobId or employee_id, so the first
          /// load applies neither filter and keeps only the Job_Code "YJC" condition.
          /// </summary>
          public Hr_Project_Job(GARRERIAMain garreRiaMain)
               : base(garreRiaMain, "Hr_Project_Job")
          {
               this.LoadData();
               this.LoadFields();
          }

          public override void LoadFields()
          {

               // The list is rebuilt on each call, so calling it twice does not duplicate entries.
               FieldCollection = new List<FieldInfo>();

               #region Hr_Project_Job
               #region Add fields to tables
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Code", DbType.String, true));  //Handle auto number when creating new record
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_create", DbType.Date, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Orginazation_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Orginazation_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Priority_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Priority_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Start", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_End", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code_Company", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pic_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pic_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Source_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Source_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Status_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Status_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description_Job", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Author", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Goal", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Benefit", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expiration_Date", DbType.Date, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_Manager_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_Manager_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expire_Report_Date", DbType.Date, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Status_Id", DbType.String, true));
               FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Status_Name", DbType.String, true));
               #endregion

               #region Set "Not allow null values" to Table Fields
               // The list is comma-separated, with no comma after the last name. Of the 28 fields
               // added above, Pic_Id, Pic_Name, Goal, Benefit and Expiration_Date are the five
               // that are left out of it.
               ExcludedFieldList = "Job_Code," +
                                   "Job_Name," +
                                   "Date_create," +
                                   "Orginazation_Id," +
                                   "Orginazation_Name," +
                                   "Priority_Id," +
                                   "Priority_Name," +
                                   "Time_Start," +
                                   "Time_End," +
                                   "Code_Company," +
                                   "Job_Source_Id," +
                                   "Job_Source_Name," +
                                   "Job_Status_Id," +
                                   "Job_Status_Name," +
                                   "Description_Job," +
                                   "Author," +
                                   "HR_Manager_Id," +
                                   "HR_Manager_Name," +
                                   "Employee_Id," +
                                   "Employee_Name," +
                                   "Expire_Report_Date,"+
                                   "Job_Tran_Status_Id,"+
                                   "Job_Tran_Status_Name";
               #endregion
               #endregion
          }

          /// <summary>
          /// Runs the base checks first, then applies the isCheck rule only to added or modified
          /// rows. Unchanged and deleted rows are skipped, so rows just loaded by LoadData, which
          /// calls AcceptChanges, are never checked until they are edited.
          /// </summary>
          public override void CheckBusinessRules()
          {
               //codemau: Kiểm tra business rules            
               base.CheckBusinessRules();

               // ===============================================================
               #region : Basic Checking Rules
               foreach (DataRow row in DataTable.Rows)
               {
                    if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                    {
                         continue;
                    }

                    if (isCheck)
                    {
                         // Convert.ToDateTime throws on a DBNull Date_create, so each checked row
                         // needs a creation date.
                         DateTime va = Convert.ToDateTime(row["Date_create"]);
                         // The day count is creation day minus today. It is negative for any past
                         // date, so every past or current date, and any date up to 30 days ahead,
                         // passes this test. For example, a row from AddNew made today gives 0,
                         // which is less than 31.
                         if (new DateTime(va.Year, va.Month, va.Day).Subtract(DateTime.Today).Days < 31)
                         {
                              // Such a row is rejected when its transaction status is empty or
                              // equals Job_Tran_Status.CHECK. The first offending row throws, so
                              // the rest of the rows are not checked.
                              if (row["Job_Tran_Status_Id"].ToString() == string.Empty || row["Job_Tran_Status_Id"].ToString() == Job_Tran_Status.CHECK)
                              {
                                   throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("HaveErrorWhenSave", "Lỗi Exception"));
                              }
                         }
                    }
                    
               }

               #endregion
               // ===============================================================
          }

          /// <summary>
          /// The base creates the row. Date_create is then stamped with the current time, which
          /// makes a new row fall inside the isCheck window of CheckBusinessRules.
          /// </summary>
          public override DataRow AddNew()
          {
               DataRow drNew = base.AddNew();
               // Set default values for new record
               drNew["Date_create"] = DateTime.Now;
               return drNew;
          }

          /// <summary>
          /// Adds each lookup table only when the DataSet does not yet hold one with that name.
          /// This guard matters because LoadEmptyData and LoadDataByID both call this method, and
          /// adding a second table with the same name would throw.
          /// </summary>
          public override void LoadOtherDm()
          {
               // Returns at once when NoDanhmuc is set, leaving the DataSet with no lookups.
               if (NoDanhmuc) return;

               // A Copy is added because a DataTable can belong to only one DataSet, so the shared
               // GARRERIAMain table cannot be attached directly.
               if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

               if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
                    DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());

               if (DataSet.Tables.IndexOf("Dm_Employee") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Employee", "Dm_Employee_Id", "Employee_Name");

               if (DataSet.Tables.IndexOf("Pr_Employee") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Employee", "Pr_Employee_Id", "Employee_Name");

               if (DataSet.Tables.IndexOf("Dm_NCC") < 0)
               {
                    // Only suppliers whose Code_Supplier is 'KH' are loaded into this lookup.
                    string FilterExpr = "Code_Supplier='KH'";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_NCC", "Dm_NCC_Id", "Name_Supplier", FilterExpr);
               }

               if (DataSet.Tables.IndexOf("Pr_Money_Received") < 0)
               {
                    // Cancelled receipts are left out by the Is_Cancel filter, and the table is
                    // keyed by Pr_Employee_Id.
                    string FilterExpr = "Is_Cancel!='1'";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Money_Received", "Pr_Employee_Id", "Employee_Name", FilterExpr);
               }

               // The progress and yes/no tables come from Job_Progress and are copied in the same
               // way as the organization tables.
               if (DataSet.Tables.IndexOf("Dm_Job_Progress_Status") < 0)
                    DataSet.Tables.Add(Job_Progress.DM_PROGRESS(GARRERIAMain).Copy());

               if (DataSet.Tables.IndexOf("YESNO") < 0)
                    DataSet.Tables.Add(Job_Progress.DM_SENDHD(GARRERIAMain).Copy());
          }

          /// <summary>
          /// Handles only "Dm_Organization"; any other name does nothing. The table is loaded at
          /// most once per DataSet.
          /// </summary>
          public override void LoadOtherDm(string table_name)
          {
               if (table_name == "Dm_Organization")
               {
                    if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
                    {
                         // A row matches when '|' + id + '|' contains '|' + mOrganizationFilter +
                         // '|'. With filter "12", id 12 gives '|12|', which matches '%|12|%',
                         // while id 123 gives '|123|', which does not. Dissolved organizations are
                         // excluded.
                         string strSql = "Select * from Dm_Organization where concat('|',Dm_Organization_Id,'|') like '%|' + @OrganizationFilter + '|%' and Is_Dissolve=0";
                         DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                         GARRERIAMain.DbMain.AddInParameter(cmd, "OrganizationFilter", DbType.String, mOrganizationFilter ?? string.Empty);
                         GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Dm_Organization");
                         DataTable dm_table = DataSet.Tables["Dm_Organization"];
                         // Setting Dm_Organization_Id as the primary key allows keyed lookups such
                         // as Rows.Find on the loaded table.
                         DataColumn[] key = new DataColumn[1];
                         key[0] = DataSet.Tables["Dm_Organization"].Columns["Dm_Organization_Id"];
                         dm_table.PrimaryKey = key;
                    }
               }
          }

          /// <summary>
          /// Static version of the lookups for callers without an instance. It returns null for a
          /// null or unrecognized name. Unlike LoadOtherDm, it takes no Copy of the shared tables
          /// and loads the database lookups with their own queries.
          /// </summary>
          public static DataTable LoadOtherDmApi(string table_name, GARRERIAMain garreRiaMain)
          {
               DataTable result = null;

               if (table_name == null)
                    return result;

               switch (table_name)
               {
                    case "Pr_Hr_Organization":
                         result = garreRiaMain.TablePr_Hr_Organization;
                         break;
                    case "Dm_Organization":
                         if (String.Equals(table_name, "Dm_Organization"))
                         {
                              result = garreRiaMain.TableDm_Organization;
                         }
                         break;
                    case "Dm_Employee":
                         if (String.Equals(table_name, "Dm_Employee"))
                         {
                              result = garreRiaMain.DbMain.LoadDataTable(garreRiaMain.DbMain.GetSqlStringCommand("Select * from Dm_Employee order by Employee_Name ASC"), "Dm_Employee");
                         }
                         break;
                    case "Pr_Employee":
                         if (String.Equals(table_name, "Pr_Employee"))
                         {
                              result = garreRiaMain.DbMain.LoadDataTable(garreRiaMain.DbMain.GetSqlStringCommand("select * from Pr_Employee  order by Employee_Name ASC"), "Pr_Employee");
                         }
                         break;
                    // This query adds Is_Actived = 'True' on top of the 'KH' supplier filter used
                    // by LoadOtherDm.
                    case "Dm_NCC":
                         if (String.Equals(table_name, "Dm_NCC"))
                         {
                              result = garreRiaMain.DbMain.LoadDataTable(garreRiaMain.DbMain.GetSqlStringCommand("SELECT * FROM Dm_NCC where Code_Supplier = 'KH' AND Is_Actived = 'True'"), "Dm_NCC");
                         }
                         break;
                    // Rows with a null Pr_Employee_Id are dropped here as well as cancelled ones,
                    // and the rest are ordered by employee name.
                    case "Pr_Money_Received":
                         if (String.Equals(table_name, "Pr_Money_Received"))
                         {
                              string strSql = "select * from Pr_Money_Received where Pr_Employee_Id is not null and Is_Cancel!=1 order by Employee_Name ASC";
                              result = garreRiaMain.DbMain.LoadDataTable(garreRiaMain.DbMain.GetSqlStringCommand(strSql), "Pr_Money_Received");
                         }
                         break;
                    case "Dm_Job_Progress_Status":
                         if (String.Equals(table_name, "Dm_Job_Progress_Status"))
                         {
                              result = Job_Progress.DM_PROGRESS(garreRiaMain);
                         }
                         break;
                    case "YESNO":
                         if (String.Equals(table_name, "YESNO"))
                         {
                              result = Job_Progress.DM_SENDHD(garreRiaMain);
                         }
                         break;
               }

               return result;
          }

          /// <summary>
          /// Runs before base.UpdateData so that the generated codes and status changes are saved
          /// together with the rest of the row.
          /// </summary>
          public override void UpdateData()
          {
               foreach (DataRow row in DataTable.Rows)
               {
                    if (row.RowState == DataRowState.Added)
                    {
                         // A row still in the Added state has its code generated when Job_Code is
                         // empty or equals TaoSoTuDongKhiThemMoi.
                         if (row["Job_Code"].ToString() == string.Empty ||
                             row["Job_Code"].ToString() == this.TaoSoTuDongKhiThemMoi)
                         {
                              // The custom numeric format copies "YJC" literally and zero-pads to
                              // six digits, so key 42 becomes "YJC000042". This keeps new rows
                              // inside the Job_Code like '%YJC%' filter that LoadData uses.
                              row["Job_Code"] = Convert.ToInt32(Functions.GetPr_key(this.TableName, GARRERIAMain)).ToString("YJC000000");
                         }
                    }

                    //Cập nhật tiến trình cho JobName
                    if (row.RowState == DataRowState.Modified)
                    {
                         // Because && binds tighter than ||, the condition is true when
                         // Job_Source_Name is blank, or when Job_Name is blank and Date_create is
                         // a date.
                         if (row["Job_Source_Name"].ToString().Trim().Equals(string.Empty) || row["Job_Name"].ToString().Trim().Equals(string.Empty) && Functions.IsDate(row["Date_create"]))
                         {
                              row["Job_Tran_Status_Id"] = Job_Progress.III;
                         }

                         // A DBNull in either date column makes Convert.ToDateTime throw. When
                         // Date_create is later than Expire_Report_Date and the source is blank,
                         // IV overwrites the III set just above, so IV wins when both rules apply.
                         if (DateTime.Compare(Convert.ToDateTime(row["Date_create"]), Convert.ToDateTime(row["Expire_Report_Date"])) > 0)
                         {
                              if (row["Job_Source_Name"].ToString().Trim().Equals(string.Empty))
                              {
                                   row["Job_Tran_Status_Id"] = Job_Progress.IV;
                              }
                         }
                    }
               }
               // Setting columns on an Added row keeps it Added, so new rows never reach the
               // Modified branch in the same pass.
               base.UpdateData();
          }

          /// <summary>
          /// Applies the same code and status steps as UpdateData() and then saves inside the
          /// caller's transaction.
          /// </summary>
          public override void UpdateData(DbTransaction tran)
          {
               try
               {
                    foreach (DataRow row in DataTable.Rows)
                    {
                         if (row.RowState == DataRowState.Added)
                         {
                              if (row["Job_Code"].ToString() == string.Empty ||
                                        row["Job_Code"].ToString() == this.TaoSoTuDongKhiThemMoi)
                              {
                                   row["Job_Code"] = Convert.ToInt32(Functions.GetPr_key(this.TableName, GARRERIAMain)).ToString("YJC000000");
                              }
                         }

                         //Cập nhật tiến trình cho JobName
                         if (row.RowState == DataRowState.Modified)
                         {
                              if (row["Job_Source_Name"].ToString().Trim().Equals(string.Empty) || row["Job_Name"].ToString().Trim().Equals(string.Empty) && Functions.IsDate(row["Date_create"]))
                              {
                                   row["Job_Tran_Status_Id"] = Job_Progress.III;
                              }

                              if (DateTime.Compare(Convert.ToDateTime(row["Date_create"]), Convert.ToDateTime(row["Expire_Report_Date"])) > 0)
                              {
                                   if (row["Job_Source_Name"].ToString().Trim().Equals(string.Empty))
                                   {
                                        row["Job_Tran_Status_Id"] = Job_Progress.IV;
                                   }
                              }
                         }
                    }
                    base.UpdateData(tran);
               }
               catch (GARRERIAException fExp)
               {
                    // Only the ExceptionID is carried over into the new exception.
                    throw new GARRERIAException(fExp.ExceptionID);
               }
               catch (Exception exp)
               {
                    // Any other failure is rethrown as a GARRERIAException that holds just the
                    // message text.
                    throw new GARRERIAException(exp.Message);
               }
          }


          /// <summary>
          /// Builds a derived table aliased Hr_Project_Job. Each optional part ends in "and", so
          /// the where clause always closes with the Job_Code condition.
          /// </summary>
          public override void LoadData()
          {
               string part1 = string.Empty;
               string part2 = string.Empty;

               // The placeholder names are built from the same comma split as the values bound
               // later, so the count of names always equals the count of parameters.
               if (!string.IsNullOrEmpty(listJobId))
               {
                    string[] jobIdNames = new string[listJobId.Split(',').Length];
                    for (int i = 0; i < jobIdNames.Length; i++)
                         jobIdNames[i] = "@Job_Main_Id" + i;
                    part1 = "Job_Tran.Prj_Job_Id in ( " + string.Join(",", jobIdNames) + " ) and  ";
               }
               if (!string.IsNullOrEmpty(employee_id))
               {
                    // Manager_Id is compared against one parameter and is not expanded into a
                    // list.
                    part2 = "Job_Project.Manager_Id in ( @Manager_Id ) and  ";
               }

               string strSql = string.Empty;
               // Distinct removes repeats produced by the join to Job_Project.
               strSql = "(Select Distinct Job_Tran.* from dbo.Job_Tran inner join dbo.Job_Project on Job_Project.Prj_Job_Id  = Job_Tran.Prj_Job_Id where " +
                    part1 + 
                    part2 +
                    " Job_Tran.Job_Code like '%YJC%') as Hr_Project_Job";

               // Further conditions from Condittion are merged in by Functions.BuildSQLString only
               // when that text is not empty.
               if (Condittion.Length > 0)
                    strSql = Functions.BuildSQLString(strSql, "Hr_Project_Job", Condittion);

               strSql = Functions.StringLeft(strSql, "where");

               DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                   // The manager parameter is always added, even when its filter text is absent.
                   // Because it is a single Int64, "in ( @Manager_Id )" matches exactly one id, not
                   // a list. Each job id is bound as its own parameter.
                   if (!string.IsNullOrEmpty(listJobId))
                   {
                        // Each id is trimmed before binding, so "5, 7" binds 5 and 7.
                        string[] jobIds = listJobId.Split(',');
                        for (int i = 0; i < jobIds.Length; i++)
                             GARRERIAMain.DbMain.AddInParameter(cmd, "Job_Main_Id" + i, DbType.Int64, jobIds[i].Trim());
                   }
                   GARRERIAMain.DbMain.AddInParameter(cmd, "Manager_Id", DbType.Int64, employee_id);

               // Clears rows left over from an earlier load before the same DataSet table is
               // filled again.
               if (this.DataTable != null)
                    this.DataTable.Clear();
               GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
               this.DataTable = this.DataSet.Tables[this.TableName];
               // Marks every loaded row as Unchanged, so UpdateData and CheckBusinessRules ignore
               // it until it is edited.
               this.DataTable.AcceptChanges();
          }

          /// <summary>
          /// The "1=0" predicate returns no rows, which gives a table with the schema of
          /// TableNameOrig that is stored under TableName, ready for AddNew. The lookups are
          /// attached afterwards.
          /// </summary>
          public override void LoadEmptyData()
          {
               string strSql = String.Format(@"SELECT * FROM {0} WHERE {1}", TableNameOrig, "1=0");

               GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
               DataTable = DataSet.Tables[TableName];

               LoadOtherDm();
          }

          /// <summary>
          /// Loads the single row whose IdField equals idvalue, after clearing earlier rows, and
          /// then attaches the lookup tables.
          /// </summary>
          public override void LoadDataByID(Object idvalue)
          {
               // The SQL refers to the parameter by the name GARRERIAMain.BuildParameterName
               // produces, and the value is then bound under IdField with IdFieldType.
               string strSql = Functions.SQLstringSelectByID("*", IdField, TableName, GARRERIAMain.BuildParameterName(IdField));

               if (this.DataTable != null)
                    this.DataTable.Clear();

               DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
               GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);

               GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
               DataTable = DataSet.Tables[TableName];
               LoadOtherDm();
          }


     }
}
