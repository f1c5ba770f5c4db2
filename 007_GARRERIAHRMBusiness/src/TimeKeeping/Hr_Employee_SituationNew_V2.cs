/*
 * Builds a per-employee timekeeping summary for one month-to-date period or a single day, and
 * optionally adds standard days, a coefficient and leave days for each employee. LoadOtherDm first
 * makes sure the legend, leave-type, workday and organization lookup tables sit in the shared
 * DataSet. LoadFields and LoadData then turn each legend id and leave-type id into an extra column
 * of the main table. LoadData fills the base rows from hr_laborer and folds grouped situation rows
 * into them. Depending on Is_Leave, it then either queries calendar, coefficient and leave data
 * per row, or loads matching terminated employees into a separate table. The public fields and
 * properties are read only inside LoadData, so they must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.HRMBusiness.HR;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Employee_SituationNew_V2 : ObjectBase
    {
        /// <summary>
        /// Reference date for every query in LoadData: the single day when it equals the server
        /// date, otherwise the last day of a month-to-date range.
        /// </summary>
        DateTime _Day_Start;
        DateTime _Day_End;
        /// <summary>
        /// When true, LoadData builds the columns but skips all aggregation queries. The
        /// constructor's isempty argument does not set it.
        /// </summary>
        bool _Is_empty;
        /// <summary>
        /// Chooses between the per-row standard-day, coefficient and leave calculation (true) and
        /// loading employees whose work ended on Day_Start (false).
        /// </summary>
        bool _Is_Leave;
        /// <summary>
        /// Optional COOPERATION_PLACE value; when non-empty it is passed as a parameter and limits
        /// the base laborer query.
        /// </summary>
        public string ORG="";
        /// <summary>
        /// Optional work type id; when non-empty it narrows the calendar and coefficient lookups in
        /// the Is_Leave branch.
        /// </summary>
        public string TIME_WORK_TYPE_ID="";
       
        #region Constructor
        public Hr_Employee_SituationNew_V2(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "tkc_employee_situation")
        {
            // LoadData runs here with the fields still at their initial values. For example, ORG
            // is "", so no place filter is added.
            if (!isempty)
            {
                LoadData();
            }
            // LoadOtherDm must run before LoadFields, because LoadFields reads the legend and
            // leave-type tables it loads.
            LoadOtherDm();
            LoadFields();

        }
        #endregion Constructor

        #region Properties
        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }
        public bool Is_empty
        {
            get { return _Is_empty; }
            set { _Is_empty = value; }
        }
        public bool Is_Leave
        {
            get { return _Is_Leave; }
            set { _Is_Leave = value; }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Declares the fixed summary fields, then one Int16 field per legend id and per leave-type
        /// id. This mirrors the dynamic columns LoadData adds, so the field list changes whenever
        /// those lookup tables change.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAY_CONG", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONG_NGHI", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TONG_CONG", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TANG_CA", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GIO_DEM", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONG_CHUAN", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONG_CHENH_LECH", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONG_THUC_TE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGHI_CO_LUONG", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONG_CON_LAI", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HE_SO", DbType.Decimal, false));
            // Rows marked Deleted are skipped here and in every loop below, because reading their
            // values would throw.
            foreach (DataRow dr in DataSet.Tables["tkc_employee_legend"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr["TKC_EMPLOYEE_LEGEND_ID"].ToString(), DbType.Int16, false));
                }
            }
            foreach (DataRow dr in DataSet.Tables["tkc_leave_type"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr["TKC_LEAVE_TYPE_ID"].ToString(), DbType.Int16, false));
                }
            }
            
        }
        /// <summary>
        /// Picks the permission constant from the new or the old security scheme according to
        /// IsCheckSecurityNew; exactly one of the two members is assigned.
        /// </summary>
        public override void SetRole()
        {
           

            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_SITUATION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_SITUATION;

            }

        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so repeated calls from the
        /// constructor and LoadData do not reload or duplicate tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("pr_organization") < 0)
            {
                // Adds a copy of the shared organization table, because a DataTable can belong to
                // only one DataSet.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("tkc_employee_legend") < 0)
            {
                DataTable t = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tkc_employee_legend", "VIEW", "hr_employee");
            }
            if (DataSet.Tables.IndexOf("hr_workday_new") < 0)
            {
                DataTable t = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_workday_new", "new", "hr_employee");
            }
            if (DataSet.Tables.IndexOf("tkc_leave_type") < 0)
            {
                DataTable t = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tkc_leave_type", "new", "hr_employee");
                // Keys the leave-type table by TKC_LEAVE_TYPE_ID; setting the key throws if that
                // column holds duplicate ids.
                DataColumn[] cols = new DataColumn[] { DataSet.Tables["tkc_leave_type"].Columns["TKC_LEAVE_TYPE_ID"] };
                t.PrimaryKey = cols;

            }
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads the legend and leave-type tables every time. The
        /// organization copy is still added only when missing.
        /// </summary>
        public override void RefreshDm()
        {
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            DataTable t = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tkc_employee_legend", "MODIFY", "hr_employee");
            DataTable v = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tkc_leave_type", "new", "hr_employee");
        }
        /// <summary>
        /// Clears the previous results, runs the base laborer query, adds the dynamic columns, then
        /// aggregates situation rows. The Is_Empty and Is_Leave flags choose which of the later
        /// steps run.
        /// </summary>
        public override void LoadData()
        {
            if (DataTable != null) { DataTable.Clear(); }
            if (DataSet.Tables["hr_workday_new"] != null) { DataSet.Tables["hr_workday_new"].Clear(); }
            if (DataSet.Tables[TableName] != null) { DataSet.Tables[TableName].Clear(); }
            string sSql = String.Empty;
            string filter = String.Empty;
          
            string orgfilter = String.Empty;
            // The place filter is added only for a non-empty ORG, and the matching parameter is
            // added further down under the same test. The SQL and its parameters therefore stay in
            // step.
            if (!String.IsNullOrEmpty(ORG))
            {
                orgfilter = " and e.COOPERATION_PLACE=" + GARRERIAMain.BuildParameterName("ORG") + " ";
            }
            // With several organizations and a user not limited to "%", the organization filter is
            // appended and rows are ordered by place and then employee. Otherwise only the ORG
            // filter applies.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != "%")
            {
                // Inner joins drop laborers that have no shift for their work type, no shift time
                // or no organization row. Only ABILITY_WORK_CO=1 rows are kept.
                sSql = @"select e.*, j.TKC_LEAVE_TYPE_ID,ew.WORK_SHIFT_ID, tm.SHIFT_NAME ,o.ORGANIZATION_NAME from hr_laborer e 
		INNER JOIN tkc_employee_work_shift ew ON ew.TIME_WORK_TYPE_ID = e.TIME_WORK_TYPE_ID
                INNER JOIN tkc_time tm on ew.WORK_SHIFT_ID=tm.WORK_SHIFT_ID
                INNER JOIN pr_organization o on o.ORGANIZATION_ID=e.COOPERATION_PLACE
                left join tkc_leave_type j on e.tkc_leave_type_id=j.tkc_leave_type_id where e.ABILITY_WORK_CO=1 " + GetOrganizationFilter() + orgfilter + " order by e.COOPERATION_PLACE,e.EMPLOYEE_ID" ;
            }
            else
            {
                sSql = @"select e.*, j.TKC_LEAVE_TYPE_ID,ew.WORK_SHIFT_ID, tm.SHIFT_NAME ,o.ORGANIZATION_NAME from hr_laborer e 
		INNER JOIN tkc_employee_work_shift ew ON ew.TIME_WORK_TYPE_ID = e.TIME_WORK_TYPE_ID
                INNER JOIN tkc_time tm on ew.WORK_SHIFT_ID=tm.WORK_SHIFT_ID
                INNER JOIN pr_organization o on o.ORGANIZATION_ID=e.COOPERATION_PLACE
                left join tkc_leave_type j on e.tkc_leave_type_id=j.tkc_leave_type_id where e.ABILITY_WORK_CO=1 " + orgfilter + " order by e.EMPLOYEE_ID";
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (!String.IsNullOrEmpty(ORG))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORG", DbType.String, ORG);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Keying by EMPLOYEE_ID requires one result row per employee; an employee matched to
            // two shifts would make this assignment throw.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["EMPLOYEE_ID"] };
            LoadOtherDm();
            DataColumn col;
            foreach (DataRow row in DataSet.Tables["tkc_employee_legend"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Columns are added only if absent, so a second LoadData on the same DataSet
                    // reuses them.
                    if (!DataSet.Tables[TableName].Columns.Contains(row["TKC_EMPLOYEE_LEGEND_ID"].ToString()))
                    {
                        col = new DataColumn(row["TKC_EMPLOYEE_LEGEND_ID"].ToString(), System.Type.GetType("System.Int16"));
                        // With DefaultValue 0, rows already in the table receive 0 in the new
                        // column. This lets the later Convert.ToInt16 additions start from zero
                        // instead of DBNull.
                        col.DefaultValue = 0;
                        DataSet.Tables[TableName].Columns.Add(col);
                    }
                }
            }

            foreach (DataRow row in DataSet.Tables["tkc_leave_type"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (!DataSet.Tables[TableName].Columns.Contains(row["TKC_LEAVE_TYPE_ID"].ToString()))
                    {
                        // Leave-type columns are Single here, while LoadFields declares them as
                        // Int16 fields.
                        col = new DataColumn(row["TKC_LEAVE_TYPE_ID"].ToString(), System.Type.GetType("System.Single"));
                        col.DefaultValue = 0;
                        DataSet.Tables[TableName].Columns.Add(col);
                    }
                }
            }


            if (!_Is_empty)
            {
                DateTime d = Functions.GetShortDateTimeServer(GARRERIAMain);
                // CompareTo is an exact DateTime comparison, so the single-day query is used only
                // when Day_Start equals the server short date exactly. Any other value gives the
                // month-to-date query.
                if (_Day_Start.CompareTo(d) == 0)
                {
                    // Counts situation rows per employee and legend for that one day. It keeps
                    // only employees whose WORK_START to WORK_END span covers the day and whose
                    // status is the default one. Null sums become 0 through isnull.
                    sSql = "select s.EMPLOYEE_ID, s.TKC_EMPLOYEE_LEGEND_ID, count(*) as NGAY_CONG, sum(isnull(s.WORK_DAY_COUNT,0)) as TONG_CONG, sum(isnull(s.OVER_TOTAL_MINUTES,0)) as TANG_CA, sum(isnull(s.NIGHT_HOURS,0)) as GIO_DEM from tkc_employee_situation s inner join hr_employee hr on hr.EMPLOYEE_ID=s.EMPLOYEE_ID where s.WORK_DATE=" + GARRERIAMain.BuildParameterName("G_WORK_START") +
                        " and hr.WORK_START<=" + GARRERIAMain.BuildParameterName("G_WORK_START") +
                        " and (hr.WORK_END is null or hr.WORK_END>=" + GARRERIAMain.BuildParameterName("G_WORK_START") +
                        ") and hr.EMPLOYEE_STATUS=" + GARRERIAMain.BuildParameterName("G_EMPLOYEE_STATUS");
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        if (GARRERIAMain.UserInfo.OrganizationID != "%")
                        {
                            sSql = sSql + " " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "hr.ORGANIZATION_ID");
                        }
                    }
                    sSql = sSql + " group by s.EMPLOYEE_ID, s.TKC_EMPLOYEE_LEGEND_ID";
                }
                else
                {
                    // Month-to-date: with Day_Start on the 15th, rows from the 1st to the 15th of
                    // the same month and year are grouped. There is no employment-span check in
                    // this version of the query.
                    sSql = "select s.EMPLOYEE_ID, s.TKC_EMPLOYEE_LEGEND_ID, count(*) as NGAY_CONG, sum(isnull(s.WORK_DAY_COUNT,0)) as TONG_CONG, sum(isnull(s.OVER_TOTAL_MINUTES,0)) as TANG_CA, sum(isnull(s.NIGHT_HOURS,0)) as GIO_DEM from tkc_employee_situation s inner join hr_employee hr on hr.EMPLOYEE_ID=s.EMPLOYEE_ID where month(s.WORK_DATE)=month(" + GARRERIAMain.BuildParameterName("G_WORK_START") +
                        ") and year(s.WORK_DATE)=year(" + GARRERIAMain.BuildParameterName("G_WORK_START") +
                        ") and s.WORK_DATE<=" + GARRERIAMain.BuildParameterName("G_WORK_START") +
                        " and hr.EMPLOYEE_STATUS=" + GARRERIAMain.BuildParameterName("G_EMPLOYEE_STATUS");
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        if (GARRERIAMain.UserInfo.OrganizationID != "%")
                        {
                            sSql = sSql + " " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "hr.ORGANIZATION_ID");
                        }
                    }
                    sSql = sSql + " group by s.EMPLOYEE_ID, s.TKC_EMPLOYEE_LEGEND_ID";
                }
                // The query text is also kept in filter; the else branch of Is_Leave later
                // overwrites it.
                filter = sSql;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_WORK_START", DbType.DateTime, _Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_EMPLOYEE_STATUS", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "hr_workday_new");
                foreach (DataRow r in DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        string EMPLOYEE_ID = r["EMPLOYEE_ID"].ToString();

                        // Single quotes are stripped from COOPERATION_PLACE before it is used as
                        // the list argument to InListAbsolute.
                        string NVNHOMDM = r["COOPERATION_PLACE"].ToString();
                        NVNHOMDM = NVNHOMDM.Replace("'", "");
                        foreach (DataRow rd in DataSet.Tables["hr_workday_new"].Rows)
                        {
                            if (rd.RowState != DataRowState.Deleted)
                            {
                                string def = rd["TKC_EMPLOYEE_LEGEND_ID"].ToString();
                                // An aggregated row is added to this laborer row only when
                                // InListAbsolute accepts its EMPLOYEE_ID against the stripped
                                // COOPERATION_PLACE value.
                                if (Functions.InListAbsolute(rd["EMPLOYEE_ID"].ToString(), NVNHOMDM))
                                {
                                    // The legend loop only confirms the legend id exists;
                                    // aggregated rows whose legend is missing from
                                    // tkc_employee_legend are ignored.
                                    foreach (DataRow dd in DataSet.Tables["tkc_employee_legend"].Rows)
                                    {
                                        if (dd.RowState != DataRowState.Deleted)
                                        {
                                            if (dd["TKC_EMPLOYEE_LEGEND_ID"].ToString() == def)
                                            {
                                                // Totals accumulate across legends. For example,
                                                // rows for legend A (3 days, 2.5 work days) and
                                                // legend B (2 days, 2 work days) give NGAY_CONG 5,
                                                // TONG_CONG 4.5, column A 3 and column B 2.
                                                r["NGAY_CONG"] = Convert.ToInt16(r["NGAY_CONG"]) + Convert.ToInt16(rd["NGAY_CONG"]);
                                                r["TONG_CONG"] = Convert.ToDecimal(r["TONG_CONG"]) + Convert.ToDecimal(rd["TONG_CONG"]);
                                                r["TANG_CA"] = Convert.ToDecimal(r["TANG_CA"]) + Convert.ToDecimal(rd["TANG_CA"]);
                                                r["GIO_DEM"] = Convert.ToDecimal(r["GIO_DEM"]) + Convert.ToDecimal(rd["GIO_DEM"]);
                                                r[dd["TKC_EMPLOYEE_LEGEND_ID"].ToString()] = Convert.ToInt16(r[dd["TKC_EMPLOYEE_LEGEND_ID"].ToString()]) + Convert.ToInt16(rd["NGAY_CONG"]);
                                                // Days under a legend flagged CONG_NGHI are also
                                                // added to CONG_NGHI. In the example, if only B is
                                                // flagged, CONG_NGHI gains 2.
                                                if (Convert.ToBoolean(dd["CONG_NGHI"]) == true)
                                                {
                                                    r["CONG_NGHI"] = Convert.ToDecimal(r["CONG_NGHI"]) + Convert.ToDecimal(rd["NGAY_CONG"]);
                                                }
                                                r.EndEdit();
                                            }

                                        }
                                    }
                                }

                            }

                        }
                    }
                }
                if (_Is_Leave == true)
                {

                    foreach (DataRow rd in DataTable.Rows)
                    {
                        if (rd.RowState != DataRowState.Deleted)
                        {
                            string EMPLOYEE_ID1 = rd["EMPLOYEE_ID"].ToString();
                            string NVNHOMDM1 = rd["COOPERATION_PLACE"].ToString();

                            // Counts calendar days in the month of Day_Start for the row's place.
                            // The filter compares only the month, not the year.
                            sSql = "select count(*) as SO_CONG_CHUAN from tkc_work_calendar where month(WORK_DATE)=month(" + GARRERIAMain.BuildParameterName("G_WORK_DATE") +
                                ") and ORGANIZATION_ID in (" + GARRERIAMain.BuildParameterName("G_COOPERATION_PLACE") + ")";
                            if (TIME_WORK_TYPE_ID != String.Empty)
                            {
                                sSql = sSql + " and TIME_WORK_TYPE_ID=" + GARRERIAMain.BuildParameterName("G_TIME_WORK_TYPE_ID");
                            }
                            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_WORK_DATE", DbType.DateTime, _Day_Start);
                            // This parameter is added even when TIME_WORK_TYPE_ID is empty and the
                            // SQL does not reference it.
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_TIME_WORK_TYPE_ID", DbType.String, TIME_WORK_TYPE_ID);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_COOPERATION_PLACE", DbType.String, NVNHOMDM1);
                            DataTable tStandard = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "SO_CONG_CHUAN");
                            // count(*) always returns one row, so CONG_CHUAN is set for every row.
                            // For example, 20 worked days against 22 calendar days gives
                            // CONG_CHENH_LECH -2.
                            if (tStandard.Rows.Count > 0)
                            {
                                rd["CONG_CHUAN"] = Convert.ToInt16(tStandard.Rows[0]["SO_CONG_CHUAN"]);
                                rd["CONG_CHENH_LECH"] = Convert.ToInt16(rd["NGAY_CONG"]) - Convert.ToInt16(rd["CONG_CHUAN"]);
                                rd.EndEdit();
                            }

                            sSql = "select HE_SO from tkc_work_coefficient where month(WORK_DATE)=month(" + GARRERIAMain.BuildParameterName("G_WORK_DATE") +
                                ") and ORGANIZATION_ID in (" + GARRERIAMain.BuildParameterName("G_COOPERATION_PLACE") + ") ";
                            if (TIME_WORK_TYPE_ID != String.Empty)
                            {
                                sSql = sSql + " and TIME_WORK_TYPE_ID=" + GARRERIAMain.BuildParameterName("G_TIME_WORK_TYPE_ID");
                            }
                            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_WORK_DATE", DbType.DateTime, _Day_Start);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_TIME_WORK_TYPE_ID", DbType.String, TIME_WORK_TYPE_ID);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_COOPERATION_PLACE", DbType.String, NVNHOMDM1);
                            DataTable tCoefficient = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "HE_SO");
                            if (tCoefficient.Rows.Count > 0)
                            {
                                // A database null arrives as DBNull, not null; its ToString is
                                // empty, so the next check is what skips it.
                                if (tCoefficient.Rows[0]["HE_SO"] != null)
                                {
                                    if (tCoefficient.Rows[0]["HE_SO"].ToString() != String.Empty)
                                    {
                                        decimal coefficient = 0;
                                        // If parsing fails, TryParse leaves coefficient at 0 and
                                        // HE_SO is set to 0. Only the first returned row is used.
                                        decimal.TryParse(tCoefficient.Rows[0]["HE_SO"].ToString(), out coefficient);
                                        rd["HE_SO"] = coefficient;
                                        rd.EndEdit();
                                    }
                                }
                            }

                            // Sums leave days per type from approved leaves that start in the
                            // month and year of Day_Start, and from approved adjustments whose
                            // range contains Day_Start. Both are filtered by the row's
                            // COOPERATION_PLACE value.
                            sSql = "select TKC_LEAVE_TYPE_ID, sum(SO_NGAY) as SO_NGAY from (select l.TKC_LEAVE_TYPE_ID, l.SO_NGAY from hr_employee_leave l where month(l.FROM_DATE)=month(" + GARRERIAMain.BuildParameterName("G_WORK_DATE") +
                                ") and l.STATUS=" + GARRERIAMain.BuildParameterName("G_STATUS") +
                                " and year(l.FROM_DATE)=year(" + GARRERIAMain.BuildParameterName("G_WORK_DATE") +
                                ") and l.EMPLOYEE_ID in (" + GARRERIAMain.BuildParameterName("G_COOPERATION_PLACE") +
                                ") union all select a.TKC_LEAVE_TYPE_ID, a.SO_NGAY from hr_employee_leave_adjust a where a.STATUS=" + GARRERIAMain.BuildParameterName("G_STATUS") +
                                " " + GARRERIAMain.BuildParameterName("G_WORK_DATE") +
                                " between a.FROM_DATE and a.TO_DATE and a.EMPLOYEE_ID in (" + GARRERIAMain.BuildParameterName("G_COOPERATION_PLACE") +
                                ")) x group by TKC_LEAVE_TYPE_ID";
                            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_STATUS", DbType.Int32, Hr_Employee_Leave_Status.OK);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_WORK_DATE", DbType.DateTime, _Day_Start);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_COOPERATION_PLACE", DbType.String, NVNHOMDM1);
                            DataTable tLeave = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "hr_employee_leave");
                            // Reset for every employee row, so paid leave never carries over
                            // between rows.
                            decimal leavePaid = 0;
                            foreach (DataRow rl in tLeave.Rows)
                            {
                                if (rl.RowState != DataRowState.Deleted)
                                {
                                    string TKC_LEAVE_TYPE_ID = rl["TKC_LEAVE_TYPE_ID"].ToString();
                                    if (TKC_LEAVE_TYPE_ID.Length > 0)
                                    {
                                        foreach (DataRow dd in DataSet.Tables["tkc_leave_type"].Rows)
                                        {
                                            if (dd.RowState != DataRowState.Deleted)
                                            {
                                                if (dd["TKC_LEAVE_TYPE_ID"].ToString() == TKC_LEAVE_TYPE_ID)
                                                {
                                                    // Convert.ToInt16 rounds a fractional SO_NGAY to the
                                                    // nearest whole number, with ties going to the even
                                                    // one. For example, 0.5 stores 0 and 1.5 stores 2.
                                                    // The same rounded value is added to leavePaid.
                                                    rd[TKC_LEAVE_TYPE_ID] = Convert.ToInt16(rl["SO_NGAY"]);
                                                    rd.EndEdit();
                                                    // Only leave types flagged HUONG_LUONG count toward
                                                    // paid leave.
                                                    if (Convert.ToBoolean(dd["HUONG_LUONG"]))
                                                    {
                                                        leavePaid = leavePaid + Convert.ToInt16(rl["SO_NGAY"]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            rd["NGHI_CO_LUONG"] = leavePaid;
                            // With NGAY_CONG 20 and 2 paid leave days, CONG_THUC_TE is 18. With
                            // CONG_CHENH_LECH -2, CONG_CON_LAI is -4.
                            rd["CONG_THUC_TE"] = Convert.ToDecimal(rd["NGAY_CONG"]) - leavePaid;
                            rd["CONG_CON_LAI"] = Convert.ToDecimal(rd["CONG_CHENH_LECH"]) - Convert.ToDecimal(rd["NGHI_CO_LUONG"]);
                            rd.EndEdit();
                        }

                    }
                }
                else
                {
                    // Loads employees whose WORK_END equals Day_Start and whose status is the
                    // work-off status into tkc_employee_situation_daily. The main table is left
                    // unchanged.
                    filter = "select hr.* from hr_employee hr where hr.WORK_END=" + GARRERIAMain.BuildParameterName("G_WORK_START") +
                        " and hr.EMPLOYEE_STATUS=" + GARRERIAMain.BuildParameterName("G_EMPLOYEE_STATUS");
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        if (GARRERIAMain.UserInfo.OrganizationID != "%")
                        {
                            filter = filter + " " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "hr.ORGANIZATION_ID");
                        }
                    }
                    filter = filter + " order by hr.EMPLOYEE_ID";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(filter);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_WORK_START", DbType.DateTime, _Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "G_EMPLOYEE_STATUS", DbType.String, Hr_Default_Values.GetEmployee_Status_WorkOff(GARRERIAMain));
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "tkc_employee_situation_daily");
                }
            }



        }

        public override void LoadEmptyData()
        {

            // Only rows whose id is '0' are loaded, so DataTable gets the table's columns and at
            // most those rows. No dynamic columns or lookups are added.
            string sSql = @"select * from tkc_employee_situation where tkc_employee_situation_id='0'";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }
        /// <summary>
        /// Runs LoadData and discards any exception, so a failed load leaves the tables in whatever
        /// state they reached.
        /// </summary>
        public void ExportDataToBI()
        {
            try
            {
                LoadData();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the REASON_SHORT_NAME of the first leave type whose id equals reason_id, or an
        /// empty string when none matches.
        /// </summary>
        public string Get_Reason_Short_Name(string reason_id)
        {
            foreach (DataRow row in DataSet.Tables["tkc_leave_type"].Rows)
            {
                if (row["TKC_LEAVE_TYPE_ID"].ToString() == reason_id)
                {
                    return row["REASON_SHORT_NAME"].ToString();
                }

            }
            return String.Empty;
        }
        /// <summary>
        /// Sums one column over the rows IsValidRow accepts. Each value must fit Int16 for
        /// Convert.ToInt16, and the running total is also an Int16.
        /// </summary>
        public Int16 SumColumn_Time(string field)
        {
            Int16 result = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (IsValidRow(row))
                {
                    result += Convert.ToInt16(row[field]);
                }
            }
            return result;
        }
    }
        #endregion Methods
}
