/*
 * Binds one database table, named in each constructor, to the ObjectBase data-object machinery.
 * Each constructor hands the table name to the base and then builds the column list with
 * LoadFields: it either calls LoadData first, skips it on request, or takes a DataSet through the
 * base instead. LoadFields registers every column with its DbType through the shared FieldManager.
 * AddNew creates a row through the base, then sets Group_Key depending on whether the table
 * already holds any Pr_Key, which GetPr_Key finds with a MAX query.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Building
{
    public class Hr_Contract_Provider_Detail : ObjectBase
    {
        /// <summary>
        /// Always runs LoadData before LoadFields, so the object gets both whatever LoadData
        /// fetches and the column list.
        /// </summary>
        public Hr_Contract_Provider_Detail(GARRERIAMain ftsmain)
          : base(ftsmain, "Hr_Contract_Provider_Detail")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips LoadData and builds only the column list; false makes
        /// this behave exactly like the single-argument constructor.
        /// </summary>
        public Hr_Contract_Provider_Detail(GARRERIAMain ftsmain, bool isempty)
          : base(ftsmain, "Hr_Contract_Provider_Detail")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// LoadData is never called here; the supplied DataSet goes to the base along with a true
        /// flag, and only LoadFields runs in this body.
        /// </summary>
        public Hr_Contract_Provider_Detail(GARRERIAMain ftsmain, DataSet ds)
          : base(ftsmain, ds, "Hr_Contract_Provider_Detail", true)
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again rebuilds the
            // columns rather than adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            // Every column is requested with the same trailing true argument; only the six *_At
            // columns are DbType.DateTime, and the rest are DbType.String.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Contract_Hr_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Line", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Deleted", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_UpToDate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Data_Source_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Workflow_Status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Data_Owner", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Data_User", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_At", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_By", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Updated_At", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Checked_By", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Checked_At", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_By", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approved_At", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reviewed_By", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reviewed_At", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Posted_By", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Posted_At", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Provider_Ohr_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Provider_Company_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Provider_Comp_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Provider_Address_Key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address_Description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Calling_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_English_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MobilePhone", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkEmail", DbType.String, true));
        }

        /// <summary>
        /// This override and the two after it have empty bodies, so this object adds no extra data
        /// modules, refresh step or role setup.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {
        }

        public override void SetRole()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override DataRow AddNew()
        {
            // The base creates the row first, and Group_Key is filled in afterwards.
            DataRow newRow = base.AddNew();
            // GetPr_Key queries the database on each call rather than reading in-memory rows. An
            // empty table gives null, so the new row gets "SA"; once any Pr_Key is stored, every
            // later new row gets "SHA".
            if (this.GetPr_Key() == null)
                newRow["Group_Key"] = "SA";
            else
                newRow["Group_Key"] = "SHA";
            // EndEdit closes the edit holding the Group_Key assignment before the row is handed
            // back.
            newRow.EndEdit();
            return newRow;
        }

        public object GetPr_Key()
        {
            // MAX over the whole table returns a single value, or a NULL when the table has no
            // rows.
            string selectCommand = "SELECT MAX(Pr_Key) AS PrKey\r\n                                            FROM " + this.TableName + "";
            // The statement runs through DbMain as a plain SQL string command, and ExecuteScalar
            // reads the first column of the first row.
            object maxPrKey = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(selectCommand));
            // The empty-table NULL comes back as DBNull.Value and is turned into null, which is
            // what AddNew tests for.
            if (maxPrKey == DBNull.Value)
                return null;
            // Otherwise the raw scalar is returned as an object, with no conversion to string or
            // number.
            return maxPrKey;
        }
    }
}
