/*
 * Reads the AVN_LICENSE_FILE rows newest first by GENERATED_ON_DATE and describes their columns
 * for the ObjectBase methods. LoadData and LoadEmptyData both end by calling LoadOtherDm, which
 * puts a VNSW_ITEM table into the same DataSet. The constructors choose between a full load, no
 * load, or a DataSet handed in, and each one finishes with LoadFields.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.IIBusiness.AVN
{
    public  class AVN_License_File : ObjectBase
    {
        public AVN_License_File(GARRERIAMain ftsmain): base(ftsmain,"AVN_License_File")
        {
            this.LoadData();
            this.LoadFields();
        }
        public AVN_License_File(GARRERIAMain ftsmain, Boolean isempty): base(ftsmain, "AVN_License_File")
        {
            if (isempty==false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public AVN_License_File(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "AVN_License_File")
        {
            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // AVN_ID is the only field passed true as the last argument. FORM_ID uses the same
            // Currency type but passes false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AVN_ID", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORM_ID", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORM_NUMBER", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENERATED_ON", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENERATED_ON_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPORT_KEY", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PACKAGE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPANY_ID", DbType.String, false));
            // COMPANY_ID is named here and also stays in FieldCollection above.
            this.ExcludedFieldList = "COMPANY_ID";
        }
        public override void LoadOtherDm()
        {
            // IndexOf gives -1 when the DataSet has no VNSW_ITEM table. So the table is loaded
            // once, and later reloads reuse the table already there.
            if (this.DataSet.Tables.IndexOf("VNSW_ITEM") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "VNSW_ITEM", "TESTDATATABLE");
            }
        }
        public override void LoadEmptyData()
        {
            // The filter compares a TABLE_NAME column, qualified with TableNameOrig, against this
            // object's TableName.
            string sql = "SELECT * FROM VNSWDATATABLE WHERE "+this.TableNameOrig+".TABLE_NAME ='" + this.TableName + "'" ;
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            // DataTable is pointed at the table that LoadDataSet just filled under TableName.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            String sql = "SELECT * FROM AVN_LICENSE_FILE ORDER BY GENERATED_ON_DATE DESC";
            // On the first load DataTable is still null. After that, its old rows are cleared
            // before the query fills the table again.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            this.LoadOtherDm();
        }
    }
}
