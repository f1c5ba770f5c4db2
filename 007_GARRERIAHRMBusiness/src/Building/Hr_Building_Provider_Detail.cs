/*
 * Wraps the hr_building_provider_detail table as a business object: constructors either load rows
 * from the database or bind to a DataSet the caller supplies, and each of them then registers the
 * table's fields through LoadFields. LoadData picks a query by pr_key: it runs a parameterized
 * lookup on that key when pr_key is set, and a retrieve over the whole table when it is not.
 * AddNew stamps the current pr_key onto new rows. RemoveEmptyRows drops new rows that have no
 * pr_name before they are saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Building
{
    public partial class Hr_Building_Provider_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        #region Declare
        
        /// <summary>
        /// Key used by LoadData to filter rows and by AddNew to pre-fill the key column; null or
        /// empty means no filter and no pre-fill.
        /// </summary>
        public string pr_key;

        private string key_detail;

        private Hr_Building_Provider_Manager hr_building_provider_manager;

        #endregion


        #region Constructors
        public Hr_Building_Provider_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string mpr_key)
            : base(ftsmain, "hr_building_provider_detail")
        {
           
            // pr_key must be assigned before LoadData, otherwise LoadData sees it empty and loads
            // every row instead of this one.
            this.pr_key = mpr_key;
            LoadData();
            this.LoadFields();

        }


        public Hr_Building_Provider_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_building_provider_detail")
        {
            // pr_key is still null at this point, so a non-empty object loads through the
            // unfiltered retrieve query.
            if (!isempty)
            {
                LoadData();
            }
            this.LoadFields();

        }

        /// <summary>
        /// Binds to the caller's DataSet without querying the database.
        /// </summary>
        public Hr_Building_Provider_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "hr_building_provider_detail")
        {
        
            this.LoadFields();

        }

        public Hr_Building_Provider_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "hr_building_provider_detail")
        {
           
            this.LoadFields();
        }

        public Hr_Building_Provider_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, Hr_Building_Provider_Manager hr_building_provider_manager)
            : base(ftsmain, ds, "hr_building_provider_detail", true)
        {
         
            // Keeps the manager passed by the caller; this is the only constructor that sets it.
            this.hr_building_provider_manager = hr_building_provider_manager;
            this.LoadFields();
        }

        public Hr_Building_Provider_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet dataset, object fr_key)
            : base(ftsmain, dataset, "hr_building_provider_detail", true)
        {
            this.LoadFields();
            // Null and empty keys both skip loading, so the object stays bound to the given
            // dataset with no extra rows fetched.
            if (fr_key != null)
            {
                if (fr_key.ToString() != string.Empty)
                {
                    this.LoadDataByFrkey(fr_key);
                }
            }
        }
        #endregion

        #region Private Events

        /// <summary>
        /// Registers 13 columns; dt_cre is the only one typed as DateTime, and the rest are
        /// strings.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_contact_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_img", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_email", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_phone", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_address", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dt_cre", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id_cre", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "co_key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "des", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "com_desc", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "chk_use", DbType.String, true));
        }
        public override void LoadData()
        {

            string strmst = string.Empty;

            if (!string.IsNullOrEmpty(pr_key))
            {
                // The key goes in as a bound parameter named via BuildParameterName, not as text
                // in the SQL, so quotes in pr_key cannot alter the statement.
                strmst = strmstquery.Replace("<<TABLENAME>>", this.TableName) + @"
where pr_key=" + this.GARRERIAMain.BuildParameterName("pr_key");

                DbCommand com1 = GARRERIAMain.DbMain.GetSqlStringCommand(strmst);
                GARRERIAMain.DbMain.AddInParameter(com1, "pr_key", DbType.String, pr_key);

                // Rows are loaded into this object's DataSet under TableName, and DataTable is
                // then repointed at that table so later calls use the loaded rows.
                GARRERIAMain.DbMain.LoadDataSet(com1, this.DataSet, this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];

            }
            else
            {
                strmst = doretrievequery.Replace("<<TABLENAME>>", this.TableName);
                DbCommand com1 = GARRERIAMain.DbMain.GetSqlStringCommand(strmst);
                this.LoadDataByCommand(com1);
            }
        }

        public override void LoadOtherDm()
        {
            // Loads the localized "__structure" table only once per DataSet; later calls find it
            // and skip the query.
            if (!(this.DataSet.Tables.IndexOf("__structure") >= 0))
            {
                System.Data.DataTable dtstru = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "__structure", "tablename,itemorder,multilanguage", "fd_companyaddress1");
            }
        }
        public override void RefreshDm()
        {

            // Unlike LoadOtherDm, this reloads "__structure" every time it is called, asking for
            // the tbl_save_col column.
            System.Data.DataTable dtdm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "__structure", "tbl_save_col", "fd_companyaddress1");

        }


        public override void SetRole()
        {
        }
        #endregion
        #region Public Methods

        public override void RemoveEmptyRows()
        {
            // Calling RejectChanges on an Added row removes it from Rows, which breaks the foreach
            // enumerator. So after each removal the loop stops and the method starts again on a
            // fresh enumeration. Example: with two blank new rows, the first call removes one and
            // recurses, the second removes the other and recurses, and the third finds none and
            // returns.
            foreach (DataRow dtrow in this.DataTable.Rows)
            {
                if (dtrow.RowState == System.Data.DataRowState.Added)
                {
                    // Only rows added in this session are checked; a loaded row with an empty
                    // pr_name is kept.
                    if (dtrow["pr_name"].ToString() == string.Empty)
                    {
                        dtrow.RejectChanges();
                        this.RemoveEmptyRows();
                        break;
                    }
                }

            }
        }
        public override System.Data.DataRow AddNew()
        {

            System.Data.DataRow dtr = base.AddNew();

            // A null or empty pr_key leaves the key column as base.AddNew set it.
            if (pr_key != null)
            {
                if (pr_key != string.Empty)
                {
                    dtr[Hr_Building_Provider_Manager.colpr_key] = pr_key;
                }
            }
            return dtr;
        }

        public override void CheckBusinessRules()
        {


            // Adds no rules of its own; validation is left entirely to the base class.
            base.CheckBusinessRules();

        }
        #endregion
    }
}
