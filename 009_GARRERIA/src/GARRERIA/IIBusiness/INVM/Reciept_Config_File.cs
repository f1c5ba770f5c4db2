/*
 * Binds ObjectBase to the reciept_config_file table and uses the same three ways of building an
 * object as the other entity classes. The object can load its rows and then its fields, skip
 * loading the rows, or wrap a DataSet it is given. LoadFields registers eight columns, with
 * CFILE_BEGIN_FRAME typed as Date and ROW_USABLE as Boolean.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.IIBusiness.INVM
{
    public class Reciept_Config_File : ObjectBase
    {
        public Reciept_Config_File(GARRERIAMain ftsmain) : base(ftsmain, "reciept_config_file")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// When isempty is true no rows are loaded, but LoadFields still runs so the column list is
        /// available.
        /// </summary>
        public Reciept_Config_File(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "reciept_config_file")
        {
            if(!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Reciept_Config_File(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "reciept_config_file")
        {
            this.LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call. CFILE_ID, a Guid, is the only column
            // passed true, and DM_NAME is also the first column of dm_invoice_provider.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CFILE_ID",System.Data.DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_NAME",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CFILE_BEGIN_FRAME",System.Data.DbType.Date, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CFILE_ATTRIBUTE_NAME",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CFILE_ATTRIBUTE_DES",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_OUTSIDE_CLASS",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CFILE_FIELD_FORMAT",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ROW_USABLE",System.Data.DbType.Boolean, false));
            this.ExcludedFieldList = "";
        }
    }
}
