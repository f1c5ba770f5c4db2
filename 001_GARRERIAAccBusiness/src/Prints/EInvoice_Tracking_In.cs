/*
 * Declares the columns of the EInvoice_Tracking_In table for the ObjectBase framework. Every
 * constructor ends by calling LoadFields, so the field list is always built. The constructors
 * differ only in where the rows come from: the inherited LoadData runs a database load, while the
 * DataSet overloads wrap data the caller already has.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Windows.Forms;

using System.ServiceModel;
namespace GARRERIA.AccBusiness.Prints
{
    public class EInvoice_Tracking_In : ObjectBase
    {
        /// <summary>
        /// Calls LoadData before LoadFields, so rows are requested before the field definitions
        /// exist.
        /// </summary>
        public EInvoice_Tracking_In(GARRERIAMain ftsmain)
            :base(ftsmain, "EInvoice_Tracking_In")
        {
            


            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, the LoadData call is skipped and only the field definitions are
        /// built.
        /// </summary>
        public EInvoice_Tracking_In(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "EInvoice_Tracking_In")
        {
            
            if (!isempty)
                LoadData(); 
            LoadFields();
        }


        /// <summary>
        /// Wraps a DataSet supplied by the caller, and this constructor runs no load of its own.
        /// </summary>
        public EInvoice_Tracking_In(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "EInvoice_Tracking_In")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet overload, but also passes tablename to the base constructor.
        /// </summary>
        public EInvoice_Tracking_In(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "EInvoice_Tracking_In")
        {
            LoadFields();
        }
        /// <summary>
        /// Creates a new list on every call, so calling LoadFields again replaces the entries
        /// instead of adding duplicates.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // PR_KEY is the only column here whose last argument is true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PBAN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MNGUI", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MNNHAN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MLTDIEP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MTDIEP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MTDTCHIEU", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATA_IN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_REFERENCE", DbType.Guid, false));
            

        }
        /// <summary>
        /// Left empty, so unlike the tracking-out view this class assigns no GARRERIAFunction.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
