/*
 * Defines a data object over the hr_si_export_list table that loads export rows for one insurance
 * period, reshapes some of their columns, and answers lookups against hr_ins_period_list. Every
 * constructor ends in LoadFields; all but the DataSet one may call LoadData first. LoadData reads
 * the public period and date fields, so they must be set before it runs. LoadOtherDm fills the
 * organization, insurance and insurance type lookup tables into the same DataSet, each only if it
 * is not already there. The two Check methods each run their own query and leave the DataSet
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using GARRERIA.Base.Classes;
using System.Data.Common;
using DevExpress.Xpo.DB.Helpers;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.SI
{
    public class Hr_Si_Export : ObjectBase
    {
        #region khai bao bien
        /// <summary>
        /// Backing store for Day_Start; like day_end, it starts at today's date and is only changed
        /// through its property.
        /// </summary>
        private DateTime day_start = DateTime.Today;
        private DateTime day_end = DateTime.Today;
        #endregion
        public string error = string.Empty;
        /// <summary>
        /// Sent as the value of the newly_organization_id parameter in LoadData. Check_Ins_Period
        /// and Check_Ins_Period_Is_Closed take their own id argument instead.
        /// </summary>
        public string Ins_period_id = string.Empty;
        /// <summary>
        /// LoadData replaces an empty value here with "006" before it builds its query.
        /// </summary>
        public string Ins_reason_type_id = string.Empty;
        public DateTime Start_date = DateTime.Today;
        /// <summary>
        /// LoadData binds this value, not Start_date, to the start_date parameter.
        /// </summary>
        public DateTime End_date = DateTime.Today;

        #region ham khoi tao
        public Hr_Si_Export(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_si_export_list")
        {
            // Loads rows before fields, so LoadData sees the default period id and today's dates.
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Si_Export(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_si_export_list")
        {
            // With isempty true, nothing is read from the database and only the field list is
            // built.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// The rows come in the passed DataSet through the base constructor, so only the field list
        /// is built here.
        /// </summary>
        public Hr_Si_Export(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "hr_si_export_list")
        {
            this.LoadFields();
        }

        public Hr_Si_Export(GARRERIAMain ftsmain, string ins_period_id, string inf_Reason_Type_Id, DateTime start_date, DateTime end_date)
            : base(ftsmain, "hr_si_export_list")
        {
            // The four filter values are stored before LoadData, because LoadData reads them when
            // it builds and binds its query.
            this.Ins_period_id = ins_period_id;
            this.Ins_reason_type_id = inf_Reason_Type_Id;
            this.Start_date = start_date;
            this.End_date = end_date;
            this.LoadData();
            this.LoadFields();
        }
        #endregion

        #region properties
        /// <summary>
        /// Ngay bat dau ky bao hiem
        /// </summary>
        public DateTime Day_Start
        {
            set { this.day_start = value; }
            get { return this.day_start; }
        }

        /// <summary>
        /// Ngay ket thuc ky bao hiem
        /// </summary>
        public DateTime Day_End
        {
            set { this.day_end = value; }
            get { return this.day_end; }
        }
        #endregion

        #region override

        /// <summary>
        /// Doi ten cac truong trong edit control cho dep
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the field set
            // instead of adding to it.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "line_id", DbType.Int32, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quote", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.Int32, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.Int32, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quota_sponsor", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quota_year", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quota_month", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "newly_employee_id", DbType.Int32, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sponsor_code", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "old_sponsor_code", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "month_from", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "month_to", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "year_from", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "year_to", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance1_type", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance2_type", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance3_type", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance4_type", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance5_type", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance6_type", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "insurance7_type", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quote2", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_name", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id_dist1", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id_depart", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id_area", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_code", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_name", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_gender", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_dob", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_ins_sp", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_salary_level", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_tst_salary", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_order", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary_alowance1", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary_alowance2", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary_alowance3", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_ins_sp_new", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_salary_level_new", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_tst_salary_new", DbType.String, false));
            // Semicolon-separated column names taken out of the field list; line_id and the three
            // organization_id_ columns are among them.
            base.ExcludedFieldList = "line_id;organization_id_dist1;organization_id_depart;organization_id_area";
        }

        /// <summary>
        /// lay cac du lieu du lieu kem theo
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet does not hold it yet, so repeat
            // calls reuse what is there.
            if (this.DataSet.Tables.IndexOf("Organization_List") < 0)
            {
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    // In multi-organization mode, the organization filter is added to the inner
                    // select and also passed to LoadTableByCommand as its own filter.
                    string _strsql = string.Concat("(select organization_id, organization_type_id,organization_name,organization_code from organization_list where enable=0 ", this.GetOrganizationFilter(), ") org_list");
                    this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Organization_List", "Organization_id", this.GetOrganizationFilter(), _strsql);
                }
                else
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Organization_List", "Organization_id", "select * from organization_list where enable=0");
                }
            }

            if (this.DataSet.Tables.IndexOf("hr_insurance_list") < 0)
            {
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    // The condition takes insurance_type_id values 1 through 6, with the
                    // organization filter appended after it. Unlike the single-organization
                    // branch, it does not test enable.
                    string _strSql = string.Concat(@"select * from hr_insurance_list where (insurance_type_id in (2,3,4,5,6)
                                            or insurance_type_id=1) ", this.GetOrganizationFilter());
                    this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_insurance_list", "Organization_id", this.GetOrganizationFilter(), _strSql);
                }
                else
                {
                    string _strSql = "select * from hr_insurance_list where enable=0";
                    this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "hr_insurance_list", "Organization_id", "Enable=0", _strSql);
                }
            }
            if (this.DataSet.Tables.IndexOf("hr_insurance_ss_type_list") < 0)
            {
                // Loads only enabled rows of the insurance type list.
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "hr_insurance_ss_type_list", "Enable=0");
                DataTable hr_insurance_ss_type_list = this.DataSet.Tables["hr_insurance_ss_type_list"];
                DataColumn[] PKs = new DataColumn[1];
                PKs[0] = this.DataSet.Tables["hr_insurance_ss_type_list"].Columns["insurance_ss_type_id"];
                // A primary key on insurance_ss_type_id lets callers find a row by id with
                // DataRowCollection.Find.
                hr_insurance_ss_type_list.PrimaryKey = PKs;
            }
        }

        /// <summary>
        /// Load du lieu trong
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = "select * from hr_si_export_list";
            // Only rows with line_id 0 are fetched, so the table is loaded with its columns and
            // just the rows that carry that id.
            sqlCommand = string.Concat(sqlCommand, " where line_id=0");

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // The lookup tables are loaded here too, so an empty object still has its organization
            // and insurance lists.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Load du lieu cua doi tuong
        /// </summary>
        public override void LoadData()
        {
            if (Ins_reason_type_id == string.Empty)
            {
                Ins_reason_type_id = "006";
            }
            string strSql = string.Empty;
            strSql = "select * from hr_si_export_list";
            strSql = string.Concat(strSql, " where line_id=@line_id");
            // Joins the select text with semicolon-separated tokens and parameter names, all into
            // one command string. The start_date parameter name appears in it three times.
            string sqlCommand = string.Concat(new string[] { strSql, ";month_from;=;", GARRERIAMain.BuildParameterName("start_date"),
                            ";year_from;=;", GARRERIAMain.BuildParameterName("start_date"), ";month_to;=;", GARRERIAMain.BuildParameterName("start_date"),
                            ";year_to;=;" });
            // The organization filter is used only when multi-organization is on and the user's
            // OrganizationID is not "0". In that case every "organization_id" in the filter text
            // becomes "newly_organization_id" before it is added.
            if (this.GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID != "0")
            {
                string orgStrSql = this.GetOrganizationFilter();
                orgStrSql = orgStrSql.Replace("organization_id", "newly_organization_id");
                sqlCommand = string.Concat(new string[] { sqlCommand, "<;", 
                                      orgStrSql, ";d<;f;", GARRERIAMain.BuildParameterName("newly_organization_id") });
            }
            else
            {
                sqlCommand = string.Concat(sqlCommand, ";d<;f;", 
                              GARRERIAMain.BuildParameterName("newly_organization_id"));
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The period id is bound under the name newly_organization_id. End_date is bound under
            // start_date.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "newly_organization_id", DbType.String, this.Ins_period_id);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "start_date", DbType.DateTime, this.End_date);
            // Clearing the existing table first means rows from an earlier LoadData are not kept
            // next to the new ones when the DataSet is filled again.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The table reference is taken again after the fill, so it points at the table
            // LoadDataSet filled.
            this.DataTable = this.DataSet.Tables[this.TableName];


            foreach (DataRow _row in this.DataTable.Rows)
            {
                // Reading values from a deleted row throws DeletedRowInaccessibleException, so
                // such rows are skipped.
                if (_row.RowState != DataRowState.Deleted)
                {
                    // employee_name is overwritten with a localized label made from the row's
                    // lastname column.
                    _row["employee_name"] = this.GARRERIAMain.MsgManager.Localize(string.Concat("Nhân viên: ", _row["lastname"].ToString()));
                    // The start_date and end_date columns are written as text in MM/dd/yyyy
                    // HH:mm:ss form into the two ins_tst_salary columns. Convert.ToDateTime throws
                    // if either value cannot be turned into a date.
                    _row["ins_tst_salary"] = Convert.ToDateTime(_row["start_date"]).ToString("MM/dd/yyyy HH:mm:ss");
                    _row["ins_tst_salary_new"] = Convert.ToDateTime(_row["end_date"]).ToString("MM/dd/yyyy HH:mm:ss");
                    string _temp = _row["employee_dob"].ToString();
                    // employee_dob is split on double quotes, and the parts are spread over
                    // is_ins_sp, ins_salary_level and employee_dob.
                    string[] strArray = _temp.Split(new char[] { '"' });
                    // With four or more parts, the last three are used. For a"b"c"d that gives
                    // is_ins_sp=b, ins_salary_level=c and employee_dob=d.
                    if (strArray.Length > 3)
                    {
                        _row["is_ins_sp"] = strArray[strArray.Length - 3];
                        _row["ins_salary_level"] = strArray[strArray.Length - 2];
                        _row["employee_dob"] = strArray[strArray.Length - 1];
                    }
                    else if (strArray.Length == 3)
                    {
                        _row["is_ins_sp"] = strArray[0];
                        _row["ins_salary_level"] = strArray[1];
                    }
                    else if (strArray.Length == 2)
                    {
                        _row["is_ins_sp"] = strArray[0];
                    }
                    _row.EndEdit();

                }

            }

        }

        /// <summary>
        /// Gan quyen cho cac nút chuc năng
        /// </summary>
        public override void SetRole()
        {
        }

        /// <summary>
        /// Finds the period row whose newly_organization_id equals the given id, with the
        /// organization filter added. It returns true and the first row's start_date and end_date
        /// when a row exists. Otherwise it returns false and both outputs stay at today's date.
        /// </summary>
        public bool Check_Ins_Period(string Ins_Period_id, out DateTime day_start, out DateTime day_end)
        {
            bool periodFound = true;
            // The out parameters are set first because C# requires them to be assigned on every
            // path, including the not-found one.
            day_start = DateTime.Today;
            day_end = DateTime.Today;
            string sql = String.Concat("Select * from hr_ins_period_list where newly_organization_id=", this.GARRERIAMain.BuildParameterName("newly_organization_id"), " ", this.GetOrganizationFilter());
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "newly_organization_id", DbType.String, Ins_Period_id);
            DataTable data_Table = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Temp");


            if (data_Table.Rows.Count == 0)
            {
                periodFound = false;
            }
            else
            {
                // If several rows match, only the first row's dates are used.
                day_start = Convert.ToDateTime(data_Table.Rows[0]["start_date"]);
                day_end = Convert.ToDateTime(data_Table.Rows[0]["end_date"]);
                periodFound = true;
            }
            return periodFound;
        }

        /// <summary>
        /// Uses the same query as Check_Ins_Period. It returns 0 only when a matching row exists
        /// and its is_closed converts to 0. It returns 1 both for a closed period and when no row
        /// matches.
        /// </summary>
        public short Check_Ins_Period_Is_Closed(string Ins_Period_id)
        {
            short return_value = 1;
            string strSQL = "Select * from hr_ins_period_list where newly_organization_id=" + this.GARRERIAMain.BuildParameterName("newly_organization_id") + " " + this.GetOrganizationFilter();
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "newly_organization_id", DbType.String, Ins_Period_id);
            DataTable temp = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Temp");
            if (temp.Rows.Count > 0)
            {
                // Only the first matching row is checked.
                if (Convert.ToInt16(temp.Rows[0]["is_closed"]) == 0)
                {
                    return_value = 0;
                }
                else
                {
                    return_value = 1;
                }
            }
            return return_value;
        }


        #endregion
    }
}
