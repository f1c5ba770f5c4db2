/*
 * Binds ObjectBase to the dm_invoice_provider table and declares its ten columns with their
 * DbTypes. Every constructor hands the table name to the base and ends with LoadFields, so
 * FieldCollection is filled however the object is built. Only the two constructors without a
 * DataSet can call LoadData, and they call it before LoadFields.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.IIBusiness.INVM
{
    public class Dm_Invoice_Provider : ObjectBase
    {
        public Dm_Invoice_Provider(GARRERIAMain ftsmain) : base(ftsmain, "dm_invoice_provider")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips LoadData, which gives an object with its field list but no
        /// loaded rows.
        /// </summary>
        public Dm_Invoice_Provider(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_invoice_provider")
        {
            if(!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Takes a DataSet that is already filled, so no LoadData call is made here.
        /// </summary>
        public Dm_Invoice_Provider(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_invoice_provider")
        {
            this.LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the field
            // list rather than adding to it. DM_NAME is the only column passed true as the last
            // argument.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_NAME",System.Data.DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_DESCRIPTION",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_UPDATE_BY",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_UPDATE_DATE",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_UPDATE_COMP",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_UPDATE_PROCESS",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DM_OUTSIDE_CLASS",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ROW_STATUS",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ROW_ORDER",System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ROW_USABLE",System.Data.DbType.Boolean, false));
            this.ExcludedFieldList = "";
        }
    }
}
