/*
 * Wraps one personnel relationship table as an ObjectBase record set. It declares which columns
 * the base class handles, fills the shared DataSet with rows or with the table structure, and adds
 * lookup tables for status, role and relationship choices. The constructor either loads rows at
 * once or leaves the object empty, and registers the fields in both cases. LoadEmptyData pulls
 * only the table structure and then calls LoadOtherDm, while LoadData pulls up to 100 rows and
 * leaves the lookups alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TR
{
    public class Pm_Personnel_Relationship : ObjectBase
    {
        /// <summary>
        /// Both dates start as the moment the object is constructed, not as a null or minimum date,
        /// and pr_key starts empty.
        /// </summary>
        public DateTime mStartDate = DateTime.Now;
        public DateTime mEndDate = DateTime.Now;
        public string pr_key = string.Empty;

        #region Constructor
        /// <summary>
        /// Passing true for isempty skips the row query entirely. NoDanhMuc is handed to the base
        /// class, and LoadOtherDm skips all lookup tables when the base's NoDanhmuc flag is set.
        /// </summary>
        public Pm_Personnel_Relationship(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, HRMBusiness.MasterFile.Pm_Personnel_Relationship.TableName, NoDanhMuc)
        {
            //Nếu không khởi tạo cho một đối tượng empty
            if (!isempty)
            {
                //Load dữ liệu về đối tượng
                LoadData();
            }

            // Runs whether or not rows were loaded, so FieldCollection is populated on every
            // constructed object.
            LoadFields();
        }

        #endregion

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries. The fifteen entries mix column names from several field-name
            // holders, and each is looked up against this object's table.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.FROM_DATE, DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.TO_DATE, DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Collection.Pm_Emp.EMP_KEY, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.RELATIONSHIP_STATUS, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.ROLE_TYPE, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Collection.Pm_Emp_Relationship.Fullname, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Collection.Pm_Emp_Relationship.Dob, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Collection.Pm_Emp_Relationship.Gender, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Collection.Pm_Emp_Relationship.Passport, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Collection.Pm_Emp_Relationship.Job, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TRField.NOTE, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SharedFieldName.DESCRIPTION, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SharedFieldName.CATEGORY_KEY, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SharedFieldName.FILE, DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SharedFieldName.PR_KEY, DbType.String, true));
            // The exclusions are given as one string of comma-separated, single-quoted column
            // names rather than as a list.
            base.ExcludedFieldList = "'Cur_Bal_Annual', 'Cur_Accrue_Annual', 'Cur_Confirm_Annual', 'Cur_Pending_Annual'";

        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Adds each lookup table to the shared DataSet only when a table of that name is missing,
        /// so repeat calls leave existing tables and their rows untouched. Nothing is added when
        /// NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(RelationshipStatus.TableName) < 0)
                {
                    // Built in memory from the RelationshipStatus item list. Each item's Id and
                    // Name go into the ID and NAME columns, which are created without a type and
                    // so hold strings.
                    DataTable table = new DataTable(RelationshipStatus.TableName);
                    DataColumn col1 = table.Columns.Add(FieldName.ID);
                    DataColumn col2 = table.Columns.Add(FieldName.NAME);
                    foreach (ItemCombobox i in RelationshipStatus.GetRelationshipStatusList())
                    {
                        DataRow r = table.NewRow();
                        r[FieldName.ID] = i.Id;
                        r[FieldName.NAME] = i.Name;
                        table.Rows.Add(r);
                    }
                    DataSet.Tables.Add(table);
                }

                if (DataSet.Tables.IndexOf(RoleType.TableName) < 0)
                {
                    // Uses the same in-memory pattern for RoleType, giving a second ID/NAME table.
                    DataTable table = new DataTable(RoleType.TableName);
                    DataColumn col1 = table.Columns.Add(FieldName.ID);
                    DataColumn col2 = table.Columns.Add(FieldName.NAME);
                    foreach (ItemCombobox i in RoleType.GetRoleTypeList())
                    {
                        DataRow r = table.NewRow();
                        r[FieldName.ID] = i.Id;
                        r[FieldName.NAME] = i.Name;
                        table.Rows.Add(r);
                    }
                    DataSet.Tables.Add(table);
                }

                if (DataSet.Tables.IndexOf(Hr_Personnel_Relationship.TableName) < 0)
                {
                    // The two remaining lookups come from the database through TableManager. The
                    // first is keyed by PR_KEY and the second by the RelationshipStatus field,
                    // with POSITION passed as the last argument to both.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Personnel_Relationship.TableName, FieldName.PR_KEY, SharedFieldName.POSITION);
                }
                if (DataSet.Tables.IndexOf(Hr_Relationship_Status.TableName) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Relationship_Status.TableName, Hr_Relationship_Status.RelationshipStatus, SharedFieldName.POSITION);
                }
            }
        }

        /// <summary>
        /// Loads only the table's column layout into the DataSet, using the structure query that
        /// Services builds with PrKey. It then binds DataTable to that table and adds the lookup
        /// tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = Services.GetSqlSelectTableStructure(this.TableName, HRMBusiness.MasterFile.Pm_Personnel_Relationship.PrKey);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Lấy dữ liệu dựa trên điều kiện
        /// </summary>
        public override void LoadData()
        {
            // Asks Services for a query that selects TOP 100 * from this table with the given
            // order clause, so at most 100 rows are loaded.
            string sql = Services.GetSqlEmptyTable(@"TOP 100 *","select",this.TableName,"order by modified_date");
            bool blcondition = String.IsNullOrEmpty(this.Condittion);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is rebound to the DataSet's copy of the table after each load. Unlike
            // LoadEmptyData, no lookup tables are added here.
            this.DataTable = DataSet.Tables[this.TableName];
        }
    }
}
