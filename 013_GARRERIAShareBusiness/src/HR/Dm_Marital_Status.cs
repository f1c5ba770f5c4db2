/*
 * Describes a record over the DM_Marital_Status table. Each constructor passes the table name to
 * the base class, optionally reads rows with LoadData or wraps a supplied DataSet, and finishes
 * with LoadFields, which registers six typed columns through FieldManager. LoadData, when called,
 * precedes LoadFields. SetRole chooses the guarding right from the security mode.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Marital_Status : ObjectBase
    {
        
        public Dm_Marital_Status(GARRERIAMain ftsmain)
            : base(ftsmain,"DM_Marital_Status")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Marital_Status(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain,"DM_Marital_Status")
        {
            // As in the university record, rows are read when isempty is true and skipped when it
            // is false.
            if (isempty)
                LoadData();
            LoadFields();
        }

        public Dm_Marital_Status(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_Marital_Status")
        {            
            LoadFields();
        }

        /// <summary>
        /// Also forwards a caller-chosen table name beside the fixed one; no rows are read in this
        /// constructor.
        /// </summary>
        public Dm_Marital_Status(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_Marital_Status")
        {            
            LoadFields();
        }

        public override void LoadFields()
        {
            // Assigning a new list first keeps repeated calls from piling up duplicate field
            // entries; Pk_Seq is registered first.
            base.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pk_Seq", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name_E", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, false));
        }
        /// <summary>
        /// With IsCheckSecurityNew the CRUD function guards the record, otherwise the older
        /// GARRERIAFunction right does.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_MARITAL_STATUS;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_MARITAL_STATUS;
            }
        }
    }
}
