/*
 * Keeps one salary row per project type and organization for a pay period, stored in the
 * Pr_Project_Organization_Salary table. DayStart and DayEnd choose the period. LoadData reads only
 * rows whose dam and dateu match them exactly, limited by the organization filter. LoadOtherDm
 * adds lookup tables for organizations, project types and projects. CreateNewSalaryPlan uses the
 * Pr_Project lookup to delete rows whose projects no longer overlap the period and to add rows for
 * projects that do, then saves and reloads. CheckBusinessRules checks each non-deleted row and
 * throws on the first one that fails.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Project_Organization_Salary : ObjectBase
    {
        /// <summary>
        /// Both dates default to the moment of construction, time of day included. The first
        /// constructor's LoadData runs with these defaults, before a caller can set the period.
        /// </summary>
        private DateTime mDayStart = DateTime.Now;
        private DateTime mDayEnd = DateTime.Now;
		#region System
        public Pr_Project_Organization_Salary(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Project_Organization_Salary")
        {
            LoadData();
            LoadFields();
		}

        /// <summary>
        /// When isempty is true no query runs, and only the field list is built.
        /// </summary>
        public Pr_Project_Organization_Salary(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Project_Organization_Salary")
        {
			if (!isempty)
			{
				LoadData();
			}
            LoadFields();
		}

        /// <summary>
        /// Works on a DataSet supplied by the caller and does not call LoadData.
        /// </summary>
        public Pr_Project_Organization_Salary(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Project_Organization_Salary", "Pr_Project_Organization_Salary")
        {
            LoadFields();
		}

        public Pr_Project_Organization_Salary(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Pr_Project_Organization_Salary")
        {
            LoadFields();
		}
		#endregion

        public DateTime DayStart
        {
            get { return mDayStart; }
            set { mDayStart = value; }
        }

		public DateTime DayEnd
        {
            get { return mDayEnd; }
            set { mDayEnd = value; }
        }

		#region Override
		public override void SetRole()
		{
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_PROJECT_ORGANIZATION_SALARY;
		}

		public override void LoadFields()
		{
			//Field
            this.FieldCollection = new List<FieldInfo>();
            // Project type, organization, dam and dateu make up the table key set in
            // LoadEmptyData. hr_project_code is listed as a field but is not part of that key.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_project_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_project_type_uid", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_organization_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dam", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dateu", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_money", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_price", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_minute", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ccf1", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ccf2", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ccf3", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ccf4", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_price_recommend", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_price_incurred", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_approved", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "who_input", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "when_input", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "who_modified", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "when_modified", DbType.DateTime, false));

			// The list names the key columns (except dam), note and three of the four audit
			// columns, each wrapped in commas. dam, all decimal totals and when_modified are not
			// in it.
			this.ExcludedFieldList = ",hr_organization_code,hr_project_type_uid,hr_project_code,dateu,note,who_input,when_input,who_modified,";
        }

        public override void LoadData()
        {
            // The organization filter text is rewritten so hr_organization_code refers to the
            // Project alias. The period match is exact: a row stored for 1–15 March is not
            // returned when DayStart and DayEnd are 1 and 31 March.
            string sql = string.Format("Select Project.* From Pr_Project_Organization_Salary Project Where ({0}) And Project.dam = @DayStart_sp And Project.dateu = @DayEnd_sp", GetPrOrganizationFilter().Replace("hr_organization_code", "Project.hr_organization_code"));

            DbCommand cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cm, "DayStart_sp", DbType.Date, this.DayStart);
            this.GARRERIAMain.DbMain.AddInParameter(cm, "DayEnd_sp", DbType.Date, this.DayEnd);

            LoadDataByCommand(cm);
        }

		public override void LoadEmptyData()
        {
            string sql = "SELECT * FROM Pr_Project_Organization_Salary WHERE 1=0";

            DbCommand cm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cm);

            // The key order (project type, organization, dam, dateu) is the order of the values
            // CreateNewSalaryPlan passes to Rows.Find.
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["hr_project_type_uid"], DataTable.Columns["hr_organization_code"], DataTable.Columns["dam"], DataTable.Columns["dateu"] };
        }

		public override void LoadOtherDm()
		{
            // Each lookup is added only when the DataSet lacks a table of that name, so calling
            // this again does not duplicate tables.
            if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (this.DataSet.Tables.IndexOf("Hr_Project_Type") < 0)
            {
                DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Project_Type", "uid", GARRERIA.Base.Security.DmFilterCollection.NONE_FILTER_ALL);
            }

            if (this.DataSet.Tables.IndexOf("Pr_Project") < 0)
            {
                // Projects are limited by the same organization filter as the salary rows, and
                // CreateNewSalaryPlan draws its candidate projects from this table.
                DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Project", "uid", string.Format("{0}", GetPrOrganizationFilter()));
            }
		}

		public override void RefreshDm()
		{
            // Unlike LoadOtherDm, this reloads all three lookups with no filter, Pr_Project
            // included.
            DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Organization", "uid", GARRERIA.Base.Security.DmFilterCollection.NONE_FILTER_ALL);
            DataTable dm1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Project_Type", "uid", GARRERIA.Base.Security.DmFilterCollection.NONE_FILTER_ALL);
            DataTable dm2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Project", "uid", GARRERIA.Base.Security.DmFilterCollection.NONE_FILTER_ALL);
		}

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
            // index counts only rows that are not deleted, so the exception reports a row's
            // position among the live rows.
            int index = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                DataRow drM = row;

                if (drM.RowState != DataRowState.Deleted)
                {
			        //Điều kiện lưu của detail
			        if (string.IsNullOrEmpty(drM["hr_project_type_uid"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, "lstrHr_Project_TypeInvalid", this.TableName, "hr_project_type_uid", index);
                    }

                    if (string.IsNullOrEmpty(drM["hr_organization_code"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, "lstrOrganizationInvalid", this.TableName, "hr_organization_code", index);
                    }

                    // ToString on a null cell gives an empty string, and Convert.ToDateTime or
                    // Convert.ToDecimal then throws FormatException before the check is reached.
                    // Equal dates pass; only a dam later than dateu fails.
                    if (Convert.ToDateTime(drM["dam"].ToString().Trim()) > Convert.ToDateTime(drM["dateu"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, "lstrDamMustSmallerThanDateu", this.TableName, "dam", index);
                    }

                    // Only exactly zero is rejected here, so an amount such as -5 passes.
                    if (Convert.ToDecimal(drM["total_money"].ToString().Trim()) == decimal.Zero)
                    {
                        throw new GARRERIAException(null, "lstrTotal_moneyInvalid", this.TableName, "total_money", index);
                    }

                    if (Convert.ToDecimal(drM["total_price"].ToString().Trim()) == decimal.Zero)
                    {
                        throw new GARRERIAException(null, "lstrTotal_priceInvalid", this.TableName, "total_price", index);
                    }

                    index += 1;
			    }
			}
            
		}
		#endregion

        /// <summary>
        /// Rebuilds the period's rows from the projects active in DayStart–DayEnd. It reloads first
        /// so that deletions and additions are made against the rows currently stored.
        /// </summary>
        public void CreateNewSalaryPlan()
        {
			//Tải lại dữ liệu
            this.LoadData();
            
            //Lấy các dự án nằm trong kỳ lương
            DataTable dtbHr_Project = this.DataSet.Tables["Pr_Project"].Copy();
            // A project is kept when its range overlaps the period, compared by date only.
            // Example: for a 1–31 March period, a project running 15 Feb–5 Mar qualifies (5 Mar ≥
            // 1 Mar and 15 Feb ≤ 31 Mar), while one starting 1 April does not.
            List<DataRow> rowProjectArr = dtbHr_Project.AsEnumerable().Where(project => DayStart.Date <= Convert.ToDateTime(project["dateu"]).Date && Convert.ToDateTime(project["dam"]).Date <= DayEnd.Date).ToList();

			//Xóa các bản ghi không còn dự án trong kỳ lương
            foreach (DataRow row in DataTable.Rows)
            {
                DataRow drTemp = row;

                // Calling Delete on a row loaded from the database only marks it Deleted, so it
                // stays in Rows and the loop continues. A row is removed when no overlapping
                // project shares its project type and organization.
                if (!rowProjectArr.Any(project => project["hr_project_type_uid"].ToString().Trim() == drTemp["hr_project_type_uid"].ToString().Trim() && project["hr_organization_code"].ToString().Trim() == drTemp["hr_organization_code"].ToString().Trim()))
                {
					//Xóa bản ghi
                    drTemp.Delete();
                }
                else if (!dtbHr_Project.AsEnumerable().Where(project => project["hr_project_type_uid"].ToString().Trim() == drTemp["hr_project_type_uid"].ToString().Trim() && project["hr_organization_code"].ToString().Trim() == drTemp["hr_organization_code"].ToString().Trim()).Any(project => DayStart.Date <= Convert.ToDateTime(project["dateu"]).Date && Convert.ToDateTime(project["dam"]).Date <= DayEnd.Date))
                {
                    // This second test searches the whole project copy by type and organization,
                    // then applies the same overlap test used for rowProjectArr.
                    drTemp.Delete();
                }
			}

			//Thêm mới bản ghi cho các dự án chưa có trong kỳ lương
            foreach (DataRow drProject in rowProjectArr)
            {
                // The key values follow the order set in LoadEmptyData. dam and dateu use
                // DayStart.Date and DayEnd.Date, the same values that new rows store below.
                if (DataTable.Rows.Find(new object[] { drProject["hr_project_type_uid"].ToString(), drProject["hr_organization_code"].ToString(), DayStart.Date, DayEnd.Date }) == null)
                {
                    //Tạo bản ghi mới
                    DataRow drNew = this.AddNew();
                    // Only the key columns, note, total_approved and who_input are filled in here.
                    // hr_project_code and the decimal totals are not set by this method.
                    drNew["hr_project_type_uid"] = drProject["hr_project_type_uid"];
                    drNew["hr_organization_code"] = drProject["hr_organization_code"];
                    drNew["dam"] = DayStart.Date;
                    drNew["dateu"] = DayEnd.Date;
                    drNew["note"] = "";
                    drNew["total_approved"] = 0;
                    drNew["who_input"] = this.GARRERIAMain.UserInfo.UserID;
                    drNew.EndEdit();
                }
            }

            // Saves the deletions and new rows together. The LoadData call that follows then
            // re-reads the period, so the table shows what was stored.
            this.UpdateData();

            this.LoadData();
        }
    }
}
