/*
 * Binds ObjectBase to the reciept_config_xml table and declares its nine columns. LoadOtherDm adds
 * two more tables to the same DataSet: dm_invoice_provider and status. Each is loaded only when
 * the DataSet holds no table of that name yet. After loading, the status table gets one extra row
 * at the top.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.IIBusiness.INVM
{
    public class Reciept_Config_Xml : ObjectBase
    {
        public Reciept_Config_Xml(GARRERIAMain ftsmain) : base(ftsmain, "reciept_config_xml")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Reciept_Config_Xml(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "reciept_config_xml")
        {
            if(!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Reciept_Config_Xml(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "reciept_config_xml")
        {
            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // CFILE_ID is the only column passed true. SYSTEM, DM_KEY and PATTERN_DISPLAYTEXT have
            // the same names as columns that are set on the status row below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CFILE_ID", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DM_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYSTEM", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DM_KEY", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CFILE_ATTRIBUTE_DES", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CFILE_WORD_FORMAT", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DM_OUTSIDE_CLASS", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CFILE_FIELD_FORMAT", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PATTERN_DISPLAYTEXT", DbType.String, false));
            this.ExcludedFieldList = "";
        }
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists, so the load runs only the
            // first time for this DataSet.
            if (this.DataSet.Tables.IndexOf("dm_invoice_provider") < 0)
            {
                DataTable dmConfigFile = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "dm_invoice_provider", "Dm_Invoice_Provider");
            }
            if (this.DataSet.Tables.IndexOf("status") < 0)
            {
                string defaultValue = "-1";
                DataTable status = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "status", "", "Sys_Model_Pattern", defaultValue);
                
                // Looks the table up by name in DataSet, which assumes the load above added it as
                // "status". NewRow uses that table's schema, so every column set below must exist
                // in it.
                DataRow dtIRow = DataSet.Tables["status"].NewRow();
                dtIRow["DM_KEY"] = "";
                dtIRow["VBACKGROUD_COLOR"] = "White";
                dtIRow["PATTERN_DISPLAYTEXT"] = "";
                dtIRow["ROW_ORDER"] = "-1";
                dtIRow["SYSTEM"] = "Chen theo Config File";
                // Inserting at index 0 puts this row first. Its ROW_ORDER is the same "-1" as the
                // defaultValue passed to the load. The whole block runs only when status was
                // missing, so the row is added once per DataSet.
                DataSet.Tables["status"].Rows.InsertAt(dtIRow, 0);
            }
        }

    }
}
