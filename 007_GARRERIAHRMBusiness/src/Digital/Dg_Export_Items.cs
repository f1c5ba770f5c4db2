/*
 * Loads, creates, numbers and saves export records of a job-transaction workflow, reading through
 * the View_Dg_Export_Detail view and then calling the base class to save. The public fields hold
 * filter state: each load method reads them to build its SQL text and bind its parameters. The
 * private Get...Filter helpers return SQL fragments that begin with " AND ", so they can follow
 * the view's WHERE clause in any order. LoadEmptyData and LoadDataByID finish by calling
 * LoadOtherDm, which adds lookup tables to the same DataSet. AddNew fills a new row's defaults and
 * next-step data, CheckBusinessRules rejects rows without Employee_Id, and both UpdateData
 * overloads give new rows a generated key through GetPr_key before the base save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// The Dg_Export_Items class. 
    /// </summary>
    public partial class Dg_Export_Items : GARRERIA.Base.Classes.ObjectBase
    {
        //Defind Properties
        public DateTime Start = new DateTime(1900, 1, 1, 0, 0, 0);
        /// <summary>
        /// Start and End begin at the same sentinel value. LoadData and LoadDataByStep add a
        /// date-range clause only when both have been changed from it, so setting just one of them
        /// leaves the range unfiltered.
        /// </summary>
        public DateTime End = new DateTime(1900, 1, 1, 0, 0, 0);
        public string Job_Tran_Status_Id;
        public string PrkeyList;
        /// <summary>
        /// When true, LoadData and LoadDataByStep hide rows whose Status is WITHDRAW or DRAFT.
        /// </summary>
        public bool IsViewer;
        /// <summary>
        /// Compared for an exact match against Data_Pr_Key by GetListKeyFilter. When both list keys
        /// are set, this one wins and listFrKey is ignored in the filter.
        /// </summary>
        public string listPrKey;
        /// <summary>
        /// Compared for an exact match against Data_Pr_FKey when listPrKey is empty. Cancel_ListKey
        /// does nothing unless this field is set.
        /// </summary>
        public string listFrKey;
        /// <summary>
        /// When set, LoadDataByStep keeps only rows whose Pr_Org equals it, bound as the Pr_Org
        /// parameter.
        /// </summary>
        public string Pr_Org;
        /// <summary>
        /// Bound as the Employee_Id parameter of the command built in LoadDataByStep.
        /// </summary>
        public string employee_id;
        /// <summary>
        /// Used as an exact filter by GetJobTranFilter, copied into each row created by AddNew, and
        /// passed from there to the next-step lookup.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// Checked in LoadDataByStep only when IsViewer is false; it then hides WITHDRAW, DRAFT and
        /// CANCEL rows.
        /// </summary>
        public bool IsManage;
        public bool isGetManager;
        /// <summary>
        /// When set, it drives two LoadDataByStep conditions: the STEP_1 column match from
        /// GetStepEmployeeFilter and the grouped OR match on the Employee_Id, Pr_Employee_Id,
        /// Employee_Id_Reff and Created_By columns.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// When set, LoadDataByStep keeps only rows whose Status equals it.
        /// </summary>
        public string Status;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain Object</param>
        public Dg_Export_Items(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, Globals.StringManager.GetString("Dg_Export_Detail___414116", "Digital_Export_Items"))
        {
            // LoadData runs while every filter field still holds its default. The first load
            // therefore has no date range and no viewer filter, and returns all active EXPORT
            // rows, newest first. LoadFields runs only after that load.
            LoadData();
            LoadFields();
        }


        /// <summary>
        /// Load field info in the list. 
        /// </summary>
        public override void LoadFields()
        {
            // Each call replaces the field list rather than adding to it. Every entry passes true
            // as its last argument, because "1" != "0" always evaluates to true. Created_On,
            // Updated_On, PROCEED_ON and Update_On_Job_Tran are typed DateTime, and the rest are
            // String.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___527950", "Pr_Key"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___7866494", "Pr_Key_EXIM"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___616040", "Update_Employee"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___737911", "Created_On"),
                                                                           DbType.DateTime, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___124201", "Updated_On"),
                                                                           DbType.DateTime, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___84668", "PROCEED_ON"),
                                                                           DbType.DateTime, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___923585", "Employee_Id"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___36334", "Pr_Org"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___12238", "Reference"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___84536", "Fr_Org_Tran_Id"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___215673", "Job_Tran_Id_Reff"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___905445", "Job_Tran_Id"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___852474", "Status"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___638458", "IO_Status"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___84612", "Step_Employee_Id"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___223733", "Update_On_Job_Tran"),
                                                                           DbType.DateTime, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___100513", "Data"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___972517", "Data_Pr_Key"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___563547", "Data_Pr_FKey"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___757554", "Source"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___190706", "Recall_Remark"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___168998", "Created_By"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___523409", "Update_By"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___512533", "Data_Pr_FKey_Diary"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___38149", "Pr_Employee_Id"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___36371", "Org_Id_Reference"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___12261", "Fr_Org"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___216231", "Employee_Id_Reff"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___113322", "Log_Data"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___616881", "Branch"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___880734", "Company"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___305956", "History_Status"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___144053", "HR_Org"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___127032", "Status_History"),
                                                                           DbType.String, "1" != "0"));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, Globals.StringManager.GetString("Dg_Export_Detail___496754", "Org_Name"),
                                   DbType.String, "1" != "0"));

            base.ExcludedFieldList = Globals.StringManager.GetString("Dg_Export_Detail___779026", "Status");
        }

        /// <summary>
        /// Default column list for GetDataBaseQuery. LoadEmptyData and LoadDataByStep append ",
        /// T.Status_History" to it.
        /// </summary>
        private String GetFilterFields()
        {
            return Globals.StringManager.GetString("Dg_Export_Detail___177126", "T.*");
        }

        /// <summary>
        /// Builds the base SELECT over the view and keeps only rows with DELETED = 0 and ACTIVATED
        /// = 1. The alias argument is the column list, not a table alias. For example, "T.*,
        /// T.Status_History" gives "SELECT T.*, T.Status_History FROM [View_Dg_Export_Detail] T
        /// WHERE T.[DELETED] = 0 AND T.[ACTIVATED] = 1", and callers append further " AND ..."
        /// fragments after it.
        /// </summary>
        private string GetDataBaseQuery(string Alias = "")
        {
            // Both an empty string and null fall back to the "T.*" column list.
            if (string.IsNullOrEmpty(Alias))
            {
                Alias = GetFilterFields();
            }
            return Globals.StringManager.GetString("Dg_Export_Detail___299171", "SELECT ") + Alias +
                   Globals.StringManager.GetString("Dg_Export_Detail___778859", " FROM [View_Dg_Export_Detail] T WHERE T.[DELETED] = 0 AND T.[ACTIVATED] = 1");
        }

        /// <summary>
        /// Returns an empty string when Step_Employee_Id is unset, so no condition is added.
        /// Otherwise the step prefix names the column: "STEP_1" gives " AND STEP_1_Employee_Id = "
        /// followed by the parameter built for Step_Employee_Id. That column name carries no T.
        /// prefix.
        /// </summary>
        private string GetStepEmployeeFilter(string stepStatus = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // An empty step prefix switches the match to the record's own T.Employee_Id column
                // instead of a step column.
                if (string.IsNullOrEmpty(stepStatus))
                {
                    return Globals.StringManager.GetString("Dg_Export_Detail___227519", " AND T.Employee_Id = ") +
                           GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___84612", "Step_Employee_Id")) +
                           Globals.StringManager.GetString("Dg_Export_Detail___5021", " ");
                }
                // Any non-empty stepStatus is inserted into the SQL text as it is, so only known
                // column prefixes may be passed here.
                return Globals.StringManager.GetString("Dg_Export_Detail___13094", " AND ") + stepStatus +
                       Globals.StringManager.GetString("Dg_Export_Detail___227568", "_Employee_Id = ") +
                       GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___84612", "Step_Employee_Id")) +
                       Globals.StringManager.GetString("Dg_Export_Detail___5021", " ");
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns at most one condition, checking listPrKey first. ISNULL turns a NULL key into an
        /// empty string, so a row with no key can never equal a non-empty list key.
        /// </summary>
        private string GetListKeyFilter()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                // The @PrkeyList and @FrList names are bound only by LoadDataByStep, so any other
                // query that uses this fragment must add those parameters itself.
                return Globals.StringManager.GetString("Dg_Export_Detail___7870686", " AND ISNULL(T.Data_Pr_Key,'') = @PrkeyList");
            }
            if (!string.IsNullOrEmpty(listFrKey))
            {
                return Globals.StringManager.GetString("Dg_Export_Detail___7870890", " AND ISNULL(T.Data_Pr_FKey,'') = @FrList");
            }
            return string.Empty;
        }

        /// <summary>
        /// Loads the Empty Data.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Loads the table's structure with no rows, for example so that new rows can be added
            // to an empty grid.
            string strSqlComm = GetFilterFields() + Globals.StringManager.GetString("Dg_Export_Detail___990529", ", T.Status_History");
            // The " AND 1 = 0" condition is never true, so the query returns the columns of the
            // view plus Status_History and zero rows.
            string strSql = Globals.StringManager.GetString("Dg_Export_Detail___5021", " ") + GetDataBaseQuery(strSqlComm) +
                            Globals.StringManager.GetString("Dg_Export_Detail___783343", " AND 1 = 0");
            DbCommand dbComm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // Clears the rows held from an earlier load before the DataSet is filled again for the
            // same table name.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);
            // Takes the table from the DataSet by name, so DataTable points at whatever
            // LoadDataSet placed under TableName.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads data by IdValue.
        /// </summary>
        /// <param name="idvalue">Text ID of class.</param>
        /// <returns>Loaded DataTable</returns>
        public override void LoadDataByID(object idvalue)
        {
            // The subquery keeps only keys that still exist undeleted in the base table named by
            // TableName. The outer condition then matches IdField against a single parameter, so
            // the view and the table must both agree before a row is returned.
            string strSql = Globals.StringManager.GetString("Dg_Export_Detail___5021", " ") + GetDataBaseQuery("") +
                            Globals.StringManager.GetString("Dg_Export_Detail___668021", " AND T.Pr_Key IN (SELECT Pr_Key FROM ") + TableName +
                            Globals.StringManager.GetString("Dg_Export_Detail___280362", " WHERE DELETED = 0) AND T.") + IdField +
                            Globals.StringManager.GetString("Dg_Export_Detail___105576", " = ") + GARRERIAMain.BuildParameterName(IdField);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbComm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // The parameter name, type and value come from the base class's IdField and
            // IdFieldType, and match the placeholder that BuildParameterName(IdField) put into the
            // SQL.
            GARRERIAMain.DbMain.AddInParameter(dbComm, IdField, IdFieldType, idvalue);

            this.GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        ///  Loads full data.
        /// </summary>
        /// <returns>Loaded DataTable</returns>
        public override void LoadData()
        {
            // LoadData reads only rows whose IO_STATUS is 'EXPORT'. Unlike LoadEmptyData and
            // LoadDataByID, it does not call LoadOtherDm afterwards.
            string strSql = Globals.StringManager.GetString("Dg_Export_Detail___5021", " ") + GetDataBaseQuery("") +
                            Globals.StringManager.GetString("Dg_Export_Detail___122328", " AND T.IO_STATUS = 'EXPORT'");
            // BETWEEN includes both ends and compares full date-times. A PROCEED_ON later in the
            // day than End's time of day on End's date is therefore left out; LoadDataByStep
            // compares dates only.
            if (Start != new DateTime(1900, 1, 1, 0, 0, 0) && End != new DateTime(1900, 1, 1, 0, 0, 0))
            {
                strSql = strSql + Globals.StringManager.GetString("Dg_Export_Detail___371154", " AND (T.[PROCEED_ON] BETWEEN ") +
                         GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___79346", "Start")) +
                         Globals.StringManager.GetString("Dg_Export_Detail___13094", " AND ") +
                         GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___79365", "End")) +
                         Globals.StringManager.GetString("Dg_Export_Detail___1963053", ")");
            }
            // The status values are placed into the SQL as text inside quotes rather than bound as
            // parameters.
            if (IsViewer)
            {
                strSql = strSql + Globals.StringManager.GetString("Dg_Export_Detail___142427", " AND T.Status NOT IN ('") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW +
                         Globals.StringManager.GetString("Dg_Export_Detail___7871507", "', '") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT +
                         Globals.StringManager.GetString("Dg_Export_Detail___18894", "')");
            }
            // Orders the result newest first by PROCEED_ON.
            strSql = strSql + Globals.StringManager.GetString("Dg_Export_Detail___953324", " ORDER BY T.PROCEED_ON DESC");
            DbCommand dbComm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // Start and End are bound even when the date clause was not added. The command then
            // carries parameters that its SQL does not use.
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___79346", "Start"), DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___79365", "End"), DbType.DateTime, End);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks every loaded row as Unchanged. CheckBusinessRules and UpdateData act only on
            // Added or Modified rows, so they skip these rows until something edits them.
            DataTable.AcceptChanges();
        }

        private string GetJobTranFilter()
        {
            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                return Globals.StringManager.GetString("Dg_Export_Detail___7871687", " AND T.Job_Tran_Id = @Job_Tran_Id");
            }
            return string.Empty;
        }

        /// <summary>
        /// Load other DanhMuc Data. 
        /// </summary>
        public override void LoadOtherDm()
        {
            // Lookup tables load only while the base flag NoDanhmuc is false. Each table below is
            // also loaded only if the DataSet does not hold it yet, so repeat calls do not reload
            // it.
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf(Globals.StringManager.GetString("Dg_Export_Detail___675488", "HR_ORGANIZATION")) < 0)
                {
                    // KIND_JOB_DEFINE_DETAIL below is loaded with the same ORG_ID and ORG_NAME
                    // arguments as this HR_ORGANIZATION table.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Globals.StringManager.GetString("Dg_Export_Detail___784511", "HR_ORGANIZATION"), Globals.StringManager.GetString("Dg_Export_Detail___49186", "ORG_ID"), Globals.StringManager.GetString("Dg_Export_Detail___798241", "ORG_NAME"));
                }

                if (DataSet.Tables.IndexOf(Globals.StringManager.GetString("Dg_Export_Detail___460659", "KIND_JOB_DEFINE_DETAIL")) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Globals.StringManager.GetString("Dg_Export_Detail___763224", "KIND_JOB_DEFINE_DETAIL"), Globals.StringManager.GetString("Dg_Export_Detail___49186", "ORG_ID"), Globals.StringManager.GetString("Dg_Export_Detail___798241", "ORG_NAME"));
                }

                if (DataSet.Tables.IndexOf(Globals.StringManager.GetString("Dg_Export_Detail___309847", "PR_HR_ORGANIZATION")) < 0)
                {
                    // The third argument is a filter built from two base filters. The
                    // "Alias.PR_ORG" text in the Pr-organization filter is renamed to ORG_ID so
                    // that it points at the loaded table's own column. IS_DEPARTMENT = 1 then
                    // narrows the result to departments.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Globals.StringManager.GetString("Dg_Export_Detail___897309", "PR_HR_ORGANIZATION"), Globals.StringManager.GetString("Dg_Export_Detail___426188", "HR_ORGANIZATION"), GetOrganizationFilter() + Globals.StringManager.GetString("Dg_Export_Detail___13094", " AND ") + GetPrOrganizationFilter().Replace(Globals.StringManager.GetString("Dg_Export_Detail___397428", "Alias.PR_ORG"), Globals.StringManager.GetString("Dg_Export_Detail___524226", "ORG_ID")) + Globals.StringManager.GetString("Dg_Export_Detail___418852", " AND IS_DEPARTMENT = 1"));    //Chỉ lấy đơn vị phòng ban
                }

                if (DataSet.Tables.IndexOf(Globals.StringManager.GetString("Dg_Export_Detail___303767", "Pr_AD_Org")) < 0)
                {
                    // Copy() gives this DataSet its own table with the same structure and rows. A
                    // DataTable can belong to only one DataSet, and adding the shared GARRERIAMain
                    // table itself would throw.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf(Globals.StringManager.GetString("Dg_Export_Detail___590037", "Job_Tran_Status_JT")) < 0)
                {
                    // Reads every status definition except APPROVED, ordered by the SORT column,
                    // into a table named Job_Tran_Status_JT.
                    string strSqlComm = Globals.StringManager.GetString("Dg_Export_Detail___174902", "select * from job_tran_define_status where Status not in ('") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED + Globals.StringManager.GetString("Dg_Export_Detail___716054", "') ORDER BY SORT");
                    System.Data.Common.DbCommand dbComm = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlComm);

                    GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, Globals.StringManager.GetString("Dg_Export_Detail___108124", "Job_Tran_Status_JT"));
                }
            }
        }

        // Lay du lieu theo STEP
        public void LoadDataByStep()
        {

            // Builds the step-based list query: the base view plus the list-key, job-transaction,
            // non-REJECT and STEP_1 employee conditions, then the optional filters below. It binds
            // every parameter the command may need and replaces the rows in DataTable.
            DbCommand dbComm = null;
            string strFields = GetFilterFields() + Globals.StringManager.GetString("Dg_Export_Detail___7872079", ", T.Status_History");
            // For example, with only listPrKey and Step_Employee_Id set, the text becomes the base
            // SELECT followed by " AND ISNULL(T.Data_Pr_Key,'') = @PrkeyList", " AND T.Status <>
            // '" + REJECT + "'" and " AND STEP_1_Employee_Id = " plus the step-employee parameter.
            // The extra single spaces between the pieces do not change the SQL.
            string strSqlComm = Globals.StringManager.GetString("Dg_Export_Detail___300020", " ") + GetDataBaseQuery(strFields) +
                                Globals.StringManager.GetString("Dg_Export_Detail___300059", " ") + GetListKeyFilter() +
                                Globals.StringManager.GetString("Dg_Export_Detail___300059", " ") + GetJobTranFilter() +
                                Globals.StringManager.GetString("Dg_Export_Detail___7872295", " AND T.Status <> '") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT +
                                Globals.StringManager.GetString("Dg_Export_Detail___7874977", "'") +
                                GetStepEmployeeFilter(Globals.StringManager.GetString("Dg_Export_Detail___537635", "STEP_1")) +
                                Globals.StringManager.GetString("Dg_Export_Detail___7875669", " ");
            // This test is true unless both listPrKey and listFrKey are set. All the optional
            // filters below are therefore skipped only when both list keys are supplied.
            if (string.IsNullOrEmpty(listPrKey) || string.IsNullOrEmpty(listFrKey))
            {
                // Only one of the three branches applies. A viewer hides WITHDRAW and DRAFT, a
                // manager also hides CANCEL, and any other caller is limited to the user's Pr
                // organizations, but only when listPrKey is empty.
                if (IsViewer)
                {
                    strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___142427", " AND T.Status NOT IN ('") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW +
                                 Globals.StringManager.GetString("Dg_Export_Detail___7871507", "', '") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT +
                                 Globals.StringManager.GetString("Dg_Export_Detail___18894", "')");
                }

                else if (IsManage)
                {
                    strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___142427", " AND T.Status NOT IN ('") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW +
                                 Globals.StringManager.GetString("Dg_Export_Detail___7871507", "', '") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT +
                                 Globals.StringManager.GetString("Dg_Export_Detail___864151", "', '") + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL +
                                 Globals.StringManager.GetString("Dg_Export_Detail___18894", "')");

                }
                else if (string.IsNullOrEmpty(listPrKey))
                {
                    // The organization list from UserInfo is formatted by Functions.PopulateString
                    // and placed straight into the IN clause, not bound as a parameter.
                    strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___974452", " AND T.Pr_Org IN ") + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);
                }

                if (!string.IsNullOrEmpty(Status))
                {
                    strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___295164", " AND T.Status = ") + GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___725701", "Status")) + Globals.StringManager.GetString("Dg_Export_Detail___5021", " ");
                }

                if (!string.IsNullOrEmpty(Pr_Org))
                {
                    strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___677377", " AND T.Pr_Org = ") + GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___876629", "Pr_Org")) + Globals.StringManager.GetString("Dg_Export_Detail___5021", " ");
                }

                // This condition is ANDed with the STEP_1 column match added earlier, so a row
                // must pass both. Employee_Id is matched as a substring through Status_Search,
                // while the other three columns must equal Step_Employee_Id exactly.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___953698", " AND (T.Employee_Id LIKE ") + GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___768553", "Status_Search")) +
                                 Globals.StringManager.GetString("Dg_Export_Detail___338919", " OR T.Pr_Employee_Id = ") + GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___84612", "Step_Employee_Id")) +
                                 Globals.StringManager.GetString("Dg_Export_Detail___942016", " OR T.Employee_Id_Reff = ") + GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___84612", "Step_Employee_Id")) +
                                 Globals.StringManager.GetString("Dg_Export_Detail___527104", " OR T.Created_By = ") + GARRERIAMain.BuildParameterName(Globals.StringManager.GetString("Dg_Export_Detail___84612", "Step_Employee_Id")) +
                                 Globals.StringManager.GetString("Dg_Export_Detail___37332", ")");
                }
                if (Start != new DateTime(1900, 1, 1, 0, 0, 0) && End != new DateTime(1900, 1, 1, 0, 0, 0))
                {
                    // CONVERT(date, ...) drops the time on both sides, so every record proceeded
                    // at any time on the End date is included.
                    strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___514462", " AND CONVERT(date, T.PROCEED_ON) >= CONVERT(date, @START) AND CONVERT(date, T.PROCEED_ON) <= CONVERT(date, @END)");
                }
            }
            strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___125708", " ORDER BY T.PROCEED_ON DESC");
            dbComm = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlComm);
            // Every parameter is added even when its condition was not put into the SQL, so one
            // command shape serves all filter combinations. START and END are the only ones added
            // conditionally.
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___377630", "Employee_Id"), DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___201952", "PrkeyList"), DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___480143", "FrList"), DbType.String, listFrKey);
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___936443", "Job_Tran_Id"), DbType.String, Job_Tran_Id);
            // The value is wrapped in % on both sides for the LIKE match. A null or empty
            // Step_Employee_Id yields "%%", but that condition is only added when the field is
            // set.
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___768553", "Status_Search"), DbType.String,
                Globals.StringManager.GetString("Dg_Export_Detail___130675", "%") + Step_Employee_Id + Globals.StringManager.GetString("Dg_Export_Detail___94444", "%"));
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___466551", "Step_Employee_Id"), DbType.String, Step_Employee_Id);

            // This repeats the same test used for the SQL clause, so @START and @END are bound
            // exactly when the clause references them.
            if (Start != new DateTime(1900, 1, 1, 0, 0, 0) && End != new DateTime(1900, 1, 1, 0, 0, 0))
            {
                GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___707717", "START"), DbType.DateTime, Start);
                GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___559413", "END"), DbType.DateTime, End);
            }
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___725701", "Status"), DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___876629", "Pr_Org"), DbType.String, Pr_Org);
            {
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }


        /// <summary>
        /// Adds a new row to DataTable.
        /// </summary>
        public override DataRow AddNew()
        {
            // AddNew fills defaults and adds the row to DataTable, which puts it in the Added
            // state. Its empty Pr_Key later makes UpdateData generate a key through GetPr_key.
            DataRow datRow = DataTable.NewRow();
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key")] = String.Empty;
            // The current user's employee ID is set first because the next-step lookup below reads
            // it from this row. A matching step then overwrites it.
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___308410", "Employee_Id")] = GARRERIAMain.UserInfo.EmployeeId;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___15439", "Created_On")] = DateTime.Now;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___383108", "Updated_On")] = DateTime.Now;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___476146", "PROCEED_ON")] = DateTime.Now;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___344747", "Created_By")] = GARRERIAMain.UserInfo.UserID;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___349908", "Update_By")] = GARRERIAMain.UserInfo.UserID;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___739973", "Job_Tran_Id")] = Job_Tran_Id;
            // New rows start in DRAFT. IsViewer and IsManage loads hide DRAFT rows until the
            // status changes.
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___443301", "Status")] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___766804", "History_Status")] = GARRERIAMain.ResourceManager.GetLocalizedText(Globals.StringManager.GetString("Dg_Export_Detail___57193", "IN_PROGRESS"), Globals.StringManager.GetString("Dg_Export_Detail___57193", "IN_PROGRESS"));
            // IO_Status stays 0 when no next step is found and becomes 1 when the step data below
            // is copied in.
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___638458", "IO_Status")] = 0;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___873173", "Step_Employee_Id")] = String.Empty;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___444452", "Data")] = String.Empty;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___234895", "Source")] = String.Empty;
            datRow[Globals.StringManager.GetString("Dg_Export_Detail___300138", "Recall_Remark")] = String.Empty;

            // The code expects the returned DataSet to contain a Next_Employee_Step table. Only
            // its first row is used, even if several come back.
            DataSet datSetJobTran = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, datRow[Globals.StringManager.GetString("Dg_Export_Detail___34941", "Job_Tran_Id")].ToString(),
             datRow[Globals.StringManager.GetString("Dg_Export_Detail___322872", "Employee_Id")].ToString(), "", null, null);
            if (datSetJobTran.Tables[Globals.StringManager.GetString("Dg_Export_Detail___904408", "Next_Employee_Step")].Rows.Count > 0)
            {
                DataRow rowJobTran = datSetJobTran.Tables[Globals.StringManager.GetString("Dg_Export_Detail___270790", "Next_Employee_Step")].Rows[0];
                // Copies the step's employee, organizations, references, log data and
                // Update_Employee into the new row, replacing the Employee_Id set above.
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___958006", "Employee_Id")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___257939", "Employee_Id")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___44054", "Pr_Employee_Id")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___279525", "Pr_Employee_Id")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___389893", "Reference")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___469936", "Reference")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___307839", "Fr_Org")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___968192", "Fr_Org")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___36334", "Pr_Org")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___36334", "Pr_Org")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___894974", "Org_Id_Reference")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___761333", "Org_Id_Reference")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___187168", "Fr_Org_Tran_Id")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___710334", "Fr_Org_Tran_Id")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___793447", "Employee_Id_Reff")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___324013", "Employee_Id_Reff")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___468580", "Job_Tran_Id_Reff")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___414934", "Job_Tran_Id_Reff")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___216321", "Log_Data")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___216321", "Log_Data")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___84645", "Update_Employee")] = rowJobTran[Globals.StringManager.GetString("Dg_Export_Detail___84645", "Update_Employee")];
                datRow[Globals.StringManager.GetString("Dg_Export_Detail___638458", "IO_Status")] = 1;
            }
            // The row is added only after every default and step value is set, so it enters the
            // table complete.
            DataTable.Rows.Add(datRow);
            return datRow;
        }

        /// <summary>
        /// Checks constraints before updating database.
        /// </summary>      
        public override void CheckBusinessRules()
        {
            // Runs the base checks first, then requires a non-blank Employee_Id on each Added or
            // Modified row. DBNull.ToString() returns an empty string, so a null value fails the
            // check too.
            base.CheckBusinessRules();
            // The index starts at Constants.SequenceStart and advances by Constants.SequenceStep
            // for every row, unchanged ones included. The number in the exception therefore
            // follows the row's position in the whole table.
            var row_index = Constants.SequenceStart;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    if (row[Globals.StringManager.GetString("Dg_Export_Detail___778491", "Employee_Id")].ToString() == String.Empty)
                    {
                        throw new GARRERIAException(null, Function.Constant.RULE_NOT_BLANK, TableNameOrig, Globals.StringManager.GetString("Dg_Export_Detail___778491", "Employee_Id"), row_index);
                    }
                }
                row_index += Constants.SequenceStep;
            }
        }

        //hàm lấy mã chứng từ
        public void GetPr_key(DataRow row)
        {
            // Public form without a transaction. The MAX query then runs on its own, outside any
            // caller's transaction.
            GetPr_key(row, null);
        }

        /// <summary>
        /// Builds Pr_Key as prefix plus running number, and stores the number alone in Data_Pr_Key.
        /// The prefix joins the department code, Created_On as yyyyMMdd, and "KY". The next number
        /// is one above the highest saved number under that prefix, or above any higher number
        /// already given to an unsaved row.
        /// </summary>
        private void GetPr_key(DataRow row, DbTransaction tran)
        {
            int max_pr_key_number = 0;
            string department_code = String.Empty;
            DateTime proceed_on = DateTime.Today;
            try
            {
                // When the Department_Code system variable is missing or cannot be read, the
                // exception is swallowed and the prefix starts with an empty string.
                department_code = GARRERIAMain.SystemVars[Globals.StringManager.GetString("Dg_Export_Detail___879892", "Department_Code")].ToString();
            }
            catch (Exception)
            {
            }
            try
            {
                // A Created_On that is DBNull or cannot be converted leaves proceed_on at today's
                // date, so the prefix then uses today.
                proceed_on = Convert.ToDateTime(row[Globals.StringManager.GetString("Dg_Export_Detail___587173", "Created_On")]);
            }
            catch (Exception) { }

            // For department code "HR", the prefix is "HR" + the eight-digit date + "KY", and the
            // first key of that day becomes that prefix followed by "1".
            string auto_key_syntax = department_code + proceed_on.ToString(Globals.StringManager.GetString("Dg_Export_Detail___842583", "yyyyMMdd")) + Globals.StringManager.GetString("Dg_Export_Detail___776347", "KY");

            // Takes the highest running number for today's key prefix under update and
            // serializable locks. When a transaction is given, the range stays locked until it
            // ends, so two saves cannot read the same maximum and create duplicate keys.
            string db_get_key = Globals.StringManager.GetString("Dg_Export_Detail___915840", "SELECT MAX(CAST(Data_Pr_Key AS INT)) FROM Digital_Export_Items WITH (updlock, serializable) WHERE Pr_Key LIKE @Pr_Key");
            DbCommand db = GARRERIAMain.DbMain.GetSqlStringCommand(db_get_key);
            GARRERIAMain.DbMain.AddInParameter(db, Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key"), DbType.String, auto_key_syntax + Globals.StringManager.GetString("Dg_Export_Detail___337169", "%"));
            // With a transaction the query runs inside it, so the number is read within the same
            // unit of work that later saves the row.
            object pr_key = tran == null ? GARRERIAMain.DbMain.ExecuteScalar(db) : GARRERIAMain.DbMain.ExecuteScalar(db, tran);

            // nếu pr_key trước đó đã có số thứ tự lớn nhất
            if (pr_key != null)
            {
                try
                {
                    // MAX over no matching rows returns a database NULL, which arrives as DBNull.
                    // Convert.ToInt32 throws on DBNull, so the first key of a prefix is numbered 1
                    // through this catch.
                    max_pr_key_number = Convert.ToInt32(pr_key) + 1;
                }
                catch (Exception)
                {
                    max_pr_key_number = 1;
                }
            }
            else
            {
                // A null result, where no value came back at all, also starts numbering at 1.
                max_pr_key_number = 1;
            }
            // Numbers already issued to unsaved rows with the same prefix are skipped.
            int pending;
            // Covers several new rows saved in one UpdateData pass. For example, if the database
            // maximum is 4, the first new row gets 5, and the next sees that pending 5 and gets 6.
            // Because the loop keeps raising the number, the order of the rows does not matter.
            foreach (DataRow other in DataTable.Rows)
            {
                if (other != row && other.RowState == DataRowState.Added &&
                    other[Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key")].ToString().StartsWith(auto_key_syntax) &&
                    int.TryParse(other[Globals.StringManager.GetString("Dg_Export_Detail___127624", "Data_Pr_Key")].ToString(), out pending) &&
                    pending >= max_pr_key_number)
                {
                    max_pr_key_number = pending + 1;
                }
            }
            // Data_Pr_Key receives the number alone, which the MAX query above reads back by
            // casting it to INT.
            row[Globals.StringManager.GetString("Dg_Export_Detail___127624", "Data_Pr_Key")] = max_pr_key_number;
            // Pr_Key holds the full key, for example prefix + "5"; the prefix also feeds the LIKE
            // match used for the next lookup.
            row[Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key")] = auto_key_syntax + max_pr_key_number.ToString();
        }

        /// <summary>
        /// Updates the System's database based on new data.
        /// </summary>
        public override void UpdateData()
        {
            // The server time is read once, so every row stamped in this pass gets the same
            // timestamp.
            DateTime updateDate = Functions.GetDateTimeServer(GARRERIAMain);

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    // Only Added rows whose Pr_Key is empty or the literal "direct-key" get a
                    // generated key. Any other key already set on a new row is saved as it is.
                    if (row[Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key")].ToString() == Globals.StringManager.GetString("Dg_Export_Detail___737125", "direct-key") ||
                        string.IsNullOrEmpty(row[Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key")].ToString()))
                    {
                        GetPr_key(row);
                    }
                    // In this overload, new rows get Updated_On and Created_By. Modified rows
                    // below get Updated_On and Update_By.
                    row[Globals.StringManager.GetString("Dg_Export_Detail___636169", "Updated_On")] = updateDate;
                    row[Globals.StringManager.GetString("Dg_Export_Detail___344747", "Created_By")] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        row[Globals.StringManager.GetString("Dg_Export_Detail___636169", "Updated_On")] = updateDate;
                        row[Globals.StringManager.GetString("Dg_Export_Detail___249128", "Update_By")] = GARRERIAMain.UserInfo.UserID;
                    }
                    // EndEdit commits any edit still pending on the row before the base save reads
                    // it.
                    row.EndEdit();
                }
            }
            // Keys and stamps are set before the base save, so the rows are written with them.
            base.UpdateData();
        }

        /// <summary>
        /// Updates the System's database based on new data use transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            // Same flow as UpdateData without a transaction. Here key numbering runs inside tran,
            // and new rows have PROCEED_ON stamped rather than Updated_On.
            DateTime updateDate = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row[Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key")].ToString() == Globals.StringManager.GetString("Dg_Export_Detail___737125", "direct-key") ||
                        string.IsNullOrEmpty(row[Globals.StringManager.GetString("Dg_Export_Detail___916586", "Pr_Key")].ToString()))
                    {
                        // Passing tran runs the MAX lookup with its locks in the same transaction
                        // as the save that follows.
                        GetPr_key(row, tran);
                    }
                    // PROCEED_ON drives the ordering and date filters of the load methods, so new
                    // rows saved here sort by the server time of this save.
                    row[Globals.StringManager.GetString("Dg_Export_Detail___476146", "PROCEED_ON")] = updateDate;
                    row[Globals.StringManager.GetString("Dg_Export_Detail___344747", "Created_By")] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        row[Globals.StringManager.GetString("Dg_Export_Detail___636169", "Updated_On")] = updateDate;
                        row[Globals.StringManager.GetString("Dg_Export_Detail___249128", "Update_By")] = GARRERIAMain.UserInfo.UserID;
                    }
                    row.EndEdit();
                }
            }
            // Hands the stamped rows to the base save on the same transaction.
            base.UpdateData(tran);
        }

        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The email template object is built for the export row's Pr_Key. It is then passed,
            // with the transfer row and template ID, to the shared step-email sender.
            GARRERIA.HRMBusiness.TempHtml.TemplateHtm Item = new GARRERIA.HRMBusiness.TempHtml.Rpt_Email_Dg_Export_Items(GARRERIAMain, Row[Globals.StringManager.GetString("Dg_Export_Detail___616385", "Pr_Key")].ToString(), null);
            GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, Item, TemplateId, null, null, true);

        }

        /// <summary>
        /// Counts active, undeleted Dg_Export_Detail rows for a job transaction, narrowed to one
        /// Data_Pr_Key when Pr_Key_ExIm is given. A null or empty key counts every row of the job
        /// transaction.
        /// </summary>
        public static Object IsAddnew(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string Pr_Key_ExIm, string job_tran_id)
        {
            // WITH (NOLOCK) reads without taking shared locks, so the count can include rows from
            // transactions that have not committed yet.
            string strSqlComm = Globals.StringManager.GetString("Dg_Export_Detail___756309", "select count(*) from Dg_Export_Detail WITH (NOLOCK) where deleted = 0 and activated = 1 and Job_Tran_Id = @Job_Tran_Id");
            if (!String.IsNullOrEmpty(Pr_Key_ExIm))
            {
                strSqlComm = strSqlComm + Globals.StringManager.GetString("Dg_Export_Detail___773005", " and ISNULL(Data_Pr_Key,'') = @Pr_Key_ExIm");
            }
            DbCommand dbComm = ftsmain.DbMain.GetSqlStringCommand(strSqlComm);
            ftsmain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___390379", "Job_Tran_Id"), DbType.String, job_tran_id);
            if (!String.IsNullOrEmpty(Pr_Key_ExIm))
            {
                ftsmain.DbMain.AddInParameter(dbComm, Globals.StringManager.GetString("Dg_Export_Detail___480144", "Pr_Key_EXIM"), DbType.String, Pr_Key_ExIm);
            }

            // The count comes back as an object from ExecuteScalar, so callers have to convert it
            // themselves.
            return ftsmain.DbMain.ExecuteScalar(dbComm);
        }

        /// <summary>
        /// Cancels every export row tied to listFrKey. It reloads them through LoadDataByStep,
        /// marks each one CANCEL with a note, cancels the matching job transactions, and saves both
        /// sets in the caller's transaction. Nothing happens when listFrKey is empty.
        /// </summary>
        public void Cancel_ListKey(DbTransaction tran)
        {
            GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction job_transaction = new GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction(
                GARRERIAMain, false, true);
            if (!String.IsNullOrEmpty(listFrKey))
            {
                // With listPrKey empty, the reload matches Data_Pr_FKey against listFrKey. It also
                // applies the status, organization, step-employee and date filters currently set
                // on this object.
                LoadDataByStep();
                // The joined string is non-empty only when at least one loaded row has a non-empty
                // Pr_Key. With no such rows, nothing is changed or saved.
                if (!string.IsNullOrEmpty(string.Join(Globals.StringManager.GetString("Dg_Export_Detail___429277", " "), DataTable.AsEnumerable().Select(c => c.Field<string>(Globals.StringManager.GetString("Dg_Export_Detail___645955", "Pr_Key"))).ToArray())))
                {
                    // Loads the job transactions that reference the same foreign key, with
                    // "Import" as the second argument, so SycnCancel can act on them.
                    job_transaction.LoadByListFrKeyReference(listFrKey, Globals.StringManager.GetString("Dg_Export_Detail___178768", "Import"));
                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Step_Employee_Id is copied from Employee_Id before the note is built, so
                        // the note's third placeholder shows that employee.
                        row[Globals.StringManager.GetString("Dg_Export_Detail___659081", "Step_Employee_Id")] = row[Globals.StringManager.GetString("Dg_Export_Detail___256189", "Employee_Id")];
                        row[Globals.StringManager.GetString("Dg_Export_Detail___779309", "Status")] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
                        // The placeholders take, in order, Fr_Org_Tran_Id, Job_Tran_Id_Reff,
                        // Step_Employee_Id and the row's Pr_Key.
                        string note = Globals.StringManager.GetString("Dg_Export_Detail___330728", "Mã số: <{0}> - Mã số gốc: <{1}> - {2} - Đã hủy kèm chứng từ {3}");

                        string refNote = string.Format(note, row[Globals.StringManager.GetString("Dg_Export_Detail___715567", "Fr_Org_Tran_Id")], row[Globals.StringManager.GetString("Dg_Export_Detail___569875", "Job_Tran_Id_Reff")], row[Globals.StringManager.GetString("Dg_Export_Detail___222738", "Step_Employee_Id")], row[Globals.StringManager.GetString("Dg_Export_Detail___777622", "Pr_Key")]);

                        // The note is split on '#', and empty pieces and repeated pieces are
                        // dropped before the rest are joined with spaces. For example, "A#B##A"
                        // becomes "A B". The row returned by SycnCancel is not used further here.
                        DataRow RowJob = job_transaction.SycnCancel(job_transaction, row, "", string.Join(Globals.StringManager.GetString("Dg_Export_Detail___463696", " "), refNote.Split(System.Convert.ToChar(Globals.StringManager.GetString("Dg_Export_Detail___780927", "#"))).Where(cVal => String.IsNullOrEmpty(cVal) == false).Distinct()), "", "");
                    }
                    // Export rows are saved first and job transactions second. Both run on tran,
                    // so committing or rolling it back covers both saves together.
                    UpdateData(tran);
                    job_transaction.UpdateData(tran);
                }

            }
        }
    }
}
